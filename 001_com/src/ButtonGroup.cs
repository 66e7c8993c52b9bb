using System;
using UnityEngine;

/// <summary>
/// Buttons of which one is shown as selected: the selected one gets its pressed sprite, the others
/// their normal one.
/// </summary>
public class ButtonGroup : MonoBehaviour
{
	public UIButton[] buttons = new UIButton[0];
	public Action<UIButton> onSelect;

	private UIButton selected;

	void Awake()
	{
		foreach (UIButton b in buttons) {
			UIButton button = b;
			if (button != null) {
				EventDelegate.Add(button.onClick, () => SetSelected(button));
			}
		}
	}

	public UIButton GetSelected()
	{
		return selected;
	}

	public void SetSelected(UIButton button)
	{
		selected = button;
		foreach (UIButton b in buttons) {
			if (b != null) {
				b.SetState(b == button ? UIButtonColor.State.Pressed : UIButtonColor.State.Normal, true);
			}
		}
		if (onSelect != null) {
			onSelect(button);
		}
	}
}
