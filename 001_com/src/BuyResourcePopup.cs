/*
 * Lets the player top up a resource: AP, morale, attack chances, guild experience or task time.
 * GetContents fetches the inventory and stores the seed. SetContents sets labels and icon, the
 * rune purchase row, and a sorted grid of owned items whose effect matches the type. The rune
 * button either buys the resource through a confirm popup and redraws, or, for time reduction,
 * spends runes to finish the seeded hero task.
 */
using valvanor.ngui;
using System;
using System.Collections.Generic;
using com.evlalix.network;
using UnityEngine.UI;
using UnityEngine;
using valvanor.log;
using valvanor.scene;
public class BuyResourcePopup : PopupBase {
	private const string RUNE_BUTTON = "rune_btn";
	public UILabel windowTitle;
	public UIGridLayout invenGrid;
	public TexLoader runeTex;
	public UILabel cellTitle;
	public UILabel runePrice;
	public UILabel runeRemainCount;
	public ObjSwitch obj_grid;
	public GameObject obj_mes_not;
	public GameObject shop_cell;
	public GameObject grid_layout;
	public UIButton viewAdsBtn;
	public UILabel SkipText;
	public UITexture btn_icon;
	const string AP_ICON_URL = "${CDN}/res/ui/icon/icon_ap.png";
	const string MORALE_ICON_URL = "${CDN}/res/ui/icon/icon_sword_on.png";
	const string ATTACK_ICON_URL = "${CDN}/res/ui/icon/icon_battlecnt.png";
	const string DEVELOP_ICON_URL = "${CDN}/res/ui/icon/icon_diamond.png";
	
	List<MsgItem> allItems;
	NavigatorCondiType resType;
	MsgVipPurchaseInfo buyInfo;
	string buyMsgName;
	string effectType;

	BuyResourcePopupData data;

