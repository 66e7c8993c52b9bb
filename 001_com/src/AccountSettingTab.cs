/*
 * Drives the account tab of a settings popup. Button callbacks wired in Init open popups or start
 * asynchronous account calls, and SetContents sets labels and button states from the current link
 * status. Account and Facebook linking go through Core, with NetSyncBlocker shown until the reply
 * arrives, then open a message popup and mostly call Refresh, which also runs on the
 * language.changed event. The isFacebookLinked flag is written by SetContents and by the link and
 * unlink replies, and OnFacebook reads it to choose between linking and unlinking. A successful
 * account link or server pick stores a GamePrefs value and then calls
 * Initializer.Instance.Dispose.
 */
using System;
using UnityEngine;
using QUARIZA;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class AccountSettingTab : UITab{
    static readonly valvanor.log.Loggerx log = valvanor.log.LogManager.GetLogger(typeof(AccountSettingTab));
    /// <summary>
    /// Names the ButtonHandler callbacks are keyed by; CONNECT_BUTTON gets no callback in Init and
    /// is wired to OnPlatform only in SetContents.
    /// </summary>
    public const string LOGOUT_BUTTON = "logout_btn";
    public const string LANGUAGE_BUTTON = "lang_btn";
    public const string SERVER_BUTTON = "server_btn";
    public const string FACEBOOK_BUTTON = "facebook_btn";
    public const string CONNECT_BUTTON = "connect_btn";
    public const string CHANGE_BUTTON= "change_btn";
    public const string REFRESH_BUTTON = "refresh_btn";
    public const string DISABLE_BUTTON = "disable_btn";
    public UILabel serverName;
    public UILabel connectLabel;
    public UILabel connectBtnLabel;
    public UILabel facebookBtnLabel;
    public UILabel disableBtnLabel;
    public GameObject iconGoogle;
    public GameObject iconGameCenter;
    /// <summary>
    /// Copied from the containing SettingPopup in GetContents; SetContents reads its id.
    /// </summary>
    private QUARIZA.Friend userInfo;

    /// <summary>
    /// Mirrors CanUseSocial("FACEBOOK") as last seen; OnFacebook links when it is false and unlinks
    /// when it is true.
    /// </summary>
    private bool isFacebookLinked;

    protected override void Init() {
        var handler = GetComponent<ButtonHandler>();
        handler.AddCallback(LANGUAGE_BUTTON, OnLanguageButton);
        handler.AddCallback(SERVER_BUTTON, OnServer);
        handler.AddCallback(LOGOUT_BUTTON, OnLogout);
        handler.AddCallback(CHANGE_BUTTON, OnConnect);
        handler.AddCallback(FACEBOOK_BUTTON, OnFacebook);
        handler.AddCallback(REFRESH_BUTTON, OnRefresh);
        handler.AddCallback(DISABLE_BUTTON, OnDisableBtn);
        // SetContents may later disable CHANGE_BUTTON again when no account is linked.
        handler.GetButton(LANGUAGE_BUTTON).isEnabled = true;
        handler.GetButton(CHANGE_BUTTON).isEnabled = true;
        RegisterEvent("language.changed", Refresh);
    }
    private void OnConnect()
    {
		ConnectAccountPopup.Open();
    }


    /// <summary>
    /// Only reachable while the account is unlinked, since SetContents attaches it to
    /// CONNECT_BUTTON in that branch alone.
    /// </summary>
    private void OnPlatform()
    {
        LinkAccount(this, Refresh);
    }

    /// <summary>
    /// Static, so it needs no tab instance: blockerKey pairs the ShowDP and Hide calls, and
    /// callback runs after the reply has been handled.
    /// </summary>
    public static void LinkAccount(object blockerKey, Action callback)
    {
        NetSyncBlocker.ShowDP(blockerKey);
        // The provider name is fixed, and on success this same string is stored under
        // PrefId.PROVIDER before the Initializer is disposed.
        var provider_real = "GOOGLE";
        Core.LinkAccount(provider_real, (r) =>
        {
            NetSyncBlocker.Hide(blockerKey);
            if (r.status == Status.Success)
            {
                MessagePopup.OpenMessage("4", "3214");
                config.ex.GamePrefs.SetString(PrefId.PROVIDER, provider_real);
                Initializer.Instance.Dispose();
            }
            else if (r.status == Status.AlreadyLinked)
            {
                // For AlreadyLinked, r.data holds the other account's id; its name is looked up
                // for the confirm popup, and if that lookup fails the raw id is shown instead.
                Net.Instance.GetDPAccountInfo(r.data,
                    (res)=> { OpenChangeAccountPopup(res.Name); },
                    (c,m,mc)=> { OpenChangeAccountPopup(r.data); });
            }
            else if (r.status == Status.ProviderDuplicated)
            {
                MessagePopup.OpenMessage("4", "3216");
            }
            else
            {
                MessagePopup.OpenMessage("4","3323");
                Debug.LogError(r.message);
            }
            // Reached from every status branch.
            callback.Call();
        });
    }

    /// <summary>
    /// Two confirmations in a row, the first naming the other account and the second the current
    /// lord; only OK on both leads to LoginAccountProcess.Logout.
    /// </summary>
    static void OpenChangeAccountPopup(string id)
    {
        ConfirmPopup.OpenMessage("4", Message.Get("3215", id), "OK", p =>
        {
            if (p.GetClickedButton() == "ok_button")
            {
                ConfirmPopup.OpenMessage("4", Message.Get("3349", Net.Instance.GetLord().Name), "OK", p2 =>
               {
                   if (p2.GetClickedButton() == "ok_button")
                   {
                       LoginAccountProcess.Logout();
                   }
               });
            }
        });
    }


    void OnLanguageButton()
    {
        LanguagePopup.Open();
    }

    /// <summary>
    /// Closing the server popup without a picked planet changes nothing; a pick stores its name as
    /// SERVER_NAME and disposes the Initializer.
    /// </summary>
    void OnServer()
    {

		
		Net.Instance.GetPlanetList(res =>
		                           {
			PlanetServerPopup.closable = true;
			
			PlanetServerPopup.Open(res,
				p =>
				{
					if (p.GetPlanet() != null)
					{
						config.ex.GamePrefs.SetString(PrefId.SERVER_NAME, p.GetPlanet().Name);
						Initializer.Instance.Dispose();
					}
			});
                           });
    }


    void OnDeleteButton(){
        Net.Instance.GetSecessionInfo (info => {
            // Complete_suspend_time is scaled by 10,000,000 before formatting, e.g. 3600 becomes
            // 36,000,000,000.
            var leftTime = TimeUtil.ToHumanText (info.Complete_suspend_time * 10000000L);
            var message = Message.Get ("5882", leftTime);
            ConfirmPopup.OpenRaw (Message.Get ("WARNING"), message, Message.Get ("OK"), p => {
                if(!p.IsOk()) {
                    return;
                }
                Net.Instance.SecessionStart (res => {
                    // A completion time already reached (time left zero or less) deletes the
                    // account at once; otherwise the game quits.
                    if(LocalTime.LocalTimeToTimeLeft(res.Complete_available_in) <= 0) {
                        SecessionPopup.DeleteAccount ();
                    } else {
                        SystemMenu.QuitGame ();
                    }
                    return;
                });
                return;
            });
        });
    }

    /// <summary>
    /// After the first OK, a linked provider is signed out of its third-party session and logged
    /// out at once, while an unlinked account must pass a second confirmation first.
    /// </summary>
    void OnLogout()
    {
        ConfirmPopup.OpenMessage("SYSTEM", Message.Get("1930", Net.Instance.GetLord().Name), "OK", popup =>
        {
            if (popup.GetClickedButton() == "ok_button")
            {
                var prvd = QUARIZAEx.GetProvider();
                if (!Core.IsLinked(prvd))
                {
                    ConfirmPopup.OpenMessage("SYSTEM", Message.Get("3349", Net.Instance.GetLord().Name), "OK", popup2 =>
                {
                    if (popup2.GetClickedButton() == "ok_button")
                    {
                        LoginAccountProcess.Logout();
                    }
                });
                }
                else
                {
                    Core.ThirdPartyLogout(prvd);
                    LoginAccountProcess.Logout();
                }
            }
        });
    }

    void OnFacebook()
    {
        if (!isFacebookLinked)
        {
            LinkFacebook(false);
        }
        else
        {
            NetSyncBlocker.ShowDP(this);
            // The flag is set from the reply: false after a successful unlink, true on any
            // failure, and Refresh runs in both cases.
            Core.UnlinkSocial("FACEBOOK", r =>
            {
                NetSyncBlocker.Hide(this);
                if (r.status == Status.Success)
                {
                    MessagePopup.OpenMessage("4", "3312");
                    this.isFacebookLinked = false;
                    Refresh();
                }
                else
                {
                    MessagePopup.OpenMessage("4", "3313");
                    this.isFacebookLinked = true;
                    Refresh();
                }
            });
        }
        
    }

    /// <summary>
    /// Does nothing when Facebook is already usable. ProviderDuplicated and AlreadyLinked ask for
    /// confirmation and on OK retry with overwrite true; the retry reaches the same branches, so
    /// another conflict asks again.
    /// </summary>
    private void LinkFacebook(bool overwrite)
    {
        if(!Core.CanUseSocial("FACEBOOK"))
        {
            NetSyncBlocker.ShowDP(this);
            Core.LinkSocial("FACEBOOK", overwrite, r =>
            {
                NetSyncBlocker.Hide(this);
                if(r.status == Status.Success)
                {
                    isFacebookLinked = true;
                    MessagePopup.OpenMessage("4", "3311");
                    Refresh();
                }
                else if (r.status == Status.ProviderDuplicated)
                {
                    isFacebookLinked = false;
                    Refresh();
                    ConfirmPopup.OpenMessage("4", "3233", "OK", p =>
                    {
                        if (p.GetClickedButton() == "ok_button")
                        {
                            LinkFacebook(true);
                        }
                    });
                }
                else if (r.status == Status.AlreadyLinked)
                {
                    isFacebookLinked = false;
                    Refresh();
                    ConfirmPopup.OpenMessage("4", "3234", "OK", p =>
                    {
                        if (p.GetClickedButton() == "ok_button")
                        {
                            LinkFacebook(true);
                        }
                    });
                }
                else
                {
                    isFacebookLinked = false;
                    MessagePopup.OpenMessage("4", "19");
                    log.Warn(r.status.ToString());
                    Refresh();
                }
            });
            

        }
    }

    void OnDisableBtn()
    {
        Notice.ShowNotice("6195");
    }
    void OnRefresh()
    {
        Net.Instance.SyncDPFriends();
    }

    /// <summary>
    /// When no SettingPopup contains the tab, userInfo keeps its previous value; callback runs
    /// either way.
    /// </summary>
    protected override void GetContents(object seed, Action callback)
    {
        var popup = GetContainer<SettingPopup>();
        if(popup != null)
        {
            this.userInfo = popup.userInfo;
        }
        callback.Call();
    }

    protected override void SetContents()
    {
        // Falls back to Core.UserID when the entry has no id, then keeps only the part before the
        // first dot, e.g. "123.abc" becomes "123"; an id without a dot is kept whole.
        var id = userInfo.id.IsEmpty()? Core.UserID : userInfo.id;
        if(id.IsEmpty() == false)
        {
            int i = id.IndexOf('.');
            if(i >= 0)
            {
                id = id.Substring(0, i);
            }
        }
        // Google, Game center 추가
        if (RuntimePlatformEx.IsIOS(core.ex.Platform.platform))
        {
            // Exactly one of the two provider icons is active: Game Center on iOS, Google
            // elsewhere.
            connectLabel.SetMessage("6200");
            iconGameCenter.SetActive(true);
            iconGoogle.SetActive(false);
        }
        else
        {
            connectLabel.SetMessage("6199");
            iconGameCenter.SetActive(false);
            iconGoogle.SetActive(true);
        }



        // The stored provider's link state picks the layout: linked shows the Facebook button and
        // disables CONNECT, unlinked hides Facebook, shows DISABLE and wires CONNECT to
        // OnPlatform.
        var isLinked = Core.AccountInfo.IsLinked(QUARIZAEx.GetProvider());
        if(isLinked)
        {
            buttons.GetButton(CONNECT_BUTTON).isEnabled = false;
			connectBtnLabel.SetMessage("2983");
            buttons.GetButton(DISABLE_BUTTON).SetActiveEx(false);
            buttons.GetButton(FACEBOOK_BUTTON).SetActiveEx(true);
            this.buttons.GetButton(FACEBOOK_BUTTON).isEnabled = true;
            this.buttons.GetButton(CHANGE_BUTTON).isEnabled = true;
            // REFRESH, which triggers a friend sync, is enabled only while Facebook is usable.
            var isFBLinked = Core.CanUseSocial("FACEBOOK");
            if(isFBLinked)
            {
                this.buttons.GetButton(REFRESH_BUTTON).isEnabled = true;
                facebookBtnLabel.SetMessage("2983");
                this.isFacebookLinked = true;
            }
            else
            {
                this.buttons.GetButton(REFRESH_BUTTON).isEnabled = false;
                facebookBtnLabel.SetMessage("6194");
                this.isFacebookLinked = false;
            }
        }
        else
        {
            buttons.GetButton(CONNECT_BUTTON).isEnabled = true;
            buttons.SetCallback(CONNECT_BUTTON, OnPlatform);
            // Replaces the platform-specific text set above, while the icon choice stays.
            connectLabel.SetMessage("6201");
			connectBtnLabel.SetMessage("6194");
            buttons.GetButton(DISABLE_BUTTON).SetActiveEx(true);
			disableBtnLabel.SetMessage("2775");
            buttons.GetButton(FACEBOOK_BUTTON).SetActiveEx(false);
            this.buttons.GetButton(DISABLE_BUTTON).isEnabled = true;
            this.buttons.GetButton(REFRESH_BUTTON).isEnabled = false;
            this.buttons.GetButton(CHANGE_BUTTON).isEnabled = false;
            this.isFacebookLinked = false;
        }

        // The current language is looked up by its text key; the button is active only for a valid
        // language, and its cell shows the row's name.
        var lang = ChannelTable.Instance.GetRow(LanguagePopup.GetLanguage().ToString());
        var langBtn = buttons.GetButton(LANGUAGE_BUTTON);
        langBtn.SetButtonActive(LanguagePopup.IsValidLanguage(lang.lang));
        var cell = langBtn.GetComponent<LanguageCell>();
		cell.langName.SetText(lang.name);

        // Shows the saved SERVER_NAME, or an empty string when none was stored.
        this.serverName.SetText(config.ex.GamePrefs.GetString(PrefId.SERVER_NAME, string.Empty));
    }

    protected override void PreOpen()
    {
    }

    protected override void PostClose()
    {
    }
}
