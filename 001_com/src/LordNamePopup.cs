/*
 * Popup for setting the lord's name, limited to 8 characters, which can open in a forced mode. The
 * bool seed sets forced, which hides the close button and makes Close do nothing. A forced popup
 * then leaves only through a successful rename, whose OnSuccess calls base.Close directly.
 */
using UnityEngine;
using System;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class LordNamePopup : PopupBase {
	public const string EDIT_BUTTON = "edit_btn";

	public UIInput input;

	public bool is_Success = false;

	bool forced;

	protected override void Init(UIWindow window) {
		window.AddCallback (EDIT_BUTTON, OnChangeButton);
		input.onChange.Add(new EventDelegate(OnChange));
		input.characterLimit = 8;
	}
	
	protected override void PreOpen() {
		is_Success = false;
	}
	
	protected override void PreClose() {
	}
	
	protected override void PostOpen() {
	}
	
	protected override void SetContentsLazy() {
	}
	
	protected override void GetContents(object seed, Action callback) {
		// The seed must be a bool; a null or other type throws on this cast.
		forced = (bool)seed;
		callback.Call();
	}
	
	protected override void SetContents() {
		window.GetButton (CLOSE).SetActiveEx (!forced);
		window.GetButton (EDIT_BUTTON).SetButtonActive (false);
	}
	
	protected override void PostClose() {
	}

	public string GetLordName()
	{
		// Empty input returns the empty string; otherwise surrounding whitespace is trimmed.
		// OnChangeButton sends the untrimmed value.
		if (input.value.IsEmpty())
			return string.Empty;
		else
			return input.value.Trim ();
	}

	void OnChange()
	{
		window.GetButton (EDIT_BUTTON).SetButtonActive (input.value != string.Empty);
	}
	
	void OnChangeButton()
	{
		if (input.value.IsNotEmpty ()) {
			Net.Instance.SetLordName (input.value, null, null, OnSuccess);
		}
	}

	void OnSuccess() {
		is_Success = true;
		base.Close ();
	}

	public override void Close()
	{
		if (forced)
			return;

		base.Close ();
	}
	
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}

	public static void Open(bool forced, Action<LordNamePopup> callback = null) {
		PopupManager.Open<LordNamePopup>(forced, callback);
	}
}
