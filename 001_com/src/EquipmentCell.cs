/*
 * Grid cell showing one equipment icon, or a plus frame when its slot is empty. InitCell takes an
 * EquipmentCellData and keeps its select callback. The button then calls that callback with the
 * cell itself, so the handler can read the equipment through GetEquip.
 */
using UnityEngine;
using System;
using com.evlalix.network;
using valvanor.ngui;

public class EquipmentCell : UIGridCell {
    public UIButton btn;
    public EquipmentIcon equipIcon;

    public Action<EquipmentCell> selectCallback;

    public GameObject plus_frame;
    public EquipmentCellData data;

    /// <summary>
    /// The cell value must be an EquipmentCellData; a null equip inside it is allowed and means an
    /// empty slot.
    /// </summary>
    protected override void InitCell(System.Object val) {
        data = val as EquipmentCellData;
        MsgEquip item = data.equip;

        equipIcon.Init(item);
        if (item != null) {
            plus_frame.SetActiveEx(false);
        } else {
            plus_frame.SetActiveEx(true);
        }
        selectCallback = data.selectCallback;

        btn.SetCallback(OnSelectCell);
    }

    /// <summary>
    /// Clicks do nothing when no callback was given.
    /// </summary>
    private void OnSelectCell() {
        if (selectCallback != null) {
            selectCallback(this);
        }
    }

	internal MsgEquip GetEquip () {
		return equipIcon.GetEquip ();
	}
}

/// <summary>
/// Equipment, possibly null, plus the click handler for one EquipmentCell.
/// </summary>
public class EquipmentCellData {
    public readonly MsgEquip equip;
    public Action<EquipmentCell> selectCallback;

    public EquipmentCellData(MsgEquip item, Action<EquipmentCell> selectCallback) {
        this.equip = item;
        this.selectCallback = selectCallback;
    }
}
