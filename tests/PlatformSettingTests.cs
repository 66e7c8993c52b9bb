using System;
using System.Threading;
using UnityEngine;
using Xunit;

// The platform address as QUARIZA.Core takes it: from the QUARIZASetting asset's host, which the start
// (or here, the test) points at the server stand-in started in-process. Core keeps the address it was first
// initialized with, so the tests through Core share one stand-in.
[Collection("UnityEngine")]
public class PlatformSettingTests
{
    readonly GameServer.Server server;

    public PlatformSettingTests(StandIn standIn)
    {
        EngineLoop.Reset();
        server = standIn.Server;
    }

    [Fact]
    public void CorePreparesAgainstTheHostOfTheSetting()
    {
        Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = server.Address;
        QUARIZA.Result? initialized = null, prepared = null;
        if (!QUARIZA.Core.IsInitialized) {
            QUARIZA.Core.Initialize(r => initialized = r);
            Assert.Equal(QUARIZA.Status.OK, initialized.Value.status);
        }
        QUARIZA.Core.Prepare(r => prepared = r);
        for (int i = 0; i < 500 && prepared == null; i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
        Assert.Equal(QUARIZA.Status.OK, prepared.Value.status);
        Assert.Contains(server.Address, QUARIZA.Core.ClientInfo["address"]);
    }
}
