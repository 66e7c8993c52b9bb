/*
 * Shows shop-recommendation offers as grid cells inside a shop tab and runs their in-app purchase.
 * StoreSwayTab.GetContents fetches shop info and, while product_data is null, asks the platform
 * for local prices of the product ids that match the current market. SetContents then wraps each
 * "shop_recommendation" item in a SwayItemData carrying its looked-up price and hands the list to
 * runeGrid. Each StoreSwayCell loads its banner image, fills labels and an optional countdown, and
 * wires the buy button to OnBuyInAppSway. That method confirms, calls BuyRune and, for a
 * non-rebuyable offer, disables its group and refreshes the shop tab.
 */
using UnityEngine;
using System.Collections.Generic;
using input;
using input.ex;
using valvanor.ngui;
using com.evlalix.network;
using asset;
using asset.ex;
using core.ex;
using LitJson;

public class StoreSwayCell : UIGridCell
{
	/// <summary>
	/// Sent as the first entry of the extra list given to BuyRune in OnBuyInAppSway, ahead of the
	/// message serial and serial group.
	/// </summary>
	public const string FROM_SHOP_IAM = "iam_shop";

	public valvanor.ngui.TexLoader bg_icon ;
	public UISprite bg;
	public BuyButton buyButton;
	public UILabel price;
	public UILabel labelName;
	public UILabel labelDesc;
	public UILabel labelCnt;
	public UILabel labelLimitLv;
	public UILabel runeBonus;
	public TimerBar timerbar;
	public UILabel labelRound;
	// daily rune
	public UILabel runeDailyBonus;
	public UILabel runeDay;
	public UILabel timerRemain_daily;
	public UILabel dailyTitle;
	public UILabel dailyTitle2;
	public UILabel timer;
	public valvanor.scene.ObjSwitch bannerSwitch;
	public Information info;
	/// <summary>
	/// Set by InitCell and read by every other method of the cell, so none of them may run before
	/// InitCell.
	/// </summary>
	SwayItemData data;

	/// <summary>
	/// The reset steps (gray frame, hidden description, empty count, timer and level labels,
	/// "default" banner) run before SetDefaultBanner because that method can return early and leave
	/// them as the cell's final state.
	/// </summary>
	protected override void InitCell(object val) {
		data = val as SwayItemData;

		// Only the first image url is used, so Image_urls needs at least one entry; the texture is
		// assigned whenever the callback delivers it.
		WebCache.Cache.GetTexture(data.swayitem.Image_urls[0], (t) => {
			this.bg_icon.Target.mainTexture = t;
		}, 20000);

		buyButton.SetButtonActive (true);
			
		bg.spriteName = "frame_shop_gray";
		labelDesc.SetActiveEx (false);

		labelCnt.SetText (string.Empty);
		timer.SetText (string.Empty);
		labelLimitLv.SetText (string.Empty);

		bannerSwitch.Set (new object[]{ "default" });


		SetDefaultBanner (data.swayitem.Pack_item);

		price.maxLineCount = 1;
		price.SetText (data.price);

		// Without a cash item, the button is left active, but here it gets no price and no
		// purchase handler.
		if (data.swayitem.Cash_item != null) {
			buyButton.SetButtonEx (data.swayitem.Cash_item.Type, CostType.RUNE, data.swayitem.Cash_item.Price_usc, OnBuyInAppSway);
		}
	}


	/// <summary>
	/// Does anything only when the top of the input stack is a popup named "ShopPopup". It then
	/// calls InvalidateShop before refreshing that popup's active tab.
	/// </summary>
	public void refresh() {
		PopupBase popup = InputListenerStack.Instance.GetStackTop () as PopupBase;

		if (ObjectEx.IsNull (popup) == false && popup.name == "ShopPopup") {
			Net.Instance.InvalidateShop ();
			popup.tabs.GetActiveTab ().Refresh ();
		}
	}


