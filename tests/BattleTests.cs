using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using com.evlalix.network;
using UnityEngine;
using Xunit;

// The battles job: a party set out on an explore field fights the field's boss from the banner's
// boss button and AttackPopup (the explore job's steps, ExploreTests.ToTheBoss); the battle scene
// plays the server stand-in's report to BattleResultPopup, which shows the rewards, and goes back
// to the scene it came from, the explore map, where the won stage's clear picks a random reward;
// the mail's report list opens the fight's report, whose replay plays the same turns to the result.
// A random ship on the field is fought the same way from its popup, back to the explore scene.
[Collection("UnityEngine")]
public class BattleTests : IDisposable
{
	readonly GameServer.Server server;
	readonly GameStart.Start start = new GameStart.Start();
	readonly List<string> errors = new List<string>();
	readonly string dataPath = Application.persistentDataPath;

	public BattleTests(StandIn standIn)
	{
		Net.Instance = null;
		Singleton<TutorialManager>.Instance.Dispose();
		input.ex.InputListenerStack.Instance.Dispose();
		server = standIn.Server;
		start.server = standIn.Url;
		Environment.SetEnvironmentVariable("CDN", standIn.Url);
		Application.logMessageReceived += Logged;
	}

	public void Dispose()
	{
		Application.logMessageReceived -= Logged;
		EngineLoop.pace = false;
		if (Application.persistentDataPath != dataPath && System.IO.Directory.Exists(Application.persistentDataPath)) System.IO.Directory.Delete(Application.persistentDataPath, true);
		Application.persistentDataPath = dataPath;
	}

	void Logged(string text, string trace, LogType type)
	{
		if (type == LogType.Exception || type == LogType.Error) errors.Add(text + "\n" + trace);
	}

	/// <summary>
	/// The battle scene as the start builds it, and what the scene holds besides, as the host's part:
	/// six cards a side, each with its legacy Animation and a thumbnail icon that takes taps; the
	/// scene's buttons; the auto button's toggle; the colosseum progress grid's cell; the camera on its rig;
	/// the battle stat's left button, bound to its toggle, and its grids' cell.
	/// </summary>
	internal static void BuildBattle(GameStart.Start start)
	{
		start.BuildScene("battle", "BattleScene");
		BattleObjManager cards = BattleObjManager.Inst;
		cards.offenseCards = Enumerable.Range(0, 6).Select(i => Card(cards.transform)).ToArray();
		cards.defenseCards = Enumerable.Range(0, 6).Select(i => Card(cards.transform)).ToArray();
		BattleScene scene = UnityEngine.Object.FindObjectOfType<BattleScene>();
		foreach (string button in new[] { BattleScene.SKIP_BUTTON, BattleScene.SPEED_BUTTON, BattleScene.PAUSE_BUTTON, BattleScene.AUTO_COMPETE_STOP_BUTTON }) {
			new GameObject(button, typeof(UIButton)).transform.SetParent(scene.buttonHandler.transform, false);
		}
		scene.buttonHandler.InitButtons();
		scene.gameObject.AddComponent<UIPanel>();
		scene.colosseumGrid.cellPrefab = Resources.Load<GameObject>("ColoProgressCell");
		new GameObject("toggle", typeof(UIToggle)).transform.SetParent(scene.player.autoButton.transform, false);
		Camera.main.transform.SetParent(new GameObject("camera").transform, false);
		Fill(scene.player, 3);
		BattleStat stat = scene.player.battleStat;
		stat.leftButton.onClick.Add(new EventDelegate(stat, "ToggleLeft"));
		stat.offenseGrid.cellPrefab = stat.defenseGrid.cellPrefab = Resources.Load<GameObject>("BattleStatCell");
	}

