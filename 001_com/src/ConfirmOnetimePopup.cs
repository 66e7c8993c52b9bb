/*
 * Shows a confirmation popup until the player ticks its toggle. Closing with the toggle on stores
 * true under the data id in GamePrefs. The static openers check that flag first and skip the popup
 * when it is set.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(UIWindow))]
public class ConfirmOnetimePopup : ConfirmPopup
{
	public UIToggle toggle;
	/// <summary>
	/// Resets the toggle on every opening, so an earlier choice never carries into a new showing.
	/// </summary>
	protected override void PreOpen()
	{
		toggle.value = false;
	}
	protected override void PostClose()
	{
		base.PostClose();
		// Runs only for a non-empty id, so popups built with a null id are never remembered.
		if(data.id.IsNotEmpty() && toggle.value)
		{
			config.ex.GamePrefs.SetBool(data.id, true);
		}
	}
	public static void OpenOnetimeMessage(string id, string titleKey, string messageKey, string okKey, Action<ConfirmOnetimePopup> callback = null)
	{
        OpenOnetimeMessage(id, titleKey, messageKey, okKey, null, callback);
	}
    public static void OpenOnetimeMessage(string id, string titleKey, string messageKey, string okKey, string cancelKey, Action<ConfirmOnetimePopup> callback = null)
    {
        // When the flag is already set, no popup is created and the callback gets null instead of
        // a popup, so callers must handle a null argument.
        if( config.ex.GamePrefs.GetBool(id, false))
        {
            callback.Call(null);
        }
        else
        {
            PopupManager.Open<ConfirmOnetimePopup>( new ConfirmPopupData(id, Message.Get(titleKey), Message.Get(messageKey), Message.Get(okKey), Message.Get(cancelKey), false), callback);
        }
    }
	public static void OpenOnetimeRaw(string id, string title, string message, string ok, Action<ConfirmOnetimePopup> callback = null)
	{
		if( config.ex.GamePrefs.GetBool(id, false))
		{
			callback.Call(null);
		}
		else
		{
			PopupManager.Open<ConfirmOnetimePopup>( new ConfirmPopupData(id, title, message, ok, null), callback);
		}
	}
}
