/*
 * Shows one MsgReward as its name and its value as a plain number.
 */
using valvanor.ngui;
using UnityEngine;

public class RankingRewardItemCell : UIGridCell {
	public UILabel title;
	public UILabel reward;

	protected override void InitCell (object val)
	{
		var info = val as MsgReward;
		title.SetText(info.Name);
		reward.SetPlainNumber(info.Value);
	}
}
