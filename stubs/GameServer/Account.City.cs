// Server stand-in: the city's buildings. What a development needs (the palace at a level, gold, food,
// time) and charges, the VIP's developers, the runes that finish a task at once (the setting's
// time-rune table, charged when a development is finished quick) and a ticket that cuts a task's
// time; the productions of the farm, fishing, ranch, market and gold mine that a harvest takes
// in; the wall, worn down, that a repair for gold mends; the barrack's medicine that heals a hurt hero, or runes; the lab's researches, which a hero works on as a RESEARCH task; the expansions of the hero, prison and bag slots, a level a time for runes; the equip bags, where a bag item sold in the shop adds room; the knight hall's training,
// whose heroes taken in cost food. No game rules
// beyond keeping the answers consistent.
using System;
using System.Collections.Generic;
using Thrift.Protocol;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public const int TICKET_SECONDS = 30;
		const int DEVELOP_GOLD = 100;
		const int DEVELOP_FOOD = 100;
		const int EXPAND_LEVELS = 3;
		const int EXPAND_AMOUNT = 5;
		const int EXPAND_PRICE = 10;
		public const int BAG_AMOUNT = 10;

		const int RECOVER_RUNE = 10;
		const int REPAIR_GOLD = 50;
		const int PRODUCT_MAX = 1000;
		public const int TRAIN_FOOD = 50;
		const int TRAIN_EXP = 100;
		const int LEVEL_EXP = TRAIN_EXP / 2;
		const int PRODUCT_PER_HOUR = 36;
		// When each production's Product was counted; it grows by Product_per_turn an hour from there.
		readonly Dictionary<string, DateTime> productSince = new Dictionary<string, DateTime>();
		// The experience each running training gives its hero at its end, by task.
		readonly Dictionary<string, int> trainExp = new Dictionary<string, int>();

		public List<MsgResearch> Researches { get { return (List<MsgResearch>)state["Researches"]; } }
		public List<MsgProduction> Productions { get { return (List<MsgProduction>)state["Productions"]; } }
		public List<MsgExpandPair> ExpandPairs { get { return (List<MsgExpandPair>)state["Expand_pairs"]; } }
		public List<MsgEquipBag> Bags { get { return (List<MsgEquipBag>)state["Bags"]; } }

		void CityState()
		{
			foreach (MsgBuilding building in Buildings)
			{
				building.Need_type = "PALACE";
				building.Need_level = 1;
				building.Need_gold = DEVELOP_GOLD;
				building.Need_food = DEVELOP_FOOD;
				building.Need_time = DevelopSeconds;
				building.Dp_for_next = 100;
			}
			((List<MsgVip>)state["Vips"])[0].Building_develop_hero_max = 2;
			// A hero's intelligence over the factor is its bonus to a development.
			((MsgSetting)state["Setting"]).Task_bonus = new MsgTaskBonus { Develop_factor = 10 };
			((MsgSetting)state["Setting"]).Time_rune_table = new List<MsgTimeRuneTable>
			{
				new MsgTimeRuneTable { Time = 0, Need_rune = 1 },
				new MsgTimeRuneTable { Time = 3600, Need_rune = 20 },
			};
			var ticket = new MsgItem();
			ticket.Type = ticket.Name = "TIME_REDUCE_30S";
			ticket.Type_effect = "TIME_REDUCE";
			ticket.Count = 2;
			Items.Add(ticket);

			// All but the farm hold enough to harvest at once.
			state["Productions"] = new List<MsgProduction>();
			foreach (string type in new[] { "FARM", "FISHING", "RANCH", "MARKET", "GOLDMINE" })
			{
				Productions.Add(new MsgProduction { Type_building = type, Type_reward = type == "MARKET" || type == "GOLDMINE" ? "GOLD" : "FOOD",
					Product = type == "FARM" ? 0 : PRODUCT_MAX / 5, Product_max = PRODUCT_MAX, Product_per_turn = PRODUCT_PER_HOUR });
				productSince[type] = DateTime.UtcNow;
			}
			changes["auth/login2"] = (q, r) => Productions.ForEach(p => Produced(p));
			changes["building/harvest"] = (q, r) => Harvest(((MsgBuildingHarvestRequest)q).Type_building, (MsgBuildingHarvestResponse)r);

			MsgBuilding wall = Building("WALL");
			wall.Durability = wall.Durability_max * 3 / 5;
			wall.Repair_cost = new MsgCost { Type_cost = "GOLD", Cost_id = "GOLD", Cost_name = "GOLD", Need_count = REPAIR_GOLD };
			// A repair mends the wall fully for its cost.
			changes["building/repair"] = (q, r) =>
			{
				MsgBuilding repaired = Building(((MsgBuildingRepairRequest)q).Type_building);
				if (repaired.Repair_cost == null || Lord.Gold < repaired.Repair_cost.Need_count)
				{
					throw new GameError("EC_NOT_ENOUGH_GOLD", "Not enough gold");
				}
				Lord.Gold -= repaired.Repair_cost.Need_count;
				repaired.Durability = repaired.Durability_max;
			};

			var medicine = new MsgItem();
			medicine.Type = medicine.Name = "EFFECT006";
			medicine.Type_effect = "EFFECT006";
			medicine.Count = 3;
			Items.Add(medicine);
			((MsgSetting)state["Setting"]).Hero_injury_need_medicine_count = 1;
			((MsgSetting)state["Setting"]).Hero_agony_need_medicine_count = 2;
			changes["hero/recoverinfo"] = (q, r) =>
			{
				((MsgHeroRecoverinfoResponse)r).Item_count = medicine.Count;
				((MsgHeroRecoverinfoResponse)r).Need_rune = RECOVER_RUNE;
			};
			changes["hero/recover"] = (q, r) => ((MsgHeroRecoverResponse)r).Hero = Recover((MsgHeroRecoverRequest)q, medicine);

			state["Researches"] = new List<MsgResearch>();
			foreach (string id in new[] { "BATTLE.ATTACK", "BATTLE.DEFENSE", "PRODUCTION.GOLD" })
			{
				Researches.Add(new MsgResearch { _id = id, Type_research = id.Substring(0, id.IndexOf('.')), Name = id, Desc = "", Hero_id = "",
					Can_research = true, Need_level = 1, Need_gold = DEVELOP_GOLD, Need_food = DEVELOP_FOOD, Need_time = DevelopSeconds });
			}
			changes["research/index"] = (q, r) => ((MsgResearchIndexResponse)r).Researches = Researches.FindAll(x => x.Type_research == ((MsgResearchIndexRequest)q).Type_research);
			changes["research/exec"] = (q, r) => Research((MsgResearchExecRequest)q, (MsgResearchExecResponse)r);
			changes["task/research"] = (q, r) => Researched((MsgTaskResearchRequest)q, (MsgTaskResearchResponse)r);

			Lord.Prison_cell_base_count = 3;
			state["Expand_pairs"] = new List<MsgExpandPair>();
			foreach (string type in new[] { "HERO_EXPAND", "PRISON_EXPAND", "BAG_EXPAND" })
			{
				ExpandPairs.Add(new MsgExpandPair { Type_expand = type, Current_expand = ExpandLevel(type, 0), Next_expand = ExpandLevel(type, 1) });
			}
			// The equip bags: one open slot and one still locked.
			state["Bags"] = new List<MsgEquipBag>
			{
				new MsgEquipBag { Slot_id = "BAG_1", Is_open = true, Item_type = "" },
				new MsgEquipBag { Slot_id = "BAG_2", Is_open = false, Item_type = "" },
			};
			// A bag item, sold in the shop, goes into an open bag; a locked bag shows what opens it.
			ShopItems.Add(new MsgShopItem { Id = "shop-ITEM_BAG", Item = new MsgItem { Type = "ITEM_BAG", Name = "ITEM_BAG", Type_effect = "BAG" }, Price = EXPAND_PRICE, Type_cost = "RUNE" });
			state["Unlock_conditions"] = new List<MsgBagUnlock>
			{
				new MsgBagUnlock { Desc = "LORD_LEVEL", Dest_count = 10 },
				new MsgBagUnlock { Desc = "PALACE_LEVEL", Dest_count = 5 },
			};
			changes["item/inventory"] = (q, r) =>
			{
				var conditions = (List<MsgBagUnlock>)state["Unlock_conditions"];
				conditions[0].Current_count = Lord.Level;
				conditions[1].Current_count = Building("PALACE").Level;
			};
			changes["item/bag"] = (q, r) => Bag((MsgItemBagRequest)q, (MsgItemBagResponse)r);
			changes["auth/expand"] = (q, r) => ((MsgAuthExpandResponse)r).Expand_pair = Expand(((MsgAuthExpandRequest)q).Type_expand);

			changes["building/develop"] = (q, r) =>
			{
				Develop((MsgBuildingDevelopRequest)q, (MsgBuildingDevelopResponse)r);
				Lord.Gold -= ((MsgBuildingDevelopResponse)r).Building.Need_gold;
				Lord.Food -= ((MsgBuildingDevelopResponse)r).Building.Need_food;
			};
			changes["task/develop"] = (q, r) =>
			{
				var request = (MsgTaskDevelopRequest)q;
				int rune = request.Is_quick ? SkipRune(Tasks.Find(t => t.Id == request.Task_id)) : 0;
				if (Lord.Rune < rune)
				{
					throw new GameError("EC_NOT_ENOUGH_RUNE", "Not enough rune");
				}
				Developed(request, (MsgTaskDevelopResponse)r);
				Lord.Rune -= rune;
			};
			changes["item/usetimereduceticket"] = (q, r) => Shorten((MsgItemUsetimereduceticketRequest)q);

			// The knight hall's training: each hero it takes in costs food and brings two levels' experience.
			changes["hero/traininfo"] = (q, r) => TrainInfo(Hero(((MsgHeroTraininfoRequest)q).Hero_id), (MsgHeroTraininfoResponse)r);
			Action<TBase, TBase> train = changes["hero/train"];
			changes["hero/train"] = (q, r) =>
			{
				int food = TRAIN_FOOD * ((MsgHeroTrainRequest)q).Ingredients.Count;
				if (Lord.Food < food)
				{
					throw new GameError("EC_NOT_ENOUGH_FOOD", "Not enough food");
				}
				train(q, r);
				Lord.Food -= food;
				trainExp[((MsgHeroTrainResponse)r).Task.Id] = TRAIN_EXP * ((MsgHeroTrainRequest)q).Ingredients.Count;
			};
		}

		/// <summary>Gives the hero the experience of its ended training: a level for each LEVEL_EXP (the exp table of hero/traininfo), up to its maximum.</summary>
		int TrainedExp(MsgHero hero, MsgTask task)
		{
			int exp;
			trainExp.Remove(task.Id, out exp);
			for (hero.Exp += exp; hero.Exp >= LEVEL_EXP && hero.Level < hero.Level_max; hero.Exp -= LEVEL_EXP)
			{
				hero.Level++;
			}
			return exp;
		}

		/// <summary>What training the hero on each other hero gives and costs, and the experience each of its next levels needs.</summary>
		void TrainInfo(MsgHero hero, MsgHeroTraininfoResponse response)
		{
			response.Victims = Heroes.FindAll(h => h != hero).ConvertAll(h => new MsgVictim { Id = h.Id, Need_food = TRAIN_FOOD, Add_exp = TRAIN_EXP });
			response.Exp_table = new List<MsgExpTable>();
			for (int level = hero.Level + 1; level <= hero.Level_max; level++)
			{
				response.Exp_table.Add(new MsgExpTable { Level = level, Need_exp = LEVEL_EXP });
			}
		}

		/// <summary>Heals a hurt hero to its full hp for runes or for the medicine its hurt needs.</summary>
		MsgHero Recover(MsgHeroRecoverRequest request, MsgItem medicine)
		{
			MsgHero hero = Hero(request.Hero_id);
			var setting = (MsgSetting)state["Setting"];
			int need = hero.Status_hero == "INJURY" ? setting.Hero_injury_need_medicine_count : setting.Hero_agony_need_medicine_count;
			if (hero.Status_hero != "INJURY" && hero.Status_hero != "AGONY" || (request.Use_rune ? Lord.Rune < RECOVER_RUNE : medicine.Count < need))
			{
				throw new GameError("EC_RECOVER", "Hero " + hero.Id + " can't be healed");
			}
			if (request.Use_rune)
			{
				Lord.Rune -= RECOVER_RUNE;
			}
			else
			{
				medicine.Count -= need;
			}
			hero.Status_hero = "USUAL";
			hero.Hp = hero.Hp_max;
			return hero;
		}

		/// <summary>Starts a research by a hero: a RESEARCH_ task on the research that ends after its time; its gold and food are charged.</summary>
		void Research(MsgResearchExecRequest request, MsgResearchExecResponse response)
		{
			MsgResearch research = Researches.Find(x => x._id == request.Research_id);
			MsgHero hero = Hero(request.Hero_id);
			if (research == null || !research.Can_research || Tasks.Exists(t => t.Hero_id == hero.Id || t.Target_id == research._id))
			{
				throw new GameError("EC_RESEARCH", "No research " + request.Research_id + " for hero " + hero.Id);
			}
			if (Lord.Gold < research.Need_gold || Lord.Food < research.Need_food)
			{
				throw new GameError("EC_NOT_ENOUGH_RESOURCE", "Not enough gold or food");
			}
			Lord.Gold -= research.Need_gold;
			Lord.Food -= research.Need_food;
			MsgTask task = StartTask("RESEARCH_" + research.Type_research, research._id, hero, research.Need_time);
			research.Hero_id = hero.Id;
			response.Task = task;
			response.Research = research;
			response.Hero = hero;
		}

		/// <summary>Ends a research task, at once for runes when quick: the research goes up a level and its hero is free.</summary>
		void Researched(MsgTaskResearchRequest request, MsgTaskResearchResponse response)
		{
			MsgTask task = Tasks.Find(t => t.Id == request.Task_id && t.Type_task.StartsWith("RESEARCH_"));
			if (task == null || !request.Is_quick && taskEnds[task.Id] > DateTime.UtcNow)
			{
				throw new GameError("EC_TASK", "No finished task " + request.Task_id);
			}
			EndTask(task, request.Is_quick);
			MsgResearch research = Researches.Find(x => x._id == task.Target_id);
			response.Old_research = (MsgResearch)typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(research, null);
			research.Level++;
			research.Hero_id = "";
			response.Research = research;
			response.Hero = Hero(task.Hero_id);
		}

		/// <summary>Counts what the production made since it was last counted, up to its maximum.</summary>
		void Produced(MsgProduction production)
		{
			DateTime now = DateTime.UtcNow;
			int made = (int)((now - productSince[production.Type_building]).TotalSeconds * production.Product_per_turn / 3600);
			if (made > 0)
			{
				production.Product = Math.Min(production.Product + made, production.Product_max);
				productSince[production.Type_building] = now;
			}
		}

		/// <summary>Takes in a building's production: the lord's gold or food rises by the amount, and the production starts again from none.</summary>
		void Harvest(string type, MsgBuildingHarvestResponse response)
		{
			MsgProduction production = Productions.Find(p => p.Type_building == type);
			if (production == null)
			{
				throw new GameError("EC_BUILDING", "No production at " + type);
			}
			Produced(production);
			response.Amount = production.Product;
			if (production.Type_reward == "GOLD")
			{
				Lord.Gold = Math.Min(Lord.Gold + production.Product, Lord.Gold_max);
			}
			else
			{
				Lord.Food = Math.Min(Lord.Food + production.Product, Lord.Food_max);
			}
			production.Product = 0;
			productSince[type] = DateTime.UtcNow;
			response.Production = production;
		}

		static MsgExpand ExpandLevel(string type, int level)
		{
			if (level > EXPAND_LEVELS)
			{
				return null;
			}
			return new MsgExpand { Id = type + "_" + level, Name = type + "_" + level, Desc = "", Expand_amount = level * EXPAND_AMOUNT, Price = level * EXPAND_PRICE };
		}

		/// <summary>Buys the next expansion of the type: the pair advances, the lord's maximum rises by the difference and the runes are taken.</summary>
		MsgExpandPair Expand(string type)
		{
			MsgExpandPair pair = ExpandPairs.Find(p => p.Type_expand == type);
			if (pair == null || pair.Next_expand == null || string.IsNullOrEmpty(pair.Next_expand.Id))
			{
				throw new GameError("EC_EXPAND", "No expansion of " + type);
			}
			if (Lord.Rune < pair.Next_expand.Price)
			{
				throw new GameError("EC_NOT_ENOUGH_RUNE", "Not enough rune");
			}
			int more = pair.Next_expand.Expand_amount - pair.Current_expand.Expand_amount;
			if (type == "HERO_EXPAND")
			{
				Lord.Heroes_count_max += more;
			}
			else if (type == "BAG_EXPAND")
			{
				Lord.Equip_count_max += more;
			}
			Lord.Rune -= pair.Next_expand.Price;
			pair.Current_expand = pair.Next_expand;
			pair.Next_expand = ExpandLevel(type, int.Parse(pair.Current_expand.Id.Substring(type.Length + 1)) + 1);
			return pair;
		}

		/// <summary>Puts a bag item of the lord's into an open, empty bag: the item is used up and the equip maximum rises by the bag's room.</summary>
		void Bag(MsgItemBagRequest request, MsgItemBagResponse response)
		{
			MsgEquipBag bag = Bags.Find(b => b.Slot_id == request.Bag_slot);
			MsgItem item = Items.Find(i => i.Type == request.Item_id && i.Type_effect == "BAG" && i.Count > 0);
			if (bag == null || !bag.Is_open || !string.IsNullOrEmpty(bag.Item_type) || item == null)
			{
				throw new GameError("EC_BAG", "No bag item " + request.Item_id + " for bag " + request.Bag_slot);
			}
			item.Count--;
			bag.Item_type = item.Type;
			response.Old_max_equip = Lord.Equip_count_max;
			Lord.Equip_count_max += BAG_AMOUNT;
			response.New_max_equip = Lord.Equip_count_max;
		}

		/// <summary>The runes that finish the task now: the setting's time-rune table, between its rows in proportion to the time left.</summary>
		int SkipRune(MsgTask task)
		{
			if (task == null)
			{
				return 0;
			}
			List<MsgTimeRuneTable> table = ((MsgSetting)state["Setting"]).Time_rune_table;
			int left = Math.Max(0, (int)Math.Ceiling((taskEnds[task.Id] - DateTime.UtcNow).TotalSeconds));
			for (int i = table.Count - 1; i >= 0; i--)
			{
				if (left >= table[i].Time)
				{
					MsgTimeRuneTable next = table[Math.Min(i + 1, table.Count - 1)];
					int runes = next.Need_rune - (i + 1 < table.Count ? table[i].Need_rune : 0);
					int time = next.Time - (i + 1 < table.Count ? table[i].Time : 0);
					return table[i].Need_rune + (int)(runes / (float)time * (left - table[i].Time));
				}
			}
			return 0;
		}

		/// <summary>Uses a time-reduce ticket on a task: the task ends TICKET_SECONDS sooner.</summary>
		void Shorten(MsgItemUsetimereduceticketRequest request)
		{
			MsgItem ticket = Items.Find(i => i.Type == request.Type && i.Type_effect == "TIME_REDUCE");
			MsgTask task = Tasks.Find(t => t.Id == request.Task_id);
			if (ticket == null || ticket.Count < 1 || task == null)
			{
				throw new GameError("EC_ITEM", "No ticket " + request.Type + " for task " + request.Task_id);
			}
			ticket.Count--;
			taskEnds[task.Id] = taskEnds[task.Id].AddSeconds(-TICKET_SECONDS);
			task.Due_to = Math.Max(0, task.Due_to - TICKET_SECONDS);
		}

		/// <summary>Ends a task; a quick end charges the runes of its time left.</summary>
		void EndTask(MsgTask task, bool quick)
		{
			int rune = quick ? SkipRune(task) : 0;
			if (Lord.Rune < rune)
			{
				throw new GameError("EC_NOT_ENOUGH_RUNE", "Not enough rune");
			}
			Lord.Rune -= rune;
			Tasks.Remove(task);
			taskEnds.Remove(task.Id);
		}
	}
}
