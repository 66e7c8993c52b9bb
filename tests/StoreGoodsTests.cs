using System.Linq;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// The shop's goods beside its item tab, from the city against the server stand-in. The top menu's
// buy-morale button buys morale for runes at the VIP's price; the shop's ship tab sells gold and food
// for runes, a slot once; a tramp on the explore field sells items for gold from the banner, and is
// sent away.
[Collection("UnityEngine")]
public class StoreGoodsTests
{
    readonly GameServer.Server server;

    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts from a fresh trip to the
    /// city.
    /// </summary>
    public StoreGoodsTests(StandIn standIn)
    {
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    /// <summary>Confirms the purchase that the shop asks about.</summary>
    static void Confirm()
    {
        ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
        Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
    }

    [Fact]
    public void ALordBuysMoraleWithRunesAtTheVipPrice()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "buy_morale_btn");
        BuyResourcePopup popup = Host.Shown<BuyResourcePopup>();
        MsgVipPurchaseInfo price = server.Account.Lord.Vip_prices.Morale;
        // These are read before the purchase so the changes can be checked against them.
        int runes = server.Account.Lord.Rune, morale = server.Account.Lord.Morale, chances = price.Remain_chance;
        // The label ends with the chance count, then NGUI's "[-]" colour end tag, so 5 chances
        // reads "...5[-]".
        Assert.EndsWith(chances + "[-]", popup.runeRemainCount.text);

        Host.Tap(popup.GetButton("rune_btn"));
        Confirm();
        Host.Shown<TitleMessagePopup>();
        // Server and client must both show the change: runes drop by the price, morale rises by
        // the effect, and one chance is used, so 5 becomes "4[-]".
        Assert.Equal(runes - price.Price, server.Account.Lord.Rune);
        Assert.Equal(morale + price.Effect, server.Account.Lord.Morale);
        Assert.Equal(morale + price.Effect, Net.Instance.GetLord().Morale);
        Assert.EndsWith(chances - 1 + "[-]", popup.runeRemainCount.text);
    }

    [Fact]
    public void TheShipTabSellsGoldForRunesOnce()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "shop_btn");
        ShopPopup shop = Host.Shown<ShopPopup>();
        var tab = shop.tabs.GetTab<StoreShipTab>();
        Host.Tap(tab.tabButton);
        // The grid fills only after the tab is shown, so the test waits for both.
        Assert.True(Host.Wait(() => tab.IsVisible() && tab.grid.GetContentsRowCount() > 0));
        StoreShipCell cell = tab.grid.GetCellComponent<StoreShipCell>(0, 0);
        MsgTrampShopItem slot = server.Account.ExpansionShop.Items[0];
        Assert.Equal(slot.Item.Name, cell.labelTitle.text);
        Assert.True(cell.button.isEnabled);
        int runes = server.Account.Lord.Rune, gold = server.Account.Lord.Gold;

        Host.Tap(cell.button);
        Confirm();
        Host.Shown<CompletePopup>();
        // A slot costs Need_count runes and gives Item.Value gold.
        Assert.Equal(runes - slot.Cost.Need_count, server.Account.Lord.Rune);
        Assert.Equal(gold + slot.Item.Value, server.Account.Lord.Gold);
        Assert.Equal(gold + slot.Item.Value, Net.Instance.GetLord().Gold);
        // The tab shows the slot sold out.
        Assert.True(Host.Wait(() => !tab.grid.GetCellComponent<StoreShipCell>(0, 0).button.isEnabled));
    }

    /// <summary>The host's part: the explore banner's tramp state and its button, beside the states that ExploreTests makes.</summary>
    static void MakeTrampBanner(object name)
    {
        // The listener fires on every scene change and only adds to the explore scene.
        if ((string)name != "explore") return;
        ExploreBanner banner = Host.Find<ExploreScene>().spawnMgr.exploreBanner;
        // This adds a child named after the TRAMP state under the banner's switch, with a
        // tramp_banner button in it. InitButtons lets the handler pick up that new button.
        var shown = new GameObject(SpawnBannerState.TRAMP.ToString());
        shown.transform.SetParent(banner.bannerSwitch.transform, false);
        new GameObject("tramp_banner", typeof(UIButton)).transform.SetParent(shown.transform, false);
        banner.buttonHandler.InitButtons();
    }

    [Fact]
    public void ALordBuysFromTheTrampOnTheFieldAndSendsHimAway()
    {
        EventComponent.RegisterListener("scene_changing", ExploreTests.MakeScene);
        EventComponent.RegisterListener("scene_changing", MakeTrampBanner);
        try {
            ExploreTests.ToTheField(server, server.Account.PutTramp);
            ExploreBanner banner = Host.Find<ExploreScene>().spawnMgr.exploreBanner;
            Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.TRAMP));
            Host.Tap(banner.buttonHandler, "tramp_banner");
            TrampShopPopup tramp = Host.Shown<TrampShopPopup>();
            Assert.True(Host.Wait(() => tramp.itemGrid.GetContentsRowCount() > 0));
            StoreShipCell cell = tramp.itemGrid.GetCellComponent<StoreShipCell>(0, 0);
            MsgTrampShopItem slot = server.Account.Field("1").Tramp_shop.Items[0];
            Assert.Equal(slot.Item.Name, cell.labelTitle.text);
            int gold = server.Account.Lord.Gold;
            // The sum is 0 if the lord holds none of that item. After the purchase, Single needs
            // exactly one entry of that type.
            int had = server.Account.Items.Where(i => i.Type == slot.Item.Type_reward).Sum(i => i.Count);

            Host.Tap(cell.button);
            Confirm();
            Host.Shown<CompletePopup>();
            Assert.Equal(gold - slot.Cost.Need_count, server.Account.Lord.Gold);
            Assert.Equal(had + slot.Item.Value, server.Account.Items.Single(i => i.Type == slot.Item.Type_reward).Count);
            // The gold label uses the invariant "N0" format, so 12345 shows as "12,345".
            Assert.True(Host.Wait(() => tramp.gold.text == (gold - slot.Cost.Need_count).ToString("N0", System.Globalization.CultureInfo.InvariantCulture)));
            Assert.False(tramp.itemGrid.GetCellComponent<StoreShipCell>(0, 0).button.isEnabled);

            // Sending the tramp away closes the popup, clears the field's tramp shop on the
            // server, and turns the banner back to SCOUT.
            Host.Tap(tramp.GetButton("away_btn"));
            Assert.True(Host.Wait(() => !tramp.IsVisible()));
            Assert.Null(server.Account.Field("1").Tramp_shop);
            Assert.True(Host.Wait(() => banner.BannerState == SpawnBannerState.SCOUT));
        } finally {
            EventComponent.DeregisterListener("scene_changing", MakeTrampBanner);
            EventComponent.DeregisterListener("scene_changing", ExploreTests.MakeScene);
        }
    }
}
