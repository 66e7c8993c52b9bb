using System;
using UnityEngine;

/// <summary>
/// An on/off switch the player drags or taps. A change the player asks for goes to handler first,
/// which passes on the value to take (or never calls back to refuse); onChange hears every change.
/// </summary>
public class UIDragToggleTexture : MonoBehaviour
{
	public UITexture onTexture;
	public UITexture offTexture;

	public Action<bool> onChange;
	public Action<bool, Action<bool>> handler;

	private bool state;

	public bool value {
		get { return state; }
		set {
			bool changed = state != value;
			Set(value);
			if (changed && onChange != null) {
				onChange(value);
			}
		}
	}

	/// <summary>Sets the state without telling onChange.</summary>
	public void Init(bool value)
	{
		Set(value);
	}

	private void Set(bool v)
	{
		state = v;
		if (onTexture != null) {
			onTexture.gameObject.SetActive(v);
		}
		if (offTexture != null) {
			offTexture.gameObject.SetActive(!v);
		}
	}

	void OnClick()
	{
		Request(!state);
	}

	void OnDrag(Vector2 delta)
	{
		if (delta.x > 0f && !state) {
			Request(true);
		} else if (delta.x < 0f && state) {
			Request(false);
		}
	}

	private void Request(bool wanted)
	{
		if (handler != null) {
			handler(wanted, v => value = v);
		} else {
			value = wanted;
		}
	}
}
