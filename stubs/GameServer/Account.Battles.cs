// Server stand-in: the battles of the one account. A boss fight on an explore field answers with a
// battle report of the lord's party (attack) against the field's boss (defense), which the attack
// wins with no turns played (no battle rules here); "done" hands the same report back under a
// report id, and report/replaybattle hands a kept report back by that id.
using System;
using System.Collections.Generic;
using System.Linq;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public readonly Dictionary<string, MsgBattleReport> Reports = new Dictionary<string, MsgBattleReport>();
		// The report of the fight begun on each field, until its "done".
		readonly Dictionary<string, MsgBattleReport> fights = new Dictionary<string, MsgBattleReport>();
		int battleSeq;

		void AddBattles()
		{
			changes["land/boss"] = (q, r) => Boss((MsgLandBossRequest)q, (MsgLandBossResponse)r);
			changes["land/bossdone"] = (q, r) => BossDone(((MsgLandBossdoneRequest)q).Field_id, (MsgLandBossdoneResponse)r);
			changes["report/replaybattle"] = (q, r) => ((MsgReportReplaybattleResponse)r).Battle_report = Report(((MsgReportReplaybattleRequest)q).Link_id);
		}

		public MsgBattleReport Report(string id)
		{
			MsgBattleReport report;
			if (id == null || !Reports.TryGetValue(id, out report))
			{
				throw new GameError("EC_REPORT", "No report " + id);
			}
			return report;
		}

		void Boss(MsgLandBossRequest request, MsgLandBossResponse response)
		{
			MsgField field = Field(request.Field_id);
			List<string> heroIds = request.Hero_ids != null && request.Hero_ids.Count > 0 ? request.Hero_ids : Party(field.Field_id).Hero_ids;
			MsgBattleReport report = new MsgBattleReport();
			report.Type_battle = "PVE";
			report.Type_battle_result = "TURN_OVER";
			report.Type_party_winner = "ATTACK";
			report.Turn_max = 1;
			report.Is_finished = true;
			report.Battle_party_attack = BattleParty(Lord.Id, Lord.Name, heroIds.Select(Hero).ToList(), request.Slot_ids, "NORMAL");
			report.Battle_party_defense = BattleParty("", field.Boss_hero.Card_id, new List<MsgHero> { field.Boss_hero }, null, "NORMAL_BOSS");
			report.Battle_turn_infos = new List<MsgBattleTurnInfo>();
			fights[field.Field_id] = report;
			response.Battle_id = "battle-" + (++battleSeq);
			response.Field = field;
			response.Report = report;
		}

		static MsgBattlePartyInfo BattleParty(string lordId, string lordName, List<MsgHero> heroes, List<int> slots, string typeHero)
		{
			var party = new MsgBattlePartyInfo();
			party.Lord_id = lordId;
			party.Lord_name = lordName;
			party.Head_hero = heroes[0];
			party.Hero_ids = heroes.Select(h => h.Id).ToList();
			party.Hero_infos = new List<MsgBattleHeroInfo>();
			for (int i = 0; i < heroes.Count; i++)
			{
				var info = new MsgBattleHeroInfo();
				info.Slot_id = slots != null && i < slots.Count ? slots[i] : i;
				info.Type_hero = typeHero;
				info.Hero_before = info.Hero_after = heroes[i];
				party.Hero_infos.Add(info);
			}
			party.Hp_before = party.Hp_after = party.Hp_max = heroes.Sum(h => h.Hp_max);
			return party;
		}

		/// <summary>Ends the boss fight begun on the field: its report is kept under a new report id.</summary>
		void BossDone(string fieldId, MsgLandBossdoneResponse response)
		{
			MsgBattleReport report;
			if (!fights.TryGetValue(fieldId, out report))
			{
				throw new GameError("EC_BATTLE", "No fight on field " + fieldId);
			}
			fights.Remove(fieldId);
			response.Report_id = "report-" + (Reports.Count + 1);
			Reports[response.Report_id] = report;
			response.Report = report;
			response.Lord_simple = Lord;
			response.Parties = Parties;
			response.Party_heroes = report.Battle_party_attack.Hero_infos.Select(h => h.Hero_after).ToList();
		}
	}
}
