using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row of buttons of which one is selected at a time; a click selects it and runs its callback.
/// </summary>
public class ToggleHandler : MonoBehaviour
{
	public GameObject[] toggleObj;
	public Color selectedColor = Color.white;
	public Color normalColor = Color.gray;

	private Dictionary<string, Action> callbacks = new Dictionary<string, Action>();
	private int selected = -1;

	void Awake()
	{
		if (toggleObj == null) {
			toggleObj = new GameObject[0];
		}
		for (int i = 0; i < toggleObj.Length; i++) {
			int index = i;
			UIButton b = toggleObj[i] != null ? toggleObj[i].GetComponent<UIButton>() : null;
			if (b != null) {
				EventDelegate.Add(b.onClick, () => OnClick(index));
			}
		}
	}

	private void OnClick(int index)
	{
		SetSelected(index);
		Action a;
		if (callbacks.TryGetValue(toggleObj[index].name, out a)) {
			a();
		}
	}

	public void AddCallback(string key, Action callback)
	{
		callbacks[key] = callback;
	}

	/// <summary>Calls back with the UIToggle named key under this object each time it is switched on or off.</summary>
	public void AddCallback(string key, Action<UIToggle> callback)
	{
		foreach (UIToggle t in GetComponentsInChildren<UIToggle>(true)) {
			if (t.name == key) {
				UIToggle toggle = t;
				EventDelegate.Add(toggle.onChange, () => callback(toggle));
				return;
			}
		}
	}

	public int GetSelected()
	{
		return selected;
	}

	/// <summary>Marks the toggle at index as the selected one and the others as not.</summary>
	public void SetSelected(int index)
	{
		selected = index;
		for (int i = 0; i < toggleObj.Length; i++) {
			if (toggleObj[i] == null) {
				continue;
			}
			UIWidget w = toggleObj[i].GetComponent<UIWidget>();
			if (w != null) {
				w.color = i == index ? selectedColor : normalColor;
			}
		}
	}
}
