// Server stand-in: the battles of the one account. A boss fight on an explore field answers with a
// battle report of the lord's party (attack) against the field's boss (defense), or against a random
// ship's hero, which the attack wins in rounds of plain attacks (no battle rules here) and which
// rewards gold and food (the ship's fight reward); "done" hands the same report back under a report
// id and gives the lord its rewards, the report list names each kept report, and
// report/replaybattle hands a kept report back by that id.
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
			changes["report/index"] = (q, r) => ((MsgReportIndexResponse)r).Reports = Reports.Select(k => ReportEntry(k.Key, k.Value)).ToList();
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
			response.Report = WonFight(field.Field_id, heroIds, request.Slot_ids, "", field.Boss_hero.Card_id, field.Boss_hero, "NORMAL_BOSS", new List<MsgReward> { Reward("GOLD", 100), Reward("FOOD", 50) });
			response.Battle_id = "battle-" + (++battleSeq);
			response.Field = field;
		}

		/// <summary>Begins a fight on a field that the lord's heroes win against one defender, kept until its "done".</summary>
		MsgBattleReport WonFight(string fieldId, List<string> heroIds, List<int> slotIds, string lordId, string lordName, MsgHero defender, string typeHero, List<MsgReward> rewards)
		{
			MsgBattleReport report = new MsgBattleReport();
			report.Type_battle = "PVE";
			report.Type_battle_result = "TURN_OVER";
			report.Type_party_winner = "ATTACK";
			report.Is_finished = true;
			report.Battle_party_attack = BattleParty(Lord.Id, Lord.Name, heroIds.Select(Hero).ToList(), slotIds, "NORMAL");
			report.Battle_party_defense = BattleParty(lordId, lordName, new List<MsgHero> { defender }, null, typeHero);
			report.Battle_turn_infos = Turns(report.Battle_party_attack, report.Battle_party_defense.Hero_infos[0]);
			report.Turn_max = report.Battle_turn_infos.Count;
			report.Rewards = rewards;
			Fill(report, 0, new HashSet<Type> { typeof(MsgBattleReport) });
			fights[fieldId] = report;
			return report;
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
				info.Hero_before = info.Hero_after = (MsgHero)heroes[i].Clone();
				party.Hero_infos.Add(info);
			}
			party.Hp_before = party.Hp_after = party.Hp_max = heroes.Sum(h => h.Hp_max);
			return party;
		}

		/// <summary>
		/// The turns of a won fight against one boss: in each round every hero of the attack hits the
		/// boss for a third of its hp and the boss, while it stands, hits the first hero for a tenth of
		/// that hero's. The heroes' and the boss's hp after are what the hits leave.
		/// </summary>
		static List<MsgBattleTurnInfo> Turns(MsgBattlePartyInfo attack, MsgBattleHeroInfo boss)
		{
			var turns = new List<MsgBattleTurnInfo>();
			foreach (MsgBattleHeroInfo info in attack.Hero_infos.Append(boss))
			{
				info.Hero_after = (MsgHero)info.Hero_before.Clone();
				info.Hero_after.Hp = info.Hero_before.Hp_max;
			}
			MsgHero first = attack.Hero_infos[0].Hero_after;
			long blow = (boss.Hero_before.Hp_max + 2) / 3;
			while (boss.Hero_after.Hp > 0)
			{
				foreach (MsgBattleHeroInfo hero in attack.Hero_infos.TakeWhile(h => boss.Hero_after.Hp > 0))
				{
					boss.Hero_after.Hp = Math.Max(0, boss.Hero_after.Hp - blow);
					turns.Add(Attack(hero.Hero_after.Id, boss.Hero_after, blow));
				}
				if (boss.Hero_after.Hp > 0)
				{
					first.Hp -= first.Hp_max / 10;
					turns.Add(Attack(boss.Hero_after.Id, first, first.Hp_max / 10));
				}
			}
			attack.Hp_after = attack.Hero_infos.Sum(h => h.Hero_after.Hp);
			return turns;
		}

		static MsgBattleTurnInfo Attack(string actorId, MsgHero target, long damage)
		{
			var turn = new MsgBattleTurnInfo { Actor_info = new MsgBattleTurnActorInfo { Hero_id = actorId } };
			var hit = new MsgBattleTargetInfo { Hero_id = target.Id, Hp_remains = target.Hp };
			hit.Type_info = new MsgBattleEffectTypeInfo { Type = "DAMAGE", Value = (int)damage };
			var skill = new MsgBattleSkillInfo { Actor_info = new MsgBattleSkillActorInfo { Hero_id = actorId, Skill_id = "NORMAL_ATTACK" } };
			skill.Target_infos = new List<MsgBattleTargetInfo> { hit };
			turn.Skill_infos = new List<MsgBattleSkillInfo> { skill };
			return turn;
		}

		static MsgReward Reward(string type, int value)
		{
			return new MsgReward { Type_reward = type, Value = value };
		}

		/// <summary>The report list's entry of a kept report: a won battle that links to it.</summary>
		static MsgReport ReportEntry(string id, MsgBattleReport report)
		{
			return new MsgReport { Id = id, Link_id = id, Type_report = "BATTLE", Type_party = "ATTACK", Type_sentiment = "GOOD", Title = report.Battle_party_defense.Lord_name, Desc = "", Created_at = report.Created_at };
		}

		/// <summary>Ends the fight begun on the field: its report is kept under a new report id and its rewards go to the lord.</summary>
		string FightDone(string fieldId)
		{
			MsgBattleReport report;
			if (!fights.TryGetValue(fieldId, out report))
			{
				throw new GameError("EC_BATTLE", "No fight on field " + fieldId);
			}
			fights.Remove(fieldId);
			string id = "report-" + (Reports.Count + 1);
			Reports[id] = report;
			Lord.Gold += report.Rewards.Where(w => w.Type_reward == "GOLD").Sum(w => w.Value);
			Lord.Food += report.Rewards.Where(w => w.Type_reward == "FOOD").Sum(w => w.Value);
			return id;
		}

		/// <summary>Ends the boss fight begun on the field (FightDone), and the field's random pick gives its first reward.</summary>
		void BossDone(string fieldId, MsgLandBossdoneResponse response)
		{
			response.Report_id = FightDone(fieldId);
			MsgBattleReport report = response.Report = Reports[response.Report_id];
			response.Lord_simple = Lord;
			response.Parties = Parties;
			response.Party_heroes = report.Battle_party_attack.Hero_infos.Select(h => h.Hero_after).ToList();
			// The won field's random pick gives its first reward; the field begins its next round and its party comes home.
			MsgField field = Field(fieldId);
			response.Random_rewards = field.Random_rewards;
			MsgReward picked = field.Random_rewards[0];
			response.Received_random_reward = new MsgRewardGain { Type_reward = picked.Type_reward, Reward_id = picked.Id, Amount = picked.Value };
			Lord.Gold += picked.Type_reward == "GOLD" ? picked.Value : 0;
			Parties.RemoveAll(p => p.Field_id == fieldId);
			NewRound(field);
		}
	}
}
