// Server stand-in: the city's buildings. What a development needs (the palace at a level, gold, food,
// time) and charges, the VIP's developers, the runes that finish a task at once (the setting's
// time-rune table, charged when a development is finished quick) and a ticket that cuts a task's
// time. No game rules beyond keeping the answers consistent.
using System;
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public const int TICKET_SECONDS = 30;
		const int DEVELOP_GOLD = 100;
		const int DEVELOP_FOOD = 100;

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
	}
}