	/// <summary>The parts and clips under a part of the scene, levels deep: blank where the start left them out.</summary>
	static void Fill(Component part, int levels)
	{
		foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (field.FieldType == typeof(GameObject) && field.GetValue(part) == null) {
				var child = new GameObject(field.Name);
				child.transform.SetParent(part.transform, false);
				field.SetValue(part, child);
			}
			if (field.FieldType == typeof(AnimationClip) && field.GetValue(part) == null) field.SetValue(part, new AnimationClip { name = field.Name });
			if (levels == 0 || !typeof(MonoBehaviour).IsAssignableFrom(field.FieldType) || field.FieldType.IsAbstract) continue;
			var value = (Component)field.GetValue(part);
			if (value == null) field.SetValue(part, value = EngineLoop.CreatePlaceholder(field.Name, field.FieldType, part.transform));
			if (value != part && value.transform.parent == part.transform) Fill(value, levels - 1);
		}
	}

	static BattleHero Card(Transform parent)
	{
		var shelf = new GameObject("shelf");
		shelf.SetActive(false);
		var card = (BattleHero)EngineLoop.CreatePlaceholder("card", typeof(BattleHero), shelf.transform);
		card.gameObject.AddComponent<Animation>();
		card.thumbnail.heroIcon.gameObject.AddComponent<UIButton>();
		card.thumbnail.hpBar = (BattleObjUi)EngineLoop.CreatePlaceholder("hpBar", typeof(BattleObjUi), card.thumbnail.transform);
		card.gameObject.SetActive(false);
		card.transform.SetParent(parent, false);
		UnityEngine.Object.Destroy(shelf);
		return card;
	}

	T Shown<T>(int frames = 3000) where T : PopupBase
	{
		T popup = null;
		Assert.True(Until(() => (popup = UnityEngine.Object.FindObjectOfType<T>()) != null && popup.IsVisible(), frames), typeof(T).Name + " in " + Application.loadedLevelName + "\n" + string.Join("\n", errors));
		return popup;
	}

	/// <summary>Runs the battle scene's frames until it shows its result.</summary>
	internal static BattleResultPopup Played()
	{
		BattleResultPopup result = null;
		Assert.True(Until(() => (result = UnityEngine.Object.FindObjectOfType<BattleResultPopup>()) != null && result.IsVisible(), 6000));
		return result;
	}

	static bool Until(Func<bool> done, int frames = 3000)
	{
		return EngineLoop.RunFrames(frames, () => { Thread.Sleep(1); return done(); });
	}

	/// <summary>The start to the city, with the battle scene's content the host makes.</summary>
	void ToCity()
	{
		// A device of its own, so that the download step fetches today's tables.
		Application.persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "battle-" + Guid.NewGuid().ToString("N"));
		start.guest = true;
		config.ex.GamePrefs.SetBool(PrefId.INTRO, false);
		start.targetScene = "city";
		EngineLoop.pace = true;
		Assert.True(start.Run(), string.Join(", ", start.missing));
		EngineLoop.RegisterScene("battle", () => BuildBattle(start));
		EngineLoop.pace = false;
	}

	[Fact]
	public void AnExploreBossFightFromTheBannerPlaysToItsResultBackToTheMapsStageClearAndItsReplayFromTheMailPlaysTheSame()
	{
		ToCity();
		EventComponent.RegisterListener("scene_changing", ExploreTests.MakeScene);
		try {
			AttackPopup attack = ExploreTests.ToTheBoss(server);
			int gold = server.Account.Lord.Gold;
			FightToItsResult(() => Host.Tap(attack.GetButton(AttackPopup.ATTACK_BUTTON)), () => server.Account.Reports.Values.Last());
			// Back on the map the won stage's clear picks one of the field's random rewards.
			StageClearPopup clear = Shown<StageClearPopup>();
			Assert.True(Until(() => clear.GetButton(PopupBase.BTN_CLOSE).isEnabled), string.Join("\n", errors));
			Assert.Equal(gold + 100 + server.Account.Field("1").Random_rewards[0].Value, server.Account.Lord.Gold);
			Assert.Empty(server.Account.Parties);
			// The pick's reward shows in CompletePopup; its close, then the stage clear's.
			CompletePopup complete = Shown<CompletePopup>();
			Host.Tap(complete.GetButton(PopupBase.BTN_CLOSE));
			Assert.True(Until(() => !complete.IsVisible()), string.Join("\n", errors));
			Host.Tap(clear.GetButton(PopupBase.BTN_CLOSE));
			Assert.True(Until(() => !clear.IsVisible()), string.Join("\n", errors));
			// The mail's report tab lists the fight; its cell opens the report, whose replay plays it again.
			Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.MAIL.ToString());
			MailReportTab reports = Shown<MailPopup>().tabs.GetTab<MailReportTab>();
			// The popup opens on the gift tab when the gift list, which comes later, holds gifts: the lord taps the report tab once that has settled.
			Assert.True(Until(() => {
				if (!reports.gameObject.activeSelf) Host.Tap(reports.tabButton);
				return reports.gameObject.activeSelf && reports.grid.GetContentsRowCount() == server.Account.Reports.Count;
			}), reports.grid.GetContentsRowCount() + " reports shown\n" + string.Join("\n", errors));
			string played = server.Account.Reports.Keys.Last();
			Host.Tap(reports.grid.GetCellComponent<MailReportCell>(server.Account.Reports.Count - 1, 0).button);
			BattleReportPopup entry = Shown<BattleReportPopup>();
			FightToItsResult(() => Host.Tap(entry.GetButton("replay_btn")), () => server.Account.Reports[played]);
		} finally {
			EventComponent.DeregisterListener("scene_changing", ExploreTests.MakeScene);
		}
	}

	[Fact]
	public void ARandomShipFoughtFromTheBannerPlaysToItsResultBackToTheFieldAndTheShipIsGone()
	{
		ToCity();
		EventComponent.RegisterListener("scene_changing", ExploreTests.MakeScene);
		try {
			List<string> heroIds = ExploreTests.ToTheField(server, server.Account.PutShip);
			ExploreBanner banner = Host.Find<ExploreScene>().spawnMgr.exploreBanner;
			Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.SHIP));
			Host.Tap(banner.buttonHandler, "ship_banner");
			Host.Tap(Shown<RandomShipPopup>().GetButton(RandomShipPopup.ATTACK_BUTTON));
			AttackPopup attack = Shown<AttackPopup>();
			Assert.True(Until(() => attack.GetHeroIds().Count == heroIds.Count));
			int gold = server.Account.Lord.Gold;
			FightToItsResult(() => Host.Tap(attack.GetButton(AttackPopup.ATTACK_BUTTON)), () => server.Account.Reports.Values.Last(), "explore");
			// The won fight's reward is the lord's, and the beaten ship has left the field.
			Assert.Equal(heroIds, server.Account.Reports.Values.Last().Battle_party_attack.Hero_ids);
			Assert.Equal(gold + 50, server.Account.Lord.Gold);
			Assert.Null(server.Account.Field("1").Random_ship);
			banner = Host.Find<ExploreScene>().spawnMgr.exploreBanner;
			Assert.True(Until(() => banner.BannerState == SpawnBannerState.SCOUT), banner.BannerState + string.Join("\n", errors));
		} finally {
			EventComponent.DeregisterListener("scene_changing", ExploreTests.MakeScene);
		}
	}

	[Fact]
	public void TheStatsLeftButtonInAReplayOpensThePanelWithTheHeroesOfBothParties()
	{
		ToCity();
		EventComponent.RegisterListener("scene_changing", ExploreTests.MakeScene);
		try {
			AttackPopup attack = ExploreTests.ToTheBoss(server);
			FightToItsResult(() => Host.Tap(attack.GetButton(AttackPopup.ATTACK_BUTTON)), () => server.Account.Reports.Values.Last());
			StageClearPopup clear = Shown<StageClearPopup>();
			Host.Tap(Shown<CompletePopup>().GetButton(PopupBase.BTN_CLOSE));
			Assert.True(Until(() => clear.GetButton(PopupBase.BTN_CLOSE).isEnabled));
			Host.Tap(clear.GetButton(PopupBase.BTN_CLOSE));
			// The fight's report from the mail's report tab, replayed: the left button opens the stats while it plays.
			Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.MAIL.ToString());
			MailReportTab reports = Shown<MailPopup>().tabs.GetTab<MailReportTab>();
			Assert.True(Until(() => {
				if (!reports.gameObject.activeSelf) Host.Tap(reports.tabButton);
				return reports.gameObject.activeSelf && reports.grid.GetContentsRowCount() == server.Account.Reports.Count;
			}));
			MsgBattleReport report = server.Account.Reports.Values.Last();
			Host.Tap(reports.grid.GetCellComponent<MailReportCell>(server.Account.Reports.Count - 1, 0).button);
			Host.Tap(Shown<BattleReportPopup>().GetButton("replay_btn"));
			int turns = 0;
			Action<object> counted = turn => turns++;
			EventComponent.RegisterListener("battle.turn", counted);
			Assert.True(Until(() => turns > 0));
			EventComponent.DeregisterListener("battle.turn", counted);
			BattleStat stat = Host.Find<BattleStat>();
			errors.Clear();
			Host.Tap(stat.leftButton);
			Assert.Equal(report.Battle_party_attack.Hero_infos.Select(h => h.Hero_before.Id), stat.offenseGrid.components.Select(c => c.GetComponent<BattleStatCell>().GetId()));
			Assert.Equal(report.Battle_party_defense.Hero_infos.Select(h => h.Hero_before.Id), stat.defenseGrid.components.Select(c => c.GetComponent<BattleStatCell>().GetId()));
			Assert.Empty(errors);
			Played();
		} finally {
			EventComponent.DeregisterListener("scene_changing", ExploreTests.MakeScene);
		}
	}

	/// <summary>
	/// Starts a fight and plays it: every turn of the report, then BattleResultPopup with the
	/// report's rewards; its close goes back to the scene the fight came from (the explore map).
	/// </summary>
	void FightToItsResult(Action fight, Func<MsgBattleReport> played, string back = "explore_map")
	{
		int turns = 0;
		Action<object> counted = turn => turns++;
		EventComponent.RegisterListener("battle.turn", counted);
		errors.Clear();
		fight();
		Assert.True(Until(() => Application.loadedLevelName == "battle"));
		BattleResultPopup result = Shown<BattleResultPopup>(6000);
		EventComponent.DeregisterListener("battle.turn", counted);
		MsgBattleReport report = played();
		Assert.NotEmpty(report.Battle_turn_infos);
		Assert.Equal(report.Battle_turn_infos.Count, turns);
		Assert.Equal(report.Rewards.Select(r => r.Type_reward + " " + r.Value), result.grid_reward.GetModel().GetItems().Cast<MsgReward>().Select(r => r.Type_reward + " " + r.Value));
		errors.Clear();
		Host.Tap(result.GetButton(PopupBase.BTN_CLOSE));
		Assert.True(Until(() => Application.loadedLevelName == back), Application.loadedLevelName + string.Join("\n", errors));
	}
}
