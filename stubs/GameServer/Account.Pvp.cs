// Server stand-in: the PvP modes of the one account (arena, colosseum, tower, VFC, prison). One
// rival lord is the arena's and the VFC's opponent and the rankings' other lord, and one of its
// heroes sits in the prison; an attack is a won battle whose report is built from the two parties
// (the lord's heroes named in the request, the rival's) and names the attacker the winner; the counts
// it moves are the ones the client shows. The rankings: the colosseum's (the lord and the rival) and
// the legions' (by medals); a colosseum option's run pays its reward after its last opponent; the arena
// quest leads from the city to the arena. The arena's leagues and
// reward plans by rank; the VFC's tactics (two spells a class, unlocked and raised for their costs) and defence squad, set as sent; one of the
// lord's heroes held by the rival, freed by the rescue that PutRescue puts on an explore field
// (held again if the rescuing party leaves the field before its boss fight).
using System;
using System.Collections.Generic;
using System.Linq;
using Thrift.Protocol;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		int reportSeq;
		MsgColosseumRanker colosseumRival;
		// The VFC index as the client reads it; vfc/index answers a copy of its fields.
		readonly MsgVfcIndexResponse vfc = new MsgVfcIndexResponse();
		public MsgVfcIndexResponse Vfc { get { return vfc; } }
		readonly MsgVfcSpellinfoResponse vfcSpells = new MsgVfcSpellinfoResponse();
		public MsgVfcSpellinfoResponse VfcSpells { get { return vfcSpells; } }

		void PvpState()
		{
			var rival = new MsgLegionMember();
			rival.Id = "lord-rival";
			rival.Name = "Rival";
			rival.Level = 1;
			rival.Rank = 1;
			var rivalHero = new MsgHero();
			rivalHero.Id = "hero-rival-1";
			rivalHero.Card_id = Heroes[0].Card_id;
			rivalHero.Name = rivalHero.Card_id;
			rivalHero.Level = 1;
			rivalHero.Hp = rivalHero.Hp_max = 100;

			// Two arena leagues, the lords in the top one ("1", a JOKER league), and one VFC league
			// ("1", the whole league); the arena's reward plans by rank.
			var setting = (MsgSetting)state["Setting"];
			setting.Leagues = new List<MsgLeague> { League("1", "JOKER"), League("2", "DIAMOND") };
			setting.Vfc_leagues = new List<MsgLeague> { League("1", "1") };
			Lord.League = rival.League = "1";
			setting.Reward_plans = new List<MsgRewardPlan> { RewardPlan(1, 1, 1000), RewardPlan(2, 10, 500) };

			var arena = new MsgArena();
			arena.Attack_count_max = 5;
			arena.Opponent = new MsgArenaOpponent();
			arena.Opponent.Opp_lord = rival;
			arena.Opponent.Gold = 100;
			arena.Opponent.Heroes = new List<MsgHero> { rivalHero };
			state["Arena"] = arena;
			// The rival stands among the members of his legion, which the legions' lists count.
			RivalLegion();
			// The quest whose guide leads from the city to the arena (navigator_action "arena").
			var quest = new MsgQuest();
			quest.Quest_id = "Q_ARENA_1";
			quest.Quest_type = "ARENA";
			quest.Title = quest.Quest_id;
			quest.Dest_val_str = "1";
			((List<MsgQuest>)state["Quests"]).Add(quest);

			var colosseum = new MsgColosseum();
			colosseum.Status = "IDLE";
			var option = new MsgColosseumOption();
			option.Id = "option-1";
			option.Name = option.Id;
			option.Battle_count = 3;
			option.Reward = Gold(300);
			colosseum.Options = new List<MsgColosseumOption> { option };
			colosseum.Opp_heroes = new List<MsgHero> { rivalHero };
			state["Colosseum"] = colosseum;
			state["Fight_hero_ids"] = new List<string>();
			var ranker = new MsgColosseumRanker();
			ranker.Member = rival;
			ranker.Win_count = 2;
			colosseumRival = ranker;

			var floor = new MsgTowerFloor();
			floor.Id = "1";
			floor.Name = "floor-" + floor.Id;
			floor.Heroes = new List<MsgHero> { rivalHero };
			var tower = new MsgTower();
			tower.Id = "tower-1";
			tower.Name = tower.Id;
			tower.Floor_now = floor;
			tower.Floor_max = 10;
			tower.Ticket_remains = 3;
			state["Towers"] = new List<MsgTower> { tower };

			var vfcRival = new MsgVfcOppInfo();
			vfcRival.Lord_simple = new MsgLord();
			vfcRival.Lord_simple.Id = rival.Id;
			vfcRival.Lord_simple.Name = rival.Name;
			vfcRival.Lord_simple.Level = rival.Level;
			vfcRival.Defence_info = new MsgVfcDefenceInfo();
			vfcRival.Defence_info.Heroes = new List<MsgHero> { rivalHero };
			vfcRival.Defence_info.Slot_ids = new List<int> { 0 };
			vfcRival.Defence_info.Extra_heroes = new List<MsgHero>();
			vfcRival.Ranking_info = new MsgVfcRankingInfo();
			vfcRival.Ranking_info.League = "1";
			vfc.Easy_opp_infos = new List<MsgVfcOppInfo> { vfcRival };
			vfc.Normal_opp_infos = new List<MsgVfcOppInfo>();
			vfc.Hard_opp_infos = new List<MsgVfcOppInfo>();
			vfc.Defence_info = new MsgVfcDefenceInfo();
			vfc.Defence_info.Heroes = new List<MsgHero>();
			vfc.Defence_info.Extra_heroes = new List<MsgHero>();
			vfc.Defence_info.Defence_spells = new List<MsgVfcSpellInfo>();
			vfc.Defence_info.Slot_ids = new List<int>();
			vfc.Defence_info.Extra_slot_ids = new List<int>();
			// The tactics: two spells a class, the first learned (a point in it), the second locked.
			vfcSpells.Remain_spell_point = 3;
			vfcSpells.Mage_spell_infos = Spells("MAGE");
			vfcSpells.Melee_spell_infos = Spells("MELEE");
			vfcSpells.Range_spell_infos = Spells("RANGE");
			vfc.Ranking_info = new MsgVfcRankingInfo();
			vfc.Ranking_info.League = "1";
			vfc.Remain_attack_count = vfc.Max_attack_count = 5;
			// The colosseum scene's VFC button unlocked.
			Lord.Unlocked_buttons.Add("vfc");
			vfc.Remain_refresh_count = vfc.Max_refresh_count = 3;

			// Two of the rival's heroes in the prison.
			Func<string, MsgPrisoner> prisoner = id => new MsgPrisoner
			{
				Hero = new MsgHero { Id = id, Card_id = rivalHero.Card_id, Name = rivalHero.Name, Level = 1, Grade = "NORMAL" },
				Need_gold = 1000,
				Need_time = 600,
				Escapes_in = 86400,
			};
			state["Prisoners"] = new List<MsgPrisoner> { prisoner("hero-prisoner-1"), prisoner("hero-prisoner-2") };
			// The intelligence a persuasion needs, by the prisoner's grade; a hero's intelligence over the factor is its bonus to one.
			setting.Task_bonus.Persuade_factor = 10;
			setting.Persuade_need_intel = new List<MsgPair> { new MsgPair { Key = "NORMAL", Value = "10" } };
			state["Prisoner_max"] = 3;

			// One of the lord's heroes held by the rival, until a rescue on an explore field frees it.
			captive = new MsgHero { Id = "hero-captive-1", Card_id = Heroes[0].Card_id, Name = Heroes[0].Card_id, Nick = "", Level = 1, Level_max = 30, Hp = 100, Hp_max = 100, Status_hero = "USUAL", Equip_slots = Slots(), Unit = Unit(0) };
			Fill(captive, 1, new HashSet<Type> { typeof(MsgHero) });
			changes["land/rescueaccept"] = (q, r) => RescueAccept((MsgLandRescueacceptRequest)q, (MsgLandRescueacceptResponse)r);
			changes["land/rescueignore"] = (q, r) => Rescue(((MsgLandRescueignoreRequest)q).Field_id).Rescue_request = null;
			// The won boss fight of the party that accepted a rescue pays the rescue's reward.
			Action<TBase, TBase> bossDone = changes["land/bossdone"];
			changes["land/bossdone"] = (q, r) =>
			{
				MsgParty party = Parties.Find(p => p.Field_id == ((MsgLandBossdoneRequest)q).Field_id);
				bossDone(q, r);
				RescueDone(party, (MsgLandBossdoneResponse)r);
			};
			// A party that leaves its field before that fight (the retreat, a worm hole's recall) fails the rescue.
			Action<TBase, TBase> recall = changes["land/recall"], wormhole = changes["land/wormhole"];
			changes["land/recall"] = (q, r) => { RescueFailed(((MsgLandRecallRequest)q).Field_id); recall(q, r); };
			changes["land/wormhole"] = (q, r) => { var w = (MsgLandWormholeRequest)q; if (w.Recall && Field(w.Field_id).Worm_hole != null) RescueFailed(w.Field_id); wormhole(q, r); };
			changes["prison/persuade"] = (q, r) => Persuade((MsgPrisonPersuadeRequest)q, (MsgPrisonPersuadeResponse)r);
			changes["prison/dismiss"] = (q, r) => Dismiss((MsgPrisonDismissRequest)q, (MsgPrisonDismissResponse)r);
			changes["vfc/index"] = (q, r) => Copy(vfc, r);
			changes["vfc/spellinfo"] = (q, r) => Copy(vfcSpells, r);
			changes["vfc/spellupgrade"] = (q, r) => VfcSpellUpgrade((MsgVfcSpellupgradeRequest)q, (MsgVfcSpellupgradeResponse)r);
			changes["vfc/setdefencespell"] = (q, r) => VfcDefenceSpells((MsgVfcSetdefencespellRequest)q, (MsgVfcSetdefencespellResponse)r);
			changes["vfc/setdefence"] = (q, r) => VfcDefence((MsgVfcSetdefenceRequest)q, (MsgVfcSetdefenceResponse)r);
			changes["vfc/battle"] = (q, r) => VfcBattle((MsgVfcBattleRequest)q, (MsgVfcBattleResponse)r);
			changes["vfc/ranking"] = (q, r) => VfcRanking((MsgVfcRankingResponse)r);
			changes["arena/battle"] = (q, r) => ArenaBattle((MsgArenaBattleRequest)q, (MsgArenaBattleResponse)r);
			changes["colosseum/enter"] = (q, r) => ColosseumEnter((MsgColosseumEnterRequest)q);
			changes["colosseum/choice"] = (q, r) => ColosseumChoice((MsgColosseumChoiceRequest)q);
			changes["colosseum/battle"] = (q, r) => ColosseumBattle((MsgColosseumBattleRequest)q, (MsgColosseumBattleResponse)r);
			changes["colosseum/battledone"] = (q, r) => ColosseumBattleDone((MsgColosseumBattledoneResponse)r);
			changes["colosseum/retreat"] = (q, r) => Colosseum.Status = "IDLE";
			changes["colosseum/ranking"] = (q, r) => ColosseumRanking((MsgColosseumRankingResponse)r);
			// The ranked lords are sent whole (a head hero, as the ranking's cells read it).
			Action<TBase, TBase> lordRanking = changes["ranking/lord"];
			changes["ranking/lord"] = (q, r) => { lordRanking(q, r); Fill(r, 0, new HashSet<Type> { r.GetType() }); };
			changes["ranking/legion"] = (q, r) => LegionRanking((MsgRankingLegionResponse)r);
			changes["tower/battle"] = (q, r) => TowerBattle((MsgTowerBattleRequest)q, (MsgTowerBattleResponse)r);
			changes["tower/battledone"] = (q, r) => TowerBattleDone((MsgTowerBattledoneRequest)q, (MsgTowerBattledoneResponse)r);
		}

		MsgHero captive;
		/// <summary>The lord's hero that the rival holds while it is not among the lord's heroes.</summary>
		public MsgHero Captive { get { return captive; } }

		/// <summary>A request on the field to rescue the lord's hero that the rival holds, with its reward.</summary>
		public void PutRescue(MsgField field)
		{
			field.Rescue_request = new MsgRescueInfo { Card_id = captive.Card_id, Quest_id = "", Clear_reward = new MsgReward { Id = "GOLD", Type_reward = "GOLD", Name = "GOLD", Value = 100 } };
		}

		MsgField Rescue(string fieldId)
		{
			MsgField field = Field(fieldId);
			if (field.Rescue_request == null || Heroes.Contains(captive))
			{
				throw new GameError("EC_RESCUE", "No rescue on field " + fieldId);
			}
			return field;
		}

		// The reward of the rescue that each party accepted, until the party's boss fight is done.
		readonly Dictionary<MsgParty, MsgReward> rescueRewards = new Dictionary<MsgParty, MsgReward>();

		/// <summary>The rescue accepted: the captive is the lord's hero again, in the field's party, and the field's request is done.</summary>
		void RescueAccept(MsgLandRescueacceptRequest request, MsgLandRescueacceptResponse response)
		{
			MsgField field = Rescue(request.Field_id);
			rescueRewards[Party(field.Field_id)] = field.Rescue_request.Clear_reward;
			field.Rescue_request = null;
			Heroes.Add(captive);
			Party(field.Field_id).Hero_ids.Add(captive.Id);
			response.Rescue_hero = captive;
		}

		void RescueDone(MsgParty party, MsgLandBossdoneResponse response)
		{
			MsgReward reward;
			if (party != null && rescueRewards.Remove(party, out reward))
			{
				response.Rescue_reward = reward;
				Lord.Gold += reward.Type_reward == "GOLD" ? reward.Value : 0;
			}
		}

		/// <summary>The rescue of the field's party failed: the rival holds the hero again.</summary>
		void RescueFailed(string fieldId)
		{
			MsgParty party = Parties.Find(p => p.Field_id == fieldId);
			if (party != null && rescueRewards.Remove(party))
			{
				party.Hero_ids.Remove(captive.Id);
				Heroes.Remove(captive);
			}
		}

		public MsgArena Arena { get { return (MsgArena)state["Arena"]; } }
		public MsgColosseum Colosseum { get { return (MsgColosseum)state["Colosseum"]; } }
		public List<string> Fight_hero_ids { get { return (List<string>)state["Fight_hero_ids"]; } }

		public List<MsgTower> Towers { get { return (List<MsgTower>)state["Towers"]; } }

		MsgTower Tower(string id)
		{
			MsgTower tower = Towers.Find(t => t.Id == id);
			if (tower == null)
			{
				throw new GameError("EC_TOWER", "No tower " + id);
			}
			return tower;
		}

		public List<MsgPrisoner> Prisoners { get { return (List<MsgPrisoner>)state["Prisoners"]; } }

		MsgPrisoner Prisoner(string id)
		{
			MsgPrisoner prisoner = Prisoners.Find(p => p.Hero.Id == id);
			if (prisoner == null)
			{
				throw new GameError("EC_PRISONER", "No prisoner " + id);
			}
			return prisoner;
		}

		static MsgLeague League(string id, string type)
		{
			var league = new MsgLeague();
			league.Id = id;
			league.Name = type + " " + id;
			league.Type_league = type;
			league.Peace_time = 10 * int.Parse(id);
			league.Pillage_bonus_pct = 5 * int.Parse(id);
			// A league's reward, which the league up popup and the achievements' league tab show.
			league.Reward = Gold(3000 / int.Parse(id));
			return league;
		}

		static MsgRewardPlan RewardPlan(int rankMin, int rankMax, int gold)
		{
			var plan = new MsgRewardPlan();
			plan.Rank_min = rankMin;
			plan.Rank_max = rankMax;
			plan.Rewards = new List<MsgReward> { new MsgReward { Type_reward = "GOLD", Name = "GOLD", Value = gold } };
			return plan;
		}

		static void Copy(TBase from, TBase to)
		{
			foreach (var field in Fields(from.GetType()))
			{
				field.SetValue(to, field.GetValue(from));
			}
		}

		/// <summary>
		/// A won battle's report built from the parties: the lord's heroes (its head hero where the
		/// request names none) beat the rival's, in the turns of Account.Battles.cs.
		/// </summary>
		MsgBattleReport Won(string typeBattle, List<string> heroIds, List<int> slots, List<MsgHero> defenders)
		{
			var report = new MsgBattleReport();
			report.Type_battle = typeBattle;
			report.Type_party_winner = "ATTACK";
			report.Type_battle_result = "TURN_OVER";
			report.Is_finished = true;
			List<string> ids = (heroIds ?? new List<string>()).Where(id => !string.IsNullOrEmpty(id)).ToList();
			List<MsgHero> heroes = (ids.Count > 0 ? ids : new List<string> { Lord.Head_hero_id }).Select(Hero).ToList();
			report.Battle_party_attack = BattleParty(Lord.Id, Lord.Name, heroes, slots, "NORMAL");
			report.Battle_party_defense = BattleParty(Arena.Opponent.Opp_lord.Id, Arena.Opponent.Opp_lord.Name, defenders, null, "NORMAL");
			report.Battle_turn_infos = Turns(report.Battle_party_attack, report.Battle_party_defense.Hero_infos[0]);
			report.Turn_max = report.Battle_turn_infos.Count;
			Fill(report, 0, new HashSet<Type> { typeof(MsgBattleReport) });
			return report;
		}

		void ArenaBattle(MsgArenaBattleRequest request, MsgArenaBattleResponse response)
		{
			if (Arena.Attack_count >= Arena.Attack_count_max)
			{
				throw new GameError("EC_ARENA_COUNT", "No attack left");
			}
			Arena.Attack_count++;
			Arena.Opponent.Arena_win_count++;
			Lord.Gold += Arena.Opponent.Gold;
			response.Report_id = "report-" + (++reportSeq);
			response.Report = Won("ARENA", request.Hero_ids, request.Slot_ids, Arena.Opponent.Heroes);
			response.Report.Rewards = new List<MsgReward> { Reward("GOLD", Arena.Opponent.Gold) };
		}

		void ColosseumEnter(MsgColosseumEnterRequest request)
		{
			if (Colosseum.Status != "IDLE")
			{
				throw new GameError("EC_COLOSSEUM", "Already in the colosseum");
			}
			Colosseum.Status = "CHOICE";
			Colosseum.Progress = 0;
			Colosseum.Win_count = 0;
			state["Fight_hero_ids"] = new List<string>(request.Hero_ids ?? new List<string>());
			// The entered heroes fight the run at full health.
			foreach (string id in Fight_hero_ids)
			{
				Hero(id).Colosseum_hp = Hero(id).Hp_max;
			}
		}

		// The option chosen last, whose reward its last opponent's fight pays.
		MsgColosseumOption colosseumOption;

		/// <summary>The option chosen: the heroes sent fight the option's count of the rival's heroes.</summary>
		void ColosseumChoice(MsgColosseumChoiceRequest request)
		{
			colosseumOption = Colosseum.Options.Find(o => o.Id == request.Option_id);
			if (Colosseum.Status != "CHOICE" || colosseumOption == null)
			{
				throw new GameError("EC_COLOSSEUM", "Not choosing " + request.Option_id);
			}
			Colosseum.Status = "FIGHT";
			Colosseum.Progress = 0;
			state["Fight_hero_ids"] = new List<string>(request.Hero_ids ?? Fight_hero_ids);
			Colosseum.Opponents = Enumerable.Range(0, colosseumOption.Battle_count).Select(i => new MsgColosseumOpp { Card_id = Colosseum.Opp_heroes[0].Card_id, Level = 1, Name = Arena.Opponent.Opp_lord.Name }).ToList();
		}

		void ColosseumBattle(MsgColosseumBattleRequest request, MsgColosseumBattleResponse response)
		{
			if (Colosseum.Status != "FIGHT")
			{
				throw new GameError("EC_COLOSSEUM", "Not fighting");
			}
			Colosseum.Battle_id = "battle-" + (++reportSeq);
			response.Battle_id = Colosseum.Battle_id;
			response.Report = Won("COLOSSEUM", request.Hero_ids, request.Slot_ids, Colosseum.Opp_heroes);
		}

		void ColosseumBattleDone(MsgColosseumBattledoneResponse response)
		{
			if (string.IsNullOrEmpty(Colosseum.Battle_id))
			{
				throw new GameError("EC_COLOSSEUM", "No battle");
			}
			Colosseum.Battle_id = "";
			Colosseum.Progress++;
			Colosseum.Win_count++;
			Colosseum.Win_count_best = Math.Max(Colosseum.Win_count_best, Colosseum.Win_count);
			response.Report_id = "report-" + (++reportSeq);
			response.Report = Won("COLOSSEUM", (List<string>)state["Fight_hero_ids"], null, Colosseum.Opp_heroes);
			// The option's last opponent beaten: its reward paid, and the next option to choose (the
			// streak goes on until a retreat).
			if (Colosseum.Progress >= Colosseum.Opponents.Count)
			{
				response.Clear_reward = colosseumOption.Reward;
				Lord.Gold += colosseumOption.Reward.Type_reward == "GOLD" ? colosseumOption.Reward.Value : 0;
				Colosseum.Status = "CHOICE";
			}
		}

		void TowerBattle(MsgTowerBattleRequest request, MsgTowerBattleResponse response)
		{
			MsgTower tower = Tower(request.Tower_id);
			if (tower.Ticket_remains <= 0)
			{
				throw new GameError("EC_TOWER_TICKET", "No ticket left");
			}
			tower.Ticket_remains--;
			response.Battle_id = "battle-" + (++reportSeq);
			response.Report = Won("TOWER", request.Hero_ids, request.Slot_ids, tower.Floor_now.Heroes);
		}

		void TowerBattleDone(MsgTowerBattledoneRequest request, MsgTowerBattledoneResponse response)
		{
			MsgTower tower = Tower(request.Tower_id);
			MsgBattleReport report = Won("TOWER", null, null, tower.Floor_now.Heroes);
			var floor = new MsgTowerFloor();
			floor.Id = (int.Parse(tower.Floor_now.Id) + 1).ToString();
			floor.Name = "floor-" + floor.Id;
			floor.Heroes = tower.Floor_now.Heroes;
			tower.Floor_now = floor;
			tower.Tower_clear_count++;
			response.Tower = tower;
			response.Report_id = "report-" + (++reportSeq);
			response.Report = report;
		}

		void VfcBattle(MsgVfcBattleRequest request, MsgVfcBattleResponse response)
		{
			MsgVfcOppInfo opponent = vfc.Easy_opp_infos.Concat(vfc.Normal_opp_infos).Concat(vfc.Hard_opp_infos).FirstOrDefault(o => o.Lord_simple.Id == request.Opp_lord_id);
			if (opponent == null)
			{
				throw new GameError("EC_VFC_OPPONENT", "No opponent " + request.Opp_lord_id);
			}
			if (vfc.Remain_attack_count <= 0 || opponent.Is_attack)
			{
				throw new GameError("EC_VFC_COUNT", "No attack left");
			}
			vfc.Remain_attack_count--;
			opponent.Is_attack = opponent.Is_win = true;
			vfc.Ranking_info.Win_count++;
			vfc.Ranking_info.Score += 10;
			response.Battle_id = "battle-" + (++reportSeq);
			response.Report = Won("VFC", request.Hero_ids, request.Slot_ids, opponent.Defence_info.Heroes);
			response.Remain_attack_count = vfc.Remain_attack_count;
		}

		static List<MsgVfcSpellInfo> Spells(string type)
		{
			return Enumerable.Range(0, 2).Select(order => new MsgVfcSpellInfo
			{
				Spell_id = type + "_" + order,
				Attribute_type = type,
				Name = type + "_" + order,
				Body = "",
				Order = order,
				Point = 1 - order,
				Max_point = 5,
				Is_locked = order > 0,
				// The unlock's cost (runes, or gold and food) and a point's, to point 5 and past it.
				Need_unlock_rune = 10,
				Need_unlock_gold = 100,
				Need_unlock_food = 100,
				Need_gold_5 = 10,
				Need_food_5 = 10,
				Need_gold_10 = 20,
				Need_food_10 = 20,
			}).ToList();
		}

		/// <summary>
		/// A locked spell unlocked for its cost (runes, or gold and food); a learned one raised to the point
		/// that the request names (the upgrade popup's point), a spell point and the cost of its tier a point.
		/// </summary>
		void VfcSpellUpgrade(MsgVfcSpellupgradeRequest request, MsgVfcSpellupgradeResponse response)
		{
			List<MsgVfcSpellInfo> spells = request.Attribute_type == "MAGE" ? vfcSpells.Mage_spell_infos
				: request.Attribute_type == "MELEE" ? vfcSpells.Melee_spell_infos : vfcSpells.Range_spell_infos;
			MsgVfcSpellInfo spell = spells.Find(p => p.Spell_id == request.Spell_id);
			if (spell == null)
			{
				throw new GameError("EC_VFC_SPELL", "No spell " + request.Spell_id);
			}
			int points = spell.Is_locked ? 0 : request.Amount - spell.Point;
			if (!spell.Is_locked && (points <= 0 || request.Amount > spell.Max_point || points > vfcSpells.Remain_spell_point))
			{
				throw new GameError("EC_VFC_SPELL_POINT", "Not a point to raise " + spell.Spell_id + " to");
			}
			var steps = Enumerable.Range(spell.Point, points);
			int rune = spell.Is_locked && request.Is_rune ? spell.Need_unlock_rune : 0;
			int gold = spell.Is_locked ? (request.Is_rune ? 0 : spell.Need_unlock_gold) : steps.Sum(p => p < 5 ? spell.Need_gold_5 : spell.Need_gold_10);
			int food = spell.Is_locked ? (request.Is_rune ? 0 : spell.Need_unlock_food) : steps.Sum(p => p < 5 ? spell.Need_food_5 : spell.Need_food_10);
			if (Lord.Rune < rune || Lord.Gold < gold || Lord.Food < food)
			{
				throw new GameError("EC_NOT_ENOUGH_RESOURCE", "Not enough runes, gold or food");
			}
			Lord.Rune -= rune;
			Lord.Gold -= gold;
			Lord.Food -= food;
			spell.Point += points;
			spell.Is_locked = false;
			vfcSpells.Remain_spell_point -= points;
			response.Spell_infos = spells;
			response.Remain_spell_point = vfcSpells.Remain_spell_point;
		}

		/// <summary>The defence's tactics: the learned spells that the request names (its spell types carry the ids).</summary>
		void VfcDefenceSpells(MsgVfcSetdefencespellRequest request, MsgVfcSetdefencespellResponse response)
		{
			var spells = vfcSpells.Mage_spell_infos.Concat(vfcSpells.Melee_spell_infos).Concat(vfcSpells.Range_spell_infos).ToList();
			var chosen = (request.Spell_types ?? new List<string>()).Select(id => spells.Find(p => p.Spell_id == id)).ToList();
			if (chosen.Any(p => p == null || p.Is_locked || p.Point == 0))
			{
				throw new GameError("EC_VFC_SPELL", "Not a learned spell");
			}
			vfc.Defence_info.Defence_spells = chosen;
			response.Defence_spell_infos = chosen;
		}

		/// <summary>The defence squad: the lord's heroes that the request names, in their slots.</summary>
		void VfcDefence(MsgVfcSetdefenceRequest request, MsgVfcSetdefenceResponse response)
		{
			vfc.Defence_info.Heroes = request.Hero_ids.Select(Hero).ToList();
			vfc.Defence_info.Slot_ids = new List<int>(request.Slot_ids);
			vfc.Defence_info.Extra_heroes = (request.Extra_hero_ids ?? new List<string>()).Select(Hero).ToList();
			vfc.Defence_info.Extra_slot_ids = new List<int>(request.Extra_slot_ids ?? new List<int>());
			response.Defence_info = vfc.Defence_info;
		}

		/// <summary>The lord and the rival, the one with more wins first.</summary>
		void VfcRanking(MsgVfcRankingResponse response)
		{
			var me = new MsgLegionMember();
			me.Id = Lord.Id;
			me.Name = Lord.Name;
			me.Level = Lord.Level;
			me.League = vfc.Ranking_info.League;
			me.Win_count = vfc.Ranking_info.Win_count;
			var rival = new MsgLegionMember();
			rival.Id = Arena.Opponent.Opp_lord.Id;
			rival.Name = Arena.Opponent.Opp_lord.Name;
			rival.Level = Arena.Opponent.Opp_lord.Level;
			rival.League = vfc.Ranking_info.League;
			response.Members = new List<MsgLegionMember> { me, rival }.OrderByDescending(m => m.Win_count).ToList();
			for (int i = 0; i < response.Members.Count; i++)
			{
				response.Members[i].Rank = i + 1;
			}
			vfc.Ranking_info.Rank = me.Rank;
			// The members are sent whole (a head hero, as the ranking's cells read it).
			Fill(response, 0, new HashSet<Type> { response.GetType() });
		}

		/// <summary>The colosseum's ranking: the lord at its best run and the rival, the one with more wins first.</summary>
		void ColosseumRanking(MsgColosseumRankingResponse response)
		{
			var me = new MsgColosseumRanker();
			me.Member = new MsgLegionMember();
			me.Member.Id = Lord.Id;
			me.Member.Name = Lord.Name;
			me.Member.Level = Lord.Level;
			me.Win_count = Colosseum.Win_count_best;
			response.Rankers = new List<MsgColosseumRanker> { me, colosseumRival }.OrderByDescending(r => r.Win_count).ToList();
			for (int i = 0; i < response.Rankers.Count; i++)
			{
				response.Rankers[i].Member.Rank = i + 1;
			}
			response.My_rank = me.Member.Rank;
			// The rankers are sent whole (a head hero, as the ranking's cells read it).
			Fill(response, 0, new HashSet<Type> { response.GetType() });
		}

		/// <summary>The legions ranked by their medals.</summary>
		void LegionRanking(MsgRankingLegionResponse response)
		{
			response.Legions = response.Legions.OrderByDescending(l => l.Medal_count).ThenBy(l => l.Id).ToList();
			for (int i = 0; i < response.Legions.Count; i++)
			{
				response.Legions[i].Rank = i + 1;
			}
		}

		/// <summary>Persuasion with gold: the hero works on the prisoner in a PERSUADE task of the prisoner's Need_time.</summary>
		void Persuade(MsgPrisonPersuadeRequest request, MsgPrisonPersuadeResponse response)
		{
			MsgPrisoner prisoner = Prisoner(request.Prisoner_id);
			MsgHero hero = Hero(request.Hero_id);
			if (!string.IsNullOrEmpty(prisoner.Persuading_hero_id) || Tasks.Exists(t => t.Hero_id == hero.Id))
			{
				throw new GameError("EC_TASK_BUSY", "Already at work");
			}
			if (Lord.Gold < prisoner.Need_gold)
			{
				throw new GameError("EC_GOLD", "Not enough gold");
			}
			Lord.Gold -= prisoner.Need_gold;
			prisoner.Persuading_hero_id = hero.Id;
			MsgTask task = StartTask("PERSUADE", prisoner.Hero.Id, hero, prisoner.Need_time);
			response.Task = task;
		}

		/// <summary>Lets a prisoner go; a persuasion under way ends with it.</summary>
		void Dismiss(MsgPrisonDismissRequest request, MsgPrisonDismissResponse response)
		{
			MsgPrisoner prisoner = Prisoner(request.Prisoner_id);
			Prisoners.Remove(prisoner);
			Tasks.RemoveAll(t => t.Type_task == "PERSUADE" && t.Target_id == prisoner.Hero.Id);
			response.Prisoners = Prisoners;
		}
	}
}
