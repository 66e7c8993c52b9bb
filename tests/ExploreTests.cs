using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TTypes;
using UnityEngine;
using Xunit;

// The explore job from its handler: from the city the lord taps the slide menu's station
// (SlideMenu.GoToStation); with no party out, the explore map opens (land/index2) and shows the
// areas of the NORMAL mode; the first, open, shows its stages; a stage sends a party out on its
// field, which clears the field's spawns and meets its boss, or which the scene's retreat calls home.
// The scenes' own content (the map's cell places, stage cells and city button, the explore scene's
// banner, spawn row and buttons) is the host's part, made as each scene is enabled.
[Collection("UnityEngine")]
public class ExploreTests
{
	readonly GameServer.Server server;
	readonly StandIn standIn;

	public ExploreTests(StandIn standIn)
	{
		this.standIn = standIn;
		server = standIn.Server;
		Host.ToCity(standIn);
	}

	internal static void Wait(Func<bool> done) { Host.Wait(done); }

	/// <summary>The host's part: what the scene holds, made as the scene is enabled (before its Start).</summary>
	internal static void MakeScene(object name)
	{
		if ((string)name == "explore_map") {
			var map = Host.Find<ExploreMapScene>();
			map.cellPosData = Enumerable.Range(0, 6).Select(i => Part<ExploreCellPosData>(map, "pos")).ToArray();
			foreach (var pos in map.cellPosData) pos.cells = Enumerable.Range(0, 4).Select(i => new GameObject("cell").transform).ToArray();
			map.stageCell = Enumerable.Range(0, 3).Select(i => Part<ExploreCell>(map, "stage")).ToArray();
			map.areaGrid.cellPrefab = Resources.Load<GameObject>("ExploreAreaCell");
			new GameObject("city_btn", typeof(UIButton)).transform.SetParent(map.buttonHandler.transform, false);
			map.buttonHandler.InitButtons();
		}
		if ((string)name == "explore") {
			var scene = Host.Find<ExploreScene>();
			Fill(scene, 3, new Dictionary<Type, Component> {
				{ typeof(SpawnManager), scene.spawnMgr }, { typeof(Spotlight), scene.spawnMgr.spotlight }, { typeof(BlackHoleManager), scene.blackholeMgr }, { typeof(ExploreBanner), scene.spawnMgr.exploreBanner },
			});
			scene.spawnMgr.spotlight.radarAnim.gameObject.AddComponent<UIWidget>();
			new GameObject("back_camera", typeof(Camera)) { layer = RenderLayerMethod.GetLayerNo(RenderLayer.EXPLORE_BACK1) }.transform.SetParent(scene.transform, false);
			foreach (string button in new[] { "ship_btn", "prison_btn", "retreat_btn", "refresh_btn" }) {
				new GameObject(button, typeof(UIButton)).transform.SetParent(scene.buttonHandler.transform, false);
			}
			scene.buttonHandler.InitButtons();
			// The heroes' talks and alarms play their clips.
			foreach (UIWidget talk in scene.talks.Concat<UIWidget>(scene.enemyAlarm)) {
				talk.gameObject.AddComponent<Animation>();
				new GameObject("back", typeof(UISprite)).transform.SetParent(talk.transform, false);
			}
			// The banner's states, each with its button; the spawn cell; the boss spawn's icon.
			ExploreBanner banner = scene.spawnMgr.exploreBanner;
			banner.bannerSwitch.transform.SetParent(banner.buttonHandler.transform, false);
			foreach (var state in new[] { "SCOUT/scout_banner", "BOSS/battle_banner", "SHIP/ship_banner", "WORM_HOLE/worm_hole_banner", "BLACK_HOLE/black_hole_banner" }) {
				var shown = new GameObject(state.Split('/')[0]);
				shown.transform.SetParent(banner.bannerSwitch.transform, false);
				new GameObject(state.Split('/')[1], typeof(UIButton)).transform.SetParent(shown.transform, false);
			}
			banner.buttonHandler.InitButtons();
			scene.spawnMgr.spawnPref = Resources.Load<GameObject>("ExploreSpawn");
			scene.spawnMgr.bossSpawn.AddComponent<valvanor.ngui.TexLoader>();
		}
	}

