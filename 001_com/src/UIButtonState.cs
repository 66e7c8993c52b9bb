/// <summary>
/// The button states that popups compare UIButton.state with: Enable is a button that takes clicks
/// (NGUI's normal state; a disabled button stands in NGUI's disabled state).
/// </summary>
public static class UIButtonState
{
	public const UIButtonColor.State Enable = UIButtonColor.State.Normal;
}
