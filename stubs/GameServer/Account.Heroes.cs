// Server stand-in: the heroes and items of the one account (a second hero, a usable item, two
// spare equips, one at the top enchant level, refine stones, a spare top-level equip to evolve with
// its evolution stones, a weapon each hero holds, the villain grades and the units to start with) and
// the answers that change them: training a hero on others, promoting one, arming and disarming an
// equip, protecting, enchanting, refining and evolving one, selling heroes and equips. No game rules beyond keeping the answers consistent.
using System;
using System.Collections.Generic;
using System.Reflection;
using Thrift.Protocol;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		const int VILLAIN_GRADE_MAX = 5;
		public int TrainSeconds = 60;
		int equipSeq, heroSeq;

		public List<MsgEquip> Equips { get { return (List<MsgEquip>)state["Equips"]; } }

		void HeroesAndItems()
		{
			foreach (MsgHero held in Heroes)
			{
				held.Equip_slots = Slots();
				held.Unit = Unit(0);
			}
			MsgHero hero = NewHero(Heroes[0].Card_id);
			hero.Unit = Unit(1);
			Heroes.Add(hero);

			var item = new MsgItem();
			item.Type = item.Name = "EFFECT002";
			item.Count = 3;
			item.Is_useable = true;
			item.Sell_price = 10;
			Items.Add(item);

			state["Equips"] = new List<MsgEquip>();
			NewEquip("WEAPON");
			// A spare armour at the top enchant level, to be refined with the refine stones.
			MsgEquip top = NewEquip("ARMOR");
			top.Enchant_level = 5;
			top.Refine_need_gold = 100;
			top.Refine_need_stone = 1;
			var stone = new MsgItem();
			stone.Type = stone.Name = "REFINE_STONE";
			stone.Count = 3;
			Items.Add(stone);
			// A spare accessory at the top enchant level, to evolve with the evolution stones of its grade.
			MsgEquip evolvable = NewEquip("ACCESSORY");
			evolvable.Enchant_level = 5;
			evolvable.Evolution_gold = evolvable.Evolution_stone_gold = 100;
			var evolute = new MsgItem();
			evolute.Type = evolute.Name = "EVOLUTE_" + evolvable.Grade;
			evolute.Count = 2;
			Items.Add(evolute);
			var box = new MsgItem();
			box.Type = box.Name = "HERO_BOX_SELECT_1";
			box.Count = 1;
			box.Is_useable = true;
			Items.Add(box);
			HoldWeapons();

			// The villain grades that heroes are promoted through, which the client looks up in the setting.
			var setting = (MsgSetting)state["Setting"];
			setting.Hero_villains = new List<MsgHeroVillain>();
			for (int grade = 0; grade <= VILLAIN_GRADE_MAX; grade++)
			{
				var villain = new MsgHeroVillain();
				villain.Grade = grade;
				villain.Title = "VILLAIN_" + grade;
				setting.Hero_villains.Add(villain);
			}

			// The units that heroes lead: a tier a row of the client's deploy table, one unit a type.
			setting.World_units = new List<MsgUnit>();
			for (int tier = 0; tier < HeroUnitView.UNIT_DEPLOY.GetLength(0); tier++)
			{
				for (int type = 0; type < UNIT_TYPES.Length; type++)
				{
					var unit = new MsgUnit();
					unit.Unit_id = unit.Name = HeroUnitView.UNIT_DEPLOY[tier, type];
					unit.Type_unit = UNIT_TYPES[type];
					unit.Tier = tier + 1;
					unit.Level = 1;
					unit.Level_info = new List<MsgUnitLevel>();
					for (int level = 1; level <= 5; level++)
					{
						var info = new MsgUnitLevel();
						info.Atk = 10 * (tier + level);
						info.Hp = 100 * (tier + level);
						info.Need_gold = 100 * level;
						unit.Level_info.Add(info);
					}
					unit.Next_unit_ids = new List<string>();
					if (tier + 1 < HeroUnitView.UNIT_DEPLOY.GetLength(0))
					{
						unit.Next_unit_ids.Add(HeroUnitView.UNIT_DEPLOY[tier + 1, type]);
					}
					setting.World_units.Add(unit);
				}
			}

			changes.Add("hero/train", (q, r) => Train((MsgHeroTrainRequest)q, (MsgHeroTrainResponse)r));
			changes.Add("task/train", (q, r) => Trained((MsgTaskTrainRequest)q, (MsgTaskTrainResponse)r));
			changes.Add("hero/assignequip", (q, r) => Arm((MsgHeroAssignequipRequest)q, (MsgHeroAssignequipResponse)r));
			changes.Add("hero/disarmequip2", (q, r) => ((MsgHeroDisarmequip2Response)r).Hero = Disarm((MsgHeroDisarmequip2Request)q));
			// The hero info's promote button unlocked.
			Lord.Unlocked_buttons.Add("hero_promote_btn");
			changes.Add("hero/villainpromote", (q, r) => Promote(Hero(((MsgHeroVillainpromoteRequest)q).Hero_id)));
			changes.Add("hero/enchantequip", (q, r) => Enchant((MsgHeroEnchantequipRequest)q, (MsgHeroEnchantequipResponse)r));
			changes.Add("hero/evoluteequip", (q, r) => Evolve((MsgHeroEvoluteequipRequest)q, (MsgHeroEvoluteequipResponse)r));
			changes.Add("hero/refineequip", (q, r) => Refine(Equip(((MsgHeroRefineequipRequest)q).Equip_id), (MsgHeroRefineequipResponse)r));
			changes.Add("hero/refineequipaccept", (q, r) => RefineAccept((MsgHeroRefineequipacceptRequest)q, (MsgHeroRefineequipacceptResponse)r));
			changes.Add("hero/refineequipcancel", (q, r) => RefineResult(((MsgHeroRefineequipcancelRequest)q).Equip_id));
			changes.Add("hero/sellequip", (q, r) => SellEquips(((MsgHeroSellequipRequest)q).Equip_ids));
			changes.Add("hero/sellinfo", (q, r) => ((MsgHeroSellinfoResponse)r).Prices = Heroes.ConvertAll(h => Price(h.Id, h.Level * 100)));
			changes.Add("hero/sell", (q, r) => SellHeroes(((MsgHeroSellRequest)q).Ingredients, (MsgHeroSellResponse)r));
		}

		void Promote(MsgHero hero)
		{
			if (hero.Villain_grade >= VILLAIN_GRADE_MAX)
			{
				throw new GameError("EC_VILLAIN_MAX", "The top grade already");
			}
			hero.Villain_grade++;
		}

		/// <summary>A gem slot's gem and an equip slot's equip, there only while the slot holds one; an equip's hero id, only while a hero holds it.</summary>
		static bool IsSlotted(PropertyInfo property)
		{
			return property.DeclaringType == typeof(MsgGemSlot) && property.Name == "Gem"
				|| property.DeclaringType == typeof(MsgEquipSlot) && property.Name == "Equip"
				|| property.DeclaringType == typeof(MsgEquip) && property.Name == "Hero_id";
		}

		/// <summary>Puts a new weapon with a gem slot in the first slot of each hero whose first slot is empty.</summary>
		public void HoldWeapons()
		{
			foreach (MsgHero held in Heroes.FindAll(h => h.Equip_slots[0].Equip == null))
			{
				MsgEquip equip = NewEquip("WEAPON");
				var slot = new MsgGemSlot();
				slot.Slot_id = "1";
				equip.Gem_slots = new List<MsgGemSlot> { slot };
				equip.Hero_id = held.Id;
				held.Equip_slots[0].Equip = equip;
			}
		}

		MsgEquip NewEquip(string type)
		{
			var equip = new MsgEquip();
			equip.Equip_id = "equip-" + (++equipSeq);
			equip.Type_equip = equip.Name = type + "_1";
			equip.Type_equip_slot = type;
			equip.Grade = "1";
			equip.Sell_price = 100;
			equip.Enchant_gold = 100;
			equip.Disarm_need_rune = 10;
			Equips.Add(equip);
			return equip;
		}

		/// <summary>A new hero of the card, with the next hero id.</summary>
		MsgHero NewHero(string cardId)
		{
			var hero = new MsgHero();
			hero.Id = "hero-" + (++heroSeq + 1);
			hero.Card_id = hero.Name = cardId;
			hero.Nick = "";
			hero.Level = 1;
			hero.Level_max = 30;
			hero.Hp = hero.Hp_max = 100;
			hero.Status_hero = "USUAL";
			hero.Equip_slots = Slots();
			hero.Unit = Unit(0);
			GiveTraits(hero);
			return hero;
		}

		static readonly string[] UNIT_TYPES = { "MELEE", "RANGE", "MAGE" };

		/// <summary>The first tier's unit of that type (the order of the client's deploy table).</summary>
		static MsgUnitSimple Unit(int type)
		{
			var unit = new MsgUnitSimple();
			unit.Unit_id = unit.Name = HeroUnitView.UNIT_DEPLOY[0, type];
			unit.Type_unit = UNIT_TYPES[type];
			return unit;
		}

		static List<MsgEquipSlot> Slots()
		{
			var slots = new List<MsgEquipSlot>();
			foreach (string type in new[] { "WEAPON", "ARMOR", "ACCESSORY" })
			{
				var slot = new MsgEquipSlot();
				slot.Slot_id = (slots.Count + 1).ToString();
				slot.Type_equip_slot = type;
				slot.Is_unlocked = true;
				slots.Add(slot);
			}
			return slots;
		}

		static MsgPrice Price(string heroId, int price)
		{
			var p = new MsgPrice();
			p.Hero_id = heroId;
			p.Price = price;
			return p;
		}

		MsgEquip Equip(string id)
		{
			MsgEquip equip = Equips.Find(e => e.Equip_id == id);
			if (equip == null)
			{
				throw new GameError("EC_EQUIP", "No equip " + id);
			}
			return equip;
		}

		/// <summary>Starts a TRAIN task of the hero; the heroes it takes in are gone at once.</summary>
		void Train(MsgHeroTrainRequest request, MsgHeroTrainResponse response)
		{
			MsgHero hero = Hero(request.Hero_id);
			if (Tasks.Exists(t => t.Type_task == "TRAIN"))
			{
				throw new GameError("EC_TASK_BUSY", "Already training");
			}
			List<MsgHero> ingredients = request.Ingredients.ConvertAll(Hero);
			if (ingredients.Count == 0 || ingredients.Contains(hero))
			{
				throw new GameError("EC_HERO", "Nothing to train on");
			}
			Heroes.RemoveAll(ingredients.Contains);
			MsgTask task = StartTask("TRAIN", hero.Id, hero, TrainSeconds);
			response.Hero = hero;
			response.Task = task;
			response.Train = new MsgTrain();
		}

		/// <summary>Ends a TRAIN task, at once when quick: the hero gains the experience of the heroes it took in.</summary>
		void Trained(MsgTaskTrainRequest request, MsgTaskTrainResponse response)
		{
			MsgTask task = Tasks.Find(t => t.Id == request.Task_id && t.Type_task == "TRAIN");
			if (task == null)
			{
				throw new GameError("EC_TASK", "No task " + request.Task_id);
			}
			// As for a development: the client may call a task over up to a second early.
			if (!request.Is_quick && taskEnds[task.Id] > DateTime.UtcNow.AddSeconds(1))
			{
				throw new GameError("EC_TASK_RUNNING", "The task is not over");
			}
			Tasks.Remove(task);
			taskEnds.Remove(task.Id);
			MsgHero hero = Hero(task.Hero_id);
			response.Add_exp = TrainedExp(hero, task);
			response.Hero = hero;
		}

		/// <summary>Puts the equip in the hero's slot, taking it off its former hero and sending back whatever the slot held.</summary>
		void Arm(MsgHeroAssignequipRequest request, MsgHeroAssignequipResponse response)
		{
			MsgHero hero = Hero(request.Hero_id);
			MsgEquip equip = Equip(request.Equip_id);
			MsgEquipSlot slot = hero.Equip_slots.Find(s => s.Slot_id == request.Slot_id);
			if (slot == null)
			{
				throw new GameError("EC_SLOT", "No slot " + request.Slot_id);
			}
			Disarm(equip);
			if (slot.Equip != null)
			{
				Disarm(Equip(slot.Equip.Equip_id));
			}
			slot.Equip = equip;
			equip.Hero_id = hero.Id;
			response.Hero = hero;
		}

		/// <summary>Takes the equip off its hero for its runes where the request says so.</summary>
		MsgHero Disarm(MsgHeroDisarmequip2Request request)
		{
			MsgEquip equip = Equip(request.Equip_id);
			if (request.Use_rune)
			{
				if (Lord.Rune < equip.Disarm_need_rune)
				{
					throw new GameError("EC_RUNE", "Not enough runes");
				}
				Lord.Rune -= equip.Disarm_need_rune;
			}
			return Disarm(equip);
		}

		/// <summary>Takes the equip off its hero; the hero it came off, or null.</summary>
		MsgHero Disarm(MsgEquip equip)
		{
			MsgHero hero = Heroes.Find(h => h.Id == equip.Hero_id);
			if (hero != null)
			{
				hero.Equip_slots.ForEach(s => s.Equip = s.Equip != null && s.Equip.Equip_id == equip.Equip_id ? null : s.Equip);
			}
			equip.Hero_id = null;
			return hero;
		}

		/// <summary>Raises the equip's enchant level for its gold, taking in the ingredient equips.</summary>
		void Enchant(MsgHeroEnchantequipRequest request, MsgHeroEnchantequipResponse response)
		{
			MsgEquip equip = Equip(request.Equip_id);
			List<MsgEquip> ingredients = request.Ingredient_equip_ids.ConvertAll(Equip);
			if (ingredients.Count == 0 || ingredients.Contains(equip))
			{
				throw new GameError("EC_EQUIP", "Nothing to enchant with");
			}
			if (Lord.Gold < equip.Enchant_gold)
			{
				throw new GameError("EC_GOLD", "Not enough gold");
			}
			Lord.Gold -= equip.Enchant_gold;
			ingredients.ForEach(e => Equips.Remove(e));
			equip.Enchant_level++;
			response.Is_succeed = true;
			response.Target_equip = equip;
			response.Hero = Heroes.Find(h => h.Id == equip.Hero_id);
		}

		/// <summary>Takes a top-level equip to the next grade (its enchant back to 0), for its gold and one top-level
		/// equip or one evolution stone of its grade.</summary>
		void Evolve(MsgHeroEvoluteequipRequest request, MsgHeroEvoluteequipResponse response)
		{
			MsgEquip equip = Equip(request.Equip_id);
			List<MsgEquip> ingredients = request.Ingredient_equip_ids.ConvertAll(Equip);
			MsgItem stone = Items.Find(i => i.Type == "EVOLUTE_" + equip.Grade && i.Count > 0 && request.Ingredient_item_ids.Contains(i.Type));
			int gold = stone != null ? equip.Evolution_stone_gold : equip.Evolution_gold;
			if (equip.Enchant_level < 5 || ingredients.Count + (stone != null ? 1 : 0) != 1 || ingredients.Exists(e => e == equip || e.Enchant_level < 5) || Lord.Gold < gold)
			{
				throw new GameError("EC_EVOLVE", "Not evolvable now");
			}
			Lord.Gold -= gold;
			if (stone != null)
			{
				stone.Count--;
			}
			foreach (MsgEquip ingredient in ingredients)
			{
				Disarm(ingredient);
				Equips.Remove(ingredient);
			}
			equip.Grade = (int.Parse(equip.Grade) + 1).ToString();
			equip.Enchant_level = 0;
			response.Target_equip = equip;
			response.Hero = Heroes.Find(h => h.Id == equip.Hero_id);
		}

		// The two results of each equip's pending refine.
		readonly Dictionary<string, List<MsgEquip>> refines = new Dictionary<string, List<MsgEquip>>();

		/// <summary>Spends the stones and gold of a refine and keeps two results of new options to choose from.</summary>
		void Refine(MsgEquip equip, MsgHeroRefineequipResponse response)
		{
			MsgItem stone = Items.Find(i => i.Type == "REFINE_STONE");
			if (equip.Enchant_level < 5 || stone == null || stone.Count < equip.Refine_need_stone || Lord.Gold < equip.Refine_need_gold)
			{
				throw new GameError("EC_REFINE", "Not refinable now");
			}
			stone.Count -= equip.Refine_need_stone;
			Lord.Gold -= equip.Refine_need_gold;
			var results = new List<MsgEquip>();
			for (int i = 1; i <= 2; i++)
			{
				MsgEquip result = Copy(equip);
				result.Pow_bonus = equip.Pow_bonus + i;
				result.Option_desces = new List<string> { "REFINED_" + i };
				results.Add(result);
			}
			refines[equip.Equip_id] = results;
			equip.Has_refine_result = true;
			response.Refine_results = results;
			response.Refine_stone = stone;
		}

		/// <summary>A copy of the record's fields (the lists and records in it shared).</summary>
		static T Copy<T>(T message) where T : TBase, new()
		{
			var copy = new T();
			foreach (PropertyInfo field in Fields(typeof(T)))
			{
				field.SetValue(copy, field.GetValue(message));
			}
			return copy;
		}

		/// <summary>The pending refine's results of the equip, taken off it (a cancel keeps the equip as it was).</summary>
		List<MsgEquip> RefineResult(string equipId)
		{
			MsgEquip equip = Equip(equipId);
			List<MsgEquip> results;
			if (!refines.Remove(equipId, out results))
			{
				throw new GameError("EC_REFINE", "No refine of " + equipId);
			}
			equip.Has_refine_result = false;
			return results;
		}

		/// <summary>The equip takes the options of the chosen result.</summary>
		void RefineAccept(MsgHeroRefineequipacceptRequest request, MsgHeroRefineequipacceptResponse response)
		{
			MsgEquip equip = Equip(request.Equip_id);
			MsgEquip result = RefineResult(equip.Equip_id)[request.Result_idx];
			equip.Pow_bonus = result.Pow_bonus;
			equip.Option_desces = result.Option_desces;
			response.Target_equip = equip;
			response.Hero = Heroes.Find(h => h.Id == equip.Hero_id);
		}

		void SellEquips(List<string> ids)
		{
			foreach (MsgEquip equip in ids.ConvertAll(Equip))
			{
				Disarm(equip);
				Equips.Remove(equip);
				Lord.Gold += equip.Sell_price;
			}
		}

		void SellHeroes(List<string> ids, MsgHeroSellResponse response)
		{
			List<MsgHero> sold = ids.ConvertAll(Hero);
			if (sold.Exists(h => h.Id == Lord.Head_hero_id))
			{
				throw new GameError("EC_HERO", "The head hero is not for sale");
			}
			Heroes.RemoveAll(sold.Contains);
			sold.ForEach(h => response.Add_food += h.Level * 100);
			Lord.Food += response.Add_food;
		}
	}
}
