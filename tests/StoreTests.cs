using System.Linq;
using com.evlalix.network;
using TTypes;
using Xunit;

// The shop jobs, from the city against the server stand-in. Items: the top menu's shop button opens
// the shop; its item tab lists the rune-priced goods, a cell's buy button opens the quantity list and
// a row buys that many (item/buy); a row that costs more runes than the lord has sends nothing and
// opens the guide to the runes. Cash: the top menu's rune button opens the rune tab, whose cell buys
// through the platform's market, which has no prices (the cell shows the code's stand-in text) and answers
// unpaid: no delivery, the runes stay. The top menu's
// buy-AP button buys AP for runes at the VIP's price; the item tab sells a package of items for runes
// up to its limit;
// the shop's VIP bar opens the VIP levels and their perks.
[Collection("UnityEngine")]
public class StoreTests
{
    readonly GameServer.Server server;

    public StoreTests(StandIn standIn)
    {
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    [Fact]
    public void ALordBuysAnItemWithRunesAndIsGuidedToRunesWhenTooFew()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "shop_btn");
        ShopPopup shop = Host.Shown<ShopPopup>();
        var tab = shop.tabs.GetTab<StoreConsumeTab>();
        Host.Tap(tab.tabButton);
        Assert.True(Host.Wait(() => tab.itemGrid.GetContentsRowCount() > 0));
        StoreItemCell cell = tab.itemGrid.GetCellComponent<StoreItemCell>(0, 0);
        MsgShopItem shopItem = server.Account.ShopItems.Single(s => s.Id == cell.shop_item.Id);
        Assert.Equal(shopItem.Item.Name, cell.title.text);
        int runes = server.Account.Lord.Rune, had = shopItem.Item.Count;

        Host.Tap(cell.button);
        ListPopup list = Host.Shown<ListPopup>();
        Host.Tap(list.grid.GetCellComponent<ListOrderCell>(1, 0).button);
        NoticePopup notice = Host.Shown<NoticePopup>();
        Assert.Equal(runes - 5 * shopItem.Price, server.Account.Lord.Rune);
        Assert.Equal(had + 5, server.Account.Items.Single(i => i.Type == shopItem.Item.Type).Count);
        Assert.Equal(server.Account.Lord.Rune, Net.Instance.GetLord().Rune);

