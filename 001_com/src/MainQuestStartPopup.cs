/*
 * Shows a starting MsgQuest with its title, description, reward and required level; the OK button
 * closes it. Before storing the seed, GetContents calls Net.Instance.InvalidateExploreMap and then
 * reports completion through ActionEx.Call. SetContents reads the quest stored there.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow), typeof(ToggleHandler))]
public class MainQuestStartPopup : PopupBase {
	private const string OK_BTN = "ok_btn";
	public UILabel labelTitle;
	public UILabel labelDesc;
	public TexLoader rewardIcon;
	public UILabel rewardText;
	public UILabel needLvl;
	private MsgQuest mainQuest;
	
	#region View
	protected override void Init(UIWindow window) {
		window.AddCallback(OK_BTN, Close);
	}
	
	protected override void GetContents (object seed, System.Action callback) {
		Net.Instance.InvalidateExploreMap();
		this.mainQuest = seed as MsgQuest;
		ActionEx.Call(callback);
	}
	
	protected override void SetContents () {
		labelTitle.SetText(mainQuest.Title);
		labelDesc.SetText(mainQuest.Quest_detail);
		// A null Reward clears the icon (when it is assigned) and empties the text, so nothing
		// stale shows. Otherwise the text is name and amount, e.g. "Gold x500".
		if (mainQuest.Reward != null) {
			rewardIcon.SetRewardIcon(mainQuest.Reward);
			rewardText.text = string.Format("{0} x{1}", mainQuest.Reward.Name, mainQuest.Reward.Value);
		} else {
			if (rewardIcon != null) {
				rewardIcon.Clear();
			}
			rewardText.SetText(string.Empty);
		}
		// Need_lv of 0 or 1 hides the level label; 2 and above shows it as a level string.
		if (mainQuest.Need_lv > 1) {
			needLvl.gameObject.SetActive(true);
			needLvl.SetText("{0}", mainQuest.Need_lv.ToLevelString());
		} else {
			needLvl.gameObject.SetActive (false);
		}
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
	
	public static void Open(MsgQuest seed, System.Action<MainQuestStartPopup> callback=null) {
		PopupManager.Open<MainQuestStartPopup>(seed, callback);
	}
}