	void SetDefaultBanner(MsgPackItem packItem) {
		// Unlimited items skip the timer. A limited item with End_time of 0 or less returns here,
		// before name, description and info are filled. With a positive End_time, the countdown's
		// completion calls refresh.
		if (!data.swayitem.Is_unlimit) {
			int endtimeT = data.swayitem.End_time;
			if (endtimeT > 0) {
				timer.SetActiveEx (true);

				timerbar.Init (new TimerData (endtimeT));
				timerbar.SetCompleteCallback (() => {
					refresh();
				});
			} else {
				return;
			}
		}

		labelName.SetText(data.swayitem.Title);
		labelDesc.SetText(data.swayitem.Desc);
		labelDesc.SetActiveEx (true);

		// A Rebuyable of 0 marks a one-time offer; message "6134" with argument "1" is shown in
		// yellow.
		if (data.swayitem.Rebuyable == 0) {
			labelCnt.SetText ("[F9ED0A]{0}[-]", Message.Get ("6134", "1"));
		}

		// runes package list
		string rewardName = string.Format("{0} {1}", packItem.Name, Message.Get("2802"));
		// Each reward ends with a newline; rewards A=5 and B=10 give "[DBE3AF]A[-] x
		// 5\n[DBE3AF]B[-] x 10\n".
		string rewardList = string.Empty;
		for(int j = 0; j < packItem.Items.Count; ++j) {
			MsgReward reward = packItem.Items.Get(j);
			rewardList += string.Format("[DBE3AF]{0}[-] x {1}\n", reward.Name, reward.Value);
		}
		// Only an Info exactly equal to the empty string falls back to the reward list; a null
		// Info is not equal to string.Empty and goes to info.Init as null.
		if (data.swayitem.Info == string.Empty) {
			info.Init (rewardName, rewardList);
		} else {
			info.Init (rewardName, data.swayitem.Info);
		}
	}

		

	/// <summary>
	/// A positive Daily_expires_left, or is_daily_end, disables the buy button. Rewards here are
	/// joined with commas and no trailing separator, so A=5 and B=10 give "[DBE3AF]A[-] x
	/// 5,[DBE3AF]B[-] x 10".
	/// </summary>
	void SetDailyBanner(MsgCashItem item) {	
		runeDailyBonus.SetText(Message.Get("3303", item.Rune_count));
		runeDay.SetText(Message.Get("3304", item.Daily_period));
		dailyTitle.SetText(Message.Get(item.Type));

		if(item.Daily_expires_left > 0) {
			timerRemain_daily.SetText(Message.Get("3305", item.Daily_expires_left));
			buyButton.SetButtonActive (false);
		} else if (data.is_daily_end) {
			buyButton.SetButtonActive (false);
			timerRemain_daily.SetText(Message.Get("3306"));
		} else {
			timerRemain_daily.SetText(string.Empty);
		}


		if(item.Daily_rewards != null) {
			string list = string.Empty;

			foreach(var reward in item.Daily_rewards)
			{
				if(list.Length > 0) {
					list += ",";
				}

				list += string.Format("[DBE3AF]{0}[-] x {1}", reward.Name, reward.Value);
			}
				
			dailyTitle2.SetText(Message.Get("2714", list));
		}
	}

