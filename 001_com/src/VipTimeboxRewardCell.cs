/*
 * Shows one timebox step's rewards in a grid, built from data that pairs the step with a reward
 * grade. The frame is lit only when that grade equals the player's VIP grade and the step equals
 * the current timebox step. GetTimeInfo returns the step.
 */
using valvanor.ngui;
using com.evlalix.network;
using UnityEngine;

public class VipTimeboxRewardCell : UIGridCell
{
	public UIGridLayout grid;
	public UILabel labelName;
	public GameObject objFrame;
	private MsgVipTimeboxReward info;

	protected override void InitCell (object val)
	{		
		var data = val as VipTimeboxRewardCellData;
		this.info = data.info;
		UILabelEx.SetText (this.labelName, Message.Get("5858", this.info.Timebox_step));
		grid.SetModel(this, this.info.Rewards);
		var vip = Net.Instance.GetVip ();
		objFrame.SetActiveEx (data.grade == vip.Time_box_reward_grade && this.info.Timebox_step == Net.Instance.GetTimeBoxStep());
	}

    public MsgVipTimeboxReward GetTimeInfo()
    {
		return this.info;
	}
}

public class VipTimeboxRewardCellData
{
	public MsgVipTimeboxReward info;
	public string grade;
	public VipTimeboxRewardCellData(MsgVipTimeboxReward info, string grade)
	{
		this.info = info;
		this.grade = grade;
	}
}
