/*
 * Confirmation popup built on ConfirmPopupImpl, whose inherited message label shows message "1750"
 * formatted with a skip count. Both Open overloads build the text before opening; one of them
 * reads the count from TimerData.GetSkipRune. The finished string is passed as the seed, which
 * GetContents keeps for SetContents.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class SkipPopup : ConfirmPopupImpl {
	public UIScrollView scrollView;
	string msg;

	protected override void PreOpen() {
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	protected override void GetContents(object seed, System.Action callback) {
		msg = seed as string;
		callback.Invoke();
	}

	protected override void SetContents() {
		message.SetText(msg);
		scrollView.ResetPosition();
	}

	protected override void PostClose() {
	}

	public static void Open(TimerData timer, System.Action<SkipPopup> callback = null) {
		var msg = Message.Get("1750", timer.GetSkipRune().ToString());
		PopupManager.Open<SkipPopup>(msg, callback);
	}

	public static void Open(int skipRune, System.Action<SkipPopup> callback = null) {
		var msg = Message.Get("1750", skipRune.ToString());
		PopupManager.Open<SkipPopup>(msg, callback);
	}
}
