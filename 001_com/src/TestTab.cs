/*
 * Debug tools tab. In debug builds it wires buttons for bulk hero and equipment picks, an arena
 * attack, robot and navigator popups and a build info popup; otherwise it hides its tab button.
 * The screen sleep and power save toggles load from GamePrefs and save back to it. Bulk picks run
 * from Update: a button sets a counter, and Update sends a request only while the matching static
 * idle flag is true. Each response sets the flag again, so requests go out one at a time until the
 * counter reaches zero or an error sets it to -1.
 */
using System;
using UnityEngine;
using System.Text;
using LitJson;
using System.Collections.Generic;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class TestTab : UITab {
    public const string SCREEN_SLEEP = "screen_check";
    public const string POWER_SAVE = "power_save_check";
    public const string NAVI_TEST = "navi_test_btn";
    private Downloader downloader;
    public UILabel pickLabel;
    public UILabel pickLabelEquip;

    /// <summary>
    /// -1 means stopped; Update acts only while the count is above zero.
    /// </summary>
    private int pickCount = -1;
    private int pickEquipmentCount = -1;
    public static bool idle = true;
    public static bool idleEquip = true;

    protected override void Init() {
        if (core.ex.Platform.isDebug) {
            buttons.SetCallback("no_tutorial_button", NoTutorial);
            buttons.SetCallback("pick_button", PickHeroes);
            buttons.SetCallback("robot", OpenRobotPopup);
            buttons.SetCallback("pick_equip_button", PickEquipments);
            buttons.SetCallback("old_arena_button", OldArena);
            buttons.SetCallback("info_btn", Info);
            buttons.SetCallback(SCREEN_SLEEP, ToggleScreenSleep);
            buttons.SetCallback(POWER_SAVE, TogglePowerSave);
            buttons.SetCallback(NAVI_TEST, OpenTestNavi);
        } else {
            tabButton.gameObject.SetActive(false);
        }
        // The toggles are set from prefs in both debug and non-debug builds.
        GetToggle(SCREEN_SLEEP).value = config.ex.GamePrefs.GetBool(PrefId.SETTING_SCREEN_SLEEP);
        GetToggle(POWER_SAVE).value = config.ex.GamePrefs.GetBool(PrefId.SETTING_POWER_SAVE);
    }

    private UIToggle GetToggle(string buttonId) {
        return buttons.GetButtonObject(buttonId).GetComponentInChildrenEx<UIToggle>();
    }
    private void TogglePref(string pref, string buttonId) {
        UIToggle toggle = GetToggle(buttonId);
        // The shown state is flipped first and that new value is what gets saved.
        toggle.value = !toggle.value;
        config.ex.GamePrefs.SetBool(pref, toggle.value);
    }
    private void ToggleScreenSleep() {
        TogglePref(PrefId.SETTING_SCREEN_SLEEP, SCREEN_SLEEP);
        // The screen timeout is applied only after the pref has been saved.
        GameSettingTab.SetScreenTimeout(true);
    }
    private void TogglePowerSave() {
        TogglePref(PrefId.SETTING_POWER_SAVE, POWER_SAVE);
    }

    private void OpenTestNavi() {
        NavigatorPopup.OpenActionTest(null);
    }

    protected override void PreOpen() {
    }

    protected override void PostClose() {
    }

    protected override void GetContents(object seed, Action callback) {
        callback();
    }

    protected override void SetContents() {

    }



    private void NoTutorial() {
    }

    void Update () {
        if (pickCount > 0 && idle) {
            Pick();
        }
        if (pickEquipmentCount > 0 && idleEquip) {
            PickEquipment();
        }
    }

    void PickHeroes () {
        // A count of 100 means up to 100 purchases in a row, each waiting for the one before.
        pickCount = 100;
        idle = true;
    }

    void PickEquipments () {
        pickEquipmentCount = 30;
        idleEquip = true;
    }

    void Info () {
        OpenSecretPopup();
    }

    void OldArena () {
        Net.Instance.RefreshArena((a) => {
            MsgArenaBattleRequest req = new MsgArenaBattleRequest();
            req.Hero_ids = Net.Instance.GetAlert().GetCityDefenders().ConvertAll(h => h.Id);
            req.Slot_ids = new List<int>();
            for (int i = 0; i < req.Slot_ids.Count; i++) {
                req.Slot_ids[i] = i;
            }
            Net.Instance.AttackArena(req, res => {
                BattleScene.Load(null, res.Report);
            }, (c, m, c2) => {
                MessagePopup.Open("error", m, "OK");
            }); 
        }, null);
    }

    void OpenRobotPopup () {
        RobotPopup.Open(null);
    }

    void Pick () {
        idle = false;
        pickLabel.text = pickCount.ToString();
        Net.Instance.GetShopInfo(res => {
            // Shop info is fetched fresh for each purchase, and the first pick in it is bought.
            Net.Instance.BuyHero(res.Picks[0], r => {
                pickCount--;
                idle = true;
            }, (c, m,c2) => {
                pickCount = -1;
                idle = true;
            });
        }, null);
    }

    void PickEquipment () {
        idleEquip = false;
        pickLabelEquip.text = pickEquipmentCount.ToString();
        Net.Instance.GetShopInfo(res => {
            // Only the first EQUIP pick is bought. If there is none, idleEquip stays false and
            // Update sends no more equipment requests while the count stays positive.
            foreach (MsgPick p in res.Picks) {
                if (p.Type_pick == "EQUIP") {
                    Net.Instance.BuyHero(p, r => {
                        pickEquipmentCount--;
                        idleEquip = true;
                    }, (c, m,c2) => {
                        pickEquipmentCount = -1;
                        idleEquip = true;
                    });
                    break;
                }
            }
        }, null);
    }

    public static void OpenSecretPopup () {
        // BUILD_TIME is read as ticks and shown as month, day, hour and minute.
        DateTime dt = new DateTime(BuildConfig.BUILD_TIME);
        string buildTimeStr = dt.ToString("MMddTHHmm");
        PlatformBridge.Inst.GetResourceVersion(ver => {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Build time: {0}\n", buildTimeStr);
            TextAsset assets = Resources.Load("build_config") as TextAsset;
            sb.AppendFormat("Address: {0}\n", Net.Instance.GetAddress());
            sb.AppendFormat("CDN:{0}\n", Cdn.Path);
            sb.AppendFormat("Res: {0}\n", ver);
            sb.AppendFormat("In review: {0}\n", PlatformBridge.inReview);
            // The build_config text asset is appended as UTF-8 text after the runtime values.
            sb.Append(Encoding.UTF8.GetString(assets.bytes)).AppendLine();
            sb.Append(core.ex.Platform.Config.ToString()).AppendLine();
            MessagePopup.Open("INFO", sb.ToString(), "OK");
        });
    }

    /// <summary>
    /// Scans from the end and returns the last non-empty line, so "a\nb\n\n" gives "b"; an input
    /// with no non-empty line gives an empty string.
    /// </summary>
    public static string GetLastLine (string s) {
        string[] lines = s.SplitEx('\n');
        for (int n = lines.Length-1; n >= 0; n--) {
            if (lines[n].IsNotEmpty()) {
                return lines[n];
            }
        }
        return String.Empty;
    }

}
