/*
 * Legion board tab: GetContents first loads the player's legion to fill the member panel, then
 * fetches the messages and keeps the response in res for SetData. Posting and deleting both
 * replace res.Messages with the list returned by the server and redraw. A legion.changed event
 * reloads the whole tab.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.evlalix.network;
using valvanor.ngui;

public class LegionCommunityTab : UITab {
	public LegionMember memberUI;
	public UIGridLayout communityGrid;
	public UIInput text_field;
	public UIButton btn_input;

	private MsgLegionMessagesResponse res;
		
	protected override void Init() {
		btn_input.SetCallback(OnSend, false);
		
		text_field.onChange.Add(new EventDelegate(OnChange));
		text_field.characterLimit = 60;
		RegisterEvent("legion.changed", Refresh);
	}

	protected override void GetContents(object seed, System.Action callback) {
		Net.Instance.GetMyLegion(
			(MsgLegionMylegionResponse r) => {
				memberUI.Init(r);
				Net.Instance.GetLegionMessages((MsgLegionMessagesResponse messages) => {
					res = messages;
					callback();
				});
			}, null);
	}
	
	protected override void SetContents() {
		SetData();
	}
	
	protected void SetData() {
		// Works on a copy, so the grid shows the server list in reverse order without reordering
		// res.Messages itself.
		List<MsgLegionMessage> list = new List<MsgLegionMessage>(res.Messages);
		list.Reverse();
        communityGrid.SetModel<MsgLegionMessage>(this, list);
	}
	
	protected override void PreOpen() {
	}
	
	protected override void PostClose() {
	}
	
	public void OnChange() {
		// The send button is active only while the input is not empty.
		btn_input.SetButtonActive((text_field.value != string.Empty), true);	
	}
	
	public void OnSend() {
		Net.Instance.SendLegionMessage(text_field.value,
			(MsgLegionMessagepostResponse mesages) => {
				res.Messages = mesages.Messages;
				text_field.value = string.Empty;
				SetData();
			}, null);
	}
	
	public void OnDelete(string mes_id) {
		Net.Instance.DeleteLegionMessage(mes_id, 
			(MsgLegionMessagedeleteResponse mesages) => {
				res.Messages = mesages.Messages;
				SetData();
			}, null);
	}
}
