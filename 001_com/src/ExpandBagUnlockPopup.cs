/*
 * Popup that lists bag unlock conditions from the seed list, one condition per row of the message
 * and labelValue arrays. Each row shows the condition's description and its current count over its
 * target count. The current count is red until it reaches the target. The OK button closes the
 * popup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[RequireComponent(typeof(UIWindow))]
public class ExpandBagUnlockPopup : PopupBase 
{
	const string OK_BUTTON = "ok_btn";
	public UILabel		labelTitle;
	public UILabel		labelDesc;

	public UILabel[]	message;
	public UILabel[]	labelValue;

	
	//------------------------------------
	List<MsgBagUnlock> unlock_bags;

	protected override void Init (UIWindow window)
	{
		window.AddCallback(OK_BUTTON, Close);
	}

	protected override void PreOpen ()
	{
	}
	
	protected override void PreClose ()
	{
	}
	
	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy ()
	{

	}

	protected override void GetContents (object seed, Action callback)
	{
		unlock_bags = seed as List<MsgBagUnlock>;
		callback();
	}

	protected override void SetContents ()
    {
		labelTitle.SetText(Message.Get("UNLOCK_BAG"));
		labelDesc.SetText(Message.Get("UNLOCK_BAG_DESC"));

		int i = 0;
		// Conditions fill rows by position, so the list can be no longer than either label array.
		foreach(MsgBagUnlock one in unlock_bags)
        {
			message[i].SetText("{0}",one.Desc);
			// For example, current 3 and target 5 prints a red 3 as 3 / 5. At 5 or more the count
			// is white.
			labelValue[i].SetText("[{0}]{1}[-] / {2}",(one.Current_count < one.Dest_count)?"FF0000":"FFFFFF", one.Current_count, one.Dest_count);

			i++;
		}
	}

	protected override void PostClose()
	{
	}

	//--------------------------------------

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}

    public override TopMenu.UI_MODE GetUiMode()
    {
		return TopMenu.UI_MODE.STAY;
    }


    //----------------------------------

    public static void Open(List<MsgBagUnlock> bags, Action<ExpandBagUnlockPopup> callback = null)
	{

	   PopupManager.Open<ExpandBagUnlockPopup>(bags, callback, null);
	}
}
