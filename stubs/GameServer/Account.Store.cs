// Server stand-in: the shop. It lists rune-priced items and one cash item of the market, sells an
// item for runes from the lord's stock, and accepts the check before a cash purchase; the cash
// purchase itself is never paid (the platform answers unpaid), so nothing here delivers one.
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public readonly List<MsgShopItem> ShopItems = new List<MsgShopItem>();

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
			MsgItem item = Items.Find(i => i.Type == shopItem.Item.Type);
			if (item == null)
			{
				item = new MsgItem();
				item.Type = item.Name = shopItem.Item.Type;
				Items.Add(item);
			}
			item.Count += request.Amount;
			shopItem.Item.Count = item.Count;
			response.Item = item;
			response.Lord_simple = Lord;
		}

		void CashItem(string type)
		{
			if (!((List<MsgCashItem>)state["Cash_items"]).Exists(c => c.Type == type))
			{
				throw new GameError("EC_NOT_FOUND", "No cash item " + type);
			}
		}
	}
}
