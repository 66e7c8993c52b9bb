using System.Linq;
using UnityEngine;
using valvanor.ngui;
using Xunit;

// Rankings: from the city the lord taps the ranking board (CityScene's "guild_ranking"); RankingPopup
// opens on the lord ranking tab, whose view asks for the first page of league 1 (ranking/lord) and
// shows the lord in it with its rank; its legion tab shows the legions by rank with their member counts (ranking/legion),
// against the server stand-in.
[Collection("UnityEngine")]
public class RankingTests
{
    readonly StandIn standIn;

    public RankingTests(StandIn standIn)
    {
        this.standIn = standIn;
        Host.ToCity(standIn);
    }

    /// <summary>Taps the city's button of that name, made under the city as the scene's content.</summary>
    internal static void TapCity(string name)
    {
        ButtonHandler buttons = Host.Find<CityScene>().buttonHandler;
        new GameObject(name, typeof(UIButton)).transform.SetParent(buttons.transform, false);
        buttons.InitButtons();
        Host.Tap(buttons, name);
    }

    [Fact]
    public void TheLordRankingOpensFromTheCityWithTheLordAtItsRank()
    {
        TapCity("guild_ranking");
        LordRankTab tab = Host.Shown<RankingPopup>().tabs.GetTab<LordRankTab>();
        UIGridLayout grid = tab.lord_view.lord_grid;
        Assert.True(Host.Wait(() => grid.GetCellComponent<ArenaPersonalRankCell>(0, 0) != null));
        var cells = Enumerable.Range(0, grid.GetRowCount()).Select(r => grid.GetCellComponent<ArenaPersonalRankCell>(r, 0)).ToList();
        ArenaPersonalRankCell me = Assert.Single(cells, c => c.obj_me.activeSelf);
        Assert.Equal((cells.IndexOf(me) + 1).ToString(), me.rank.text);
        Assert.Contains(standIn.Server.Account.Lord.Name, me.name.text);
    }

    [Fact]
    public void TheLegionRankingTabShowsTheLegionsByRank()
    {
        TapCity("guild_ranking");
        GuildRankTab tab = Host.Shown<RankingPopup>().tabs.GetTab<GuildRankTab>();
        Host.Tap(tab.tabButton);
        Assert.True(Host.Wait(() => tab.rank_view.legion_grid.GetCellComponent<LegionRankCell>(0, 0) != null));
        LegionRankCell first = tab.rank_view.legion_grid.GetCellComponent<LegionRankCell>(0, 0);
        // Its one member, the rival.
        Assert.StartsWith("Vanguard(1" + Message.Get("PERSON"), first.legionName.text);
        Assert.Equal("icon_rank_1", first.rankSprite.spriteName);
    }
}
