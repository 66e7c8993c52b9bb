/*
 * Holds the slot and selection callback that EquipSlotCell.InitCell reads when a grid builds the
 * cell.
 */
using UnityEngine;
using System;
using valvanor.ngui;

internal class EquipSlotCellData
{
    public MsgEquipSlot item;
    public Action<EquipSlotCell> selectCallback;
    public EquipSlotCellData(MsgEquipSlot item, Action<EquipSlotCell> selectCallback)
    {
        this.item = item;
        this.selectCallback = selectCallback;
    }
	
}
