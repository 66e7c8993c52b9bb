using System;
using System.Threading;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// Social, friends: a signed-in lord opens the friend list, accepts the lord who applied, sends the
// new friend an envoy, applies to a recommended lord and breaks with the new friend, through the
// network layer's friend calls as the friend popup, its pending tab and its cells make them,
// against the server stand-in.
[Collection("UnityEngine")]
public class FriendTests
{
    readonly GameServer.Server server;

    public FriendTests(StandIn standIn)
    {
        EngineLoop.Reset();
        Net.Instance = null;
        server = standIn.Server;
    }

    static void Wait(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
    }

    static MsgFriendList2Response FriendList()
    {
        MsgFriendList2Response list = null;
        Net.Instance.GetFriendList(null, r => list = r);
        Wait(() => list != null);
        return list;
    }

    [Fact]
    public void ALordAcceptsAnApplicantAppliesToARecommendedLordAndBreaksWithAFriend()
    {
        HeroesTests.LogIn(server);
        MsgFriendList2Response list = FriendList();
        Assert.Empty(list.Friends);
        MsgLegionMember applicant = Assert.Single(list.Applicants);
        Assert.DoesNotContain(list.Recommend_friends, l => l.Id == applicant.Id);

        bool accepted = false;
        Net.Instance.AcceptFriend(applicant.Id, () => accepted = true);
        Wait(() => accepted);
        list = FriendList();
        Assert.Equal(applicant.Name, Assert.Single(list.Friends).Member.Name);
        Assert.Empty(list.Applicants);

        Assert.True(LocalTime.GetLPTimer(list.Friends[0]).IsOver());
        MsgFriendExchangeResponse sent = null;
        Net.Instance.SendEnvoy(applicant.Id, r => sent = r);
        Wait(() => sent != null);
        Assert.False(LocalTime.GetLPTimer(FriendList().Friends[0]).IsOver());

        string target = list.Recommend_friends[0].Id;
        bool applied = false;
        Net.Instance.ApplyFriend(target, () => applied = true);
        Wait(() => applied);
        System.Collections.Generic.List<MsgLegionMember> members = null;
        Net.Instance.RecommendFriend(m => members = m);
        Wait(() => members != null);
        Assert.DoesNotContain(members, l => l.Id == target);

        MsgFriendBreakResponse broken = null;
        Net.Instance.RemoveFriend(applicant.Id, r => broken = r);
        Wait(() => broken != null);
        Assert.Empty(FriendList().Friends);
        Assert.Empty(server.Account.Friends);
        Assert.Equal(server.Account.Lord.Id, Net.Instance.GetLord().Id);
    }
}
