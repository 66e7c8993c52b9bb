/*
 * Tutorial intro popup opened under the action's param name with the action as seed. Close
 * requests are ignored while its animation plays. After closing it tells TutorialManager that the
 * action has ended.
 */
using UnityEngine;
using System;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class IntroPopup : PopupBase
{
	public Animation anim;	
	TutorialActionTableInfo action;
	
	protected override void Init(UIWindow window)
	{
		Window.AddCallback(CLOSE, RequestClose);
	}

	protected override void PreOpen()
	{

	}

	protected override void PreClose()
	{

	}

	protected override void PostOpen()
	{

	}

	protected override void SetContentsLazy()
	{

	}

	protected override void GetContents(object seed, Action callback)
	{
		// The seed is cast directly, so it must be a TutorialActionTableInfo.
		action = (TutorialActionTableInfo)seed;
		callback.Invoke();
	}
	protected override void SetContents()
	{
	}
	
	void RequestClose()
	{
		// Close is blocked until the animation finishes, so the close button has no effect during
		// it.
		if (anim.isPlaying)
			return;
		Close();
	}

	protected override void PostClose()
	{
		// The tutorial step ends only once the popup has fully closed.
		TutorialManager.Instance.EndAction(action.param);
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{

	}

	public static void Open(TutorialActionTableInfo action, Action<IntroPopup> callback = null)
	{
		PopupManager.OpenNamed<IntroPopup>(action.param, action, callback);
	}
}
