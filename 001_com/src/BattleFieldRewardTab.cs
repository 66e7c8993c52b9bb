/*
 * Tab listing reward plans: GetContents reads them from the settings without a server request and
 * finishes at once, then SetContents binds them to the grid.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

/// <summary>
/// 뉴 배틀필드 - 보상
/// </summary>
public class BattleFieldRewardTab : UITab {
	public UIGridLayout grid;

	/// <summary>
	/// Filled in GetContents and null before it, so SetContents has to run after it.
	/// </summary>
	List<MsgRewardPlan> plans;

	protected override void Init() {
	}

	protected override void GetContents (object seed, Action callback)
	{
		plans = Net.Instance.GetSetting().Reward_plans;
		callback();
	}

	protected override void SetContents ()
	{
		grid.SetModel(this, plans);
	}
	protected override void PreOpen() {}
	protected override void PostClose() {}
}
