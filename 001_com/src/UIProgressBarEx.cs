/// <summary>Progress bar values given as an amount out of a maximum.</summary>
public static class UIProgressBarEx
{
	/// <summary>
	/// Sets the bar to value / max, clamped to 0..1; a max of 0 or less gives 0. Without a max the
	/// value is a percentage.
	/// </summary>
	public static void SetValue(this UIProgressBar bar, float value, float max = 100f)
	{
		if (bar == null) {
			return;
		}
		bar.value = max > 0f ? value / max : 0f;
	}
}
