using System.Collections.Generic;

namespace valvanor.ngui
{
	/// <summary>The seed of a SortOrderPopup: the orders to list and the index of the current one.</summary>
	public class SortOrderPopupData
	{
		public readonly IList<SortOrderCellData> items;
		public readonly int selected;

		public SortOrderPopupData(IList<SortOrderCellData> items, int selected)
		{
			this.items = items;
			this.selected = selected;
		}
	}
}
