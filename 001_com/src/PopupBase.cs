using System;
using System.Collections.Generic;
using UnityEngine;
using input.ex;
using valvanor.log;
using valvanor.ngui;

/// <summary>
/// Base of every popup. PopupManager opens it with a seed: the first open runs Init, then each open
/// runs GetContents (which may wait for the server and then calls back), PreOpen, SetContents, the
/// window's show, PostOpen and SetContentsLazy. Close runs PreClose, the window's hide, PostClose and
/// the close callback. While open, the popup is an input listener on the stack.
/// </summary>
[RequireComponent(typeof(UIWindow))]
public abstract class PopupBase : MonoBehaviour, InputListener
{
	public const string CLOSE = UIWindow.CLOSE;
	public const string BTN_CLOSE = "btn_close";

	protected static readonly Loggerx log = LogManager.GetLogger(typeof(PopupBase));

	public UITabHandler tabs;
	public TooltipHelpLoader tooltip;
	protected TopMenuInfo top_info;
	protected UIWindow window;

	private bool initialized;
	private object seed;
	private Action<PopupBase> closeCallback;
	private List<KeyValuePair<string, Action>> events = new List<KeyValuePair<string, Action>>();
	private List<KeyValuePair<string, Action<object>>> dataEvents = new List<KeyValuePair<string, Action<object>>>();

	public UIWindow Window {
		get {
			if (window == null) {
				window = GetComponent<UIWindow>();
			}
			return window;
		}
	}

	protected abstract void Init(UIWindow window);
	protected abstract void PreOpen();
	protected abstract void GetContents(object seed, Action callback);
	protected abstract void SetContents();
	protected abstract void SetContentsLazy();
	protected abstract void PostOpen();
	protected abstract void PreClose();
	protected abstract void PostClose();
	protected abstract void OnFocusImpl(bool focus, object triggerObj);

	public virtual PopupLayer GetLayer()
	{
		return PopupLayer.BOTTOM;
	}

	public virtual TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.BACK_BUTTON;
	}

	protected virtual void PlayAudio()
	{
	}

	protected virtual void Update()
	{
	}

	/// <summary>Called after the popup's panels were moved over another panel.</summary>
	protected virtual void OnDepthChange()
	{
	}

	private void InitOnce()
	{
		if (initialized) {
			return;
		}
		initialized = true;
		Window.onClose = Close;
		Init(Window);
		if (tabs != null && !tabs.initialized) {
			tabs.Init(this);
		}
	}

	public void OpenPopup(object seed, Action<PopupBase> closeCallback)
	{
		InitOnce();
		this.seed = seed;
		this.closeCallback = closeCallback;
		Window.buttonHandler.Selected = null;
		gameObject.SetActive(true);
		InputListenerStack.Instance.Push(this);
		EventComponent.SendEvent("popup.open_start");
		// PreOpen reads what GetContents took from the seed (WebViewPopup, BattleDetailPopup) and
		// resets what SetContents fills.
		GetContents(seed, () => {
			PreOpen();
			SetContents();
			if (top_info != null) {
				EventComponent.SendEvent("topmenu.info", top_info);
			}
			if (tabs != null) {
				tabs.Open();
			}
			PlayAudio();
			Window.Show(() => {
				PostOpen();
				SetContentsLazy();
			});
		});
	}

	public virtual void Close()
	{
		Hide(null, false);
	}

	/// <summary>Closes the popup; callback runs after the close callback.</summary>
	public void Hide(Action callback = null, bool immediate = false)
	{
		if (Window.Status == UIPanelStatus.Init || Window.Status == UIPanelStatus.Hidden || Window.Status == UIPanelStatus.HideBegin) {
			return;
		}
		PreClose();
		if (tabs != null) {
			tabs.Close();
		}
		Window.Hide(() => {
			InputListenerStack.Instance.Remove(this);
			PostClose();
			EventComponent.SendEvent("popup.closed");
			Action<PopupBase> c = closeCallback;
			closeCallback = null;
			if (c != null) {
				c(this);
			}
			if (callback != null) {
				callback();
			}
		}, immediate);
	}

	public bool IsVisible()
	{
		return Window.Status.IsShowing();
	}

	/// <summary>Whether the popup hides the screen behind it: all but the dialogs over it (STAY).</summary>
	public virtual bool IsCoveringFullScreen()
	{
		return GetUiMode() != TopMenu.UI_MODE.STAY;
	}

	public void ClearCloseCallback()
	{
		closeCallback = null;
	}

	/// <summary>Runs GetContents again with the seed of this open and shows the result.</summary>
	public void Refresh()
	{
		GetContents(seed, SetContents);
	}

	public void RefreshSeed(object seed)
	{
		this.seed = seed;
		Refresh();
	}

	/// <summary>The name of the button clicked last in this open, or null.</summary>
	public string GetClickedButton()
	{
		return Window.buttonHandler.GetSelectedName();
	}

	public bool IsCloseButtonClicked()
	{
		string clicked = GetClickedButton();
		return clicked == CLOSE || clicked == BTN_CLOSE;
	}

	public UIButton GetButton(string key)
	{
		return Window.GetButton(key);
	}

	public GameObject GetButtonObject(string key)
	{
		return Window.GetButtonObject(key);
	}

	/// <summary>Listens to the event for as long as the popup exists.</summary>
	protected void RegisterEvent(string id, Action listener)
	{
		EventComponent.RegisterListener(id, listener);
		events.Add(new KeyValuePair<string, Action>(id, listener));
	}

	protected void RegisterEvent(string id, Action<object> listener)
	{
		EventComponent.RegisterListener(id, listener);
		dataEvents.Add(new KeyValuePair<string, Action<object>>(id, listener));
	}

	protected virtual void OnDestroy()
	{
		foreach (KeyValuePair<string, Action> e in events) {
			EventComponent.DeregisterListener(e.Key, e.Value);
		}
		foreach (KeyValuePair<string, Action<object>> e in dataEvents) {
			EventComponent.DeregisterListener(e.Key, e.Value);
		}
		events.Clear();
		dataEvents.Clear();
	}

	/// <summary>Puts the popup's panels over basePanel, keeping their order.</summary>
	public void SetPanelBase(UIPanel basePanel)
	{
		Window.Panels.SetLayerOver(basePanel);
		OnDepthChange();
	}

	/// <summary>The top menu's back button.</summary>
	public virtual void CloseButton()
	{
		OnBackButton();
	}

	protected virtual void OnBackButton()
	{
		Close();
	}

	public void OnButton(KeyCode button, ButtonState state)
	{
		if (button == KeyCode.Escape && state == ButtonState.UP && Window.Status == UIPanelStatus.Showing) {
			OnBackButton();
		}
	}

	public void OnFocus(bool focus, object triggerObj)
	{
		OnFocusImpl(focus, triggerObj);
	}
}
