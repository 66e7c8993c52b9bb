/*
 * Drives a login end to end: a platform guest sign-up through LoginAccountProcess, then LzServer's
 * planet-list, sign-up and log-in requests chained in callbacks. Each request starts only from the
 * previous one's success. Wait steps engine frames while it polls, so the callbacks can run.
 */
using System;
using System.Threading;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// A guest signs in on the platform, then the network layer LzServer takes the planet list,
// signs up on the planet and logs in against the server stand-in, as the login scene drives it.
[Collection("UnityEngine")]
public class LzServerLoginTests
{
    readonly GameServer.Server server;

    public LzServerLoginTests(StandIn standIn)
    {
        EngineLoop.Reset();
        Net.Instance = null;
        server = standIn.Server;
    }

    static void Wait(Func<bool> done)
    {
        // Polls at most 1000 times with 10 ms sleeps, about ten seconds, and returns quietly on
        // timeout, leaving the asserts after it to fail.
        for (int i = 0; i < 1000 && !done(); i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
    }

    [Fact]
    public void AGuestLogsInThroughLzServerAndItHoldsTheLord()
    {
        Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = server.Address;
        QUARIZA.Result? signedIn = null;
        var account = new LoginAccountProcess();
        account.Initialize(r => account.SignUpDP("GUEST", s => signedIn = s, s => signedIn = s));
        Wait(() => signedIn != null);
        Assert.True(signedIn.Value.status.CanLogIn(), signedIn.Value.message);

        var layer = (LzServer)EngineLoop.CreatePlaceholder("LzServer", typeof(LzServer));
        Assert.Same(layer, Net.Instance);
        Net.Instance.SetAddress(server.Address);
        MsgAuthLogin2Response login = null;
        string failed = null;
        ErrorCallback fail = (code, message, msgCode) => failed = code + " " + msgCode + " " + message;
        Net.Instance.GetPlanetList(planets =>
            Net.Instance.SignUp(planets.Planet_list[0].Id, signup =>
                Net.Instance.LogIn(32400, res => login = res, fail), fail), fail);
        Wait(() => login != null || failed != null);

        Assert.Null(failed);
        Assert.Equal(server.Account.Lord.Id, Net.Instance.GetLord().Id);
        Assert.Equal("Lord", Net.Instance.GetLord().Name);
        Assert.Equal(server.Account.Lord.Head_hero_id, Net.Instance.GetLord().Head_hero_id);
    }
}
