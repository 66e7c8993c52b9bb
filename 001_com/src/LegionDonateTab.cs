/*
 * Donation tab inside LegionSkillPopup: GetContents reuses the container's legion skill response
 * and loads the essence item from the inventory. SetData then fills the donor ranking and seal
 * grids, the legion's seal totals, and the player's gold, food and essence. lord.changed refreshes
 * the player's amounts, and donaters.chagned replaces the donors and seals from a donate response.
 * SetContents also starts a coroutine that polls Sway for offers while the tab is visible.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;
using System;
using LitJson;
using valvanor.ngui;

public class LegionDonateTab : UITab {
	public UIGridLayout donateRankGrid;
	public UIGridLayout donateGrid;
	public Information info;
	
	private MsgLegionSkillResponse res;
	
	public UILabel labelGold;
	public UILabel labelFood;
	public UILabel labelGem;
	
	public UILabel labelGold_lord;
	public UILabel labelFood_lord;
	public UILabel labelGem_lord;

	private MsgItem item;
	
	protected override void Init() {
		info.Init(Message.Get("4934"));
		RegisterEvent("lord.changed", OnLordChange);
		RegisterEvent("donaters.chagned", OnDonaterChange);
	}
	
	protected override void GetContents(object seed, Action callback) {
		res = GetContainer<LegionSkillPopup>().GetLegion().res;
		Net.Instance.GetInventory((MsgItemInventoryResponse inven) => {
			item = inven.GetItem(ItemId.ESSENCE_OF_VILLAINS);
			callback.Invoke();
		});
	}
	
	protected override void SetContents() {
		SetData();
		StartCoroutine(CheckIAMGUILD(0, TimeUtil.ONE_HOUR_SEC));
	}
	
	protected void SetData() {
		List<MsgSealDonater> donater = new List<MsgSealDonater>();
		foreach(MsgSealDonater d in res.Donaters) {
			donater.Add (d);
		}
		donateRankGrid.SetModel<MsgSealDonater>(this, donater);
        donateGrid.SetModel(this, res.Seals);
		SetSeal();
        OnLordChange();
	}

    private void OnLordChange() {
        MsgLord lord = Net.Instance.GetLord();
        labelGold_lord.SetNumber(lord.Gold);
        labelFood_lord.SetNumber(lord.Food);

        // Essence comes from the item read in GetContents, not from a new fetch; a missing item
        // shows 0.
        int amount = 0;
        if(item != null) {
            amount = item.Count;
        }
        labelGem_lord.SetNumber(amount);
    }
	
	public void SetSeal() {
		foreach(MsgLegionSeal s in res.Seals) {
			// Seals are sorted into labels by cost type; any type other than GOLD or FOOD goes to
			// the essence label.
			if(s.Cost.Type_cost == "GOLD") {
				labelGold.SetNumber(s.Count);
			} else if (s.Cost.Type_cost == "FOOD") {
				labelFood.SetNumber(s.Count);
			} else {
				labelGem.SetNumber(s.Count);
			}
		}
	}

	protected override void PreOpen() {
	}
	
	protected override void PostClose() {
	}
	
	private void OnDonaterChange(object o) {
		MsgLegionDonateResponse response = o as MsgLegionDonateResponse;
		res.Donaters = response.Donaters;
		res.Seals = response.Seals;
		SetSeal();
		donateRankGrid.SetModel<MsgSealDonater>(this, res.Donaters);
	}

	public static void LegionDonate(string seal_id, int amount) {
		Net.Instance.LegionDonate(seal_id, amount,
		                          (MsgLegionDonateResponse ret) => {
			// Message 2163 with the amount always shows; the 4839 point line is appended after a
			// newline only when Point_gain is above 0.
			string mess = Message.Get("2163", amount);
			string point = Message.Get("4839", ret.Point_gain);

			if(ret.Point_gain > 0) {
				mess += "\n";
				mess += point;
			}
        	TitleMessagePopup.OpenTitleMessagePopup(Message.Get("4838"), mess, 
				(TitleMessagePopup popup) => {}); 
		});
	}
	
	private IEnumerator CheckIAMGUILD(int currentTime, int maxTime) {
		// Runs from currentTime*5 to maxTime*5 inclusive, waiting 2.5 seconds each pass, so 0 and
		// 3600 give 18001 passes; it stops early once the tab is not visible after a wait.
		for(int i = (currentTime*5); i <= (maxTime*5); i++) {
			if(i % 1  == 0) {
				if(Net.Instance.IsUnlocked("iam") || Application.isEditor) {
					string iam = Sway.checkIAM();
					
					if(iam.IsNull() == false) {
						JsonData res = JsonMapper.ToObject(iam);
						SwayPackagePopupData popupData = new SwayPackagePopupData(res, true, "guild_donation");
						
						if(popupData.json_req_data.Count != 0) {
							string requestToApi = LitJson.JsonMapper.ToJson(popupData.json_req_data);
							
							// A request is skipped when its JSON hash is already stored in
							// CityScene.hashValue.
							if(CityScene.hashValue.Contains(requestToApi.GetHashCode()) == false) {
								MsgItemSwayitemRequest reqs = new MsgItemSwayitemRequest();
								reqs.Sway_items_json = requestToApi;
								reqs.Is_popup = false;
								reqs.Hash_value = requestToApi.GetHashCode();
								Net.Instance.SwayItem(reqs, (MsgItemSwayitemResponse response) => {
									// The hash is stored only after the server answers, in the
									// slot at index_for_sway, which then wraps modulo 10, so after
									// slot 9 the next hash goes to slot 0.
									CityScene.hashValue[CityScene.index_for_sway] = requestToApi.GetHashCode();
									CityScene.index_for_sway = (CityScene.index_for_sway + 1) % 10;
								});
							}
						}
						
						if(popupData.json_action_list.Count != 0) {
							SwayPackagePopup.Open(popupData, null);
						}
					}
				}
			}
			
			yield return new WaitForSeconds(2.5f);
			
			if(IsVisible() == false) {
				yield break;
			}
		}
	}
}
