using System.Linq;
using com.evlalix.network;
using TTypes;
using Xunit;

// The mail job: from the city the lord taps the slide menu's mail button; the mail popup opens on its
// gift tab, which lists the gift box (depobox/list); the lord takes the gift through its cell's receive
// button and the notice's confirm (depobox/receive): the gift leaves the box and its gold goes to the
// lord, against the server stand-in. On the exchange tab (friend/exchangelist) an envoy's cell takes in
// the friend points another lord sent (friend/receive), and its receive-all button takes in every envoy
// (friend/receiveall).
[Collection("UnityEngine")]
public class MailTests
{
    readonly GameServer.Server server;

    public MailTests(StandIn standIn)
    {
        server = standIn.Server;
        // A lord of the planet has sent the lord an envoy.
        server.Account.SendEnvoy("lord-3");
        Host.ToCity(standIn);
    }

    [Fact]
    public void ALordTakesAGiftFromTheMailAndItsGoldGoesToTheLord()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.MAIL.ToString());
        MailPopup popup = Host.Shown<MailPopup>();
        var tab = popup.tabs.GetTab<MailGiftTab>();
        Assert.True(Host.Wait(() => tab.grid.GetContentsRowCount() > 0));
        MsgDeposit gift = server.Account.Deposits[0];
        MailGiftCell cell = tab.grid.GetCellComponent<MailGiftCell>(0, 0);
        Assert.Equal(gift.Title, cell.title.text);
        int gold = server.Account.Lord.Gold;

        Host.Tap(cell.receiveButton);
        NoticePopup notice = Host.Shown<NoticePopup>();
        Host.Tap(notice.GetButtonObject(NoticePopup.CONFIRM_BUTTON));
        Assert.True(Host.Wait(() => tab.grid.GetContentsRowCount() == 0));
        Assert.Empty(server.Account.Deposits);
        Assert.Equal(gold + gift.Reward.Value, server.Account.Lord.Gold);
        Assert.Equal(server.Account.Lord.Gold, Net.Instance.GetLord().Gold);
    }

    [Fact]
    public void ALordTakesTheFriendPointsOfAnEnvoyFromTheMailsExchangeTab()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.MAIL.ToString());
        MailPopup popup = Host.Shown<MailPopup>();
        // The popup goes to the gift tab once it has read the gift box.
        Assert.True(Host.Wait(() => server.Account.Deposits.Count == 0 || popup.tabs.GetActiveTab() is MailGiftTab));
        var tab = popup.tabs.GetTab<MailEnvoyTab>();
        Host.Tap(tab.tabButton);
        MailEnvoyCell cell = null;
        Assert.True(Host.Wait(() => (cell = tab.grid.GetCellComponent<MailEnvoyCell>(0, 0)) != null));
        MsgExchange envoy = server.Account.Exchanges[0];
        Assert.Equal(envoy.Title, cell.title.text);
        int points = server.Account.Lord.Legionz_point;

        Host.Tap(cell.button);
        Host.Shown<TitleMessagePopup>();
        Assert.Equal(points + envoy.Lp_amount, server.Account.Lord.Legionz_point);
        Assert.DoesNotContain(envoy, server.Account.Exchanges);
        Assert.False(cell.button.isEnabled);
        Assert.Equal(server.Account.Lord.Legionz_point, Net.Instance.GetLord().Legionz_point);
    }

    [Fact]
    public void TheExchangeTabTakesInEveryEnvoyAtOnce()
    {
        // Another lord's envoy comes in besides.
        server.Account.SendEnvoy("lord-4");
        int points = server.Account.Lord.Legionz_point, sent = server.Account.Exchanges.Sum(e => e.Lp_amount);
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.MAIL.ToString());
        MailPopup popup = Host.Shown<MailPopup>();
        Assert.True(Host.Wait(() => server.Account.Deposits.Count == 0 || popup.tabs.GetActiveTab() is MailGiftTab));
        var tab = popup.tabs.GetTab<MailEnvoyTab>();
        Host.Tap(tab.tabButton);
        Assert.True(Host.Wait(() => tab.grid.GetContentsRowCount() == server.Account.Exchanges.Count));

        Host.Tap(tab.receiveAllButton);
        Host.Shown<TitleMessagePopup>();
        Assert.Empty(server.Account.Exchanges);
        Assert.Equal(points + sent, server.Account.Lord.Legionz_point);
        Assert.Equal(0, tab.grid.GetContentsRowCount());
    }
}
