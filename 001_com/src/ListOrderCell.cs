/*
 * A grid cell for ListPopup that shows one ListOrderCellData as a title, a button text and a cost
 * icon. Pressing the button passes the data to its selectCallback and then closes the containing
 * ListPopup. ListOrderCellData only carries these values, together with an optional callback.
 */
using UnityEngine;
using System;
using valvanor.ngui;

public class ListOrderCell : UIGridCell
{
	public Action<ListOrderCellData> selectCallback;
	public UILabel label;
	public UILabel labelBtn;
	public UIButton button;
	public TexLoader icon;
    private ListOrderCellData data;

    protected override void InitCell(object val) {
		data = val as ListOrderCellData;
		label.SetText(data.title);
		labelBtn.SetText(data.btnText);
		selectCallback = data.selectCallback;
		icon.SetCostIcon(data.type_cost);
		
		button.SetCallback(OnSelected, false);
	}

	private void OnSelected() {
		// Without a callback, pressing the button does nothing and the list stays open.
		if (selectCallback != null) {
			selectCallback(data);
			GetContainer<ListPopup>().Close();
		}
	}
}

public class ListOrderCellData{
    public readonly string title;
    public readonly int value;
    public readonly string btnText;
    public readonly string type_cost;

    public Action<ListOrderCellData> selectCallback;

    public ListOrderCellData(string title, int value, string btnText, string type_cost, Action<ListOrderCellData> selectCallback=null) {
        this.title = title;
        this.value = value;
        this.btnText = btnText;
        this.type_cost = type_cost;
        this.selectCallback = selectCallback;
    }
}
