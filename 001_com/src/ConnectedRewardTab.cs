/*
 * Lists one grade's time-box rewards in a scrollable grid. SetGrade must store the grade's info
 * before GetContents runs, because GetContents reads timebox to build one cell data per reward.
 * SetData then refreshes the grid and scrolls to the current step.
 */
using System;
using System.Collections.Generic;
using valvanor.ngui;
using UnityEngine;
using UnityEngine.Events;
using com.evlalix.network;

public class ConnectedRewardTab : UITab{
	public UIGridLayout grid;
	public UILabel labelName;
	public UIScrollView scroll;
	
	MsgVipTimeboxInfo timebox;
	
	protected override void Init() {
	}
	
	void OnEnable() {
	}
	
	void OnDisable() {
	}
	
	protected override void GetContents(object seed, Action callback) {
		List<VipTimeboxRewardCellData> rewards = new List<VipTimeboxRewardCellData>();
		foreach ( MsgVipTimeboxReward reward in timebox.Reward_infos) {
			rewards.Add( new VipTimeboxRewardCellData( reward, timebox.Reward_grade));
		}
		this.grid.SetModel(this, rewards);
		callback();
	}
	
	protected override void SetContents() {
		SetData();
	}
	
	void SetData() {
		this.labelName.SetText( Message.Get("5857", timebox.Reward_grade));
		this.grid.RefreshContents();

		MsgVip vip_info = Net.Instance.GetVip();

		// Centering happens only on the tab whose grade is the player's own, and other tabs keep
		// their scroll position. If several cells match the step, the last one visited sets the
		// final position.
		this.grid.ForEach<VipTimeboxRewardCell>(c =>
		{
			if (c.GetTimeInfo().Timebox_step == Net.Instance.GetTimeBoxStep()
			    && vip_info.Time_box_reward_grade == timebox.Reward_grade)
			{
				scroll.ScrollCenter(c.transform);
				scroll.RestrictWithinBounds(true);
			}
		});
	}
	
	public void SetGrade(MsgVipTimeboxInfo timebox) {
		this.timebox = timebox;
		this.labelName.SetText( Message.Get("5857", timebox.Reward_grade));
	}
	
	protected override void PreOpen() {
	}
	
	protected override void PostClose() {
	}
}
