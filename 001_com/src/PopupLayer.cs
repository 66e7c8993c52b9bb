/// <summary>
/// Six popup layers numbered 0 (BOTTOM) to 5 (TOPMOST) in declared order.
/// </summary>
public enum PopupLayer
{
	BOTTOM,
	PRIORITY2,
	REWARD,
	PRIORITY1,
	NOTICE,
	TOPMOST,
}
