/*
 * Shows the guild battle board: both guilds' summaries, the rematch timer, the wins left and the
 * opposing members as grid rows. GetContents takes the battle list from the seed passed to Open,
 * or fetches it, and SetContents draws everything from that stored response. Attack, called from a
 * row, checks the win limit and morale, opens the hero picker, sends the attack and loads the
 * battle scene. Refresh updates the opponents from a new member fetch and redraws.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using UnityEngine;
using valvanor.ngui;

public class GuildBattlePopup : PopupBase
{
	const int SEC_FOR_DAY = 60*60*24;
	/// <summary>
	/// Window button name wired to OnRank in Init.
	/// </summary>
	private const string RANK_BUTTON="rank_btn";

	public GuildInfo[] guildInfo;
    public UIGridLayout memberGrid;
    public TimerBar rematchingTimer;

	MsgLegionBattlelistResponse res;
	MsgLegionIndexResponse data;

    public Information tooltip;
    public UILabel win_cnt;

    protected override void Init(UIWindow window)
	{
		window.AddCallback(RANK_BUTTON, this.OnRank);

		if (tooltip != null) {
			tooltip.Init(Message.Get("3299"));
		}
	}
	
	protected override void PreOpen()
	{
	}

	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy()
	{
	}

	protected override void GetContents(System.Object seed, Action callback)
	{
		// A non-null seed is used without a request; otherwise callback runs only once the fetched
		// list is stored.
		if (seed != null) {
			this.res = seed as MsgLegionBattlelistResponse;
			callback.Call();
		} else {
			Net.Instance.GetLegionBattleList(res => {
				this.res = res;
				callback.Call ();
			});
		}
	}
	
	protected override void SetContents()
	{
        rematchingTimer.Init(Net.Instance.GetLord().GetLegionMatchingTimer());
        // guildInfo slot 0 is the own legion and slot 1 the opposing one.
        SetGuildInfo(guildInfo[0], res.Legion_pair.Legion);
        SetGuildInfo(guildInfo[1], res.Legion_pair.Opp_legion);

        // Shows wins left over the maximum. Example: a maximum of 5 with 3 wins gives "2 / 5".
        win_cnt.SetText("{0} / {1}", res.Win_count_max - res.Win_count, res.Win_count_max);

		List<MsgOppLegionMember> opp_members = res.Opponents;
        memberGrid.SetModel(this, opp_members);
    }
	
	protected override void PreClose()
	{
	}

	protected override void PostClose()
	{
	}

	public static void Open(MsgLegionBattlelistResponse seed, Action<GuildBattlePopup> callback)
	{
        PopupManager.Open<GuildBattlePopup>(seed, callback);
	}

	internal void Refresh()
	{
		// Each opponent takes its member's record from the reply before SetContents redraws from
		// the stored response; an opponent missing from the reply keeps its old record.
		Net.Instance.GetOppLegionMembers(res.Legion_pair.Opp_legion.Id, op => {
			res.Opponents.ForEach(opp => opp.Legion_member = op.Members.Find(m => m.Id == opp.Legion_member.Id) ?? opp.Legion_member);
			SetContents();
		});
	}

	private void SetGuildInfo(GuildInfo guildInfo, MsgLegion guild) {
		guildInfo.name.SetText(guild.Name);
		guildInfo.power.SetPlainNumber(guild.Might);
		guildInfo.gp.SetText(guild.Medal_count.ToString());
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
		// The win limit is checked first; once it is reached, only an error message appears.
		if (res.Win_count < res.Win_count_max) {

            // With too little morale nothing opens.
            if (Net.Instance.CheckResourceEnough(opp.Need_morale, NavigatorCondiType.MORALE))
            {
                AttackPopup.OpenGuild(opp.Legion_member, p=> {
                    var req = new MsgLegionBattleRequest();
                    req.Target_lord_id = opp.Legion_member.Id;
                    req.Hero_ids = p.GetHeroIds();
                    req.Slot_ids = p.GetSlotIndex();

                    Net.Instance.AttackLord(req, atkRes => {
                        // After a win the finish action does nothing; after a loss it sends the
                        // navigator event for the battle arena.
                        Action finishAction = MsgBattleReportEx.AmIWinner(atkRes.Report) ? new Action(() => {
                        }) : new Action(() => {
                            EventComponent.SendEvent("navigator.open", NavigatorCondiType.BATTLE_ARENA);
                        });
                        BattleScene.Load(atkRes.Report_id, atkRes.Report, "city", "city", finishAction);
                        // The picker closes only after the attack reply arrives and the scene load
                        // has been started.
                        p.Close();
                    });
                });
            }
		} else {
			MessagePopup.OpenMessage ("ERROR", "2749", "OK");
		}
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	/// <summary>
	/// Label set for one guild's summary; GuildHellBattlePopup uses it too.
	/// </summary>
	[Serializable]
	public class GuildInfo {
		public UILabel name;
		public UILabel power;
		public UILabel gp;
		public UILabel rank;
		public LegionEmblem enblem;
	}
}
