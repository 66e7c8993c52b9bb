/*
 * Shows the outcome of a raid and its rewards. Open wraps the two server responses in a RaidData
 * that arrives as the seed in GetContents. SetContents picks the flee, lose or win state and its
 * text from the raid info's status and result. It then lists each reward from the raid info in its
 * own reward set. The reward button only closes the popup, and closing refreshes alerts.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Raid reward popup
/// </summary>
public class RaidRewardPopup : PopupBase {
    public  static readonly valvanor.log.Loggerx log = valvanor.log.LogManager.GetLogger(typeof(RaidRewardPopup));

    const string REWARD_BUTTON = "btnReward";
    public RaidData raidData;
    public                 valvanor.ngui.UIGridLayout rewardGrid;
    public                 UILabel                  labelDesc;
    public                 valvanor.scene.ObjSwitch   obj_switch;

    protected override void Init(UIWindow window) {
        window.AddCallback(REWARD_BUTTON, OnReward);
    }

    protected override void PreOpen() {        
    }

    protected override void PreClose() {        
    }

    protected override void PostOpen() {        
    }

    protected override void SetContentsLazy() {        
    }

    protected override void GetContents(object seed, Action callback) {
        raidData = (RaidData)seed;
        callback();
    }

    protected override void SetContents() {
        // A REWARD status with a result other than "LOSE" or "WIN" leaves the switch and the
        // description unchanged.
        if (raidData.raidInfo.Status_raid == "FLEE") {
            obj_switch.Set("flee");
            labelDesc.SetText(Message.Get("1486"));
        } else if (raidData.raidInfo.Status_raid == "REWARD") {
            if (raidData.raidInfo.Type_raid_result == "LOSE") {
                obj_switch.Set("lose");
                labelDesc.SetText(Message.Get("3241"));
            } else if (raidData.raidInfo.Type_raid_result == "WIN") {
                obj_switch.Set("win");
                labelDesc.SetText(Message.Get("3221"));
            }
        }

        List<RaidRewadSet> rewardSetList = new List<RaidRewadSet>();
        // Each reward becomes a one-item set of the special type: three rewards give three rows.
        foreach (var reward in raidData.raidInfo.Rewards) {
            RaidRewadSet newReward = new RaidRewadSet {
                listRewards = new List<MsgReward>(),
                eType = RaidRewadSet.E_RAID_REWARD_TYPE.E_REWARD_SPECIAL
            };
            newReward.listRewards.Add(reward);

            rewardSetList.Add(newReward);
        }
        rewardGrid.SetModel(this, rewardSetList);

        // The reward button is hidden when there is nothing to list.
        bool active = rewardSetList.Count > 0;
        window.GetButton(REWARD_BUTTON).gameObject.SetActive(active);
    }

    protected override void PostClose() {
        // Refreshes alerts from the network after closing.
        com.evlalix.network.Net.Instance.RefreshAlert();
    }

    public static void Open(MsgLegionRaidrewardResponse res, MsgLegionRaidinfoResponse resInfo, Action<RaidRewardPopup> callback) {
        RaidData data = new RaidData();
        data.raidInfo = resInfo;
        data.reward = res;
        PopupManager.Open(data, callback);
    }

    public void OnReward() {
        Close();
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {}
}
