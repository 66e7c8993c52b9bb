using System;
using com.evlalix.network;
using TTypes;
using UnityEngine;
using Xunit;

// The notices job: a lord past the first tutorial logs in while the settings hold a notice banner; the
// login opens it in the web view and waits; its close (the "hide for today" box checked) ends the login
// in the city and stamps the banner for the day, so a second login that day goes on to the city without it.
[Collection("UnityEngine")]
public class NoticeTests
{
    readonly StandIn standIn;

    public NoticeTests(StandIn standIn)
    {
        this.standIn = standIn;
    }

    [Fact]
    public void TheNoticeAtLoginOpensAndItsCloseEndsTheLogin()
    {
        var banner = new MsgNoticeBanner { Banner_id = Guid.NewGuid().ToString("N"), Banner_url = standIn.Url + "/notice" };
        standIn.Server.Account.NoticeBanners.Add(banner);
        try {
            // The start as Host.ToCity runs it, to the login scene only: the login's end waits for the notice.
            Net.Instance = null;
            input.ex.InputListenerStack.Instance.Dispose();
            Environment.SetEnvironmentVariable("CDN", standIn.Url);
            config.ex.GamePrefs.SetBool(PrefId.INTRO, false);
            Assert.True(new GameStart.Start { server = standIn.Url, guest = true, targetScene = "login", seconds = 60 }.Run());
            WebViewPopup popup = Host.Shown<WebViewPopup>();
            Assert.Equal(banner.Banner_url, UnityEngine.Object.FindObjectOfType<UniWebView>().url);
            Assert.NotEqual("city", Application.loadedLevelName);
            Assert.True(popup.check_box.activeSelf && popup.check_toggle.value);
            Host.Tap(popup.GetButtonObject(WebViewPopup.CLOSE_BUTTON));
            Assert.True(Host.Wait(() => Application.loadedLevelName == "city"));
            Assert.Equal(DateTime.Now.ToShortDateString(), config.ex.GamePrefs.GetString(PrefId.NOTICE_DATE + banner.Banner_id, ""));
            Host.ToCity(standIn);
        } finally {
            standIn.Server.Account.NoticeBanners.Remove(banner);
        }
    }
}