        // Twenty pieces cost more than the runes left: nothing is bought and the guide opens.
        Host.Tap(notice.GetButtonObject(NoticePopup.CONFIRM_BUTTON));
        Assert.True(Host.Wait(() => cell.itemCount.text.EndsWith(": " + (had + 5))));
        runes = server.Account.Lord.Rune;
        Host.Tap(cell.button);
        list = Host.Shown<ListPopup>();
        Host.Tap(list.grid.GetCellComponent<ListOrderCell>(3, 0).button);
        NavigatorPopup guide = Host.Shown<NavigatorPopup>();
        Assert.Equal(runes, server.Account.Lord.Rune);
        Host.Tap(guide.descGrid.GetCellComponent<NavigatorCell>(0, 0).button);
        Assert.True(Host.Wait(() => shop.IsVisible() && shop.tabs.GetActiveTab() is StoreRuneTab));
    }

    [Fact]
    public void ACashPurchaseThroughTheMarketIsNotGranted()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "rune_button");
        ShopPopup shop = Host.Shown<ShopPopup>();
        var tab = shop.tabs.GetTab<StoreRuneTab>();
        Assert.True(Host.Wait(() => tab.runeGrid.GetContentsRowCount() > 0));
        int runes = server.Account.Lord.Rune;
        // The market has no prices for the tab: it says so.
        MessagePopup message = Host.Shown<MessagePopup>();
        Host.Tap(message.GetButtonObject(MessagePopup.OK));
        Assert.True(Host.Wait(() => !message.IsVisible()));

        // Without the market's prices the cell shows the code's stand-in text beside the runes it gives.
        StoreRuneCell cell = tab.runeGrid.GetCellComponent<StoreRuneCell>(0, 0);
        MsgCashItem cash = server.Account.CashItems.Single();
        Assert.Equal("price", cell.price.text);
        Assert.Equal(Message.Get("5875", cash.Rune_count), cell.runeCount.text);

        Host.Tap(cell.buyButton);
        ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
        Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
        message = Host.Shown<MessagePopup>();
        Assert.EndsWith(")", message.message.text);
        Assert.Equal(runes, server.Account.Lord.Rune);
        Assert.Equal(runes, Net.Instance.GetLord().Rune);
    }

    [Fact]
    public void ALordBuysActionPointsWithRunesAtTheVipPrice()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "buy_ap_btn");
        BuyResourcePopup popup = Host.Shown<BuyResourcePopup>();
        MsgVipPurchaseInfo price = server.Account.Lord.Vip_prices.Ap;
        int runes = server.Account.Lord.Rune, ap = server.Account.Lord.Action_point, chances = price.Remain_chance;
        Assert.EndsWith(chances + "[-]", popup.runeRemainCount.text);

        Host.Tap(popup.GetButton("rune_btn"));
        ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
        Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
        Host.Shown<TitleMessagePopup>();
        Assert.Equal(runes - price.Price, server.Account.Lord.Rune);
        Assert.Equal(ap + price.Effect, server.Account.Lord.Action_point);
        Assert.Equal(ap + price.Effect, Net.Instance.GetLord().Action_point);
        Assert.EndsWith(chances - 1 + "[-]", popup.runeRemainCount.text);
    }

    [Fact]
    public void ALordBuysAPackageOfItemsWithRunes()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "shop_btn");
        ShopPopup shop = Host.Shown<ShopPopup>();
        var tab = shop.tabs.GetTab<StoreConsumeTab>();
        Host.Tap(tab.tabButton);
        Assert.True(Host.Wait(() => tab.packGrid.GetContentsRowCount() > 0));
        StorePackCell cell = tab.packGrid.GetCellComponent<StorePackCell>(0, 0);
        MsgPackItem pack = server.Account.ShopPackages.Single(p => p.Name == cell.title.text);
        int runes = server.Account.Lord.Rune, bought = pack.Buy_count;
        // Runes for two packages, whatever the tests before have spent.
        server.Account.Lord.Rune = runes = runes + 2 * pack.Price;
        MsgReward reward = pack.Items[0];
        int had = server.Account.Items.Where(i => i.Type == reward.Type_reward).Sum(i => i.Count);

        Host.Tap(cell.button);
        ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
        Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
        NoticePopup notice = Host.Shown<NoticePopup>();
        Assert.Equal(runes - pack.Price, server.Account.Lord.Rune);
        Assert.Equal(bought + 1, pack.Buy_count);
        Assert.Equal(had + reward.Value, server.Account.Items.Single(i => i.Type == reward.Type_reward).Count);
        Assert.Equal(runes - pack.Price, Net.Instance.GetLord().Rune);

        // Past its limit the package is refused as such, the runes kept.
        Assert.Equal(pack.Buy_limit, pack.Buy_count);
        Host.Tap(notice.GetButtonObject(NoticePopup.CONFIRM_BUTTON));
        Assert.True(Host.Wait(() => !notice.IsVisible()));
        Host.Tap(tab.packGrid.GetCellComponent<StorePackCell>(0, 0).button);
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
        Assert.Contains("limit", Host.Shown<MessagePopup>().message.text);
        Assert.Equal(runes - pack.Price, server.Account.Lord.Rune);
    }

    [Fact]
    public void TheVipBarShowsTheLordsLevelAndTheNextLevelsPerks()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "shop_btn");
        ShopPopup shop = Host.Shown<ShopPopup>();
        Host.Tap(shop.vip_bar.vipBtn);
        VipInfoPopup vip = Host.Shown<VipInfoPopup>();
        Assert.EndsWith(" " + server.Account.Lord.Vip_id, vip.labelTitle.text);
        Assert.StartsWith("VIP0 ", vip.myVipName.text);
        int perks = vip.grid.GetContentsRowCount();
        Assert.False(vip.GetButton("left_btn").gameObject.activeSelf);

        Host.Tap(vip.GetButton("right_btn"));
        Assert.True(Host.Wait(() => vip.myVipName.text.StartsWith("VIP1 ")));
        Assert.True(vip.grid.GetContentsRowCount() > perks);
        Assert.True(vip.GetButton("left_btn").gameObject.activeSelf);
        // On to the last level, where the right button is gone.
        foreach (string next in new[] { "VIP2 ", "VIP3 " }) {
            Host.Tap(vip.GetButton("right_btn"));
            Assert.True(Host.Wait(() => vip.myVipName.text.StartsWith(next)));
        }
        Assert.False(vip.GetButton("right_btn").gameObject.activeSelf);
    }
}
