/*
 * Opens the visitor hall popup, which holds a visitor selection tab. GetContents fetches the
 * visitor list, then sets the top menu info and completes. SetContents starts the CheckIAM
 * coroutine, and PreClose tells the tab to get ready to close. Close does nothing while
 * VisitorCell.sIsOpenning is set.
 */
using System;
using com.evlalix.network;
using UnityEngine;

[RequireComponent(typeof(UIWindow)), RequireComponent(typeof(ToggleHandler))]
public class VisitorHallPopup : PopupBase {

	public BuildingInfoBtn infoBtn;
	VisitorSelTab tab;

	protected override void Init(UIWindow window) {

		infoBtn.Init(Message.Get("5538"));
		// The tab is cached for OnBackButton, which treats a null tab as having zero lines.
		tab = tabs.GetTab<VisitorSelTab>();
	}

	protected override void GetContents (System.Object seed, Action callback)
	{
		Net.Instance.GetVisitorList((vList) => {
				this.top_info = new TopMenuInfo(Message.Get("5534"), string.Empty, "tooltip_hall", "hall");
				callback();
			});
	}

	protected override void SetContents ()
	{
		StartCoroutine(CityScene.CheckIAM(0, 3600, "villain_hall", this));
	}

	protected override void PreOpen ()
	{
	}

	protected override void PreClose ()
	{
		tabs.GetTab<VisitorSelTab>().OnCloseReady();
	}

	protected override void PostOpen ()
	{
	}

	protected override void SetContentsLazy ()
	{
	}

	protected override void PostClose ()
	{
	}

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}

	public override TopMenu.UI_MODE GetUiMode ()
	{
		return TopMenu.UI_MODE.DEV;
	}

	public override void Close ()
	{
		if (VisitorCell.sIsOpenning)
			return;
		base.Close ();
	}

	public static void Open(Action<VisitorHallPopup> callback=null) {
		PopupManager.Open<VisitorHallPopup> (null, callback);
	}

	protected override void OnBackButton ()
	{
		bool isVisitor = false;
		// With no tab or no grid lines, the loop runs zero times and back always proceeds;
		// otherwise, back is ignored while VisitorCell.sIsOpenning is set.
		int lineCount = tab != null?tab.visitorGrid.GetLineCount():0;
		for(int i=0; i<lineCount; i++)
		{
			VisitorCell vc = tab.visitorGrid.GetCellComponent<VisitorCell>(i, 0);
			if(VisitorCell.sIsOpenning)
			{
				isVisitor = true;
				break;
			}
			
		}

		if( !isVisitor )
		{
			base.OnBackButton ();
		}
	}
}
