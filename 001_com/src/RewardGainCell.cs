/*
 * Grid cell for a gained reward, showing its amount either as a counting animation or as a text
 * label.
 */
using UnityEngine;

public class RewardGainCell : valvanor.ngui.UIGridCell {
	
	public valvanor.ngui.TexLoader rewardIcon;
	public UILabel labeValue;
	public valvanor.ngui.NumberCounter cntValue;

	public bool unUseX;
	
	protected override void InitCell (object o) {
		var rwd = o as MsgRewardGain;
		rewardIcon.SetRewardGainIcon (rwd);

		if(cntValue != null) {
			// An amount of 0 or less still counts up to 1.
			if(rwd.Amount > 1) {
				cntValue.Begin(0, rwd.Amount);
			}else{
				cntValue.Begin (0, 1);
			}
		} else if(!unUseX) {
			labeValue.SetText ("x {0}", rwd.Amount);
		} else {
			labeValue.SetText ("{0}", rwd.Amount);
		}
	}
}
