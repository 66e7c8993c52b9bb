using System.Linq;
using UnityEngine;
using Xunit;

// The portal jobs: from the city the lord taps the portal (CityScene.OnPortal); the war map shows
// the spots of portal/index. The lord taps a spot (its button, on the map the host makes) and
// SpotInfoView's buttons: the info button scouts the rival's city (portal/scout); the retreat button
// brings the heroes home from the lord's neutral spot (portal/retreat) and the attack button wins the
// rival's city (portal/attack), whose won fight loads the battle scene; the trade button sends a
// trade ship to an ally's city (portal/tradeinfo, portal/trade); the defence button of the lord's city
// opens the guardian popup, whose defense tab sets a defender (hero/defendinfo, hero/defend); the
// negotiation button bargains with the rival's city (portal/negoinfo, portal/negotiate). On the map:
// the war fog's cloud clears for gold (portal/warfog), a treasure box is opened (portal/treasure),
// the lord's spot is harvested (portal/harvest); the scene's trade ship button receives a trade's
// goods once its ship is home (portal/tradereceive), else shows the trade history (portal/tradehistory).
[Collection("UnityEngine")]
public class PortalTests : System.IDisposable
{
	readonly GameServer.Server server;
	readonly SceneContent map;
	readonly bool ledLegion;

	public PortalTests(StandIn standIn)
	{
		server = standIn.Server;
		// The war map is a user legion's: a lord of the automatic legion is kept in the city.
		ledLegion = server.Account.LordLegion.Legion.Type_legion == "LEGION_AUTO";
		if (ledLegion) server.Account.LeadNewLegion("Portal");
		server.Account.PortalState();
		Host.ToCity(standIn);
		CityScene city = CityTests.City();
		map = new SceneContent("portal", MakeMap);
		Host.Tap(city.buttonHandler, CityId.portal.ToString());
		Assert.True(Host.Wait(() => Application.loadedLevelName == "portal" && Spot("spot-city").data != null));
	}

	public void Dispose()
	{
		map.Dispose();
		if (ledLegion) server.Account.EnterAutoLegion();
	}

	/// <summary>The host's part: the map's spots, named by the server's spot ids, each linked to the lord's city by an edge.</summary>
	void MakeMap()
	{
		PortalScene scene = Host.Find<PortalScene>();
		PortalSpot[] spots = server.Account.Spots.Select(s => {
			var spot = (PortalSpot)EngineLoop.CreatePlaceholder(s.Id, typeof(PortalSpot), scene.transform);
			spot.spotId = s.Id;
			spot.sprite.gameObject.AddComponent<UIButton>();
			return spot;
		}).ToArray();
		PortalSpot city = spots[0];
		city.edges = spots.Skip(1).Select(other => {
			var edge = (PortalEdge)EngineLoop.CreatePlaceholder(other.spotId + "-edge", typeof(PortalEdge), scene.transform);
			edge.spots = new[] { city, other };
			other.edges = new[] { edge };
			return edge;
		}).ToArray();
		scene.castleList = spots.Where(s => server.Account.Spots.Find(d => d.Id == s.spotId).Type_spot == "CITY").ToArray();
		scene.neutralList = spots.Except(scene.castleList).ToArray();
		scene.arenaList = new PortalSpot[0];
		// The war fog's clouds, a group a fog (fog-2 is cleared): a cloud to tap, the tooltip holding
		// the clear button, and a treasure box.
		var clouds = new GameObject("clouds");
		clouds.SetActive(false);
		clouds.transform.SetParent(scene.transform, false);
		scene.cloudList = new[] { "fog-1", "fog-2" }.Select(id => {
			var group = (PortalCloudGroup)EngineLoop.CreatePlaceholder(id, typeof(PortalCloudGroup), clouds.transform);
			group.cloudId = id;
			group.clearBtn.transform.SetParent(group.tooltipObj.transform, false);
			var cloud = (PortalCloud)EngineLoop.CreatePlaceholder("cloud", typeof(PortalCloud), group.transform);
			cloud.group = group;
			cloud.clearAnim.clip = new AnimationClip { name = "clear", length = 0.1f };
			group.treasureBtns[0].gameObject.AddComponent<Animation>();
			return group;
		}).ToArray();
		clouds.SetActive(true);
		ButtonHandler buttons = scene.buttonHandler;
		new GameObject("tradeship_btn", typeof(UIButton)).transform.SetParent(buttons.transform, false);
		buttons.InitButtons();
	}

