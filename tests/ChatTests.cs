using System.Linq;
using com.evlalix.network;
using UnityEngine;
using Xunit;

// The chat job: from the city the lord taps the top menu's chat line; the chat popup opens on its
// channel tab, whose send button posts the typed text (chat/chpost) and whose list then shows it
// under the lord's name; an empty text sends nothing, against the server stand-in. The tab's channel
// list shows the lord's channel and changes the channel that the lord's posts go to. A lord in a legion posts in the legion tab
// (chat/tlpost), which shows the post; the legion's timeline holds it.
[Collection("UnityEngine")]
public class ChatTests
{
    readonly StandIn standIn;
    readonly GameServer.Server server;

    public ChatTests(StandIn standIn)
    {
        this.standIn = standIn;
        server = standIn.Server;
        Host.ToCity(standIn);
    }

    [Fact]
    public void ALordPostsInTheChannelTabAndAnEmptyTextSendsNothing()
    {
        Host.Tap(Host.Find<TopMenu>().GetComponentInChildren<ChatLineView>().openButton);
        ChatPopup popup = Host.Shown<ChatPopup>();
        var tab = popup.tabs.GetTab<ChannelChatTab>();
        int said = Net.Instance.GetChatHistory().GetChannelChat().Count();

        tab.input.value = "Hello";
        Host.Tap(tab.submitButton);
        Assert.True(Host.Wait(() => tab.textGrid.GetContentsRowCount() == said + 1));
        ChatCell cell = tab.textGrid.GetCellComponent<ChatCell>(0, 0);
        Assert.Contains("Hello", cell.text.text);
        Assert.Equal("[63ff25]" + server.Account.Lord.Name + "[-]", cell.speaker.text);
        Assert.Equal("", tab.input.value);

        tab.input.value = "";
        Host.Tap(tab.submitButton);
        for (int i = 0; i < 20; i++) EngineLoop.Frame();
        Assert.Equal(said + 1, Net.Instance.GetChatHistory().GetChannelChat().Count());
    }

    [Fact]
    public void ALordChangesTheChannelFromTheTabsListAndPostsThere()
    {
        Host.Tap(Host.Find<TopMenu>().GetComponentInChildren<ChatLineView>().openButton);
        ChatPopup popup = Host.Shown<ChatPopup>();
        var tab = popup.tabs.GetTab<ChannelChatTab>();
        int from = ChatPopup.GetChannel();
        // The list shows the lord's channel, a language of the channel table.
        Assert.Equal(Singleton<ChannelTable>.Instance.GetChannel(from).name, tab.channelDropDown.label.text);

        Host.Tap(tab.channelDropDown.button);
        Assert.True(tab.channelDropDown.grid.gameObject.activeSelf);
        // The last of the channel table's languages, after the global channel.
        ChannelChatCell cell = tab.channelDropDown.grid.GetComponentsInChildren<ChannelChatCell>().Last();
        string name = cell.langName.text;
        Host.Tap(cell.button);
        Assert.Equal(name, tab.channelDropDown.label.text);
        int to = ChatPopup.GetChannel();
        Assert.NotEqual(from, to);

        tab.input.value = "Hi there";
        Host.Tap(tab.submitButton);
        Assert.True(Host.Wait(() => server.Account.Channel(to).Any(c => c.Message == "Hi there")));
        Assert.DoesNotContain(server.Account.Channel(from), c => c.Message == "Hi there");
    }

    [Fact]
    public void TheChannelListShowsTheGlobalChannelFirstByItsName()
    {
        Host.Tap(Host.Find<TopMenu>().GetComponentInChildren<ChatLineView>().openButton);
        var tab = Host.Shown<ChatPopup>().tabs.GetTab<ChannelChatTab>();
        Host.Tap(tab.channelDropDown.button);
        ChannelChatCell cell = tab.channelDropDown.grid.GetComponentsInChildren<ChannelChatCell>().First();
        Assert.Equal(Message.Get("8187"), cell.langName.text);
        Host.Tap(tab.channelDropDown.button);
    }

    [Fact]
    public void ALordInALegionPostsInTheLegionTab()
    {
        MsgLegionSingle legion = server.Account.LeadNewLegion("Scribes");
        try {
            Host.ToCity(standIn);
            Host.Tap(Host.Find<TopMenu>().GetComponentInChildren<ChatLineView>().openButton);
            ChatPopup popup = Host.Shown<ChatPopup>();
            var tab = popup.tabs.GetTab<LegionChatTab>();
            Host.Tap(tab.tabButton);
            Assert.True(Host.Wait(tab.IsVisible));

            tab.input.value = "To arms";
            Host.Tap(tab.submitButton);
            Assert.True(Host.Wait(() => tab.textGrid.GetContentsRowCount() > 0 && tab.textGrid.GetCellComponent<ChatCell>(0, 0).text.text.Contains("To arms")));
            var held = (MsgChatTlhistoryResponse)server.Account.Answer("chat", "tlhistory", new MsgChatTlhistoryRequest { Legion_id = legion.Legion.Id, Size = 20 });
            Assert.Equal("To arms", held.Payloads.Last().Message);
        } finally {
            // The popup opens next on the tab seen last: the channel tab, in the automatic legion.
            ChatTab.lastviewtab = 0;
            server.Account.EnterAutoLegion();
        }
    }
}
