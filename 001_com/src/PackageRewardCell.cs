/*
 * Grid cell showing one MsgReward's icon, name and amount, with the payback mark shown only for
 * unique runes.
 */
using UnityEngine;

using com.evlalix.network;

public class PackageRewardCell : valvanor.ngui.UIGridCell {
	public valvanor.ngui.TexLoader rewardIcon;
	public UILabel labeName;
	public UILabel labeValue;

	public GameObject obj_payback;

	protected override void InitCell (object o)
	{
		var reward_item = o as MsgReward;
		rewardIcon.SetRewardIcon (reward_item);
		obj_payback.SetActiveEx (false);

		// With no separate value label, name and amount share one label, e.g. "Name x 5".
		if (labeValue != null) {
			labeName.SetText ("{0}", reward_item.Name);
			labeValue.SetText ("x {0}", reward_item.Value);
		} else {
			labeName.SetText ("{0} x {1}", reward_item.Name, reward_item.Value.ToString());
		}

		if (reward_item.Type_reward == "RUNE") {
			obj_payback.SetActiveEx (reward_item.Is_unique); 

		}
	}
}
