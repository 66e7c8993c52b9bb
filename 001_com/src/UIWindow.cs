using System;
using UnityEngine;

/// <summary>
/// The window of a popup: the ui object that is shown and hidden, its panels, its buttons, and where
/// it stands in its show/hide cycle. Showing and hiding take one frame each (ShowBegin, HideBegin),
/// the place an open or close animation would play.
/// </summary>
[RequireComponent(typeof(ButtonHandler))]
public class UIWindow : MonoBehaviour
{
	public const string CLOSE = "close_button";

	/// <summary>The object shown while the window is open; the window's own object when unset.</summary>
	public GameObject ui;
	public ButtonHandler buttonHandler;
	public UIPanel[] panels;

	/// <summary>What Close does; the popup owning the window sets its own close here.</summary>
	public Action onClose;

	private UIPanelStatus status = UIPanelStatus.Init;
	private Action onShown;
	private Action onHidden;
	/// <summary>The frame Show was called in: onShown waits for a later one, so what Show's caller made has started.</summary>
	private int shownFrame;

	public UIPanelStatus Status {
		get { return status; }
	}

	public UIPanel Panel {
		get { return Panels.Length > 0 ? Panels[0] : null; }
	}

	public UIPanel[] Panels {
		get {
			if (panels == null || panels.Length == 0) {
				panels = (ui != null ? ui : gameObject).GetComponentsInChildren<UIPanel>(true);
				if (panels.Length == 0) {
					panels = GetComponentsInChildren<UIPanel>(true);
				}
			}
			return panels;
		}
	}

	void Awake()
	{
		if (buttonHandler == null) {
			buttonHandler = GetComponent<ButtonHandler>();
		}
		if (ui == null) {
			ui = gameObject;
		}
	}

	public void AddCallback(string key, Action callback)
	{
		buttonHandler.AddCallback(key, callback);
	}

	public void SetCallback(string key, Action callback)
	{
		buttonHandler.SetCallback(key, callback);
	}

	public UIButton GetButton(string key)
	{
		return buttonHandler.GetButton(key);
	}

	public GameObject GetButtonObject(string key)
	{
		return buttonHandler.GetButtonObject(key);
	}

	/// <summary>Shows the ui; onShown runs on the next frame, when the window is Showing.</summary>
	public void Show(Action onShown)
	{
		this.onHidden = null;
		this.onShown = onShown;
		status = UIPanelStatus.ShowBegin;
		shownFrame = Time.frameCount;
		ui.SetActive(true);
	}

	/// <summary>Hides the ui; onHidden runs on the next frame, or at once when immediate or when the
	/// window's object is off (no Update would end the hide).</summary>
	public void Hide(Action onHidden, bool immediate)
	{
		this.onShown = null;
		this.onHidden = onHidden;
		status = UIPanelStatus.HideBegin;
		if (immediate || !isActiveAndEnabled) {
			EndHide();
		}
	}

	/// <summary>Closes the popup this window belongs to (or just hides the window).</summary>
	public void Close()
	{
		if (onClose != null) {
			onClose();
		} else {
			Hide(null, true);
		}
	}

	void Update()
	{
		if (status == UIPanelStatus.ShowBegin && Time.frameCount > shownFrame) {
			status = UIPanelStatus.Showing;
			Action a = onShown;
			onShown = null;
			if (a != null) {
				a();
			}
		} else if (status == UIPanelStatus.HideBegin) {
			EndHide();
		}
	}

	private void EndHide()
	{
		status = UIPanelStatus.Hidden;
		if (ui != gameObject) {
			ui.SetActive(false);
		}
		Action a = onHidden;
		onHidden = null;
		if (a != null) {
			a();
		}
	}
}
