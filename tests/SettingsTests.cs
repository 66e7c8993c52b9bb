using config.ex;
using com.evlalix.network;
using UnityEngine;
using valvanor.ngui;
using Xunit;

// The settings: the settings popup opens on its game tab, whose toggles keep sound in the game's prefs and send a push
// alarm to the server stand-in, which keeps it on the account.
[Collection("UnityEngine")]
public class SettingsTests
{
    readonly GameServer.Server server;

    public SettingsTests(StandIn standIn)
    {
        EngineLoop.Reset();
        Net.Instance = null;
        server = standIn.Server;
    }

    /// <summary>The tab's prefab parts that the blank placeholder lacks: its alarm buttons, each holding a toggle.</summary>
    static GameSettingTab MakeTab(UITabHandler tabs)
    {
        var tab = (GameSettingTab)EngineLoop.CreatePlaceholder("game_tab", typeof(GameSettingTab), tabs.transform);
        foreach (string name in new[] { "total_check", "devel_check", "persu_check", "defense_check", "raid_check" })
        {
            var button = new GameObject(name);
            button.AddComponent<UIButton>();
            button.transform.SetParent(tab.transform, false);
            var toggle = new GameObject("toggle").AddComponent<UIToggle>();
            toggle.activeSprite = toggle.gameObject.AddComponent<UISprite>();
            toggle.transform.SetParent(button.transform, false);
        }
        tab.GetComponent<ButtonHandler>().InitButtons();
        return tab;
    }

    [Fact]
    public void ThePlayerTurnsOffTheMusicAndTheDefenseAlarm()
    {
        StoreTests.LogIn(server);
        GamePrefs.SetBool(PrefId.SETTING_BGM, true);
        GamePrefs.SetBool(PrefId.SETTING_PUSH, true);
        var manager = (PopupManager)EngineLoop.CreatePlaceholder("PopupManager", typeof(PopupManager));
        var popup = (SettingPopup)manager.GetInstance(typeof(SettingPopup).Name);
        GameSettingTab tab = MakeTab(popup.tabs);
        PopupManager.Open<SettingPopup>(null, null);
        Assert.True(EngineLoop.RunFrames(300, popup.IsVisible));
        UIToggle defense = tab.GetComponent<ButtonHandler>().GetButtonObject("defense_check").GetComponentInChildren<UIToggle>();
        Assert.True(tab.bgmToggle.value);
        Assert.True(defense.value);

        tab.bgmToggle.value = false;
        Assert.False(GamePrefs.GetBool(PrefId.SETTING_BGM, true));

        UICamera.Notify(tab.GetComponent<ButtonHandler>().GetButtonObject("defense_check"), "OnClick", null);
        StoreTests.Wait(() => !Net.Instance.GetPushSetting().IsPushEnabled("SETTING_PUSH_PVP"));
        Assert.False(server.Account.PushSettings.Find(s => s.Type_setting == "SETTING_PUSH_PVP").Value);
        Assert.False(Net.Instance.GetPushSetting().IsPushEnabled("SETTING_PUSH_PVP"));
        Assert.False(defense.value);
        Assert.True(server.Account.PushSettings.Find(s => s.Type_setting == "SETTING_PUSH_RAID").Value);

        // The master switch goes through the platform; with it off the alarms can't be touched.
        UICamera.Notify(tab.GetComponent<ButtonHandler>().GetButtonObject("total_check"), "OnClick", null);
        StoreTests.Wait(() => !GamePrefs.GetBool(PrefId.SETTING_PUSH, true));
        Assert.False(GamePrefs.GetBool(PrefId.SETTING_PUSH, true));
        Assert.False(tab.GetComponent<ButtonHandler>().GetButton("raid_check").isEnabled);
        GamePrefs.SetBool(PrefId.SETTING_PUSH, true);
        GamePrefs.SetBool(PrefId.SETTING_BGM, true);
    }
}
