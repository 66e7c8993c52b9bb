using System.Threading;
using com.evlalix.network;
using UnityEngine;
using Xunit;

// Social, rankings: a signed-in lord opens the lords' ranking, as the lord rank view asks for its
// first page of league 1, and finds the lord in it with its rank; opening it again is answered from
// the page kept by the network layer.
[Collection("UnityEngine")]
public class RankingTests
{
    readonly GameServer.Server server;

    public RankingTests(StandIn standIn)
    {
        EngineLoop.Reset();
        Net.Instance = null;
        server = standIn.Server;
    }

    [Fact]
    public void ALordFindsItselfInTheLordRankingAndTheFullPageIsKept()
    {
        HeroesTests.LogIn(server);
        MsgRankingLordResponse ranking = null;
        Net.Instance.GetLordRank(1, 1, 4, r => ranking = r);
        EngineLoop.RunFrames(1000, () => { Thread.Sleep(5); return ranking != null; });
        Assert.Equal(4, ranking.Members.Count);
        MsgLegionMember me = Assert.Single(ranking.Members, m => m.Id == Net.Instance.GetLord().Id);
        Assert.Equal(ranking.Members.IndexOf(me) + 1, me.Rank);

        MsgRankingLordResponse again = null;
        Net.Instance.GetLordRank(1, 1, 4, r => again = r);
        Assert.Same(ranking, again);
    }
}
