// Server stand-in: hiring heroes. The shop lists one gold-priced draw; a draw charges its cost and
// gives a hero of the next card of hero_wiki.csv, or, where the lord holds a hero of that card
// already, merges it into that hero (Merged_hero): its level limit breaks and it gains exp and power.
// A hero box offers the wiki's cards and gives the hero of the chosen one the same way.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public const int HireGold = 100;
		const int LIMIT_BREAK_LEVELS = 5;
		const int MERGE_EXP = 100;
		const int MERGE_POW = 1;
		readonly List<string> wikiCards = new List<string>();
		int draws;

		public List<MsgPick> Picks { get { return (List<MsgPick>)state["Picks"]; } }

		void HireState(string resFolder)
		{
			string table = Path.Combine(resFolder ?? "", "table", "hero_wiki.csv");
			if (File.Exists(table))
			{
				wikiCards.AddRange(File.ReadAllLines(table).Skip(1).Where(l => l.Length > 0).Select(l => l.Split(',')[0]));
			}
			if (wikiCards.Count == 0)
			{
				wikiCards.Add(Heroes[0].Card_id);
			}
			var pick = new MsgPick();
			pick.Type_pick = pick.Desc_title = "NORMAL";
			pick.Type_cost = "GOLD";
			pick.Need_cost = HireGold;
			pick.Pick_count = 1;
			state["Picks"] = new List<MsgPick> { pick };
			changes.Add("item/heroboxinfo", (q, r) => ((MsgItemHeroboxinfoResponse)r).Card_ids = wikiCards);
			changes.Add("item/heroboxselect", (q, r) => OpenHeroBox((MsgItemHeroboxselectRequest)q, (MsgItemHeroboxselectResponse)r));
			changes.Add("hero/pick", (q, r) => Hire(((MsgHeroPickRequest)q).Type_pick, (MsgHeroPickResponse)r));
		}

		void Hire(string type, MsgHeroPickResponse response)
		{
			MsgPick pick = Picks.Find(p => p.Type_pick == type);
			if (pick == null)
			{
				throw new GameError("EC_NOT_FOUND", "No pick " + type);
			}
			if (Lord.Gold < pick.Need_cost)
			{
				throw new GameError("EC_GOLD", "Not enough gold");
			}
			Lord.Gold -= pick.Need_cost;
			response.Pick_results = new List<MsgPickResult> { Draw(wikiCards[draws++ % wikiCards.Count]) };
			response.Pick = pick;
		}

		/// <summary>A hero of the card: a new one, or merged into the held hero of that card.</summary>
		MsgPickResult Draw(string cardId)
		{
			var result = new MsgPickResult();
			result.Picked_hero = NewHero(cardId);
			MsgHero held = Heroes.Find(h => h.Card_id == cardId);
			if (held == null)
			{
				Heroes.Add(result.Picked_hero);
			}
			else
			{
				held.Level_max += LIMIT_BREAK_LEVELS;
				held.Exp += MERGE_EXP;
				held.Pow += MERGE_POW;
				result.Add_exp = MERGE_EXP;
				result.Add_pow = MERGE_POW;
				result.Merged_hero = held;
			}
			// A whole record, as the answer's own were filled before the change.
			Fill(result, 1, new HashSet<System.Type> { typeof(MsgPickResult) });
			return result;
		}

		/// <summary>Uses a hero box for the hero of the card chosen from the box's cards.</summary>
		void OpenHeroBox(MsgItemHeroboxselectRequest request, MsgItemHeroboxselectResponse response)
		{
			MsgItem box = Items.Find(i => i.Type == request.Item_type);
			if (box == null || box.Count < 1 || !wikiCards.Contains(request.Card_id))
			{
				throw new GameError("EC_ITEM", "No box " + request.Item_type + " for " + request.Card_id);
			}
			box.Count--;
			response.Item = box;
			response.Reward = new MsgRewardGain();
			response.Reward.Pick_result = Draw(request.Card_id);
		}
	}
}
