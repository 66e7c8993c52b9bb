// Server stand-in: the world boss of the one account. One boss of two parts, each a hero with its
// hp; worldboss/battle sends the lord's heroes at a part: a won battle whose report is built from
// the party and the part, which lowers the part's hp by the party's damage (more for an all-out
// attack, whose count rises); ranking/worldboss ranks the lord with the rival by damage or by
// attacks, and worldboss/info gives the lord's ranks.
using System;
using System.Collections.Generic;
using System.Linq;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public MsgWorldBoss WorldBoss { get { return (MsgWorldBoss)state["World_boss"]; } }
		public int WorldBossDamage;
		public int WorldBossCount;

		void WorldBossState()
		{
			var boss = new MsgWorldBoss { Boss_id = "worldboss-1", Name = "worldboss-1", Life_time = 86400, Expires_in = 43200, All_out_count = 0, All_out_max = 3 };
			boss.Parts = new List<MsgWorldBossPart>();
			for (int i = 1; i <= 2; i++)
			{
				var hero = new MsgHero { Id = "worldboss-1-" + i, Card_id = Heroes[0].Card_id, Name = Heroes[0].Card_id, Nick = "", Level = 10, Hp = 1000, Hp_max = 1000, Status_hero = "USUAL" };
				boss.Parts.Add(new MsgWorldBossPart { Part_id = "part-" + i, All_out_factor = 50, Heroes = new List<MsgHero> { hero },
					Attack_rewards = new List<MsgReward> { Reward("GOLD", 10) }, Clear_rewards = new List<MsgReward> { Reward("GOLD", 100) } });
			}
			state["World_boss"] = boss;
			state["Cool_time_max"] = 3600;

			changes["worldboss/info"] = (q, r) =>
			{
				var info = (MsgWorldbossInfoResponse)r;
				info.Damage_rank = WorldBossRankers("RANKING_DAMAGE").FindIndex(k => k.Legion_member.Id == Lord.Id) + 1;
				info.Count_rank = WorldBossRankers("RANKING_COUNT").FindIndex(k => k.Legion_member.Id == Lord.Id) + 1;
			};
			changes["worldboss/battle"] = (q, r) => WorldBossBattle((MsgWorldbossBattleRequest)q, (MsgWorldbossBattleResponse)r);
			changes["ranking/worldboss"] = (q, r) =>
			{
				var request = (MsgRankingWorldbossRequest)q;
				((MsgRankingWorldbossResponse)r).Rankers = WorldBossRankers(request.Type_ranking).Skip(Math.Max(0, request.Rank - 1)).Take(request.Page_size).ToList();
			};
		}

		/// <summary>The rival, with its own fixed damage and attacks, and the lord, highest first.</summary>
		List<MsgWorldBossRanker> WorldBossRankers(string type)
		{
			bool damage = type != "RANKING_COUNT";
			MsgLegionMember rival = Arena.Opponent.Opp_lord;
			var rankers = new List<MsgWorldBossRanker>
			{
				new MsgWorldBossRanker { Legion_member = Member(rival.Id, rival.Name, rival.Level), Value = damage ? 500 : 1 },
				new MsgWorldBossRanker { Legion_member = Member(Lord.Id, Lord.Name, Lord.Level), Value = damage ? WorldBossDamage : WorldBossCount },
			};
			rankers = rankers.OrderByDescending(k => k.Value).ToList();
			for (int i = 0; i < rankers.Count; i++)
			{
				rankers[i].Legion_member.Rank = i + 1;
				rankers[i].Legion_member.Legion_id = "";
			}
			return rankers;
		}

		void WorldBossBattle(MsgWorldbossBattleRequest request, MsgWorldbossBattleResponse response)
		{
			MsgWorldBoss boss = WorldBoss;
			MsgWorldBossPart part = boss.Parts.Find(p => p.Part_id == request.Part_id);
			List<MsgHero> heroes = (request.Hero_ids ?? new List<string>()).Select(Hero).ToList();
			if (request.Boss_id != boss.Boss_id || part == null || heroes.Count == 0)
			{
				throw new GameError("EC_WORLDBOSS", "No part " + request.Part_id + " or no heroes");
			}
			bool allOut = request.Type_tactic == "ALL_OUT";
			if (allOut && boss.All_out_count >= boss.All_out_max)
			{
				throw new GameError("EC_WORLDBOSS", "No all-out attack left");
			}
			MsgHero target = part.Heroes[0];
			// The party's damage: a hundred a hero's level, raised by the part's factor all out.
			int damage = heroes.Sum(h => h.Level) * 100 * (allOut ? 100 + part.All_out_factor : 100) / 100;
			damage = (int)Math.Min(damage, target.Hp);
			if (damage == 0)
			{
				throw new GameError("EC_WORLDBOSS", "The part is down");
			}
			// The report's boss stands for the damage dealt: the party brings it down.
			var fought = (MsgHero)target.Clone();
			fought.Hp = fought.Hp_max = damage;
			var report = new MsgBattleReport();
			report.Type_battle = "WORLD_BOSS";
			report.Type_battle_result = "TURN_OVER";
			report.Type_party_winner = "ATTACK";
			report.Is_finished = true;
			report.Battle_party_attack = BattleParty(Lord.Id, Lord.Name, heroes, request.Slot_ids, "NORMAL");
			report.Battle_party_defense = BattleParty("", boss.Name, new List<MsgHero> { fought }, null, "NORMAL_BOSS");
			report.Battle_turn_infos = Turns(report.Battle_party_attack, report.Battle_party_defense.Hero_infos[0]);
			report.Turn_max = report.Battle_turn_infos.Count;
			report.Rewards = part.Attack_rewards;
			Fill(report, 0, new HashSet<Type> { typeof(MsgBattleReport) });
			target.Hp -= damage;
			if (allOut) boss.All_out_count++;
			WorldBossDamage += damage;
			WorldBossCount++;
			Lord.Gold += part.Attack_rewards.Where(w => w.Type_reward == "GOLD").Sum(w => w.Value);
			response.Report_id = "report-" + (Reports.Count + 1);
			Reports[response.Report_id] = report;
			response.Battle_report = report;
			response.World_boss = boss;
			response.Lord = Lord;
			response.Heroes = heroes;
		}
	}
}
