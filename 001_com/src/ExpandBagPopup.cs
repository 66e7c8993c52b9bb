/*
 * Popup that lists equipment bag slots from the seed list in a grid. SetContents wraps each bag in
 * a cell model wired to OnBoxClicked, then pads the grid with closed slots up to four. Clicking a
 * slot opens an item picker limited to BAG items. The chosen item is sent to the server for that
 * slot, and the returned bag list replaces the stored one before the grid is rebuilt.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class ExpandBagPopup : PopupBase 
{
	const string OK_BUTTON = "ok_btn";
	public UILabel		title;
	public UILabel		message;
    [valvanor.ValvanorInspector]
    public UIGridLayout grid;

	
	//------------------------------------
	List<MsgEquipBag> equip_bags;

	protected override void Init (UIWindow window)
	{
		window.AddCallback(OK_BUTTON, Close);
	}
	
	protected override void PreOpen ()
	{
	}
	
	protected override void PreClose ()
	{
	}
	
	protected override void PostOpen()
	{
	}
	
	protected override void SetContentsLazy ()
	{

	}
	
	protected override void GetContents (object seed, Action callback)
	{
		equip_bags = seed as List<MsgEquipBag>;
		callback();
	}
	
	protected override void SetContents ()
	{
		List<MsgEquipBagData> bags = new List<MsgEquipBagData>();

		foreach(MsgEquipBag bag in equip_bags)
        {
			MsgEquipBagData data = new MsgEquipBagData(bag,OnBoxClicked);
			bags.Add(data);
		}

		//close slot
		for(int i = equip_bags.Count; i < 4; i++)
        {
			MsgEquipBagData data = new MsgEquipBagData(null);
			bags.Add(data);
		}

		grid.SetModel(this, bags);
		message.SetText(Message.Get("EXPAND_BAG_DESC"));
	}

	protected override void PostClose()
	{
	}



	//-----------------------------------
	internal void OnBoxClicked(EquipBagCell cell)
	{
		List<string> upgrade_item_types = new List<string>();
		upgrade_item_types.Add("BAG");

		// The picker allows one BAG-type item. If nothing is selected, the callback does nothing.
		StuffPopup.Open(STUFF_VIEW.ITEM_STUFF, 1, null, upgrade_item_types, UPGRADE_TYPE.UPGRADE_NONE, 0, (StuffPopup p) => {
			StuffItemCellData item_data = p.GetSelectedItem(0);
			if(item_data != null)
            {
				MsgItem item = item_data.data as MsgItem;
				string item_type = item.Type;
				// The response's bags become the new source, and SetContents runs again to redraw
				// the grid.
				Net.Instance.SetBag(cell.GetItem().Slot_id, item_type, (MsgItemBagResponse r) =>
                {
					equip_bags = r.Bags;
					this.SetContents();
				});
			}
		});
	}

	//--------------------------------------
	
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
	
	//----------------------------------
	
	public static void Open(List<MsgEquipBag> bags, Action<ExpandBagPopup> callback = null)
	{

	   PopupManager.Open<ExpandBagPopup>(bags, callback, null);
	}
}
