/*
 * Fills a reward grid cell: shows the reward's icon and animates its value counting up from zero.
 */
using UnityEngine;

public class BattleRewardCell : valvanor.ngui.UIGridCell {
    public valvanor.ngui.TexLoader rewardIcon;
    public valvanor.ngui.NumberCounter valueCnt;

    protected override void InitCell(object o) {
		var rwd = o as MsgReward;
        rewardIcon.SetRewardIcon(rwd);
        valueCnt.Begin(0, rwd.Value);
    }
}
