using System.Linq;
using TTypes;
using Xunit;

// The online-time rewards job: from the city the lord taps the top menu's daily box button before the
// box is due; the connected reward popup opens on the tab of the lord's VIP grade,
// which lists the boxes of each step of that grade (the login's Time_box_infos). Once the chat (pulled on
// entering the city) has told that the box is due, the same button takes it (auth/gettimebox): its gold
// is paid, the next step's time starts and the button's timer counts it.
[Collection("UnityEngine")]
public class ConnectedRewardTests
{
    readonly StandIn standIn;
    readonly GameServer.Server server;

    public ConnectedRewardTests(StandIn standIn)
    {
        this.standIn = standIn;
        server = standIn.Server;
    }

    [Fact]
    public void TheBoxesOfTheLordsGradeAreShown()
    {
        server.Account.TimeBoxDue = System.DateTime.UtcNow.AddMinutes(10);
        Host.ToCity(standIn);
        Host.Tap(Host.Find<TopMenu>().buttons, "daily_btn");
        ConnectedRewardPopup popup = Host.Shown<ConnectedRewardPopup>();
        MsgVipTimeboxInfo mine = server.Account.TimeBoxes.Single(t => t.Reward_grade == "A");
        var tab = (ConnectedRewardTab)popup.tabs.GetActiveTab();
        Assert.Equal(0, popup.tabs.tabs.IndexOf(tab));
        Assert.True(Host.Wait(() => tab.grid.GetCell(mine.Reward_infos.Count - 1, 0) != null));
        for (int i = 0; i < mine.Reward_infos.Count; i++) {
            var cell = tab.grid.GetCell(i, 0).GetComponent<VipTimeboxRewardCell>();
            Assert.Equal(mine.Reward_infos[i].Timebox_step, cell.GetTimeInfo().Timebox_step);
            Assert.Equal("x " + mine.Reward_infos[i].Rewards[0].Value, cell.grid.GetCellComponent<RewardCell>(0, 0).labeValue.text);
        }
    }

    [Fact]
    public void TheLordsGradeIsShownWhenTheServerSendsNoBoxesOfAnother()
    {
        server.Account.TimeBoxDue = System.DateTime.UtcNow.AddMinutes(10);
        MsgVipTimeboxInfo top = server.Account.TimeBoxes.Single(t => t.Reward_grade == "SS");
        server.Account.TimeBoxes.Remove(top);
        try {
            Host.ToCity(standIn);
            Host.Tap(Host.Find<TopMenu>().buttons, "daily_btn");
            ConnectedRewardPopup popup = Host.Shown<ConnectedRewardPopup>();
            Assert.Equal(0, popup.tabs.tabs.IndexOf(popup.tabs.GetActiveTab()));
        } finally {
            server.Account.TimeBoxes.Add(top);
        }
    }

    [Fact]
    public void TheDueBoxIsTakenOnceTheChatHasToldIt()
    {
        server.Account.TimeBoxDue = System.DateTime.UtcNow;
        Host.ToCity(standIn);
        TopMenu menu = Host.Find<TopMenu>();
        Assert.True(Host.Wait(() => menu.dailyTimer.GetData() != null && menu.dailyTimer.GetData().IsOver()));
        int gold = server.Account.Lord.Gold, step = server.Account.TimeBoxStep;
        MsgReward box = server.Account.TimeBoxes.Single(t => t.Reward_grade == "A").Reward_infos[step - 1].Rewards[0];
        Host.Tap(menu.buttons, "daily_btn");
        Host.Shown<CompletePopup>();
        Assert.Equal(gold + box.Value, server.Account.Lord.Gold);
        Assert.Equal(server.Account.Lord.Gold, com.evlalix.network.Net.Instance.GetLord().Gold);
        Assert.Equal(step % 3 + 1, server.Account.TimeBoxStep);
        Assert.False(menu.dailyTimer.GetData().IsOver());
    }
}
