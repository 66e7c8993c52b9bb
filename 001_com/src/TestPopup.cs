/*
 * Popup with no content or buttons wired: GetContents completes at once, every other hook is
 * empty, and it reports the TAB_POPUP UI mode.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using valvanor.scene;

[RequireComponent(typeof(UIWindow))]
public class TestPopup : PopupBase
{

	protected override void Init(UIWindow window)
	{
	}

	protected override void PreOpen()
	{
	}

	protected override void PreClose()
	{
	}

	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy()
	{
    }

	protected override void GetContents(System.Object seed, Action callback)
	{
		ActionEx.Call(callback);
	}

	protected override void SetContents()
	{
	}

	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, System.Object triggerObj)
	{
	}
	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.TAB_POPUP;
	}
}
