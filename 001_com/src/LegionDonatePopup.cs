/*
 * Donation popup for one legion seal with three amount buttons. The seal's Seal_id picks a column
 * of the static tables: SEAL_ESSENCE_OF_VILLAINS uses index 2, SEAL_GOLD index 0 and any other
 * seal index 1, for both the button labels and the amount sent. Each button checks the player's
 * essence, gold or food, and sends the donation through LegionDonateTab.LegionDonate when there is
 * enough. Either way it tracks a success or failure analytics event. The player's current gold,
 * food and essence are shown and refreshed on lord.changed.
 */
using UnityEngine;
using com.evlalix.network;
using System;
using System.Collections.Generic;
using LitJson;
using valvanor.ngui;
using valvanor.scene;

public class LegionDonatePopup : PopupBase {
	public const string BUY_BUTTON_1 = "buy_btn_1";
	public const string BUY_BUTTON_2 = "buy_btn_2";
	public const string BUY_BUTTON_3 = "buy_btn_3";

	public UILabel labelTitle;
	public UILabel labelTitle2;
	public UILabel labelDesc; 
	public ObjSwitch icon_switch;
	public UILabel labelGold_lord;
	public UILabel labelFood_lord;
	public UILabel labelGem_lord;
	
	public UILabel btn_text_1;
	public UILabel btn_text_2;
	public UILabel btn_text_3;
	
	public UILabel btn_desc_1;
	public UILabel btn_desc_2;
	public UILabel btn_desc_3;
	
	public TexLoader btn_tex_1;
	public TexLoader btn_tex_2;
	public TexLoader btn_tex_3;

	private MsgItem item;
	private MsgLegionSeal seal;

	/// 구입 수 (1000, 10000, 100000)
	public static int[] buy_count = {1, 10, 100};
	/// 가격 당 Value 
	public static  int[] value_count = {1000, 1000, 1};
	/// 공헌도 량
	public static  int[] donate_count = {1, 1, 10};

	protected override void Init(UIWindow window) {
		window.AddCallback(BUY_BUTTON_1, OnDonate1);
		window.AddCallback(BUY_BUTTON_2, OnDonate2);
		window.AddCallback(BUY_BUTTON_3, OnDonate3);
		
		RegisterEvent("lord.changed", Refresh);
	}

	protected override void PreOpen() {
	}

	protected override void PostClose() {
	}
	
	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	protected override void GetContents(object seed, Action callback) {
		seal = seed as MsgLegionSeal;

		// Only the essence seal needs the inventory loaded before contents are set; other seals
		// continue at once.
		if(seal.Seal_id == "SEAL_ESSENCE_OF_VILLAINS") {
			Net.Instance.GetInventory((MsgItemInventoryResponse inven) => {
				item = inven.GetItem(ItemId.ESSENCE_OF_VILLAINS);
				callback.Invoke();
			});
		} else {
			callback.Invoke();
		}
	}

	protected override void SetContents() {
		icon_switch.Set(seal.Seal_id);

		labelTitle.SetText("{0} {1}", seal.Name, Message.Get("2243"));
		labelTitle2.SetText("{0} {1}", seal.Name, Message.Get("2243"));
		btn_tex_1.SetCostIcon(seal.Cost);
		btn_tex_2.SetCostIcon(seal.Cost);
		btn_tex_3.SetCostIcon(seal.Cost);

		if(seal.Seal_id == "SEAL_ESSENCE_OF_VILLAINS") {
			SetSealValue(2);
			labelDesc.SetText(Message.Get("4942", value_count[2], seal.Name, donate_count[2]));
		}else if(seal.Seal_id == "SEAL_GOLD") {
			SetSealValue(0);
			labelDesc.SetText(Message.Get("4942", value_count[0], seal.Name, donate_count[0]));
		}else {
			SetSealValue(1);
			labelDesc.SetText(Message.Get("4942", value_count[1], seal.Name, donate_count[1]));
		}
		
		MsgLord lord = Net.Instance.GetLord();
		labelGold_lord.SetNumber(lord.Gold);
		labelFood_lord.SetNumber(lord.Food);
		// Essence is read from a fresh inventory fetch, counting a missing item as 0, so its label
		// may fill after the rest.
		Net.Instance.GetInventory((MsgItemInventoryResponse inven) => {
			int amount = 0;
			MsgItem essence = inven.GetItem(ItemId.ESSENCE_OF_VILLAINS);
			if(essence != null) {
				amount = essence.Count;
				}
			labelGem_lord.SetNumber(amount);
		});
	}
	
