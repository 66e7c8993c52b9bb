using System;
using com.evlalix.network;
using UnityEngine;
using Xunit;

// The start, run against the server stand-in: from splash to download, and, on a device
// that ran before, on through download and login to the city; a data folder keeps its account.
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

    // The start as a user runs it, a process of its own on a data folder: the first run signs up as a
    // guest, and later runs log in with the account that the folder keeps, with --guest on or without.
    [Fact]
    public void ADataFolderThatSignedInBeforeLogsInByItself()
    {
        string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-start-" + Guid.NewGuid().ToString("N"));
        Assert.Contains("guest sign-up: OK", RunStart(data, "--guest on --until login"));
        Assert.Contains("reached city", RunStart(data, "--until city"));
        Assert.DoesNotContain("guest sign-up", RunStart(data, "--guest on --until download"));
    }

    string RunStart(string data, string options)
    {
        var info = new System.Diagnostics.ProcessStartInfo("dotnet", "\"" + typeof(GameStart.Start).Assembly.Location + "\" --server " + start.server
            + " --data \"" + data + "\" --pace off --seconds 30 " + options) { RedirectStandardOutput = true };
        using (var process = System.Diagnostics.Process.Start(info)) {
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
