// Server stand-in: the shop's goods beside its item tab. The expansion shop (the shop's ship tab)
// sells gold and food for runes, each slot once until the next refresh; a tramp shop, which PutTramp
// puts on a field, sells items for gold, each slot once, and leaves the field when sent away.
using System;
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public MsgExpansionShop ExpansionShop { get { return (MsgExpansionShop)state["Expansion_shop"]; } }

		void GoodsState()
		{
			MsgExpansionShop shop = ExpansionShop;
			shop.Items = new List<MsgTrampShopItem> { Slot("slot-gold", "GOLD", 1000, "RUNE", 5), Slot("slot-food", "FOOD", 1000, "RUNE", 5) };
			shop.Refresh_at = (int)DateTimeOffset.UtcNow.AddHours(6).ToUnixTimeSeconds();
			shop.Refresh_cost = new MsgCost { Type_cost = "RUNE", Cost_id = "RUNE", Cost_name = "RUNE", Need_count = 10 };
			shop.Refresh_remains = 1;
			changes["item/expansionbuy"] = (q, r) => ((MsgItemExpansionbuyResponse)r).Reward = BuySlot(shop.Items, ((MsgItemExpansionbuyRequest)q).Slot_id);
			changes["item/trampbuy"] = (q, r) => TrampBuy((MsgItemTrampbuyRequest)q, (MsgItemTrampbuyResponse)r);
			changes["land/trampshop"] = (q, r) => ((MsgLandTrampshopResponse)r).Field = TrampGone(((MsgLandTrampshopRequest)q).Field_id);
		}

		static MsgTrampShopItem Slot(string id, string reward, int value, string cost, int price)
		{
			var slot = new MsgTrampShopItem();
			slot.Slot_id = id;
			slot.Item = new MsgReward { Id = reward, Type_reward = reward, Name = reward, Value = value };
			slot.Cost = new MsgCost { Type_cost = cost, Cost_id = cost, Cost_name = cost, Need_count = price };
			return slot;
		}

		/// <summary>A tramp of the host's part sets up shop on the field for an hour: an AP potion and a morale potion for gold.</summary>
		public void PutTramp(MsgField field)
		{
			var shop = new MsgTrampShop { Name = "Tramp", Expires_in = 3600, Key_items = new List<MsgShopItem>() };
			shop.Items = new List<MsgTrampShopItem> { Slot("tramp-ap", "ITEM_AP_POTION", 1, "GOLD", 100), Slot("tramp-morale", "ITEM_MORALE_POTION", 1, "GOLD", 100) };
			field.Tramp_shop = shop;
		}

		void TrampBuy(MsgItemTrampbuyRequest request, MsgItemTrampbuyResponse response)
		{
			MsgTrampShop shop = Field(request.Field_id).Tramp_shop;
			if (shop == null)
			{
				throw new GameError("EC_TRAMP", "No tramp on field " + request.Field_id);
			}
			response.Reward = BuySlot(shop.Items, request.Slot_id);
			response.Tramp_shop = shop;
		}

		/// <summary>Sells a slot once for its cost in runes or gold: its gold, food or item goes to the lord.</summary>
		MsgRewardGain BuySlot(List<MsgTrampShopItem> slots, string slotId)
		{
			MsgTrampShopItem slot = slots.Find(s => s.Slot_id == slotId);
			if (slot == null || slot.Is_sold_out)
			{
				throw new GameError("EC_SOLD_OUT", "No slot " + slotId + " to buy");
			}
			int price = slot.Cost.Need_count;
			if ((slot.Cost.Type_cost == "RUNE" ? Lord.Rune : Lord.Gold) < price)
			{
				throw new GameError("EC_NOT_ENOUGH_" + slot.Cost.Type_cost, "Not enough " + slot.Cost.Type_cost);
			}
			if (slot.Cost.Type_cost == "RUNE") Lord.Rune -= price; else Lord.Gold -= price;
			slot.Is_sold_out = true;
			MsgReward reward = slot.Item;
			var gain = new MsgRewardGain { Type_reward = reward.Type_reward, Reward_id = reward.Id, Name = reward.Name, Amount = reward.Value, Value = reward.Value };
			if (reward.Type_reward == "GOLD") Lord.Gold += reward.Value;
			else if (reward.Type_reward == "FOOD") Lord.Food += reward.Value;
			else
			{
				MsgItem item = Stock(reward.Type_reward);
				item.Count += reward.Value;
				gain.Item = item;
			}
			return gain;
		}

		MsgField TrampGone(string fieldId)
		{
			MsgField field = Field(fieldId);
			if (field.Tramp_shop == null)
			{
				throw new GameError("EC_TRAMP", "No tramp on field " + fieldId);
			}
			field.Tramp_shop = null;
			return field;
		}
	}
}
