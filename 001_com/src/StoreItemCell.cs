/*
 * Shows one shop item that is paid in RUNE and runs its purchase. The flow matches the LP cell:
 * InitCell fills the labels, OnBuyItem offers quantities of 1, 5, 10 and 20, and OnBuy checks the
 * RUNE balance, buys, tracks and refreshes the owned count.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using valvanor.ngui;
using com.evlalix.network;

public class StoreItemCell : UIGridCell
{
	public TexLoader bg;
	public TexLoader icon;
	public UILabel title;
	public UILabel desc;
	public UILabel itemCount;
	public BuyButton button;
	public MsgShopItem shop_item;

	protected override void InitCell(object val)
	{
		StoreItemCellData item = val as StoreItemCellData;
		shop_item = item.item;
		title.SetText(shop_item.Item.Name);
		desc.SetText(shop_item.Item.Desc);
		itemCount.SetText("{0}: {1}", Message.Get("HAVE"), shop_item.Item.Count);
		button.SetButtonEx(shop_item.Id, CostType.RUNE, shop_item.Price, OnBuyItem);
		icon.SetConsumeIcon(shop_item.Item);
	}

	public void OnBuyItem()
	{
		// These are quantities. Each option's cost is the quantity times the unit price.
		int[] prices = { 1, 5, 10, 20 };
		List<ListOrderCellData> costDatas = new List<ListOrderCellData>();
		for(int i = 0; i < prices.Length; i++)
		{
			int totalPrice = prices[i] * shop_item.Price;
			string cost = totalPrice.ToString();
			string name = prices[i].ToString();
			name = Message.Get("PIECE_BUY") + " " + name;

			ListOrderCellData costData = new ListOrderCellData(name, prices[i], cost, shop_item.Type_cost, OnBuy);
			costDatas.Add(costData);
		}

		ListPopup.Open(costDatas, 0, shop_item.Item.Name);
	}

	void OnBuy(ListOrderCellData data)
	{
		// A cancelled or empty choice does nothing.
		if(data == null)
			return;

		if(Net.Instance.CheckResourceEnough((int)(shop_item.Price * data.value), NavigatorCondiType.RUNE))
			Net.Instance.BuyItem(shop_item.Id, data.value, (res) => {
				var map = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
				map.Add("product", shop_item.Item.Type);
				// Records the spend as a negative number. For example, price 30 × quantity 5 gives
				// "-150". This line uses the indexer, so it overwrites any ch_cash1 already copied
				// from the shared parameters, where Add would throw.
				map["ch_cash1"] = (-(shop_item.Price * data.value)).ToString();
				JsonData itemIn = new JsonData();
				itemIn["name"] = new JsonData(shop_item.Item.Type);
				itemIn["amount"] = new JsonData(data.value);
				// The item list is wrapped in brackets so the value is a JSON array with one
				// element.
				map.Add("item_in", "[" + itemIn.ToJson() + "]");

				Sway.trackEvent("shop_items_buy", map);

				string ride_grow_complete = string.Format(Message.Get("BUY_COMPLETE", res.Name, data.value));
				NoticePopup.Open(new NoticePopupData(data.value, false, ride_grow_complete), (confirm) => {
					// Updates the owned count from the buy response, but only once the notice is
					// confirmed.
					itemCount.SetText("{0}: {1}", Message.Get("HAVE"), res.Count);
				});
			});
	}
}
