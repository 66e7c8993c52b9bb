/*
 * A grid cell for one visitor history entry. A grade change switches bg_switch to GRADE and shows
 * the previous and new rank labels over an up or down background. Any other entry switches to LOG
 * and shows either the picked hero or a gold amount, tinted by whether the current lord made it,
 * plus the elapsed time.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class InvestLogCell : UIGridCell
{
    public UILabel lordName;
    public UILabel point;
    public UILabel time;
    public UITexture bg;
    public TexLoader icon;

    public Color myColor;
    public Color otherColor;
    public Color bg_upColor;
    public Color bg_downColor;
    public Color bg_normalColor;

    public ObjSwitch bg_switch;
    public UILabel rank_prev;
    public UILabel rank_now;

    MsgVisitorHistoryData data;

    protected override void InitCell(object val)
    {
        data = val as MsgVisitorHistoryData;
        var history = data.history;

        lordName.SetText("{0}", history.Lord_name);

        if (data.change_grade)
        {
            // Rank text comes from message keys built from the grade, so grade X reads the message
            // VISITOR_RANK_X.
            string targetLabel = string.Format("VISITOR_RANK_{0}", data.prev_grade);
            rank_prev.SetText(Message.Get(targetLabel));
            targetLabel = string.Format("VISITOR_RANK_{0}", history.Dev_rank);
            rank_now.SetText(Message.Get(targetLabel));

            // This is a string comparison: when the previous grade sorts after the new one the up
            // color is used, otherwise the down color, including when the two are equal.
            bg.color = (data.prev_grade.CompareTo(history.Dev_rank) > 0) ? bg_upColor : bg_downColor;
            bg_switch.Set("GRADE");
        }
        else
        {
            bg_switch.Set("LOG");

            bg.color = bg_normalColor;

            // Type_history is text, so it is matched against the enum member's name; every other
            // type is drawn as a gold reward.
            if (history.Type_history == VisitorHistoryType.PICK.ToString())
            {
                icon.SetHeroThumbnail(history.Picked_hero.Card_id);
                point.SetText("{0}({1}) {2}", history.Picked_hero.Name, Message.Get(HeroGrade.GetGradeString(history.Picked_hero.Grade)), Message.Get("GET"));
            }
            else
            {
                icon.SetRewardIcon(RewardType.GOLD);
                point.SetText("{0} {1}", history.Amount, Message.Get("3386"));
            }

            var isMyLog = Net.Instance.GetLord().Id == history.Lord_id ? true : false;
            lordName.color = isMyLog ? myColor : otherColor;
            point.color = isMyLog ? myColor : otherColor;

            time.SetTimeLeftReadable(history.Created_ago);
        }
    }
}
