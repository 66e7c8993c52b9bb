/*
 * Fills one legion ranking row from a MsgLegion. The row shows the emblem, rank, name with member
 * count, leader name, score, a highlight and a top-three badge.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.scene;
using valvanor.ngui;

public class ArenaLegionRankCell : UIGridCell
{
    public UILabel rank;
    public UILabel guild_name;
    public UILabel hero_name;
    public UILabel medal;
    public ObjSwitch num_switch;
    public LegionEmblem emblem;
    public GameObject obj_me;
    public GameObject crown;

    private MsgLegion ranker;

    protected override void InitCell(object val)
    {
        ranker = val as MsgLegion;
        
        emblem.SetEmblem(ranker);
        rank.SetText("{0}", ranker.Rank);
        guild_name.SetText("{0}  ({1} {2})", ranker.Name, ranker.Member_count, Message.Get("PEOPLE"));
        hero_name.SetText(ranker.Leader_name);
        // The crown shows only when a leader name was set, judged by the label's text after
        // SetText.
        if(hero_name.text.Length == 0) {
            crown.SetActiveEx(false);
        } else {
            crown.SetActiveEx(true);
        }

        medal.SetNumber(ranker.Score);

        // The highlight shows when the lord's Family_name equals this legion's Name.
        if (Net.Instance.GetLord().Family_name == ranker.Name) {
            obj_me.SetActiveEx(true);
        } else {
            obj_me.SetActiveEx(false);
        }
        // Ranks 1, 2 and 3 each get their own switch state; any other rank, including 0, uses
        // else.
        if (ranker.Rank == 1) {
            num_switch.Set("1");
        } else if (ranker.Rank == 2) {
            num_switch.Set("2");
        } else if (ranker.Rank == 3) {
            num_switch.Set("3");
        } else {
            num_switch.Set("else");
        }
    }
}
