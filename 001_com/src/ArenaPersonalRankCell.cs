/*
 * Fills one player ranking row from an ArenaPersonalRankCellData, which pairs a MsgLegionMember
 * with an offset subtracted from its rank before display. The row shows the lead hero, the league
 * icon and name, remaining medals, a highlight for the lord's own entry and a top-three badge. It
 * also has a button that opens the player's profile.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.scene;
using valvanor.ngui;

public class ArenaPersonalRankCell : UIGridCell
{
    public UILabel rank;
    public UILabel name;
    public UILabel medal;
    public ObjSwitch num_switch;
    public HeroThumbnail hero_thumb;
    public GameObject obj_me;
    public UIButton btn;
    public TexLoader texLeague;
    public UILabel labelLeagueName;

    private MsgLegionMember ranker;
    private ArenaPersonalRankCellData data;

    protected override void InitCell(object val)
    {
        data = val as ArenaPersonalRankCellData;
        ranker = data.member;

        hero_thumb.SetLeadHero(ranker.Head_hero);
        // The shown rank is Rank minus offset: Rank 12 with offset 10 shows 2 and selects the 2
        // badge, while offset 0 shows the raw rank.
        rank.SetText("{0}", ranker.Rank-data.offset);
        name.SetText("{0}  ({1} {2})", ranker.Name, Message.Get("LEVEL"), ranker.Level);
        medal.SetNumber(ranker.Medal_remains);

        // The league type and name come from ArenaBattlePopup.GetLeague for the member's League
        // value.
        MsgLeague league = ArenaBattlePopup.GetLeague (ranker.League);
        texLeague.SetLeagueIcon (league.Type_league);
        labelLeagueName.SetText (league.Name);

        // Highlights the row when its member Id equals the lord's Id.
        if (Net.Instance.GetLord().Id == ranker.Id) {
            obj_me.SetActiveEx(true);
        } else {
            obj_me.SetActiveEx(false);
        }
        if (ranker.Rank-data.offset == 1) {
            num_switch.Set("1");
        } else if (ranker.Rank-data.offset == 2) {
            num_switch.Set("2");
        } else if (ranker.Rank-data.offset == 3) {
            num_switch.Set("3");
        } else {
            num_switch.Set("else");
        }
        btn.SetCallback(OnInfo);
    }

    private void OnInfo(){
        FriendInfoPopup.Open (ranker, FriendInfoPopup.INVITE_PROFILE.NONE);
    }
}

/// <summary>
/// Carries a ranking member and the offset that ArenaPersonalRankCell subtracts from its rank.
/// </summary>
public class ArenaPersonalRankCellData {
    public MsgLegionMember member;
    public int offset;

    public ArenaPersonalRankCellData(MsgLegionMember member, int offset) {
        this.member = member;
        this.offset = offset;
    }
}
