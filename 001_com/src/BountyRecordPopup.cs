/*
 * Shows the reward record for a villain level, handed in as a MsgVillainsLevelReward seed.
 * GetContents stores the seed and continues at once. SetContents then fills the level label, the
 * lord's current villain fame, a message carrying Fame_max, and the reward grid. The close and ok
 * buttons close the popup unless its Animation is playing. The next button hides this popup and
 * opens AchieveRewardsPopup on the total bounty tab, and it closes this popup only when that
 * popup's callback runs.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class BountyRecordPopup : PopupBase
{
	public UILabel labelLv;
	public UILabel labelDesc1;
	public UILabel labelPoint;
	public UIGridLayout grid;
	private MsgVillainsLevelReward vilain;

	protected override void Init(UIWindow window) {
		window.AddCallback(UIWindow.CLOSE, ()=>RequestClose());
		window.AddCallback("ok_btn", ()=>RequestClose());
		window.AddCallback("next_btn", ()=>OnNext());
	}

	protected override void PreOpen() {
		gameObject.SetActive(true);
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	protected override void GetContents(object seed, System.Action callback) {
		vilain = seed as MsgVillainsLevelReward;
		callback();
	}

	protected override void SetContents() {
		// The label shows Level plus one, so a seed with Level 3 displays 4.
		labelLv.SetNumber(vilain.Level + 1);
		labelPoint.SetPlainNumber(Net.Instance.GetLord().Villains_fame);
		labelDesc1.SetText(Message.Get("2786", vilain.Fame_max));
		grid.SetModel(this, vilain.Rewards);
	}

	private void RequestClose() {
		// A close request that arrives while the Animation component is playing is dropped, and
		// the popup stays open.
		if (GetComponent<Animation>().isPlaying) {
			return;
		}
		Close();
	}
	
	private void OnNext() {
		// The popup is only deactivated here, not closed, so it still exists until the callback
		// below calls Close.
		gameObject.SetActive(false);
		AchieveRewardsPopup.Open(AchieveRewardsTab.TOTALBOUNTY, delegate(AchieveRewardsPopup p2) {
			Close();
		});

	}

	protected override void PostClose() {
	}

	public override PopupLayer GetLayer() {
		return PopupLayer.PRIORITY2;
	}
	
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
	
	protected override void OnFocusImpl(bool focus, object triggerObj) { }
	
	/// <summary>
	/// Passes the reward to PopupManager.OpenOnly as the seed. OpenNow below differs only in
	/// calling PopupManager.OpenNow.
	/// </summary>
	public static void Open(MsgVillainsLevelReward lord, System.Action callback = null) {
		PopupManager.OpenOnly<BountyRecordPopup>(lord, delegate(BountyRecordPopup p) {
			callback.Call();
		});
	}

	public static void OpenNow(MsgVillainsLevelReward lord, System.Action callback = null) {
		PopupManager.OpenNow<BountyRecordPopup>(lord, delegate(BountyRecordPopup p) {
			callback.Call();
		});
	}

}
