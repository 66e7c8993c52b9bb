using System.Linq;
using TTypes;
using UnityEngine;
using Xunit;

// The legion jobs, from the menu's guild button (LegionPopup) against the server stand-in. The lord
// stands where each job starts (the host's part): in the automatic legion, or leading a legion.
[Collection("UnityEngine")]
public class LegionTests
{
    readonly StandIn standIn;
    readonly GameServer.Server server;

    public LegionTests(StandIn standIn)
    {
        this.standIn = standIn;
        server = standIn.Server;
    }

    /// <summary>Runs to the city and taps the slide menu's guild button.</summary>
    LegionPopup Open()
    {
        Host.ToCity(standIn);
        Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.GUILD.ToString());
        return Host.Shown<LegionPopup>();
    }

    /// <summary>Opens the legion popup of the lord who leads a new legion of that name, on its info tab.</summary>
    LegionInfoTab OpenLed(string name)
    {
        server.Account.LeadNewLegion(name);
        LegionInfoTab info = Open().infoTab;
        Assert.True(Host.Wait(() => info.IsVisible() && info.legionInfo.legionName.text == name));
        return info;
    }

    // The search tab lists the legions and finds one by name; the create tab refuses an empty name
    // with its notice, then makes the lord's own legion (legion/create), which the info tab shows.
    [Fact]
    public void ALordInTheAutomaticLegionCreatesALegionAndLeadsIt()
    {
        server.Account.EnterAutoLegion();
        LegionPopup popup = Open();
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

    // The leader edits the notice, the description and the community link (LegionMsgPopup:
    // legion/notice, legion/edit, legion/communitylink) and the emblem (LegionEmblemPopup:
    // legion/edit); each edit sticks and the info tab shows it.
    [Fact]
    public void TheLeaderEditsTheNoticeDescriptionLinkAndEmblem()
    {
        LegionInfoTab info = OpenLed("Heralds");
        MsgLegionSingle legion = server.Account.LordLegion;
        var edits = new[] {
            (info.noticeBtn, "Meet at dawn", info.noticeLabel),
            (info.descBtn, "We hold the pass", info.descLabel),
            (info.linkBtn, "https://example.org/heralds", info.linkLabel) };
        foreach (var (button, text, label) in edits) {
            Host.Tap(button);
            Host.Tap(info.btn_desc);
            LegionMsgPopup edit = Host.Shown<LegionMsgPopup>();
            edit.input.value = text;
            Host.Tap(edit.GetButtonObject(LegionMsgPopup.OK_BUTTON));
            Assert.True(Host.Wait(() => label.text == text), label.name);
        }
        Assert.Equal(new[] { "Meet at dawn", "We hold the pass", "https://example.org/heralds" },
            new[] { legion.Notice, legion.Legion.Desc, legion.Community_link });
        Assert.Equal("Heralds", legion.Legion.Name);

        Host.Tap(info.btn_emblem);
        LegionEmblemPopup emblem = Host.Shown<LegionEmblemPopup>();
        EngineLoop.Frame();
        Host.Tap(emblem.emblemGrid[0].GetCellComponent<EmblemCell>(2, 0));
        Host.Tap(emblem.emblemGrid[2].GetCellComponent<EmblemCell>(3, 0));
        Host.Tap(emblem.GetButtonObject(LegionEmblemPopup.OK_BUTTON));
        Assert.True(Host.Wait(() => info.legionInfo.emblem.GetE1() == 2));
        Assert.Equal(3, info.legionInfo.emblem.GetE3());
        Assert.Equal((2, 3), (legion.Legion.Emblem1, legion.Legion.Emblem3));
        Assert.Equal("We hold the pass", legion.Legion.Desc);
    }
}
