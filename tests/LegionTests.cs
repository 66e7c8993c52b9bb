using System.Linq;
using TTypes;
using UnityEngine;
using Xunit;

// The legion job: from the city the lord, who stands in an automatic legion, taps the menu's guild
// button; the legion popup opens on its search tab listing the legions and finds one by name; the
// create tab refuses an empty name with its notice, then makes the lord's own legion (legion/create),
// which the info tab shows and whose chat the lord posts in.
[Collection("UnityEngine")]
public class LegionTests
{
    readonly GameServer.Server server;

    public LegionTests(StandIn standIn)
    {
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    [Fact]
    public void ALordInTheAutomaticLegionCreatesALegionAndLeadsIt()
    {
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.GUILD.ToString());
        LegionPopup popup = Host.Shown<LegionPopup>();
        var search = popup.tabs.GetTab<LegionSearchTab>();
        Assert.True(Host.Wait(() => search.IsVisible() && search.legionGrid.GetModel() != null));
        Assert.True(popup.tab_switch.Is("FREE"));
        var recommended = search.legionGrid.GetModel();
        search.searchInput.value = "Van";
        Host.Tap(search.GetComponent<ButtonHandler>(), LegionSearchTab.SEARCH_BUTTON);
        Assert.True(Host.Wait(() => search.legionGrid.GetModel() != recommended));
        Assert.Single(search.legionGrid.GetModel().GetItems());
        Assert.Equal("Vanguard", search.legionGrid.GetCellComponent<LegionSearchCell>(0, 0).legionInfo.legionName.text);

        var organize = popup.tabs.GetTab<LegionOrganizeTab>();
        Host.Tap(organize.tabButton);
        Assert.True(Host.Wait(organize.IsVisible));
        Host.Tap(organize.okButton);
        NoticePopup notice = Host.Shown<NoticePopup>();
        Assert.Equal(Message.Get("2705"), notice.textDetail.text);

        organize.legionName.value = "Knights";
        organize.legionIntro.value = "We ride";
        Host.Tap(organize.okButton);
        LegionInfoTab info = popup.infoTab;
        Assert.True(Host.Wait(() => popup.tab_switch.Is("GUILD_TOP") && info.IsVisible() && info.legionInfo.legionName.text == "Knights"));
        MsgLegionSingle legion = server.Account.LordLegion;
        Assert.Equal("Knights", legion.Legion.Name);
        Assert.Equal("LEGION_USER", legion.Legion.Type_legion);
        Assert.True(server.Account.Lord.Is_leader);
        Assert.Equal(server.Account.Lord.Id, Assert.Single(legion.Members).Id);
        Assert.Equal("We ride", info.legionInfo.guildDesc.text);
    }
}
