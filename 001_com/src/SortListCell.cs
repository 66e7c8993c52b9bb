/*
 * Grid cell that shows a title and passes itself to the callback carried by its data object when
 * its button is clicked.
 */
using UnityEngine;
using System;
using valvanor.ngui;

public class SortListCell : UIGridCell {
	public UILabel title;
	public Action<SortListCell> selectCallback;
	public UIButton btn;
	public int type_id;
	protected override void InitCell(object val) {
		SortListCellData data = val as SortListCellData;

		title.SetText (data.title);
		type_id = data.type_id;
		selectCallback = data.selectCallback;
		// EventDelegate.Set replaces the click handlers, so a reused cell does not stack
		// callbacks.
		EventDelegate.Set (btn.onClick, OnSelectCell);	
	}
	void OnSelectCell() {
		if (selectCallback != null)
			selectCallback.Invoke (this);
	}
}
public class SortListCellData {
	public readonly string title;
	public readonly int type_id;
	public Action<SortListCell> selectCallback;
	public SortListCellData(string title,int type,Action<SortListCell> selectCallback) {
		this.title = title;
		this.type_id = type;
		this.selectCallback = selectCallback;
	}
}
