/*
 * Asks the player to confirm spending a cost, showing a cost icon and the amount on the OK button.
 * The seed must be a ConfirmUsePopupData. SetContents copies the title, message, amount and cancel
 * text into the labels and picks the icon from cost_type.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class ConfirmUsePopup : ConfirmPopupImpl
{
	public UILabel title;
	public UILabel ok;
	public UILabel cancel;
	public UIScrollView scrollView;

	public valvanor.ngui.TexLoader texIcon;
	       
    /// <summary>
    /// Set in GetContents from the seed and read by SetContents.
    /// </summary>
    ConfirmUsePopupData data;
	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}
	protected override void SetContentsLazy() {}
	protected override void GetContents(object seed, Action callback)
	{
		data = seed as ConfirmUsePopupData;
		
		callback();
	}
	protected override void SetContents()
	{
		if(title != null && data.title.IsNotEmpty())
		{
			title.SetText(data.title);
		}
		if(data.message.IsNotEmpty())
		{
			message.SetText(data.message);
		}

        // The NONE cost type shows the fixed key_01 consume icon; any other value is passed to
        // SetCostIcon as the cost name.
        if (data.cost_type == "NONE")
        {
            texIcon.SetConsumeIcon("key_01");
		}
		else
		{
			texIcon.SetCostIcon(data.cost_type);
		}             
        // Unlike ConfirmPopup there is no fallback: ok holds the amount text and cancel holds
        // whatever was passed.
        ok.SetText(data.ok);
        cancel.SetText(data.cancel);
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
	public static void OpenMessage(string cost_type, string titleKey, string messageKey, int value, Action<ConfirmUsePopup> callback=null)
	{
		// Uses the CANCEL message key for the cancel button.
		OpenMessageEx(cost_type, titleKey, messageKey, value, "CANCEL", callback);
	}
	public static void OpenMessageEx(string cost_type, string titleKey, string messageKey, int value, string cancelKey, Action<ConfirmUsePopup> callback=null)
	{

		// The amount becomes the OK label text; for example, value 300 gives ok = "300", so the
		// button reads 300.
		PopupManager.Open<ConfirmUsePopup>(new ConfirmUsePopupData(cost_type, Message.Get(titleKey), Message.Get(messageKey), value.ToString(), Message.Get(cancelKey)), callback);
	}
	
}

public class ConfirmUsePopupData
{
	public readonly string title;
	public readonly string message;
	public readonly string ok;
	public readonly string cancel;
	public readonly string cost_type;
	public ConfirmUsePopupData(string cost_type, string title, string message, string ok, string cancel)
	{
		this.title =title;
		this.message = message;
		this.ok = ok;
		this.cancel = cancel;
		this.cost_type = cost_type;
	}
}