	/// <summary>
	/// Button n shows buy_count[n] times value_count[num] and a gain of buy_count[n] times
	/// donate_count[num]; for gold (num 0) the labels read 1000, 10000, 100000 with +1, +10, +100,
	/// and for essence (num 2) they read 1, 10, 100 with +10, +100, +1000.
	/// </summary>
	private void SetSealValue(int num) {
		btn_text_1.SetNumber(buy_count[0] * value_count[num]);
		btn_text_2.SetNumber(buy_count[1] * value_count[num]);
		btn_text_3.SetNumber(buy_count[2] * value_count[num]);

		btn_desc_1.SetText("+{0} {1}", buy_count[0] * donate_count[num], Message.Get("1533"));
		btn_desc_2.SetText("+{0} {1}", buy_count[1] * donate_count[num], Message.Get("1533"));
		btn_desc_3.SetText("+{0} {1}", buy_count[2] * donate_count[num], Message.Get("1533"));
	}
	
	private void donate(int num) {
		int v = 0;
		if(seal.Seal_id == "SEAL_ESSENCE_OF_VILLAINS") {
			v = value_count[2];
		} else if (seal.Seal_id == "SEAL_GOLD") {
			v = value_count[0];
		} else {
			v = value_count[1];
		}

		// The amount sent is the buy count times the unit value, e.g. the second button on a food
		// seal gives 10 * 1000 = 10000.
		int number = buy_count[num] * v;
		bool is_enough = false;
		Dictionary<string, string> param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam ());
		param.Add ("gld_name", Net.Instance.GetMyLegion().Name);
		param.Add ("gld_serial", Net.Instance.GetMyLegion ().Id);
		param.Add ("gld_lv", Net.Instance.GetMyLegion ().Level.ToString ());
		param.Add ("gld_exp", Net.Instance.GetMyLegion ().Exp.ToString ());
		NavigatorCondiType type = NavigatorCondiType.GOLD;
		// Essence is checked against a fresh inventory fetch and the outcome is decided in its
		// callback; within this method only this path opens message 2716 on a shortage.
		if(seal.Seal_id == "SEAL_ESSENCE_OF_VILLAINS") {
			Net.Instance.GetInventory((MsgItemInventoryResponse inven) => {
				int amount = 0;
				MsgItem essence = inven.GetItem(ItemId.ESSENCE_OF_VILLAINS);
				if(essence != null) {
					amount = essence.Count;
				}
				if(amount >= number) {
					LegionDonateTab.LegionDonate(seal.Seal_id, number);
					param.Add ("ch_gld_essence", number.ToString ());
					param.Add ("ch_gld_gold", "0");
					param.Add ("ch_gld_food", "0");
					Sway.trackEvent ("gld_donate", param);
				} else {
					// The shortfall is tracked as needed minus held, e.g. 100 needed with 30 held
					// logs essence_lack 70.
					param.Add ("essence_lack", (number-amount).ToString ());
					param.Add ("gold_lack", "0");
					param.Add ("food_lack", "0");
					Sway.trackEvent ("gld_donate_fail", param);
					MessagePopup.OpenMessage("SYSTEM", "2716", "OK");
				}
			});
			return;
		} else if(seal.Seal_id == "SEAL_GOLD") {
			if(Net.Instance.CheckResourceEnough(number, NavigatorCondiType.GOLD, null)) {
				LegionDonateTab.LegionDonate(seal.Seal_id, number);
				param.Add ("ch_gld_essence", "0");
				param.Add ("ch_gld_gold", number.ToString ());
				param.Add ("ch_gld_food", "0");
				// gld_gold logs seal.Count plus number, the seal's count with this donation added.
				param.Add ("gld_gold", (seal.Count+number).ToString ());
				Sway.trackEvent ("gld_donate", param);
			} else {
				param.Add ("essence_lack", "0");
				// On a shortfall gold_lack is number minus the lord's gold, and gld_gold logs the
				// unchanged seal count.
				param.Add ("gold_lack", (number - Net.Instance.GetLord ().Gold).ToString ());
				param.Add ("gld_gold", (seal.Count).ToString ());
				param.Add ("food_lack", "0");
				Sway.trackEvent ("gld_donate_fail", param);
			}
		} else if(Net.Instance.CheckResourceEnough(number, NavigatorCondiType.FOOD, null)){
			LegionDonateTab.LegionDonate(seal.Seal_id, number);
			param.Add ("ch_gld_essence", "0");
			param.Add ("ch_gld_gold", "0");
			param.Add ("ch_gld_food", number.ToString ());
			param.Add ("gld_food", (seal.Count+number).ToString ());
			Sway.trackEvent ("gld_donate", param);
		}else {
			param.Add ("essence_lack", "0");
			param.Add ("gold_lack", "0");
			param.Add ("food_lack", (number - Net.Instance.GetLord ().Food).ToString ());
			param.Add ("gld_food", (seal.Count).ToString ());
			Sway.trackEvent ("gld_donate_fail", param);
		}
	}
	
	/// <summary>
	/// Buttons 1 to 3 map to buy_count indices 0 to 2.
	/// </summary>
	private void OnDonate1() {
		donate(0);
	}
	
	private void OnDonate2() {
		donate(1);
	}
	
	private void OnDonate3() {
		donate(2);
	}

	public static void Open(MsgLegionSeal seal, Action<LegionDonatePopup> callback = null) {
		PopupManager.Open<LegionDonatePopup>(seal, callback);
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
}