	/// <summary>The scene's parts under a part, levels deep: blank ones, but the scene's one part of each class that is shared.</summary>
	static void Fill(Component part, int levels, Dictionary<Type, Component> shared)
	{
		foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			object value = field.GetValue(part);
			Component one;
			if (shared.TryGetValue(field.FieldType, out one)) {
				if (value != null && value != one && ((Component)value).transform.parent == part.transform) UnityEngine.Object.DestroyImmediate(((Component)value).gameObject);
				field.SetValue(part, value = one);
			} else if (value == null && (field.FieldType == typeof(GameObject) || field.FieldType == typeof(Transform))) {
				var child = new GameObject(field.Name);
				child.transform.SetParent(part.transform, false);
				field.SetValue(part, field.FieldType == typeof(Transform) ? child.transform : child);
			} else if (value == null && field.FieldType == typeof(AnimationClip)) {
				field.SetValue(part, new AnimationClip { name = field.Name });
			} else if (value == null && typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract) {
				field.SetValue(part, value = EngineLoop.CreatePlaceholder(field.Name, field.FieldType, part.transform));
			}
			if (levels > 0 && value is MonoBehaviour inner && inner != part && inner.transform.parent == part.transform) Fill(inner, levels - 1, shared);
		}
	}

	static T Part<T>(Component parent, string name) where T : Component
	{
		return (T)EngineLoop.CreatePlaceholder(name, typeof(T), parent.transform);
	}

	[Fact]
	public void APartySentFromTheStationClearsItsFieldAndMeetsTheBossFromTheBanner()
	{
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			AttackPopup attack = ToTheBoss(server);
			Assert.Equal(server.Account.Parties.Single().Hero_ids, attack.GetHeroIds());
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}

	/// <summary>A field's premium rolls (FieldData) are the WELL512 sequence of the field's seed, as the game server's are.</summary>
	[Fact]
	public void TheSpawnRollsAreTheWell512SequenceOfTheFieldsSeed()
	{
		var rand = new Well512(12345);
		Assert.Equal(new uint[] { 1897987916, 3573609752, 2169295560, 347928132 }, new[] { rand.Next(), rand.Next(), rand.Next(), rand.Next() });
	}

	[Fact]
	public void ARandomShipOnTheFieldIsSentAwayFromTheBanner()
	{
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			ToTheField(server, server.Account.PutShip);
			ExploreBanner banner = Host.Find<ExploreScene>().spawnMgr.exploreBanner;
			Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.SHIP));
			Host.Tap(banner.buttonHandler, "ship_banner");
			var ship = Host.Shown<RandomShipPopup>();
			Assert.Equal(server.Account.Field("1").Random_ship.Name, ship.lordName.text);
			Host.Tap(ship.GetButton(RandomShipPopup.AWAY_BUTTON));
			Assert.True(Host.Wait(() => !ship.IsVisible()));
			Assert.Null(server.Account.Field("1").Random_ship);
			// The banner goes back to the field's scout.
			Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.SCOUT));
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}

	[Fact]
	public void AStrangersShipIsFollowedFromTheBannerAndItsLordIsAFriend()
	{
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			string lord = null;
			ToTheField(server, field => {
				server.Account.PutShip(field);
				lord = field.Random_ship.Name;
				server.Account.Friends.RemoveAll(f => f.Member.Name == lord);
				field.Random_ship.Is_friend = false;
			});
			ExploreBanner banner = Host.Find<ExploreScene>().spawnMgr.exploreBanner;
			Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.SHIP));
			Host.Tap(banner.buttonHandler, "ship_banner");
			var ship = Host.Shown<RandomShipPopup>();
			// A stranger's ship shows what a fight would win.
			Assert.Equal("50", ship.rewardValue.text);
			Host.Tap(ship.GetButton(RandomShipPopup.APPLY_BUTTON));
			Assert.True(Host.Wait(() => !ship.IsVisible()));
			Assert.Null(server.Account.Field("1").Random_ship);
			Assert.Contains(server.Account.Friends, f => f.Member.Name == lord);
			Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.SCOUT));
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}

	[Fact]
	public void AFriendsShipExchangesEnvoysFromTheBanner()
	{
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			MsgFriend friend = null;
			ToTheField(server, field => {
				// The ship's lord was followed before: his next ship is a friend's.
				server.Account.PutShip(field);
				if (!field.Random_ship.Is_friend) server.Account.Answer("land", "shipfollow", new MsgLandShipfollowRequest { Field_id = field.Field_id });
				server.Account.PutShip(field);
				friend = server.Account.Friends.Find(f => f.Member.Name == field.Random_ship.Name);
				friend.Exchange_expires_in = -1;
			});
			ExploreBanner banner = Host.Find<ExploreScene>().spawnMgr.exploreBanner;
			Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.SHIP));
			Host.Tap(banner.buttonHandler, "ship_banner");
			var ship = Host.Shown<RandomShipPopup>();
			Assert.Equal("x 1", ship.lpValue.text);
			Host.Tap(ship.GetButton(RandomShipPopup.ENVOY_BUTTON));
			Assert.True(Host.Wait(() => !ship.IsVisible()));
			Assert.Null(server.Account.Field("1").Random_ship);
			Assert.True(friend.Exchange_expires_in > 0);
			Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.SCOUT));
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}

	[Fact]
	public void TheWormHoleFromTheBannerTakesThePartyHomeToTheCity()
	{
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			List<string> heroIds = ToTheField(server, server.Account.PutWormhole);
			ExploreBanner banner = Host.Find<ExploreScene>().spawnMgr.exploreBanner;
			Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.WORM_HOLE));
			Host.Tap(banner.buttonHandler, "worm_hole_banner");
			var hole = Host.Shown<WormholePopup>();
			Host.Tap(hole.GetButton(WormholePopup.RETURN_BUTTON));
			// The notice of the way home, then the city.
			Assert.True(Host.Wait(() => Application.loadedLevelName == "city"));
			Assert.Null(server.Account.Field("1").Worm_hole);
			Assert.Empty(server.Account.Parties);
			Assert.Empty(com.evlalix.network.Net.Instance.GetParties());
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}

	[Fact]
	public void TheBlackHoleIsEnteredFromTheBannerForItsCostAndItsFeverEndsIt()
	{
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			ToTheField(server, server.Account.PutBlackHole);
			var scene = Host.Find<ExploreScene>();
			SpawnManager spawns = scene.spawnMgr;
			Assert.True(Host.Wait(() => spawns.exploreBanner.BannerState == SpawnBannerState.BLACK_HOLE));
			int gold = server.Account.Lord.Gold;
			Host.Tap(spawns.exploreBanner.buttonHandler, "black_hole_banner");
			var hole = Host.Shown<BlackHolePopup>();
			Assert.Equal("-100", hole.costValue.text);
			Host.Tap(hole.GetButton(BlackHolePopup.ENTER_BUTTON));
			// In the hole: its cost charged, its spawns shown.
			Assert.True(Host.Wait(() => scene.blackholeMgr.IsInit()));
			MsgField field = server.Account.Field("1");
			Assert.Equal("BLACK_HOLE", field.Field_mode);
			Assert.Equal(gold - 100, server.Account.Lord.Gold);
			// Its spawns are cleared until it is fully explored; the next tap is its fever, which ends it.
			int left = GameServer.Account.SPAWNS_A_FIELD;
			Func<bool> ready = () => spawns.SpawnList?.Count == left && spawns.SpawnList[0].trigger.onClick.Count > 0 && ExploreSpawn.removedCell == null;
			for (; !com.evlalix.network.Net.Instance.GetField("1").Field.IsFullyExplored(); left--) {
				Assert.True(Host.Wait(ready), left + " left");
				Host.Tap(spawns.SpawnList[0].trigger);
			}
			// The clears go to the server as the hole's bar fills (the client's field comes anew); then the fever.
			MsgField counted = com.evlalix.network.Net.Instance.GetField("1").Field;
			Assert.True(Host.Wait(() => com.evlalix.network.Net.Instance.GetField("1").Field != counted && ready()));
			Assert.Equal(field.Pioneer_point_max, field.Pioneer_point);
			Host.Tap(spawns.SpawnList[0].trigger);
			Assert.True(Host.Wait(() => field.Black_hole == null));
			Assert.Equal("NORMAL", field.Field_mode);
			Assert.True(Host.Wait(() => !scene.blackholeMgr.IsInit() && spawns.exploreBanner.BannerState == SpawnBannerState.IDLE));
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}

	[Fact]
	public void TheShipButtonShowsThePartyOutOnTheFieldAndItsButtonsCloseIt()
	{
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			List<string> heroIds = ToTheField(server, field => { });
			var scene = Host.Find<ExploreScene>();
			Assert.True(Host.Wait(() => scene.spawnMgr.exploreBanner.BannerState == SpawnBannerState.SCOUT));
			Host.Tap(scene.buttonHandler, "ship_btn");
			var party = Host.Shown<ExpeditionPopup>();
			Assert.Equal(heroIds, party.memberGrid.GetModel().GetItems().Cast<MsgHero>().Select(h => h.Id));
			MsgHero first = server.Account.Heroes.Find(h => h.Id == heroIds[0]);
			Assert.Equal(first.Hp + " / " + first.Hp_max, party.memberGrid.GetCellComponent<ExpeditionCell>(0, 0).troopCount.text);
			Host.Tap(party.GetButton(ExpeditionPopup.RETREAT_BUTTON));
			Assert.True(Host.Wait(() => !party.IsVisible()));
			// The retreat is the scene's own button: the popup's only closes, and the party stays out.
			Assert.Equal(heroIds, server.Account.Parties.Single().Hero_ids);
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}

	[Fact]
	public void ARescueAcceptedOnTheFieldPaysItsRewardAfterTheWonBossFight()
	{
		// A run of the start of its own, so that the battle scene is built by the same start.
		com.evlalix.network.Net.Instance = null;
		Singleton<TutorialManager>.Instance.Dispose();
		input.ex.InputListenerStack.Instance.Dispose();
		var start = new GameStart.Start { server = standIn.Url, guest = true, targetScene = "city", seconds = 60 };
		Assert.True(start.Run());
		EngineLoop.RegisterScene("battle", () => BattleTests.BuildBattle(start));
		MsgHero captive = server.Account.Captive;
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			List<string> heroIds = ToTheField(server, server.Account.PutRescue);
			MsgReward reward = server.Account.Field("1").Rescue_request.Clear_reward;
			RescuePopup rescue = Host.Shown<RescuePopup>();
			Host.Tap(rescue.GetButtonObject("accept_btn"));
			Assert.True(Host.Wait(() => !rescue.IsVisible()));
			// The rescued hero is in the field's party, where the explore scene looks for it.
			Assert.Contains(captive.Id, com.evlalix.network.Net.Instance.GetParties().Get("1").Hero_ids);
			AttackPopup attack = ToTheBoss(server, server.Account.Parties.Single().Hero_ids);
			int gold = server.Account.Lord.Gold;
			Host.Tap(attack.GetButton(AttackPopup.ATTACK_BUTTON));
			BattleResultPopup result = null;
			Assert.True(EngineLoop.RunFrames(6000, () => { System.Threading.Thread.Sleep(1); return (result = UnityEngine.Object.FindObjectOfType<BattleResultPopup>()) != null && result.IsVisible(); }));
			// The boss's gold, the field's pick and the rescue's reward.
			Assert.Equal(gold + 100 + server.Account.Field("1").Random_rewards[0].Value + reward.Value, server.Account.Lord.Gold);
			Host.Tap(result.GetButton(PopupBase.BTN_CLOSE));
			Assert.True(Host.Wait(() => Application.loadedLevelName == "explore_map"));
			// Back on the map: the stage clear with its pick, then the rescue's success with its reward.
			StageClearPopup clear = Host.Shown<StageClearPopup>();
			Assert.True(Host.Wait(() => clear.GetButton(PopupBase.BTN_CLOSE).isEnabled));
			Host.Tap(Host.Shown<CompletePopup>().GetButton(PopupBase.BTN_CLOSE));
			Host.Tap(clear.GetButton(PopupBase.BTN_CLOSE));
			RescueSuccessPopup success = Host.Shown<RescueSuccessPopup>();
			Assert.Equal(reward.Name + " x" + reward.Value, success.rwdName.text);
			Assert.False(SingletonBehaviour<PopupManager>.Instance.IsOpenOrPending(typeof(RescueFailPopup).Name));
			// Its close button leaves it, and the rescue is over.
			Host.Tap(success.GetButtonObject(PopupBase.CLOSE));
			Assert.True(Host.Wait(() => !success.IsVisible() && ExploreScene.rescueId == null));
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
			ExploreScene.rescueId = ExploreScene.rescueCardId = null;
			ExploreScene.rescueRwd = null;
			// The rival holds the hero again, and the fought field is no more the one just fought, for the next run.
			server.Account.Heroes.Remove(captive);
			ExploreScene.preField = null;
		}
	}

	[Fact]
	public void ARescueAcceptedThenLeftByTheRetreatFailsOnTheMap()
	{
		MsgHero captive = server.Account.Captive;
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			ToTheField(server, server.Account.PutRescue);
			RescuePopup rescue = Host.Shown<RescuePopup>();
			Host.Tap(rescue.GetButtonObject("accept_btn"));
			Assert.True(Host.Wait(() => !rescue.IsVisible()));
			Host.Tap(Host.Find<ExploreScene>().buttonHandler, "retreat_btn");
			Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
			Assert.True(Host.Wait(() => Application.loadedLevelName == "city"));
			// The rival holds the hero again.
			Assert.DoesNotContain(captive, server.Account.Heroes);
			// With no party left, the station opens the map, which tells of the lost rescue; its close button leaves it.
			SlideMenu.GoToStation();
			Assert.True(Host.Wait(() => Application.loadedLevelName == "explore_map"));
			RescueFailPopup fail = Host.Shown<RescueFailPopup>();
			Host.Tap(fail.GetButtonObject(PopupBase.CLOSE));
			Assert.True(Host.Wait(() => !fail.IsVisible() && ExploreScene.rescueId == null));
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
			ExploreScene.rescueId = ExploreScene.rescueCardId = null;
			server.Account.Heroes.Remove(captive);
		}
	}

	[Fact]
	public void TheTopMenusBackButtonLeavesTheMapsAreaEachTime()
	{
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			server.Account.Parties.Clear();
			SlideMenu.GoToStation();
			Assert.True(Host.Wait(() => Application.loadedLevelName == "explore_map"));
			var map = Host.Find<ExploreMapScene>();
			Assert.True(Host.Wait(() => map.areaGrid.components.Length > 0));
			ExploreAreaCell first = map.areaGrid.GetCellComponent<ExploreAreaCell>(0, 0);
			// The top menu's back button leads from an area to the overview; hidden by its tap, it is there again for the next area.
			UIButton back = Host.Find<TopMenu>().buttons.GetButton("back_btn");
			for (int i = 0; i < 2; i++) {
				Host.Tap(first.button);
				Assert.True(Host.Wait(() => ExploreMapScene.areaId == first.Area.Area_id && map.stageCell[2].title.text != ""));
				Assert.True(back.gameObject.activeSelf);
				Host.Tap(back);
				Assert.True(Host.Wait(() => ExploreMapScene.areaId == "OVERVIEW"));
			}
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}

	[Fact]
	public void TheScenesBackButtonLeavesTheMapsArea()
	{
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			server.Account.Parties.Clear();
			SlideMenu.GoToStation();
			Assert.True(Host.Wait(() => Application.loadedLevelName == "explore_map"));
			var map = Host.Find<ExploreMapScene>();
			// The scene's own back button, beside its city button.
			new GameObject("back_btn", typeof(UIButton)).transform.SetParent(map.buttonHandler.transform, false);
			map.buttonHandler.InitButtons();
			Assert.True(Host.Wait(() => map.areaGrid.components.Length > 0));
			ExploreAreaCell first = map.areaGrid.GetCellComponent<ExploreAreaCell>(0, 0);
			Host.Tap(first.button);
			Assert.True(Host.Wait(() => ExploreMapScene.areaId == first.Area.Area_id && map.stageCell[2].title.text != ""));
			Host.Tap(map.buttonHandler, "back_btn");
			Assert.True(Host.Wait(() => ExploreMapScene.areaId == "OVERVIEW"));
			Assert.Equal("explore_map", Application.loadedLevelName);
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}

	[Fact]
	public void TheRetreatButtonCallsThePartyHomeToTheCity()
	{
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			List<string> heroIds = ToTheField(server, field => { });
			var scene = Host.Find<ExploreScene>();
			Assert.True(Host.Wait(() => scene.spawnMgr.exploreBanner.BannerState == SpawnBannerState.SCOUT));
			Host.Tap(scene.buttonHandler, "retreat_btn");
			Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
			Assert.True(Host.Wait(() => Application.loadedLevelName == "city"));
			// The party is home on the server and in the client.
			Assert.Empty(server.Account.Parties);
			Assert.Empty(com.evlalix.network.Net.Instance.GetParties());
			Assert.Null(com.evlalix.network.Net.Instance.GetParty(heroIds[0]));
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}

	/// <summary>
	/// The explore job from the city to the boss (the host makes the scenes' content as they come,
	/// MakeScene listening): the station opens the map; the open area shows its stages; the first
	/// stage's info and party popups set a party out on the field; the field is scouted and its
	/// spawns cleared; the boss spawn summons the boss, whose attack the scene opens itself; the back
	/// key closes it and the banner's boss button opens it again.
	/// </summary>
	internal static AttackPopup ToTheBoss(GameServer.Server server)
	{
		return ToTheBoss(server, ToTheField(server, field => { }));
	}

	/// <summary>From the field's explore scene, where the party of these heroes is out, to the boss.</summary>
	internal static AttackPopup ToTheBoss(GameServer.Server server, List<string> heroIds)
	{
		// The field is scouted from the banner; then its spawns are cleared one by one.
		SpawnManager spawns = Host.Find<ExploreScene>().spawnMgr;
		int gold = server.Account.Lord.Gold;
		Assert.True(Host.Wait(() => spawns.exploreBanner.BannerState == SpawnBannerState.SCOUT));
		Host.Tap(spawns.exploreBanner.buttonHandler, "scout_banner");
		for (int left = GameServer.Account.SPAWNS_A_FIELD; left > 0; left--) {
			Assert.True(Host.Wait(() => spawns.SpawnList?.Count == left && spawns.SpawnList[0].trigger.onClick.Count > 0 && ExploreSpawn.removedCell == null));
			Host.Tap(spawns.SpawnList[0].trigger);
		}
		// The cleared field shows its boss spawn, and the server has the clears.
		Assert.True(Host.Wait(() => spawns.bossSpawn.activeSelf));
		Assert.Equal(0, server.Account.Field("1").Spawn_count);
		Assert.Equal(gold + 10 * GameServer.Account.SPAWNS_A_FIELD, server.Account.Lord.Gold);
		// The boss spawn summons the boss (land/fieldproceed): the banner shows it and the scene opens the attack.
		Host.Tap(spawns.bossSpawnBtn);
		var attack = Host.Shown<AttackPopup>();
		Assert.True(spawns.exploreBanner.bannerSwitch.transform.Find("BOSS").gameObject.activeSelf);
		// The back key: down in one frame, up in the next.
		Input.keysDown.Add(KeyCode.Escape);
		EngineLoop.Frame();
		Input.keysUp.Add(KeyCode.Escape);
		Assert.True(Host.Wait(() => !attack.IsVisible()));
		Host.Tap(spawns.exploreBanner.buttonHandler, "battle_banner");
		Assert.Same(attack, Host.Shown<AttackPopup>());
		Assert.True(Host.Wait(() => attack.GetHeroIds().Count == heroIds.Count));
		return attack;
	}

	/// <summary>From the city to the first field's explore scene, as a new round whose field has what the server puts on it.</summary>
	internal static List<string> ToTheField(GameServer.Server server, Action<MsgField> events)
	{
		server.Account.Parties.Clear();
		MsgField field = server.Account.Field("1");
		// No event that an earlier run left there.
		field.Random_ship = null; field.Worm_hole = null; field.Black_hole = null;
		field.Field_mode = "NORMAL";
		field.Pioneer_point_max = GameServer.Account.SPAWNS_A_FIELD;
		server.Account.NewRound(field);
		events(field);
		SlideMenu.GoToStation();
		Assert.True(Host.Wait(() => Application.loadedLevelName == "explore_map"));
		var map = Host.Find<ExploreMapScene>();
		Assert.True(Host.Wait(() => map.areaGrid.components.Length > 0));
		Assert.Equal(server.Account.Areas.Select(a => a.Area_id), map.areaGrid.components.Select(c => c.GetComponent<ExploreAreaCell>().Area.Area_id));
		ExploreAreaCell first = map.areaGrid.GetCellComponent<ExploreAreaCell>(0, 0);
		Assert.True(Host.Wait(() => first.areaName.text != ""));
		// The open area shows its three stages (land/area), the first in progress.
		Host.Tap(first.button);
		Assert.True(Host.Wait(() => map.stageCell[2].title.text != ""));
		Assert.True(map.stageCell[0].progress.activeSelf);
		Assert.True(map.stageCell[1].locked.activeSelf);
		// The stage shows its field; explore goes on to the party, which sets out.
		Host.Tap(map.stageCell[0]);
		var info = Host.Shown<ExploreInfoPopup>();
		Host.Tap(info.GetButton(ExploreInfoPopup.EXPLORE_BUTTON));
		var party = Host.Shown<PartySelectPopup>();
		Assert.True(Host.Wait(() => party.selectView.GetSelectedHeroes().Count > 0));
		var heroIds = party.selectView.GetSelectedMsgHeroes().Select(h => h.Id).ToList();
		Host.Tap(party.GetButton("explore_btn"));
		Assert.True(Host.Wait(() => Application.loadedLevelName == "explore"));
		Assert.Equal(heroIds, server.Account.Parties.Single().Hero_ids);
		return heroIds;
	}
}
