using System;

namespace valvanor.ngui
{
	/// <summary>
	/// One sort order of a SortOrderPopup: its title in the list, the comparer it stands for, the
	/// text shown on the sort button when chosen, and what runs when it is chosen.
	/// </summary>
	public class SortOrderCellData
	{
		public readonly string title;
		public readonly object data;
		public readonly string comboText;
		public readonly Action<SortOrderCellData> callback;

		public SortOrderCellData(string title, object data, string comboText = null, Action<SortOrderCellData> callback = null)
		{
			this.title = title;
			this.data = data;
			this.comboText = comboText ?? title;
			this.callback = callback;
		}
	}
}
