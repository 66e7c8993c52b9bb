/*
 * Shows the colosseum ranking popup with two ColoRankingTab tabs: tab 0 lists all rankers and tab
 * 1 the player's own entry, and tab 0 opens first.
 */
using System;
using DaikonForge.Tween;
using UnityEngine;
using valvanor.ngui;

public class ColoRankingPopup : PopupBase
{
	internal MsgColosseumRankingResponse res;

	protected override void PostOpen()
	{
	}

	protected override void PreClose()
	{
	}

	protected override void OnFocusImpl(bool focus, System.Object triggerObj)
	{
	}

	protected override void PreOpen()
	{			
	}
	
	protected override void PostClose()
	{
	}

	protected override void SetContentsLazy()
	{			
	}

	protected override void Init(UIWindow window)
	{
	}

	protected override void GetContents(System.Object seed, System.Action callback)
	{
		// No request is made here; the callback runs at once so SetContents can set up the tabs.
		this.top_info = new TopMenuInfo(Message.Get("5547"), null);

		callback.Call();
	}

	protected override void SetContents()
	{
		(this.tabs.GetTab(0) as ColoRankingTab).SetRankerType(RANKER_TYPE.ALL);
		(this.tabs.GetTab(1) as ColoRankingTab).SetRankerType(RANKER_TYPE.ME);

		tabs.SetActiveTab(0);
	}

	public override TopMenu.UI_MODE GetUiMode() { return TopMenu.UI_MODE.BACK_BUTTON; }


	public static void Open(Action<ColoRankingPopup> callback = null)
	{
		PopupManager.Open<ColoRankingPopup>(callback: callback);
	}
}
