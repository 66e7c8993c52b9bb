using System.Linq;
using TTypes;
using Xunit;

// The hire jobs: from the city the top menu's shop button opens the shop, whose lottery tab lists the
// draws (item/shop); a draw's buy button, after its confirmation, draws a hero for its gold (hero/pick).
// A card the lord holds already merges into the held hero, which the hire popup shows and the limit
// break popup raises.
[Collection("UnityEngine")]
public class HireTests
{
    readonly GameServer.Server server;

    public HireTests(StandIn standIn)
    {
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    [Fact]
    public void ADrawOfAHeldCardBreaksItsLimit()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "shop_btn");
        var tab = Host.Shown<ShopPopup>().tabs.GetTab<StoreLotteryTab>();
        Host.Tap(tab.tabButton);
        StoreLotteryCell cell = null;
        Assert.True(Host.Wait(() => (cell = tab.lotteryGrid.GetCellComponent<StoreLotteryCell>(0, 0)) != null));
        int gold = server.Account.Lord.Gold, count = server.Account.Heroes.Count;
        MsgHero held = server.Account.Heroes.First();
        int levelMax = held.Level_max;

        Host.Tap(cell.button);
        ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
        Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
        HirePopup hire = Host.Shown<HirePopup>();
        Assert.Equal(gold - server.Account.Picks[0].Need_cost, server.Account.Lord.Gold);
        Assert.Equal(count, server.Account.Heroes.Count);
        Assert.True(levelMax < held.Level_max);

        LimitBreakPopup limit = Host.Shown<LimitBreakPopup>();
        Assert.True(Host.Wait(() => limit.levelTo.text != ""));
        Assert.Equal("[b]MAX [65FF02]Lv." + held.Level_max + "[-][/b]", limit.levelTo.text);
    }
}
