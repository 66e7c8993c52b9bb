using System;
using System.Collections.Generic;
using System.Threading;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// The legion job: a lord who logged in stands in an automatic legion, finds a legion by search,
// creates its own through the network layer and leads it; the members list names the lord.
[Collection("UnityEngine")]
public class LegionTests
{
    readonly GameServer.Server server;

    public LegionTests(StandIn standIn)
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

    [Fact]
    public void ALordInTheAutomaticLegionCreatesALegionAndLeadsIt()
    {
        Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = server.Address;
        QUARIZA.Result? signedIn = null;
        var account = new LoginAccountProcess();
        account.Initialize(r => account.SignUpDP("GUEST", s => signedIn = s, s => signedIn = s));
        Wait(() => signedIn != null);
        EngineLoop.CreatePlaceholder("LzServer", typeof(LzServer));
        Net.Instance.SetAddress(server.Address);
        string failed = null;
        ErrorCallback fail = (code, message, msgCode) => failed = code + " " + msgCode + " " + message;
        MsgAuthLogin2Response login = null;
        Net.Instance.GetPlanetList(planets =>
            Net.Instance.SignUp(planets.Planet_list[0].Id, signup =>
                Net.Instance.LogIn(32400, res => login = res, fail), fail), fail);
        Wait(() => login != null || failed != null);
        Assert.Null(failed);

        MsgLegionMylegionResponse mine = null;
        Net.Instance.GetMyLegion(res => mine = res, fail);
        List<MsgLegion> found = null;
        Net.Instance.SearchLegion("Van", res => found = res, fail);
        Wait(() => (mine != null && found != null) || failed != null);
        Assert.Null(failed);
        Assert.Equal("LEGION_AUTO", mine.Legion_single.Legion.Type_legion);
        Assert.Equal("Vanguard", Assert.Single(found).Name);

        var create = new MsgLegionCreateRequest();
        create.Name = "Knights";
        create.Desc = "We ride";
        MsgLegionCreateResponse created = null;
        Net.Instance.CreateLegion(create, res => created = res, fail);
        Wait(() => created != null || failed != null);
        MsgLegionMembersResponse members = null;
        Net.Instance.GetMyLegionMembers(res => members = res, fail);
        Wait(() => members != null || failed != null);

        Assert.Null(failed);
        Assert.Equal("Knights", Net.Instance.GetMyLegion().Name);
        Assert.Equal("LEGION_USER", Net.Instance.GetMyLegion().Type_legion);
        Assert.True(Net.Instance.GetLord().Is_leader);
        Assert.Equal(Net.Instance.GetLord().Id, Assert.Single(members.Members).Id);
        Assert.Equal(Net.Instance.GetLord().Legion_id, server.Account.MyLegion.Legion.Id);
    }
}
