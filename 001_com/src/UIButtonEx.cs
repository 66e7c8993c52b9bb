using System;
using UnityEngine;

/// <summary>
/// Click callbacks and the enabled look of NGUI buttons.
/// </summary>
public static class UIButtonEx
{
	private static readonly Color DISABLED_COLOR = new Color(0.5f, 0.5f, 0.5f, 1f);

	/// <summary>Makes the callback the button's only click callback; null leaves it none.</summary>
	public static void SetCallback(this UIButton button, Action callback, bool playSound = true)
	{
		if (button == null) {
			return;
		}
		if (callback == null) {
			button.onClick.Clear();
			return;
		}
		EventDelegate.Set(button.onClick, new EventDelegate.Callback(callback));
	}

	/// <summary>The same for a callback already typed as another delegate (an EventDelegate.Callback).</summary>
	public static void SetCallback<D>(this UIButton button, D callback, bool playSound = true) where D : Delegate
	{
		if (button == null) {
			return;
		}
		if (callback == null) {
			button.onClick.Clear();
			return;
		}
		EventDelegate.Set(button.onClick, ToCallback(callback));
	}

	/// <summary>Makes the callback, called with arg (an object: the button itself, a cell...), the button's only click callback.</summary>
	public static void SetCallback<T>(this UIButton button, Action<T> callback, T arg) where T : class
	{
		SetCallback(button, () => callback(arg));
	}

	/// <summary>Adds the callback after the button's other click callbacks.</summary>
	public static void AddCallback(this UIButton button, Action callback, bool playSound = true)
	{
		if (button == null || callback == null) {
			return;
		}
		EventDelegate.Add(button.onClick, new EventDelegate.Callback(callback));
	}

	public static void AddCallback<D>(this UIButton button, D callback, bool playSound = true) where D : Delegate
	{
		if (button != null && callback != null) {
			EventDelegate.Add(button.onClick, ToCallback(callback));
		}
	}

	/// <summary>An EventDelegate.Callback as it is (so EventDelegate.Remove finds it again), any other delegate wrapped.</summary>
	private static EventDelegate.Callback ToCallback(Delegate callback)
	{
		EventDelegate.Callback c = callback as EventDelegate.Callback;
		return c ?? (() => callback.DynamicInvoke());
	}

	/// <summary>
	/// Enables or disables the button's clicks; with gray, a disabled button's widgets are also
	/// greyed out (and restored to white when enabled again).
	/// </summary>
	public static void SetButtonActive(this UIButton button, bool active, bool gray = false)
	{
		if (button == null) {
			return;
		}
		button.isEnabled = active;
		if (gray) {
			foreach (UIWidget w in button.GetComponentsInChildren<UIWidget>(true)) {
				w.color = active ? Color.white : DISABLED_COLOR;
			}
		}
	}
}
