/*
 * Shows one reward tier row: a rank range or a single rank, with color_switch telling the two
 * apart, and the tier's rewards in a nested grid.
 */
using UnityEngine;
using valvanor.scene;
using valvanor.ngui;

public class ArenaRankCell : UIGridCell
{
    public UILabel rank;
    public UILabel rank_one;
    public UIGridLayout grid;
    public ObjSwitch color_switch;
    protected override void InitCell(object val)
    {
        MsgRewardPlan data = val as MsgRewardPlan;
        // A different min and max, for example 11 and 20, print 11 ~ 20 on rank; equal values
        // print one rank on rank_one.
        if (data.Rank_min != data.Rank_max) {
            rank.SetText("{0} ~ {1}", data.Rank_min, data.Rank_max);
            color_switch.Set(false);
        } else {
            rank_one.SetText("{0}", data.Rank_min);
            color_switch.Set(true);
        }
        grid.SetModel<MsgReward>(this, data.Rewards);
    }
}
