/*
 * Shows one RUNE-priced pack in a grid cell and handles its purchase. InitCell fills the icon,
 * texts, the sale timer, any limited-event counter and a reward list for the info panel. OnBuyPack
 * checks the RUNE balance, confirms with the user, buys the pack by type and shows a notice.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.log;
using valvanor.type;
using com.evlalix.network;

public class StorePackCell : UIGridCell
{
	public TexLoader icon;
	public UILabel title;
	public UILabel desc;
	public UILabel eventDesc;
	public BuyButton button;
	public Information info;
	public TimerBar time;
	public GameObject box;

	MsgPackItem packItem;
	string itemType;
	string itemName;

	protected override void InitCell(object val)
	{
		StorePackCellData item = val as StorePackCellData;
		
		packItem = item.item;
		
		icon.SetTexShop(item.item.Icon_id);
		
		itemType = packItem.Type;
		itemName = packItem.Name;
		
		desc.SetText(packItem.Desc);
		button.SetButtonEx(item.item.Type, CostType.RUNE, packItem.Price, OnBuyPack);

		eventDesc.SetText(string.Empty);
		box.SetActiveEx(false);

		// The timer and event text appear only while the sale has time left. Otherwise both stay
		// cleared.
		if(packItem.Sale_expires_in > 0)
		{
			time.Init(new TimerData(packItem.Sale_expires_in), string.Empty);
			if(item.bEvent)
			{
				box.SetActiveEx(true);
				// Shows the purchases left. For example, a limit of 3 with 1 bought shows 2.
				eventDesc.SetText("({0} {1})", Message.Get("ROUND", packItem.Buy_limit - packItem.Buy_count), Message.Get("BUY_POSSIBLE"));
			}
			else
			{
				eventDesc.SetText(string.Empty);
			}
		}

		title.SetText(itemName);

		string titleText = string.Format("{0} {1}", itemName, Message.Get("2802"));
		string contents = string.Empty;
		for (int i = 0; i < packItem.Items.Count; i++)
		{
			MsgReward rewardApi = packItem.Items.Get(i);
			contents += string.Format("[DBE3AF]{0}[-] x {1}\n", rewardApi.Name, rewardApi.Value);
		}
		info.Init(titleText, contents);
	}

	[NoObfuscate]
	public void OnBuyPack()
	{
		if(packItem != null)
		{
			if(Net.Instance.CheckResourceEnough(packItem.Price, NavigatorCondiType.RUNE))
			{
				ShopPopup.ConfirmBuy(packItem.Name, "RUNE", packItem.Price, () => {
					// The purchase uses the type that InitCell stored.
					Net.Instance.BuyPack(itemType, (res) => {
						NoticePopup.Open(new NoticePopupData(1f, false, string.Format("{0}: {1}", Message.Get("1311"), packItem.Name)), 
							(confirmPopup) => {
						});
					});
				});
			}
		}
		else
		{
			Assert.Fail(this, "No item data");
		}
	}
}
