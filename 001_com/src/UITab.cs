using System;
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;

/// <summary>
/// One tab of a UITabHandler. The first open runs Init; each open runs PreOpen, GetContents (which
/// calls back when its data is in), SetContents, PostOpen and SetContentsLazy; a close runs PreClose
/// and PostClose. tabButton is the button that opens it; newMark the badge SetNewMark shows.
/// </summary>
public abstract class UITab : MonoBehaviour
{
	public UIButton tabButton;
	public GameObject newMark;
	/// <summary>The ButtonHandler of the tab's object (added when the object has none), set before Init.</summary>
	protected ButtonHandler buttons;

	protected static readonly valvanor.log.Loggerx log = valvanor.log.LogManager.GetLogger(typeof(UITab));

	private UITabHandler handler;
	private object container;
	private bool initialized;
	private bool open;
	private object seed;
	private List<KeyValuePair<string, Action>> events = new List<KeyValuePair<string, Action>>();
	private List<KeyValuePair<string, Action<object>>> dataEvents = new List<KeyValuePair<string, Action<object>>>();

	protected abstract void Init();
	protected abstract void PreOpen();
	protected abstract void GetContents(object seed, Action callback);
	protected abstract void SetContents();
	protected abstract void PostClose();

	protected virtual void SetContentsLazy()
	{
	}

	protected virtual void PostOpen()
	{
	}

	protected virtual void PreClose()
	{
	}

	protected virtual void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public bool IsOpen()
	{
		return open;
	}

	/// <summary>Whether the tab is open and shown.</summary>
	public bool IsVisible()
	{
		return open && gameObject.activeInHierarchy;
	}

	public UITabHandler GetHandler()
	{
		return handler;
	}

	internal void InitTab(UITabHandler handler, object container)
	{
		this.handler = handler;
		this.container = container;
		if (buttons == null) {
			buttons = GetComponent<ButtonHandler>();
			if (buttons == null) {
				buttons = gameObject.AddComponent<ButtonHandler>();
			}
		}
		if (!initialized) {
			initialized = true;
			Init();
		}
	}

	internal void Open(object seed)
	{
		this.seed = seed;
		open = true;
		gameObject.SetActive(true);
		PreOpen();
		GetContents(seed, () => {
			if (!open) {
				return;
			}
			SetContents();
			PostOpen();
			SetContentsLazy();
		});
	}

	internal void Close()
	{
		if (!open) {
			return;
		}
		PreClose();
		open = false;
		gameObject.SetActive(false);
		PostClose();
	}

	internal void Focus(bool focus, object triggerObj)
	{
		OnFocusImpl(focus, triggerObj);
	}

	/// <summary>Runs GetContents again with the seed of this open and shows the result.</summary>
	public void Refresh()
	{
		if (open) {
			GetContents(seed, SetContents);
		}
	}

	/// <summary>Runs GetContents again with a new seed and shows the result.</summary>
	public void RefreshSeed(object seed)
	{
		this.seed = seed;
		Refresh();
	}

	/// <summary>The popup (or other owner) of the tabs, or else the nearest T above the tab.</summary>
	public T GetContainer<T>() where T : class
	{
		return container as T ?? GetComponentInParent<T>();
	}

	public void SetNewMark(bool show)
	{
		if (newMark != null) {
			newMark.SetActive(show);
		}
	}

	/// <summary>Listens to the event for as long as the tab exists.</summary>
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
}
