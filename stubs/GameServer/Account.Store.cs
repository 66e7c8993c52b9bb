// Server stand-in: the shop. It lists rune-priced items and one cash item of the market, sells an
// item for runes from the lord's stock, and accepts the check before a cash purchase; the cash
// purchase itself is never paid (the platform answers unpaid), so nothing here delivers one. It sells
// AP and morale for runes at the VIP's price, a few times a day, and a rune-priced package of items;
// four VIP levels, each with its achievement reward.
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public readonly List<MsgShopItem> ShopItems = new List<MsgShopItem>();
		public readonly List<MsgPackItem> ShopPackages = new List<MsgPackItem>();
		public List<MsgCashItem> CashItems { get { return (List<MsgCashItem>)state["Cash_items"]; } }

		void OpenStore()
		{
			// The lord is past the tutorial that unlocks the top menu's shop button.
			Lord.Unlocked_buttons.Add("shop_btn");
			foreach (string type in new[] { "ITEM_AP_POTION", "ITEM_MORALE_POTION" })
			{
				var shopItem = new MsgShopItem();
				shopItem.Id = "shop-" + type;
				shopItem.Item = new MsgItem();
				shopItem.Item.Type = shopItem.Item.Name = type;
				shopItem.Price = 10;
				shopItem.Type_cost = "RUNE";
				ShopItems.Add(shopItem);
			}
			var cash = new MsgCashItem();
			cash.Type = "CASH_RUNE_100";
			cash.Rune_count = 100;
			cash.Price_usc = 99;
			cash.Market_infos = new List<MsgMarketInfo>();
			foreach (string market in new[] { "product_id_google_kr", "product_id_samsung_kr", "product_id_tstore_kr" })
			{
				var info = new MsgMarketInfo();
				info.Market_id = market;
				info.Product_id = "rune_100";
				cash.Market_infos.Add(info);
			}
			state["Cash_items"] = new List<MsgCashItem> { cash };
			state["Expansion_shop"] = new MsgExpansionShop();
			// Four VIP levels, numbered as the client parses them, the next with more perks; each level's
			// achievement reward is gold (the VIP up popup and the achievements' VIP tab list them).
			var vips = (List<MsgVip>)state["Vips"];
			vips[0].Need_point = 100;
			vips[0].Buy_ap_chance = 3;
			vips[0].Buy_ap_effect = 10;
			vips.Add(new MsgVip { Id = "1", Name = "VIP1", Need_point = 500, Buy_ap_chance = 5, Buy_ap_effect = 10, Can_battle_skip = true, Daily_reward_gold = 1000 });
			vips.Add(new MsgVip { Id = "2", Name = "VIP2", Need_point = 1000, Buy_ap_chance = 5, Buy_ap_effect = 10, Can_battle_skip = true, Daily_reward_gold = 2000 });
			vips.Add(new MsgVip { Id = "3", Name = "VIP3", Need_point = 2000, Buy_ap_chance = 5, Buy_ap_effect = 10, Can_battle_skip = true, Daily_reward_gold = 3000 });
			foreach (MsgVip vip in vips)
			{
				vip.Achieve_rewards = new List<MsgReward> { Gold(500 * (int.Parse(vip.Id) + 1)) };
			}
			Lord.Vip_prices = new MsgVipPrices();
			Lord.Vip_prices.Ap = new MsgVipPurchaseInfo { Effect = 10, Price = 2, Remain_chance = 3 };
			Lord.Vip_prices.Morale = new MsgVipPurchaseInfo { Effect = 50, Price = 2, Remain_chance = 3 };
			var pack = new MsgPackItem();
			pack.Type = pack.Name = pack.Icon_id = "PACK_POTIONS";
			pack.Price = 3;
			pack.Buy_limit = 1;
			pack.Items = new List<MsgReward>();
			foreach (string type in new[] { "ITEM_AP_POTION", "ITEM_MORALE_POTION" })
			{
				pack.Items.Add(new MsgReward { Type_reward = type, Name = type, Value = 3 });
			}
			state["Package_items"] = ShopPackages;
			ShopPackages.Add(pack);
			changes["item/buyap"] = (q, r) => Lord.Action_point += Charge(Lord.Vip_prices.Ap);
			changes["item/buymorale"] = (q, r) => Lord.Morale += Charge(Lord.Vip_prices.Morale);
			changes["item/buypack"] = (q, r) => BuyPack(((MsgItemBuypackRequest)q).Type);
			changes["item/shop"] = (q, r) => ((MsgItemShopResponse)r).Items = ShopItems;
			changes["item/buy"] = (q, r) => Buy((MsgItemBuyRequest)q, (MsgItemBuyResponse)r);
			changes["item/checkbuy"] = (q, r) => CashItem(((MsgItemCheckbuyRequest)q).Cash_item_id);
		}

		/// <summary>Sells amount of a shop item for its price in runes: the item's count in the lord's stock goes up.</summary>
		void Buy(MsgItemBuyRequest request, MsgItemBuyResponse response)
		{
			MsgShopItem shopItem = ShopItems.Find(s => s.Id == request.Shop_item_id);
			if (shopItem == null)
			{
				throw new GameError("EC_NOT_FOUND", "No shop item " + request.Shop_item_id);
			}
			int cost = shopItem.Price * request.Amount;
			if (request.Amount < 1 || Lord.Rune < cost)
			{
				throw new GameError("EC_NOT_ENOUGH_RUNE", "Not enough rune");
			}
			Lord.Rune -= cost;
			MsgItem item = Stock(shopItem.Item.Type);
			item.Type_effect = shopItem.Item.Type_effect ?? item.Type_effect;
			item.Count += request.Amount;
			shopItem.Item.Count = item.Count;
			response.Item = item;
			response.Lord_simple = Lord;
		}

		/// <summary>Charges the runes of a purchase at the VIP's price and spends one of its chances; the effect bought.</summary>
		int Charge(MsgVipPurchaseInfo info)
		{
			if (info.Remain_chance < 1 || Lord.Rune < info.Price)
			{
				throw new GameError("EC_NOT_ENOUGH_RUNE", "Not enough rune or chance");
			}
			Lord.Rune -= info.Price;
			info.Remain_chance--;
			return info.Effect;
		}

		/// <summary>Sells a package for its runes, up to its limit: each of its items goes to the lord's stock.</summary>
		void BuyPack(string type)
		{
			MsgPackItem pack = ShopPackages.Find(p => p.Type == type) ?? throw new GameError("EC_NOT_FOUND", "No package " + type);
			if (pack.Buy_count >= pack.Buy_limit)
			{
				throw new GameError("EC_BUY_LIMIT", "The package " + type + " is bought up to its limit");
			}
			if (Lord.Rune < pack.Price)
			{
				throw new GameError("EC_NOT_ENOUGH_RUNE", "Not enough rune");
			}
			Lord.Rune -= pack.Price;
			pack.Buy_count++;
			foreach (MsgReward reward in pack.Items)
			{
				Stock(reward.Type_reward).Count += reward.Value;
			}
		}

		void CashItem(string type)
		{
			if (!CashItems.Exists(c => c.Type == type))
			{
				throw new GameError("EC_NOT_FOUND", "No cash item " + type);
			}
		}

		/// <summary>The lord's item of a type, an empty one added when the lord holds none.</summary>
		MsgItem Stock(string type)
		{
			MsgItem item = Items.Find(i => i.Type == type);
			if (item == null)
			{
				item = new MsgItem();
				item.Type = item.Name = type;
				Items.Add(item);
			}
			return item;
		}
	}
}
