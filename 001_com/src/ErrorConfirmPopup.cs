/*
 * Confirm popup shown on the topmost layer instead of ConfirmPopup's notice layer. Its openers
 * build the same ConfirmPopupData as ConfirmPopup.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class ErrorConfirmPopup : ConfirmPopup
{
	public ErrorConfirmPopup() {}
	public override PopupLayer GetLayer()
	{
		return PopupLayer.TOPMOST;
	}
	public static void OpenMessage(string titleKey, string messageKey, string okKey, Action<ConfirmPopup> callback=null)
	{
        // Delegates to ConfirmPopup.OpenMessage, so this overload shows a plain ConfirmPopup on
        // the notice layer, and its callback is typed to match.
        ConfirmPopup.OpenMessage(titleKey, messageKey, okKey, null, callback);
	}
    public static void OpenMessage(string titleKey, string messageKey, string okKey, string cancelKey, Action<ErrorConfirmPopup> callback=null)
    {
        PopupManager.Open<ErrorConfirmPopup>( new ConfirmPopupData(null, Message.Get(titleKey), Message.Get(messageKey), Message.Get(okKey), Message.Get(cancelKey), false), callback);
    }
    public static void OpenRaw(string title, string message, string ok, Action<ErrorConfirmPopup> callback=null)
    {
        PopupManager.Open<ErrorConfirmPopup>( new ConfirmPopupData(null, title, message, ok, null), callback);
    }
}
