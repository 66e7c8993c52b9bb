/*
 * Toggle row showing a SortOrderCellData title; InitCell stores the UIToggle in the inherited
 * toggle field.
 */
using valvanor.ngui;
using UnityEngine;

[RequireComponent(typeof(UIToggle))]
public class BuyItemCell : UIGridCell {
	public UILabel label;

	protected override void InitCell (object val) {
		var info = val as SortOrderCellData;
		toggle = GetComponent<UIToggle>();
		label.SetText(info.title);

	}
}
