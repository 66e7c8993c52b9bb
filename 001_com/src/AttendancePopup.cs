/*
 * Shows the regular attendance calendar. GetContents fetches attendance info from the server,
 * keeps the response in res and sets the top-menu title before continuing. SetContents turns each
 * reward into cell data, stamps the days already attended, fills the grid, preselects the next day
 * and starts the daily timer. SetContentsLazy then claims a reward automatically when the server
 * reports one is available. A claim plays a particle effect at the cell, shows a notice and calls
 * Refresh when the notice is done.
 */
using System;
using System.Collections.Generic;
using com.evlalix.effect;
using com.evlalix.network;
using UnityEngine;

/// <summary>
/// Attendace popup
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class AttendancePopup : PopupBase {

    /// <summary>
    /// Seconds in one day (24 × 3600), used as the full span of the timer bar.
    /// </summary>
    private const int SEC_FOR_DAY = 86400;

    public UILabel title;
    public UILabel desc;

    private List<AttendanceCellData> list;

    public valvanor.ngui.UIGridLayout grid;
    public TimerBar timerBar;

    private MsgAuthAttendinfoResponse res;
    private MsgAuthAttendrewardResponse rewardRes;

    public ParticleLoader effectParticle;


    protected override void Init(UIWindow window) {
    }

    protected override void PreOpen() {
        desc.gameObject.SetActive(false);
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void PostClose() {
    }

    protected override void GetContents(object seed, Action callback) {
        Net.Instance.GetAttendance(delegate(MsgAuthAttendinfoResponse r)
        {
            this.res = r;
            top_info = new TopMenuInfo(Message.Get("3176"), null, null, null);
            callback();

        });
    }

    protected override void SetContents() {
        var list = new List<AttendanceCellData>();
        if (this.res.Rewards != null)
        {
            for (int i = 0; i < this.res.Rewards.Count; i++)
            {
                var cell = new AttendanceCellData();
                cell.rwd = res.Rewards[i].Reward;
                // The first Attended_count days are stamped; for example, Attended_count 3 stamps
                // cells 0–2, shown as days 1–3.
                cell.onStamp = res.Attended_count > i ? true : false;
                cell.number = i + 1;
                list.Add(cell);
            }

            this.grid.SetModel(this, list);
            // Preselects the first unstamped day. This is skipped once every day is attended,
            // because index Attended_count would then be past the last grid component.
            if (res.Attended_count < res.Rewards.Count)
            {
                grid.components[res.Attended_count].GetComponent<AttendanceCell>().toggle.value = true;
            }
        }
        else
        {
            // With no rewards, the popup shows the desc message and empties the grid instead.
            desc.gameObject.SetActive(true);
            grid.Clear();
        }

        title.SetText(res.Event_title);

        // The timer spans one day and starts from Attend_resets_in, which the request's Preprocess
        // has already converted.
        timerBar.Init(new TimerData(SEC_FOR_DAY, res.Attend_resets_in));

    }

    protected override void SetContentsLazy() {
        // The callback returns false after it requests the reward for an unstamped cell while
        // Can_get_reward is set, and returns true for every cell it passes over.
        grid.ForEach<AttendanceCell>((cell)=>{
            if (!cell.data.onStamp && res.Can_get_reward) {
                OnCellReward(cell);
                return false;
            }
            return true;
        }, false);
    }

    public static void Open(Action<AttendancePopup> callback = null) {
        PopupManager.Open<AttendancePopup>(null, callback);
    }


    public void OpenInfo(AttendanceCell cell) {
        if (this.res != null) {
            // The grid index equals the reward index because SetModel built the cells in the same
            // order as Rewards.
            var i = grid.GetIndex(cell.transform);
            ItemInfoPopup.Open(this.res.Rewards[i].Reward);
        } else {
            log.Error("Not yet initialzed.");
        }
    }

    public void OnCellSelect(AttendanceCell cell) {
        OpenInfo(cell);
    }

    public void OnCellReward(AttendanceCell cell) {
        // The sound plays as soon as the server answers. The notice waits for the particle effect
        // to finish, and Refresh waits for the notice. The effect is moved to the claimed cell's
        // local position first.
        Net.Instance.GetAttendanceReward(delegate(MsgAuthAttendrewardResponse rewardRes)
        {
            effectParticle.transform.SetLocalPositionX(cell.transform.localPosition.x);
            effectParticle.transform.SetLocalPositionY(cell.transform.localPosition.y);
            effectParticle.PlayUI(delegate()
            {
                Notice.ShowNotice("PRESENT_SEND", 1, true, delegate(){
                    Refresh();
                });
            });

            Singleton<AudioTable>.Instance.Play("AttendancePopup.Reward");
        });
            
    }

    /// <summary>
    /// Asks the player for confirmation with a NoticePopup and claims only when the clicked button
    /// is "confirm_btn".
    /// </summary>
    void GetReward(AttendanceCell cell) {
        var i = grid.GetIndex(cell.transform);
        NoticePopup.Open(new NoticePopupData(1, true, Message.Get("WARNING"),  Message.Get("RESULT_RECEIVE"), res.Rewards[i].Reward), delegate(NoticePopup p){
            if(p.GetClickedButton() == "confirm_btn"){
                Net.Instance.GetAttendanceReward(delegate(MsgAuthAttendrewardResponse rewardRes)
                {
                    TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("PRESENT_SEND"));
                    Refresh();
                });
            }
        });
    }
    /// <summary>
    /// Puts the popup on the PRIORITY2 layer, with a back button in the top menu.
    /// </summary>
    public override PopupLayer GetLayer(){
        return PopupLayer.PRIORITY2;
    }
    public override TopMenu.UI_MODE GetUiMode(){
        return TopMenu.UI_MODE.BACK_BUTTON;
    }
    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
}
