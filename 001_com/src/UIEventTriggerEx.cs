using System;

/// <summary>Click callbacks of NGUI event triggers (clickable objects that are not buttons).</summary>
public static class UIEventTriggerEx
{
	/// <summary>Makes the callback the trigger's only click callback.</summary>
	public static void SetCallback(this UIEventTrigger trigger, Action callback)
	{
		if (trigger == null) {
			return;
		}
		if (callback == null) {
			trigger.onClick.Clear();
			return;
		}
		EventDelegate.Set(trigger.onClick, new EventDelegate.Callback(callback));
	}

	/// <summary>Adds the callback after the trigger's other click callbacks.</summary>
	public static void AddCallback(this UIEventTrigger trigger, Action callback)
	{
		if (trigger == null || callback == null) {
			return;
		}
		EventDelegate.Add(trigger.onClick, new EventDelegate.Callback(callback));
	}
}
