/*
 * Mail window that decides which tab opens first. A "VFC" seed marks the popup as VFC and opens
 * tab 0 with the report dropdown at index 1. Otherwise the alert flags choose, in priority order,
 * reports, deposits, then exchanges. With no flag set, an asynchronous gift check can switch to
 * tab 1 later.
 */
using UnityEngine;
using System;
using com.evlalix.network;

/// <summary>우편</summary>
[RequireComponent(typeof(UIWindow))]
public class MailPopup : PopupBase {
	private bool is_VFC;

	protected override void Init(UIWindow window) {
		top_info = new TopMenuInfo("");
	}

	protected override void PreOpen() {
	}
	protected override void PreClose() {
	}
	protected override void PostOpen() {

	}

	protected override void SetContentsLazy() {}
	protected override void GetContents(object seed, Action callback) {
		// Reset on every open so the VFC index from a previous open does not carry over.
		tabs.GetTab<MailReportTab>().dropDwonIndex = 0;
		string target = seed as string;
		top_info = new TopMenuInfo("");
		if(!target.IsNull() && target.EqualsEx("VFC")) {
			is_VFC = true;
			tabs.GetTab<MailReportTab>().dropDwonIndex = 1;
			tabs.SetActiveTab(0);
			callback.Call();
			return;
		}
		else {
			is_VFC = false;
			MsgAlert alert = Net.Instance.GetAlert().Alert;
			if(alert.Has_new_report) {
				tabs.SetActiveTab(0);
			}
			else if(alert.Has_new_deposit) {
				tabs.SetActiveTab(1);
			}
			else if(alert.Has_new_exchange) {
				tabs.SetActiveTab(2);
			}
			else {
				// The reply may arrive after callback has already run, so the switch to the gift
				// tab can happen once the popup is showing.
				Net.Instance.GetGiftList((r)=>{
					if(r.Depos.IsNotEmpty()) {
						tabs.SetActiveTab(1);
					}
				});
			}
			callback();
		}
	}
	protected override void SetContents() {
	}
	protected override void PostClose() {
	}
	/// <summary>
	/// The "VFC" seed is what GetContents checks, and Is_VFC lets callers such as RevengeVFC test
	/// the result.
	/// </summary>
	public static void OpenVFCReport(System.Action<MailPopup> callback=null) {
		PopupManager.Open<MailPopup>("VFC",callback);
	}

	public bool Is_VFC() {
		return is_VFC;
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
		top_info = new TopMenuInfo(Message.Get(""));
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.TAB_POPUP;
	}
}
