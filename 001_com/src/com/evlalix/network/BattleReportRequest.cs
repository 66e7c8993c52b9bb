/*
 * BattleReportData holds whichever battle API responses have been set. It derives a battle id,
 * report id, report, prisoners and rewards by checking those responses in a fixed priority order,
 * then falling back to its own fields. BattleReportRequest fetches one report by report id and
 * link id, fills its missing fields and converts its times to local time.
 */
using System.Collections.Generic;
using API;
namespace com.evlalix.network
{
	/// <summary>
	/// BattleReportData from API response
	/// </summary>
	public class BattleReportData {
		/// <summary>
		/// Fixed at construction. The (id, report) constructor always sets Replay.
		/// </summary>
		public readonly BattleType battleType;
		public MsgLandBossResponse exploreBossRes { get; set; }
		public MsgLandBossdoneResponse exploreBossDoneRes { get; set; }
		public MsgLandInvaderResponse exploreDevanRes { get; set; }
		public MsgLandInvaderdoneResponse exploreDevanDoneRes { get; set; }
		public MsgArenaBattleResponse arenaRes { get; set; }
		public MsgLegionBattleResponse legionRes { get; set; }
		public MsgLegionRaidResponse raidRes { get; set; }
		public MsgColosseumBattleResponse coloRes { get; set; }
		public MsgColosseumBattledoneResponse coloDoneRes { get; set; }
		public MsgPortalAttackResponse portalRes { get; set; }
		public MsgMissionQuestbuildinginvaderResponse missionRes { get; set; }
		public MsgMissionQuestbuildinginvaderdoneResponse missionDoneRes { get; set; }
		public MsgLandShipfightResponse randomShipRes { get; set; }
		public MsgLandShipfightdoneResponse randomShipDoneRes {  get; set; }
		public MsgLandBattleinfoResponse battleInfoRes { get; set; }
		public MsgTowerBattleResponse battleTowerRes { get; set; }
		public MsgTowerBattledoneResponse battleTowerDoneRes { get; set; }
		public MsgLandBattletargetResponse targetRes { get; set; }
		
		// common property
		public MsgTower attack_tower;
		/// <summary>
		/// Set only by the replay constructor. Report returns it when no response property is set.
		/// </summary>
		private MsgBattleReport report;
		private string reportId;
		/// <summary>
		/// Public fallback for BattleId, used only when none of the battle-start responses is set.
		/// </summary>
		public string battleId;
		private bool shared;

		/// <summary>
		/// True when flagged shared or when ReportId is empty, so data without a report id always
		/// reads as shared.
		/// </summary>
		public bool Shared {
			get {
				return this.shared || ReportId.IsEmpty();
			}
			set {
				this.shared = value;
			}
		}
		private Dictionary<string, MsgBattlePrisonerInfo> prisoners = new Dictionary<string, MsgBattlePrisonerInfo>();
		public BattleReportData(BattleType type) {
			this.battleType = type;		
		}

		public BattleReportData(string id, MsgBattleReport report) {
			this.battleType = BattleType.Replay;
			this.reportId = id;
			this.report = report;
		}
		/// <summary>
		/// True when BattleId is non-empty, which needs a battle-start response or the battleId
		/// field.
		/// </summary>
		public bool Interactive {
			get {
				return BattleId.IsNotEmpty();
			}
		}
		public bool Colosseum {
			get {
				return Report.Type_battle == "COLOSSEUM";
			}
		}
		public bool Winner {
			get {
				return Report.AmIWinner();
			}
		}
		
