namespace valvanor.ngui
{
	/// <summary>One entry of a DropDown: the text shown and the value it stands for.</summary>
	public class DropDownCellData
	{
		public readonly string title;
		public readonly object data;

		public DropDownCellData(string title, object data = null)
		{
			this.title = title;
			this.data = data;
		}
	}
}
