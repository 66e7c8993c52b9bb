/*
 * Runs two purchase flows, one for morale and one for AP, each starting from the lord's VIP price
 * entry. Each flow fetches the inventory to see whether an item of a given effect type is held,
 * then opens a confirm popup, or a notice when no chances remain. On confirmation the purchase is
 * sent only if the rune balance covers the price, and success opens a title message popup. When
 * the item is held, the second button gets a different label and opens the inventory filtered to
 * that effect.
 */
using UnityEngine;
using com.evlalix.network;

public static class UseResEx {
	// buy morale
	public static void BuyMorale() {
		MsgLord lord = Net.Instance.GetLord();
		MsgVipPurchaseInfo buyInfo = lord.Vip_prices.Morale;
		
		// This is set inside the inventory callback and read there and in the popup callback, so
		// it only has meaning once the inventory response has arrived.
		bool bItemHaveCheck  = false;
		Net.Instance.GetInventory((MsgItemInventoryResponse inven) => {
			foreach(MsgItem item in inven.Items) {
				if(item.Type_effect == "EFFECT002") {
					bItemHaveCheck = true;
					break;
				}
			}
		
			if(buyInfo.Remain_chance > 0) {
				string buyMessage = Message.Get("BUY_MORALE_TEXT", buyInfo.Effect, buyInfo.Price, buyInfo.Remain_chance);
				// With the item held, the second button label changes and pressing it opens the
				// inventory; without the item, pressing it does nothing further in this callback.
				ConfirmPopup.OpenMessage("4", buyMessage, "BUY", bItemHaveCheck ? "1312" : "CANCEL", popup => {
					if(popup.IsOk()) {
						// If CheckResourceEnough returns false, nothing more happens in this flow.
						if(Net.Instance.CheckResourceEnough(buyInfo.Price, NavigatorCondiType.RUNE)) {
							Net.Instance.BuyMorale(res => {
								TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SUCCESS"), Message.Get("SUCCESS_TEXT"), null);
							});
						}
					}else if(popup.GetClickedButton() ==  "cancel_button" && bItemHaveCheck) {
						InventoryPopup.Open(InventoryTabs.INVENTORY_TAB_ITEM, "EFFECT002");
					}
				});
			}else{
				NoticePopup.Open(new NoticePopupData(1.0f, false, Message.Get("2824")), null);
			}
		});
	}
	
	// buy ap
	public static void BuyAp() {
		MsgLord lord = Net.Instance.GetLord();
		MsgVipPurchaseInfo buyInfo = lord.Vip_prices.Ap;
		
		bool bItemHaveCheck  = false;
		Net.Instance.GetInventory((MsgItemInventoryResponse inven) => {
			foreach(MsgItem item in inven.Items) {
				if(item.Type_effect == "EFFECT004") {
					bItemHaveCheck = true;
					break;
				}
			}
		
			if(buyInfo.Remain_chance > 0) {
				string buyMessage = Message.Get("BUY_AP_TEXT", buyInfo.Effect, buyInfo.Price, buyInfo.Remain_chance);
				ConfirmPopup.OpenMessage("4", buyMessage, "BUY", bItemHaveCheck ? "1312" : "CANCEL", popup => {
					if(popup.IsOk()) {
						if(Net.Instance.CheckResourceEnough(buyInfo.Price, NavigatorCondiType.RUNE)) {
							Net.Instance.BuyAp(res => {
								TitleMessagePopup.OpenTitleMessagePopup(Message.Get("SUCCESS"), Message.Get("SUCCESS_TEXT"), null);
							});
						}
					}else if(popup.GetClickedButton() ==  "cancel_button" && bItemHaveCheck) {
						InventoryPopup.Open(InventoryTabs.INVENTORY_TAB_ITEM, "EFFECT004");
					}
				});
			}else{
				NoticePopup.Open(new NoticePopupData(1.0f, false, Message.Get("2824")), null);
			}
		});
	}
	
	// buy attack chance
	public static void BuyAttackChance() {
		MsgLord lord = Net.Instance.GetLord();
	}
}