	static PortalCloudGroup Cloud(string id)
	{
		return Object.FindObjectsOfType<PortalCloudGroup>().First(c => c.cloudId == id);
	}

	static PortalSpot Spot(string id)
	{
		return Object.FindObjectsOfType<PortalSpot>().First(s => s.spotId == id);
	}

	[Fact]
	public void TheRivalsCityIsScouted()
	{
		Host.Tap(Spot("spot-rival").button);
		Host.Tap(Host.Find<SpotInfoView>().infoBtn);
		DefenseInfoPopup info = Host.Shown<DefenseInfoPopup>();
		Assert.Equal("Rival", info.labelTitle.text);
		Assert.Equal(server.Account.SpotHeroes["spot-rival"].Select(h => h.Id), info.defenseView.GetHeroes().Select(h => h.Id));
	}

	[Fact]
	public void TheLordRetreatsFromItsSpotAndWinsTheRivalsCity()
	{
		var neutral = server.Account.Spots.Find(s => s.Id == "spot-neutral");
		SpotInfoView view = Host.Find<SpotInfoView>();
		Host.Tap(Spot("spot-neutral").button);
		// The view shows the actions of the spot tapped: the retreat from the lord's spot, no attack.
		Assert.True(view.retreatBtn.gameObject.activeInHierarchy);
		Assert.False(view.attackBtn.gameObject.activeInHierarchy);
		Host.Tap(view.retreatBtn);
		ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
		Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
		Assert.True(Host.Wait(() => Spot("spot-neutral").data.Is_empty_neutral));
		Assert.False(neutral.Is_deployed);
		Assert.False(server.Account.SpotHeroes.ContainsKey(neutral.Id));

		int morale = server.Account.Lord.Morale;
		Host.Tap(Spot("spot-rival").button);
		Assert.False(view.retreatBtn.gameObject.activeInHierarchy || view.defBtn.gameObject.activeInHierarchy || view.tradeBtn.gameObject.activeInHierarchy);
		Host.Tap(view.attackBtn);
		AttackPopup attack = Host.Shown<AttackPopup>();
		Assert.True(Host.Wait(() => attack.offenseView.IsLoaded() && attack.defenseView.IsLoaded() && attack.offenseView.GetHeroes().Count > 0));
		var sent = attack.offenseView.GetHeroes().Select(h => h.Id).ToList();
		Host.Tap(attack.GetButtonObject(AttackPopup.ATTACK_BUTTON));
		Assert.True(Host.Wait(() => Application.loadedLevelName == "battle"));
		Assert.True(server.Account.Spots.Find(s => s.Id == "spot-rival").Is_defeated);
		Assert.Equal(morale - 1, server.Account.Lord.Morale);
		var report = server.Account.Reports.Values.Last();
		Assert.Equal("ATTACK", report.Type_party_winner);
		Assert.Equal(sent, report.Battle_party_attack.Hero_ids);
	}

	[Fact]
	public void ATradeShipIsSentToAnAllysCity()
	{
		Host.Tap(Spot("spot-ally").button);
		Host.Tap(Host.Find<SpotInfoView>().tradeBtn);
		TradeShipPopup trade = Host.Shown<TradeShipPopup>();
		Assert.Equal(server.Account.Spots.Find(s => s.Id == "spot-ally").Name, trade.labelTarget.text);
		Host.Tap(trade.okBtn);
		Assert.True(Host.Wait(() => !trade.IsVisible()));
		Host.Shown<TitleMessagePopup>();
		Assert.True(server.Account.Spots.Find(s => s.Id == "spot-ally").Is_traded);
		Assert.Equal(new[] { "spot-city", "spot-ally" }, server.Account.TradeShips.Single().Path);
		Assert.True(Host.Find<PortalScene>().tradeBtnEffect.activeSelf);
	}

