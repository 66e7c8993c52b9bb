using System.Linq;
using UnityEngine;
using Xunit;

// The city's buildings past their info and development: expand (the palace's and the bag's), harvest,
// research, the barrack's healing, the wall's repair, the palace. Each job runs from the building the lord taps (CityTests
// makes the city's buildings as the host's part) against the server stand-in.
[Collection("UnityEngine")]
public class CityBuildingsTests
{
	readonly StandIn standIn;
	readonly GameServer.Server server;
	/// <summary>
	/// The field is not readonly because the barrack test rebuilds the city after adding a hurt
	/// hero.
	/// </summary>
	CityScene city;

	public CityBuildingsTests(StandIn standIn)
	{
		this.standIn = standIn;
		server = standIn.Server;
		Host.ToCity(standIn);
		city = CityTests.City();
	}

	/// <summary>Taps the building, waits for its info popup and taps its cell of that text key.</summary>
	void Open(CityId building, string key)
	{
		Host.Tap(city.buttonHandler, building.ToString());
		CityInfoPopup info = Host.Shown<CityInfoPopup>();
		CityPopupCell cell = null;
		// The wait repeats until a cell whose label equals the localized text of the key exists,
		// and the lambda keeps that cell for the tap below.
		Assert.True(Host.Wait(() => (cell = info.grid.GetComponentsInChildren<CityPopupCell>().FirstOrDefault(c => c.labelDesc.text == Message.Get(key))) != null));
		Host.Tap(cell.btn);
	}

	[Fact]
	public void ThePalaceExpandsTheHeroSlotsForRunes()
	{
		// Single fails the test unless the account holds exactly one HERO_EXPAND pair.
		MsgExpandPair pair = server.Account.ExpandPairs.Single(p => p.Type_expand == "HERO_EXPAND");
		int max = server.Account.Lord.Heroes_count_max, runes = server.Account.Lord.Rune;
		MsgExpand next = pair.Next_expand;
		// The slot gain is the next step's amount minus the current one; for example, 20 and 15
		// give 5 more hero slots.
		int more = next.Expand_amount - pair.Current_expand.Expand_amount;
		Open(CityId.palace, "CITY_TAB_18");
		var tab = (ExpandTab)Host.Shown<BuildingExpandPopup>().tabs.GetTab(0);
		Assert.True(Host.Wait(() => tab.title.text == pair.Current_expand.Name));
		Host.Tap(tab.GetComponent<ButtonHandler>(), "expand_btn");
		// Waiting for the result popup means the server has answered before the account is
		// checked.
		Host.Shown<TitleMessagePopup>();
		// Same checks that the pair's current step is now the very object that was its next step,
		// not a copy.
		Assert.Same(next, pair.Current_expand);
		Assert.Equal(max + more, server.Account.Lord.Heroes_count_max);
		Assert.Equal(runes - next.Price, server.Account.Lord.Rune);
		Assert.True(Host.Wait(() => tab.title.text == next.Name));
	}

	[Fact]
	public void TheBagExpandsForRunesAndListsItsBags()
	{
		MsgExpandPair pair = server.Account.ExpandPairs.Single(p => p.Type_expand == "BAG_EXPAND");
		int max = server.Account.Lord.Equip_count_max, runes = server.Account.Lord.Rune;
		MsgExpand next = pair.Next_expand;
		int more = next.Expand_amount - pair.Current_expand.Expand_amount;
		Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.INVENTORY.ToString());
		var bag = Host.Shown<InventoryPopup>().tabs.GetTab<ItemTab>();
		Host.Tap(bag.tabButton);
		// The count is of the spare equips held.
		int spare = server.Account.Equips.Count(e => string.IsNullOrEmpty(e.Hero_id));
		// The count label reads spare equips, those with no hero, over the limit; 12 spare of 50
		// reads "12 / 50".
		Assert.True(Host.Wait(() => bag.totalCount.text == spare + " / " + max));
		Host.Tap(bag.GetComponent<ButtonHandler>(), ItemTab.EXPAND_RUNE);
		var tab = (ExpandTab)Host.Shown<ExpandPopup>().tabs.GetTab(0);
		Host.Tap(tab.GetComponent<ButtonHandler>(), "expand_btn");
		Host.Tap(Host.Shown<TitleMessagePopup>().GetButtonObject(PopupBase.BTN_CLOSE));
		Assert.Equal(max + more, server.Account.Lord.Equip_count_max);
		Assert.Equal(runes - next.Price, server.Account.Lord.Rune);
		// Only the limit side is checked, since the spare count does not change with an expansion.
		Assert.True(Host.Wait(() => bag.totalCount.text.EndsWith("/ " + (max + more))));

