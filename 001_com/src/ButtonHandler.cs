using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finds the UIButtons under its object and wires callbacks to them by the button object's name.
/// The name of the button clicked last is kept, so a popup can tell afterwards which one closed it.
/// </summary>
public class ButtonHandler : MonoBehaviour
{
	public UIButton[] buttons;
	/// <summary>The button clicked last; null until a click (or after a reset).</summary>
	public GameObject Selected;

	private Dictionary<string, UIButton> buttonMap;
	/// <summary>The buttons whose clicks this handler hears, so a second collection adds no second hearing.</summary>
	private readonly HashSet<UIButton> wired = new HashSet<UIButton>();
	private Dictionary<string, List<Action>> callbacks = new Dictionary<string, List<Action>>();

	void Awake()
	{
		InitButtons();
	}

	/// <summary>
	/// Collects the buttons under this object, inactive ones included; the first of a name wins.
	/// Buttons collected before (or added with AddButton) stay.
	/// </summary>
	public void InitButtons()
	{
		if (buttonMap == null) {
			buttonMap = new Dictionary<string, UIButton>();
		}
		if (buttons != null) {
			foreach (UIButton b in buttons) {
				Register(b);
			}
		}
		foreach (UIButton b in GetComponentsInChildren<UIButton>(true)) {
			Register(b);
		}
	}

	private void Register(UIButton b)
	{
		if (b == null || buttonMap.ContainsKey(b.name) || !wired.Add(b)) {
			return;
		}
		buttonMap[b.name] = b;
		string key = b.name;
		GameObject obj = b.gameObject;
		EventDelegate.Add(b.onClick, () => OnClicked(key, obj));
	}

	private void OnClicked(string key, GameObject obj)
	{
		Selected = obj;
		List<Action> list;
		if (callbacks.TryGetValue(key, out list)) {
			foreach (Action a in list.ToArray()) {
				a();
			}
		}
	}

	private Dictionary<string, UIButton> Map
	{
		get {
			if (buttonMap == null) {
				InitButtons();
			}
			return buttonMap;
		}
	}

	/// <summary>Adds a callback to the named button, after the ones it already has.</summary>
	public void AddCallback(string key, Action callback)
	{
		List<Action> list;
		if (!callbacks.TryGetValue(key, out list)) {
			list = new List<Action>();
			callbacks[key] = list;
		}
		list.Add(callback);
	}

	/// <summary>Makes the callback the named button's only one.</summary>
	public void SetCallback(string key, Action callback)
	{
		callbacks[key] = new List<Action> { callback };
	}

	public void RemoveCallback(string key)
	{
		callbacks.Remove(key);
	}

	/// <summary>Registers a button object that is not under this handler, under its own name.</summary>
	public void AddButton(GameObject obj, Action callback)
	{
		UIButton b = obj.GetComponent<UIButton>();
		if (b == null) {
			b = obj.AddComponent<UIButton>();
		}
		if (buttonMap == null) {
			InitButtons();
		}
		Register(b);
		AddCallback(obj.name, callback);
	}

	public UIButton GetButton(string key)
	{
		UIButton b;
		Map.TryGetValue(key, out b);
		return b;
	}

	public GameObject GetButtonObject(string key)
	{
		UIButton b = GetButton(key);
		return b != null ? b.gameObject : null;
	}

	/// <summary>Whether the button clicked last is the named one (a handler whose buttons share a callback tells them apart so).</summary>
	public bool IsSelected(string key)
	{
		return Selected != null && Selected.name == key;
	}

	/// <summary>The name of the button clicked last, or null.</summary>
	public string GetSelectedName()
	{
		return Selected != null ? Selected.name : null;
	}
}
