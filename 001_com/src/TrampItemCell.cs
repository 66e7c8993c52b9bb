/*
 * Grid cell for one tramp shop item. A locked item shows only its unlock cost and unlock button,
 * and an unlocked one shows its name, icons, price and buy button, with the buy button set
 * inactive when the item is sold out. Both buttons ask the containing TrampShopPopup to buy.
 */
using UnityEngine;

public class TrampItemCell : valvanor.ngui.UIGridCell {
	public UILabel title;
	public UIButton infoButton;
	public UIButton buyButton;
	public valvanor.ngui.TexLoader itemTex;
	public valvanor.ngui.TexLoader costTex;
	public UILabel costValue;
	public GameObject unlockObj;
	public GameObject lockObj;
	public valvanor.ngui.TexLoader unlockCostTex;
	public UILabel unlockCost;
	public UIButton unlockButton;

	private MsgTrampShopItem item;
	
	protected override void InitCell(object val){
		item = val as MsgTrampShopItem;
		lockObj.SetActiveEx(item.Is_locked);
		unlockObj.SetActiveEx(!item.Is_locked);
		if(item.Is_locked){
			unlockCost.SetNumber(item.Cost.Need_count);
			unlockButton.SetCallback(OnBuyButton);
		}else{
			title.SetText(item.Item.Name);
			infoButton.SetCallback(OnInfoButton);
			itemTex.SetRewardIcon(item.Item);
			costTex.SetCostIcon(item.Cost);
			costValue.SetNumber(item.Cost.Need_count);
			buyButton.SetCallback(OnBuyButton);
			buyButton.SetButtonActive(!item.Is_sold_out);
		}
	}
	
	private void OnInfoButton(){
		ItemInfoPopup.Open(item.Item);
	}

	private void OnBuyButton(){
		// Locked and unlocked items share this purchase path, and the popup sends the item's slot
		// id.
		GetContainer<TrampShopPopup>().BuyTrampItem(item);
	}
}
