/*
 * Shows one battle history entry from a DenHistoryDetailPopupData seed and offers two follow-ups,
 * a battle detail popup or a replay of the battle. GetContents copies the seed's report, id and
 * description into fields and then signals that it is ready. SetContents and both button handlers
 * read those fields.
 */
using System;
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine;

[RequireComponent(typeof (UIWindow))]
public class DenHistoryDetailPopup : PopupBase {
    public UILabel labelDesc;

    MsgBattleReport battle_report;
    string report_id;
    string desc;

    string DETAIL_BUTTON = "detail_btn";
    string REPLAY_BUTTON = "replay_btn";

    DenHistoryDetailPopupData data;

    protected override void Init(UIWindow window) {
        // Buttons are bound by their names in the window, so these strings must match the names of
        // the button objects.
        window.AddCallback(DETAIL_BUTTON, OnDetail);
        window.AddCallback(REPLAY_BUTTON, OnReplay);
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, System.Action callback) {
        data = seed as DenHistoryDetailPopupData;
        this.battle_report = data.report;
        this.report_id = data.report_id;
        this.desc = data.desc;
        callback.Call();
    }

    protected override void SetContents() {
        labelDesc.SetText(desc);
    }

    protected override void PostClose() {
    }

    void OnDetail() {
        Close();
        // Closes this popup first, then passes the stored report id and report to the battle
        // detail popup.
        BattleDetailPopup.Open (new BattleReportData(report_id, battle_report));
    }

    void OnReplay() {
        Close();
        // Loads the battle scene with an empty first argument and the stored report, which replays
        // the battle.
        BattleScene.Load(string.Empty, battle_report);
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public static void Open(DenHistoryDetailPopupData data, System.Action<DenHistoryDetailPopup> callback = null) {
        PopupManager.Open<DenHistoryDetailPopup>(data, callback);
    }
}

public class DenHistoryDetailPopupData {
    public MsgBattleReport report;
    public string report_id;
    public string desc;

    public DenHistoryDetailPopupData(MsgBattleReport report, string report_id, string desc) {
        this.report = report;
        this.report_id = report_id;
        this.desc = desc;
    }
}
