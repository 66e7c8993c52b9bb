/*
 * Lists heroes whose status is INJURY or AGONY and shows how many items with one effect code the
 * player holds against how many the selected hero needs. GetContents fetches the hero index, then
 * the inventory, and sums the matching item counts before calling back. SetContents then builds
 * the grid from those heroes and selects the first cell. It also runs again on each "hero.changed"
 * event while the tab is open. The replace button opens a recovery popup for the selected hero, or
 * a notice if that hero belongs to a party.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class ElixerTab : UITab
{
	public UILabel itemNeedReq;
	public UILabel itemHaveReq;
	public UILabel labelStatus;
	public UILabel labelDesc;
	public ObjSwitch viewSwitch;
	/// <summary>
	/// Channels are given as 0–255 values divided by 255, because Color takes 0–1 floats;
	/// HeroTroopThumbnailCell reuses both colors for its labels and frames.
	/// </summary>
	public static readonly Color injury_color = new Color(182f / 255f, 19f / 255f, 7f / 255f);
    public static readonly Color agony_color = new Color(173f / 255f, 0f, 249f / 255f);
	public UIGridLayout heroGrid;
	private const string REPLACE_BUTTON = "recruit_btn";
	/// <summary>
	/// Written by GetContents and read by SetContents and OnSelectedHero.
	/// </summary>
	private int itemHaveNum = 0;
	private MsgHero selectHero = null;
	protected override void Init()
	{
		buttons.AddCallback(REPLACE_BUTTON, OnReplace);
	}
	protected override void PreOpen()
	{
		// Registered here and removed in PostClose, so refreshes happen only while the tab is
		// open.
		EventComponent.RegisterListener("hero.changed", SetContents);
	}
	protected override void PostClose()
	{
		EventComponent.DeregisterListener("hero.changed", SetContents);
	}
	protected override void GetContents(object seed, Action callback)
	{
		// The calls are nested so that the inventory is read only after the hero index returns,
		// and callback runs only after both.
		Net.Instance.GetHeroIndex(true, delegate(MsgHeroIndexResponse p) {
			Net.Instance.GetInventory(delegate(MsgItemInventoryResponse p2) {
				// Reset before summing so that reloads don't accumulate; for example, stacks of 3
				// and 2 give 5.
				itemHaveNum = 0;
				foreach (MsgItem m in p2.Items)
				{
					if (m.Type_effect == "EFFECT006")
					{
						itemHaveNum += m.Count;
					}
				}
				callback();
			});	
		});
	}

	protected override void SetContents()
	{
		var lord = Net.Instance.GetLord();
		var heroes = Net.Instance.GetHeroes();

		var heroList = heroes.GetHeroes();

		List<HeroTroopThumbnailCellData> cellDataList = new List<HeroTroopThumbnailCellData>();
		foreach (var h in heroList){
			if (h.Status_hero == "INJURY" || h.Status_hero == "AGONY") {
				cellDataList.Add(new HeroTroopThumbnailCellData(h, OnSelectedHero));
			}
		}
		
		heroGrid.SetModel(this, cellDataList);
		heroGrid.GetModel().SetGlobalSorter(new HeroPartyComparer(), new HeroHealComparer());
		heroGrid.RefreshContents();


		UILabelEx.SetNumber(this.itemNeedReq, 0);
		UILabelEx.SetNumber(this.itemHaveReq, itemHaveNum);
		
		// The first cell after sorting is selected so that the labels and selectHero are filled as
		// soon as the grid appears.
		if (cellDataList.IsEmpty())
		{
			viewSwitch.Set(false);
		} else {
			viewSwitch.Set(true);
			OnSelectedHero(heroGrid.GetCellComponent<HeroTroopThumbnailCell>(0, 0));
		}
	}

	private void OnReplace()
	{
		// A non-null party blocks the recovery popup and shows a notice instead.
		var checkMyParty = Net.Instance.GetParty(this.selectHero.Id);

		if(checkMyParty != null){
			NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("5737")));
		} else {
			HeroRecoveryPopup.Open(selectHero);		
		}		
	}

	private void OnSelectedHero(HeroTroopThumbnailCell cell)
	{
		cell.toggle.value = true;
		var lord = Net.Instance.GetLord();

		// Statuses other than these two leave the status and description labels unchanged.
		if(cell.GetHero().GetStatus() == HeroStatus.INJURY){
			UILabelEx.SetText(labelStatus, Message.Get("1428"));
			labelStatus.color = injury_color;
			UILabelEx.SetText(labelDesc, Message.Get("5474"));
		} else if(cell.GetHero().GetStatus() == HeroStatus.AGONY){
			UILabelEx.SetText(labelStatus, Message.Get("1429"));
			labelStatus.color = agony_color;
			UILabelEx.SetText(labelDesc, Message.Get("5475"));
		}

		this.selectHero = cell.GetHero();

		// Any status other than INJURY uses the agony medicine count from the settings.
		if(selectHero.Status_hero == "INJURY"){
			GameEx.SetRequirement(this.itemNeedReq, Net.Instance.GetSetting().Hero_injury_need_medicine_count, this.itemHaveNum);
		} else {
			GameEx.SetRequirement(this.itemNeedReq, Net.Instance.GetSetting().Hero_agony_need_medicine_count, this.itemHaveNum);
		}
	}
}
