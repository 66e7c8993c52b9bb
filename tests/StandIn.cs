using System;
using Xunit;

/// <summary>
/// The server stand-in that the tests of the engine's collection share, started once: QUARIZA.Core
/// takes the platform's address when it is first initialized and keeps it for the process.
/// </summary>
public class StandIn : IDisposable
{
    public readonly GameServer.Server Server = new GameServer.Server(0, GameServer.Program.FindRes());

    public StandIn()
    {
        // A device of its own for this run: no files that an earlier run downloaded or kept.
        UnityEngine.Application.persistentDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Server.Start();
    }

    public string Url { get { return "http://127.0.0.1:" + Server.Port; } }

    public void Dispose()
    {
        Server.Dispose();
    }
}

[CollectionDefinition("UnityEngine")]
public class UnityEngineCollection : ICollectionFixture<StandIn>
{
}