	/// <summary>
	/// The level range is inclusive at both ends: with min 10 and max 20, level 20 proceeds and
	/// level 21 gets notice "6132". Cash types containing "DAILY" need one extra confirmation
	/// before OnBuyInApp.
	/// </summary>
	void OnBuyRune() {	
		int limit_lv = Net.Instance.GetLord().Villains_level;
		if (data.swayitem.Pack_item.Limit_lv_min <= limit_lv && data.swayitem.Pack_item.Limit_lv_max >= limit_lv) {
			if (data.swayitem.Cash_item.Type.Contains("DAILY")) {
				ConfirmPopup.OpenMessage ("4", Message.Get ("3322", data.swayitem.Pack_item.Name), "OK", (popup) => {
					if (popup.IsOk ()) {
						OnBuyInApp ();
					}
				});
			} else {
				OnBuyInApp ();
			}
		} else {
			NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("6132")));
		}
	}

	/// <summary>
	/// The confirmation text depends on whether the account is linked to the current provider.
	/// Failures show message "3264" followed by the error code in parentheses.
	/// </summary>
	void OnBuyInApp() {
		bool is_linked = (QUARIZA.Core.AccountInfo.IsLinked(QUARIZAEx.GetProvider()));
		ConfirmPopup.OpenMessage("4", is_linked ? "1886" : "1887", "OK", (popup) => {
			if(popup.IsOk()) {
				Net.Instance.BuyRune(MsgCashItemEx.GetProductId(data.swayitem.Cash_item), data.swayitem.Cash_item.Type, delegate(MsgItemDeliveryResponse res) {
					MessagePopup.OpenMessage(Message.Get("SUCCESS"), Message.Get("3281"), "OK",null);
				}, delegate(int c, string m, string mc) {
					string errMessage = string.Format("{0} ({1})", Message.Get("3264"), c);
					MessagePopup.OpenMessage("4", errMessage, "OK",null);
				},null);
			}
		});
	}

	void OnBuyInAppSway() {
		bool is_linked = (QUARIZA.Core.AccountInfo.IsLinked(QUARIZAEx.GetProvider()));
		ConfirmPopup.OpenMessage("4", is_linked ? "1886" : "1887", "OK", (popup) => {
			if(popup.IsOk()) {
				Net.Instance.BuyRune(MsgCashItemEx.GetProductId(data.swayitem.Cash_item), data.swayitem.Cash_item.Type, delegate(MsgItemDeliveryResponse res) {
					MessagePopup.OpenMessage(Message.Get("SUCCESS"), Message.Get("3281"), "OK",null);

					// Only after a successful purchase of a non-rebuyable offer is its serial
					// group disabled, followed by a shop refresh.
					if (data.swayitem.Rebuyable == 0) {
						Sway.disableAction (data.swayitem.Serial_grp);
						refresh ();
					}
				}, delegate(int c, string m, string mc) {
					string errMessage = string.Format("{0} ({1})", Message.Get("3264"), c);
					MessagePopup.OpenMessage("4", errMessage, "OK",null);
						
				}, new List<string>(){FROM_SHOP_IAM, data.msg_serial, data.msg_serial_grp});
			}
		});
	}
}


/// <summary>
/// Carries one offer into a cell. The tab always passes "CONSUMED" as type and false for
/// is_daily_end.
/// </summary>
class SwayItemData
{
	public string type;
	public string price;
	public bool is_daily_end;
	public string msg_serial;
	public string msg_serial_grp;
	public MsgSwayItem swayitem;

	public SwayItemData(MsgSwayItem inItem, string inType, string price, bool is_daily_end, string msg_serial, string msg_serial_grp)
	{
		this.swayitem = inItem;
		this.type = inType;
		this.price = price;
		this.is_daily_end = is_daily_end;
		this.msg_serial = msg_serial;
		this.msg_serial_grp = msg_serial_grp;
	}
}

[RequireComponent(typeof(ButtonHandler))]
public class StoreSwayTab : UITab
{
	public UIGridLayout runeGrid;
	public UIScrollView scroll;
	bool bResetPos;
	/// <summary>
	/// Null until the first OnProductComplete, which always assigns a new list, even on failure;
	/// later GetContents calls therefore skip the price query.
	/// </summary>
	List<ProductCodeData> product_data;
	MsgItemShopResponse data;

	protected override void Init() {
		// A lord change re-runs the tab's Refresh.
		RegisterEvent("lord.changed", RefreshItems);
	}

	void OnAdvertise() {
		if (data.Banners.IsNotEmpty()) {
			WebViewPopup.Open(new WebViewPopupData(false, false, true, data.Banners[0].Banner_url));
		}
	}

	void OnHelp() {
	}

	protected override void PreOpen() {
		// Makes only the first SetContents after opening reset the scroll position.
		bResetPos = true;
	}

	protected override void PostClose() {
	}
		
	public void RefreshItems(object o) {
		Refresh ();
	}

