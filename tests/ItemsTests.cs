using System.Collections.Generic;
using System.Linq;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// The items job: the lord opens the inventory on its item tab (item/inventory), picks the first
// item and uses it through the use button and its confirmation (item/use), then sells an equip
// (hero/sellequip, as the equip release popup calls it), against the server stand-in.
[Collection("UnityEngine")]
public class ItemsTests
{
    readonly GameServer.Server server;
    string failed;

    public ItemsTests(StandIn standIn)
    {
        server = standIn.Server;
        HeroesTests.LogIn(server);
    }

    void Fail(int code, string message, string msgCode)
    {
        failed = code + " " + msgCode + " " + message;
    }

    [Fact]
    public void AnItemIsUsedFromTheInventoryAndAnEquipIsSold()
    {
        PopupManager manager = SingletonBehaviour<PopupManager>.Inst;
        var inventory = (InventoryPopup)manager.GetInstance(typeof(InventoryPopup).Name);
        // The prefab's item tab and its cell, which the blank placeholder lacks.
        var tab = (ConsumeItemTab)EngineLoop.CreatePlaceholder(InventoryTabs.INVENTORY_TAB_ITEM.ToString(), typeof(ConsumeItemTab), inventory.tabs.transform);
        tab.grid.cellPrefab = EngineLoop.CreatePlaceholder("ConsumeItemCell", typeof(ConsumeItemCell)).gameObject;
        var confirm = (ConfirmPopup)manager.GetInstance(typeof(ConfirmPopup).Name);
        new GameObject(ConfirmPopup.OK).AddComponent<UIButton>().transform.SetParent(confirm.Window.ui.transform, false);
        confirm.Window.buttonHandler.InitButtons();

        InventoryPopup.Open(InventoryTabs.INVENTORY_TAB_ITEM);
        HeroesTests.Wait(() => tab.count.text != "");
        Assert.Equal(server.Account.Items.Count.ToString(), tab.count.text);
        ConsumeItemCell cell = tab.grid.GetCellComponent<ConsumeItemCell>(0, 0);
        MsgItem held = server.Account.Items.Single(i => i.Type == cell.data.Type);
        int count = held.Count;
        Assert.Equal("x" + count, cell.labelNum.text);

        tab.useButton.gameObject.SendMessage("OnClick");
        Assert.True(EngineLoop.RunFrames(60, confirm.IsVisible));
        UICamera.Notify(confirm.GetButtonObject(ConfirmPopup.OK), "OnClick", null);
        HeroesTests.Wait(() => cell.labelNum.text != "x" + count);
        Assert.Equal(count - 1, held.Count);
        Assert.Equal("x" + held.Count, cell.labelNum.text);

        IList<MsgEquip> equips = null;
        Net.Instance.GetEquipItems(list => equips = list, Fail);
        HeroesTests.Wait(() => equips != null || failed != null);
        MsgEquip sold = equips.First(e => e.Sell_price > 0);
        int gold = Net.Instance.GetLord().Gold;
        MsgHeroSellequipResponse sale = null;
        Net.Instance.SellItems(new List<MsgEquip> { sold }, res => sale = res, Fail);
        HeroesTests.Wait(() => sale != null || failed != null);
        Assert.Null(failed);
        Assert.Equal(gold + sold.Sell_price, Net.Instance.GetLord().Gold);
        Assert.DoesNotContain(server.Account.Equips, e => e.Equip_id == sold.Equip_id);
    }
}
