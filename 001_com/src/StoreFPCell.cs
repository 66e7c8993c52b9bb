/*
 * Shows one shop item that is paid in LP inside a grid cell and runs its purchase. InitCell fills
 * the labels and the buy button from the StoreFPCellData it is given. A press calls OnBuyItem,
 * which opens a popup of quantity choices. The chosen choice goes to OnBuy, which checks the
 * balance and buys. It then logs a tracking event and updates the owned count.
 */
using System.Collections.Generic;
using LitJson;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class StoreFPCell : UIGridCell
{
	public TexLoader icon;
	public UILabel title;
	public UILabel desc;
	public UILabel itemCount;
	public BuyButton button;
	MsgShopItem shop_item;

	protected override void InitCell(object val)
	{
		StoreFPCellData item = val as StoreFPCellData;
		// Kept so the later button and popup callbacks can read the item's id, price and type.
		shop_item = item.item;

		title.SetText(shop_item.Item.Name);
		desc.SetText(shop_item.Item.Desc);
		itemCount.SetText("{0} : {1}", Message.Get("HAVE"), shop_item.Item.Count);

		button.SetButtonEx(shop_item.Id, CostType.LP, shop_item.Price, OnBuyItem);

		icon.SetConsumeIcon(shop_item.Item);
	}

	public void OnBuyItem()
	{
		// These are purchase quantities, not prices. For a unit price of 30 the options cost 30,
		// 150, 300 and 600.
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

		// Each option passes OnBuy as its callback. The selection comes back through OnBuy, not
		// through this method.
		ListPopup.Open(costDatas, 0, shop_item.Item.Name);

	}

	void OnBuy(ListOrderCellData data)
	{
		// A null choice does nothing.
		if(data == null)
			return;

		// The required balance is unit price times the chosen quantity. For example, 30 × 10 needs
		// 300 LP.
		if(Net.Instance.CheckResourceEnough((int)(shop_item.Price * data.value), NavigatorCondiType.LP))
			Net.Instance.BuyItem(shop_item.Id, data.value, (res) => {
				var map = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
				map.Add("product", shop_item.Item.Type);
				JsonData itemIn = new JsonData();
				itemIn["name"] = new JsonData(shop_item.Item.Type);
				itemIn["amount"] = new JsonData(data.value);
				map.Add("item_in", "[" + itemIn.ToJson() + "]");
				Sway.trackEvent("shop_feather_buy", map);

				string ride_grow_complete = string.Format(Message.Get("BUY_COMPLETE", res.Name, data.value));
				NoticePopup.Open(new NoticePopupData(data.value, false, ride_grow_complete), (confirm) => {
					// Runs only after the notice popup is confirmed. It shows the count the buy
					// response returned.
					itemCount.SetText("{0} : {1}", Message.Get("HAVE"), res.Count);
				});
			});
	}
}
