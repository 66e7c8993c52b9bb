/*
 * Tab form of the arena reward view: it fills the grid with the reward plans, or shows the
 * no-reward warning, and writes the lord's rank. Unlike ArenaRewardPopup, it never starts its
 * timer field.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class ArenaRewardTab : UITab
{
	public UIGridLayout grid;
	public UILabel labelMyRank;
	public TimerBar timer;
	public UILabel labelWarning;

	protected override void Init()
	{
	}
	
	protected override void PreOpen()
	{
	}

	protected override void GetContents(object seed, Action callback)
	{
		callback();
	}

	protected override void SetContents()
	{
		var setting = Net.Instance.GetSetting();
		// 보상 설정
		labelWarning.SetText(string.Empty);
		// A null or empty plan list only sets the warning text.
		if (setting.Reward_plans != null && setting.Reward_plans.Count > 0) {
			grid.SetModel(this, setting.Reward_plans);
		} else {
			labelWarning.SetText(Message.Get("NO_REWARD_TEXT"));
		}

		UILabelEx.SetText(labelMyRank, "[d2fd35]{0}[-] : {1}", Message.Get("1685"), Net.Instance.GetLord().Rank);
	}
	
	protected override void PostClose()
	{
	}
}
