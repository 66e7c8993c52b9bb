using System.Linq;
using TTypes;
using Xunit;

// The council's missions: from the city the lord taps the council (the handler the city binds to its
// button); the saloon's tab lists the missions. The lord sends a hero on the available one (saloon/start),
// its task ends and pays the mission's reward (task/saloonmission); the next one is finished at once for
// its runes.
[Collection("UnityEngine")]
public class MissionTests
{
	readonly GameServer.Server server;
	readonly CityScene city;

	public MissionTests(StandIn standIn)
	{
		server = standIn.Server;
		Host.ToCity(standIn);
		city = CityTests.City();
	}

	[Fact]
	public void ASaloonMissionsTaskEndsWithItsRewardAndTheNextIsFinishedAtOnce()
	{
		Host.Tap(city.buttonHandler, CityId.council.ToString());
		var tab = (MissionTab)Host.Shown<MissionPopup>().tabs.GetTab(0);
		MsgSaloonMission first = server.Account.SaloonMissions[0];
		Assert.True(Host.Wait(() => tab.iconGrid.GetCell(server.Account.SaloonMissions.Count - 1, 0) != null));
		Host.Tap(tab.iconGrid.GetCellComponent<MissionCell>(0, 0).button);
		Assert.Equal(first.Title, tab.title.text);
		Host.Tap(tab.GetComponent<ButtonHandler>(), "request_btn");
		HeroNewSelectPopup select = Host.Shown<HeroNewSelectPopup>();
		Assert.True(Host.Wait(() => select.selectView.GetSelectedHero(0) != null));
		Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));
		Assert.True(Host.Wait(() => tab.heroTask.GetTask() != null));
		MsgTask task = server.Account.Tasks.Single(t => t.Type_task == "SALOON");
		Assert.Equal(first.Id, task.Target_id);

		// The task's time is over: its button ends it and the reward is paid.
		int gold = server.Account.Lord.Gold, food = server.Account.Lord.Food;
		Assert.True(Host.Wait(() => tab.heroTask.progress.GetData().IsOver()));
		Host.Tap(tab.heroTask.button);
		CompletePopup complete = Host.Shown<CompletePopup>();
		Assert.DoesNotContain(task, server.Account.Tasks);
		Assert.Equal(gold + first.Reward_gold, server.Account.Lord.Gold);
		Assert.Equal(food + first.Reward_food, server.Account.Lord.Food);
		Assert.DoesNotContain(first, server.Account.SaloonMissions);

		Host.Tap(complete.GetButtonObject(PopupBase.BTN_CLOSE));

		// The next one, finished at once for its runes.
		MsgSaloonMission next = server.Account.SaloonMissions[0];
		Assert.True(Host.Wait(() => tab.iconGrid.GetCell(0, 0) != null && tab.iconGrid.GetCellComponent<MissionCell>(0, 0).missionName.text == next.Title));
		int runes = server.Account.Lord.Rune;
		gold = server.Account.Lord.Gold;
		Host.Tap(tab.iconGrid.GetCellComponent<MissionCell>(0, 0).button);
		Host.Tap(tab.GetComponent<ButtonHandler>(), "instant_btn");
		Host.Tap(Host.Shown<SkipPopup>().GetButtonObject(SkipPopup.OK));
		Assert.True(Host.Wait(() => !server.Account.SaloonMissions.Contains(next)));
		Assert.Equal(runes - next.Instant_need_rune, server.Account.Lord.Rune);
		Assert.Equal(gold + next.Reward_gold, server.Account.Lord.Gold);
	}
}
