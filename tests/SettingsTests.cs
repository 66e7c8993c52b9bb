using System.Linq;
using TTypes;
using config.ex;
using com.evlalix.network;
using UnityEngine;
using Xunit;

// The settings job: from the city the lord taps the top menu's settings button; the settings popup
// opens on its game tab, whose five alarm buttons switch the building and persuasion alarms in the
// game's prefs, the defense and raid alarms on the server stand-in (auth/pushsetting), and all pushes
// through the platform, which leaves the four alarms untouchable while off; its music switch is kept in the prefs.
[Collection("UnityEngine")]
public class SettingsTests
{
    /// <summary>
    /// Taken from the shared fixture; tests read its Account to check what reached the server, and
    /// some tests change it directly.
    /// </summary>
    readonly GameServer.Server server;
    readonly StandIn standIn;

    /// <summary>
    /// The StandIn is injected by xUnit as the collection fixture, so every test here talks to the
    /// same started server.
    /// </summary>
    public SettingsTests(StandIn standIn)
    {
        this.standIn = standIn;
        server = standIn.Server;
        // Push and dev are switched on before each test, whatever an earlier test left, so the
        // alarm buttons start enabled and a tap on them turns them off.
        GamePrefs.SetBool(PrefId.SETTING_PUSH, true);
        GamePrefs.SetBool(PrefId.SETTING_DEV, true);
        // Each test begins in the city, with the top menu at hand.
        Host.ToCity(standIn);
    }

