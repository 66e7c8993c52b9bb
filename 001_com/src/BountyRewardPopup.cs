/*
 * Popup that pages through the villain-level rewards from the game settings, showing one level's
 * fame cap and reward grid at a time. GetContents loads the list and starts at the lord's current
 * villain level, and SetContents shows that entry. The left and right buttons step the index, and
 * ButtonRefresh hides whichever arrow would leave the list.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using com.evlalix.network;

public class BountyRewardPopup : PopupBase
{
	const string RIGHT_BUTTON = "right_btn";
	const string LEFT_BUTTON = "left_btn";

	public UILabel bountyValue;
	public valvanor.ngui.UIGridLayout grid;
	List<MsgVillainsLevelReward> rewards;
	int curIdx;

	protected override void Init(UIWindow window) {
		window.AddCallback(RIGHT_BUTTON, OnRight);
		window.AddCallback(LEFT_BUTTON, OnLeft);
	}
	protected override void GetContents(object seed, Action callback) {
		rewards = Net.Instance.GetSetting().Villains_level_reward;
		MsgLord lord = Net.Instance.GetLord();
		// Villain levels count from 1 and the list from 0, so level 3 maps to index 2.
		curIdx = lord.Villains_level - 1;
		callback.Call();
	}

	protected override void SetContents() {
		SetRewardInfo(rewards[curIdx]);
		ButtonRefresh();
	}

	protected override void SetContentsLazy() {
	}

	protected override void PreOpen() {
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void PostClose() {
	}
	public static void Open(object seed = null, Action<BountyRewardPopup> callback = null) {
		PopupManager.Open<BountyRewardPopup>(seed, callback);
	}
	
	private void SetRewardInfo(MsgVillainsLevelReward rwd)
	{
		bountyValue.SetPlainNumber(rwd.Fame_max);
		grid.SetModel (this, rwd.Rewards);
	}

	void OnLeft()
	{
		if(curIdx > 0) 
			SetRewardInfo(rewards[--curIdx]);
		ButtonRefresh();
	}

	void OnRight()
	{
		if (curIdx < rewards.Count - 1)
			SetRewardInfo(rewards[++curIdx]);
		ButtonRefresh();
	}

	void ButtonRefresh()
	{
		GetButton(LEFT_BUTTON).gameObject.SetActive(curIdx > 0);
		GetButton(RIGHT_BUTTON).gameObject.SetActive(curIdx < rewards.Count - 1);
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
}
