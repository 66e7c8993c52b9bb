// Server stand-in: the traits (skills) of heroes: three unlocked slots at level 1 and three trait
// points a hero; a point and the gold of the slot's level (the setting's Hero_trait_cost) raise a
// slot a level, up to TRAIT_LEVEL_MAX; a reset, for TRAIT_RESET_RUNE runes, takes the slots back to
// level 1 and gives back the points spent on them.
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		const int TRAIT_SLOTS = 3;
		const int TRAIT_LEVEL_MAX = 5;
		public const int TraitResetRune = 20;

		void TraitState()
		{
			var setting = (MsgSetting)state["Setting"];
			setting.Hero_trait_cost = new List<MsgTraitCost>();
			for (int slot = 0; slot < TRAIT_SLOTS; slot++)
			{
				var cost = new MsgTraitCost();
				cost.Need_gold = new List<int>();
				for (int level = 1; level <= TRAIT_LEVEL_MAX; level++)
				{
					cost.Need_gold.Add(100 * level);
				}
				setting.Hero_trait_cost.Add(cost);
			}
			Heroes.FindAll(h => h.Traits == null).ForEach(GiveTraits);
			changes.Add("hero/traitpoint", (q, r) => RaiseTrait((MsgHeroTraitpointRequest)q, (MsgHeroTraitpointResponse)r));
			changes.Add("hero/resettraitinfo", (q, r) => ((MsgHeroResettraitinfoResponse)r).Need_rune = TraitResetRune);
			changes.Add("hero/resettraitpoint", (q, r) => ((MsgHeroResettraitpointResponse)r).Hero = ResetTraits(Hero(((MsgHeroResettraitpointRequest)q).Hero_id)));
		}

		static void GiveTraits(MsgHero hero)
		{
			hero.Traits = new List<MsgTrait>();
			for (int slot = 0; slot < TRAIT_SLOTS; slot++)
			{
				var trait = new MsgTrait();
				trait.Slot_id = slot.ToString();
				trait.Id = trait.Name = "TRAIT_" + slot;
				trait.Level = 1;
				trait.Is_unlocked = true;
				hero.Traits.Add(trait);
			}
			hero.Levelup_event_count = TRAIT_SLOTS;
		}

		void RaiseTrait(MsgHeroTraitpointRequest request, MsgHeroTraitpointResponse response)
		{
			MsgHero hero = Hero(request.Hero_id);
			MsgTrait trait = hero.Traits.Find(t => t.Slot_id == request.Slot_id);
			if (trait == null || trait.Is_max_level || hero.Levelup_event_count < 1)
			{
				throw new GameError("EC_TRAIT", "No trait point for slot " + request.Slot_id);
			}
			int gold = ((MsgSetting)state["Setting"]).Hero_trait_cost[int.Parse(trait.Slot_id)].Need_gold[trait.Level - 1];
			if (Lord.Gold < gold)
			{
				throw new GameError("EC_GOLD", "Not enough gold");
			}
			Lord.Gold -= gold;
			hero.Levelup_event_count--;
			trait.Level++;
			trait.Is_max_level = trait.Level >= TRAIT_LEVEL_MAX;
			response.Hero = hero;
			response.Level_up_trait = trait;
		}

		MsgHero ResetTraits(MsgHero hero)
		{
			if (Lord.Rune < TraitResetRune)
			{
				throw new GameError("EC_RUNE", "Not enough runes");
			}
			Lord.Rune -= TraitResetRune;
			foreach (MsgTrait trait in hero.Traits)
			{
				hero.Levelup_event_count += trait.Level - 1;
				trait.Level = 1;
				trait.Is_max_level = false;
			}
			return hero;
		}
	}
}
