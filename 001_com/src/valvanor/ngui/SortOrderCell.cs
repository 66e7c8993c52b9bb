using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>A row of a SortOrderPopup; a click marks it as the chosen order.</summary>
	public class SortOrderCell : UIGridCell
	{
		public UILabel label;
		public UIButton button;

		protected override void InitCell(object val)
		{
			SortOrderCellData d = val as SortOrderCellData;
			label.SetText(d != null ? d.title : string.Empty);
			if (button != null) {
				button.SetCallback(OnClick);
			}
		}

		private void OnClick()
		{
			UIGridLayout grid = GetGrid();
			if (grid != null) {
				grid.SelectCell(grid.GetIndex(transform));
			} else {
				SetSelected(true);
			}
		}
	}
}
