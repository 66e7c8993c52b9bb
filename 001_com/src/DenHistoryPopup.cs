/*
 * Lists den history entries from the MsgDenHistoryResponse passed as the seed. GetContents only
 * stores the response, and SetContents then orders the list and hands it to the grid.
 */
using System;
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine;

[RequireComponent(typeof (UIWindow))]
public class DenHistoryPopup : PopupBase {
    public UIGridLayout history_grid;
    MsgDenHistoryResponse res;

    protected override void Init(UIWindow window) {
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void PostClose() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    protected override void GetContents(object seed, System.Action callback) {
        res = seed as MsgDenHistoryResponse;

        callback.Invoke();
    }

    protected override void SetContents() {
        // Sorts History_list in place by comparing y to x, so the newest Recorded_at comes first:
        // an entry recorded at 200 sorts above one recorded at 100.
        res.History_list.Sort(delegate (MsgDenHistory x, MsgDenHistory y) {
            return y.Recorded_at.CompareTo(x.Recorded_at);
        });

        history_grid.SetModel(this, res.History_list);
    }

    public static void Open(MsgDenHistoryResponse data, System.Action<DenHistoryPopup> callback = null) {
        PopupManager.Open<DenHistoryPopup>(data, callback);
    }
}
