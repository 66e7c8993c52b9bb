using System.Linq;
using System.Threading;
using com.evlalix.network;
using UnityEngine;
using Xunit;

// Social, chat: a signed-in lord posts in a channel, as the chat popup's channel tab sends its text,
// and the chat history shows the message under the lord's name; pulling the recent chat, as the
// popup does on a timer, adds what another lord said since, and nothing twice.
[Collection("UnityEngine")]
public class ChatTests
{
    readonly GameServer.Server server;

    public ChatTests(StandIn standIn)
    {
        EngineLoop.Reset();
        Net.Instance = null;
        server = standIn.Server;
    }

    [Fact]
    public void ALordPostsInAChannelAndTheChatHistoryShowsItOnce()
    {
        HeroesTests.LogIn(server);
        ChatHistory history = null;
        Net.Instance.PushChannelChat(1, "Hello", h => history = h);
        EngineLoop.RunFrames(1000, () => { Thread.Sleep(5); return history != null; });
        MsgChat chat = Assert.Single(history.GetChannelChat());
        Assert.Equal("Hello", chat.Message);
        Assert.Equal(server.Account.Lord.Name, chat.From_user_id);

        server.Account.Say(1, "lord-3", "Hi");
        Net.Instance.PullRecentChat(1, ChatPopup.CHAT_PULL_SIZE);
        EngineLoop.RunFrames(1000, () => { Thread.Sleep(5); return history.GetChannelChat().Count() == 2; });
        Assert.Equal(new[] { server.Account.Lord.Name + " Hello", "Bree Hi" }, history.GetChannelChat().Select(c => c.From_user_id + " " + c.Message));
    }
}
