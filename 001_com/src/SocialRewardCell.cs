/*
 * SocialRewardData pairs a reward with the number of invited players. SocialRewardCell shows the
 * reward icon and name, adds the quantity when it is above 1, and shows a stamp once the invite
 * count reaches the reward's threshold.
 */
using UnityEngine;
using QUARIZA;
using System;
using asset;
using asset.ex;
using valvanor.ngui;

public class SocialRewardData 
{
    public MsgReward rwd;
    public int invitedCount;

    public SocialRewardData(MsgReward rwd, int invitedCount)
    {
        this.rwd = rwd;
        this.invitedCount = invitedCount;
    }
}

public class SocialRewardCell : UIGridCell
{
    public UILabel title;
    public UILabel desc;
    public GameObject stamp;
    public TexLoader texLoader;
    MsgReward rwd;

    protected override void InitCell(object val)
    {
        var data = val as SocialRewardData;
        rwd = data.rwd;

        if(rwd == null) return;

        TexLoaderEx.SetRewardIcon(texLoader, rwd);

        if(rwd.Value > 1)
            title.SetText(string.Format("{0} x {1}", rwd.Name, rwd.Value));
        else
            title.SetText(rwd.Name);

        // The required count is stored in the reward's Title and parsed as an int, so with Title
        // "5", five invites show the stamp.
        int require_ea = int.Parse(rwd.Title);

        bool stamped = require_ea <= data.invitedCount;
        stamp.SetActiveEx(stamped);

        // The description key depends on whether this GameObject's name starts with "accept_cell".
        desc.SetMessage(this.name.StartsWith("accept_cell") ? "3341" : "3155", require_ea);
    }
}
