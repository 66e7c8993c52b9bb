/*
 * Confirmation popup for quitting the game, placed on the TOPMOST layer with top menu mode STAY.
 * Open does nothing while a QuitPopup is already pending, so repeated requests give one popup.
 * After it closes, an OK click calls SystemMenu.QuitGame.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(UIWindow))]
public class QuitPopup : ConfirmPopupImpl
{
	public GameObject ui;

	private bool quit;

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

	

	protected override void GetContents(object seed, Action callback)
	{
		callback();
	}

	protected override void SetContents()
	{
	}

	protected override void PostClose()
	{
		if(GetClickedButton() == OK)
    	{
			SystemMenu.QuitGame();
    	}
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public static void Open()
	{
		if (SingletonBehaviour<PopupManager>.Instance.IsPending(typeof(QuitPopup)))
		{
			return;
		}
		PopupManager.Open<QuitPopup>();
	}

	public override PopupLayer GetLayer()
	{
		return PopupLayer.TOPMOST;
	}

	public override TopMenu.UI_MODE GetUiMode ()
	{
		return TopMenu.UI_MODE.STAY;
	}
}