	[Fact]
	public void TheLordsCitySetsADefender()
	{
		// No defender that an earlier run set.
		server.Account.DefendHeroIds.Clear();
		server.Account.DefendSlotIds.Clear();
		Host.Tap(Spot("spot-city").button);
		Host.Tap(Host.Find<SpotInfoView>().defBtn);
		GuardianPopup guardian = Host.Shown<GuardianPopup>();
		DefenseTab tab = guardian.tabs.GetTab<DefenseTab>();
		HeroSelectCell cell = null;
		Assert.True(Host.Wait(() => (cell = tab.selectView.grid.GetCellComponent<HeroSelectCell>(0, 0)) != null && cell.Hero != null));
		string hero = cell.Hero.Id;
		Host.Tap(cell.button);
		Assert.Equal(new[] { hero }, tab.defenseView.GetHeroIds());
		Host.Tap(tab.GetComponent<ButtonHandler>(), DefenseTab.OK_BUTTON);
		Host.Shown<TitleMessagePopup>();
		Assert.Equal(new[] { hero }, server.Account.DefendHeroIds);
		Assert.Equal(new[] { 0 }, server.Account.DefendSlotIds);
		// The tab is loaded again from the server and shows the defender in its slot.
		Assert.True(Host.Wait(() => tab.defenseView.IsLoaded() && tab.defenseView.GetHeroIds().SequenceEqual(new[] { hero })));
		Host.Tap(guardian.GetButtonObject(PopupBase.CLOSE));
		Assert.True(Host.Wait(() => !guardian.IsVisible()));
	}

	[Fact]
	public void TheRivalsCityIsNegotiatedForGold()
	{
		int gold = server.Account.Lord.Gold;
		Host.Tap(Spot("spot-rival").button);
		Host.Tap(Host.Find<SpotInfoView>().negoBtn);
		NegotiatePopup nego = Host.Shown<NegotiatePopup>();
		Assert.Equal("What do you offer?", nego.enemy.talk.text);
		Host.Tap(nego.GetButtonObject("nego_btn"));
		NegoOptionPopup options = Host.Shown<NegoOptionPopup>();
		Assert.Equal("100", options.grid.GetCellComponent<NegoOptionCell>(0, 0).costValue.text);
		Host.Tap(options.GetButtonObject("nego_btn"));
		Assert.True(Host.Wait(() => nego.GetButtonObject("exit_btn").activeSelf));
		Assert.False(nego.GetButtonObject("nego_btn").activeSelf);
		Assert.True(nego.IsSuccess());
		Assert.Equal("100 gold", nego.ally.talk.text);
		Assert.Equal("Agreed.", nego.enemy.talk.text);
		Assert.Equal(gold - 100, server.Account.Lord.Gold);
		Assert.True(server.Account.Spots.Find(s => s.Id == "spot-rival").Is_negotiated);
		Assert.True(Spot("spot-rival").data.Is_negotiated);
		// The exit that the end shows leaves the popup.
		Host.Tap(nego.GetButtonObject("exit_btn"));
		Assert.True(Host.Wait(() => !nego.IsVisible()));
	}

	[Fact]
	public void TheWarFogIsClearedForGoldAndShowsItsTreasure()
	{
		int gold = server.Account.Lord.Gold;
		PortalCloudGroup group = Cloud("fog-1");
		Assert.False(group.treasureBtns[0].gameObject.activeSelf);
		Host.Tap(group.GetComponentInChildren<PortalCloud>().button);
		Assert.True(group.tooltipObj.activeSelf);
		Host.Tap(group.clearBtn);
		Assert.True(Host.Wait(() => !group.uiObj.activeSelf));
		Assert.Equal(gold - 100, server.Account.Lord.Gold);
		Assert.Empty(server.Account.Warfogs);
		Assert.True(group.treasureBtns[0].gameObject.activeSelf);
	}

