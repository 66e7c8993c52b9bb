/*
 * Builds the game settings tab inside SettingPopup and keeps its toggles in step with three
 * sources: local GamePrefs, the QUARIZA core agreement and push state, and the server push-setting
 * list from Net. Init wires each control to a handler and registers OnPushChange for the
 * "push.changed" event. Each handler writes its own source and then either sets the toggle itself
 * or calls OnPushChange to re-read everything. When master push is off, OnPushChange disables the
 * four sub-alarm buttons and greys them out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.asset;
using Pref = global::PrefId;
using valvanor.ngui;
using QUARIZA;
using com.evlalix.network;
[RequireComponent(typeof(ButtonHandler))]
public class GameSettingTab : UITab
{
    /// <summary>
    /// Button ids resolved through the inherited buttons handler. GetToggle uses the same id to
    /// find the UIToggle under that button, so each id must match a button in the tab's hierarchy.
    /// </summary>
    const string ALL = "total_check";
    const string DEVELOP_ALARM = "devel_check";
    const string PERSUADE_ALARM = "persu_check";
    const string DEFENSE_ALARM = "defense_check";
    const string RAID_ALARM = "raid_check";
    const string OCCUPY_ALARM = "occupyAlarm";
    const string CS = "cs_btn";
    const string TERM = "term_btn";

    // account
    public UIDragToggleTexture bgmToggle;
    public UIDragToggleTexture effectToggle;
    public UIDragToggleTexture adToggle;
    public UIDragToggleTexture adNightToggle;
    public UIButton btnCbt;

    /// <summary>
    /// Forwards both get and set to the containing SettingPopup, which fills the value in its
    /// GetContents. OnSocialToggle reads it, edits it and writes it back through this property.
    /// </summary>
    QUARIZA.Friend userInfo
    {
        get { return GetContainer<SettingPopup>().userInfo; }
        set { GetContainer<SettingPopup>().userInfo = value; }
    }
    protected override void Init()
    {
        // OnPushChange is called once here as well as registered for the event, so the toggles
        // show the current state before any event arrives.
        RegisterEvent("push.changed", OnPushChange);
        OnPushChange();
        bgmToggle.onChange += OnBgm;
        effectToggle.onChange += OnEffect;
        // The ad toggle takes a handler with a completion callback instead of onChange, so its
        // final value is set only after the agreement request answers.
        adToggle.handler = OnAdToggle;
        buttons.AddCallback(ALL, ToggleAll);
		buttons.SetCallback(CS, ShowCs);
        buttons.SetCallback(TERM, OnTerms);
        // The develop and persuade alarms are stored only in local prefs. The defense and raid
        // alarms go through the server push setting under the given keys.
        buttons.AddCallback(DEVELOP_ALARM, ()=>TogglePref(Pref.SETTING_DEV, DEVELOP_ALARM));
        buttons.AddCallback(PERSUADE_ALARM, ()=>TogglePref(Pref.SETTING_PERSUADE, PERSUADE_ALARM));
        buttons.AddCallback(DEFENSE_ALARM, ()=>SetPush("SETTING_PUSH_PVP", DEFENSE_ALARM));
        buttons.AddCallback(RAID_ALARM, ()=>SetPush("SETTING_PUSH_RAID", RAID_ALARM));
        btnCbt.SetCallback(OnCbt);
    }
    /// <summary>
    /// The screen never sleeps if turnOn is true or the SETTING_SCREEN_SLEEP pref is set (default
    /// false). Example: turnOn false with the pref true gives NeverSleep, and both false gives the
    /// system setting.
    /// </summary>
    static public void SetScreenTimeout(bool turnOn)
    {
        bool useWaitLock = config.ex.GamePrefs.GetBool(Pref.SETTING_SCREEN_SLEEP, false);
        Screen.sleepTimeout = (turnOn || useWaitLock) ? SleepTimeout.NeverSleep : SleepTimeout.SystemSetting;
    }

    void OnBgm(bool b)
    {
        config.ex.GamePrefs.SetBool(Pref.SETTING_BGM, b);
        AudioBridge.Play(b ? AudioEvent.bgm_on : AudioEvent.bgm_off, "bgm");
    }

    /// <summary>
    /// Shows a blocker keyed by this tab while the agreement is sent. On reply it sets the toggle
    /// to b and calls callback without checking r's status. Switching ads off also clears the
    /// night-ad toggle.
    /// </summary>
    private void OnAdToggle(bool b, Action<bool> callback)
    {
        NetSyncBlocker.ShowDP(this);
        QUARIZA.Core.Agreement(true, b, delegate(QUARIZA.Result r)
        {
            NetSyncBlocker.Hide(this);
            adToggle.value = b;
            callback(b);
            if (!b)
            {
                adNightToggle.value = b;
            }
        });
    }

    private void OnAdNightToggle(bool b, Action<bool> callback)
    {
    }

    /// <summary>
    /// Returns without calling callback when no social type is known. On OK with non-empty data,
    /// the data is parsed as "blocked". A parse failure leaves blocked false, so messages count as
    /// allowed. userInfo and all toggles are then refreshed before callback gets the allowed value.
    /// </summary>
    private void OnSocialToggle(bool b, Action<bool> callback)
    {
        string social = QUARIZAEx.GetSocialType();
        if (string.IsNullOrEmpty(social))
        {
            return;
        }
        NetSyncBlocker.ShowDP(this);
        QUARIZA.Core.SocialMessageBlockDialogShow(social, (QUARIZA.Result res) =>
        {
            NetSyncBlocker.Hide(this);
            if (res.status == QUARIZA.Status.OK && !StringEx.IsEmpty(res.data))
            {
                bool blocked = false;
                bool.TryParse(res.data, out blocked);
                QUARIZA.Friend info = userInfo;
                info.isAllowedMsg = !blocked;
                userInfo = info;
                OnPushChange();
                callback(!blocked);
            }
        });
    }

    void OnEffect(bool b)
    {
        config.ex.GamePrefs.SetBool(Pref.SETTING_SFX, b);
        AudioBridge.Play(b ? AudioEvent.effect_on : AudioEvent.effect_off, "sfx");
    }

    void OnTerms()
    {
        PlatformBridge.Inst.OpenFAQ();
    }

    /// <summary>
    /// The toggle is flipped first and its new value is what gets stored, so these two steps must
    /// stay in this order.
    /// </summary>
    void TogglePref(string pref, string buttonId)
    {
        UIToggle toggle = GetToggle(buttonId);
        toggle.value = !toggle.value;
        config.ex.GamePrefs.SetBool(pref, toggle.value);
    }

    /// <summary>
    /// Flips the toggle and calls the server only when the new value differs from the server's
    /// current list. OnPushChange is passed as the completion so the toggles re-sync from the
    /// updated list.
    /// </summary>
    void SetPush(string type, string id)
    {
        UIToggle toggle = GetToggle(id);
        toggle.value = !toggle.value;
        if (toggle.value != Net.Instance.GetPushSetting().IsPushEnabled(type))
        {
            Net.Instance.SetPushSetting(type, toggle.value, OnPushChange);
        }
    }

    /// <summary>
    /// Picks a message id by allow. The overload below formats it with today's short date and shows
    /// it as a notice.
    /// </summary>
    public static void ShowAdMessage(bool allow)
    {
        ShowAdMessage(allow ? "5787" : "5788");
    }

    public static void ShowAdNightMessage(bool allow)
    {
        ShowAdMessage(allow ? "6084" : "6085");
    }

    public static void ShowAdMessage(string msgFormat)
    {
        string msg = Message.Get(msgFormat, DateTime.Now.ToShortDateString());
        Notice.ShowRawText(msg, 1, true);
    }

    void ShowCs()
    {
        PlatformBridge.Inst.OpenCustomServiceView();
    }

    /// <summary>
    /// The target is the inverse of the master toggle. SETTING_PUSH is written and the toggles
    /// refreshed only when QUARIZA reports OK; on failure an error popup opens and the pref stays
    /// unchanged.
    /// </summary>
    void ToggleAll()
    {
        UIToggle allToggle = GetToggle(ALL);
        NetSyncBlocker.ShowDP(this);
        bool b = !allToggle.value;
        NetSyncBlocker.ShowDP(this);
        QUARIZA.Core.SetPushNotifications(b, (QUARIZA.Result r) =>
        {
            NetSyncBlocker.Hide(this);
            if (r.status == QUARIZA.Status.OK)
            {
                config.ex.GamePrefs.SetBool(Pref.SETTING_PUSH, b);
                OnPushChange();
            }
            else
            {
                MessagePopup.OpenMessage("4", "19");
            }
        });
    }

    /// <summary>
    /// There is nothing to load, so the callback runs at once and SetContents does the full
    /// refresh.
    /// </summary>
    protected override void GetContents(System.Object seed, Action callback)
    {
        ActionEx.Call(callback);
    }

    protected override void SetContents()
    {
        OnPushChange();
    }

    protected override void PreOpen()
    {

    }

    protected override void PostClose()
    {

    }

    /// <summary>
    /// Reads every control from its stored source. BGM, SFX, push, develop and persuade default to
    /// true when unset. Defense and raid come from the server push list.
    /// </summary>
    void OnPushChange()
    {
        List<MsgPushSetting> setting = Net.Instance.GetPushSetting();
        bgmToggle.Init(config.ex.GamePrefs.GetBool(Pref.SETTING_BGM, true));
        effectToggle.Init(config.ex.GamePrefs.GetBool(Pref.SETTING_SFX, true));
        adToggle.Init(QUARIZA.Core.AdvertiseAgreement);
        adNightToggle.Init(QUARIZA.Core.NightAdvertiseAgreement);
        bool allow = config.ex.GamePrefs.GetBool(Pref.SETTING_PUSH, true);
        UIToggle allToggle = GetToggle(ALL);
        allToggle.value = allow;
        GetToggle(DEVELOP_ALARM).value = config.ex.GamePrefs.GetBool(Pref.SETTING_DEV, true);
        GetToggle(PERSUADE_ALARM).value = config.ex.GamePrefs.GetBool(Pref.SETTING_PERSUADE, true);
        GetToggle(DEFENSE_ALARM).value = setting.IsPushEnabled("SETTING_PUSH_PVP");
        GetToggle(RAID_ALARM).value = setting.IsPushEnabled("SETTING_PUSH_RAID");
        // The shader is chosen once from the master setting: colored when push is allowed,
        // grayscale otherwise. Only the four sub-alarms get isEnabled and the shader; the master
        // toggle stays usable so push can be turned back on.
        Shader s = allow ? Shader.Find("Unlit/Transparent Colored") : Shader.Find("Unlit/Transparent Colored Grayscale");
        foreach (var b in new string[] {
            DEVELOP_ALARM,
            PERSUADE_ALARM,
            DEFENSE_ALARM,
            RAID_ALARM })
        {
            buttons.GetButton(b).isEnabled = allow;
            UIToggle toggle = GetToggle(b);
            toggle.activeSprite.shader = s;
        }
    }

    /// <summary>
    /// Finds the button object by id, then the first UIToggle in its children.
    /// </summary>
    UIToggle GetToggle(string buttonId)
    {
        GameObject button = buttons.GetButtonObject(buttonId);
        return button.GetComponentInChildrenEx<UIToggle>();
    }

    void OnCbt()
    {
    }
}
