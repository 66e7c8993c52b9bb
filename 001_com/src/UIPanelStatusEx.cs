/// <summary>
/// Phases of UIPanelStatus as a popup's queue reads them.
/// </summary>
public static class UIPanelStatusEx
{
	/// <summary>Started showing and not shown yet.</summary>
	public static bool IsOpening(this UIPanelStatus status)
	{
		return status == UIPanelStatus.ShowBegin;
	}

	/// <summary>On screen, or on its way there.</summary>
	public static bool IsShowing(this UIPanelStatus status)
	{
		return status == UIPanelStatus.ShowBegin || status == UIPanelStatus.Showing;
	}
}
