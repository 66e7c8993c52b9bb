using System;
using System.Threading;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// The store: the shop lists its goods, an item is bought with runes through the server stand-in,
// and a cash purchase through the platform's market is never granted (the stand-in answers unpaid).
[Collection("UnityEngine")]
public class StoreTests
{
    readonly GameServer.Server server;

    public StoreTests(StandIn standIn)
    {
        EngineLoop.Reset();
        Net.Instance = null;
        server = standIn.Server;
    }

    internal static void Wait(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
    }

    /// <summary>Signs in as a guest and logs the lord in, as the login scene does.</summary>
    internal static void LogIn(GameServer.Server server)
    {
        Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = server.Address;
        QUARIZA.Result? signedIn = null;
        var account = new LoginAccountProcess();
        account.Initialize(r => account.SignUpDP("GUEST", s => signedIn = s, s => signedIn = s));
        Wait(() => signedIn != null);
        // The objects that the start makes with the first scene and this job uses.
        EngineLoop.CreatePlaceholder("TrackEventSender", typeof(TrackEventSender));
        EngineLoop.CreatePlaceholder("LzServer", typeof(LzServer));
        Net.Instance.SetAddress(server.Address);
        MsgAuthLogin2Response login = null;
        Net.Instance.GetPlanetList(planets =>
            Net.Instance.SignUp(planets.Planet_list[0].Id, signup =>
                Net.Instance.LogIn(32400, res => login = res, null), null), null);
        Wait(() => login != null);
        Assert.NotNull(login);
    }

    [Fact]
    public void ThePlayerBuysAnItemWithRunesAndACashPurchaseIsNotGranted()
    {
        LogIn(server);
        int runes = Net.Instance.GetLord().Rune;

        // The shop popup opens on its item tab, which lists the rune-priced goods.
        var manager = (PopupManager)EngineLoop.CreatePlaceholder("PopupManager", typeof(PopupManager));
        var popup = (ShopPopup)manager.GetInstance(typeof(ShopPopup).Name);
        var tab = (StoreConsumeTab)EngineLoop.CreatePlaceholder(ShopPopupTabs.ITEM.name, typeof(StoreConsumeTab), popup.tabs.transform);
        tab.itemGrid.cellPrefab = EngineLoop.CreatePlaceholder("StoreItemCell", typeof(StoreItemCell)).gameObject;
        var list = (ListPopup)manager.GetInstance(typeof(ListPopup).Name);
        list.grid.cellPrefab = EngineLoop.CreatePlaceholder("ListOrderCell", typeof(ListOrderCell)).gameObject;
        ShopPopup.Open(ShopPopupTabs.ITEM);
        Assert.True(EngineLoop.RunFrames(300, popup.IsVisible));
        StoreItemCell cell = tab.itemGrid.GetComponentsInChildren<StoreItemCell>()[0];
        MsgShopItem shopItem = server.Account.ShopItems[0];
        Assert.Equal(shopItem.Item.Name, cell.title.text);
        int had = shopItem.Item.Count;

        // Its buy button opens the quantity list; the second row buys five pieces.
        cell.button.GetComponent<UIButton>().SendMessage("OnClick");
        Assert.True(EngineLoop.RunFrames(300, list.IsVisible));
        list.grid.GetComponentsInChildren<ListOrderCell>()[1].button.SendMessage("OnClick");
        Wait(() => Net.Instance.GetLord().Rune < runes);
        Assert.Equal(runes - 5 * shopItem.Price, Net.Instance.GetLord().Rune);
        Assert.Equal(had + 5, server.Account.Items.Find(i => i.Type == shopItem.Item.Type).Count);

        // ShopPopup.OnBuyInApp: the market answers unpaid, so the delivery is never asked for.
        MsgCashItem cash = null;
        Net.Instance.GetShopInfo(shop => cash = shop.Cash_items[0]);
        MsgItemDeliveryResponse delivered = null;
        int? failed = null;
        Net.Instance.BuyRune(cash.GetProductId(), cash.Type, res => delivered = res, (code, message, msgCode) => failed = code);
        Wait(() => failed != null || delivered != null);
        Assert.Null(delivered);
        Assert.True(failed < 0);
        Assert.Equal(runes - 5 * shopItem.Price, server.Account.Lord.Rune);
    }
}
