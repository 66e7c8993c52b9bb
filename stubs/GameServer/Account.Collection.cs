// Server stand-in: the hero collection. One wiki a grade (PICTORIAL_<grade>) lists the hero_wiki.csv
// cards of that grade, and its collected twin the ones the lord holds; one collection of the tavern's
// cards pays its gold once, when all its cards are held.
using System.Collections.Generic;
using System.Linq;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public const int CollectionGold = 500;
		public MsgHeroWikiCollection Collection;

		void CollectionState()
		{
			Collection = new MsgHeroWikiCollection();
			Collection.Collection_id = Collection.Name = "COLLECTION_TAVERN";
			Collection.Card_ids = tavernCards;
			Collection.Card_names = tavernCards;
			Collection.Rewards = new List<MsgReward> { Gold(CollectionGold) };
			changes.Add("hero/wikilist2", (q, r) => Wikis((MsgHeroWikilist2Response)r));
			changes.Add("hero/wikicollectionreward", (q, r) => CollectionReward(((MsgHeroWikicollectionrewardRequest)q).Collection_id, (MsgHeroWikicollectionrewardResponse)r));
		}

		void Wikis(MsgHeroWikilist2Response response)
		{
			response.Achieve_wikies = new List<MsgHeroWiki>();
			response.Collect_wikies = new List<MsgHeroWiki>();
			foreach (HeroGrade grade in HeroGrade.Values.GroupBy(g => g.grade).Select(g => g.First()))
			{
				List<string> cards = wikiCards.Where(c => wikiGrades.ContainsKey(c) && wikiGrades[c] == grade.grade).ToList();
				response.Achieve_wikies.Add(new MsgHeroWiki { Wiki_id = "PICTORIAL_" + grade.id, Card_ids = cards });
				response.Collect_wikies.Add(new MsgHeroWiki { Wiki_id = "PICTORIAL_" + grade.id, Card_ids = cards.Where(c => Heroes.Exists(h => h.Card_id == c)).ToList() });
			}
			response.Collections = new List<MsgHeroWikiCollection> { Collection };
		}

		void CollectionReward(string id, MsgHeroWikicollectionrewardResponse response)
		{
			if (id != Collection.Collection_id || Collection.Is_rewarded || !Collection.Card_ids.All(c => Heroes.Exists(h => h.Card_id == c)))
			{
				throw new GameError("EC_COLLECTION", "No reward of " + id);
			}
			Collection.Is_rewarded = true;
			Lord.Gold = System.Math.Min(Lord.Gold_max, Lord.Gold + CollectionGold);
			var gain = new MsgRewardGain();
			gain.Type_reward = gain.Reward_id = gain.Name = "GOLD";
			gain.Amount = gain.Value = CollectionGold;
			response.Gains = new List<MsgRewardGain> { gain };
			response.Collection = Collection;
			response.Lord = Lord;
		}
	}
}
