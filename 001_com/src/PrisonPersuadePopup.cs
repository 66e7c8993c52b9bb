/*
 * Popup showing the rune and gold needed to persuade a prisoner, written into the labels of its
 * two buttons. Both buttons only close the popup.
 */
using System;
using valvanor;
using valvanor.ngui;
using UnityEngine;

[RequireComponent(typeof (UIWindow))]
public class PrisonPersuadePopup : PopupBase
{
	public const string RUNE_BUTTON = "rune_btn";
	public const string GOLD_BUTTON = "gold_btn";

	MsgPrisoner data;

	protected override void Init(UIWindow window)
	{
		window.AddCallback(RUNE_BUTTON, () => Close());
		window.AddCallback(GOLD_BUTTON, () => Close());
	}

	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}
	protected override void SetContentsLazy() {}

	protected override void GetContents (object seed, Action callback)
	{
		// The seed must be a MsgPrisoner. Anything else leaves data null, and SetContents then
		// throws.
		this.data = seed as MsgPrisoner;
		callback();
	}

	protected override void SetContents ()
	{
		this.window.GetButton (RUNE_BUTTON).GetComponentInChildren<UILabel> ().SetPlainNumber (data.Need_rune);
		this.window.GetButton (GOLD_BUTTON).GetComponentInChildren<UILabel> ().SetPlainNumber (data.Need_gold);
	}

	protected override void PostClose() {}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{ 
	}
}
