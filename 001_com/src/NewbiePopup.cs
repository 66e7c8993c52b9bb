/*
 * Offers joining a legion as a newbie. All content comes from Net.Instance.GetSetting, not from
 * the seed: the join reward icon and amount, and two descriptions built from
 * Newbie_legion_limit_lv. Confirming first asks again through a ConfirmPopup.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class NewbiePopup : PopupBase {
	private const string CONFIRM_BUTTON = "confirm_btn";

	public UILabel labelReward;
	public TexLoader texReward;
	public UILabel labelDesc1;
	public UILabel labelDesc2;
	private InfoPopupData data;

	#region View
	protected override void Init(UIWindow window) {
		Window.AddCallback(BTN_CLOSE, Close);
		Window.AddCallback(CONFIRM_BUTTON, OnOk);
	}

	protected override void PreOpen() {

	}
	protected override void PreClose() {

	}
	
	protected override void PostOpen() {

	}

	protected override void SetContentsLazy() {

	}

	protected override void GetContents (object seed, System.Action callback) {
		callback();
	}
	
	protected override void SetContents () {
		MsgSetting setting = Net.Instance.GetSetting ();
		texReward.SetRewardIcon (setting.Newbie_legion_join_reward);
		labelReward.SetNumber (setting.Newbie_legion_join_reward.Value);

		labelDesc1.SetText (Message.Get("5550", setting.Newbie_legion_limit_lv));
		// The second message gets the level one above the limit, e.g. limit 30 passes 31.
		labelDesc2.SetText (Message.Get("5552", setting.Newbie_legion_limit_lv + 1));
	}

	/// <summary>
	/// Declining the confirm leaves this popup open. It closes only after ApplyToLegionNewbie
	/// succeeds.
	/// </summary>
	private void OnOk() {
		ConfirmPopup.OpenMessage ("WARNING", "5548", "OK", delegate(ConfirmPopup popup) {
			if(popup.IsOk()) {
				Net.Instance.ApplyToLegionNewbie((MsgLegionApplynewbieResponse res) => {
					Close ();
				});				
			}
		});
	}

	protected override void PostClose() {

	}
	
	protected override void OnFocusImpl(bool focus, object triggerObj) {

	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	#endregion

	public static void Open(System.Action<NewbiePopup> callback=null) {
		PopupManager.Open<NewbiePopup>(null, callback);
	}
}
