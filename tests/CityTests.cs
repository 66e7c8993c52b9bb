using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The city's buildings: from the city the lord taps a building (the handler the city binds to its
// button), the camera glides to it and its info popup lists the building's buttons; each job goes on
// from there against the server stand-in.
[Collection("UnityEngine")]
public class CityTests
{
	readonly StandIn standIn;
	readonly GameServer.Server server;
	CityScene city;

	public CityTests(StandIn standIn)
	{
		this.standIn = standIn;
		server = standIn.Server;
		// A hero that no other job keeps busy (in a party, at a task), for the city's works.
		if (!server.Account.Heroes.Exists(h => h.Id == "hero-city")) {
			var hero = (MsgHero)server.Account.Heroes[0].Clone();
			hero.Id = "hero-city";
			server.Account.Heroes.Add(hero);
		}
		// No building in development that an earlier job left running.
		server.Account.Tasks.RemoveAll(t => t.Type_task == "DEVELOP");
		Host.ToCity(standIn);
		city = City();
	}

	/// <summary>
	/// The host's part: the city loaded again with what its scene holds, made before it starts: each
	/// building (drawn as a texture; one with no building of its own bears no quest mark) with its button under the city's button handler, the notice button, and the camera's
	/// CamTween child with a target for the base view and each building.
	/// </summary>
	internal static CityScene City()
	{
		EngineLoop.LoadScene("city");
		CityScene city = Host.Find<CityScene>();
		var targets = new List<CamTweenData> { new CamTweenData { target = new GameObject("base").transform } };
		foreach (CityId c in CityId.Values) {
			var building = (Building)EngineLoop.CreatePlaceholder(c.ToString(), typeof(Building), city.buttonHandler.transform);
			building.buildingSpine = null;
			if (c.buildings.Length == 0) {
				building.mission_quest_obj = null;
			}
			new GameObject(c.ToString(), typeof(UIButton)).transform.SetParent(building.transform, false);
			targets.Add(new CamTweenData { target = new GameObject(c.ToString()).transform });
		}
		new GameObject("notice_btn", typeof(UIButton)).transform.SetParent(city.buttonHandler.transform, false);
		city.buttonHandler.InitButtons();
		var cam = new GameObject("zoom_cam");
		cam.SetActive(false);
		cam.AddComponent<Camera>();
		cam.AddComponent<CamTween>().targets = targets.ToArray();
		cam.transform.SetParent(Camera.main.transform, false);
		cam.SetActive(true);
		EngineLoop.Frame();
		return city;
	}

	/// <summary>Taps the building of the city, as a user would, and waits for its info popup.</summary>
	CityInfoPopup Tap(CityId building)
	{
		Host.Tap(city.buttonHandler, building.ToString());
		return Host.Shown<CityInfoPopup>();
	}

	static List<string> Cells(CityInfoPopup info)
	{
		var texts = new List<string>();
		info.grid.ForEach<CityPopupCell>(c => texts.Add(c.labelDesc.text));
		return texts;
	}

	[Fact]
	public void ABuildingsInfoListsItsButtons()
	{
		CityInfoPopup info = Tap(CityId.palace);
		Assert.True(Host.Wait(() => Cells(info).Count == 3));
		Assert.Equal(new[] { Message.Get("CITY_TAB_1"), Message.Get("DEVELOP"), Message.Get("CITY_TAB_18") }, Cells(info));
		Assert.EndsWith("Lv." + server.Account.Buildings.Single(b => b.Type_building == "PALACE").Level, info.labelName.text);
	}

