/*
 * Shows the lord's points as progress toward LP boxes and opens them. The box count is
 * Legionz_point divided by Legionz_point_pick, and the remainder is shown against the pick size.
 * The tab refreshes on the "lord.changed" event and after the reward popup closes.
 */
using System;
using System.Collections.Generic;
using valvanor;
using valvanor.ngui;
using valvanor.log;
using com.evlalix.network;



public class LPBoxTab : UITab {
    private static readonly Loggerx log = LogManager.GetLogger(typeof(LPBoxTab));
    public UIButton openBox;
    public UILabel lpRemainderCount;
    public UILabel lpBoxCount;
    public UILabel lpScore;
    public UILabel lpBoxBtnText;
    public UIGridLayout itemListGrid;

    protected override void Init() {
        openBox.SetCallback(OnOpenBox);
        SetTabLP();
        RegisterEvent("lord.changed", Refresh);
    }

    /// <summary>
    /// Opens one box and shows only the first reward, with an extra message when that reward is a
    /// card.
    /// </summary>
    void OnOpenBox() {
        Net.Instance.OpenLPBox(1, res => {
            string msg = null;
            if (res.Rewards[0].Type_reward == "CARD") {
                msg = string.Format(Message.Get("PRESENT_SEND"));
            }
            CompletePopup.OpenComplete( CompleteType.Reward
                                      , res.Rewards[0]
                                      , msg
                                      , (p) => {
                Refresh();
            });
        });
    }

    void SetTabLP() {
        var lord = Net.Instance.GetLord();
        var friend_setting = Net.Instance.GetSetting ().Friend_setting;

        int reward_point = friend_setting.Legionz_point_pick;
        // With a pick size of 100 and 250 points this shows "50/100".
        lpRemainderCount.SetText("{0}/{1}", lord.Legionz_point % reward_point, reward_point);
    }

    protected override void GetContents(object seed, Action callback)
    {
        callback.Call();
    }

    protected override void SetContents()
    {        
        SetTabLP();

        var lord = Net.Instance.GetLord();
        var friend_setting = Net.Instance.GetSetting ().Friend_setting;
        int reward_point = friend_setting.Legionz_point_pick;

        lpScore.SetText(Message.Get("1061"), lord.Legionz_point);
        // With the same numbers, 250 / 100 gives 2 boxes.
        lpBoxCount.SetPlainNumber(lord.Legionz_point / reward_point);
        // The button is enabled only while at least one full box is available.
        openBox.SetButtonActive(lord.Legionz_point / reward_point > 0);


        List<MsgReward> rewards = friend_setting.Legionz_point_rewards;
        var rewardList = new List<string>();
        foreach (MsgReward reward in rewards) {
            rewardList.Add(reward.Name);
        }
    }

    protected override void PreOpen() {
    }

    protected override void PostClose() {
    }
}
