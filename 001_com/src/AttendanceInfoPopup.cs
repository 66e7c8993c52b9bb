/*
 * Shows the details of one attendance reward. Open passes an AttendanceInfoData seed to
 * PopupManager, and GetContents stores it and continues at once. SetContents then fills the name,
 * the description, an event line and the icon from that seed. The window's "block" callback closes
 * the popup.
 */
using UnityEngine;
using com.evlalix.network;
using System;

[RequireComponent(typeof(UIWindow))]
public class AttendanceInfoPopup : PopupBase {
    public UILabel rewardName;
    public UILabel rewardDetail;
    public UILabel eventDeail;
    public valvanor.ngui.TexLoader icon;
    AttendanceInfoData info;

    protected override void Init(UIWindow window) {
        window.AddCallback("block", Close);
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
        callback();
    }

    protected override void SetContents() {
        rewardName.SetText(info.rwd.Name);
        rewardDetail.SetText(info.rwd.Desc);
        // idx is zero-based, so idx 0 appears as day 1 in the ATTENDANCE_INFO message.
        eventDeail.SetText(Message.Get("ATTENDANCE_INFO", info.idx + 1));
        icon.SetRewardIcon(info.rwd);
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public static void Open(AttendanceInfoData info, Action<AttendanceInfoPopup> callback = null) {
        PopupManager.Open(info, callback);
    }
}

/// <summary>
/// Holds the reward to show and its zero-based position in the attendance list.
/// </summary>
public class AttendanceInfoData {
    public MsgReward rwd;
    public int idx;

    public AttendanceInfoData(int idx, MsgReward rwd) {
        this.idx = idx;
        this.rwd = rwd;
    }
}
