/*
 * Holds an attack log record and a second guild battle popup. The popup follows GuildBattlePopup's
 * fetch and draw flow, but it shows attack petition counts instead of medals, has no win counter,
 * and attacks without win or morale checks. It hides itself during an attack and calls Show again
 * through the battle scene callbacks.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using UnityEngine;
using valvanor.ngui;

/// <summary>
/// Plain data with public fields and no behavior.
/// </summary>
public class CGVGAttackLog {
	public string name;
	public string legion;
	public int power;
	public DateTime attackTime;
	public bool win;
}

// Deprecated
public class GuildHellBattlePopup : PopupBase {
    private const string RANK_BUTTON="rank_btn";
    public GuildBattlePopup.GuildInfo[] guildInfo;
    public UIGridLayout memberGrid;
    public TimerBar rematchingTimer;

    MsgLegionBattlelistResponse res;
    MsgLegionIndexResponse data;

    public Information tooltip;

    protected override void Init(UIWindow window) {
        window.AddCallback(RANK_BUTTON, this.OnRank);

        if (tooltip != null) {
            tooltip.Init(Message.Get("3299"));
        }
    }

    protected override void PreOpen() {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }

    /// <summary>
    /// Same rule as GuildBattlePopup: a seed skips the request, otherwise callback waits for the
    /// fetch.
    /// </summary>
    protected override void GetContents(System.Object seed, Action callback) {
        if (seed != null) {
            this.res = seed as MsgLegionBattlelistResponse;
            callback.Call();
        } else {
            Net.Instance.GetLegionBattleList(res => {
                this.res = res;
                callback.Call();
            });
        }
    }

    protected override void SetContents() {
        rematchingTimer.Init(Net.Instance.GetLord().GetLegionMatchingTimer());
        SetGuildInfo(guildInfo[0], res.Legion_pair.Legion);
        SetGuildInfo(guildInfo[1], res.Legion_pair.Opp_legion);

        List<MsgOppLegionMember> opp_members = res.Opponents;
        memberGrid.SetModel(this, opp_members);
    }

    protected override void PreClose() {
    }

    public static void Open(MsgLegionBattlelistResponse seed, Action<GuildHellBattlePopup> callback) {
        PopupManager.Open<GuildHellBattlePopup>(seed, callback);
    }

    internal void Refresh() {
        Net.Instance.GetOppLegionMembers(res.Legion_pair.Opp_legion.Id, op => {
            // Members matched by Id are swapped in from the reply; unmatched opponents keep their
            // old record, and then the board is redrawn.
            res.Opponents.ForEach(opp => opp.Legion_member = op.Members.Find(m => m.Id == opp.Legion_member.Id) ?? opp.Legion_member);
            SetContents();
        });
    }

    private void SetGuildInfo(GuildBattlePopup.GuildInfo guildInfo, MsgLegion guild) {
        guildInfo.name.SetText(guild.Name);
        guildInfo.power.SetPlainNumber(guild.Might);
        // Shows the petition count over a fixed limit of 3, for example "2/3".
        guildInfo.gp.SetText(string.Format("{0}/{1}", guild.Attack_petition_count, 3));
        guildInfo.enblem.SetEmblem(guild);
        GameEx.SetRank (guildInfo.rank, guild.Rank, guild.Rank_delta);
    }

    private void OnRank() {
        ArenaRankPopup.Open(RANK_TYPE.LEGION);
    }

    private void OnInfo() {
        var noticePopupData = new NoticePopupData(1, false, Message.Get("2893"));
        NoticePopup.Open(noticePopupData);
    }

    public void Attack(MsgOppLegionMember opp) {
        // Hidden before the picker opens and shown again only through nextAction.
        this.Hide();
        AttackPopup.OpenGuild(opp.Legion_member, new Action<AttackPopup>(p=>{
            var req = new MsgLegionBattleRequest();
            req.Target_lord_id = opp.Legion_member.Id;
            req.Hero_ids = p.GetHeroIds();
            req.Slot_ids = p.GetSlotIndex();

            Net.Instance.AttackLord(req, atkRes => {
                Action nextAction = ()=>{
                    Show();
                };
                // nextAction is handed to the scene load and is also run from the finish callback
                // after a win; after a loss the battle-arena navigator event is sent instead.
                BattleScene.Load(atkRes.Report_id, atkRes.Report, "city", nextAction, () => {
                    if (MsgBattleReportEx.AmIWinner(atkRes.Report)) {
                        nextAction();
                    } else {
                        EventComponent.SendEvent("navigator.open", NavigatorCondiType.BATTLE_ARENA);
                    }
                });
            });
        }));
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
}
