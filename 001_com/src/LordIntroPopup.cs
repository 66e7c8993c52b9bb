/*
 * Popup for editing the lord's introduction text, limited to 60 characters. SetContents fills the
 * input with the current description and disables the edit button. Typing enables the button again
 * while the text is not empty. Pressing it sends the text to the server, after which OnSuccess
 * sets is_Success and closes the popup.
 */
using UnityEngine;
using System;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class LordIntroPopup : PopupBase {
	public const string EDIT_BUTTON = "edit_btn";

	public UIInput input;

	public bool is_Success = false;

	protected override void Init(UIWindow window) {
		window.AddCallback (EDIT_BUTTON, OnChangeButton);
		input.onChange.Add(new EventDelegate(OnChange));
		input.characterLimit = 60;
	}
	
	protected override void PreOpen() {
		// Reset on each open, so callers see true only after a save in this session.
		is_Success = false;
	}
	
	protected override void PreClose() {
	}
	
	protected override void PostOpen() {
	}
	
	protected override void SetContentsLazy() {
	}
	
	protected override void GetContents(object seed, Action callback) {
		callback.Call();
	}
	
	protected override void SetContents() {
		window.GetButton (EDIT_BUTTON).SetButtonActive (false);
		input.value = Net.Instance.GetLord().Desc;
	}
	
	protected override void PostClose() {
	}

	public string GetLordIntro()
	{
		return input.value;
	}

	void OnChange()
	{
		window.GetButton (EDIT_BUTTON).SetButtonActive (input.value != string.Empty);
	}
	
	void OnChangeButton()
	{
		if (input.value.IsNotEmpty ()) {
			Net.Instance.SetLordDesc (input.value, OnSuccess);
		}
	}


	
	void OnSuccess() {
		is_Success = true;
		Close();
	}
	
	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}
	
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	public static void Open(Action<LordIntroPopup> callback = null) {
		PopupManager.Open<LordIntroPopup>(null, callback);
	}
}
