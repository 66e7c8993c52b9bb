/*
 * Grid cell that renders one reward tier: a rank label and a line of rewards.
 */
using UnityEngine;
using System.Text;

public class RewardPlanCell : valvanor.ngui.UIGridCell {

    public UILabel rankLabel;
    public UILabel valueLabel;

    protected override void InitCell(object val) {
        MsgRewardPlan data = val as MsgRewardPlan;
        // A set rank_top shows a percentage tier; otherwise N0 adds thousands separators, so ranks
        // 11 and 1000 print as 11, the RANK_POS text, "~", 1,000, RANK_POS again, and equal bounds
        // print one number.
        if (data.__isset.rank_top) {
            rankLabel.SetText("{0} {1}%", Message.Get("UP_MEMBER"), data.Rank_top);
        } else {
            if (data.Rank_max == data.Rank_min) {
                rankLabel.SetText("{0:N0}{1}", data.Rank_min, Message.Get("RANK_POS"));
            }
            else {
                rankLabel.SetText("{0:N0}{2}~{1:N0}{2}", data.Rank_min, data.Rank_max, Message.Get("RANK_POS"));
            }
        }

        StringBuilder builder = new StringBuilder();
        foreach (var reward in data.Rewards) {
            // Four spaces separate rewards, and each name is wrapped in an NGUI color tag, e.g.
            // "[D6C3AA]Gold[-] x100".
            if (builder.Length > 0) {
                builder.Append("    ");
            }
            builder.AppendFormat("[D6C3AA]{0}[-] x{1}", reward.Name, reward.Value);
        }
        valueLabel.text = builder.ToString();
    }
}
