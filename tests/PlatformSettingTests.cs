using System;
using System.Threading;
using UnityEngine;
using Xunit;

// The platform address as QUARIZA.Core takes it: from the QUARIZASetting asset's host, which the start
// (or here, the test) points at the server stand-in started in-process.
[Collection("UnityEngine")]
public class PlatformSettingTests : IDisposable
{
    readonly GameServer.Server server = new GameServer.Server(0, GameServer.Program.FindRes());

    public PlatformSettingTests()
    {
        EngineLoop.Reset();
        server.Start();
    }

    public void Dispose()
    {
        server.Dispose();
    }

    [Fact]
    public void CorePreparesAgainstTheHostOfTheSetting()
    {
        Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = server.Address;
        QUARIZA.Result? initialized = null, prepared = null;
        QUARIZA.Core.Initialize(r => initialized = r);
        Assert.Equal(QUARIZA.Status.OK, initialized.Value.status);
        QUARIZA.Core.Prepare(r => prepared = r);
        for (int i = 0; i < 500 && prepared == null; i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
        Assert.Equal(QUARIZA.Status.OK, prepared.Value.status);
        Assert.Contains(server.Address, QUARIZA.Core.ClientInfo["address"]);
    }
}
