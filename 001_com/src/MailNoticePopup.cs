/*
 * Shows server notices in a mail tab. MailNoticeTab fetches the notice list and hands it to the
 * grid, where each MailNoticeCell shows a title and the body and opens the body in a left-aligned
 * message popup when clicked. The Has_new_notice alert flag drives the tab's new mark, and closing
 * the tab clears it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.evlalix.network;

public class MailNoticeCell : valvanor.ngui.UILazyGridCell
{
	public UILabel title;
	public UILabel sender;
	public UIButton button;
	private MsgNotice notice;
	public GameObject new_mark;

	protected override void InitData(object val) {
		notice = val as MsgNotice;
	}

	protected override void InitCell() {
		title.SetText(notice.Title);
		// The sender label is given the notice body.
		sender.SetText(notice.Body);
		button.SetCallback(OnClicked);

		bool isNew = notice.Is_new;
		// InvalidateNotice runs as a new notice's cell is built, but only when the cell has a
		// new_mark object; without one, the call is skipped.
		if(new_mark != null) {
			new_mark.SetActive(isNew);
			if(isNew) {
				Net.Instance.InvalidateNotice();
			}
		}
	}

	private void OnClicked() {
		MessagePopup.Open(Message.Get("REPORT_TAB_NOTICE"), notice.Body, Message.Get("OK"), NGUIText.Alignment.Left);
	}
}

public class MailNoticeTab : UITab {
	public valvanor.ngui.UIGridLayout grid;
	public valvanor.scene.ObjSwitch objSwitch;
	private List<MsgNotice> notice;

	protected override void Init() {
		RegisterEvent("alert", OnAlert);
	}

	void OnEnable() {
		OnAlert();
	}

	void OnDisable() {
	}

	protected override void GetContents(object seed, Action callback) {
		Net.Instance.GetNoticeList((res)=>{
			notice = res;
			callback();
		});
	}

	protected override void SetContents() {
		objSwitch.Set(notice.IsNotEmpty());
		grid.SetModel(this, notice);
	}

	private void MarkAsRead() {
		SetNewMark(false);
		MsgAuthAlertResponse alert = Net.Instance.GetAlert();
		if(alert != null) {
			if(alert.Alert.Has_new_notice) {
				alert.Alert.Has_new_notice = false;
				EventComponent.SendEvent("alert");
			}
		}
	}

	protected override void PreOpen() {
	}

	protected override void PostClose() {
		MarkAsRead();
	}

	void OnAlert() {
		SetNewMark(Net.Instance.GetAlert().Alert.Has_new_notice);
	}
}
