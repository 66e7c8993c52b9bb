using System;
using System.Threading;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// The legion job: a lord who logged in stands in an automatic legion; the legion popup opens on its
// search tab listing the legions, and its create tab makes the lord's own legion, which the lord leads
// and chats in.
[Collection("UnityEngine")]
public class LegionTests
{
    readonly GameServer.Server server;

    public LegionTests(StandIn standIn)
    {
        EngineLoop.Reset();
        Net.Instance = null;
        server = standIn.Server;
    }

    static void Wait(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++) {
            Thread.Sleep(10);
            EngineLoop.Frame();
        }
    }

    [Fact]
    public void ALordInTheAutomaticLegionCreatesALegionAndLeadsIt()
    {
        Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = server.Address;
        QUARIZA.Result? signedIn = null;
        var account = new LoginAccountProcess();
        account.Initialize(r => account.SignUpDP("GUEST", s => signedIn = s, s => signedIn = s));
        Wait(() => signedIn != null);
        EngineLoop.CreatePlaceholder("LzServer", typeof(LzServer));
        Net.Instance.SetAddress(server.Address);
        string failed = null;
        ErrorCallback fail = (code, message, msgCode) => failed = code + " " + msgCode + " " + message;
        MsgAuthLogin2Response login = null;
        Net.Instance.GetPlanetList(planets =>
            Net.Instance.SignUp(planets.Planet_list[0].Id, signup =>
                Net.Instance.LogIn(32400, res => login = res, fail), fail), fail);
        Wait(() => login != null || failed != null);
        Assert.Null(failed);

        // The legion popup, with the search and create tabs of its prefab, which the blank
        // placeholder lacks.
        var manager = (PopupManager)EngineLoop.CreatePlaceholder("PopupManager", typeof(PopupManager));
        var popup = (LegionPopup)manager.GetInstance(typeof(LegionPopup).Name);
        var search = (LegionSearchTab)EngineLoop.CreatePlaceholder("search_tab", typeof(LegionSearchTab), popup.tabs.transform);
        foreach (string name in new[] { LegionSearchTab.SEARCH_BUTTON, LegionSearchTab.REFRESH_BUTTON })
            new GameObject(name, typeof(UIButton)).transform.SetParent(search.transform, false);
        search.GetComponent<ButtonHandler>().InitButtons();
        var organize = (LegionOrganizeTab)EngineLoop.CreatePlaceholder("organize_tab", typeof(LegionOrganizeTab), popup.tabs.transform);
        popup.infoTab = (LegionInfoTab)EngineLoop.CreatePlaceholder(LegionPopup.INFO_TAB, typeof(LegionInfoTab), popup.tabs.transform);
        LegionPopup.Open();
        Wait(() => (popup.IsVisible() && search.legionGrid.GetModel() != null) || failed != null);
        Assert.Null(failed);
        Assert.True(search.gameObject.activeSelf);
        Assert.True(popup.tab_switch.Is("FREE"));
        Assert.Contains(search.legionGrid.GetModel().GetItems(), l => ((MsgLegion)l).Name == "Vanguard");

        organize.tabButton.gameObject.SendMessage("OnClick");
        Assert.True(EngineLoop.RunFrames(30, () => organize.gameObject.activeSelf));
        organize.legionName.value = "Knights";
        organize.legionIntro.value = "We ride";
        UICamera.Notify(organize.okButton.gameObject, "OnClick", null);
        Wait(() => popup.tab_switch.Is("GUILD_TOP") && popup.infoTab.gameObject.activeSelf);
        Wait(() => popup.infoTab.legionInfo.legionName.text == "Knights");
        Assert.Equal("Knights", popup.infoTab.legionInfo.legionName.text);
        MsgLegionMembersResponse members = null;
        Net.Instance.GetMyLegionMembers(res => members = res, fail);
        Wait(() => members != null || failed != null);

        Assert.Null(failed);
        Assert.Equal("Knights", Net.Instance.GetMyLegion().Name);
        Assert.Equal("LEGION_USER", Net.Instance.GetMyLegion().Type_legion);
        Assert.True(Net.Instance.GetLord().Is_leader);
        Assert.Equal(Net.Instance.GetLord().Id, Assert.Single(members.Members).Id);
        Assert.Equal(Net.Instance.GetLord().Legion_id, server.Account.LordLegion.Legion.Id);

        // The legion chat tab posts to the new legion's timeline.
        ChatHistory chat = null;
        Net.Instance.PushLegionChat("Hail", ChatPopup.CHAT_PULL_SIZE, res => chat = res, fail);
        Wait(() => chat != null || failed != null);
        Assert.Null(failed);
        Assert.Equal("Hail", chat.GetLastLegionChat().Message);
    }
}
