using System;
using System.Threading;
using com.evlalix.network;
using UnityEngine;
using Xunit;

// Issue 7: a guest signs in on the platform, then the network layer LzServer takes the planet list,
// signs up on the planet and logs in against the server stand-in started by the test, as the login
// scene drives it.
[Collection("UnityEngine")]
public class LzServerLoginTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server(0, GameServer.Program.FindRes());

    public LzServerLoginTests()
    {
        EngineLoop.Reset();
        PlayerPrefs.DeleteAll();
        Net.Instance = null;
        server.Start();
    }

    public void Dispose()
    {
        server.Dispose();
    }

    static void Wait(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
    }

    [Fact]
    public void AGuestLogsInThroughLzServerAndItHoldsTheLord()
    {
        Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = server.Address;
        QUARIZA.Result? prepared = null, signedUp = null;
        QUARIZA.Core.Initialize(r => QUARIZA.Core.Prepare(p => prepared = p));
        Wait(() => prepared != null);
        QUARIZA.Core.Signup("GUEST", true, r => signedUp = r);
        Wait(() => signedUp != null);
        Assert.True(signedUp.Value.status.CanLogIn(), signedUp.Value.message);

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
