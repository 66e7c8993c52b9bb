/*
 * Shows the den screen: it fetches den info from the server, fills five jackpot labels and builds
 * one grid cell per slot. Init and the "den.changed" listener (registered only while enabled) both
 * store the response in the fields before calling SetContents, so SetContents must only run after
 * a fetch has filled them. SetContents also rewrites each hero's in-den flag from the slots held
 * by the current lord and broadcasts "hero.changed". Closing the history popup triggers another
 * refresh.
 */
using System.Collections.Generic;
using com.evlalix.network;
using UnityEngine;

[RequireComponent(typeof(ButtonHandler))]
public class DenScene: SceneBase
{
	public UIButton historyBtn;
	
	public UILabel goldLabel;
	public UILabel foodLabel;
	public UILabel energyLabel;
	public UILabel runeLabel;
	public UILabel moraleLabel;

	public valvanor.ngui.UIGridLayout slotGrid;

	private MsgDenIndexResponse res;
	private MsgDenJackpotInfo jackpotInfo;
	private int admission_fee;
	private List<MsgDenSlotInfo> slotInfoList;

	protected override void OnEnableImpl()
	{
		EventComponent.RegisterListener("den.changed", RefreshContents);
	}

	protected override void OnDisableImpl()
	{
		EventComponent.DeregisterListener("den.changed", RefreshContents);
	}

	protected override void Init(ButtonHandler buttonHandler)
	{
		Net.Instance.GetDenInfo(data => 
		{
			res = data;
			jackpotInfo = res.Jackpot_info;
			admission_fee = res.Admission_fee;
			slotInfoList = res.Slot_infos;
			SetContents();
		});
	}

	protected override void OnButtonImpl(KeyCode button, input.ex.ButtonState state)
	{
	}

	protected void SetContents()
	{
		historyBtn.SetCallback(OnHistory);
		// With no jackpot info, every label shows 0 instead of keeping older text.
		if (jackpotInfo != null)
		{
			goldLabel.SetText("{0:n0}", jackpotInfo.Accumulate_gold);
			foodLabel.SetText("{0:n0}", jackpotInfo.Accumulate_food);
			energyLabel.SetText("{0:n0}", jackpotInfo.Reward_energy_amount);
			runeLabel.SetText("{0:n0}", jackpotInfo.Reward_rune_amount);
			moraleLabel.SetText("{0:n0}", jackpotInfo.Reward_morale_amount);
		}
		else
		{
			goldLabel.SetText("{0:n0}", 0);
			foodLabel.SetText("{0:n0}", 0);
			energyLabel.SetText("{0:n0}", 0);
			runeLabel.SetText("{0:n0}", 0);
			moraleLabel.SetText("{0:n0}", 0);
		}

		var slotDataList = new List<DenSlotCellData>();
		var heroes = Net.Instance.GetHeroes();
		// ConvertAll makes a new list holding the same hero objects, so the flag changes below act
		// on the heroes that UpdateHeroes then receives.
		var list = heroes.GetHeroes().ConvertAll(h => h);

		// 全員isInDen=false に設定
		foreach (var m in list)
		{
			if (m.Is_in_den == true)
			{
				m.Is_in_den = false;
			}
		}

		foreach (var slotInfo in slotInfoList)
		{
			// Only occupied slots owned by the logged-in lord count, and a hero is marked in the
			// den when its card id matches any hero in such a slot.
			if (!slotInfo.Is_empty && slotInfo.Lord_simple.Lord_id == Net.Instance.GetLord().Id )
			{
				foreach(var slotHero in slotInfo.Heroes)
				{
					foreach(var h in list)
					{
						if (h.Card_id == slotHero.Card_id)
						{
							h.Is_in_den = true;
						}
					}
				}
			}
		}

		heroes.UpdateHeroes(list, Net.Instance.GetLord().Name);
		EventComponent.SendEvent("hero.changed", heroes);
		foreach (var slotInfo in slotInfoList)
		{
			bool attackFlag = false;
			// A cell can be attacked when its slot's owner matches the lord from GetBob; while
			// GetBob returns null, every cell gets false.
			if (!slotInfo.Is_empty && Net.Instance.GetBob() != null && slotInfo.Lord_simple.Lord_id == Net.Instance.GetBob().Lord_id)
			{
				attackFlag = true;
			}
			DenSlotCellData data = new DenSlotCellData(slotInfo, admission_fee, res.Slot_accumulation_limit,res.Slot_attack_cooltime, attackFlag);
			slotDataList.Add(data);
		}
		slotGrid.SetModel(this, slotDataList);

	}
	
	/// <summary>
	/// Repeats the steps of Init, so the grid and the hero flags are rebuilt from fresh server
	/// data.
	/// </summary>
	public void RefreshContents()
	{
		Net.Instance.GetDenInfo(res => 
		                        {
			this.res = res;
			jackpotInfo = res.Jackpot_info;
			admission_fee = res.Admission_fee;
			slotInfoList = res.Slot_infos;
			SetContents();
		});
	}

	private void OnHistory()
	{
		Net.Instance.GetDenHistory(res =>
		{
			DenHistoryPopup.Open(res,callback=>
			{
				RefreshContents();
			});
		});
	}
		
	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

}
