/*
 * Shows the result of claiming an attendance reward. GetContents keeps the AttendanceInfoData
 * seed, asks the server for the reward and continues only when the response arrives. SetContents
 * takes the icon from the response's first reward, but takes the name, amount and day from the
 * seed. Both the close callback and the "getReward" callback close the popup.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using UnityEngine;

/// <summary>
/// Attendance reward popup
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class AttendanceRewardPopup : PopupBase {
    public UILabel rewardName;
    public UILabel eventDetail;
    public UILabel title;
    public valvanor.ngui.TexLoader icon;

    private List<AttendanceCellData> list;
    private AttendanceInfoData info;
    private MsgAuthAttendrewardResponse res;

    protected override void Init(UIWindow window) {
        window.AddCallback(CLOSE , Close);
        window.AddCallback("getReward", Close);
    }
    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }
    protected override void PostClose() {
    }

    protected override void GetContents(object seed, Action callback) {
        info = seed as AttendanceInfoData;

        Net.Instance.GetAttendanceReward(delegate(MsgAuthAttendrewardResponse res)
        {
            this.res = res;
            callback();
        });
    }

    protected override void SetContents() {
        // Requires the response to list at least one reward; only the first one is shown.
        icon.SetRewardIcon(res.Rewards[0].Reward);

        rewardName.SetText(info.rwd.Name + " X " + info.rwd.Value);
        // idx is zero-based, so it is shown plus one as the day number.
        eventDetail.SetText(Message.Get("ATTENDANCE_RECIEVE"), info.idx + 1);
        title.SetText(Message.Get("EVENT") + " " + Message.Get("RESULT_CHECK")); 
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }


    public static void Open(AttendanceInfoData cell, Action<AttendanceRewardPopup> callback = null) {
        PopupManager.Open<AttendanceRewardPopup>(cell, callback);
    }
}
