/*
 * Grid cell that takes a reward type string as its value and shows that reward's icon.
 */
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine;

public class DenJackpotCell : UIGridCell {
    public TexLoader reward_icon;
    string reward_type;

    protected override void InitCell(object val)
    {
        reward_type = val as string;
        reward_icon.SetRewardIcon(reward_type);
    }
}
