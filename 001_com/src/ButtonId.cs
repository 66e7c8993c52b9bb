/// <summary>The names of the buttons that every window has, as its ButtonHandler finds them.</summary>
public static class ButtonId
{
	public const string CLOSE = UIWindow.CLOSE;
}
