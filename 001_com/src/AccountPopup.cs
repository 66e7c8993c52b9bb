/*
 * Popup that holds the account tabs. The AccountPopupTab given to Open travels as the seed, is
 * stored in GetContents, and selects the matching tab by its ToText value in SetContents.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class AccountPopup : PopupBase {
	private AccountPopupTab tab;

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
	
	protected override void GetContents(object seed, Action callback) {
		// The seed must be an AccountPopupTab, or this cast throws.
		this.tab = (AccountPopupTab)seed;
		callback();
	}
	
	protected override void SetContents() {
		tabs.SetActiveTab(tab.ToText());
	}
	
	protected override void PostClose() {
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	public static void Open(AccountPopupTab tab, Action<AccountPopup> callback = null) {
		PopupManager.Open<AccountPopup>(tab, callback, null);
	}
}
