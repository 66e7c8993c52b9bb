using System;
using com.evlalix.network;
using UnityEngine;
using Xunit;

// The start, run against the server stand-in: from splash to download (issue 2), and, on a device
// that ran before, on through download and login to the city (issue 7).
[Collection("UnityEngine")]
public class StartTests : IDisposable
{
    readonly GameServer.Server server;
    readonly GameStart.Start start = new GameStart.Start();

    public StartTests(StandIn standIn)
    {
        Net.Instance = null;
        server = standIn.Server;
        start.server = standIn.Url;
        Environment.SetEnvironmentVariable("CDN", standIn.Url);
    }

    public void Dispose()
    {
        EngineLoop.pace = false;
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
        // The device ran before: it signed in as a guest, and its first download played the intro.
        start.guest = true;
        config.ex.GamePrefs.SetBool(PrefId.INTRO, false);
        start.targetScene = "city";
        start.seconds = 60;
        EngineLoop.pace = true;
        Assert.True(start.Run(), string.Join(", ", start.missing) + " at " + Application.loadedLevelName);
        Assert.Equal(new[] { "splash", "download", "login", "city" }, EngineLoop.scenesLoaded);
        Assert.Equal(server.Account.Lord.Id, Net.Instance.GetLord().Id);
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<CityScene>());
    }
}
