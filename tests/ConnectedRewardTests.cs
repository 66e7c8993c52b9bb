using System.Linq;
using TTypes;
using Xunit;

// The online-time rewards job: from the city the lord taps the top menu's daily box button before the
// chat has told the box's time; the connected reward popup opens on the tab of the lord's VIP grade,
// which lists the boxes of each step of that grade (the login's Time_box_infos).
[Collection("UnityEngine")]
public class ConnectedRewardTests
{
    readonly GameServer.Server server;

    public ConnectedRewardTests(StandIn standIn)
    {
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    [Fact]
    public void TheBoxesOfTheLordsGradeAreShown()
    {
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
}
