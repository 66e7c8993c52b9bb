/*
 * Lazy grid cell that shows a consumable item or a gem with its icon and held amount, and reports
 * clicks to the callback from its data.
 */
using UnityEngine;
using valvanor.ngui;
using System;

public class StuffItemCell : UILazyGridCell {

	public TexLoader cellIcon;

	public StuffItemCellData cell_data;
	public UILabel labelHave;
	Action<StuffItemCell> select_callback;

	protected override void InitData(object val) {
		cell_data = val as StuffItemCellData;
	}

	protected override void InitCell() {
		if (cell_data.type == STUFF_VIEW.CONSUM_STUFF) {
			var item = cell_data.data as MsgItem;
			cellIcon.SetConsumeIcon (item);
			cellIcon.gameObject.SetActive (true);
			// N0 adds digit grouping, so a count of 1234 shows as x1,234 under an English culture.
			// Any other type leaves the icon and label as they were.
			labelHave.SetText ("x{0:N0}", item.Count);

		} else if (cell_data.type == STUFF_VIEW.GEM_STUFF) {
			MsgGem gem = cell_data.data as MsgGem;
			cellIcon.SetGemIcon (gem.Id);
			cellIcon.gameObject.SetActive (true);
			labelHave.SetText ("x{0:N0}", gem.Amount);
		}
		select_callback = cell_data.select_callback;
		GetComponent<UIButton>().SetCallback(OnSelected, false);
	}
	void OnSelected() {
		if (select_callback != null)
			select_callback.Invoke(this);
	}
}
public class StuffItemCellData {
	public object data;
	public STUFF_VIEW type;
	public Action<StuffItemCell> select_callback;
	public StuffItemCellData(object data, STUFF_VIEW type, Action<StuffItemCell> callback) {
		this.data = data;
		this.type = type;
		select_callback = callback;
	}
}
