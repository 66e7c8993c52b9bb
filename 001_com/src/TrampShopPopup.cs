/*
 * Popup for a tramp shop on a field. GetContents takes the shop and field id from a TrampShopData
 * seed, and SetContents then draws the lord's gold, food and rune, the shop name, the item grid
 * and the key count. Buying an item and the "lord.changed" and "tramp" events all redraw it, and
 * an event carrying a MsgTrampShop replaces the stored shop first. The away button tells the
 * server to leave and closes when the reply arrives.
 */
using UnityEngine;
using System;
using com.evlalix.network;

public class TrampShopPopup : PopupBase {
	private const string AWAY_BUTTON = "away_btn";
	private const string BUY_KEY_BUTTON = "buy_key_btn";

	public UILabel title;
	public valvanor.ngui.UIGridLayout itemGrid;
	public UILabel key;
	public UILabel gold;
	public UILabel food;
	public UILabel rune;
	public UIScrollView scroll;

	private MsgTrampShop shop;
	private string fieldId;
	
	protected override void Init(UIWindow window){
		window.AddCallback(AWAY_BUTTON, OnAwayButton);
		window.AddCallback(BUY_KEY_BUTTON, OnShop);

		RegisterEvent("lord.changed", RefreshData);
		RegisterEvent("tramp", RefreshData);
	}
	
	protected override void PreOpen() {
		scroll.ResetPosition();
	}
	
	protected override void PreClose() {
	}
	
	protected override void PostOpen() {
	}
	
	protected override void PostClose() {
	}

	protected override void OnFocusImpl (bool focus, object triggerObj) {	
	}
	
	protected override void SetContentsLazy() {
	}
	
	protected override void GetContents(object seed, Action callback) {
		top_info = new TopMenuInfo(string.Empty, null, null, null);
		TrampShopData d = seed as TrampShopData;
		this.fieldId = d.fieldId;
		this.shop = d.shop;
		callback();
	}

	private void RefreshData(object seed) {
		MsgTrampShop d = seed as MsgTrampShop;
		if(d != null){
			this.shop = d;
		}
		SetContents();
	}
	
	protected override void SetContents () {
		MsgLord lord = Net.Instance.GetLord();
		// The key count starts at 0, then takes the first key item's count, then the inventory's
		// count for that item type once the reply arrives; shops without key items stay at 0.
		key.SetNumber(0);
		if(shop.Key_items != null && shop.Key_items.Count > 0){
			int keyCount = shop.Key_items[0].Item.Count;
			Net.Instance.GetInventory(delegate(MsgItemInventoryResponse items){
				MsgItem item = items.GetItem(shop.Key_items[0].Item.Type);
				if(item != null){
					keyCount = item.Count;
				}
				key.SetNumber(keyCount);
			}, null);
		}

		gold.SetNumber(lord.Gold);
		food.SetNumber(lord.Food);
		rune.SetNumber(lord.Rune);
		title.SetText(shop.Name);
		itemGrid.SetModel<MsgTrampShopItem>(this, shop.Items);
		
		gold.SetNumber(lord.Gold);
		food.SetNumber(lord.Food);
		rune.SetNumber(lord.Rune);
	}

	public static void Open(TrampShopData data, Action<TrampShopPopup> callback = null){
		PopupManager.Open<TrampShopPopup>(data, callback);
	}

	internal void BuyTrampItem (MsgTrampShopItem item, Action callback = null) {
		// Sends the field id from the seed and the item's slot id; the reply's shop replaces the
		// stored one before the redraw.
		Net.Instance.BuyTrampItem(this.fieldId, item.Slot_id, delegate(MsgItemTrampbuyResponse res){
			this.shop = res.Tramp_shop;
			SetContents();
			if(callback != null) callback.Call();
		},null);
	}


	private void BuyKeyItem(MsgShopItem item) {
	}

	private void OnAwayButton() {
		Net.Instance.AwayTrampShop(this.fieldId, delegate(MsgLandTrampshopResponse res){
			Close();
		},null);
	}

	private void OnShop() {
		// In the shop popup's callback only the key label is refreshed from inventory, and it
		// keeps its old value if the inventory holds no KEY_01.
		ShopPopup.Open(ShopPopupTabs.ITEM, "KEY_01", delegate(ShopPopup res){
			Net.Instance.GetInventory(delegate(MsgItemInventoryResponse inven) {
				var item = inven.GetItem(ItemId.KEY_01);
				if (item != null) {
					key.SetNumber(item.Count);
				}
			});
		});		
	}
	
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.BACK_BUTTON;
	}
}
