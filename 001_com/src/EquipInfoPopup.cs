/*
 * Popup that shows details of a reward item and closes from its confirm button. GetContents takes
 * the open seed as the MsgReward and signals readiness at once. SetContents then fills the icon,
 * name, required-level line and description from that item. Open passes the seed straight to
 * PopupManager.
 */
using UnityEngine;
using valvanor.ngui;
using System;

public class EquipInfoPopup : PopupBase {
    private const string CONFIRM_BUTTON = "confirm_btn";
    public TexLoader tex;
	public UIGridLayout grade;
    public UILabel title;
    public UILabel condiLv;
    public UILabel sellValue;
    public UILabel defaultEffect;
    public UILabel additEffect;
    private MsgReward item;

    protected override void Init(UIWindow window) {
        window.AddCallback(CONFIRM_BUTTON, Close);
    }
    
    protected override void PreOpen() {
    }
    
    protected override void PreClose() {
    }
    
    protected override void PostOpen() {
    }
    
    protected override void PostClose() {
    }
    
    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    protected override void SetContentsLazy() {
    }
    
	protected override void GetContents(object seed, System.Action callback) {
		// The seed is used as the item for the SetContents call that follows the callback.
		item = seed as MsgReward;
		callback.Call();
    }

    protected override void SetContents() {
        tex.SetRewardIcon(item);
        title.SetText(item.Name);
        // The line is a localized message text, a space, then the item's level.
        condiLv.SetText(string.Format("{0} {1}", Message.Get("3175"), item.Level));
        additEffect.SetText(item.Desc);
    }

    public static void Open(object seed, System.Action<EquipInfoPopup> callback = null) {
		PopupManager.Open<EquipInfoPopup>(seed, callback);
	}
}
