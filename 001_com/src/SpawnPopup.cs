/*
 * Shows one spawn's name, description and action-point cost in a popup window. Open passes the
 * spawn to PopupManager as the seed. GetContents keeps it when it is a MsgSpawn and reports ready
 * at once, and SetContents then writes it into the labels.
 */
using System;
using UnityEngine;

using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class SpawnPopup : PopupBase {
	public const string OK_BUTTON = "okButton";
	public UILabel title;
	public TexLoader tex;
	public UILabel desc;
	public UILabel ap;
	MsgSpawn spawn;

	protected override void Init(UIWindow window) {
		this.Window.AddCallback(CLOSE, Close);
		// The OK button and the window's close callback both end in Close, so confirming and
		// dismissing behave the same way.
		window.SetCallback(OK_BUTTON, ()=> {Close();});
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
		spawn = seed as MsgSpawn;
		callback();
	}
	protected override void SetContents() {
		// Reads the spawn kept by GetContents, so it depends on that call having run first for the
		// current seed.
		title.SetText(spawn.Name);
		desc.SetText(spawn.Desc);
		ap.SetPlainNumber(spawn.Need_action_point);
	}
	protected override void PostClose() {
	}
	protected override void OnFocusImpl (bool focus, object triggerObj) {
	}

	public static void Open(MsgSpawn s, Action<SpawnPopup> callback = null)
	{
		PopupManager.Open<SpawnPopup>(s, callback: callback);
	}
}
