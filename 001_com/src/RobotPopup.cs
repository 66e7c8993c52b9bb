/*
 * A popup that lists robot recording tables. SetContents hands the recordings array to the grid,
 * GetContents completes at once, and the other lifecycle hooks do nothing. Open shows it through
 * PopupManager with an optional callback.
 */
using UnityEngine;
using System;
using valvanor.ngui;

public class RobotPopup : PopupBase {
	public UIGridLayout recordGrid;
	public TextAsset[] recordings;

	public static void Open(Action<RobotPopup> callback = null) {
		PopupManager.Open<RobotPopup>(null, callback);
	}

	protected override void Init(UIWindow window) {
	} 

	protected override void PreOpen() {
	}

	protected override void PreClose() { 
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	protected override void PostClose() {
	}
	protected override void GetContents(object seed, Action callback) {
		callback();
	}
	protected override void SetContents() {
		recordGrid.SetModel(this, recordings);
	}
	protected override void OnFocusImpl (bool focus, object triggerObj) {
	}
}
