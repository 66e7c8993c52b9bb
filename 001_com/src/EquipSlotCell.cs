/*
 * Equipment slot cell with two entry points. Init is called directly with a slot, and InitCell is
 * called by a grid with an EquipSlotCellData. Each stores the slot in equip_slot, shows the
 * equipped item, sets the type label, the lock marker and the slot texture through SetSlotType,
 * and binds the button so a click passes this cell to the stored selectCallback. Only Init hides
 * the whole cell for a null slot.
 */
using UnityEngine;
using valvanor.ngui;
using System;

public class EquipSlotCell : UIGridCell
{
    public EquipmentIcon equip_icon;
    public GameObject lockObj;
    public UIButton button;
    public UILabel labelSlotType;

	public GameObject obj_all;
	
    public Action<EquipSlotCell> selectCallback;
    public EquipSlot slotType;
	
	public TexSetter settetSlotType;
	
	public MsgEquipSlot equip_slot;

    public void Init(MsgEquipSlot item, Action<EquipSlotCell> selectCallback = null)
    {
		equip_slot = item;
		// A null slot hides obj_all and returns without binding the button, so the previous
		// callback stays in place.
		if(item != null)
		{
			obj_all.SetActiveEx(true);
			equip_icon.Init(equip_slot.Equip);
			// The type name shows on a locked slot or on an empty unlocked slot. It is cleared
			// only when the slot is unlocked and holds equipment.
			if(!equip_slot.Is_unlocked)
			{
				labelSlotType.SetText("{0}", Message.Get(equip_slot.Type_equip_slot));
			}
			else if(equip_slot.Equip == null)
			{
				labelSlotType.SetText("{0}", Message.Get(equip_slot.Type_equip_slot));
			}
			else
			{
				labelSlotType.SetText(string.Empty);
			}
			if(lockObj != null)
			{
				lockObj.SetActive(!equip_slot.Is_unlocked);
			}
			
			SetSlotType();
			
			this.selectCallback = selectCallback;
			button.SetCallback(OnSelected);
		}
		else
		{
    	    obj_all.SetActiveEx(false);
		}
    }
	
    /// <summary>
    /// Unlike Init, this path shows the type label whenever the type is non-null, never touches
    /// obj_all, and binds the button even when the slot is null.
    /// </summary>
    protected override void InitCell(object val)
    {
		// val must be an EquipSlotCellData; any other value leaves data null.
		EquipSlotCellData data = val as EquipSlotCellData;
		
		equip_slot = data.item;
		
		if(equip_slot != null)
		{
			equip_icon.Init(equip_slot.Equip);
			if (equip_slot.Type_equip_slot != null) 
			{
				labelSlotType.SetText("{0}", Message.Get(equip_slot.Type_equip_slot));
			}
			else 
			{
				labelSlotType.SetText(string.Empty);
			}
			if (lockObj != null) 
			{
				lockObj.SetActive(!equip_slot.Is_unlocked);
			}
		}
		
		// With a null slot, SetSlotType changes nothing, so the texture from the cell's last use
		// remains.
		SetSlotType();
		
        this.selectCallback = data.selectCallback;
        button.SetCallback(OnSelected);
    }
	
	/// <summary>
	/// Maps slot type names to texture indices in a fixed order; a type not listed keeps the
	/// previous texture. This method does nothing while equip_slot is not set.
	/// </summary>
	public void SetSlotType()	
	{
		if(settetSlotType != null && equip_slot != null)
		{
			if (equip_slot.Type_equip_slot == EquipTypeName.GetName(4)) 
			{
				settetSlotType.SetTexture(0);
			}
			else if (equip_slot.Type_equip_slot == EquipTypeName.GetName(2)) 
			{
				settetSlotType.SetTexture(1);
			}
			else if (equip_slot.Type_equip_slot == EquipTypeName.GetName(6)) 
			{
				settetSlotType.SetTexture(2);
			}
			else if (equip_slot.Type_equip_slot == EquipTypeName.GetName(3)) 
			{
				settetSlotType.SetTexture(3);
			}
			else if (equip_slot.Type_equip_slot == EquipTypeName.GetName(5)) 
			{
				settetSlotType.SetTexture(4);
			}
			else if (equip_slot.Type_equip_slot == EquipTypeName.GetName(1)) 
			{
				settetSlotType.SetTexture(5);
			}
		}
	}
	
    void OnSelected()
    {
        // Without a callback a click does nothing.
        if(selectCallback != null)
        {
            selectCallback(this);
        }
    }
}
