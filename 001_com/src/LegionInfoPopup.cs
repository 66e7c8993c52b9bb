/*
 * Popup that shows a legion passed as the seed and lets the player apply to it. SetContents fills
 * the info panel and turns on the apply button only for a legion that is not full, is not the
 * player's own, and is reached once the GUILD button is unlocked. Applying asks for confirmation
 * and then checks the legion move timer. If the timer is running, the player can reset it with
 * ITEM024 before the request is sent. When the request answers, the popup closes and a message
 * reports whether the player joined at once.
 */
using System;
using UnityEngine;

using valvanor.ngui;
using TTypes;
using com.evlalix.network;

public class LegionInfoPopup : PopupBase {
	private const string APPLY_BUTTON = "apply_btn";

	public LegionInfo legionInfo;
	private MsgLegion legion;

	protected override void PostOpen() {}
	protected override void PreClose() {}
	protected override void PreOpen() {}
	protected override void PostClose() {}
	protected override void SetContentsLazy() {}
	protected override void OnFocusImpl(bool focus, object triggerObj) {}

	protected override void Init(UIWindow window) {
		window.SetCallback(APPLY_BUTTON, OnApplyLegion);
	}

	protected override void GetContents(object seed, Action callback) {
		legion = seed as MsgLegion;
		callback.Call();
	}

	protected override void SetContents() {
		legionInfo.SetLegion(legion);

		MsgLord lord = Net.Instance.GetLord();
		
		// Compares the shown legion's id with the lord's legion id, so the player cannot apply to
		// their own legion.
		bool my_guild = ObjectEx.EqualsEx(legion.Id, lord.Legion_id);
		// Full only on exact equality: 30 of 30 disables applying, 29 of 30 does not.
		bool is_full = (legion.Member_count_max == legion.Member_count);
		bool newbie_unlocked = Singleton<TutorialManager>.Instance.IsUnlocked(BottomButton.GUILD);
		UIButtonEx.SetButtonActive(GetButton(APPLY_BUTTON), !is_full && !my_guild && newbie_unlocked, true);
	}

	private void ApplyLegionRequest() {
		Net.Instance.ApplyToLegion(legion.Id, string.Empty, delegate (MsgLegionApplyResponse resp) {
			// Auto_joined chooses between the immediate-join message and the application-sent
			// message.
			string title = resp.Auto_joined? "FAMILY_APPLY_NOW" : "FAMILY_APPLY";
			Close();
			TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get(title));
		});
	}

	private void OnApplyLegion() {
		string title = Message.Get("2213");
		string message = string.Format("{0}\n{1}\n{2}", Message.Get("LEGION_ENTRY_WARNING1"), Message.Get("LEGION_ENTRY_WARNING2"), Message.Get("LEGION_ENTRY_CONFIRM"));
		ConfirmPopup.OpenRaw(title, message, Message.Get("OK"), delegate(ConfirmPopup p) {
			if(p.GetClickedButton() == "ok_button"){
				// An elapsed move timer sends the request directly; otherwise the reset route
				// below is offered.
				TimerData timer = Net.Instance.GetLord().GetLegionMoveTimer();
				if(timer.IsOver()){
					ApplyLegionRequest();
				}else{
						ConfirmPopup.OpenRaw(Message.Get("CAUTION"), Message.Get("3244"), Message.Get("OK"), delegate(ConfirmPopup ans){
						if (ans.GetClickedButton() == "ok_button") {
							// The inventory is fetched fresh to check that at least one ITEM024 is
							// held before the cooldown is reset.
							Net.Instance.GetInventory(delegate(MsgItemInventoryResponse items){
								MsgItem item = items.GetItem(ItemId.ITEM024);
								if(item != null && item.Count > 0){
									// The application is sent only inside the reset callback, so
									// it follows the cooldown reset.
									Net.Instance.ResetLegionMoveCool(delegate(MsgLord lord){
										ApplyLegionRequest();
									});
								}else{
									MessagePopup.OpenMessage("CAUTION", "3245", "OK", null);
								}
							});
						}
					});
				}
			}
		});
	}

	public static void Open(MsgLegion legion, Action<LegionInfoPopup> callback = null) {
		PopupManager.Open<LegionInfoPopup>(legion, callback);
	}
}
