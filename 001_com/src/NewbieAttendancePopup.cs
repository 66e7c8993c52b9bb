/*
 * Shows the newbie attendance calendar. It works like the regular calendar, except that the final
 * reward sits in a separate lastCell instead of the grid. SetContents builds data for every
 * reward, marks the last one is_big and binds it to lastCell, then puts the rest in the grid. The
 * next unclaimed day is preselected in the grid or in lastCell. SetContentsLazy claims from the
 * grid first, and claims from lastCell only when the last day alone remains.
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
public class NewbieAttendancePopup : PopupBase {

    private const int SEC_FOR_DAY = 86400;

    public UILabel title;
    public UILabel desc;

    private List<AttendanceCellData> list;
    /// <summary>
    /// Holds the data for the final reward, which is bound to lastCell rather than to the grid.
    /// </summary>
    private AttendanceCellData lastList;

    public valvanor.ngui.UIGridLayout grid;
    public AttendanceCell lastCell;
    public TimerBar timerBar;

    private MsgAuthAttendnewbieinfoResponse res;
    private MsgAuthAttendnewbierewardResponse rewardRes;

    public ParticleLoader effectParticle;


    protected override void Init(UIWindow window) {
        window.SetCallback(CLOSE, Close);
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

        Net.Instance.GetNewbieAttendance(delegate(MsgAuthAttendnewbieinfoResponse r)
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
            for (int i = 0; i < this.res.Rewards.Count; i++) {
                var cell = new AttendanceCellData();
                cell.rwd = res.Rewards[i].Reward;
                cell.onStamp = res.Attended_count > i ? true : false;
                cell.number = i + 1;
                cell.is_newbie = true;

                // For example, with 7 rewards, indices 0–5 go into the grid list and index 6
                // becomes the big cell; continue keeps it out of list.
                if (i == res.Rewards.Count - 1) {
                    cell.is_big = true;
                    lastList = cell;
                    continue;
                }

                list.Add(cell);
            }

            this.grid.SetModel(this, list);
                
            // lastCell is bound after the grid so both parts show the same response.
            lastCell.SetCell(this, lastList);
            // With 7 rewards, an Attended_count below 6 selects the grid cell at that index, which
            // matches because the grid holds only the first 6 rewards. An Attended_count of 6 or 7
            // selects lastCell.
            if (res.Attended_count < res.Rewards.Count - 1)
            {
                grid.components[res.Attended_count].GetComponent<AttendanceCell>().toggle.value = true;
            }
            else
            {
                lastCell.toggle.value = true;
            }
        }
        else
        {
            desc.gameObject.SetActive(true);
            // With no rewards, lastCell is hidden along with emptying the grid.
            lastCell.SetActiveEx(false);
            grid.Clear();
        }

        title.SetText(res.Event_title);
    }

    protected override void SetContentsLazy() {
        grid.ForEach<AttendanceCell>((cell)=>{
            if (!cell.data.onStamp && res.Can_get_reward) {
                OnCellReward(cell);
                return false;
            }
            return true;
        }, false);

        // The last reward is claimed only when every grid day is stamped, meaning Attended_count
        // equals Count − 1. In that case the grid loop above finds no unstamped cell, so only one
        // claim is made. IsNotEmpty guards the Count − 1 arithmetic.
        if (res.Rewards.IsNotEmpty() && res.Attended_count == res.Rewards.Count - 1 && !lastCell.data.onStamp && res.Can_get_reward) {
            OnCellReward(lastCell);
        }
    }

    /// <summary>
    /// The callback runs when the popup closes.
    /// </summary>
    public static void Open(Action<NewbieAttendancePopup> callback = null) {
        PopupManager.Open<NewbieAttendancePopup>(null, callback);
    }


    public void OpenInfo(AttendanceCell cell) {
        if (this.res != null) {

            // The big cell is not in the grid, so its reward index comes from the end of Rewards.
            // Other cells use their grid index, which equals their reward index.
            if (cell.data.is_big) {
                var i = res.Rewards.Count - 1;
                ItemInfoPopup.Open(this.res.Rewards[i].Reward);
            } else {
                var i = grid.GetIndex(cell.transform);
                ItemInfoPopup.Open(this.res.Rewards[i].Reward);
            }

        } else {
            log.Error("Not yet initialzed.");
        }
    }

    public void OnCellSelect(AttendanceCell cell) {
        OpenInfo(cell);
    }

    public void OnCellReward(AttendanceCell cell) {

        // The claim flow is the same as in the regular popup: sound on response, notice after the
        // effect, then Refresh after the notice.
        Net.Instance.GetNewbieAttendanceReward(delegate(MsgAuthAttendnewbierewardResponse rewardRes)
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
    /// Claims only after the player confirms with "confirm_btn" in a NoticePopup. The reward shown
    /// is looked up by grid index.
    /// </summary>
    void GetReward(AttendanceCell cell) {
        var i = grid.GetIndex(cell.transform);
        NoticePopup.Open(new NoticePopupData(1, true, Message.Get("WARNING"),  Message.Get("RESULT_RECEIVE"), res.Rewards[i].Reward), delegate(NoticePopup p){
            if(p.GetClickedButton() == "confirm_btn"){
                Net.Instance.GetNewbieAttendanceReward(delegate(MsgAuthAttendnewbierewardResponse rewardRes)
                {
                    TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("PRESENT_SEND"));
                    Refresh();
                });
            }
        });
    }

    public override PopupLayer GetLayer(){
        return PopupLayer.PRIORITY2;
    }

    public override TopMenu.UI_MODE GetUiMode(){
        // Uses the STAY top-menu mode, whereas the regular attendance popup uses BACK_BUTTON.
        return TopMenu.UI_MODE.STAY;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
}
