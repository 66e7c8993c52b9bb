namespace ui
{
	/// <summary>
	/// Layers that need no rule of their own: over a popup of the INIT layer any request opens.
	/// </summary>
	public static class UI_MODE
	{
		public const PopupLayer INIT = PopupLayer.BOTTOM;
	}
}
