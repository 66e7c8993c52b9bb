/*
 * Shows a confirmation message with title, OK and cancel labels on the notice layer. The seed
 * handed to PopupManager must be a ConfirmPopupData. GetContents stores it in data, and
 * SetContents copies its texts into the labels, using the localized OK and CANCEL texts when the
 * button strings are null. The static helpers either localize keys through Message.Get or pass
 * text as given.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class ConfirmPopup : ConfirmPopupImpl
{
	public UILabel title;
	public UILabel ok;
	public UILabel cancel;
	public UIScrollView scrollView;
	
	/// <summary>
	/// Set in GetContents and read by SetContents, and by subclasses such as the one-time popup in
	/// PostClose.
	/// </summary>
	protected	ConfirmPopupData data;
	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}
	protected override void SetContentsLazy() {}
	protected override void GetContents(object seed, Action callback)
	{
		// The as cast gives null for any other seed type, and SetContents reads data without a
		// null check.
		data = seed as ConfirmPopupData;
		
		callback();
	}
	protected override void SetContents()
	{
		// An empty title or message leaves the label's existing text in place. The title label
		// itself is optional, while the message label is not checked for null.
		if(title != null && data.title.IsNotEmpty())
		{
			title.SetText(data.title);
		}
		if(data.message.IsNotEmpty())
		{
			message.SetText(data.message);
		}
        // Only null falls back to the localized default, so an empty string shows as an empty
        // button label.
        if (data.ok != null)
        {
            ok.SetText(data.ok);
        }
        else
        {
            ok.SetText(Message.Get("OK"));
        }

        if (data.cancel != null)
        {
            cancel.SetText(data.cancel);
        }
        else
        {
            cancel.SetText(Message.Get("CANCEL"));
        }
        //버튼이 하나일때 칸이 넓은 버튼
        window.buttonHandler.GetButton(OK2).SetActiveEx(data.isOnEasyOkBtn);
        // Called after the texts are set, so the scroll view is positioned against the new
        // message.
        scrollView.ResetPosition ();
	}
	protected override void PostClose() {}

    public override PopupLayer GetLayer()
    {
        return PopupLayer.NOTICE;
	}
	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}
	public static void OpenMessage(string titleKey, string messageKey, string okKey, Action<ConfirmPopup> callback=null)
	{
        OpenMessage(titleKey, messageKey, okKey, null, callback);
	}
    public static void OpenMessage(string titleKey, string messageKey, string okKey, string cancelKey, Action<ConfirmPopup> callback=null)
	{
        PopupManager.OpenNow<ConfirmPopup>(new ConfirmPopupData(null, Message.Get(titleKey), Message.Get(messageKey), Message.Get(okKey), Message.Get(cancelKey), false), callback);
	}
    public static void OpenMessage(string titleKey, string messageKey, string okKey, string cancelKey, bool isOnEasyOkBtn = false, Action<ConfirmPopup> callback = null)
    {
        PopupManager.OpenNow<ConfirmPopup>(new ConfirmPopupData(null, Message.Get(titleKey), Message.Get(messageKey), Message.Get(okKey), Message.Get(cancelKey), isOnEasyOkBtn), callback);
    }
    public static void OpenRaw(string title, string message, string ok, Action<ConfirmPopup> callback=null)
    {
        PopupManager.Open<ConfirmPopup>( new ConfirmPopupData(null, title, message, ok, null), callback);
    }
}
/// <summary>
/// Read-only bundle of popup texts. The one-time popup uses id as its GamePrefs key, and the other
/// openers pass null. isOnEasyOkBtn switches the OK2 button on.
/// </summary>
public class ConfirmPopupData
{
	public readonly string id;
	public readonly string title;
	public readonly string message;
	public readonly string ok;
	public readonly string cancel;
    public readonly bool isOnEasyOkBtn;
	public ConfirmPopupData(string id, string title, string message, string ok, string cancel = null, bool isOnEasyOkBtn = false)
	{
		this.id = id;
		this.title =title;
		this.message = message;
		this.ok = ok;
		this.cancel = cancel;
        this.isOnEasyOkBtn = isOnEasyOkBtn;
    }
}
