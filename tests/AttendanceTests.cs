using TTypes;
using UnityEngine;
using Xunit;

// The attendance job: from the city the lord taps the top menu's attendance button; the popup lists the
// week's rewards (auth/attendinfo) and takes the day's one by itself (auth/attendreward), which pays its
// gold and stamps the day.
[Collection("UnityEngine")]
public class AttendanceTests
{
    readonly GameServer.Server server;

    public AttendanceTests(StandIn standIn)
    {
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    [Fact]
    public void TheDaysRewardIsTakenAndStamped()
    {
        int gold = server.Account.Lord.Gold, day = server.Account.AttendedCount;
        MsgReward reward = server.Account.AttendRewards[day].Reward;
        Host.Tap(Host.Find<TopMenu>().buttons, "attedance_btn");
        AttendancePopup popup = Host.Shown<AttendancePopup>();
        Assert.True(Host.Wait(() => server.Account.AttendedCount == day + 1));
        Assert.Equal(gold + reward.Value, server.Account.Lord.Gold);
        Assert.True(Host.Wait(() => popup.grid.GetCell(day, 0) != null && popup.grid.GetCell(day, 0).GetComponent<AttendanceCell>().stamp.activeSelf));
        Assert.False(popup.grid.GetCell(day + 1, 0).GetComponent<AttendanceCell>().stamp.activeSelf);
    }
}
