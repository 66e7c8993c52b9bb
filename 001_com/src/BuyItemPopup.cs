/*
 * Selection popup: the seed gives the rows and the selected index, SetContents marks that row and
 * stretches the background around the grid, and GetSelected reports the choice only after OK. Both
 * the OK and close buttons close it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using valvanor.ngui;
using System;

[RequireComponent(typeof(UIWindow))]
public class BuyItemPopup : PopupBase {
	public const string OK_BUTTON = "okButton";

	public UISprite sizableBg;
	public UIGridLayout grid;
	SortOrderPopupData data;

	protected override void Init (UIWindow window)
	{
		Window.AddCallback(CLOSE, Close);
		window.AddCallback(OK_BUTTON, Close);
	}
		
	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}
	protected override void SetContentsLazy() {}
	protected override void GetContents (object seed, Action callback)
	{
		data = seed as SortOrderPopupData;
		callback();
	}

	protected override void SetContents ()
	{
		grid.SetModel(this, data.items);
		grid.GetCellComponent<SortOrderCell> (0, data.selected).SetSelected (true);
		
		// The top edge sits 150 units above the first cell's top (relative 1), and the bottom 200
		// units below the last row's bottom (relative 0).
		UIRect.AnchorPoint t = new UIRect.AnchorPoint();
		t.absolute = 150;
		t.relative = 1;
		t.target = grid.GetCell(0, 0);

		UIRect.AnchorPoint b = new UIRect.AnchorPoint();
		b.absolute = -200;
		b.relative = 0;
		b.target = grid.GetCell(grid.GetRowCount()-1, 0);
		
		sizableBg.topAnchor = t;
		sizableBg.bottomAnchor = b;
		sizableBg.ResetAnchors();
	}
	protected override void PostClose() {}

	public SortOrderCellData GetSelected() {
		var res = grid.GetSelectedData<SortOrderCellData>();
		// Any close other than OK returns null, so a dismissed popup yields no selection.
		if(GetClickedButton() == OK_BUTTON) { 
			return res;
		} else { 
			return null;
		}
	}

	protected override void OnFocusImpl (bool focus, object triggerObj) {}

	public static void Open(IList<SortOrderCellData> orders, SortOrderCellData selected, Action<SortOrderPopup> callback=null)
	{
		// A null or missing choice falls back to row 0, since IndexOf gives -1 and Max clamps it;
		// a choice at index 2 gives 2.
		int selectedOrder = selected == null ? 0 : Mathf.Max(0, orders.IndexOf(selected));
		Open (orders, selectedOrder, callback);
	}
		
	public static void Open(IList<SortOrderCellData> orders, int selected, Action<SortOrderPopup> callback=null)
	{
		PopupManager.Open<SortOrderPopup>(new SortOrderPopupData(orders, selected), callback);
	}
}
