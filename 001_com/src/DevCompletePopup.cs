/*
 * Result popup shown after development. It shows the new level and points, and on open plays a
 * progress animation from the old to the new building state that closes the popup when it
 * finishes.
 */
using UnityEngine;

using valvanor.ngui;
using valvanor.util;
using valvanor.scene;

[RequireComponent(typeof(UIWindow))]
public class DevCompletePopup : PopupBase {
	public DevProgressAnim anim;
	public TexLoader icon;
	public UILabel desc;

	private DevCompletePopupData data;
    protected override void Init (UIWindow window)
    {
        Window.AddCallback(CLOSE, RequestClose);
    }

	protected override void PreOpen() {

    }

	protected override void PostOpen()  {
		BeginAnim();
    }

	protected override void PreClose() {

    }

    protected override void SetContentsLazy() {

    }

    protected override void GetContents(object seed, System.Action callback) {
        this.data = seed as DevCompletePopupData;
        callback();
    }

    protected override void SetContents() {
		GameEx.SetMessage(desc, "DEVELOP_RESULT_1", data.cur.Level, data.cur.Dp, data.cur.Dp_for_next);
    }

	private void BeginAnim()
	{
		// Close is passed as the animation's completion callback.
		anim.Begin(data, Close);
	}
    
	protected override void PostClose() {

    }

    private void RequestClose() {
		// A close press first tries to skip the running animation, and the popup closes only when
		// Skip returns false.
		if (!anim.Skip()) {
        	Close();
		}
    }

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
		
	}

	public static void Open(MsgBuilding prev, MsgBuilding cur)
	{
		PopupManager.Open<DevCompletePopup>(new DevCompletePopupData(prev, cur), null);
	}


}

public class DevCompletePopupData : DevProgressData
{
	public readonly MsgBuilding old;
	public readonly MsgBuilding cur;

	/// <summary>
	/// Dp_pct is a percentage converted to a fraction for the base class, so 45 becomes 0.45.
	/// </summary>
	public DevCompletePopupData(MsgBuilding old, MsgBuilding cur) : base(old.Level, cur.Level, old.Dp_pct/100f, cur.Dp_pct/100f)
	{
		this.old = old;
		this.cur = cur;
	}
}
