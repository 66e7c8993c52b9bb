/*
 * Shows the gold and food that a completed mission paid out. Open passes the response as the seed,
 * GetContents keeps it, and SetContents prints both amounts and plays the animation.
 */
using UnityEngine;

public class MissionRewardPopup : PopupBase
{
	public UILabel goldReward;
	public UILabel foodReward;
	public Animation anim;

	MsgTaskMissionResponse res;

	protected override void Init(UIWindow window)
	{
		Window.AddCallback(CLOSE, Close);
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

	protected override void GetContents(object seed, System.Action callback)
	{
		// SetContents reads res, so GetContents must run first with a MsgTaskMissionResponse seed.
		res = seed as MsgTaskMissionResponse;
		callback();
	}

	protected override void SetContents()
	{ 
		goldReward.SetPlainNumber(res.Reward_gold);
		foodReward.SetPlainNumber(res.Reward_food);
		anim.Play();
	}

	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public static void Open(MsgTaskMissionResponse res, System.Action<MissionRewardPopup> callback = null)
	{
		PopupManager.Open<MissionRewardPopup>(res, callback);
	}
}
