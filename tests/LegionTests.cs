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

    /// <summary>Closes the message that an action shows, through its button.</summary>
    static T Dismiss<T>(string button) where T : PopupBase
    {
        T popup = Host.Shown<T>();
        Host.Tap(popup.GetButtonObject(button));
        Assert.True(Host.Wait(() => !popup.IsVisible()));
        return popup;
    }

    static string DismissNotice()
    {
        return Dismiss<NoticePopup>(NoticePopup.CONFIRM_BUTTON).textDetail.text;
    }

    // The top menu's back button closes the legion popup, also when it is opened again.
    [Fact]
    public void TheBackButtonClosesTheLegionPopupEachTimeItIsOpened()
    {
        LegionPopup popup = Open();
        for (int i = 0; i < 2; i++) {
            if (i > 0) {
                Host.Tap(Host.Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.GUILD.ToString());
                popup = Host.Shown<LegionPopup>();
            }
            Host.Tap(Host.Find<TopMenu>().buttons, "back_btn");
            Assert.True(Host.Wait(() => popup.Window.Status == UIPanelStatus.Hidden));
        }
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

    // The leader's admin tab lists the applicants (legion/applylist): accept moves one into the
    // members, reject drops one. On the member list (btn_member) the admin button of another
    // member's row opens LegionAdminPopup: vice leader, kick, then the leadership handed on.
    [Fact]
    public void TheLeaderTakesApplicantsAndAppointsAndKicksMembers()
    {
        LegionInfoTab info = OpenLed("Wardens");
        MsgLegionSingle legion = server.Account.LordLegion;
        var admin = info.GetContainer<LegionPopup>().tabs.GetTab<LegionWaitingTab>();
        Host.Tap(admin.tabButton);
        Assert.True(Host.Wait(() => admin.IsVisible() && admin.waitingGrid.GetModel() != null));
        Assert.Equal(new[] { "lord-rival", "lord-squire", "lord-page" }, admin.waitingGrid.GetModel().GetItems().Cast<MsgLegionMember>().Select(m => m.Id));
        foreach (var (name, accept) in new[] { ("Rival", true), ("Page", false), ("Squire", true) }) {
            LegionWaitingCell cell = admin.waitingGrid.components.Select(t => t.GetComponent<LegionWaitingCell>()).Single(c => c.name.text.EndsWith(" " + name));
            Host.Tap(accept ? cell.accept : cell.decline);
            Assert.Equal(Message.Get(accept ? "FAMILY_IN" : "FAMILY_OUT"), DismissNotice());
            Assert.True(Host.Wait(() => !admin.waitingGrid.GetModel().GetItems().Cast<MsgLegionMember>().Any(m => m.Name == name)), name);
        }
        Assert.Empty(admin.waitingGrid.GetModel().GetItems());
        Assert.Equal(new[] { "lord-1", "lord-rival", "lord-squire" }, legion.Members.Select(m => m.Id));

        Host.Tap(info.tabButton);
        Assert.True(Host.Wait(info.IsVisible));
        foreach (var (id, kind) in new[] { ("lord-rival", 1), ("lord-squire", 2), ("lord-rival", 0) }) {
            Host.Tap(info.btn_member);
            LegionMemberListPopup list = Host.Shown<LegionMemberListPopup>();
            var rows = list.memberGrid.components.Select(t => t.GetComponent<LegionMemberListCell>()).ToList();
            Assert.Equal(legion.Members.Count, rows.Count);
            Assert.Single(rows, r => !r.btn_admin.gameObject.activeSelf);
            Host.Tap(rows.Single(r => r.lordName.text.EndsWith(legion.Members.Single(m => m.Id == id).Name + "[-]")).btn_admin);
            LegionAdminPopup popup = Host.Shown<LegionAdminPopup>();
            EngineLoop.Frame();
            Host.Tap(popup.check[kind]);
            Host.Tap(popup.GetButtonObject(LegionAdminPopup.OK_BUTTON));
            ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
            Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
            if (kind == 1) {
                Assert.Equal(Message.Get("4843"), Dismiss<TitleMessagePopup>(PopupBase.BTN_CLOSE).labelMessage.text);
                Assert.Equal(new[] { "lord-rival" }, legion.Legion.Vice_leader_ids);
            }
            if (kind == 2)
                Assert.Equal(Message.Get("LEGION_BAN_TEXT", "Squire"), DismissNotice());
            Assert.True(Host.Wait(() => !popup.IsVisible()));
            list.Close();
            Assert.True(Host.Wait(() => !list.IsVisible()));
        }
        Assert.Equal(new[] { "lord-1", "lord-rival" }, legion.Members.Select(m => m.Id));
        Assert.Empty(legion.Legion.Vice_leader_ids);
        Assert.Equal("Rival", legion.Legion.Leader_name);
        Assert.False(server.Account.Lord.Is_leader);
        Assert.True(legion.Members[1].Is_leader);
    }

    // Attendance: the info tab's attend button is on until the lord attends (legion/attend), which
    // shows the reward and gives the gold and the legion's exp.
    [Fact]
    public void TheLordAttendsOnceForAReward()
    {
        LegionInfoTab info = OpenLed("Pilgrims");
        MsgLegion legion = server.Account.LordLegion.Legion;
        int gold = server.Account.Lord.Gold;
        Assert.True(info.btn_attend.isEnabled);
        Host.Tap(info.btn_attend);
        CompleteAttendPopup complete = Host.Shown<CompleteAttendPopup>();
        Assert.Equal("x 500", complete.reward_item.name.text);
        Assert.Equal(gold + 500, server.Account.Lord.Gold);
        Assert.Equal(10, legion.Exp);
        Assert.False(info.btn_attend.isEnabled);
        Assert.True(info.attend_bar.gameObject.activeSelf);
    }

    // Donations and skills (LegionSkillPopup from the info tab's donate button): gold donated
    // through LegionDonatePopup (legion/donate) fills the legion's gold seal and lists the lord
    // among the donaters; a skill up on the skill tab (LegionSkillUpgradePopup: legion/skillup)
    // spends it; the skill's use of the day (the use tab: legion/activeskill) puts its buff on.
    [Fact]
    public void TheLordDonatesGoldAndTheLegionSpendsItOnASkill()
    {
        LegionInfoTab info = OpenLed("Smiths");
        int gold = server.Account.Lord.Gold;
        Host.Tap(info.btn_donate);
        LegionSkillPopup popup = Host.Shown<LegionSkillPopup>();
        var donate = popup.tabs.GetTab<LegionDonateTab>();
        Assert.True(Host.Wait(() => donate.IsVisible() && donate.donateGrid.GetModel() != null));
        Host.Tap(donate.donateGrid.GetCellComponent<LegionDonate>(0, 0).btnDonate);
        LegionDonatePopup donation = Host.Shown<LegionDonatePopup>();
        Host.Tap(donation.GetButtonObject(LegionDonatePopup.BUY_BUTTON_1));
        Dismiss<TitleMessagePopup>(PopupBase.BTN_CLOSE);
        donation.Close();
        Assert.Equal(gold - 1000, server.Account.Lord.Gold);
        LegionDonateRankCell donater = donate.donateRankGrid.GetCellComponent<LegionDonateRankCell>(0, 0);
        Assert.Equal("[00ff00]" + server.Account.Lord.Name + "[-]", donater.labelName.text);
        Assert.Equal("1", donater.labelPoint.text);
        Assert.Equal("1,000", donate.labelGold.text);

        var skills = popup.tabs.GetTab<LegionSkillTab>();
        Host.Tap(skills.tabButton);
        Assert.True(Host.Wait(skills.IsVisible));
        LegionSkillCell cell = skills.skillGrid.GetCellComponent<LegionSkillCell>(0, 0);
        Host.Tap(cell.btn);
        LegionSkillUpgradePopup upgrade = Host.Shown<LegionSkillUpgradePopup>();
        Host.Tap(upgrade.GetButtonObject(LegionSkillUpgradePopup.UPGRADE_BUTTON));
        Assert.Equal(Message.Get("1388"), Dismiss<TitleMessagePopup>(PopupBase.BTN_CLOSE).labelMessage.text);
        Assert.True(Host.Wait(() => skills.skillGrid.GetCellComponent<LegionSkillCell>(0, 0).labelLevel.text == "Lv.1 / 5"));
        Assert.Equal("0", skills.labelGold.text);

        var use = popup.tabs.GetTab<LegionSkillUseTab>();
        Host.Tap(use.tabButton);
        Assert.True(Host.Wait(use.IsVisible));
        LegionActiveSkillCell active = use.skillGrid.GetCellComponent<LegionActiveSkillCell>(0, 0);
        Assert.True(active.btn.isEnabled && active.btn.gameObject.activeSelf);
        Host.Tap(active.btn);
        Dismiss<TitleMessagePopup>(PopupBase.BTN_CLOSE);
        Assert.True(Host.Wait(() => use.skillGrid.GetCellComponent<LegionActiveSkillCell>(0, 0).timebar.gameObject.activeSelf));
        Assert.False(use.skillGrid.GetCellComponent<LegionActiveSkillCell>(0, 0).btn.gameObject.activeSelf);
    }

    // The newbie legion: the search tab offers it to a new lord of the automatic legion; the lord
    // enters it (legion/applynewbie) for its reward and the popup turns to its info tab, whose donate
    // button donates at once.
    [Fact]
    public void ANewLordEntersTheNewbieLegion()
    {
        server.Account.EnterAutoLegion();
        int gold = server.Account.Lord.Gold;
        LegionPopup popup = Open();
        var search = popup.tabs.GetTab<LegionSearchTab>();
        Assert.True(Host.Wait(() => search.IsVisible() && search.labelReward.text == "300"));
        Assert.True(search.objNewbie.activeSelf);
        Host.Tap(search.btnNewbie);
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
        LegionInfoTab info = popup.infoTab;
        Assert.True(Host.Wait(() => info.IsVisible() && info.legionInfo.legionName.text == "Newcomers"));
        Assert.Equal("LEGION_NEWBIE", server.Account.LordLegion.Legion.Type_legion);
        Assert.Equal(gold + 300, server.Account.Lord.Gold);
        Assert.Equal(Message.Get("7979", 10), info.noticeLabel.text);
        Assert.True(popup.tab_switch.Is("GUILD"));

        // Its donate button donates at once (legion/donate with no amount).
        Host.Tap(info.btn_donate);
        Assert.Equal(Message.Get("2163", 0), Dismiss<TitleMessagePopup>(PopupBase.BTN_CLOSE).labelMessage.text);
        Assert.Equal(gold + 300, server.Account.Lord.Gold);
    }
}
