// Server stand-in: the den of the one account. A few slots, the first held by the rival lord with
// its hero and the others empty; den/attackslot puts the lord's heroes in a slot (an empty one at
// once, a held one with a won battle whose report is built from the two parties), den/retreat
// empties the lord's slot, den/history lists what the lord did there, the fights first.
using System;
using System.Collections.Generic;
using System.Linq;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public List<MsgDenSlotInfo> DenSlots { get { return (List<MsgDenSlotInfo>)state["Slot_infos"]; } }
		public List<MsgDenHistory> DenHistory { get { return (List<MsgDenHistory>)state["History_list"]; } }

		void DenState()
		{
			var slots = new List<MsgDenSlotInfo>();
			for (int i = 1; i <= 3; i++)
			{
				var slot = new MsgDenSlotInfo();
				slot.Slot_id = "den-" + i;
				slot.Slot_name = slot.Slot_id;
				slot.Slot_desc = "";
				slot.Slot_category = "NORMAL";
				slot.Reward_type = i == 2 ? "FOOD" : "GOLD";
				slot.Max_defence_time = 3600;
				slot.Slot_capacity = 3;
				slot.Ranking_infos = new List<MsgDenSlotRankingInfo>();
				EmptySlot(slot);
				slots.Add(slot);
			}
			MsgLegionMember rival = Arena.Opponent.Opp_lord;
			var held = slots[0];
			held.Is_empty = false;
			held.Lord_simple = new MsgDenSlotLordInfo { Lord_id = rival.Id, Lord_name = rival.Name, Head_hero_card_id = Arena.Opponent.Heroes[0].Card_id };
			held.Heroes = new List<MsgHero>(Arena.Opponent.Heroes);
			held.Hero_slot_ids = new List<int> { 0 };
			held.Current_defence_time = 600;
			held.Accumulate_amount = 100;
			held.Ranking_infos.Add(new MsgDenSlotRankingInfo { Lord_name = rival.Name, Occupation_time = 600, Rank = 1 });
			state["Slot_infos"] = slots;
			state["Admission_fee"] = 100;
			state["Slot_accumulation_limit"] = 1000;
			state["Slot_attack_cooltime"] = 60;
			state["Jackpot_info"] = new MsgDenJackpotInfo { Accumulate_gold = 1000, Accumulate_food = 500, Reward_energy_amount = 10, Reward_rune_amount = 5, Reward_morale_amount = 10 };
			state["History_list"] = new List<MsgDenHistory>();
			// The king of the den, as the login names it: the rival.
			state["Bob_lord"] = held.Lord_simple;

			changes["den/index"] = (q, r) => slots.ForEach(s => s.Available_hero_ids = Heroes.Where(h => !InDen(h.Id)).Select(h => h.Id).ToList());
			changes["den/attackslot"] = (q, r) => AttackSlot((MsgDenAttackslotRequest)q, (MsgDenAttackslotResponse)r);
			changes["den/retreat"] = (q, r) => ((MsgDenRetreatResponse)r).Heroes = Retreat(DenSlot(((MsgDenRetreatRequest)q).Slot_id));
			changes["den/history"] = (q, r) => ((MsgDenHistoryResponse)r).History_list = DenHistory;
		}

		static void EmptySlot(MsgDenSlotInfo slot)
		{
			slot.Is_empty = true;
			slot.Lord_simple = new MsgDenSlotLordInfo { Lord_id = "", Lord_name = "", Head_hero_card_id = "" };
			slot.Heroes = new List<MsgHero>();
			slot.Hero_slot_ids = new List<int>();
			slot.Current_defence_time = 0;
			slot.Accumulate_amount = 0;
			slot.Accumulate_defence_amount = 0;
		}

		MsgDenSlotInfo DenSlot(string id)
		{
			MsgDenSlotInfo slot = DenSlots.Find(s => s.Slot_id == id);
			if (slot == null)
			{
				throw new GameError("EC_DEN_SLOT", "No slot " + id);
			}
			return slot;
		}

		bool InDen(string heroId)
		{
			return DenSlots.Any(s => !s.Is_empty && s.Lord_simple.Lord_id == Lord.Id && s.Heroes.Any(h => h.Id == heroId));
		}

		void AttackSlot(MsgDenAttackslotRequest request, MsgDenAttackslotResponse response)
		{
			MsgDenSlotInfo slot = DenSlot(request.Slot_id);
			if (slot.Is_empty != request.Is_empty || slot.Lord_simple.Lord_id == Lord.Id)
			{
				throw new GameError("EC_DEN_SLOT", "The slot changed");
			}
			List<MsgHero> heroes = (request.Hero_ids ?? new List<string>()).Select(Hero).ToList();
			if (heroes.Count == 0 || heroes.Count > slot.Slot_capacity || heroes.Any(h => InDen(h.Id)))
			{
				throw new GameError("EC_DEN_HEROES", "No heroes to send");
			}
			var history = new MsgDenHistory { History_type = "HISTORY_OCCUPY", Theme = slot.Slot_name, History_str = Lord.Name + " " + slot.Slot_name, Recorded_at = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(), Battle_report_id = "" };
			if (!slot.Is_empty)
			{
				// The admission fee in the slot's reward, then a won fight against the holder's party.
				int fee = (int)state["Admission_fee"];
				if ((slot.Reward_type == "GOLD" ? Lord.Gold : Lord.Food) < fee)
				{
					throw new GameError("EC_RESOURCE", "Not enough " + slot.Reward_type);
				}
				if (slot.Reward_type == "GOLD") Lord.Gold -= fee; else Lord.Food -= fee;
				var report = new MsgBattleReport();
				report.Type_battle = "DEN";
				report.Type_battle_result = "TURN_OVER";
				report.Type_party_winner = "ATTACK";
				report.Is_finished = true;
				report.Battle_party_attack = BattleParty(Lord.Id, Lord.Name, heroes, request.Slot_ids, "NORMAL");
				report.Battle_party_defense = BattleParty(slot.Lord_simple.Lord_id, slot.Lord_simple.Lord_name, slot.Heroes, slot.Hero_slot_ids, "NORMAL");
				report.Battle_turn_infos = Turns(report.Battle_party_attack, report.Battle_party_defense.Hero_infos[0]);
				report.Turn_max = report.Battle_turn_infos.Count;
				Fill(report, 0, new HashSet<Type> { typeof(MsgBattleReport) });
				response.Report_id = "report-" + (Reports.Count + 1);
				Reports[response.Report_id] = report;
				response.Report = report;
				history.History_type = "HISTORY_BATTLE";
				history.Battle_report_id = response.Report_id;
				history.History_str = Lord.Name + " > " + slot.Lord_simple.Lord_name;
			}
			slot.Is_empty = false;
			slot.Lord_simple = new MsgDenSlotLordInfo { Lord_id = Lord.Id, Lord_name = Lord.Name, Head_hero_card_id = Hero(Lord.Head_hero_id).Card_id };
			slot.Heroes = heroes;
			slot.Hero_slot_ids = request.Slot_ids ?? Enumerable.Range(0, heroes.Count).ToList();
			slot.Current_defence_time = 0;
			slot.Accumulate_amount = 0;
			slot.Time_after_attack = 0;
			slot.Ranking_infos.RemoveAll(r => r.Lord_name == Lord.Name);
			slot.Ranking_infos.Add(new MsgDenSlotRankingInfo { Lord_name = Lord.Name, Occupation_time = 0, Rank = slot.Ranking_infos.Count + 1 });
			DenHistory.Add(history);
			response.Slot_info = slot;
			response.Heroes = heroes;
			response.Lord_simple = Lord;
			response.Gain_rewards = new List<MsgRewardGain>();
		}

		/// <summary>The lord leaves its slot: the slot is empty and its heroes come back.</summary>
		List<MsgHero> Retreat(MsgDenSlotInfo slot)
		{
			if (slot.Is_empty || slot.Lord_simple.Lord_id != Lord.Id)
			{
				throw new GameError("EC_DEN_SLOT", "Not the lord's slot");
			}
			List<MsgHero> heroes = slot.Heroes;
			EmptySlot(slot);
			return heroes;
		}
	}
}
