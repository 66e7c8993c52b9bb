/*
 * Grid cell showing one MsgReward's icon, with its name and amount formatted with group
 * separators, e.g. value 1500 as "x1,500".
 */
using UnityEngine;

using com.evlalix.network;

public class BountyRewardCell : valvanor.ngui.UIGridCell {

	public valvanor.ngui.TexLoader icon;
	public UILabel itemName;

	protected override void InitCell (object val)
	{
		MsgReward data = val as MsgReward;
		icon.SetRewardIcon (data);
		itemName.SetText("{0} x{1:N0}", data.Name, data.Value);
	}
}
