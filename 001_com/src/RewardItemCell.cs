/*
 * Grid cell that shows one reward's icon by passing its MsgReward to the texture loader.
 */
using UnityEngine;

public class RewardItemCell : valvanor.ngui.UIGridCell {
    public valvanor.ngui.TexLoader texLoader;

    protected override void InitCell(object val) {
        MsgReward data = val as MsgReward;
        texLoader.SetRewardIcon(data);
    }
}
