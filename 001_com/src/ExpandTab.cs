/*
 * Tab that shows the current and next expansion for one expand type and lets the player buy the
 * next step. SetData must run before SetContents, because both the expansion info and the base
 * size are read through the stored ExpandPopupData. The buy button checks rune resources, calls
 * Net.Instance.Expand, tracks a purchase event for hero or prison slots, and shows a success
 * message. Refresh is registered for the expand.changed event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;


[RequireComponent(typeof(ButtonHandler))]
public class ExpandTab : UITab
{
	const string 	BUY_BUTTON = "expand_btn";

	public UILabel	title;
	public UILabel	message;
	public UILabel	curEffect;
	public UILabel	nextEffect;
    [valvanor.ValvanorInspector]
    public valvanor.scene.ObjSwitch	effectSwitch;

	//--------------------------------
	ExpandPopupData	data;

	protected override void Init ()
	{
		buttons.SetCallback(BUY_BUTTON, OnExpandButton);

		RegisterEvent("expand.changed", Refresh);
	}
	
	public void SetData(ExpandPopupData data)
	{
		this.data = data;
	}

	protected override void PreOpen ()
	{
	}
	
	protected override void PostClose()
	{
	}

	protected override void GetContents (object seed, Action callback)
	{
		callback();
	}

	protected override void SetContents ()
	{
		var expand = data.GetExpand();
        title.SetText(expand.Current_expand.Name);

		string	expandText = null;
		int		expandAmount = expand.Current_expand.Expand_amount;
		if(expand.Current_expand.Expand_amount > 0) {
			// With a base of 20 and an amount of 5, this shows 25  (+5). With an amount of zero or
			// less, it shows the base alone beside the amount.
			expandText = string.Format("{0}  (+{1})", (data.GetBaseSize() + expandAmount), expandAmount);
		} else {
			expandText = string.Format("{0}  (+{1})", data.GetBaseSize(), expandAmount);
		}

		curEffect.SetText("{0}  :  {1}", Message.Get(expand.Type_expand), expandText);
		message.SetText(expand.Current_expand.Desc);

		UIButton button = buttons.GetButton(BUY_BUTTON);
		UILabel	buttonLabel = button.GetComponentsInChildren<UILabel>()[0];
		// With no next step, the next-effect group is hidden and the button is disabled with a
		// price of 0. Otherwise the button label shows the next price.
		if(expand.Next_expand != null) {
			effectSwitch.Set(BoolType.TRUE);
			nextEffect.SetText("{0}  :  [00FF00]{1}[-]  (+{2})", Message.Get(expand.Type_expand), data.GetBaseSize() + expand.Next_expand.Expand_amount, expand.Next_expand.Expand_amount);
			buttonLabel.SetPlainNumber(expand.Next_expand.Price);
			button.SetButtonActive (true);
		} else {
			effectSwitch.Set(BoolType.FALSE);
			buttonLabel.SetPlainNumber(0);
			button.SetButtonActive (false);
		}
	}

	void OnExpandButton()
	{
		// The price is read before the request. The tracking event records it negated, so 100
		// becomes -100.
		int price = data.GetExpand().Next_expand.Price;
		if(Net.Instance.CheckResourceEnough(data.GetExpand().Next_expand.Price, NavigatorCondiType.RUNE)){
			Net.Instance.Expand(data.expandType,(MsgExpandPair res)=>{
                // The shared tracking parameters are copied into a new dictionary, so adding keys
                // here leaves the source unchanged.
                Dictionary<string, string> eventParms = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
                eventParms["ch_cash1"] = (-price).ToString();
				if(data.expandType == ExpandType.HERO)
                {
					eventParms.Add("villain_slots",  (data.GetBaseSize() + res.Current_expand.Expand_amount).ToString());
                    Sway.trackEvent("villain_slot_buy", eventParms);
				} 
				else if (data.expandType == ExpandType.PRISON)
                {
					eventParms.Add("prison_slots", (data.GetBaseSize() + res.Current_expand.Expand_amount).ToString());
                    Sway.trackEvent("prison_slot_buy", eventParms);
				}
				// The message key is the enum name plus _SUCCESS, for example HERO_SUCCESS for
				// ExpandType.HERO.
				string msg = string.Format("{0}_SUCCESS", data.expandType);
				TitleMessagePopup.OpenTitleMessagePopup("EXPAND !", Message.Get(msg),null);
			},null);
		}
	}
}

public class ExpandPopupData{
	public ExpandType expandType;
	/// <summary>
	/// Invoked each time GetBaseSize is called, so the displayed totals follow its current value.
	/// </summary>
	Func<int> baseSize;

	public ExpandPopupData(ExpandType type, Func<int> baseSize)
	{
		this.expandType = type;
		this.baseSize = baseSize;
	}

	public MsgExpandPair GetExpand()
	{
		return Net.Instance.GetExpandInfo(expandType);
	}

	public int GetBaseSize()
	{
		return baseSize();
	}
}