	[Fact]
	public void ADevelopmentRunsShorterForATicketAndIsFinishedForRunes()
	{
		MsgBuilding farm = server.Account.Buildings.Single(b => b.Type_building == "FARM");
		int level = farm.Level, gold = server.Account.Lord.Gold;
		CityInfoPopup info = Tap(CityId.farm);
		Assert.True(Host.Wait(() => Cells(info).Count == 1));
		Host.Tap(info.grid.GetCellComponent<CityPopupCell>(0, 0).btn);
		DevPopup dev = Host.Shown<DevPopup>();
		var tab = (DevTab)dev.tabs.GetTab(0);
		Host.Tap(tab.GetComponent<ButtonHandler>(), "dev_btn");
		HeroNewSelectPopup select = Host.Shown<HeroNewSelectPopup>();
		Assert.True(Host.Wait(() => select.selectView.GetSelectedHero(0) != null));
		Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));
		Assert.True(Host.Wait(() => tab.heroTask.GetTask() != null));
		MsgTask task = server.Account.Tasks.Single(t => t.Target_id == "FARM");
		Assert.Equal(gold - farm.Need_gold, server.Account.Lord.Gold);

		// Back in the city, the farm's info shows its development running, and its button opens the development again.
		Input.keysDown.Add(KeyCode.Escape);
		EngineLoop.Frame();
		Input.keysUp.Add(KeyCode.Escape);
		Assert.True(Host.Wait(() => !dev.IsVisible()));
		info = Tap(CityId.farm);
		CityPopupCell cell = null;
		Assert.True(Host.Wait(() => (cell = info.grid.GetCellComponent<CityPopupCell>(0, 0)) != null && cell.labelDesc.text == Message.Get("1341")));
		Host.Tap(cell.btn);
		tab = (DevTab)Host.Shown<DevPopup>().tabs.GetTab(0);
		Assert.True(Host.Wait(() => tab.heroTask.GetTask() != null));

		// The task's button offers to speed it up: a ticket cuts its time, on the server and on the task's timer.
		int due = task.Due_to;
		Host.Tap(tab.heroTask.button);
		BuyResourcePopup buy = Host.Shown<BuyResourcePopup>();
		MsgItem ticket = server.Account.Items.Single(i => i.Type_effect == "TIME_REDUCE");
		int tickets = ticket.Count;
		Host.Tap(buy.invenGrid.GetCellComponent<BuyResourceCell>(0, 0).useButton);
		Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
		Assert.True(Host.Wait(() => ticket.Count == tickets - 1));
		Assert.True(task.Due_to <= due - GameServer.Account.TICKET_SECONDS, task.Due_to + " after " + due);
		Assert.True(Host.Wait(() => tab.heroTask.progress.GetData().GetTimeLeftTick() <= System.TimeSpan.FromSeconds(due - GameServer.Account.TICKET_SECONDS).Ticks));
		Host.Tap(Host.Shown<TitleMessagePopup>().GetButtonObject(PopupBase.BTN_CLOSE));

		// Runes finish it now: the farm goes up a level.
		int runes = server.Account.Lord.Rune;
		Host.Tap(buy.GetButtonObject("rune_btn"));
		Host.Tap(Host.Shown<SkipPopup>().GetButtonObject(SkipPopup.OK));
		Assert.True(Host.Wait(() => farm.Level == level + 1));
		Assert.Equal(runes - 1, server.Account.Lord.Rune);
		Assert.DoesNotContain(task, server.Account.Tasks);
		Assert.True(Host.Wait(() => com.evlalix.network.Net.Instance.GetLord().Rune == server.Account.Lord.Rune));
	}

	[Fact]
	public void ADevelopmentWithTooLittleGoldOpensTheGuideToTheGoldMine()
	{
		int gold = server.Account.Lord.Gold;
		server.Account.Lord.Gold = 1;
		try {
			Host.ToCity(standIn);
			city = City();
			CityInfoPopup info = Tap(CityId.farm);
			Assert.True(Host.Wait(() => Cells(info).Count == 1));
			Host.Tap(info.grid.GetCellComponent<CityPopupCell>(0, 0).btn);
			var tab = (DevTab)Host.Shown<DevPopup>().tabs.GetTab(0);
			Host.Tap(tab.GetComponent<ButtonHandler>(), "dev_btn");
			NavigatorPopup guide = Host.Shown<NavigatorPopup>();
			Assert.DoesNotContain(server.Account.Tasks, t => t.Target_id == "FARM");
			Host.Tap(guide.descGrid.GetCellComponent<NavigatorCell>(0, 0).button);
			Assert.True(Host.Wait(() => Host.Shown<DevPopup>().IsVisible() && tab.GetBuilding().Type_building == "GOLDMINE"));
		} finally {
			server.Account.Lord.Gold = gold;
		}
	}

	[Fact]
	public void ADevelopmentOfABuildingWithNoPrerequisiteGoesOnToTheHeroChoice()
	{
		MsgBuilding farm = server.Account.Buildings.Single(b => b.Type_building == "FARM");
		farm.Need_type = "";
		try {
			Host.ToCity(standIn);
			city = City();
			CityInfoPopup info = Tap(CityId.farm);
			Assert.True(Host.Wait(() => Cells(info).Count == 1));
			Host.Tap(info.grid.GetCellComponent<CityPopupCell>(0, 0).btn);
			var tab = (DevTab)Host.Shown<DevPopup>().tabs.GetTab(0);
			Host.Tap(tab.GetComponent<ButtonHandler>(), "dev_btn");
			Host.Shown<HeroNewSelectPopup>();
		} finally {
			farm.Need_type = "PALACE";
		}
	}

	[Fact]
	public void ThePalacesFinishedDevelopmentEndsWithATapAndRaisesTheLevelTheCitysBackgroundReads()
	{
		MsgBuilding palace = server.Account.Buildings.Single(b => b.Type_building == "PALACE");
		int level = palace.Level, seconds = server.Account.DevelopSeconds;
		server.Account.DevelopSeconds = 1;
		try {
			CityInfoPopup info = Tap(CityId.palace);
			Assert.True(Host.Wait(() => Cells(info).Contains(Message.Get("DEVELOP"))));
			Host.Tap(info.grid.GetComponentsInChildren<CityPopupCell>().Single(c => c.labelDesc.text == Message.Get("DEVELOP")).btn);
			DevPopup dev = Host.Shown<DevPopup>();
			var tab = (DevTab)dev.tabs.GetTab(0);
			Host.Tap(tab.GetComponent<ButtonHandler>(), "dev_btn");
			HeroNewSelectPopup select = Host.Shown<HeroNewSelectPopup>();
			Assert.True(Host.Wait(() => select.selectView.GetSelectedHero(0) != null));
			Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));
			Assert.True(Host.Wait(() => tab.heroTask.GetTask() != null));
			MsgTask task = tab.heroTask.GetTask();
			// The back key closes the popup; the lord waits out the development and comes back to the city.
			Input.keysDown.Add(KeyCode.Escape);
			EngineLoop.Frame();
			Input.keysUp.Add(KeyCode.Escape);
			Assert.True(Host.Wait(() => !dev.IsVisible() && task.IsDone()));

			// The palace, in the city that stayed open, bears the finished development, and tapping it ends it: the palace goes up a level.
			Building building = city.GetComponentsInChildren<Building>().Single(b => b.GetBuildingId() == BuildingId.PALACE);
			Assert.True(Host.Wait(building.HasCompletedTask));
			Host.Tap(city.buttonHandler, CityId.palace.ToString());
			// The level bar runs to the new level and the result line.
			Assert.True(Host.Wait(() => Host.Shown<CompletePopup>().labelDesc.text != ""));
			Assert.Equal(level + 1, palace.Level);
			Assert.DoesNotContain(server.Account.Tasks, t => t.Target_id == "PALACE");
			Assert.Equal(level + 1, com.evlalix.network.Net.Instance.GetBuilding(BuildingId.PALACE).Level);
		} finally {
			server.Account.DevelopSeconds = seconds;
		}
	}

	[Fact]
	public void TheKnightHallTrainsAHeroOnAnotherForFood()
	{
		CityInfoPopup info = Tap(CityId.knight);
		Assert.True(Host.Wait(() => Cells(info).Contains(Message.Get("CITY_TAB_4"))));
		Host.Tap(info.grid.GetComponentsInChildren<CityPopupCell>().Single(c => c.labelDesc.text == Message.Get("CITY_TAB_4")).btn);
		TrainSelectPopup train = Host.Shown<TrainSelectPopup>();
		Host.Tap(train.GetButtonObject("text_btn"));
		HeroNewSelectPopup select = Host.Shown<HeroNewSelectPopup>();
		Assert.True(Host.Wait(() => select.selectView.GetSelectedHero(0) != null));
		MsgHero target = server.Account.Heroes.Single(h => h.Id == select.selectView.GetSelectedHero(0).Id);
		int level = target.Level, food = server.Account.Lord.Food;
		Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));
		Assert.True(Host.Wait(() => train.GetButtonObject("confirm_btn").activeInHierarchy));

		// The hero it takes in shows its food and experience (hero/traininfo), two levels' worth, and the level the hero reaches.
		Host.Tap(train.GetButtonObject("confirm_btn"));
		HeroNewSelectCell victim = null;
		Assert.True(Host.Wait(() => select.data.type == HERO_SELECT_VIEW_TYPE.TRAIN_CONSUME
			&& (victim = select.selectView.heroGrid.GetCellComponent<HeroNewSelectCell>(0, 0)) != null && victim.Hero != null));
		string victimId = victim.Hero.Id;
		Host.Tap(victim.thumbnail);
		Assert.Equal(GameServer.Account.TRAIN_FOOD.ToString(), select.labelFood.text);
		Assert.Equal("+100", select.labelExp.text);
		string reached = select.level_next.text;
		Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));

		Host.Shown<GrowPopup>();
		Assert.True(target.Level >= level + 2);
		Assert.EndsWith("] " + target.Level, reached);
		Assert.Equal(food - GameServer.Account.TRAIN_FOOD, server.Account.Lord.Food);
		Assert.DoesNotContain(server.Account.Heroes, h => h.Id == victimId);
		Assert.DoesNotContain(server.Account.Tasks, t => t.Type_task == "TRAIN");
	}
}
