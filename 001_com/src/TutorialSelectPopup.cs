using System;
using UnityEngine;

/// <summary>
/// The tutorial's choice between options (the A_SelectQuarter action): the popup's window holds
/// one button a choice, named as the option. Picking one sets the tutorial's C_Quarter condition
/// for that option, so the rows waiting for it go on, and closes the popup.
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class TutorialSelectPopup : PopupBase
{
	string[] options;

	protected override void Init(UIWindow window) {}

	protected override void GetContents(object seed, Action callback)
	{
		options = seed as string[] ?? new string[0];
		callback.Call();
	}

	protected override void SetContents()
	{
		foreach (string option in options) {
			string picked = option;
			window.SetCallback(picked, () => OnSelect(picked));
		}
	}

	void OnSelect(string option)
	{
		TutorialManager.Instance.SetCondition(TutorialCondition.OPTION, option);
		Close();
	}

	protected override void PreOpen() {}

	protected override void PostOpen() {}

	protected override void SetContentsLazy() {}

	protected override void PreClose() {}

	protected override void PostClose() {}

	protected override void OnFocusImpl(bool focus, object triggerObj) {}

	public static void Open(string[] options, Action<TutorialSelectPopup> callback = null)
	{
		PopupManager.Open(options, callback);
	}
}
