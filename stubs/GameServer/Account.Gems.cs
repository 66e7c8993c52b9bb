// Server stand-in: the gems of the one account (four rubies of the first grade and one of the second
// in the inventory, the lower grades listed first; a gem slot on each held weapon) and the answers that change them: three gems of a grade and gold
// combine into one of the next, one divides into two of the grade below, a gem goes into an equip's
// empty slot and comes out of it again. No game rules beyond keeping the answers consistent.
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		const int GEM_COMBINE_COUNT = 3;
		const int GEM_DIVIDE_COUNT = 2;
		public const int GemCombineGold = 100;

		public List<MsgGem> Gems { get { return (List<MsgGem>)state["Gems"]; } }

		void GemState()
		{
			state["Gems"] = new List<MsgGem>();
			AddGems("RUBY", 1, GEM_COMBINE_COUNT + 1);
			AddGems("RUBY", 2, 1);
			changes.Add("gem/combine", (q, r) => CombineGem(Gem(((MsgGemCombineRequest)q).Gem_id), (MsgGemCombineResponse)r));
			changes.Add("gem/divide", (q, r) => DivideGem(Gem(((MsgGemDivideRequest)q).Gem_id)));
			changes.Add("gem/assign", (q, r) => AssignGem((MsgGemAssignRequest)q, (MsgGemAssignResponse)r));
			changes.Add("gem/disarm", (q, r) => DisarmGem((MsgGemDisarmRequest)q, (MsgGemDisarmResponse)r));
		}

		/// <summary>A gem of the kind and grade, as the inventory lists it (with what it combines and divides into) or as a slot holds it.</summary>
		static MsgGem NewGem(string kind, int grade, bool listed)
		{
			var gem = new MsgGem();
			gem.Id = "GEM_" + kind + "_" + grade;
			gem.Name = kind + " " + grade;
			gem.Grade = gem.Level = grade;
			gem.Showing_order = -grade;
			gem.Option_desces = new List<string> { "POW+" + grade };
			if (listed)
			{
				gem.Combine_result = NewGem(kind, grade + 1, false);
				var self = new MsgCost();
				self.Type_cost = "GEM";
				self.Cost_id = gem.Id;
				self.Need_count = GEM_COMBINE_COUNT - 1;
				var gold = new MsgCost();
				gold.Type_cost = "GOLD";
				gold.Need_count = GemCombineGold;
				gem.Combine_costs = new List<MsgCost> { self, gold };
				if (grade > 1)
				{
					gem.Divide_result = NewGem(kind, grade - 1, false);
					gem.Divide_result.Value = GEM_DIVIDE_COUNT;
				}
			}
			return gem;
		}

		/// <summary>Adds (or with a negative amount takes) gems of the kind and grade; a gem of none left leaves the list.</summary>
		void AddGems(string kind, int grade, int amount)
		{
			string id = "GEM_" + kind + "_" + grade;
			MsgGem gem = Gems.Find(g => g.Id == id);
			if (gem == null)
			{
				gem = NewGem(kind, grade, true);
				Gems.Add(gem);
			}
			if (gem.Amount + amount < 0)
			{
				throw new GameError("EC_GEM", "Not enough " + id);
			}
			gem.Amount += amount;
			Gems.RemoveAll(g => g.Amount == 0);
		}

		MsgGem Gem(string id)
		{
			MsgGem gem = Gems.Find(g => g.Id == id);
			if (gem == null)
			{
				throw new GameError("EC_GEM", "No gem " + id);
			}
			return gem;
		}

		static string GemKind(MsgGem gem)
		{
			return gem.Id.Split('_')[1];
		}

		void CombineGem(MsgGem gem, MsgGemCombineResponse response)
		{
			if (Lord.Gold < GemCombineGold)
			{
				throw new GameError("EC_GOLD", "Not enough gold");
			}
			AddGems(GemKind(gem), gem.Grade, -GEM_COMBINE_COUNT);
			Lord.Gold -= GemCombineGold;
			AddGems(GemKind(gem), gem.Grade + 1, 1);
			response.Is_success = true;
		}

		void DivideGem(MsgGem gem)
		{
			if (gem.Divide_result == null)
			{
				throw new GameError("EC_GEM", "The first grade doesn't divide");
			}
			AddGems(GemKind(gem), gem.Grade, -1);
			AddGems(GemKind(gem), gem.Grade - 1, GEM_DIVIDE_COUNT);
		}

		MsgGemSlot GemSlot(MsgEquip equip, string slotId)
		{
			MsgGemSlot slot = equip.Gem_slots.Find(s => s.Slot_id == slotId);
			if (slot == null)
			{
				throw new GameError("EC_SLOT", "No gem slot " + slotId);
			}
			return slot;
		}

		void AssignGem(MsgGemAssignRequest request, MsgGemAssignResponse response)
		{
			MsgEquip equip = Equip(request.Equip_id);
			MsgGemSlot slot = GemSlot(equip, request.Slot_id);
			MsgGem gem = Gem(request.Gem_id);
			if (slot.Gem != null)
			{
				throw new GameError("EC_SLOT", "The slot holds a gem");
			}
			AddGems(GemKind(gem), gem.Grade, -1);
			slot.Gem = NewGem(GemKind(gem), gem.Grade, false);
			response.Equip = equip;
			response.Hero = Heroes.Find(h => h.Id == equip.Hero_id);
		}

		void DisarmGem(MsgGemDisarmRequest request, MsgGemDisarmResponse response)
		{
			MsgEquip equip = Equip(request.Equip_id);
			MsgGemSlot slot = GemSlot(equip, request.Slot_id);
			if (slot.Gem == null)
			{
				throw new GameError("EC_SLOT", "The slot is empty");
			}
			AddGems(GemKind(slot.Gem), slot.Gem.Grade, 1);
			slot.Gem = null;
			response.Equip = equip;
			response.Hero = Heroes.Find(h => h.Id == equip.Hero_id);
		}
	}
}