		// The bag button lists the bags: the open one and the locked ones up to four.
		Host.Tap(bag.GetComponent<ButtonHandler>(), ItemTab.EXPAND_BAG);
		ExpandBagPopup bags = Host.Shown<ExpandBagPopup>();
		EquipBagCell[] cells = bags.grid.GetComponentsInChildren<EquipBagCell>();
		// The bag list always has four cells: the open bag first, then the locked ones.
		Assert.Equal(4, cells.Length);
		Assert.Equal("BAG_1", cells[0].GetItem().Slot_id);
		Assert.False(cells[0].texLock.gameObject.activeSelf);
		Assert.True(cells[1].texLock.gameObject.activeSelf);
	}

	[Fact]
	public void ABagBoughtInTheShopGoesIntoTheOpenBagAndALockedBagShowsWhatOpensIt()
	{
		// BAG_1 is the open bag slot; its item type and the lord's limit and runes are put back in
		// finally.
		MsgEquipBag open = server.Account.Bags.Single(b => b.Slot_id == "BAG_1");
		int max = server.Account.Lord.Equip_count_max, runes = server.Account.Lord.Rune;
		try {
			Host.Tap(Host.Find<TopMenu>().buttons, "shop_btn");
			var goods = Host.Shown<ShopPopup>().tabs.GetTab<StoreConsumeTab>();
			Host.Tap(goods.tabButton);
			StoreItemCell item = null;
			// Cells may exist before their shop item is set, so the null check skips them until
			// the bag item shows.
			Assert.True(Host.Wait(() => (item = goods.itemGrid.GetComponentsInChildren<StoreItemCell>().FirstOrDefault(c => c.shop_item != null && c.shop_item.Item.Type == "ITEM_BAG")) != null));
			Host.Tap(item.button);
			// The first order option is picked, then the notice confirms the purchase.
			Host.Tap(Host.Shown<ListPopup>().grid.GetCellComponent<ListOrderCell>(0, 0).button);
			Host.Tap(Host.Shown<NoticePopup>().GetButtonObject(NoticePopup.CONFIRM_BUTTON));
			MsgItem bag = server.Account.Items.Single(i => i.Type == "ITEM_BAG");
			int count = bag.Count;
			// Escape is held for one frame and then released, which closes the shop before the
			// inventory opens.
			Input.keysDown.Add(KeyCode.Escape);
			EngineLoop.Frame();
			Input.keysUp.Add(KeyCode.Escape);

			Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.INVENTORY.ToString());
			var tab = Host.Shown<InventoryPopup>().tabs.GetTab<ItemTab>();
			Host.Tap(tab.tabButton);
			Host.Tap(tab.GetComponent<ButtonHandler>(), ItemTab.EXPAND_BAG);
			ExpandBagPopup bags = Host.Shown<ExpandBagPopup>();
			Host.Tap(bags.grid.GetComponentsInChildren<EquipBagCell>()[0].button);
			Host.Tap(Host.Shown<StuffPopup>().GetButtonObject(StuffPopup.USE_BUTTON));
			Host.Tap(Host.Shown<TitleMessagePopup>().GetButtonObject(PopupBase.BTN_CLOSE));
			Assert.Equal("ITEM_BAG", open.Item_type);
			Assert.Equal(count - 1, bag.Count);
			// Using the bag raises the equip limit by the server's BAG_AMOUNT and takes one from
			// the bag stack.
			Assert.Equal(max + GameServer.Account.BAG_AMOUNT, server.Account.Lord.Equip_count_max);

			// A locked bag shows the conditions that open it, against the lord's; its OK closes it.
			Host.Tap(bags.grid.GetComponentsInChildren<EquipBagCell>()[1].button);
			ExpandBagUnlockPopup unlock = Host.Shown<ExpandBagUnlockPopup>();
			// The first condition shows the lord's level inside the red color tag, over the
			// required 10.
			Assert.Equal("[FF0000]" + server.Account.Lord.Level + "[-] / 10", unlock.labelValue[0].text);
			Host.Tap(unlock.GetButtonObject("ok_btn"));
			Assert.True(Host.Wait(() => !unlock.IsVisible()));
		} finally {
			open.Item_type = "";
			server.Account.Lord.Equip_count_max = max;
			server.Account.Lord.Rune = runes;
		}
	}

	[Fact]
	public void TheGoldMinesProductionIsHarvestedForGold()
	{
		MsgProduction production = server.Account.Productions.Single(p => p.Type_building == "GOLDMINE");
		int gold = server.Account.Lord.Gold, amount = production.Product;
		// The gold mine building's harvest notice shows the gold button only while production is
		// waiting.
		HarvestNotice notice = city.GetComponentsInChildren<Building>().Single(b => b.GetBuildingId() == BuildingId.GOLDMINE).harvestNotice;
		// With no production there would be nothing to harvest, so this precondition guards the
		// rest of the test.
		Assert.True(amount > 0);
		Assert.True(Host.Wait(() => notice.goldButton.gameObject.activeSelf));
		Host.Tap(city.buttonHandler, CityId.goldmine.ToString());
		Assert.True(Host.Wait(() => production.Product == 0));
		Assert.Equal(gold + amount, server.Account.Lord.Gold);
		// Besides the server, the client's cached lord has to catch up to the new gold.
		Assert.True(Host.Wait(() => com.evlalix.network.Net.Instance.GetLord().Gold == gold + amount));
		Assert.False(notice.goldButton.gameObject.activeSelf);
	}

	[Fact]
	public void TheLabResearchesWithAHeroAndFinishesForRunes()
	{
		Open(CityId.lab, "1233");
		var tab = (ResearchTab)Host.Shown<ResearchPopup>().tabs.GetTab(0);
		Assert.True(Host.Wait(() => tab.iconGrid.GetComponentsInChildren<ResearchCell>().Length > 0));
		// The research's name is the title's last space-separated word; the title also carries a
		// level, which the last assert reads.
		MsgResearch research = server.Account.Researches.Single(r => r.Type_research == "BATTLE" && r.Name == tab.title.text.Substring(tab.title.text.LastIndexOf(' ') + 1));
		int level = research.Level, gold = server.Account.Lord.Gold;
		Host.Tap(tab.GetComponent<ButtonHandler>(), "research_btn");
		HeroNewSelectPopup select = Host.Shown<HeroNewSelectPopup>();
		Assert.True(Host.Wait(() => select.selectView.GetSelectedHero(0) != null));
		Host.Tap(select.GetButtonObject(HeroNewSelectPopup.CONFIRM_BUTTON));
		Assert.True(Host.Wait(() => tab.heroTask.GetTask() != null));
		MsgTask task = server.Account.Tasks.Single(t => t.Target_id == research._id);
		Assert.Equal("RESEARCH_BATTLE", task.Type_task);
		// Starting the research costs its Need_gold on the server.
		Assert.Equal(gold - research.Need_gold, server.Account.Lord.Gold);

		// Runes finish it now: the research goes up a level.
		int runes = server.Account.Lord.Rune;
		Host.Tap(tab.heroTask.button);
		Host.Tap(Host.Shown<BuyResourcePopup>().GetButtonObject("rune_btn"));
		Host.Tap(Host.Shown<SkipPopup>().GetButtonObject(SkipPopup.OK));
		Assert.True(Host.Wait(() => research.Level == level + 1));
		// Only a drop in runes is checked, not an exact price.
		Assert.True(server.Account.Lord.Rune < runes);
		Assert.DoesNotContain(task, server.Account.Tasks);
		// After the level rises, the title shows a number two above the old level.
		Assert.True(Host.Wait(() => tab.title.text.Contains((level + 2).ToString())));
	}

	[Fact]
	public void TheBarrackHealsAHurtHeroWithMedicine()
	{
		// A hero hurt in a battle, as the lord signs in.
		var hurt = (MsgHero)server.Account.Heroes[0].Clone();
		hurt.Id = "hero-hurt";
		hurt.Status_hero = "INJURY";
		hurt.Hp = 1;
		server.Account.Heroes.Add(hurt);
		MsgItem medicine = server.Account.Items.Single(i => i.Type_effect == "EFFECT006");
		int count = medicine.Count;
		// The city is reloaded and rebuilt so the client signs in again and reads the hurt hero.
		Host.ToCity(standIn);
		city = CityTests.City();
		Open(CityId.barrack, "5477");
		var tab = Host.Shown<BarrackPopup>().tabs.GetTab<ElixerTab>();
		HeroTroopThumbnailCell cell = null;
		Assert.True(Host.Wait(() => (cell = tab.heroGrid.GetCellComponent<HeroTroopThumbnailCell>(0, 0)) != null));
		// The hurt hero, the only one injured, fills the first grid cell.
		Assert.Equal(hurt.Id, cell.GetHero().Id);
		Host.Tap(tab.GetComponent<ButtonHandler>(), "recruit_btn");
		// Healing with the EFFECT006 item restores full HP and usual status and spends one item.
		Host.Tap(Host.Shown<HeroRecoveryPopup>().GetButtonObject("item_btn"));
		Host.Shown<TitleMessagePopup>();
		Assert.Equal("USUAL", hurt.Status_hero);
		Assert.Equal(hurt.Hp_max, hurt.Hp);
		Assert.Equal(count - 1, medicine.Count);
		// With its only hurt hero healed, the grid's first cell becomes empty.
		Assert.True(Host.Wait(() => tab.heroGrid.GetCellComponent<HeroTroopThumbnailCell>(0, 0) == null));
	}

	[Fact]
	public void TheGuardiansWallIsRepairedForGold()
	{
		MsgBuilding wall = server.Account.Buildings.Single(b => b.Type_building == "WALL");
		int gold = server.Account.Lord.Gold;
		Open(CityId.guardian, "CITY_TAB_10");
		var tab = (DevTab)Host.Shown<DevWallPopup>().tabs.GetTab(0);
		// The label is durability and maximum joined by "  /  " with two spaces on each side.
		Assert.True(Host.Wait(() => tab.labelDurability.text == wall.Durability + "  /  " + wall.Durability_max));
		Host.Tap(tab.btnRepair);
		Host.Tap(Host.Shown<TitleMessagePopup>().GetButtonObject(PopupBase.BTN_CLOSE));
		Assert.Equal(wall.Durability_max, wall.Durability);
		// A repair costs the wall's Repair_cost.Need_count in gold and brings durability up to the
		// maximum.
		Assert.Equal(gold - wall.Repair_cost.Need_count, server.Account.Lord.Gold);
		Assert.True(Host.Wait(() => tab.labelDurability.text == wall.Durability_max + "  /  " + wall.Durability_max));
	}

	[Fact]
	public void ThePalaceShowsTheLordAndItsHeadHero()
	{
		Open(CityId.palace, "CITY_TAB_1");
		var tab = (LordTab)Host.Shown<PalacePopup>().tabs.GetTab(0);
		MsgLord lord = server.Account.Lord;
		MsgHero head = server.Account.Heroes.Single(h => h.Id == lord.Head_hero_id);
		// The tab fills asynchronously, so the level label being non-empty marks it ready.
		Assert.True(Host.Wait(() => tab.bossLevel.text != ""));
		Assert.Equal(string.Format(Message.Get("8058"), lord.Name), tab.cityName.text);
		// The head hero's level is in a yellow color tag, followed by "/" and its maximum level.
		Assert.Equal("[ffff00]" + head.Level + "[-]/" + head.Level_max, tab.bossLevel.text);
		Assert.Equal("VILLAIN_" + head.Villain_grade, tab.villainGrade.text);
	}
}
