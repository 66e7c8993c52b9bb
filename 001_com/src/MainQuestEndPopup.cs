/*
 * Shows a finished MsgQuest. GetContents stores the seed, and SetContents fills in the title,
 * description, reward and required level, then plays an animation that starts a particle effect.
 * SetContents relies on mainQuest having already been set by GetContents. The OK button only
 * closes the popup.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;
using AnimationOrTween;

[RequireComponent(typeof(UIWindow), typeof(ToggleHandler))]
public class MainQuestEndPopup : PopupBase {
	public UILabel labelTitle;
	public UILabel labelDesc;
	public TexLoader rewardIcon;
	public UILabel rewardText;
	public UILabel needLvl;
	public Animation anim;
	public com.evlalix.effect.ParticleLoader particle;
	private MsgQuest mainQuest;

	private string OK_BTN = "ok_btn";

	#region View
	protected override void Init(UIWindow window) {
		window.AddCallback(OK_BTN, Close);
	}
	
	protected override void GetContents (object seed, System.Action callback) {
		this.mainQuest = seed as MsgQuest;
		callback();
	}
	
	protected override void SetContents () {
		labelTitle.SetText(mainQuest.Title);
		labelDesc.SetText(mainQuest.Quest_detail);
		// With no reward, the icon is cleared (when it is assigned) and the text emptied, so
		// values from an earlier quest do not linger. With a reward, the text reads name then
		// amount, e.g. "Gold x500".
		if (mainQuest.Reward != null) {
			rewardIcon.SetRewardIcon(mainQuest.Reward);
			rewardText.text = string.Format("{0} x{1}", mainQuest.Reward.Name, mainQuest.Reward.Value);
		} else {
			if (rewardIcon != null) {
				rewardIcon.Clear();
			}
			rewardText.SetText(string.Empty);
		}
		// The level label shows only for Need_lv of 2 or more; 0 or 1 hides it.
		if (mainQuest.Need_lv > 1) {
			needLvl.gameObject.SetActive(true);
			needLvl.SetText("{0}", mainQuest.Need_lv.ToLevelString());
		} else {
			needLvl.gameObject.SetActive (false);
		}

		#region Animation
		// The callback given to PlayEx starts the particle effect; the string it receives is
		// ignored.
		anim.PlayEx((string call) => {
			particle.PlayUI();
		});
		#endregion
	}

	protected override void PreOpen() {
		
	}
	protected override void PreClose() {

	}
	
	protected override void PostOpen() {

	}

	protected override void SetContentsLazy() {

	}		

	protected override void PostClose() {

	}
	
	public override PopupLayer GetLayer() {
		return PopupLayer.PRIORITY1;
	}
	
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	#endregion
	
	#region PlayerEvent
	private void OnAccept() {
		Close();
	}
	#endregion

	protected override void OnFocusImpl(bool focus, object triggerObj) {
		
	}

	public static void Open(MsgQuest seed, System.Action<MainQuestEndPopup> callback=null) {
		PopupManager.Open<MainQuestEndPopup>(seed, callback);
	}
}
