/*
 * Grid cell for one equipment bag slot, built from a MsgEquipBagData. An open slot hides its lock
 * texture, and a slot whose item type is set shows that item's icon. Clicking an open slot passes
 * the cell to the data's optional callback. Clicking a null or closed slot fetches the inventory
 * and opens the unlock popup with its unlock conditions.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using com.evlalix.network;

public class EquipBagCell : UIGridCell 
{
	public TexLoader	icon;
	public UILabel		desc;
	public UITexture	texLock;
	public UIButton		button;

	//---------------------
	MsgEquipBagData		bagData;

	protected override void InitCell (object val)
	{
		bagData = val as MsgEquipBagData;
		if(bagData.bag != null)
        {
			if(bagData.bag.Is_open)
            {
				texLock.gameObject.SetActive(false);
			}
			if(bagData.bag.__isset.item_type)
            {
				icon.SetConsumeIcon(bagData.bag.Item_type);
			}
		}

		// Set replaces the click list rather than adding to it, so a reused cell keeps only one
		// handler.
		EventDelegate.Set(button.onClick, OnSelectCell);
	}

	void OnSelectCell()
	{
		if(bagData.bag != null && bagData.bag.Is_open)
        {
			if(bagData.click_callback != null)
				bagData.click_callback(this);
		}
        else
        {
			Net.Instance.GetInventory((res) =>
            {
				ExpandBagUnlockPopup.Open(res.Unlock_conditions);
			});
		}
	}

	public MsgEquipBag GetItem()
    {
		return bagData.bag;
	}
}

/// <summary>
/// A null bag marks a closed slot, which shows its lock and leads to the unlock popup when clicked.
/// </summary>
class MsgEquipBagData
{
	public MsgEquipBag	bag;
	public Action<EquipBagCell> click_callback;

	public MsgEquipBagData(MsgEquipBag bag, Action<EquipBagCell> click_callback = null){
		this.bag = bag;
        this.click_callback = click_callback;
	}
}
