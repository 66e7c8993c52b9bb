// Server stand-in: hiring heroes. The shop lists gold-priced draws: the normal one gives the tavern's
// cards of hero_wiki.csv (onTavern), the premium and denma ones the premium cards (onPremium), the
// first that the lord doesn't hold, else in turn. A draw charges its cost and gives a new hero of the
// card (its grade from the wiki's grade number), or, where the lord holds a hero of that card already,
// merges it into that hero (Merged_hero): its level limit breaks and it gains exp and power. The
// platinum draw offers three premium cards, of which hero/select gives the chosen one.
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
		readonly List<string> tavernCards = new List<string>();
		readonly List<string> premiumCards = new List<string>();
		readonly Dictionary<string, int> wikiGrades = new Dictionary<string, int>();
		readonly List<MsgHero> offered = new List<MsgHero>();
		int draws;

		public List<MsgPick> Picks { get { return (List<MsgPick>)state["Picks"]; } }

		void HireState(string resFolder)
		{
			string table = Path.Combine(resFolder ?? "", "table", "hero_wiki.csv");
			if (File.Exists(table))
			{
				foreach (string[] row in File.ReadAllLines(table).Skip(1).Where(l => l.Length > 0).Select(l => l.Split(',')))
				{
					wikiCards.Add(row[0]);
					wikiGrades[row[0]] = int.Parse(row[2]);
					(row[7] == "TRUE" ? premiumCards : tavernCards).Add(row[0]);
				}
			}
			if (wikiCards.Count == 0)
			{
				wikiCards.Add(Heroes[0].Card_id);
			}
			if (tavernCards.Count == 0)
			{
				tavernCards.Add(wikiCards[0]);
			}
			if (premiumCards.Count == 0)
			{
				premiumCards.AddRange(tavernCards);
			}
			state["Picks"] = new List<MsgPick> { NewPick("NORMAL", HireGold), NewPick("PREMIUM", 2 * HireGold),
				NewPick("PREMIUM_PLATINUM", 3 * HireGold), NewPick("DENMA", 2 * HireGold) };
			changes.Add("item/heroboxinfo", (q, r) => ((MsgItemHeroboxinfoResponse)r).Card_ids = wikiCards);
			changes.Add("item/heroboxselect", (q, r) => OpenHeroBox((MsgItemHeroboxselectRequest)q, (MsgItemHeroboxselectResponse)r));
			changes.Add("hero/pick", (q, r) => Hire(((MsgHeroPickRequest)q).Type_pick, (MsgHeroPickResponse)r));
			changes.Add("hero/select", (q, r) => SelectOffered(((MsgHeroSelectRequest)q).Hero_id, (MsgHeroSelectResponse)r));
		}

		static MsgPick NewPick(string type, int cost)
		{
			var pick = new MsgPick();
			pick.Type_pick = pick.Desc_title = type;
			pick.Type_cost = "GOLD";
			pick.Need_cost = cost;
			pick.Pick_count = 1;
			return pick;
		}

		/// <summary>The next card of the pick's cards: the first the lord doesn't hold, else in turn.</summary>
		string NextCard(string type)
		{
			List<string> cards = type == "NORMAL" ? tavernCards : premiumCards;
			return cards.FirstOrDefault(c => !Heroes.Exists(h => h.Card_id == c)) ?? cards[draws++ % cards.Count];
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
			response.Pick = pick;
			if (type != "PREMIUM_PLATINUM")
			{
				response.Pick_results = new List<MsgPickResult> { Draw(NextCard(type)) };
				return;
			}
			// Three premium cards offered, none given until one is chosen (hero/select).
			offered.Clear();
			response.Pick_results = new List<MsgPickResult>();
			foreach (string card in premiumCards.OrderBy(c => Heroes.Exists(h => h.Card_id == c)).Take(3))
			{
				MsgPickResult result = PickResult(CardHero(card));
				offered.Add(result.Picked_hero);
				response.Pick_results.Add(result);
			}
		}

		void SelectOffered(string heroId, MsgHeroSelectResponse response)
		{
			MsgHero chosen = offered.Find(h => h.Id == heroId);
			if (chosen == null)
			{
				throw new GameError("EC_NOT_FOUND", "No offered hero " + heroId);
			}
			offered.Clear();
			response.Pick_results = new List<MsgPickResult> { Draw(chosen) };
		}

		/// <summary>A new hero of the card, of the card's grade.</summary>
		MsgHero CardHero(string cardId)
		{
			MsgHero hero = NewHero(cardId);
			int grade;
			if (wikiGrades.TryGetValue(cardId, out grade))
			{
				hero.Grade = HeroGrade.Values.First(g => g.grade == grade).id;
			}
			return hero;
		}

		MsgPickResult Draw(string cardId)
		{
			return Draw(CardHero(cardId));
		}

		/// <summary>The hero drawn: a new one, or merged into the held hero of its card.</summary>
		MsgPickResult Draw(MsgHero picked)
		{
			MsgPickResult result = PickResult(picked);
			MsgHero held = Heroes.Find(h => h.Card_id == picked.Card_id);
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
			return result;
		}

		/// <summary>A whole record, as the answer's own are filled, of a hero merged into none.</summary>
		MsgPickResult PickResult(MsgHero picked)
		{
			var result = new MsgPickResult();
			Fill(result, 1, new HashSet<System.Type> { typeof(MsgPickResult) });
			result.Picked_hero = picked;
			result.Merged_hero = null;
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
