/*
 * Popup that shows one MsgReport, opened through Open with the report as seed. GetContents only
 * stores the report and calls back at once. SetContents then fills the title, message and creation
 * time, and picks a layout from Type_report: INVITE with an accept button, RAID with a result
 * texture and a link to RaidHistoryPopup, or NORMAL. Accepting an invite applies to the report's
 * legion and closes the popup when the server answers.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class LegionReportPopup : PopupBase
{
	public UILabel message;
	public UILabel time;
	public UILabel title;
	public ObjSwitch obj_switch;

	public UILabel message2;
	public TexSetter txtResult;

	private MsgReport report;

    protected override void Init(UIWindow window)
	{
		Window.SetCallback("ok_btn", Close);
		Window.SetCallback("accept_btn", OnAccept);

		Window.SetCallback("ok_btn2", Close);
		Window.SetCallback("raid_btn", OnRaidHistory);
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
		callback();
	}

	protected override void SetContents()
	{
        title.SetText(report.Title);
        message.SetText(report.Desc);
		System.DateTime created = LocalTime.LocalTimeToRealTime (report.Created_at);
        time.SetDateTime(created.Ticks);
        if (report.Type_report == "LEGION_INVITE")
        {
            obj_switch.Set("INVITE");
        }
		else if(report.Type_report == "RAID")
		{
			obj_switch.Set("RAID");

			message2.SetText(report.Desc);

			// Texture index 0 is for GOOD, 1 for BAD and 2 for any other sentiment, the same
			// mapping RaidHistoryPopup uses.
			if(report.Type_sentiment=="GOOD")
				txtResult.SetTexture(0);
			else if(report.Type_sentiment=="BAD")
				txtResult.SetTexture(1);
			else
				txtResult.SetTexture(2);
		}
        else
        {
            obj_switch.Set("NORMAL");
        }
	}

	private void OnAccept()
	{
		// A lord who already belongs to a legion must confirm first; only an OK leads to the apply
		// request.
		if (Net.Instance.GetLord().Legion_id != null && StringEx.IsNotEmpty(Net.Instance.GetLord().Legion_id))
		{
			ConfirmPopup.OpenMessage("4", "1560", "1", delegate (ConfirmPopup callback)
			{
				if (callback.IsOk())
				{
					Net.Instance.ApplyToLegion(report.Legion_id, report.Id, delegate (MsgLegionApplyResponse res)
					{
						MessagePopup.OpenMessage("SYSTEM", "3327", "OK");
						this.Close();
					});
				}
			});
		}
		else
		{
			// With no current legion, the apply request is sent directly.
			Net.Instance.ApplyToLegion(report.Legion_id, report.Id, delegate (MsgLegionApplyResponse res)
			{
				MessagePopup.OpenMessage("SYSTEM", "3327", "OK");
				this.Close();
			});
		}
		
	}

	private void OnRaidHistory()
	{
		RaidHistoryPopup.Open(report);
	}

	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}
	
	public static void Open(MsgReport report)
	{
		PopupManager.Open<LegionReportPopup>(report);
	}
}
