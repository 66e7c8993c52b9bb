/*
 * Shows a timed notice banner with show and hide animations. When eventDriven, it listens for the
 * notice event while enabled: null hides the notice and a NoticeData shows one, which is exactly
 * what the static helpers send. A new Show first runs the previous notice's callback. Tapping the
 * background fast-forwards the timer so the hide starts early. Each notice's callback runs at most
 * once, when the notice is hidden or replaced.
 */
using System;
using UnityEngine;
using valvanor.log;
using valvanor.util;
using input.ex;

[RequireComponent(typeof(Animation))]
public class Notice : MonoBehaviour
{
	public readonly static Loggerx log = LogManager.GetLogger(typeof(Notice));
	public GameObject ui;
	public UILabel message;
	[AnimationClipListingAttribute]
	public AnimationClip showClip;
	[AnimationClipListingAttribute]
	public AnimationClip hideClip;
	public UIEventTrigger bg;
	/** show notice by global event */
	public bool eventDriven;
	public UIPanel panel;

	private NoticeData data;
	private Timer timer = new Timer();
	
	void Start()
	{
		EventDelegate.Set(bg.onClick, timer.Fastforward);
	}
	
	void Update()
	{
		// Unscaled time is used while the game is paused, so a notice still goes away at timeScale
		// 0.
		if(Time.timeScale == 0)
		{
			timer.Update(Time.unscaledDeltaTime);
		}
		else
		{
			timer.Update(Time.deltaTime);
		}
	}

	void OnEnable()
	{
		if(eventDriven)
		{
			EventComponent.RegisterListener("notice", OnNotice);
		}
	}

	void OnDisable()
	{
		if(eventDriven)
		{
			EventComponent.DeregisterListener("notice", OnNotice);
		}
	}

	private void OnNotice(object param)
	{
		if(param == null)
		{
			Hide();
		}
		else
		{
			Show(param as NoticeData);
		}
	}

	public void Show(NoticeData data)
	{
		if(this.data != null)
		{
			Callback();
		}
		this.data = data;
		ui.SetActive(true);
		// When a popup is on top of the input stack, the panel is raised above that popup's
		// panels.
		var pp = InputListenerStack.Instance.GetStackTop() as PopupBase;
		if(pp != null){
			panel.depth = 101;
			panel.sortingOrder = 1;
			panel.SetLayerOver(pp.Window.Panels);
		}
		message.SetText(data.message);
		
		GetComponent<Animation>().PlayIgnoreScale(showClip);
		// Without a set duration, the time follows the message length at 0.1 s per character. For
		// example, 40 characters stay for 4 seconds.
		float dur = data.duration > 0 ? data.duration : data.message.Length * 0.1f;
		timer.Begin(dur, delegate {
			GetComponent<Animation>().PlayIgnoreScale(hideClip, Callback);
		});
	}

	public void Hide()
	{
		if(data != null && data.interactive)
		{
			GetComponent<Animation>().Skip();
		}
		Callback();
	}

	private void Callback()
	{
		if(data != null)
		{
			// data is cleared before the action runs, so an action that shows another notice keeps
			// its new data.
			Action action = data.callback;
			data = null;
			action.Call();
		}
	}

	public static void ShowRawText(object message, float duration=0.0f, bool interactive=true, Action callback=null)
	{
		EventComponent.SendEvent("notice", new NoticeData(message.ToText(), duration, interactive, callback));
	}

	public static void HideNotice()
	{
		EventComponent.SendEvent("notice", null);
	}

	public static void ShowNotice(string key, float duration=0f, bool interactive=true, Action callback=null)
	{
		ShowRawText(Message.Get(key), duration, interactive, callback);
	}
}

public class NoticeData
{
	public readonly string message;
	public readonly float duration;
	public readonly bool interactive;
	public readonly Action callback;

	public NoticeData(string message, float duration, bool interactive, Action callback)
	{
		this.message = message;
		this.duration = duration;
		this.interactive = interactive;
		this.callback = callback;
	}
}