		/// <summary>
		/// Checks only battle-start responses, in this order. The first non-null response wins even
		/// when its Battle_id is empty.
		/// </summary>
		public string BattleId {
			get {
				if(this.exploreBossRes != null) return this.exploreBossRes.Battle_id;
				if(this.exploreDevanRes != null) return this.exploreDevanRes.Battle_id;
				if(this.coloRes != null) return this.coloRes.Battle_id;
				if(this.missionRes != null) return this.missionRes.Battle_id;
				if(this.randomShipRes != null) return this.randomShipRes.Battle_id;
				if(this.battleTowerRes != null) return this.battleTowerRes.Battle_id;
				return battleId;
			}
		}
		/// <summary>
		/// The first non-null response in this list wins, whatever its Report_id holds. reportId is
		/// used only when none is set.
		/// </summary>
		public string ReportId {
			get {
				if(this.exploreBossDoneRes != null) return this.exploreBossDoneRes.Report_id;
				if(this.exploreDevanDoneRes != null) return this.exploreDevanDoneRes.Report_id;
				if(this.arenaRes != null) return this.arenaRes.Report_id;
				if(this.legionRes != null) return this.legionRes.Report_id;
				if(this.raidRes != null) return this.raidRes.Report_id;
				if(this.coloDoneRes != null) return this.coloDoneRes.Report_id;
				if(this.portalRes != null) return this.portalRes.Report_id;
				if(this.missionDoneRes != null) return this.missionDoneRes.Report_id;
				if(this.randomShipDoneRes != null) return this.randomShipDoneRes.Report_id;
				if(this.battleTowerDoneRes != null) return this.battleTowerDoneRes.Report_id;
				return reportId;
			}
		}
		public string RelatedQuestId {
			get {
				if(this.exploreDevanDoneRes != null) return this.exploreDevanDoneRes.Related_quest_id;
				if(this.randomShipDoneRes != null) return this.randomShipDoneRes.Related_quest_id;
				return null;
			}
		}
		/// <summary>
		/// Finished-battle responses are checked before battle-start ones, so a done report
		/// supersedes the opening report. For example, with both coloRes and coloDoneRes set,
		/// coloDoneRes.Report is returned.
		/// </summary>
		public MsgBattleReport Report {
			get {
				if(this.exploreBossDoneRes != null) return this.exploreBossDoneRes.Report;
				if(this.exploreDevanDoneRes != null) return this.exploreDevanDoneRes.Report;
				if(this.coloDoneRes != null) return this.coloDoneRes.Report;
				if(this.battleTowerDoneRes != null) return this.battleTowerDoneRes.Report;
				if(this.missionDoneRes != null) return this.missionDoneRes.Report;
				if(this.randomShipDoneRes != null) return this.randomShipDoneRes.Report;
				if(this.arenaRes != null) return this.arenaRes.Report;
				if(this.legionRes != null) return this.legionRes.Report;
				if(this.raidRes != null) return this.raidRes.Report;
				if(this.coloRes != null) return this.coloRes.Report;
				if(this.portalRes != null) return this.portalRes.Report;
				if(this.missionRes != null) return this.missionRes.Report;
				if(this.randomShipRes != null) return this.randomShipRes.Report;
				if(this.battleInfoRes != null) return this.battleInfoRes.Report;
				if(this.exploreBossRes != null) return this.exploreBossRes.Report;
				if(this.exploreDevanRes != null) return this.exploreDevanRes.Report;
				if(this.battleTowerRes != null) return this.battleTowerRes.Report;
				return this.report;
			}
		}
		/// <summary>
		/// Looks in the target response's report first, then falls back to Report.
		/// </summary>
		public MsgBattlePrisonerInfo GetPrisoner(string id) {
			if(this.targetRes != null) {
				MsgBattlePrisonerInfo pi = this.targetRes.Report.GetPrisoner(id);
				if(pi != null) return pi;
			}
			return Report.GetPrisoner(id);
		}
		/// <summary>
		/// True once any finished-battle response is set. Arena, legion, raid, portal and
		/// battle-info responses never count.
		/// </summary>
		public bool IsOver() {
			return this.coloDoneRes != null
					|| this.exploreBossDoneRes != null
					|| this.exploreDevanDoneRes != null
					|| this.missionDoneRes != null
					|| this.randomShipDoneRes != null
					|| this.battleTowerDoneRes != null;
		}
		/// <summary>
		/// Only boss-kill rewards are gathered. A new list is built on each read, so adding to or
		/// removing from it leaves the response untouched.
		/// </summary>
		public List<MsgRewardGain> RewardGains {
			get {
				List<MsgRewardGain> gains = new List<MsgRewardGain>();
				if(exploreBossDoneRes != null) {
					gains.AddRange(exploreBossDoneRes.Boss_kill_rewards);
				}
				return gains;
			}
		}
		/// <summary>
		/// The boss round-clear reward wins over the colosseum clear reward. Any other case returns
		/// null.
		/// </summary>
		public MsgReward Reward {
			get {
				if(this.exploreBossDoneRes != null) {
					return exploreBossDoneRes.Round_clear_reward;
				}
				if(coloDoneRes != null) {
					return coloDoneRes.Clear_reward;
				}
				return null;
			}
		}
		/// <summary>
		/// BattleId when non-empty, otherwise ReportId. Equals and GetHashCode both use this
		/// string, so two objects with the same battle id are equal whatever responses they hold.
		/// </summary>
		public override string ToString ()
		{
			string id = BattleId;
			if(id.IsNotEmpty()) return id;
			return ReportId;
		}
		public override bool Equals (object obj)
		{
			if(obj is BattleReportData) {
				return ToString() == (obj as BattleReportData).ToString();
			}
			return false;
		}
		public override int GetHashCode() {
			return ToString().GetHashCode();
		}
	}

    internal class BattleReportRequest:PayloadRequest<MsgReportBattleResponse>
	{
		MsgReportBattleRequest req;
		/// <summary>
		/// Both ids go into a new request object built once per instance.
		/// </summary>
		internal BattleReportRequest(LzServer server, string reportId, string linkId) : base(server) {
			req = new MsgReportBattleRequest();
			req.Report_id = reportId;
			req.Link_id = linkId;
		}
		protected override void Send(APIClient api)
		{ 
			api.report_battle(req, ApiCallback, ErrorCallback);
		}
		protected override void Preprocess (MsgReportBattleResponse payload)
		{
			payload.Battle_report.ReplaceMissing();
			payload.Battle_report.ToLocalTime();
		}
	}
}
