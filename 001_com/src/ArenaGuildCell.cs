/*
 * Shows the legion battle card for battle types other than HARD, with the same listener, button
 * and timer wiring as ArenaGuildBattleCell. InitCell chooses the no_guild, no_enemy, no_play or
 * is_enemy state. In is_enemy, it derives the remaining attack count from the win limit and sets a
 * second switch, timer_switch, to disable, wait or enable. The go button revalidates the legion
 * and the battle list on the server before opening the battle popup with that fresh list.
 */
using UnityEngine;
using valvanor.scene;
using valvanor.ngui;
using com.evlalix.network;

///<summary>종족전 굴비전</summary>
public class ArenaGuildCell : UIGridCell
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
    public ObjSwitch timer_switch;
    public LegionEmblem emblem_us;
    public UILabel name_us;
    public LegionEmblem emblem_enemy;
    public UILabel name_enemy;

    /// <summary>
    /// Index response from the last InitCell call.
    /// </summary>
    private MsgLegionIndexResponse data;

    /// <summary>
    /// Registered only while enabled and removed in OnDisable, so a disabled cell ignores
    /// legion.changed.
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

        info.Init(Message.Get("2724"));
        rankButton.SetCallback(OpenRank);
        //레정 가입여부 확인
        if ( data.Legion_pair.Legion.Name.Length > 0 || data.Legion_pair.Legion.Type_legion == "LEGION_USER") {

            // Reached when the legion name is non-empty or its type is LEGION_USER.
            goButton.SetCallback (OpenGuildBattle);

            emblem_us.SetEmblem(data.Legion_pair.Legion);
            name_us.SetText(data.Legion_pair.Legion.Name);

            //매칭된 레정 확인
            if (data.Legion_pair.Opp_legion == null) {//없음
                cell_switch.Set("no_enemy");
            } else if (data.Type_guild_battle == "HARD") {
                // A HARD battle only shows no_play here; ArenaGuildBattleCell shows the is_enemy
                // state for it.
                cell_switch.Set("no_play");
            } else { //매칭된 레정이 있음
                cell_switch.Set("is_enemy");
                emblem_enemy.SetEmblem (data.Legion_pair.Opp_legion);
                name_enemy.SetText (data.Legion_pair.Opp_legion.Name);
                // Remaining attacks are the max wins minus the wins so far: max 5 with 2 wins
                // gives 3, and max 5 with 5 wins gives 0.
                int remain = data.Guild_battle_win_count_max - data.Guild_battle_win_count;
                if (remain == 0) {
                    //타이머
                    TimerData td_matching = Net.Instance.GetLord().GetLegionMatchingTimer();
                    // With no attacks left, the lord's legion matching timer counts down to the
                    // next match, and the bar area switches to disable with message 2529.
                    SetTimer(td_matching);
                    timer_switch.Set("disable");
                    timer_text.SetText(Message.Get("2529"));
                } else {
                    // A TimerData built with no arguments is passed to SetTimer and then tested;
                    // if it is not yet over the wait state shows, otherwise the attack bar shows.
                    TimerData td_wait = new TimerData();
                    SetTimer(td_wait);
                    if (!td_wait.IsOverOrNull()) {
                        timer_switch.Set("wait");
                        timer_text.SetText(Message.Get("3297"));
                    } else {
                        timer_switch.Set("enable");
                        // Fills the bar with remain out of max and prints it as, for example, 3 /
                        // 5, with the remaining count wrapped in NGUI color markup.
                        bar.SetValue(remain, data.Guild_battle_win_count_max);
                        timer_text.SetText(Message.Get("3297"));
                        atk_text.SetText("[00ff00]{0}[-] / {1}", remain, data.Guild_battle_win_count_max);
                    }
                }
            }
        } else { //레정 가입안되어있음
            jumpButton.SetCallback(OpenGuild);
            cell_switch.Set("no_guild");
        }
    }

    private void OpenGuildBattle()
    {
        // The legion type comes from a new GetMyLegion response; only LEGION_USER goes on, and
        // other types get message 2760.
        Net.Instance.GetMyLegion((MsgLegionMylegionResponse legion) =>
        {
            bool isGuild = legion.Legion_single.Legion.Type_legion == "LEGION_USER";
            //핵심이전상태, 종족전 취소전상태일때 못함
            if (isGuild) {
                Net.Instance.GetLegionBattleList ((res) => {
                    // Opens the popup with this battle list response only when it has opponent
                    // members and a paired opponent legion; otherwise message 1567 shows.
                    if (res.Opponents.IsNotEmpty<MsgOppLegionMember> () && res.Legion_pair.Opp_legion != null) {
                        GuildBattlePopup.Open (res, (p) => {});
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

    private void OnLegionChanged()
    {
        // Re-runs InitCell with a fresh GetLegion result, which InitCell reads as
        // MsgLegionIndexResponse.
        Net.Instance.GetLegion(legion => {
            InitCell(legion);
        });
    }

    /// <summary>
    /// Null or finished data hides the bar; otherwise the bar runs and on completion calls
    /// SetTimer(null), which hides it.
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

    void OpenRank(){
        ArenaRankPopup.Open (RANK_TYPE.LEGION);
    }
}
