/*
 * Shows the legion battle card for battle types other than SOFT in an arena grid. InitCell reads a
 * MsgLegionIndexResponse and picks one of four cell_switch states: no_guild, no_enemy, no_play or
 * is_enemy. The choice depends on whether the player has a legion, whether an opponent is paired
 * and the battle type. While enabled, the cell listens for legion.changed and rebuilds itself from
 * a fresh GetLegion result. The go button checks the player's legion and the battle list on the
 * server before opening the battle popup, and SetTimer runs the reset countdown in the is_enemy
 * state.
 */
using UnityEngine;
using valvanor.scene;
using valvanor.ngui;
using com.evlalix.network;

///<summary>종족전 굴비전</summary>
public class ArenaGuildBattleCell : UIGridCell
{
    public TimerBar timer;
    public UILabel timer_text;
    public UIProgressBar bar;
    public UILabel atk_text;
    public UIButton goButton;
    public UIButton jumpButton;
    public UIButton rankButton;
    public Information info;
    public UILabel noGuildText;

    public ObjSwitch cell_switch;
    public LegionEmblem emblem_us;
    public UILabel name_us;
    public LegionEmblem emblem_enemy;
    public UILabel name_enemy;

    public UILabel labelRank_us;
    public UILabel labelRank_enemy;
    public UILabel labelBattle;

    /// <summary>
    /// Index response from the last InitCell; OpenGuildBattle hands this stored value to the popup.
    /// </summary>
    private MsgLegionIndexResponse data;

    /// <summary>
    /// The listener exists only while the cell is enabled and is removed in OnDisable, so a
    /// disabled cell does not re-query the server on legion.changed.
    /// </summary>
    private void OnEnable() {
        EventComponent.RegisterListener("legion.changed", OnLegionChanged);
    }

    private void OnDisable() {
        EventComponent.DeregisterListener("legion.changed", OnLegionChanged);
    }

    protected override void InitCell(object val)
    {
        data = val as MsgLegionIndexResponse;

        info.Init(Message.Get("4857"));
        rankButton.SetCallback(OpenRank);

        //레정 가입여부 확인
        if ( data.Legion_pair.Legion.Name.Length > 0 || data.Legion_pair.Legion.Type_legion == "LEGION_USER") {

            // Reached when the legion name is non-empty or its type is LEGION_USER; any other
            // legion falls to the no_guild branch, which wires only the jump button.
            goButton.SetCallback(OpenGuildBattle);
            emblem_us.SetEmblem(data.Legion_pair.Legion);
            name_us.SetText(data.Legion_pair.Legion.Name);

            //매칭된 레정 확인
            if (data.Legion_pair.Opp_legion == null) {//없음
                // No paired opponent: the player's own emblem and name still show, but no enemy
                // data, counts or timer are set.
                cell_switch.Set("no_enemy");
            } else if (data.Type_guild_battle == "SOFT") {
                // A SOFT battle only shows no_play here; ArenaGuildCell shows the is_enemy state
                // for it instead.
                cell_switch.Set("no_play");
            } else { //매칭된 레정이 있음
                //적레정 정보 셋팅
                cell_switch.Set("is_enemy");
                emblem_enemy.SetEmblem(data.Legion_pair.Opp_legion);
                name_enemy.SetText(data.Legion_pair.Opp_legion.Name);
                //타이머
                TimerData td_matching = new TimerData(com.evlalix.network.Net.Instance.GetSetting().Guild_matching_cycle, data.Guild_battle_resets_in);
                // The countdown is built from the server setting's Guild_matching_cycle and the
                // response's Guild_battle_resets_in; SetTimer hides the bar if that data is
                // already over.
                SetTimer(td_matching);
                labelRank_us.SetNumber(data.Legion_pair.Legion.Rank);
                labelRank_enemy.SetNumber(data.Legion_pair.Opp_legion.Rank);
                // Message 4854 is formatted with the hard win count first and the hard lose count
                // second.
                labelBattle.SetText(Message.Get("4854", data.Guild_battle_hard_win_count, data.Guild_battle_hard_lose_count));
            }
        } else { //레정 가입안되어있음
            jumpButton.SetCallback(OpenGuild);
            cell_switch.Set("no_guild");
        }
    }
    private void OpenGuildBattle()
    {
        // The legion type is read from a new GetMyLegion response, not from the cell's data; only
        // LEGION_USER goes on, any other type gets message 2760.
        Net.Instance.GetMyLegion((MsgLegionMylegionResponse legion) =>
        {
            bool isGuild = legion.Legion_single.Legion.Type_legion == "LEGION_USER";
            //핵심이전상태, 종족전 취소전상태일때 못함
            if (isGuild) {
                Net.Instance.GetLegionBattleList ((res) => {
                    // The popup opens only when the battle list has at least one opponent member
                    // and a paired opponent legion, otherwise message 1567 shows; the popup gets
                    // the cell's stored index data, not this response.
                    if (res.Opponents.IsNotEmpty<MsgOppLegionMember> () && res.Legion_pair.Opp_legion != null) {
                        GuildHellBattlePopup.Open (data, (p) => {});
                    } else {
                        MessagePopup.OpenMessage ("4", "1567");
                    }
                });
            } else {
                MessagePopup.OpenMessage("4", "2760");
            }
        });
    }

    private void OpenGuild()
    {
        LegionPopup.Open(null);
    }

    /// <summary>
    /// Reloads the legion and re-runs InitCell with it; InitCell reads the value through an as cast
    /// to MsgLegionIndexResponse.
    /// </summary>
    private void OnLegionChanged()
    {
        Net.Instance.GetLegion(legion => {
            InitCell(legion);
        });
    }

    /// <summary>
    /// Null or finished data hides the bar; otherwise the bar runs and on completion calls
    /// SetTimer(null), which takes the hide branch, so the bar removes itself when it reaches zero.
    /// </summary>
    private void SetTimer(TimerData timerData)
    {
        if (timerData.IsOverOrNull()) {
            timer.gameObject.SetActive(false);
        } else {
            timer.gameObject.SetActive(true);
            timer.Init(timerData);
            timer.SetCompleteCallback(()=>{
                SetTimer(null);
            });
        }
    }

    /// <summary>
    /// The rank button opens the ranking popup with the LEGION rank type.
    /// </summary>
    void OpenRank(){
        ArenaRankPopup.Open (RANK_TYPE.LEGION);
    }
}
