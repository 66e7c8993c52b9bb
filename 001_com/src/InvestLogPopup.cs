/*
 * Shows a visitor's investment history as a grid. GetContents stores the visitor from the seed,
 * then requests the history from the network and calls the popup's callback only once the reply
 * has filled histories. SetContents then turns each history into a row, adds a marker row wherever
 * the rank changes, and hands the list to the grid in reverse order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;

using System.Xml.Serialization;
using valvanor.scene;
using com.evlalix.network;

/// <summary>
/// Summary: 방명록 히스토리
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class InvestLogPopup : PopupBase {
	public UILabel labelTitle;
	public valvanor.ngui.UIGridLayout investGrid;
    public ObjSwitch switchView;
    private MsgVisitor visitor;
    private bool pioneer;
    private List<MsgVisitorHistory> histories;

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

    /// <summary>
    /// The seed is either a bare MsgVisitor or a MsgVisitorPopupData wrapper. Only the wrapper
    /// carries the pioneer flag and drives switchView. With a bare visitor, pioneer keeps whatever
    /// value it already had.
    /// </summary>
    protected override void GetContents(object seed, Action callback) {
        if (seed is MsgVisitor)
            this.visitor = seed as MsgVisitor;
        else {
            var data = seed as MsgVisitorPopupData;
            visitor = data.visitor;
            pioneer = data.is_pioneer;
            switchView.Set(pioneer);
        }
        
        Net.Instance.GetInvestLog(visitor.Visitor_id, res => {
            histories = res.Histories;
            callback();
        });
    }

    protected override void SetContents() {
        List<MsgVisitorHistoryData> temp = new List<MsgVisitorHistoryData>();
        List<MsgVisitorHistoryData> newList = new List<MsgVisitorHistoryData>();
        MsgVisitorHistory prevHist = null;
        // Each history gives one normal row. When its Dev_rank differs from the previous entry, a
        // flagged row carrying the previous rank follows it. For example, ranks A, A, B give rows
        // A, A, B, then a marker holding A.
        foreach (MsgVisitorHistory hist in histories) {
            temp.Add(new MsgVisitorHistoryData(hist, false, ""));
            if (prevHist != null && prevHist.Dev_rank != hist.Dev_rank) {
                temp.Add(new MsgVisitorHistoryData(hist, true, prevHist.Dev_rank));
            }
            prevHist = hist;
        }

        if (temp.Count > 0) {
            // Walking backwards puts the newest entry first and places each marker row above the
            // entry it was added after.
            for (int idx = temp.Count - 1; idx >= 0; idx--){
                MsgVisitorHistoryData data = temp.Get(idx);
                newList.Add(data);
            }
        }

        investGrid.SetModel( this, newList);
    }
    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
    public override TopMenu.UI_MODE GetUiMode() 
    {
    	return TopMenu.UI_MODE.STAY;
    }

    public static void Open (object visitor, Action<InvestLogPopup> callback=null) {
        PopupManager.Open<InvestLogPopup>(visitor, callback);
    }
}
