/*
 * Shows the state of one mileage reward, using the current mileage from the response held by the
 * MileageGauge container, and opens reward info when tapped.
 */
using valvanor.ngui;
using valvanor.scene;
using UnityEngine;

public class MileageRewardCell : UIGridCell
{
	string event_id;
	bool able = false;
	MsgSaloonMileageReward rewards;

	public UIButton button;
	public ObjSwitch switch_reward;

	protected override void InitCell(object val)
	{
		rewards = val as MsgSaloonMileageReward;

		MsgSaloonIndexResponse res = GetContainer<MileageGauge>().GetRes();

		int curLimit = rewards.Mileage_limit;		

		switch_reward.Set("close");
		// Close by default; open once mileage reaches limit+100, except for limit 300; able once
		// it reaches limit. For limit 100, mileage 150 gives able and 250 gives open.
		if (curLimit+100 <= res.Mileage && curLimit != 300)
		{
			switch_reward.Set("open");
		}
		else if (curLimit <= res.Mileage)
		{
			switch_reward.Set("able");
			able = true;
		}

		button.SetCallback(OnCellClick);
	}

	void OnCellClick()
	{
		if (able)
		{
			// Able cells pass the negated limit as text, e.g. limit 200 becomes "-200".
			PopupManager.Open<ItemInfoPopup>(new ItemInfoPopupData("info_reward", rewards.Reward, true, (-rewards.Mileage_limit).ToString()));
		}
		else
		{
			ItemInfoPopup.Open(rewards.Reward);
		}
	}

}