    [Fact]
    public void TheLordSwitchesTheAlarmsFromTheGameTab()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "setting_btn");
        SettingPopup popup = Host.Shown<SettingPopup>();
        ButtonHandler buttons = popup.tabs.GetTab<GameSettingTab>().GetComponent<ButtonHandler>();
        // The defense toggle shows the server's PVP setting, which starts on.
        UIToggle defense = buttons.GetButtonObject("defense_check").GetComponentInChildren<UIToggle>();
        Assert.True(defense.value);

        // The dev alarm lives only in the prefs, so it is read at once. The default passed to
        // GetBool is true, so reading false proves that false was written.
        Host.Tap(buttons, "devel_check");
        Assert.False(GamePrefs.GetBool(PrefId.SETTING_DEV, true));
        Host.Tap(buttons, "defense_check");
        // The defense alarm travels to the server, so the client's push setting is polled until it
        // changes. The server is then checked, and only PVP has turned off; RAID is still on.
        Assert.True(Host.Wait(() => !Net.Instance.GetPushSetting().IsPushEnabled("SETTING_PUSH_PVP")));
        Assert.False(server.Account.PushSettings.Find(s => s.Type_setting == "SETTING_PUSH_PVP").Value);
        Assert.True(server.Account.PushSettings.Find(s => s.Type_setting == "SETTING_PUSH_RAID").Value);
        Assert.False(defense.value);

        // The total switch goes through the platform and is waited for. Once it is off, the raid
        // alarm's button is disabled.
        Host.Tap(buttons, "total_check");
        Assert.True(Host.Wait(() => !GamePrefs.GetBool(PrefId.SETTING_PUSH, true)));
        Assert.False(buttons.GetButton("raid_check").isEnabled);

        // The music switch is tapped as a toggle directly, not through the tab's ButtonHandler.
        Host.Tap(popup.tabs.GetTab<GameSettingTab>().bgmToggle);
        Assert.False(GamePrefs.GetBool(PrefId.SETTING_BGM, true));
        // These prefs outlive the test, so they are put back for the tests that follow.
        GamePrefs.SetBool(PrefId.SETTING_BGM, true);
        GamePrefs.SetBool(PrefId.SETTING_PUSH, true);
        GamePrefs.SetBool(PrefId.SETTING_DEV, true);
    }

    [Fact]
    public void ALanguageChangeRestartsTheGameToTheCityInThatLanguage()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "setting_btn");
        SettingPopup popup = Host.Shown<SettingPopup>();
        var tab = popup.tabs.GetTab<AccountSettingTab>();
        // The popup opens on its game tab, so the account tab's button must be tapped first.
        Host.Tap(tab.tabButton);
        Host.Tap(tab.GetComponent<ButtonHandler>(), AccountSettingTab.LANGUAGE_BUTTON);
        LanguagePopup languages = Host.Shown<LanguagePopup>();
        // Before any change, exactly one language is selected, and it is English.
        Assert.Equal(SystemLanguage.English, languages.iconGrid.GetSelectedDataList<ChannelInfo>().Single().lang);
        EngineLoop.Frame();
        // The cell at (1, 0) picks a language other than the current English.
        Host.Tap(languages.iconGrid.GetCellComponent<LanguageCell>(1, 0));
        try
        {
            Host.Tap(languages.GetButtonObject(LanguagePopup.OK_BUTTON));
            // The language change reloads the game: the download scene comes first, then the city
            // once the lord has arrived.
            Assert.True(Host.Wait(() => Application.loadedLevelName == "download"));
            Assert.True(Host.Wait(() => Application.loadedLevelName == "city" && Net.Instance != null && Net.Instance.GetLord() != null));
            // The OK label now comes back in Korean, which proves the Message tables switched
            // language.
            Assert.Equal("확인", Message.Get("OK"));
        }
        finally
        {
            // Both the stored pref and the loaded tables are reset, so later tests read English
            // text.
            GamePrefs.SetEnum(PrefId.LANG, SystemLanguage.English);
            Message.SetLanguage(SystemLanguage.English);
        }
    }

    [Fact]
    public void ACouponFromTheEventTabIsGoodOnce()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "setting_btn");
        SettingPopup popup = Host.Shown<SettingPopup>();
        var tab = popup.tabs.GetTab<EventSettingTab>();
        Host.Tap(tab.tabButton);
        // The first coupon number that the server holds; its value records whether it has been
        // used.
        string number = server.Account.Coupons.Keys.First();
        tab.couponInput.value = number;
        Host.Tap(tab.GetComponent<ButtonHandler>(), "coupon_btn");
        CouponResultPopup result = Host.Shown<CouponResultPopup>();
        Assert.Equal(Message.Get("COUPON_SUCCESS"), result.detail.text);
        // After a successful redeem, the server marks this coupon as used.
        Assert.True(server.Account.Coupons[number]);

        Host.Tap(result.GetButtonObject("confirm_btn"));
        // The result popup is closed and fully hidden before the second redeem, so the next Shown
        // call finds a fresh showing.
        Assert.True(Host.Wait(() => result.Window.Status == UIPanelStatus.Hidden));
        // The same number is still in the input, so the second try is answered as already used.
        Host.Tap(tab.GetComponent<ButtonHandler>(), "coupon_btn");
        result = Host.Shown<CouponResultPopup>();
        Assert.Equal(Message.Get("COUPON_USED"), result.detail.text);
    }

    // A guest's account is held by its device: the tab offers the code that moves it to another device;
    // that device's code input names the account, and its OK moves the account (the code used up) and
    // restarts the game to sign in anew.
    [Fact]
    public void AGuestMakesACodeToMoveTheAccount()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "setting_btn");
        SettingPopup popup = Host.Shown<SettingPopup>();
        var tab = popup.tabs.GetTab<AccountSettingTab>();
        Host.Tap(tab.tabButton);
        ButtonHandler buttons = tab.GetComponent<ButtonHandler>();
        // A guest has no platform account to connect, so the connect button is disabled.
        Assert.False(buttons.GetButton(AccountSettingTab.CONNECT_BUTTON).isEnabled);

        Host.Tap(buttons, AccountSettingTab.CHANGE_BUTTON);
        ConnectAccountPopup connect = Host.Shown<ConnectAccountPopup>();
        Host.Tap(connect.GetButtonObject(ConnectAccountPopup.GEN_CODE));
        Assert.True(Host.Wait(() => connect.uiSwitch.Is(ConnectAccountPopupType.GenCode)));
        // The generated code is shown in the input, and the server maps it to this account's user
        // id.
        string code = connect.codeInput.value;
        Assert.Equal(server.Account.UserId, server.Account.AccountCodes[code]);

        Host.Tap(connect.GetButtonObject(ConnectAccountPopup.INPUT_CODE));
        // In input mode, OK stays disabled until a code has been entered.
        Assert.False(connect.GetButton(ConnectAccountPopup.OK).isEnabled);
        connect.codeInput.value = code;
        // Setting the value does not enable OK at once, so the test waits for it.
        Assert.True(Host.Wait(() => connect.GetButton(ConnectAccountPopup.OK).isEnabled));

        Host.Tap(connect.GetButtonObject(ConnectAccountPopup.OK));
        // The move asks for confirmation before it runs.
        Host.Tap(Host.Shown<ConfirmPopup>().GetButtonObject(ConfirmPopup.OK));
        MessagePopup moved = Host.Shown<MessagePopup>();
        Assert.Equal(Message.Get("3214"), moved.message.text);
        Host.Tap(moved.GetButtonObject(MessagePopup.OK));
        // The restart lands on the login scene. The server has removed the code, and the client no
        // longer holds an account.
        Assert.True(Host.Wait(() => Application.loadedLevelName == "login"));
        Assert.False(server.Account.AccountCodes.ContainsKey(code));
        Assert.False(QUARIZA.Core.HasAccount);
    }

    [Fact]
    public void AServerPickedFromTheAccountTabRestartsTheGameOnIt()
    {
        // The server name is cleared first, so the check after the pick proves that the tap wrote
        // it.
        GamePrefs.SetString(PrefId.SERVER_NAME, string.Empty);
        Host.Tap(Host.Find<TopMenu>().buttons, "setting_btn");
        SettingPopup popup = Host.Shown<SettingPopup>();
        var tab = popup.tabs.GetTab<AccountSettingTab>();
        Host.Tap(tab.tabButton);
        Host.Tap(tab.GetComponent<ButtonHandler>(), AccountSettingTab.SERVER_BUTTON);
        PlanetServerPopup planets = Host.Shown<PlanetServerPopup>();
        PlanetCell cell = planets.serverGrid.GetCellComponent<PlanetCell>(0, 0);
        Assert.Equal("Local", cell.serverName.text);

        // Tapping the cell restarts the game straight away, with no further confirmation.
        Host.Tap(cell.button);
        Assert.True(Host.Wait(() => Application.loadedLevelName == "download"));
        Assert.Equal("Local", GamePrefs.GetString(PrefId.SERVER_NAME, string.Empty));
        Assert.True(Host.Wait(() => Application.loadedLevelName == "city" && Net.Instance != null && Net.Instance.GetLord() != null));
    }

    // Sign-in beyond the guest: the lord logs out from the account tab; on this Korean device the login
    // scene asks for the terms, then offers the platform (Google) and the guest sign-in. Google's service
    // never signs in here, so the platform sign-in fails and the guest one goes on to the city.
    [Fact]
    public void AfterALogoutTheTermsAndTheSignInsComeBeforeTheCity()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "setting_btn");
        SettingPopup popup = Host.Shown<SettingPopup>();
        var tab = popup.tabs.GetTab<AccountSettingTab>();
        Host.Tap(tab.tabButton);
        // The system language is set to Korean before logging out, so the login scene that follows
        // takes the Korean path with the terms.
        Application.systemLanguage = SystemLanguage.Korean;
        try
        {
            Host.Tap(tab.GetComponent<ButtonHandler>(), AccountSettingTab.LOGOUT_BUTTON);
            ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
            Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
            Assert.True(Host.Wait(() => Application.loadedLevelName == "login"));
            // Logging out drops the client's account, so the login scene offers the sign-ins.
            Assert.False(QUARIZA.Core.HasAccount);

            // The scene's sign-in buttons (scene content) as the host's part.
            ButtonHandler scene = Host.Find<LoginScene>().buttonHandler;
            // The two sign-in buttons are made as children of the scene's handler, and InitButtons
            // registers them by name.
            foreach (string name in new[] { "login_btn_and", "login_btn_guest" })
            {
                new GameObject(name, typeof(UIButton)).transform.parent = scene.transform;
            }
            scene.InitButtons();
            LawPopup terms = Host.Shown<LawPopup>();
            EngineLoop.Frame();
            // Only the first box is ticked, so OK is refused with a message. That message is
            // closed and waited out before the second box is ticked.
            Host.Tap(terms.toggle);
            Host.Tap(terms.GetButtonObject("ok_button"));
            MessagePopup unticked = Host.Shown<MessagePopup>();
            Host.Tap(unticked.GetButtonObject(MessagePopup.OK));
            Assert.True(Host.Wait(() => unticked.Window.Status == UIPanelStatus.Hidden));
            Host.Tap(terms.toggle2);
            Host.Tap(terms.GetButtonObject("ok_button"));
            // With both boxes ticked, OK stores the agreement in the prefs.
            Assert.True(GamePrefs.GetBool(PrefId.AGREEMENT, false));

            // The platform button and the login description appear only once the terms are done,
            // so the test waits for both.
            Assert.True(Host.Wait(() => scene.GetButton("login_btn_and").gameObject.activeSelf && Message.Get("8163") == Host.Find<LoginScene>().loginDesc.text));
            Host.Tap(scene, "login_btn_and");
            MessagePopup failed = Host.Shown<MessagePopup>();
            // The platform sign-in fails with a message and leaves the client without an account.
            Assert.Equal(Message.Get("20"), failed.message.text);
            Assert.False(QUARIZA.Core.HasAccount);
            Host.Tap(failed.GetButtonObject(MessagePopup.OK));

            Host.Tap(scene, "login_btn_guest");
            confirm = Host.Shown<ConfirmPopup>();
            Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
            Assert.True(Host.Wait(() => Application.loadedLevelName == "city" && Net.Instance != null && Net.Instance.GetLord() != null));
            // The guest sign-in reaches the city, and the server records the provider as GUEST.
            Assert.Equal("GUEST", server.Account.ProviderType);
        }
        finally
        {
            // The system language and the message tables are put back, even if an assertion
            // failed.
            Application.systemLanguage = SystemLanguage.English;
            Message.SetLanguage(SystemLanguage.English);
        }
    }

    // The lord asks from the account tab for the account to be deleted: the game quits, and the next login
    // meets the secession popup, whose restore button brings the lord back.
    [Fact]
    public void AnAccountToBeDeletedIsRestoredFromTheSecessionPopup()
    {
        Host.Tap(Host.Find<TopMenu>().buttons, "setting_btn");
        var tab = Host.Shown<SettingPopup>().tabs.GetTab<AccountSettingTab>();
        Host.Tap(tab.tabButton);
        try
        {
            Host.Tap(tab.GetComponent<ButtonHandler>(), "delete_btn");
            ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
            Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
            // The deletion request sets SecessionDue on the server, which is polled until it is
            // set.
            Assert.True(Host.Wait(() => server.Account.SecessionDue != null));
            // Net.Instance is cleared so that the start below begins without the previous
            // session's object.
            Net.Instance = null;
            // The start signs in as a guest, stops at the login scene and allows 60 seconds; Run
            // returns true once that scene is reached.
            var start = new GameStart.Start { server = standIn.Url, guest = true, targetScene = "login", seconds = 60 };
            Assert.True(start.Run());
            SecessionPopup secession = Host.Shown<SecessionPopup>();
            // The deletion is pending and not yet due, so the timeout side of the switch is not
            // shown.
            Assert.False(secession.timeoutSwitch.Is(true));

            Host.Tap(secession.GetButtonObject("restore_btn"));
            Assert.True(Host.Wait(() => Application.loadedLevelName == "download"));
            // Restoring clears SecessionDue on the server before the reload reaches the city.
            Assert.Null(server.Account.SecessionDue);
            Assert.True(Host.Wait(() => Application.loadedLevelName == "city" && Net.Instance != null && Net.Instance.GetLord() != null));
        }
        finally
        {
            // SecessionDue is cleared in any case, so later logins do not meet the secession
            // popup.
            server.Account.SecessionDue = null;
        }
    }

    // Past its unlock and the villains' level, a lord not asked yet is asked at login for a review: five
    // stars lead to the market, and the answer is kept.
    [Fact]
    public void AReviewOfFiveStarsLeadsToTheMarket()
    {
        // This is the server's lord. Changes to it take effect at the next login, which is why the
        // test goes to the city again below.
        MsgLord lord = server.Account.Lord;
        int level = lord.Villains_level;
        // The original level is kept so it can be restored. Setting the level to
        // FIRST_CHECK_LEVEL, adding the unlock and clearing REVIEW_CHECK together make the lord
        // due for the review.
        lord.Villains_level = ReviewPopup.FIRST_CHECK_LEVEL;
        lord.Unlocked_buttons.Add("review_popup");
        GamePrefs.SetBool(PrefId.REVIEW_CHECK, false);
        try
        {
            Host.ToCity(standIn);
            ReviewPopup review = Host.Shown<ReviewPopup>();
            // Close stays disabled until a star has been chosen.
            Assert.False(review.GetButton(PopupBase.BTN_CLOSE).isEnabled);
            Host.Tap(review.GetButtonObject("star4"));
            // Tapping the fifth star lights every star up to it; the first and the last are
            // checked.
            Assert.True(review.star0.value && review.star4.value);
            Host.Tap(review.GetButtonObject(PopupBase.BTN_CLOSE));
            MessagePopup market = Host.Shown<MessagePopup>();
            // The server keeps NONE until the market message has been answered.
            Assert.Equal("NONE", server.Account.StatusReview);
            Host.Tap(market.GetButtonObject(MessagePopup.OK));
            Assert.True(Host.Wait(() => !review.IsVisible()));
            Assert.Equal("ACCEPTED", server.Account.StatusReview);
        }
        finally
        {
            // The level and the unlock are put back so that later logins do not ask for a review.
            lord.Villains_level = level;
            lord.Unlocked_buttons.Remove("review_popup");
        }
    }
}
