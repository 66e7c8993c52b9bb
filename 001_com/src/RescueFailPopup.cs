/*
 * Popup that takes a card id string as its seed and, once lazy content setup runs, loads that
 * card's skeleton and plays its DIE clip; it has no buttons or text of its own and keeps the top
 * menu in STAY mode.
 */
using UnityEngine;

public class RescueFailPopup : PopupBase
{
    public HeroSkeletonView skel;
    private string cardId;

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
        cardId = seed as string;
        ActionEx.Call(callback);
	}

	protected override void SetContents()
	{
    }

	protected override void SetContentsLazy()
	{
        // The clip starts in the load callback, after the skeleton exists.
        skel.Load(cardId, true, delegate(HeroSkeleton obj) {
            skel.PlayClip(AnimId.DIE, false);
        });
	}
	
	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}
	
	public static void Open(object data, System.Action<RescueFailPopup> callback = null)
    {
		PopupManager.Open<RescueFailPopup>(data, callback);
	}
}
