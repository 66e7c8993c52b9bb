/*
 * Asks for the legal agreement only where it applies, and stores acceptance in the AGREEMENT
 * preference. Open shows the popup only when the preference is unset and the system language is
 * Korean. In every other case it calls the callback with null, and for non-Korean players it also
 * sets the flag. OK accepts only when both toggles are on. The two show buttons open FAQ entries,
 * and back opens QuitPopup.
 */
using UnityEngine;
using valvanor.ngui;
using config.ex;



public class LawPopup : PopupBase {
    public UIToggle toggle;
    public UIToggle toggle2;

    protected override void Init(UIWindow window) {
        window.SetCallback("ok_button", OnOk);
        window.SetCallback("cancel_button", OnCancel);
        window.SetCallback("show_button", OnShow);
        window.SetCallback("show_button2", OnShow2);
    }

    void OnOk() {
        // Both toggles must be checked. If either is off, a message opens and the popup stays
        // open.
        if (toggle.value == true && toggle2.value == true) {
			GamePrefs.SetBool(PrefId.AGREEMENT, true);

            Close();
        } else {
            MessagePopup.OpenMessage("4", "5766", "OK", null);
        }
    }

    void OnCancel() {
    }

    void OnShow() {
        PlatformBridge.Inst.OpenParticularFAQ("2");
    }

    void OnShow2() {
        PlatformBridge.Inst.OpenParticularFAQ("1");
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

    protected override void GetContents(object seed, System.Action callback) {
        callback();
    }

    protected override void SetContents() {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    protected override void OnBackButton() {
        QuitPopup.Open();
    }

    public static void Open(System.Action<LawPopup> callback) {
		if (!GamePrefs.GetBool(PrefId.AGREEMENT, false)) {
			// Compares the enum's name as text against "Korean".
			if (Application.systemLanguage.ToString() == "Korean") {
            	PopupManager.Open<LawPopup>(null, callback);
			} else {
				GamePrefs.SetBool(PrefId.AGREEMENT, true);
				// No popup exists on this path, so the callback receives null.
				callback(null);
			}
		} else {
			callback(null);
		}
    }
}
