using System.Linq;
using TTypes;
using Xunit;

// The equipment jobs: from the city the lord opens the hero list (the slide menu's hero button) and the
// shown hero's equip tab, where the held equip is protected (hero/protectequip), taken off for runes
// through the release popup (hero/disarmequip2) and
// enchanted on a spare one through the manage popup's upgrade tab (hero/enchantequip, CompletePopup),
// the spare one picked from its list (EquipStuffPopup);
// from the inventory's equip tab a spare equip of the top level is refined through the manage popup's
// refine tab (hero/refineequip, hero/refineequipaccept, or both results cancelled: hero/refineequipcancel) and another evolved with an evolution stone on
// its evolve tab (StuffPopup, hero/evoluteequip); from the inventory's gem tab three gems combine into
// one of the next grade (GemManagePopup, gem/combine) and one divides into two of the grade below
// (gem/divide); a gem goes into the held equip's slot through the manage popup's gem tab (StuffPopup,
// gem/assign) and comes out of it again (gem/disarm).
[Collection("UnityEngine")]
public class EquipTests
{
    readonly GameServer.Server server;
    readonly StandIn standIn;

    public EquipTests(StandIn standIn)
    {
        this.standIn = standIn;
        server = standIn.Server;
        // The shown hero holds a weapon (an earlier test may have taken it off).
        server.Account.HoldWeapons();
        Host.ToCity(standIn);
    }

