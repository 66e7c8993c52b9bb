/*
 * Base for confirm popups: the OK, OK2 and cancel buttons all just close the window, and IsOk lets
 * the callback tell afterwards which kind was clicked.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public abstract class ConfirmPopupImpl : PopupBase
{
	public const string OK = "ok_button";
	public const string OK2 = "ok_button2";
    public const string CANCEL = "cancel_button";
	public UILabel message;
	protected override void Init(UIWindow window)
	{
		window.AddCallback(OK, Close);
		window.AddCallback(OK2, Close);
		window.AddCallback(CANCEL, Close);
	}

    /// <summary>
    /// True for either OK button, so the wide OK2 button counts as OK too.
    /// </summary>
    public bool IsOk () {
        return (GetClickedButton () == OK || GetClickedButton () == OK2);
    }

	protected override void OnFocusImpl(bool focus, object triggerObj) {}

}
