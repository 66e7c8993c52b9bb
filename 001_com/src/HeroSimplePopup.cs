/*
 * Popup that shows a single hero: GetContents stores the MsgHero passed as the seed, and the OK
 * button closes it.
 */
using System;
using com.evlalix.network;
using valvanor.scene;

public class HeroSimplePopup : PopupBase {
	const string OK_BUTTON = "ok_btn";
	public HeroInfoView infoView;
	MsgHero hero;

	protected override void Init(UIWindow window) {
		window.SetCallback(OK_BUTTON, Close);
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
		// Any seed that is not a MsgHero leaves hero null.
		this.hero = seed as MsgHero;
		callback.Call();
	}
	protected override void SetContents() {
	}
	protected override void PostClose() {
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}

	/// <summary>
	/// Passes the hero to PopupManager as the seed that GetContents receives.
	/// </summary>
	public static void Open(MsgHero hero, Action<HeroSimplePopup> callback = null) {
		PopupManager.Open<HeroSimplePopup>(hero, callback);
	}
}