    /// <summary>The hero list's details on the equip tab, once the shown hero's equip is on it.</summary>
    static HeroEquipView EquipTab()
    {
        // The slide menu's buttons are found by name, so the enum value's ToString must match the
        // button object's name.
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.HERO.ToString());
        HeroSelectPopup list = Host.Shown<HeroSelectPopup>();
        Assert.True(Host.Wait(() => list.detailView.GetHero() != null));
        Host.Tap(list.detailView.tabEquip);
        HeroEquipView view = list.detailView.equipView;
        // The equip info fills only after the tab's data arrives; returning earlier would give
        // callers a null equip.
        Assert.True(Host.Wait(() => view.equip_info.GetEquip() != null));
        return view;
    }

    [Fact]
    public void TheHeldEquipIsProtectedFromTheHerosEquipTab()
    {
        EquipDetailInfo info = EquipTab().equip_info;
        // The server's own record is looked up by id, so assertions follow the server's state
        // rather than the client's copy.
        MsgEquip held = server.Account.Equips.Single(e => e.Equip_id == info.GetEquip().Equip_id);
        Assert.False(held.Is_protected);

        Host.Tap(info.protectBtn);
        // The protect reply arrives asynchronously, so the server flag and then the switch are
        // awaited rather than checked at once.
        Assert.True(Host.Wait(() => held.Is_protected));
        Assert.True(Host.Wait(() => info.protect_switch.Is(true)));
        Assert.True(info.GetEquip().Is_protected);
    }

    [Fact]
    public void TheHeldEquipIsEnchantedOnASpareOne()
    {
        HeroEquipView view = EquipTab();
        MsgEquip held = server.Account.Equips.Single(e => e.Equip_id == view.equip_info.GetEquip().Equip_id);
        // Gold and equip count are taken before the tap, so the later asserts measure only this
        // enchant.
        int gold = server.Account.Lord.Gold;
        int count = server.Account.Equips.Count;

        Host.Tap(view.upgradeBtn);
        EquipManagePopup manage = Host.Shown<EquipManagePopup>();
        var tab = manage.tabs.GetTab<PromoteManageTab>();
        // The tab shows the material slots that the equip's level needs.
        Assert.True(Host.Wait(() => tab.stuffGrid.GetCellComponent<EquipmentCell>(0, 0) != null));
        var buttons = tab.GetComponent<ButtonHandler>();
        // The auto button fills the material slot; the cell is captured inside the wait so it is
        // read only once it holds an equip.
        Host.Tap(buttons, "btn_auto");
        EquipmentCell stuff = null;
        Assert.True(Host.Wait(() => (stuff = tab.stuffGrid.GetCellComponent<EquipmentCell>(0, 0)) != null && stuff.data.equip != null));
        // The auto-picked material must be a spare, one that no hero holds.
        Assert.Null(stuff.data.equip.Hero_id);
        Host.Tap(buttons, "btn_upgrade");

        Host.Shown<CompletePopup>();
        Assert.Equal(1, held.Enchant_level);
        Assert.Equal(gold - held.Enchant_gold, server.Account.Lord.Gold);
        // The spare equip used as material is used up, so the account holds one equip fewer.
        Assert.Equal(count - 1, server.Account.Equips.Count);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    public void TheEnchantsSpareEquipIsPickedFromTheList(string spareHeroId)
    {
        // The server may send a spare equip's hero id empty instead of leaving it out.
        foreach (MsgEquip e in server.Account.Equips.Where(e => string.IsNullOrEmpty(e.Hero_id))) {
            // Spare equips get the case's hero id, null or empty, so the client must treat both as
            // unequipped.
            e.Hero_id = spareHeroId;
        }
        // Entering the city again makes the client start from the altered hero ids.
        Host.ToCity(standIn);
        HeroEquipView view = EquipTab();
        MsgEquip held = view.equip_info.GetEquip();
        Host.Tap(view.upgradeBtn);
        var tab = Host.Shown<EquipManagePopup>().tabs.GetTab<PromoteManageTab>();
        Assert.True(Host.Wait(() => tab.stuffGrid.GetCellComponent<EquipmentCell>(0, 0) != null));
        var buttons = tab.GetComponent<ButtonHandler>();
        // Upgrading stays disabled until a material is chosen.
        Assert.False(buttons.GetButton("btn_upgrade").isEnabled);

        Host.Tap(buttons, "btn_stuff");
        EquipStuffPopup stuff = Host.Shown<EquipStuffPopup>();
        // The spare equips of the held one's grade.
        var spare = server.Account.Equips.Where(e => string.IsNullOrEmpty(e.Hero_id) && e.Grade == held.Grade).Select(e => e.Equip_id);
        Assert.True(Host.Wait(() => stuff.grid.GetModel().Count == spare.Count()));
        EquipCell cell = stuff.grid.GetCellComponent<EquipCell>(0, 0);
        Assert.Contains(cell.data.equip.Equip_id, spare);
        // A spare equip is shown without the equipped check, both in its cell and in the popup's
        // info.
        Assert.False(cell.checkEquiped.activeSelf);
        Host.Tap(cell);
        Assert.False(stuff.equip_info.equiped.activeSelf);
        Host.Tap(stuff.GetButtonObject(EquipStuffPopup.USE_BUTTON));
        Assert.True(Host.Wait(() => !stuff.IsVisible() && buttons.GetButton("btn_upgrade").isEnabled));
        Assert.Equal(cell.data.equip.Equip_id, tab.stuffGrid.GetCellComponent<EquipmentCell>(0, 0).data.equip.Equip_id);
        // Only the empty-string case needs undoing; in the null case no equip matches here.
        foreach (MsgEquip e in server.Account.Equips.Where(e => e.Hero_id == "")) {
            e.Hero_id = null;
        }
    }

    /// <summary>The inventory's tab of that class, tapped open.</summary>
    static T InventoryTab<T>() where T : UITab
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.INVENTORY.ToString());
        var tab = Host.Shown<InventoryPopup>().tabs.GetTab<T>();
        // Tapping the tab's own button shows it; fetching the tab alone does not switch to it.
        Host.Tap(tab.tabButton);
        return tab;
    }

    /// <summary>The equip manage popup of that spare equip, from the inventory's equip tab.</summary>
    static EquipManagePopup Manage(MsgEquip top)
    {
        var equips = InventoryTab<ItemTab>();
        EquipCell cell = null;
        Assert.True(Host.Wait(() => equips.grid.GetCellComponent<EquipCell>(0, 0) != null));
        // The predicate keeps cell at the last visited cell and is false at the cell of top; the
        // later check of selectedEquip confirms the right one was reached.
        equips.grid.ForEach<EquipCell>(c => (cell = c).data.equip.Equip_id != top.Equip_id);
        // The cell is tapped only when not yet toggled, so it ends up selected either way.
        if (!cell.toggle.value) {
            Host.Tap(cell);
        }
        Host.Tap(equips.GetComponent<ButtonHandler>(), "manage_btn");
        EquipManagePopup manage = Host.Shown<EquipManagePopup>();
        // The manage popup must open on the chosen equip, or the tab tests would act on another
        // one.
        Assert.Equal(top.Equip_id, manage.selectedEquip.Equip_id);
        return manage;
    }

    [Fact]
    public void ASpareEquipIsRefinedFromTheInventory()
    {
        // The account holds exactly one equip with a refine stone cost, so Single picks it.
        MsgEquip top = server.Account.Equips.Single(e => e.Refine_need_stone > 0);
        EquipManagePopup manage = Manage(top);
        var tab = manage.tabs.GetTab<RefinementManageTab>();
        Host.Tap(tab.tabButton);
        Assert.True(Host.Wait(() => tab.btnRefine.isEnabled));
        int stones = server.Account.Items.Single(i => i.Type == "REFINE_STONE").Count;
        Host.Tap(tab.btnRefine);
        // The OK button appears once both refine results are shown; the stones are already charged
        // at that point.
        Assert.True(Host.Wait(() => tab.refineSelView.btnOk.gameObject.activeInHierarchy));
        Assert.Equal(stones - top.Refine_need_stone, server.Account.Items.Single(i => i.Type == "REFINE_STONE").Count);
        // The pending results stay on the server until one is accepted or both are cancelled.
        Assert.True(top.Has_refine_result);

        // Picking the second result makes its option, REFINED_2, replace the equip's options.
        Host.Tap(tab.refineSelView.boxSel2);
        Host.Tap(tab.refineSelView.btnOk);
        Host.Shown<CompletePopup>();
        Assert.Equal(new[] { "REFINED_2" }, top.Option_desces);
        Assert.False(top.Has_refine_result);
        // The popup's selected equip must show the same options as the server's record.
        Assert.Equal(top.Option_desces, manage.selectedEquip.Option_desces);
    }

    [Fact]
    public void ASpareEquipsRefineIsCancelled()
    {
        MsgEquip top = server.Account.Equips.Single(e => e.Refine_need_stone > 0);
        var tab = Manage(top).tabs.GetTab<RefinementManageTab>();
        Host.Tap(tab.tabButton);
        Assert.True(Host.Wait(() => tab.btnRefine.isEnabled));
        Host.Tap(tab.btnRefine);
        Assert.True(Host.Wait(() => tab.refineSelView.btnCancel.gameObject.activeInHierarchy));
        // The counts are taken after the refine has charged its stones, so the asserts show that
        // cancelling refunds and charges nothing.
        int stones = server.Account.Items.Single(i => i.Type == "REFINE_STONE").Count, gold = server.Account.Lord.Gold;
        var options = top.Option_desces;

        Host.Tap(tab.refineSelView.btnCancel);
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
        // The tab shows the refine button again, and no new refine starts by itself.
        Assert.True(Host.Wait(() => tab.viewSwitch.Is("refine")));
        Assert.False(top.Has_refine_result);
        Assert.Equal(stones, server.Account.Items.Single(i => i.Type == "REFINE_STONE").Count);
        Assert.Equal(gold, server.Account.Lord.Gold);
        Assert.Equal(options, top.Option_desces);
    }

    [Fact]
    public void TheHeldEquipIsTakenOffForRunes()
    {
        HeroEquipView view = EquipTab();
        MsgEquip held = server.Account.Equips.Single(e => e.Equip_id == view.equip_info.GetEquip().Equip_id);
        // The holding hero is found before release, while Hero_id still names it.
        MsgHero hero = server.Account.Heroes.Single(h => h.Id == held.Hero_id);
        int runes = server.Account.Lord.Rune;

        Host.Tap(view.unEquipBtn);
        EquipReleasePopup release = Host.Shown<EquipReleasePopup>();
        Host.Tap(release.GetButtonObject(EquipReleasePopup.RELEASE_BUTTON_RUNE));
        ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
        Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
        // The popup reports unequipped and closes only after the confirmed release reply.
        Assert.True(Host.Wait(() => release.IsUnEquip() && !release.IsVisible()));
        Assert.Null(held.Hero_id);
        // Slots are compared by reference against the server's equip record.
        Assert.DoesNotContain(hero.Equip_slots, s => s.Equip == held);
        Assert.Equal(runes - held.Disarm_need_rune, server.Account.Lord.Rune);
        // The hero view's equip image is hidden once nothing is held.
        Assert.False(view.curImage.activeSelf);
    }

    [Fact]
    public void GemsAreCombinedFromTheInventory()
    {
        var gems = InventoryTab<GemTab>();
        GemCell cell = null;
        // The combine button shows only when the first gem can be combined, so both are awaited
        // together.
        Assert.True(Host.Wait(() => (cell = gems.grid.GetCellComponent<GemCell>(0, 0)) != null && gems.btnCombine.gameObject.activeSelf));
        MsgGem held = server.Account.Gems.Single(g => g.Id == cell.data.Id);
        int gold = server.Account.Lord.Gold;

        Host.Tap(gems.btnCombine);
        GemManagePopup combine = Host.Shown<GemManagePopup>();
        Assert.True(Host.Wait(() => combine.GetButtonObject("btnCombine").GetComponent<UIButton>().isEnabled));
        // Amounts are summed over every stack with the result id, so a missing stack counts as
        // zero.
        int count = held.Amount, combined = server.Account.Gems.Where(g => g.Id == held.Combine_result.Id).Sum(g => g.Amount);
        Host.Tap(combine.GetButtonObject("btnCombine"));
        // The popup's gem list must show the new amount too, not only the server.
        Assert.True(Host.Wait(() => combine.gems.Exists(g => g.Id == held.Combine_result.Id && g.Amount == combined + 1)));
        // A combine uses three gems of the held kind and yields one of its result.
        Assert.Equal(count - 3, held.Amount);
        Assert.Equal(combined + 1, server.Account.Gems.Single(g => g.Id == held.Combine_result.Id).Amount);
        Assert.Equal(gold - GameServer.Account.GemCombineGold, server.Account.Lord.Gold);
    }

    [Fact]
    public void AGemGoesIntoTheHeldEquip()
    {
        HeroEquipView view = EquipTab();
        MsgEquip held = server.Account.Equips.Single(e => e.Equip_id == view.equip_info.GetEquip().Equip_id);
        Host.Tap(view.gemBtn);
        var tab = Host.Shown<EquipManagePopup>().tabs.GetTab<GemManageTab>();
        Assert.True(Host.Wait(() => tab.IsVisible() && tab.btnStuff[0].isEnabled));
        // A shown plus icon marks the first gem slot as empty.
        Assert.True(tab.objPluss[0].activeSelf);

        Host.Tap(tab.btnStuff[0]);
        StuffPopup gems = Host.Shown<StuffPopup>();
        StuffItemCell cell = null;
        // The stuff list preselects its first gem; the wait also covers the grid filling.
        Assert.True(Host.Wait(() => (cell = gems.grid.GetCellComponent<StuffItemCell>(0, 0)) != null && cell.toggle.value));
        MsgGem gem = server.Account.Gems.Single(g => g.Id == ((MsgGem)cell.cell_data.data).Id);
        int count = gem.Amount;
        Host.Tap(gems.GetButtonObject(StuffPopup.USE_BUTTON));
        // Filling the slot hides its plus icon.
        Assert.True(Host.Wait(() => !tab.objPluss[0].activeSelf));
        Assert.Equal(gem.Id, held.Gem_slots[0].Gem.Id);
        // One gem of that id leaves the stacks when it goes into the slot.
        Assert.Equal(count - 1, server.Account.Gems.Where(g => g.Id == gem.Id).Sum(g => g.Amount));
    }

    [Fact]
    public void ASpareEquipIsEvolvedWithAStone()
    {
        MsgEquip top = server.Account.Equips.Single(e => e.Evolution_stone_gold > 0);
        // The needed stone's item type is built from the equip's grade, e.g. grade "3" needs
        // "EVOLUTE_3".
        MsgItem stone = server.Account.Items.Single(i => i.Type == "EVOLUTE_" + top.Grade);
        // The grade is a string, parsed so the test can expect the next grade, "3" giving "4".
        int stones = stone.Count, gold = server.Account.Lord.Gold, grade = int.Parse(top.Grade);
        var tab = Manage(top).tabs.GetTab<EvolveManageTab>();
        Host.Tap(tab.tabButton);
        Assert.True(Host.Wait(() => tab.IsVisible() && tab.btnMaterial2.isEnabled));
        // Evolving stays disabled until the stone is chosen as the second material.
        Assert.False(tab.btn_evolve.isEnabled);

        Host.Tap(tab.btnMaterial2);
        StuffPopup stuff = Host.Shown<StuffPopup>();
        Assert.True(Host.Wait(() => stuff.grid.GetCellComponent<StuffItemCell>(0, 0) != null));
        Host.Tap(stuff.GetButtonObject(StuffPopup.USE_BUTTON));
        Assert.True(Host.Wait(() => tab.btn_evolve.isEnabled));
        Host.Tap(tab.GetComponent<ButtonHandler>(), "btn_evolve");
        Host.Shown<CompletePopup>();
        Assert.Equal((grade + 1).ToString(), top.Grade);
        // Evolving resets the equip's enchant level to zero.
        Assert.Equal(0, top.Enchant_level);
        Assert.Equal(stones - 1, stone.Count);
        Assert.Equal(gold - top.Evolution_stone_gold, server.Account.Lord.Gold);
    }

    [Fact]
    public void AGemIsDividedFromTheInventory()
    {
        var gems = InventoryTab<GemTab>();
        GemCell cell = null;
        Assert.True(Host.Wait(() => gems.grid.GetCellComponent<GemCell>(0, 0) != null));
        // Cells without a divide result are passed over; cell ends at the first one that has a
        // result.
        gems.grid.ForEach<GemCell>(c => (cell = c).data.Divide_result == null);
        MsgGem held = server.Account.Gems.Single(g => g.Id == cell.data.Id);
        // The held amount and the lower grade's total are taken before the divide.
        int count = held.Amount, divided = server.Account.Gems.Where(g => g.Id == held.Divide_result.Id).Sum(g => g.Amount);
        Host.Tap(cell);
        // The disassemble button appears only after the dividable gem is selected.
        Assert.True(Host.Wait(() => gems.btnDisassemble.gameObject.activeSelf));

        Host.Tap(gems.btnDisassemble);
        GemManagePopup divide = Host.Shown<GemManagePopup>();
        Host.Tap(divide.GetButtonObject("btnDisassemble"));
        Host.Shown<TitleMessagePopup>();
        Assert.Equal(count - 1, server.Account.Gems.Where(g => g.Id == held.Id).Sum(g => g.Amount));
        // Divide_result.Value gems of the lower grade are added for the one gem taken.
        Assert.Equal(divided + held.Divide_result.Value, server.Account.Gems.Single(g => g.Id == held.Divide_result.Id).Amount);
        // The popup's list must show the same new amount as the server.
        Assert.True(Host.Wait(() => divide.gems.Exists(g => g.Id == held.Divide_result.Id && g.Amount == divided + held.Divide_result.Value)));
    }

    [Fact]
    public void AGemComesOutOfTheHeldEquip()
    {
        // The held weapons' gem slots hold a gem as the lord signs in.
        foreach (MsgGemSlot slot in server.Account.Equips.Where(e => e.Hero_id != null && e.Gem_slots != null).SelectMany(e => e.Gem_slots).Where(s => s.Gem == null)) {
            slot.Gem = new MsgGem { Id = "GEM_RUBY_1", Name = "RUBY 1", Grade = 1, Level = 1, Option_desces = new System.Collections.Generic.List<string>() };
        }
        // Entering the city again makes the client load the filled slots.
        Host.ToCity(standIn);
        HeroEquipView view = EquipTab();
        MsgEquip held = server.Account.Equips.Single(e => e.Equip_id == view.equip_info.GetEquip().Equip_id);
        string id = held.Gem_slots[0].Gem.Id;
        int count = server.Account.Gems.Where(g => g.Id == id).Sum(g => g.Amount);
        Host.Tap(view.gemBtn);
        var tab = Host.Shown<EquipManagePopup>().tabs.GetTab<GemManageTab>();
        Assert.True(Host.Wait(() => tab.IsVisible() && tab.btnStuff[0].isEnabled));
        // A hidden plus icon shows that the first slot holds a gem.
        Assert.False(tab.objPluss[0].activeSelf);

        Host.Tap(tab.btnStuff[0]);
        // Tapping a filled slot takes its gem out directly; its message popup is closed before the
        // asserts.
        Host.Tap(Host.Shown<TitleMessagePopup>().GetButtonObject(PopupBase.BTN_CLOSE));
        Assert.Null(held.Gem_slots[0].Gem);
        // The gem goes back to its single stack, raising that stack's amount by one.
        Assert.Equal(count + 1, server.Account.Gems.Single(g => g.Id == id).Amount);
        // The emptied slot shows its plus icon again.
        Assert.True(Host.Wait(() => tab.objPluss[0].activeSelf));
    }
}
