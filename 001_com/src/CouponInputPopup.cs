/*
 * Coupon entry popup: confirm starts inactive in SetContents, OnChange makes it active whenever
 * the text is non-empty, and pressing it hands the text to CouponResultPopup and closes this
 * popup.
 */
using UnityEngine;


[RequireComponent(typeof(UIWindow))]
public class CouponInputPopup : PopupBase {
    private const string CONFIRM_BUTTON = "confirm_btn";
    public UIInput input;

    protected override void Init(UIWindow window) {
        window.AddCallback(CLOSE, Close);
        window.AddCallback(CONFIRM_BUTTON, OnGenerate);
        this.input.onChange.Add(new EventDelegate(OnChange));
        this.input.characterLimit = 60;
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
        callback.Invoke();
    }

    protected override void SetContents() {
        window.GetButton(CONFIRM_BUTTON).SetButtonActive(false);
    }

    public static void Open(object seed = null, System.Action<CouponInputPopup> callback = null) {
        PopupManager.Open<CouponInputPopup>(seed, callback);
    }

    private void OnGenerate() {
        CouponResultPopup.Open(input.value);
        Close();
    }

    public void OnChange() {
        // Whitespace counts as text, so a lone space activates confirm.
        window.GetButton(CONFIRM_BUTTON).SetButtonActive(input.value != string.Empty);
    }

    protected override void OnFocusImpl(bool focus, System.Object triggerObj) {
    }
}
