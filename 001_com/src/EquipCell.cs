/*
 * Draws one equipment item in a lazy grid: the icon, a gray tint with an equipped mark when the
 * item has a hero, a sell mark, and a new mark. InitCell reads the EquipCellData that InitData
 * stored and copies its callback. Clicks are then forwarded through that callback with the cell
 * itself.
 */
using UnityEngine;

public class EquipCell : valvanor.ngui.UILazyGridCell
{
    public EquipmentIcon equipIcon;
    public GameObject checkEquiped;
    public GameObject sellIcon;
    public GameObject obj_new;

    /// <summary>
    /// Copied from data on each InitCell, so it follows whichever EquipCellData the cell currently
    /// shows.
    /// </summary>
    public System.Action<EquipCell> selectCallback;
    public Color32 unavailableColor = Color.red;
    public Color32 availableColor = new Color32(214, 195, 170, 255);

    public EquipCellData data;

    protected override void InitData(object val)
    {
        data = (val as EquipCellData);
    }

    protected override void InitCell()
    {
        var equip = data.equip;

        // The optional ObjSwitch picks the filled or the empty look from whether an equip is
        // present.
        var os = GetComponent<valvanor.scene.ObjSwitch>();
        if (os != null)
        {
            os.Set(!equip.IsNull());
        }

        this.selectCallback = data.selectCallback;

        // Tint and markers are reset before the checks so a redraw with different data doesn't
        // keep an earlier item's gray tint or marks.
        equipIcon.icon.Target.color = Color.white;
        checkEquiped.SetActiveEx(false);
        sellIcon.SetActiveEx(false);

        if (!equip.IsNull())
        {
            equipIcon.gameObject.SetActive(true);
            equipIcon.Init(equip);

            // A hero id, unless empty, greys the icon and marks the item as equipped.
            if (equip.Hero_id.IsNotEmpty())
            {
                equipIcon.icon.Target.color = Color.gray;
                checkEquiped.SetActiveEx(true);
            }
        }
        else
        {
            equipIcon.gameObject.SetActive(false);
        }
        // Clicks are wired only when the cell has a toggle; EventDelegate.Set replaces earlier
        // onClick handlers, so repeated InitCell calls don't stack them.
        if (toggle != null)
        {
            UIButton b = GetComponent<UIButton>();
            EventDelegate.Set(b.onClick, OnSelectCell);
        }

        if (obj_new != null)
        {
            if (data.equip != null)
            {
                obj_new.SetActiveEx(data.equip.Is_new);
            }
        }
    }

    public void SetSellIcon(bool set)
    {
        sellIcon.SetActiveEx(set);
    }

    void OnSelectCell()
    {
        if (this.selectCallback != null)
            this.selectCallback(this);
    }

    /// <summary>
    /// Returns the equip held by the icon, set in InitCell, rather than reading data.equip.
    /// </summary>
    internal MsgEquip GetEquip()
    {
        return equipIcon.GetEquip();
    }
}
