/*
 * Popup that shows the details of one battle report across tabs. Open passes the report data as
 * the seed, and GetContents stores it. The tabs read it back through GetReport and GetReportData,
 * so it must be stored before any tab fills its contents. The popup also lets the player share the
 * report and hides the share button once sharing succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class BattleDetailPopup : PopupBase
{
    public const string SHARE_BUTTON = "share_button";

	BattleReportData data;

	protected override void Init(UIWindow window)
	{
        window.AddCallback(SHARE_BUTTON, OnShare);
	}

	protected override void PreOpen()
	{
		// Each opening starts on the first tab. The prisoner and duel tabs then get a new mark
		// only when the report holds prisoner records or duel info.
		tabs.SetActiveTab(0);

        //捕虜の着用数 > 0　ならば　NEWマークを表示させる
        BattleDetailPrisonerTab tab = tabs.GetTab<BattleDetailPrisonerTab>();
        if (tab != null)
        {
            IList<MsgBattlePrisonerInfo> prisonerList = GetReport().Battle_prisoner_infos;

            if (prisonerList.GetCount() > 0)
                tab.CheckNewMark(true);
            else
                tab.CheckNewMark(false);
        }

        //決闘　＞　NEWマークを表示させる
        BattleDetailDuelTab tab2 = tabs.GetTab<BattleDetailDuelTab>();
        if (tab2 != null)
        {
            if(GetReport().Battle_dual_info != null)
                tab2.CheckNewMark(true);
			else
				tab2.CheckNewMark(false);
        }
    }

	protected override void PreClose()
	{
	}

	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy()
	{
	}

	protected override void GetContents(object seed, Action callback)
	{
		data = seed as BattleReportData;
		callback();
	}

	protected override void SetContents()
	{
        // Sharing needs a report id, so the button is turned off when the id is empty.
        UIButtonEx.SetButtonActive(GetButton(SHARE_BUTTON), data.ReportId.IsNotEmpty(), true);
	}

	protected override void PostClose()
	{
	}

	void OnShare()
	{
		com.evlalix.network.Net.Instance.ShareReport(string.Empty, data.ReportId, () =>
		{
			// 共有ボタン非表示
			data.Shared = true;
			UIButtonEx.SetButtonActive (window.GetButton(SHARE_BUTTON), false, true);
		}, null);
	}

	public static void Open(BattleReportData report, Action<BattleDetailPopup> callback = null)
	{
		PopupManager.Open<BattleDetailPopup>(report, callback);
	}

	internal MsgBattleReport GetReport()
	{
		return data.Report;
	}

	internal BattleReportData GetReportData()
	{
		return data;
	}

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.HIDE;
    }
}
