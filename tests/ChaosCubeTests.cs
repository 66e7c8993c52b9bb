using System.Collections.Generic;
using System.Linq;
using TTypes;
using UnityEngine;
using Xunit;

// The chaos cube job: from the city the top menu's account button opens the menu popup, whose chaos
// cube button opens the cubes (item/chaoscubeinfo); a cube's pick button picks it for its runes
// (item/chaoscube), which gives its reward and takes one of its remains, and the popup shows the rest.
[Collection("UnityEngine")]
public class ChaosCubeTests
{
    readonly GameServer.Server server;

    public ChaosCubeTests(StandIn standIn)
    {
        server = standIn.Server;
        // A lord with the runes of a pick, whatever the other tests spent.
        server.Account.Lord.Rune += GameServer.Account.ChaosCubeCost;
        Host.ToCity(standIn);
    }

    [Fact]
    public void AChaosCubeIsPickedFromTheMenu()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "account");
        MenuPopup menu = Host.Shown<MenuPopup>();
        Host.Tap(menu.transform.Find("chaoscube_btn"));
        ChaosCubePopup cubes = Host.Shown<ChaosCubePopup>();
        ChaosCubeCell cell = null;
        Assert.True(Host.Wait(() => (cell = cubes.grid.GetCellComponent<ChaosCubeCell>(0, 0)) != null));
        MsgChaosCube cube = server.Account.ChaosCubes.Single(c => c.Id == cell.cube.Id);
        int remains = cube.Cube_remains, runes = server.Account.Lord.Rune, gold = server.Account.Lord.Gold;
        Assert.Equal(remains.ToString(), cell.remain.text);

        Host.Tap(cell.pickButton);
        Assert.True(Host.Wait(() => (cell = cubes.grid.GetCellComponent<ChaosCubeCell>(0, 0)) != null && cell.remain.text == (remains - 1).ToString()));
        Assert.Equal(remains - 1, cube.Cube_remains);
        Assert.Equal(runes - cube.Usual_cost, server.Account.Lord.Rune);
        Assert.Equal(gold + GameServer.Account.ChaosCubeGold, server.Account.Lord.Gold);
    }

    [Fact]
    public void TheHelpOfNoCubesFailsNowhere()
    {
        var held = new List<MsgChaosCube>(server.Account.ChaosCubes);
        var errors = new List<string>();
        LogCallback logged = (text, trace, type) => { if (text.Contains("Exception")) errors.Add(text + "\n" + trace); };
        server.Account.ChaosCubes.Clear();
        try {
            Host.Tap(Host.Find<TopMenu>().buttons, "account");
            Host.Tap(Host.Shown<MenuPopup>().transform.Find("chaoscube_btn"));
            ChaosCubePopup cubes = Host.Shown<ChaosCubePopup>();
            Application.logMessageReceived += logged;
            Host.Tap(cubes.GetButtonObject(ChaosCubePopup.HELP));
            for (int i = 0; i < 20; i++) EngineLoop.Frame();
            Assert.Empty(errors);
        } finally {
            Application.logMessageReceived -= logged;
            server.Account.ChaosCubes.AddRange(held);
        }
    }
}
