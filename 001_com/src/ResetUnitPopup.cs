/*
 * Popup with no content of its own. GetContents finishes at once without reading the seed,
 * SetContents does nothing, and both named buttons only close it.
 */
using UnityEngine;
using System;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class ResetUnitPopup : PopupBase {
	#region MonoBehaviour Methods
	protected override void Init(UIWindow window) {
		window.AddCallback(FIRST_BUTTON, () => Close());
		window.AddCallback(BEFORE_BUTTON, () => Close());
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
		callback.Call();
	}

	protected override void SetContents() {
		
	}

	protected override void PostClose() {
	}
	#endregion

	#region button
	/// <summary>
	/// Init binds these names to Close, so the window's buttons must carry them.
	/// </summary>
	public const string FIRST_BUTTON = "first_btn";
	public const string BEFORE_BUTTON = "before_btn";

	protected override void OnFocusImpl(bool focus, object triggerObj) {
		
	}
	#endregion

	#region statics
	/// <summary>
	/// The seed is forwarded but never read.
	/// </summary>
	public static void Open(object seed=null, Action<ResetUnitPopup> callback=null) {
		PopupManager.Open<ResetUnitPopup>(seed, callback);
	}
	#endregion
}
