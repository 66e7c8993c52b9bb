// Server stand-in: the tavern's hero search. Four search options open at tavern level 1; a search sends
// a hero out for the option's gold and time (a SEARCH task), and its end (task/search) brings back
// heroes of the tavern's cards as the gold draw gives them.
using System;
using System.Collections.Generic;
using System.Linq;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public int SearchSeconds = 1;

		public MsgSearch Search { get { return (MsgSearch)state["Search"]; } }

		void SearchState()
		{
			var search = new MsgSearch();
			search.Multiple_tavern_lv = 1;
			search.Search_options = new List<MsgSearchOption>();
			for (int i = 1; i <= 4; i++)
			{
				var option = new MsgSearchOption();
				option.Tavern_lv = 1;
				option.Need_gold = HireGold * i;
				option.Need_time = SearchSeconds;
				option.Grade_min_regular = option.Grade_min_advanced = "NORMAL";
				option.Grade_max_regular = option.Grade_max_advanced = "LEGEND";
				search.Search_options.Add(option);
			}
			state["Search"] = search;
			// The heroes' intelligence over this is the bonus a search shows (HeroNewSelectCell).
			((MsgSetting)state["Setting"]).Task_bonus.Search_factor = 10;
			changes.Add("hero/search", (q, r) => SendSearch((MsgHeroSearchRequest)q, (MsgHeroSearchResponse)r));
			changes.Add("task/search", (q, r) => EndSearch((MsgTaskSearchRequest)q, (MsgTaskSearchResponse)r));
		}

		void SendSearch(MsgHeroSearchRequest request, MsgHeroSearchResponse response)
		{
			MsgHero hero = Hero(request.Hero_id);
			int index;
			if (!int.TryParse(request.Option_id, out index) || index < 1 || index > Search.Search_options.Count)
			{
				throw new GameError("EC_NOT_FOUND", "No search option " + request.Option_id);
			}
			MsgSearchOption option = Search.Search_options[index - 1];
			int count = Math.Max(1, request.Pick_count);
			if (Tasks.Exists(t => t.Type_task == "SEARCH"))
			{
				throw new GameError("EC_TASK_BUSY", "Already searching");
			}
			if (Lord.Gold < option.Need_gold * count)
			{
				throw new GameError("EC_GOLD", "Not enough gold");
			}
			Lord.Gold -= option.Need_gold * count;
			MsgTask task = StartTask("SEARCH", count.ToString(), hero, option.Need_time * count);
			response.Hero = hero;
			response.Task = task;
			response.Lord_simple = Lord;
		}

		/// <summary>Ends a SEARCH task, at once when quick: the heroes found come back.</summary>
		void EndSearch(MsgTaskSearchRequest request, MsgTaskSearchResponse response)
		{
			MsgTask task = Tasks.Find(t => t.Id == request.Task_id && t.Type_task == "SEARCH");
			if (task == null || !request.Is_quick && taskEnds[task.Id] > DateTime.UtcNow.AddSeconds(1))
			{
				throw new GameError("EC_TASK", "No ended search " + request.Task_id);
			}
			Tasks.Remove(task);
			taskEnds.Remove(task.Id);
			response.Pick_results = Enumerable.Range(0, int.Parse(task.Target_id)).Select(i => Draw(NextCard("NORMAL"))).ToList();
			response.Task_hero = Hero(task.Hero_id);
			response.Tavern_info = Search;
			response.Lord_simple = Lord;
		}
	}
}
