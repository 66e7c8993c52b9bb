using System;
using com.evlalix.network;
using UnityEngine;
using Xunit;

// The start, run against the server stand-in started by the test: from splash to download (issue 2),
// and on through download and login to the city (issue 7).
[Collection("UnityEngine")]
public class StartTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server(0, GameServer.Program.FindRes());
    readonly GameStart.Start start = new GameStart.Start();

    public StartTests()
    {
        EngineLoop.Reset();
        PlayerPrefs.DeleteAll();
        Net.Instance = null;
        server.Start();
        start.server = "http://127.0.0.1:" + server.Port;
        Environment.SetEnvironmentVariable("CDN", start.server);
    }

    public void Dispose()
    {
        EngineLoop.pace = false;
        server.Dispose();
    }

    [Fact]
    public void TheStartGoesFromSplashToDownload()
    {
        start.targetScene = "download";
        start.seconds = 5;
        Assert.True(start.Run(), string.Join(", ", start.missing));
        Assert.Equal(new[] { "splash", "download" }, EngineLoop.scenesLoaded);
    }

    [Fact]
    public void AGuestOfThisDeviceIsLoggedInAndTheCityGetsTheLord()
    {
        // The guest signed up on this device before: the login scene logs in without a touch.
        Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = server.Address;
        QUARIZA.Result? signedUp = null;
        var account = new LoginAccountProcess();
        account.Initialize(r => account.SignUpDP("GUEST", s => signedUp = s, s => signedUp = s));
        EngineLoop.pace = true;
        EngineLoop.RunFrames(300, () => signedUp != null);
        Assert.True(account.HasAccount());

        EngineLoop.Reset();
        start.targetScene = "city";
        start.seconds = 60;
        Assert.True(start.Run(), string.Join(", ", start.missing) + " at " + Application.loadedLevelName);
        Assert.Equal(new[] { "splash", "download", "login", "city" }, EngineLoop.scenesLoaded);
        Assert.Equal(server.Account.Lord.Id, Net.Instance.GetLord().Id);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<CityScene>());
    }
}
