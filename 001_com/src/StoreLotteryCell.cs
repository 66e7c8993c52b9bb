/*
 * Shows one summon pick in a grid cell and drives its purchase. InitCell gets an index into the
 * shop response's Picks. SetCell fetches the shop info and then the inventory, and uses them to
 * set the frame, texts, mileage and button look. A buy press goes through OnBuyItem, which checks
 * for a ticket, a free pick or enough currency and then capacity, and then runs _BuyItem, which
 * calls BuyHero and logs a tracking event. Shop and consume change events re-run Refresh while the
 * cell is enabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using LitJson;
using valvanor.ngui;
using valvanor.log;
using valvanor.scene;
using com.evlalix.network;

public class StoreLotteryCell : UIGridCell
{
	public UILabel labelTitle;
	public UISprite bg;
	public TexLoader icon;
	public TexLoader btnIcon;
	public UILabel mileage;
	public BuyButton button;
	public UIButton btnInfo;
	public UILabel label;
	public UILabel label_sale;
	public UILabel label_ori;
	public UILabel label_sale_desc;
	public UILabel label_desc;
	public UILabel label_pick_cnt;
	public GameObject obj_vip;
	public GameObject obj_box;
	public GameObject obj_ten;
	
	/// <summary>
	/// An index into res.Picks, which StoreLotteryTab gives as 0 to Count-1.
	/// </summary>
	int itemIndex;
	MsgPick item;
	/// <summary>
	/// Holds the owned ticket for this pick, or null. It is set by the inventory callback, and
	/// OnBuyItem reads it.
	/// </summary>
	MsgItem ticket;

	public ObjSwitch btn_img_switch;
	public TimerBar timer;
	public UILabel labelTimer;
	public GameObject obj_mileage_box;

	protected override void InitCell(object val)
	{
		// The value must be a boxed int, or this cast throws.
		itemIndex = (int)val;
		
		button.SetButton(0, OnBuyItem);
		btnInfo.SetCallback(OnInfo);

		SetCell();
	}

	void SetCell()
	{
		btnInfo.gameObject.SetActive(true);
		obj_box.SetActiveEx(false);
		obj_ten.SetActiveEx(false);

		Net.Instance.GetShopInfo((res) =>
		{
			// The shop callback can arrive after the cell has been destroyed. A destroyed Unity
			// object compares equal to null, so the method stops here.
			if(bg == null) // Already Destory
				return;

			item = res.Picks[itemIndex];

			icon.SetShopIcon(item.Type_pick);
			button.SetButtonLabel(item.Type_pick);
			btnInfo.gameObject.SetActive(item.__isset.card_id_list);

			// The frame starts gray. Pick types DENMA and EQUIP, and any type containing PREMIUM,
			// switch it to gold.
			bg.spriteName = "frame_shop_gray";
			if(item.Type_pick == "DENMA"){
				bg.spriteName = "frame_shop_gold";
			}
			else if(item.Type_pick.IndexOf("PREMIUM") != -1)
			{
				bg.spriteName = "frame_shop_gold";
			}
			else if(item.Type_pick == "EQUIP")
			{
				bg.spriteName = "frame_shop_gold";
			}

			labelTitle.SetText("{0}", item.Desc_title);
			label_desc.SetText(item.Desc_body);
			obj_box.SetActiveEx(true);
			labelTimer.SetText(string.Empty);

			if(item.Need_mileage > 0)
			{
				// The yellow markup colors the current mileage. For example, 40 of 100 shows "40 /
				// 100".
				mileage.SetText(item.Need_mileage > 0 ? string.Format("[ffff00]{0}[-] / {1}", item.Pick_mileage, item.Need_mileage) : null);
				obj_mileage_box.SetActiveEx(true);
			}
			else
			{
				mileage.SetText(string.Empty);
				obj_mileage_box.SetActiveEx(false);
			}
			
			obj_vip.SetActiveEx(item.Has_pil_bonus);
			if(item.Pick_count > 1)
			{
				obj_box.SetActiveEx(true);
				obj_ten.SetActiveEx(true);
				// Shows the count as bonus form. For example, a Pick_count of 11 shows "10+1".
				label_pick_cnt.SetText("{0}+{1}", item.Pick_count - 1, 1);
			}
			else if(item.Type_pick == "PREMIUM_PLATINUM"){
				obj_box.SetActiveEx(true);
			}
			
			Net.Instance.GetInventory((inven) => {
				// The same destroyed-object guard as above, now for the nested inventory callback.
				if(label == null) // Already Destory
					return;

				ticket = inven.GetItem(item.Ticket_id);
				// The switch state is chosen in priority order. REWARD comes first. For RUNE costs
				// the order is an owned ticket, then an event price, then the plain rune price.
				// FOOD and GOLD follow. Other cost types leave the switch unchanged.
				if(item.Status == "REWARD")
				{
					btn_img_switch.Set("none");
				}
				else if(item.Type_cost == "RUNE")
				{
					MsgPick eventApi = GetEventPick(item);

					if(ticket != null && ticket.Count > 0)
					{
						btn_img_switch.Set("ticket");
						btnIcon.SetConsumeIcon(ticket.Type);
						label.SetText("{0}: {1}", Message.Get("HAVE"), ticket.Count);
					}
					else if(eventApi != null)
					{
						btn_img_switch.Set("rune_event");
						// Shows the event price next to the regular price.
						label_sale.SetPlainNumber(eventApi.Need_cost);
						label_ori.SetPlainNumber(item.Need_cost);
						if(eventApi.__isset.remain_event_count) 
						{
							labelTimer.SetText(Message.Get("5925", eventApi.Remain_event_count));
						}
					}
					else
					{
						btn_img_switch.Set("rune");
						label.SetPlainNumber(item.Need_cost);
					}
				}
				else if(item.Type_cost == "FOOD")
				{
					btn_img_switch.Set("food");
					label.SetPlainNumber(item.Need_cost);
				}
				else if(item.Type_cost == "GOLD")
				{
					btn_img_switch.Set("gold");
					label.SetPlainNumber(item.Need_cost);
				}
				
				// This block runs last, so a free pick that remains overrides any state set above.
				// With none left, it shows the time until the reset.
				if(item.__isset.free_pick_resets_at)
				{
					if(item.Remain_free_pick_count > 0)
					{
						btn_img_switch.Set("free");
					}
					else
					{
						GameEx.SetTimeLeftReadable(labelTimer, item.Free_pick_resets_at);
						labelTimer.SetText(Message.Get("5924", labelTimer.text));
					}
				}
			});
		});
	}

	void OnEnable()
	{
		// Registered in OnEnable and removed in OnDisable, so a disabled cell gets no refreshes.
		EventComponent.RegisterListener("shop.changed", Refresh);
		EventComponent.RegisterListener("consume.changed", Refresh);
	}

	void OnDisable()
	{
		EventComponent.DeregisterListener("shop.changed", Refresh);
		EventComponent.DeregisterListener("consume.changed", Refresh);
	}

	void OnTexLoaded()
	{
		// Lays out the owning tab's grid again.
		GetContainer<StoreLotteryTab>().lotteryGrid.InvalidateLayout();
	}

	public List<HeroPickData> UpdateHeroes(IEnumerable<MsgPickResult> results, string type)
	{
		List<HeroPickData> datas = new List<HeroPickData>();
		// A null results list gives an empty list, and null entries are skipped.
		if (results != null) {
			foreach (MsgPickResult res in results)
			{
				if (res == null) continue;

				datas.Add(new HeroPickData(null, res, type));
			}
		}

		return datas;
	}

	void OnBuyItem()
	{
		// A purchase can go ahead on an owned ticket, a free pick that remains, or enough
		// currency. The currency check runs only when the first two fail.
		if((ticket != null && ticket.Count > 0) || item.Remain_free_pick_count > 0 || CheckResource())
		{
			bool isEquipPick = item.Type_pick == "EQUIP" || item.Type_pick.EqualsEx("NORMAL_EQUIP");
			// Equipment picks check inventory space, and other picks check hero slots. Both use
			// Pick_count.
			if(isEquipPick ? Net.Instance.CheckInventoryEnough((int)item.Pick_count) : Net.Instance.CheckHeroCountEnough((int)item.Pick_count))
			{
				if((ticket != null && ticket.Count > 0) || item.Remain_free_pick_count > 0)
				{
					// Ticket and free purchases skip the confirmation popup.
					_BuyItem(true);
				}
				else
				{
					ShopPopup.ConfirmBuy(item.Desc_title, item.Type_cost, item.Need_cost, _BuyItem_Not_Free);
				}
			}
		}
	}

	void _BuyItem(bool is_free)
	{
		Net.Instance.BuyHero(item, (res) => {
			if(item.Type_pick == "PREMIUM_PLATINUM")
			{
				List<HeroPickData> datas = UpdateHeroes(res.Pick_results, item.Type_pick);
				// For PREMIUM_PLATINUM, the select popup's callback re-runs SetCell, so the cell
				// reloads its state after the choice.
				HirePopup.Open(datas, () => {});
				HireSelectPopup.Open(res, p => SetCell());
			}

			var map = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
			map.Add("product", item.Type_pick);
			map.Add("is_free", is_free ? "1" : "0");

			// For equipment pick types the event lists the received equips. Every other type lists
			// the heroes from Pick_results as VillainInfo.
			if(item.Type_pick == "EQUIP" || item.Type_pick == "EQUIP_GOLD" || item.Type_pick.EqualsEx("NORMAL_EQUIP"))
			{
				List<JsonData> eqList = new List<JsonData>();
				foreach (var equip in res.Equips)
				{
					JsonData eqMap = new JsonData();
					eqMap["name"] = new JsonData(equip.Name);
					eqMap["id"] = new JsonData(equip.Type_equip);
					eqMap["limit_lv"] = new JsonData(equip.Level_limit.ToString());
					eqMap["star"] = new JsonData(equip.GetGradeNo());
					eqMap["type"] = new JsonData(equip.GetEquipType().ToString());
					eqList.Add(eqMap);
				}

				map.Add("equip_in", JsonMapper.ToJson(eqList));
			}
			else
			{
				List<VillainInfo> villains = new List<VillainInfo>();
				foreach (var picks in res.Pick_results)
				{
					VillainInfo villainInfo = new VillainInfo(
						picks.GetHero().Name,
						picks.GetHero().Card_id,
						picks.GetHero().Level,
						picks.GetHero().Villain_grade,
						(int)(picks.GetHero().GetUnitType().GetTypeNumber()));
					villains.Add(villainInfo);
				}

				map.Add("villain_in", JsonMapper.ToJson(villains));
			}

			Sway.trackEvent("shop_summon_buy", map);

			if(item.Need_mileage > 0)
			{
				// Updates the mileage from the response without a full SetCell.
				mileage.SetText("[ffff00]{0}[-] / {1}", res.Mileage, item.Need_mileage);
			}
		});
	}

	/// <summary>
	/// A parameterless wrapper so the confirm popup's callback records a paid purchase.
	/// </summary>
	void _BuyItem_Not_Free()
	{
		_BuyItem(false);
	}

	void OnInfo()
	{
		if(item.__isset.card_id_list)
		{
			string desc;
			// The red note is added only when a mileage requirement is set and nonzero.
			if (item.__isset.need_mileage && item.Need_mileage != 0) {
				desc = string.Format("[ff0000]{0}[-]", Message.Get("3197"));
			} else {
				desc = string.Empty;
			}
			InfoPopup.Open(item.Card_id_list, desc);
		}
		else if (item.__isset.need_mileage)
		{
			string text = string.Format("[ff0000]{0}[-]", Message.Get("3198"));
			MessagePopup.OpenMessage(string.Empty, text, "OK");
		}
	}

	bool CheckResource()
	{
		MsgLord lord = Net.Instance.GetLord();
		MsgPick eventApi = GetEventPick(item);
		// An event pick of the same type replaces the regular cost.
		int needGold = eventApi != null ? eventApi.Need_cost : item.Need_cost;

		if(item.GetCostType() == CostType.RUNE)
		{
			return Net.Instance.CheckResourceEnough(needGold, NavigatorCondiType.RUNE);
		}
		if(item.GetCostType() == CostType.GOLD)
		{
			return Net.Instance.CheckResourceEnough(needGold, NavigatorCondiType.GOLD);
		}
		if(item.GetCostType() == CostType.FOOD)
		{
			return Net.Instance.CheckResourceEnough(needGold, NavigatorCondiType.FOOD);
		}
		
		// Any cost type other than RUNE, GOLD or FOOD fails the assert and blocks the purchase.
		Assert.Fail(this, "I don't know costType");
		return false;
	}

	MsgPick GetEventPick(MsgPick api)
	{
		if(api == null)
		{
			return null;
		}
		// A linear scan of the cached shop data. It returns the first event pick whose Type_pick
		// matches, or null.
		for (int i = 0; i < Net.Instance.GetShopInfoData().Event_picks.Count; i++)
		{
			MsgPick eventApi = Net.Instance.GetShopInfoData().Event_picks.Get(i);
			if(eventApi.Type_pick == api.Type_pick)
			{
				return eventApi;
			}
		}
		return null;
	}
}
