using System.Linq;
using com.evlalix.network;
using TTypes;
using Xunit;

// The city's missions. The council's saloon: from the city the lord taps the council (the handler the
// city binds to its button); the saloon's tab lists the missions. The lord sends a hero on the available
// one (saloon/start), its task ends and pays the mission's reward (task/saloonmission); the next one is
// finished at once for its runes. The mission quests: the mark over the building of the quest at hand
// opens it; the lord accepts it, the building's development finishes it, the lord takes its reward and
// declines the next one.
[Collection("UnityEngine")]
public class MissionTests
{
	readonly GameServer.Server server;
	readonly CityScene city;

	public MissionTests(StandIn standIn)
	{
		server = standIn.Server;
		// A hero that no other job keeps busy, for the city's works.
		if (!server.Account.Heroes.Exists(h => h.Id == "hero-mission")) {
			var hero = (MsgHero)server.Account.Heroes[0].Clone();
			hero.Id = "hero-mission";
			server.Account.Heroes.Add(hero);
		}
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
		complete = Host.Shown<CompletePopup>();
		Host.Tap(complete.GetButtonObject(PopupBase.BTN_CLOSE));
		Assert.True(Host.Wait(() => !complete.IsVisible()));
	}

	/// <summary>Taps the mark of the mission quest at hand over the building, as a user would.</summary>
	static void TapMark(Building building, string status)
	{
		Assert.True(Host.Wait(() => Net.Instance.GetMissionQuestSimple()?.Type_status == status && building.mission_quest_obj.labelProcess.text != ""));
		Host.Tap(building.mission_quest_obj.btn);
	}

	/// <summary>The quest's scene is played (the lord taps through its talk), then its popup opens.</summary>
	static MissionQuestPopup AfterTalk(MsgMissionQuest quest)
	{
		HeroEventDialog dialog = Host.Shown<HeroEventDialog>();
		Host.Tap(dialog.GetButtonObject("none_bg_block"));
		MissionQuestPopup popup = Host.Shown<MissionQuestPopup>();
		Assert.Equal(quest.Title, popup.labelTitle.text);
		return popup;
	}

	/// <summary>From the building's info, its mission quest's popup.</summary>
	static MissionQuestPopup FromInfo(MsgMissionQuest quest)
	{
		CityInfoPopup info = Host.Shown<CityInfoPopup>();
		Assert.True(Host.Wait(() => info.mission_obj.activeSelf && info.labelDesc_mission.text == quest.Title));
		Host.Tap(info.btnMission);
		return AfterTalk(quest);
	}

	[Fact]
	public void AMissionQuestIsAcceptedFinishedByTheBuildingsDevelopmentAndPaidAndTheNextDeclined()
	{
		MsgMissionQuest quest = server.Account.MissionQuestAtHand();
		var building = city.buttonHandler.GetButtonObject(CityId.warehouse.ToString()).GetComponentInParent<Building>();
		TapMark(building, "READY");
		MissionQuestPopup popup = FromInfo(quest);
		Host.Tap(popup.GetButtonObject("request_btn"));
		Host.Tap(Host.Shown<TitleMessagePopup>().GetButtonObject(PopupBase.BTN_CLOSE));
		Assert.True(Host.Wait(() => !popup.IsVisible()));
		Assert.Equal("STARTED", quest.Mission_quest_simple.Type_status);

		// The warehouse's development, finished at once for runes, finishes the quest.
		Host.Tap(city.buttonHandler, CityId.warehouse.ToString());
		CityInfoPopup info = Host.Shown<CityInfoPopup>();
		Assert.True(Host.Wait(() => info.grid.GetCell(0, 0) != null));
		Host.Tap(info.grid.GetCellComponent<CityPopupCell>(0, 0).btn);
		var tab = (DevTab)Host.Shown<DevPopup>().tabs.GetTab(0);
		Host.Tap(tab.GetComponent<ButtonHandler>(), "dev_btn");
		HeroNewSelectPopup select = Host.Shown<HeroNewSelectPopup>();
		Assert.True(Host.Wait(() => select.selectView.GetSelectedHero(0) != null));
		Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));
		Assert.True(Host.Wait(() => tab.heroTask.GetTask() != null));
		Host.Tap(tab.heroTask.button);
		Host.Tap(Host.Shown<BuyResourcePopup>().GetButtonObject("rune_btn"));
		Host.Tap(Host.Shown<SkipPopup>().GetButtonObject(SkipPopup.OK));
		Host.Tap(Host.Shown<CompletePopup>().GetButtonObject(PopupBase.BTN_CLOSE));

		// Its reward, from the mark.
		TapMark(building, "FINISHED");
		popup = AfterTalk(quest);
		int gold = server.Account.Lord.Gold, food = server.Account.Lord.Food;
		Host.Tap(popup.GetButtonObject("reward_btn"));
		Host.Tap(Host.Shown<CompletePopup>().GetButtonObject(PopupBase.BTN_CLOSE));
		Assert.True(Host.Wait(() => !popup.IsVisible()));
		Assert.Equal(gold + quest.Reward_gold, server.Account.Lord.Gold);
		Assert.Equal(food + quest.Reward_food, server.Account.Lord.Food);
		Assert.DoesNotContain(quest, server.Account.MissionQuests);

		// The next one, declined.
		MsgMissionQuest next = server.Account.MissionQuestAtHand();
		TapMark(building, "READY");
		popup = FromInfo(next);
		Host.Tap(popup.GetButtonObject("cancel_btn"));
		Assert.True(Host.Wait(() => !popup.IsVisible()));
		Assert.DoesNotContain(next, server.Account.MissionQuests);
	}
}