	protected override void Init(UIWindow window) {
		viewAdsBtn.SetCallback(OnViewAds);
		window.SetCallback(RUNE_BUTTON, OnByRuneButton);
	}

	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}
	protected override void PostClose() {}
	protected override void SetContentsLazy() {}
	protected override void OnFocusImpl(bool focus, object triggerObj) { }

	protected override void GetContents(object seed, Action callback) {
		Net.Instance.GetInventory(inven => {
			// The seed is read inside the inventory reply, so data and resType are set only once
			// the server answers.
			data = seed as BuyResourcePopupData;
			resType = data.resType;
			allItems = inven.Items;
			callback.Call();
		});
	}
	
	protected override void SetContents() {
		// The purchase handler is restored on every redraw because the TIME_REDUCE branch replaces
		// it with the skip handler.
		window.SetCallback(RUNE_BUTTON, OnByRuneButton);
		// Visibility is reset to defaults first, since TIME_REDUCE hides several of these objects
		// and SetContents runs again after a purchase.
		runeRemainCount.SetActiveEx (true);
		SkipText.SetActiveEx (false);
		btn_icon.SetActiveEx (true);
		obj_mes_not.SetActiveEx (false);
		runePrice.SetActiveEx (true);
		cellTitle.SetText (Message.Get ("1311"));
		// Each branch sets the titles, icon and the item effect used to filter the inventory. Only
		// AP and morale read VIP price info from the lord; every other type leaves buyInfo null.
		if (resType == NavigatorCondiType.AP) {
			cellTitle.SetText (Message.Get ("3309"));
			buyMsgName = "BUY_AP_TEXT";
			windowTitle.SetText (Message.Get ("2932"));
			runeTex.Load (AP_ICON_URL);
			effectType = "EFFECT004";
			buyInfo = Net.Instance.GetLord ().Vip_prices.Ap;
		} else if (resType == NavigatorCondiType.MORALE) {
			buyMsgName = "BUY_MORALE_TEXT";
			windowTitle.SetText (Message.Get ("2934"));
			runeTex.Load (MORALE_ICON_URL);
			effectType = "EFFECT002";
			buyInfo = Net.Instance.GetLord ().Vip_prices.Morale;
			cellTitle.SetText (Message.Get ("3310"));
		} else if (resType == NavigatorCondiType.ATTACK_CHANCE) {
			buyMsgName = Message.Get ("2727");
			windowTitle.SetText (Message.Get ("2935"));
			runeTex.Load (ATTACK_ICON_URL);
			effectType = null;
			buyInfo = null;
		} else if (resType == NavigatorCondiType.GUILDEXP) {
			windowTitle.SetText (Message.Get ("4941"));
			effectType = "GUILD_EXP";
			buyInfo = null;
		} else if(resType == NavigatorCondiType.TIME_REDUCE) {
			// Time reduction reroutes the rune button to the skip handler, forces the button
			// active and swaps the price and counter for a skip label.
			window.SetCallback(RUNE_BUTTON, OnByRuneSkipButton);
			cellTitle.SetText (Message.Get ("2025"));
			windowTitle.SetText (Message.Get ("1342"));
			runeTex.Load (DEVELOP_ICON_URL);
			effectType = "TIME_REDUCE";
			obj_grid.Set ("buyinfo");
			GetButton(RUNE_BUTTON).SetButtonActive(true);
			btn_icon.SetActiveEx (false);
			runePrice.SetActiveEx (false);
			SkipText.SetText (Message.Get ("2025"));
			SkipText.SetActiveEx (true);
			runeRemainCount.SetActiveEx (false);
			buyInfo = null;
		} else {
			buyInfo = null;
			Assert.Fail (this, "Exceptioin BuyResources Type");
			GetComponentsInChildren<UIScrollView>()[0].gameObject.SetActiveEx(false);
		}
		// With price info, the row shows the price and remaining purchases, green above zero and
		// red at zero. The button is enabled only while purchases remain; for example,
		// Remain_chance 0 gives a red 0 and a disabled button. Without price info the row switches
		// to "none", except for TIME_REDUCE.
		if (buyInfo != null && resType != NavigatorCondiType.AP) {
			obj_grid.Set ("buyinfo");
			runePrice.SetNumber (buyInfo.Price);
			runeRemainCount.supportEncoding = true;
			string ch_remain_color = buyInfo.Remain_chance > 0 ? "{0} : [00FF00]{1}[-]" : "{0} : [FF0000]{1}[-]";
			runeRemainCount.SetText (string.Format (ch_remain_color, Message.Get ("2238"), buyInfo.Remain_chance));
			GetButton (RUNE_BUTTON).SetButtonActive (buyInfo.Remain_chance > 0);
		} else if (buyInfo != null && resType == NavigatorCondiType.AP) {
			obj_grid.Set ("buyinfo");
			runePrice.SetNumber (buyInfo.Price);
			runeRemainCount.supportEncoding = true;
			string ch_remain_color = buyInfo.Remain_chance > 0 ? "{0} : [00FF00]{1}[-]" : "{0} : [FF0000]{1}[-]";
			runeRemainCount.SetText (string.Format (ch_remain_color, Message.Get ("2238"), buyInfo.Remain_chance));
			GetButton (RUNE_BUTTON).SetButtonActive (buyInfo.Remain_chance > 0);
		}
		else if (resType != NavigatorCondiType.TIME_REDUCE) 
		{
			obj_grid.Set ("none");
		}
		// Matching items fill the grid, and only TIME_REDUCE items carry the seeded task. When
		// there is no price info, no matching item and the type is not TIME_REDUCE, obj_mes_not is
		// shown.
		if(effectType != null) {
			var sortList = new List<BuyResourceCellData>();
			foreach(MsgItem item in allItems) {
				if(item.Type_effect == effectType) {
					if(item.Type_effect == "TIME_REDUCE") {
						sortList.Add(new BuyResourceCellData(item, data.taskInstance));
					} else {
						sortList.Add(new BuyResourceCellData(item, null));
					}
				}
			}
			// Sorts ascending by Showing_order. For example, orders 3 and 7 compare as -4, so 3
			// comes first.
			sortList.Sort((a, b) => { return a.item.Showing_order - b.item.Showing_order; });
			invenGrid.SetModel(this, sortList);
			if(buyInfo == null && sortList.Count == 0 && resType != NavigatorCondiType.TIME_REDUCE) {
				obj_mes_not.SetActiveEx (true);
			}
		}
	}
	void OnViewAds() {
	}


	public static void Open(NavigatorCondiType resType, Action<BuyResourcePopup> callback=null) {
		PopupManager.Open<BuyResourcePopup>(new BuyResourcePopupData(resType), callback);
	}

	public static void Open(NavigatorCondiType resType, HeroTask taskInstance, Action<BuyResourcePopup> callback=null) {
		PopupManager.Open<BuyResourcePopup>(new BuyResourcePopupData(resType, taskInstance), callback);
	}

	void OnByRuneButton() {
		// The purchase goes ahead only if CheckResourceEnough reports enough runes for the price.
		if (Net.Instance.CheckResourceEnough (buyInfo.Price, NavigatorCondiType.RUNE)) {
			string message = Message.Get (buyMsgName, buyInfo.Effect, buyInfo.Price, buyInfo.Remain_chance);
			ConfirmPopup.OpenMessage ("1311", message, "BUY", "CANCEL", popup => {
				if(popup.IsOk()) {
					// After a successful purchase, a success message is shown and SetContents runs
					// again, re-reading the price info from the lord.
					Action callback = () => {
						TitleMessagePopup.OpenTitleMessagePopup (Message.Get ("SUCCESS"), Message.Get ("SUCCESS_TEXT"));
						SetContents();
					};
					if (resType == NavigatorCondiType.AP) {
						Net.Instance.BuyAp (res => {
							callback();
						});
					} else if (resType == NavigatorCondiType.MORALE) {
						Net.Instance.BuyMorale (res => {
							callback ();
						});
					} else if (resType == NavigatorCondiType.ATTACK_CHANCE) {
						Net.Instance.BuyArena (res => {
							callback ();
						});
					} else {
						Assert.Fail (this, "Exceptioin BuyResources Type");
					}
				}
			});
		}
	}

	void OnByRuneSkipButton(){
		// The skip cost comes from the task's timer. On confirmation with enough runes, DEVELOP
		// and PERSUADE tasks send a tracking event, then the task's complete action runs and the
		// popup closes.
		int needRune = LocalTime.GetTaskTimer (this.data.taskInstance.GetTask ()).GetSkipRune();
		SkipPopup.Open (needRune, p => {
			if(p.IsOk() && Net.Instance.CheckResourceEnough(needRune, NavigatorCondiType.RUNE)) {
				MsgTask task = this.data.taskInstance.GetTask();
				if(task.Type_task == "DEVELOP") {
					Dictionary<string, string> trackParams = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
					trackParams["ch_cash1"] = (-needRune).ToString();
					trackParams.Add("target_building", task.Target_id);
					global::MsgBuilding building = Net.Instance.GetBuilding(EnumClass<BuildingId>.Parse(task.Target_id));
					trackParams.Add("target_building_lv", building.Level.ToString());
					Sway.trackEvent("building_up_reduce", trackParams);
				}else if(task.Type_task == "PERSUADE") {
					Dictionary<string, string> trackParams = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
					trackParams["ch_cash1"] = (-needRune).ToString();
					List<LitJson.JsonData> villains = new List<LitJson.JsonData>();
					LitJson.JsonData tribe = new LitJson.JsonData();
					tribe["name"] = new LitJson.JsonData(string.Empty);
					// The id is the second dot-separated segment of Target_id, so Target_id needs
					// at least one dot.
					tribe["id"] = new LitJson.JsonData(task.Target_id.Split('.')[1]);
					tribe["lv"] = new LitJson.JsonData(string.Empty);
					tribe["star"] = new LitJson.JsonData(string.Empty);
					tribe["type"] = new LitJson.JsonData(string.Empty);
					villains.Add(tribe);
					trackParams.Add("target_villain", LitJson.JsonMapper.ToJson(villains));
					Sway.trackEvent("persuade_reduce", trackParams);
				}
				this.data.taskInstance.OnCompleteButton();
				Close ();
			}
		});
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
}

public class BuyResourcePopupData {
	public NavigatorCondiType resType;
	public HeroTask taskInstance;

	public BuyResourcePopupData(NavigatorCondiType type) {
		this.resType = type;
	}
	public BuyResourcePopupData(NavigatorCondiType type, HeroTask Task) {
		this.resType = type;
		this.taskInstance = Task;
	}
}
