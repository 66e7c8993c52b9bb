/*
 * Detail popup for one legion buff passed as the Open seed: GetContents stores it, and SetContents
 * fills the icon, name, description and a timer bar built from both Life_time and Expires_in; the
 * cancel button closes it.
 */
using UnityEngine;
using System;
using com.evlalix.network;
using valvanor.ngui;

public class LegionBuffPopup : PopupBase {
	public const string CANCEL_BUTTON = "cancel_btn";

	public TexLoader skillIcon;
	public UILabel skillName;
	public UILabel skillDesc;
	public TimerBar timebar;
	
	private MsgLegionBuff data;
	
	protected override void Init(UIWindow window) {
		window.AddCallback(CANCEL_BUTTON, Close);
	}

	protected override void PreOpen() {
	}
	
	protected override void PreClose() {
	}
	
	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	protected override void GetContents(object seed, Action callback) {
		data = seed as MsgLegionBuff;
		callback.Call();
	}

	protected override void SetContents() {
		MsgLegion legion = Net.Instance.GetMyLegion();

		skillIcon.SetLegionSkillIcon(data.Id);
		// A positive level prefixes the name, e.g. Level 3 and Name X give "Lv.3 X"; level 0 or
		// below shows the name alone.
		if(data.Level > 0) {
			skillName.SetText("Lv.{0} {1}", data.Level, data.Name);
		} else {
			skillName.SetText(data.Name);
		}
		skillDesc.SetText(data.Desc);
		timebar.Init(new TimerData(data.Life_time, data.Expires_in));
	}

	protected override void PostClose() {
	}

	public static void Open(MsgLegionBuff buff, Action<LegionBuffPopup> callback = null) {
		PopupManager.Open<LegionBuffPopup>(buff, callback);
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {}
}
