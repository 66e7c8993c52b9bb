using System;
using UnityEngine;

/// <summary>
/// A UIProgressBar that moves to a new value over a short time instead of jumping. Values are in the
/// units given to Init (an amount out of max); the bar shows value / max.
/// </summary>
[RequireComponent(typeof(UIProgressBar))]
public class UIProgressBarAnim : MonoBehaviour
{
	public float duration = 0.3f;

	private UIProgressBar bar;
	private float max = 1f;
	private float from;
	private float to;
	private float elapsed;
	private bool running;
	private Action callback;

	/// <summary>The value the bar is moving to (or stands at).</summary>
	public float EndValue {
		get { return to; }
	}

	private UIProgressBar Bar {
		get {
			if (bar == null) {
				bar = GetComponent<UIProgressBar>();
			}
			return bar;
		}
	}

	/// <summary>Puts the bar at value out of max at once, stopping a move.</summary>
	public void Init(float value, float max)
	{
		this.max = max;
		running = false;
		callback = null;
		from = to = value;
		Show(value);
	}

	/// <summary>Moves the bar to value; callback runs when it is there.</summary>
	public void Begin(float value, Action callback = null)
	{
		from = running ? Current() : to;
		to = value;
		elapsed = 0f;
		this.callback = callback;
		running = true;
		if (duration <= 0f) {
			Finish();
		}
	}

	private float Current()
	{
		return Mathf.Lerp(from, to, duration > 0f ? elapsed / duration : 1f);
	}

	private void Show(float value)
	{
		Bar.value = max > 0f ? value / max : 0f;
	}

	void Update()
	{
		if (!running) {
			return;
		}
		elapsed += Time.deltaTime;
		if (elapsed >= duration) {
			Finish();
		} else {
			Show(Current());
		}
	}

	private void Finish()
	{
		running = false;
		Show(to);
		Action c = callback;
		callback = null;
		if (c != null) {
			c();
		}
	}
}