	/// <summary>
	/// On the first load, the content callback waits for the platform price reply, with
	/// NetSyncBlocker shown during the wait; after that it fires right after the shop info arrives.
	/// </summary>
	protected override void GetContents(object seed, System.Action callback) {
		Net.Instance.GetShopInfo(delegate(MsgItemShopResponse r) {
			data = r;
			if (product_data == null) {
				List<string> product_code = new List<string>();
				foreach(var sv_info in data.Sway_items)
				{
					if (sv_info.Cash_item != null) {
						foreach(var m_info in sv_info.Cash_item.Market_infos) {
							// Only market entries whose id equals the current market contribute
							// product ids.
							if (QUARIZAEx.GetMarketId() == m_info.Market_id) {
								product_code.Add(m_info.Product_id);
							}
						}
					}
				}
				NetSyncBlocker.ShowDP(this);
				QUARIZA.Core.Products(product_code.ToArray(), (rdata)=> {
					NetSyncBlocker.Hide(this);
					OnProductComplete(rdata);
					callback();
				});
			}
			else {
				callback ();
			}
		});
	}



	protected override void SetContents() {
		//store position
		List<SwayItemData> swayData = new List<SwayItemData>();
		foreach (var item in data.Sway_items) {

			if (!item.Location.EqualsEx ("shop_recommendation")) {
				continue;
			} else {
				SwayItemData newData = new SwayItemData(item, "CONSUMED".ToString(), GetPrice(item.Cash_item), false, item.Serial, item.Serial_grp);
				swayData.Add (newData);

				// One "iam_imp" event is sent per recommended item while the container's
				// IsLoggedInRecommend is false.
				if (!GetContainer<ShopPopup> ().IsLoggedInRecommend) {
					Dictionary<string, string> optional = Net.Instance.setAndGetSwayParam ();
					optional.Add ("position", "shop_recommendation");
					optional.Add ("imp", "shop");
					optional.Add ("serial", item.Serial);
					optional.Add ("serial_grp", item.Serial_grp);
					Sway.trackEvent ("iam_imp", optional);
				}
					
			}
		}
		// Set when the response has any sway items, whatever their location.
		if (data.Sway_items.Count > 0) {
			GetContainer<ShopPopup> ().IsLoggedInSway = true;
		}
		runeGrid.SetModel (this, swayData);

		if (bResetPos) {
			scroll.ResetPosition ();
			bResetPos = false;
		}
	}

	/// <summary>
	/// True as soon as any daily cash item still has a positive Daily_expires_left; false for an
	/// empty list.
	/// </summary>
	private bool IsDailySoldOut() {
		foreach(MsgCashItem item in data.Daily_cash_items) {
			if(item.Daily_expires_left > 0) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A successful result is parsed as a JSON object keyed by product id, each value holding a
	/// "price" string passed through GetPriceVAT. In the editor, a failed query adds one fixed
	/// entry instead of showing the error.
	/// </summary>
	void OnProductComplete(QUARIZA.Result r) {
		log.Debug("QUARIZA result start");
		product_data = new List<ProductCodeData>();
		if (r.status == QUARIZA.ResultStatus.SUCCESS) {
			JsonData dic = JsonMapper.ToObject (r.data);
			if (dic != null) {
				foreach (string i_key in dic.Keys) {
					ProductCodeData new_data = new ProductCodeData ();
					new_data.product_id = i_key;
					new_data.price = ProductCode.GetPriceVAT ((string)dic [i_key] ["price"]);
					product_data.Add (new_data);
					log.Debug ("{0} ----------- {1}", i_key, new_data.price);
				}
			} else {
				MessagePopup.OpenMessage("4", "No Product", "OK",null);
			}
		} else {
			if (Platform.isEditor) {
				ProductCodeData new_data = new ProductCodeData ();
				new_data.product_id = "yv_as_1";
				new_data.price = "1.09";
				product_data.Add (new_data);
			} else {
				MessagePopup.OpenMessage("4", r.message, "OK",null);
			}
		}
		log.Debug("QUARIZA result end");
	}

	/// <summary>
	/// Returns the first cached price whose product id matches a current-market entry. A null item,
	/// no matching market, null product_data or no matching id all yield the literal "price".
	/// </summary>
	string GetPrice(MsgCashItem item) {
		if (item != null) {
			foreach (var m_info in item.Market_infos) {
				if (QUARIZAEx.GetMarketId () == m_info.Market_id && product_data != null) {
					foreach (var i_info in product_data) {
						if (i_info.product_id == m_info.Product_id) {
							return i_info.price;
						}
					}
				}
			}
		}
		return "price";
	}
}
