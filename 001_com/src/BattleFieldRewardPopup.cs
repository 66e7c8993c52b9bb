/*
 * Popup shell for battlefield rewards: only the close button is wired, and every lifecycle hook is
 * empty except GetContents, which completes at once.
 */
using UnityEngine;
using com.evlalix.network;
using System;

[RequireComponent(typeof(UIWindow))]
public class BattleFieldRewardPopup : PopupBase {
	protected override void Init (UIWindow window)
	{
		Window.AddCallback(CLOSE, Close);
	}

	protected override void PreOpen ()
	{
	}

	protected override void PreClose ()
	{
	}

	protected override void PostOpen ()
	{
	}

	protected override void SetContentsLazy ()
	{
	}

	protected override void GetContents (object seed, Action callback)
	{
		callback();
	}

	protected override void SetContents ()
	{
	}

	protected override void PostClose ()
	{
	}

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}

	/// <summary>
	/// Passes the reward plans from the network settings as the popup seed, although GetContents
	/// does not read it.
	/// </summary>
	public static void Open() {
		var data = Net.Instance.GetSetting().Reward_plans;
		PopupManager.Open<BattleFieldRewardPopup>(data);
	}

}
