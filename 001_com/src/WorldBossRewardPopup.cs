/*
 * Reward popup that only wires its close control. GetContents calls back at once without any
 * fetch, and SetContents fills nothing. It is opened by WorldBossPopup and by
 * SummonWorldBossPopup.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(UIWindow))]
public class WorldBossRewardPopup : PopupBase {

	protected override void Init(UIWindow window) {
		window.SetCallback (CLOSE, Close);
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
		callback.Call();
	}
	
	protected override void SetContents() {
	}

    protected override void OnFocusImpl(bool focus, object triggerObj) {}

	public static void Open(Action<WorldBossRewardPopup> callback = null) {
        PopupManager.Open<WorldBossRewardPopup>(callback: callback);
    }
}