	[Fact]
	public void ATreasureBoxIsOpened()
	{
		int gold = server.Account.Lord.Gold;
		UIButton box = Cloud("fog-2").treasureBtns[0];
		Host.Tap(box);
		Host.Shown<CompletePopup>();
		Assert.False(box.gameObject.activeSelf);
		Assert.Equal(gold + 100, server.Account.Lord.Gold);
		Assert.DoesNotContain(server.Account.Treasures, t => t.Id == "treasure-2");
	}

	[Fact]
	public void TheLordsSpotIsHarvested()
	{
		int gold = server.Account.Lord.Gold;
		PortalHarvestNotice harvest = Spot("spot-neutral").harvest;
		Assert.True(Host.Wait(() => harvest.button.gameObject.activeSelf));
		Host.Tap(harvest.button);
		Assert.True(Host.Wait(() => harvest.value.text == "300"));
		Assert.Equal(gold + 300, server.Account.Lord.Gold);
		Assert.False(server.Account.Spots.Find(s => s.Id == "spot-neutral").Can_harvest);
		Assert.False(harvest.button.gameObject.activeSelf);
	}

	[Fact]
	public void ATradesGoodsAreReceivedOnceItsShipIsHome()
	{
		server.Account.TradeSeconds = 1;
		int gold = server.Account.Lord.Gold;
		int histories = server.Account.TradeHistories.Count;
		Host.Tap(Spot("spot-ally").button);
		Host.Tap(Host.Find<SpotInfoView>().tradeBtn);
		Host.Tap(Host.Shown<TradeShipPopup>().okBtn);
		System.DateTime sent = System.DateTime.Now;
		Host.Tap(Host.Shown<TitleMessagePopup>().GetButtonObject("btn_close"));
		// The lord goes back to the city and enters the portal again once the ship is home, when
		// the client's portal index is old.
		Assert.True(Host.Wait(() => !(input.ex.InputListenerStack.Instance.GetStackTop() is PopupBase)));
		Host.Tap(Host.Find<TopMenu>().buttons, "back_btn");
		Assert.True(Host.Wait(() => Application.loadedLevelName == "city"));
		Assert.True(Host.Wait(() => System.DateTime.Now > sent + com.evlalix.network.LzServer.PORTAL_REFRESH_TIME));
		Host.Tap(CityTests.City().buttonHandler, CityId.portal.ToString());
		Assert.True(Host.Wait(() => Application.loadedLevelName == "portal" && Spot("spot-city").data != null));
		PortalScene scene = Host.Find<PortalScene>();
		Assert.True(scene.tradeBtnEffect.activeSelf);
		Host.Tap(scene.buttonHandler, "tradeship_btn");
		TradeShipPopup trade = Host.Shown<TradeShipPopup>();
		Assert.Equal(1f, trade.gauge.value);
		Host.Tap(trade.okBtn);
		Assert.True(Host.Wait(() => !trade.IsVisible()));
		Assert.Equal(gold + 200, server.Account.Lord.Gold);
		Assert.False(server.Account.Spots.Find(s => s.Id == "spot-ally").Is_traded);
		Assert.Equal(histories + 1, server.Account.TradeHistories.Count);
		Assert.True(server.Account.TradeHistories.Last().Is_sender);
	}

	[Fact]
	public void TheTradeShipButtonShowsTheTradeHistory()
	{
		Host.Tap(Host.Find<PortalScene>().buttonHandler, "tradeship_btn");
		TradeHistoryPopup history = Host.Shown<TradeHistoryPopup>();
		TradeHistoryCell cell = null;
		Assert.True(Host.Wait(() => (cell = history.historyGrid.GetCellComponent<TradeHistoryCell>(0, 0)) != null));
		var ally = server.Account.Spots.Find(s => s.Id == "spot-ally");
		Assert.Equal(ally.Name, cell.history.text);
		Assert.Equal(server.Account.TradeHistories.Count, history.historyGrid.GetContentsRowCount());
	}
}
