/*
 * Lists the raid history for one MsgReport. GetContents requests the history by report id and
 * calls back only after the server answers, so data is set before SetContents reads it.
 * SetContents picks the result texture from the sentiment and fills the grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class RaidHistoryPopup : PopupBase
{
	public UIGridLayout grid;
	public TexSetter txtResult;

	private MsgReportRaidhistoryResponse data;
	private MsgReport report;

    protected override void Init(UIWindow window)
	{
		Window.SetCallback("ok_btn", Close);
	}

	protected override void PreOpen()
	{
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
		this.report = seed as MsgReport;
		Net.Instance.GetRaidHistory(report.Id, (res) => {
			this.data = res;
			callback();
		});
	}

	protected override void SetContents()
	{
		// Index 0 is for GOOD, 1 for BAD and 2 for anything else, as in LegionReportPopup.
		if(report.Type_sentiment=="GOOD")
			txtResult.SetTexture(0);
		else if(report.Type_sentiment=="BAD")
			txtResult.SetTexture(1);
		else
			txtResult.SetTexture(2);

		var list = new List<MsgRaidHistory>();
		
		// Copies the histories in reverse order, so the last entry received is shown first.
		for (int i = data.Histories.Count - 1; i >= 0; i--) {
			var raidhistory = data.Histories.Get(i);

			list.Add(raidhistory);
		}

		grid.SetModel(this, list);
	}

	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}
	
	public static void Open(MsgReport report)
	{
		PopupManager.Open<RaidHistoryPopup>(report);
	}
}
