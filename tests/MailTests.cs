using System.Threading;
using com.evlalix.network;
using UnityEngine;
using Xunit;

// Social, mail: a signed-in lord opens the gift box of the mail popup and receives a gift, as its
// gift cell's confirm does: the gift leaves the box and its gold goes to the lord.
[Collection("UnityEngine")]
public class MailTests
{
    readonly GameServer.Server server;

    public MailTests(StandIn standIn)
    {
        EngineLoop.Reset();
        Net.Instance = null;
        server = standIn.Server;
    }

    [Fact]
    public void ALordReceivesAGiftFromTheMailAndItsGoldGoesToTheLord()
    {
        HeroesTests.LogIn(server);
        MsgDepoboxListResponse box = null;
        Net.Instance.GetGiftList(r => box = r);
        EngineLoop.RunFrames(1000, () => { Thread.Sleep(5); return box != null; });
        MsgDeposit gift = Assert.Single(box.Depos);
        int gold = Net.Instance.GetLord().Gold;

        MsgDepoboxReceiveResponse received = null;
        Net.Instance.ReceiveGift(gift.Depo_id, r => received = r);
        EngineLoop.RunFrames(1000, () => { Thread.Sleep(5); return received != null; });
        Assert.Equal(gold + gift.Reward.Value, Net.Instance.GetLord().Gold);
        Assert.Equal(server.Account.Lord.Gold, Net.Instance.GetLord().Gold);
        box = null;
        Net.Instance.GetGiftList(r => box = r);
        Assert.Empty(box.Depos);
        Assert.Empty(server.Account.Deposits);
    }
}
