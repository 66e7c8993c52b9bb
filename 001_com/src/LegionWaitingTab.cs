/*
 * Tab for a legion's pending applications and its auto-join setting. Loading fetches the player's
 * legion first, then the apply list, and only then signals that it is ready, so SetContents has
 * both. Accepting or declining an applicant calls the server, shows a notice, logs an analytics
 * event with the action, and reloads through Refresh. Refresh also runs on the legion.changed
 * event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;

public class LegionWaitingTab : UITab {
	public LegionMember memberUI;
	public UIGridLayout waitingGrid;

	public UIToggle	autoJoin;
	public UIButton autoBtn;

	private MsgLegion legion;

	private List<MsgLegionMember> waitings;

	protected override void Init() {
		autoBtn.SetCallback(AutoJoinChanged);
		RegisterEvent("legion.changed", Refresh);
	}

	protected override void GetContents(object seed, Action callback) {
		Net.Instance.GetMyLegion(delegate(MsgLegionMylegionResponse r) {
			// memberUI is initialised from the legion response before the apply list is requested.
			memberUI.Init( r );
			legion = r.Legion_single.Legion;

			Net.Instance.GetApplyList(delegate(MsgLegionApplylistResponse list) {
				waitings = list.Members;
				callback.Call();
			});
		});
	}

	protected override void SetContents() {
		autoJoin.value = legion.Auto_join;
		waitingGrid.SetModel(this, waitings);
	}

	protected override void PreOpen() {
	}

	protected override void PostClose() {
	}

	public void OnAccept(LegionWaitingCell cell) {
		Net.Instance.AcceptLegionApply(cell.member.Id, delegate(MsgLegionAcceptResponse res) {
			NoticePopup.Open(new NoticePopupData(1f, true, Message.Get("FAMILY_IN")));

			Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
			param.Add("gld_name", this.legion.Name);
			param.Add("gld_serial", this.legion.Id);
			param.Add("gld_lv", this.legion.Level.ToString());
			param.Add("gld_exp", this.legion.Exp.ToString());
			param.Add("gld_user", cell.member.Id);
			param.Add("action", "accept");
			Sway.trackEvent("gld_apply_res", param);

			Refresh();
		});
	}

	public void OnDecline(LegionWaitingCell cell) {
		Net.Instance.DeclineLegionApply(cell.member.Id, delegate(MsgLegionRejectResponse res) {
			NoticePopup.Open(new NoticePopupData(1f, true, Message.Get("FAMILY_OUT")));

			Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
			param.Add("gld_name", this.legion.Name);
			param.Add("gld_serial", this.legion.Id);
			param.Add("gld_lv", this.legion.Level.ToString());
			param.Add("gld_exp", this.legion.Exp.ToString());
			param.Add("gld_user", cell.member.Id);
			param.Add("action", "reject");
			Sway.trackEvent("gld_apply_res", param);

			Refresh();
		});
	}

	/// <summary>
	/// Resends the legion's current description, emblems and name with Auto_join flipped from the
	/// stored legion value, not from the toggle. The response replaces legion, and SetContents then
	/// syncs the toggle to it.
	/// </summary>
	public void AutoJoinChanged() {
		MsgLegionEditRequest req = new MsgLegionEditRequest();
		req.Desc = legion.Desc;
		req.Emblem1 = legion.Emblem1;
		req.Emblem2 = legion.Emblem2;
		req.Emblem3 = legion.Emblem3;
		req.Name = legion.Name;
		req.Auto_join = !legion.Auto_join;

		Net.Instance.EditLegionInfo(req, delegate(MsgLegionEditResponse res) {
			legion = res.Legion_single.Legion;
			// SetContents also resets the grid model, using the apply list that is already loaded.
			SetContents();
		});
	}
}
