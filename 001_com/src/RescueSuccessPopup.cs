/*
 * Shows the reward and the hero for a rescue that succeeded, taking a RescueSuccessData seed.
 * SetContents fills the reward label and icon, and SetContentsLazy loads the card's skeleton and
 * starts VICTORY once it has loaded.
 */
using UnityEngine;
using valvanor.ngui;

/// <summary>
/// Rescue reward popup.
/// </summary>
public class RescueSuccessPopup : PopupBase
{
    public UILabel rwdName;
    public TexLoader rwdTex;
    public HeroSkeletonView skel;
    private RescueSuccessData data;

    protected override void Init(UIWindow window)
	{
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
	
	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	protected override void GetContents(object seed, System.Action callback)
	{
        this.data = seed as RescueSuccessData;
        ActionEx.Call(callback);
	}

	protected override void SetContents()
	{
        rwdName.SetReward(data.rwd);
        rwdTex.SetRewardIcon(data.rwd);
    }

	protected override void SetContentsLazy()
	{
        // The clip is started from the load callback so it plays on a loaded skeleton.
        skel.Load(data.cardId, true, delegate(HeroSkeleton obj) {
            skel.PlayClip(AnimId.VICTORY, true);
        });
    }
	
	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}

    public static void Open(object data, System.Action<RescueSuccessPopup> callback = null)
    {
        PopupManager.Open<RescueSuccessPopup>(data, callback);
    }
}

/// <summary>
/// Bundles the reward and hero card id so both travel to the popup as its single seed object.
/// </summary>
public class RescueSuccessData {
    public MsgReward rwd;
    public string cardId;
    public RescueSuccessData(MsgReward rwd, string cardId) {
        this.rwd = rwd;
        this.cardId = cardId;
    }
}
