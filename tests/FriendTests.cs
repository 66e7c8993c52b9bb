using System.Linq;
using UnityEngine;
using Xunit;

// The friends job: from the city the lord taps the top menu's friend button; the friend popup opens on
// its game friend tab (friend/followerlist), which counts the friends against the setting's maximum and lists the recommended lords;
// the lord follows the first of them from its cell (friend/follow) and the tab counts one friend more,
// against the server stand-in, and its delete button, confirmed, takes him off again (friend/unfollow); a friend's cell sends him a gift (friend/present), and shows the time until
// the next one. The Facebook tab, with Facebook never signed in, offers its sign-in.
[Collection("UnityEngine")]
public class FriendTests
{
    readonly GameServer.Server server;

    public FriendTests(StandIn standIn)
    {
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    [Fact]
    public void ALordFollowsARecommendedLordFromTheFriendPopup()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "friend_btn");
        KakaoFriendPopup popup = Host.Shown<KakaoFriendPopup>();
        var tab = popup.tabs.GetTab<GameFriendTab>();
        int max = com.evlalix.network.Net.Instance.GetSetting().Friend_setting.Friend_max;
        Assert.NotEqual(0, max);
        Assert.True(Host.Wait(() => tab.friendCnt.text != ""));
        Assert.Equal(string.Format("({0} / {1})", server.Account.Friends.Count, max), tab.friendCnt.text);
        KakaoFriendCell cell = tab.recommendGrid.GetCellComponent<KakaoFriendCell>(0, 0);
        string name = cell.lordName.text;
        Assert.DoesNotContain(server.Account.Friends, f => f.Member.Name == name);

        Host.Tap(cell.friendBtn);
        Assert.True(Host.Wait(() => server.Account.Friends.Any(f => f.Member.Name == name)));
        Assert.True(Host.Wait(() => tab.friendCnt.text == string.Format("({0} / {1})", server.Account.Friends.Count, max)));
        Assert.Contains(tab.friendGrid.GetComponentsInChildren<KakaoFriendCell>(), c => c.lordName.text == name);

        // The followed lord's delete button, confirmed, takes him off the friends and counts the deletion.
        string deleted = tab.deletedCnt.text;
        int count = server.Account.Friends.Count;
        Host.Tap(tab.friendGrid.GetComponentsInChildren<KakaoFriendCell>().Single(c => c.lordName.text == name).deleteBtn);
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
        Assert.True(Host.Wait(() => server.Account.Friends.Count == count - 1));
        Assert.DoesNotContain(server.Account.Friends, f => f.Member.Name == name);
        Assert.True(Host.Wait(() => tab.friendCnt.text == string.Format("({0} / {1})", count - 1, max)));
        Assert.DoesNotContain(tab.friendGrid.GetComponentsInChildren<KakaoFriendCell>(), c => c.lordName.text == name);
        Assert.Equal(string.Format("({0} / 10)", int.Parse(deleted.Split(' ')[0].TrimStart('(')) + 1), tab.deletedCnt.text);
    }

    [Fact]
    public void TheFacebookTabOffersASignInThatFailsWhileFacebookNeverSignsIn()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "friend_btn");
        KakaoFriendPopup popup = Host.Shown<KakaoFriendPopup>();
        var tab = popup.tabs.GetTab<FacebookFriendTab>();
        Host.Tap(tab.tabButton);
        Assert.True(Host.Wait(() => tab.switchFriendView.Is(false)));
        Assert.Equal(0, tab.friendGrid.GetContentsRowCount());

        // The guest's account is linked to its provider, so the prompt tries Facebook's sign-in, which fails.
        Host.Tap(tab.btnFacebook);
        Assert.StartsWith(Message.Get("19"), Host.Shown<MessagePopup>().message.text);
        Assert.True(tab.switchFriendView.Is(false));
    }

    [Fact]
    public void ALordSendsAFriendAGiftFromTheFriendPopup()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "friend_btn");
        var tab = Host.Shown<KakaoFriendPopup>().tabs.GetTab<GameFriendTab>();
        // A friend made from a recommended lord's cell, as the other test does, where there is none yet.
        if (server.Account.Friends.Count == 0) {
            Assert.True(Host.Wait(() => tab.recommendGrid.GetCellComponent<KakaoFriendCell>(0, 0) != null));
            Host.Tap(tab.recommendGrid.GetCellComponent<KakaoFriendCell>(0, 0).friendBtn);
        }
        KakaoFriendCell cell = null;
        Assert.True(Host.Wait(() => (cell = tab.friendGrid.GetCellComponent<KakaoFriendCell>(0, 0)) != null && cell.sendLPBtn.gameObject.activeSelf));
        MsgFriend friend = server.Account.Friends.Single(f => f.Member.Name == cell.lordName.text);

        Host.Tap(cell.sendLPBtn);
        Assert.True(Host.Wait(() => friend.Exchange_expires_in > 0));
        Assert.True(Host.Wait(() => (cell = tab.friendGrid.GetCellComponent<KakaoFriendCell>(0, 0)) != null
            && cell.exchangeTimer.gameObject.activeSelf && !cell.sendLPBtn.gameObject.activeSelf));
    }
}
