using System;

/// <summary>Change callbacks of NGUI toggles.</summary>
public static class UIToggleEx
{
	/// <summary>Makes the callback the toggle's only change callback (it hears a switch on and off).</summary>
	public static void SetCallback(this UIToggle toggle, Action callback)
	{
		if (toggle == null) {
			return;
		}
		if (callback == null) {
			toggle.onChange.Clear();
			return;
		}
		EventDelegate.Set(toggle.onChange, new EventDelegate.Callback(callback));
	}
}
