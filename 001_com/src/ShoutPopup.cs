/*
 * Popup with a text input whose submit button stays disabled until the input holds text. When
 * opened as forced, the close button is hidden and Close returns without closing, so only a
 * non-empty submit closes it. is_Success is reset on each open and set to true by that submit, for
 * the caller's callback to read.
 */
using UnityEngine;
using valvanor.ngui;
using System;

[RequireComponent(typeof(UIWindow))]
public class ShoutPopup : PopupBase {
	public const string SUBMIT_BUTTON="submit_btn";

	public UIInput input;

	public bool is_Success;
	bool forced;

	string item_type_val;

	MsgItemUseResponse data;

	protected override void Init (UIWindow window) {
		window.AddCallback(SUBMIT_BUTTON, OnChangeButton);

		input.onChange.Add (new EventDelegate (OnChange));
	}

	protected override void PreOpen() {
		is_Success = false;
	}
	protected override void PreClose() {
	}
	protected override void PostOpen () {
	}
	protected override void SetContentsLazy() {
	}
	protected override void GetContents(object seed, Action callback) {
		// The seed is read as the forced flag, and the input is cleared before SetContents runs.
		forced = (bool)seed;
		input.value = String.Empty;
		callback.Invoke ();
	}
	protected override void SetContents() {
		window.GetButton(CLOSE).SetActiveEx(!forced);
		window.GetButton (SUBMIT_BUTTON).SetButtonActive (false);
	}
	protected override void PostClose () {

	}
	void OnChange() {
		window.GetButton (SUBMIT_BUTTON).SetButtonActive (input.value != String.Empty);
	}
	void OnChangeButton() {
		if ( input.value.IsNotEmpty() ) {
			OnSuccess ();
		}
	}
	void OnSuccess() {
		is_Success = true;
		base.Close ();
	}
	public override void Close() {
		if(forced)
			return;
		base.Close();
	}
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
	protected override void OnFocusImpl (bool focus, object triggerObj) {
	}

	public static void Open(bool forced, Action<ShoutPopup> callback = null) {
		PopupManager.Open<ShoutPopup>(forced, callback);
	}
}
