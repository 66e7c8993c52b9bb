using System;

namespace valvanor.ngui
{
	/// <summary>
	/// The popup that lists sort orders; its body stands in BuyItemPopup. When it closes on OK, the
	/// chosen order's own callback runs.
	/// </summary>
	public class SortOrderPopup : BuyItemPopup
	{
		protected override void PostClose()
		{
			base.PostClose();
			SortOrderCellData chosen = GetSelected();
			if (chosen != null && chosen.callback != null) {
				chosen.callback(chosen);
			}
		}
	}
}
