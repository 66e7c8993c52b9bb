/*
 * Lets the player pick owned equipment, either as material for an upgrade (EQUIP_STUFF) or to put
 * on a hero (HEROEQUIP_STUFF). Open packs the arguments into EquipStuffPopupData, and GetContents
 * loads the equipment list, reloading it when its unequipped count disagrees with the lord's
 * Equip_count. SetContents filters that list into EquipCellData, then InitSort sets up the
 * dropdown. Clicks pass through OnSelectCell, which enforces select_max, and OnUse closes the
 * popup with bUseKey set. Callers read the choice through GetSelectedItems and GetSelectedItem,
 * which return null unless the popup was closed through OnUse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

/// <summary>
/// 영웅장비 선택창
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class EquipStuffPopup : PopupBase
{
    //option
    public const string USE_BUTTON = "use_button";

    //ui
    public valvanor.ngui.UIGridLayout grid;

    public UILabel labelTab;
    public UILabel labelDesc;
    public valvanor.scene.ObjSwitch typeSwitch;
    public GameObject viewDetail;
    public DropDown type_view;
    public UILabel labelBtn;

    /// <summary>
    /// Becomes true only when OnUse closes the window and is reset by InitSort. It gates
    /// GetSelectedItems, so closing any other way reports no selection.
    /// </summary>
    bool bUseKey = false;

    public EquipDetailInfo equip_info;
    public UIButton useButton;

    EquipStuffPopupData data;
    /// <summary>
    /// The full list from GetEquipItems; SetContents and OnSort_equiptype each rebuild the filtered
    /// grid model from it.
    /// </summary>
    IList<MsgEquip> items;

    /// <summary>
    /// The last cell whose details are shown; OnUse does nothing while it is null.
    /// </summary>
    EquipCell selectedCell;
    /// <summary>
    /// Type filter for the enchant mode, reset to ALL in PreOpen and changed through the dropdown
    /// in OnSort_equiptype.
    /// </summary>
    public EquipType e_EquipType = EquipType.ALL;

    protected override void Init(UIWindow window)
    {
        Window.AddCallback(USE_BUTTON, OnUse);
        Window.AddCallback(BTN_CLOSE, Close);   
    }

    void OnSort(DropDownCellData o)
    {
        // Each dropdown entry carries its comparer as data; ItemEquipIdComparer is passed after
        // it.
        grid.GetModel().SetGlobalSorter(o.data as System.Collections.IComparer, new ItemEquipIdComparer());
        grid.RefreshContents();
    }

    protected override void PreOpen()
    {
        selectedCell = null;
        e_EquipType = EquipType.ALL;

        viewDetail.SetActiveEx(false);
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        data = seed as EquipStuffPopupData;

        Net.Instance.GetEquipItems(
             delegate (IList<MsgEquip> p)
             {
                 items = p;
                 
                 // The unequipped items are counted and compared with the lord's Equip_count. If
                 // the list has 10 unequipped items but Equip_count is 12, RetryData reloads the
                 // list.
                 int checkcount = 0;
                 foreach (var i in p)
                 {
                     // An empty hero id counts as unequipped, here and in the filters below.
                     if (i.Hero_id == null || i.Hero_id.Length == 0)
                         checkcount++;
                 }

                 if (Net.Instance.GetLord().Equip_count == checkcount)
                 {
                     callback.Call();
                 }
                 else
                 {
                     // The retry happens once, and its result is accepted without repeating the
                     // count check.
                     RetryData(callback);
                 }

             });
    }

    public void RetryData(System.Action callback)
    {
        // The cached list is invalidated before the request; this is the step that separates the
        // retry from the first load.
        Net.Instance.InvalidateEquipItems();
        Net.Instance.GetEquipItems(
             delegate (IList<MsgEquip> p)
             {
                 items = p;
                 callback.Call();
             });
    }

    protected override void SetContents()
    {
        labelTab.SetText(Message.Get("EQUIP"));
        typeSwitch.Set("Equip");
        type_view.SetActiveEx(true);

        List<EquipCellData> Result = new List<EquipCellData>();
        // Material mode skips select_item itself and every equipped item, then filters by
        // upgrade_filter. NONE matches the slot, or any slot when type_filter is null. EVOLVE
        // needs enchant level 5 and the same grade as select_item. ENCHANT needs the same grade
        // and a type matching e_EquipType, or ALL.
        if (data.tab_view == STUFF_VIEW.EQUIP_STUFF)
        {
            labelBtn.SetText(Message.Get("USE"));

            var target = data.select_item;
            //장착하지않은 장비 보유목록에서 선택
            foreach (var item in items)
            {
                if (target != null)
                {
                    if (target.Equip_id == item.Equip_id)
                        continue;
                }

                if (item.Hero_id.IsNotEmpty())
                    continue;

                if (data.upgrade_filter == UPGRADE_TYPE.NONE)
                {
                    // 타입이 맞을때
                    if ((item.Type_equip_slot == data.type_filter) || (data.type_filter == null))
                    {
                        Result.Add(new EquipCellData(null, item, EquipSlot.UNSET, OnSelectCell));
                    }
                }
                else if (data.upgrade_filter == UPGRADE_TYPE.UPGRADE_EVOLVE)
                {
                    // EVOLVE and ENCHANT read select_item.Grade, so these modes need a
                    // select_item.
                    if((item.Enchant_level == 5) && (item.Grade == data.select_item.Grade))
                    {
                        Result.Add(new EquipCellData(null, item, EquipSlot.UNSET, OnSelectCell));
                    }
                }
                else if(data.upgrade_filter == UPGRADE_TYPE.UPGRADE_ENCHANT)
                {
                    if(item.Grade == target.Grade)
                    {
                        if(MsgEquipEx.GetEquipType(item) == e_EquipType || e_EquipType == EquipType.ALL)
                        {
                            Result.Add(new EquipCellData(null, item, EquipSlot.UNSET, OnSelectCell));
                        }
                    }
                }
            }


            grid.SetModel(this, Result);
        }
        else if (data.tab_view == STUFF_VIEW.HEROEQUIP_STUFF)
        {
            // Hero mode ignores upgrade_filter and select_item, and keeps only unequipped items
            // for the slot filter, or for any slot when it is null.
            labelBtn.SetText(Message.Get("1266"));

            var target = data.select_item;

            foreach (var item in items)
            {
                if (item.Type_equip_slot == data.type_filter || data.type_filter == null)
                {
                    if (item.Hero_id.IsEmpty())
                    {
                        Result.Add(new EquipCellData(null, item, EquipSlot.UNSET, OnSelectCell)); 
                    }
                }
            }

            grid.SetModel(this, Result);
        }

        // Runs after the model is set, using the filtered count to decide between the list and the
        // empty view.
        InitSort(Result.Count);
    }

    /// <summary>
    /// With no results it shows the Empty view and hides the dropdown and the detail panel. Hero
    /// mode gets six sort entries built with hero_level and stored under PrefId.SORT_HERO_EQUIP.
    /// ENCHANT mode gets type entries instead, and other material modes get no dropdown.
    /// </summary>
    protected void InitSort(int count)
    {
        // Every refill discards an earlier use decision.
        bUseKey = false;

        if (count == 0)
        {
            typeSwitch.Set("Empty");
            type_view.SetActiveEx(false);
            viewDetail.SetActiveEx(false);
        }
        else
        {
            if (data.tab_view == STUFF_VIEW.HEROEQUIP_STUFF)
            {
                type_view.gameObject.SetActive(true);
                var cells = new List<DropDownCellData>();

                cells.Add(new DropDownCellData(SortType.GRADE.GetSortName(), new ItemRarityComparer(data.hero_level)));
                cells.Add(new DropDownCellData(SortType.GET.GetSortName(), new ItemAcquiredTimeComparer(data.hero_level)));
                cells.Add(new DropDownCellData(SortType.INTEL.GetSortName(), new ItemIntComparer(data.hero_level)));
                cells.Add(new DropDownCellData(SortType.POWER.GetSortName(), new ItemPowerComparer(data.hero_level)));
                cells.Add(new DropDownCellData(SortType.LEAD.GetSortName(), new ItemLeadComparer(data.hero_level)));
                cells.Add(new DropDownCellData(SortType.EQUIP.GetSortName(), new ItemReqLevelComparer(data.hero_level)));

                type_view.Init(PrefId.SORT_HERO_EQUIP, cells, OnSort);
                type_view.Sort();
            }
            else
            {
                type_view.gameObject.SetActive(false);

                if(data.upgrade_filter == UPGRADE_TYPE.UPGRADE_ENCHANT)
                {
                    type_view.gameObject.SetActive(true);
                    var cells = new List<DropDownCellData>();

                    // Seven entries, with indices 0 to 6 as data, which OnSort_equiptype casts
                    // back to EquipType.
                    for(int i = 0; i < 7; i++)
                    {
                        DropDownCellData Cell = new DropDownCellData(Message.Get(EquipTypeName.GetName(i)), i);
                        cells.Add(Cell);
                    }

                    type_view.Init(cells, OnSort_equiptype);
                    type_view.Sort();
                }
            }
        }
    }

    /// <summary>
    /// In ENCHANT mode, one protected item among all selected cells is enough to show the notice
    /// and keep the popup open. Otherwise bUseKey is set before the window closes so callers can
    /// read the selection.
    /// </summary>
    void OnUse()
    {
        if (selectedCell != null)
        {
            bool bCheckprotected = false;
            if(data.upgrade_filter == UPGRADE_TYPE.UPGRADE_ENCHANT)
            {
                List<EquipCell> cells = grid.GetSelectedCellList<EquipCell>();
                if(cells != null)
                {
                    foreach(var cell in cells)
                    {
                        MsgEquip equip = cell.data.equip;

                        if(equip.Is_protected)
                        {
                            bCheckprotected = true;
                        }
                    }
                }
            }

            if(bCheckprotected)
            {
                NoticePopup.Open(new NoticePopupData(1, true, Message.Get("3365")));
            }
            else
            {
                bUseKey = true;
                window.Close();
            }
        }
    }

    /// <summary>
    /// Fills the detail panel and enables the use button. In hero mode with a known level
    /// (hero_level &gt; 0), the button is disabled when the hero is below Level_limit, e.g. hero 30
    /// against limit 40. With hero_level 0 there is no level check.
    /// </summary>
    void OnSelectEquip(EquipCell cell)
    {
        selectedCell = cell;
        MsgEquip equip = cell.data.equip;

        equip_info.Init(equip, data.hero_level);

        window.GetButton(USE_BUTTON).isEnabled = true;

        if (data.tab_view == STUFF_VIEW.HEROEQUIP_STUFF && data.hero_level > 0)
        {
            if (data.hero_level < equip.Level_limit)
            {
                window.GetButton(USE_BUTTON).isEnabled = false;
            }
            else
            {
                window.GetButton(USE_BUTTON).isEnabled = true;
            }
        }
    }

    public List<EquipCell> GetSelected()
    {
        return grid.GetSelectedCellList<EquipCell>();
    }

    /// <summary>
    /// A click on a selected cell turns it off. A click on an unselected cell when select_max is
    /// already reached first turns off the last selected cell, so with select_max 1, clicking B
    /// while A is on swaps A for B. The detail panel and use button then follow whether anything
    /// remains selected.
    /// </summary>
    internal void OnSelectCell(EquipCell cell)
    {
        List<EquipCell> selectedlist = GetSelected();
        if (cell.toggle.value)
        {
            cell.toggle.value = false;
        }
        else
        {
            if (selectedlist.Count >= data.select_max)
            {
                var lastCell = selectedlist[selectedlist.Count - 1];
                lastCell.toggle.value = false;
            }
            cell.toggle.value = true;
        }

        useButton.gameObject.SetActive(GetSelected().Count > 0);

        if (GetSelected().Count > 0)
        {
            viewDetail.SetActiveEx(true);
            OnSelectEquip(cell);
        }
        else
        {
            viewDetail.SetActiveEx(false);
            equip_info.Clear();   
            selectedCell = null;
        }
    }
    /// <summary>
    /// Clears Is_new on every loaded item once the popup closes.
    /// </summary>
    protected override void PostClose()
    {
         foreach (var item in items)
         {
             if (item.Is_new)
             {
                 item.Is_new = false;
             }
         }
    }

    /// <summary>
    /// 선택된 아이템의 리약트를 리턴
    /// </summary>
    public List<EquipCell> GetSelectedItems()
    {
        // Returns null unless the popup was closed through OnUse.
        if (!bUseKey)
            return null;

        return grid.GetSelectedCellList<EquipCell>();
    }
    /// <summary>
    /// 선택된 아이템 중 idx 번째의 데이터를 리턴
    /// </summary>
    public EquipCellData GetSelectedItem(int idx)
    {
        List<EquipCell> Result = GetSelectedItems();
        // Out-of-range indexes return null, e.g. idx 2 with two selected cells.
        if (!bUseKey || Result.IsEmpty() || idx >= Result.Count)
            return null;

        return Result[idx].data;
    }

    /// <summary>
    /// Stores the chosen type, then rebuilds the list with the same filters as the material branch
    /// of SetContents. ENCHANT mode sorts by enchant level, acquired time and kind; other modes
    /// sort by kind and equip id.
    /// </summary>
    void OnSort_equiptype(DropDownCellData o)
    {
        e_EquipType = (EquipType)(int)o.data;

        List<EquipCellData> Result = new List<EquipCellData>();
        var target = data.select_item;
        foreach (var item in items)
        {
            if (target != null)
            {
                if (target.Equip_id == item.Equip_id)
                    continue;
            }

            if (item.Hero_id.IsNotEmpty())
                continue;

            if (data.upgrade_filter == UPGRADE_TYPE.NONE)
            {
                // 타입이 맞을때
                if ((item.Type_equip_slot == data.type_filter) || (data.type_filter == null))
                {
                    Result.Add(new EquipCellData(null, item, EquipSlot.UNSET, OnSelectCell));
                }
            }
            else if (data.upgrade_filter == UPGRADE_TYPE.UPGRADE_EVOLVE)
            {
                if ((item.Enchant_level == 5) && (item.Grade == data.select_item.Grade))
                {
                    Result.Add(new EquipCellData(null, item, EquipSlot.UNSET, OnSelectCell));
                }
            }
            else if (data.upgrade_filter == UPGRADE_TYPE.UPGRADE_ENCHANT)
            {
                if (item.Grade == target.Grade)
                {
                    if (MsgEquipEx.GetEquipType(item) == e_EquipType || e_EquipType == EquipType.ALL)
                    {
                        Result.Add(new EquipCellData(null, item, EquipSlot.UNSET, OnSelectCell));
                    }
                }
            }
        }
        grid.SetModel(this, Result);

        if(data.upgrade_filter == UPGRADE_TYPE.UPGRADE_ENCHANT)
        {
            grid.GetModel().SetGlobalSorter(new ItemEnchantComparer(), new ItemAcquiredTimeComparer(), new ItemKindComparer());
        }
        else
        {
            grid.GetModel().SetGlobalSorter(new ItemKindComparer(), new ItemEquipIdComparer());
        }
        
        grid.RefreshContents();
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
        
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }

    /// <summary>
    /// hero_level defaults to 0, which turns off the level check in OnSelectEquip.
    /// </summary>
    public static void Open(STUFF_VIEW tab, int select_max, MsgEquip select_item, string type_filter, UPGRADE_TYPE upgrade_filter, int hero_level = 0, System.Action<EquipStuffPopup> callback = null)
    {
        PopupManager.Open<EquipStuffPopup>(new EquipStuffPopupData(tab, select_max, select_item, type_filter, upgrade_filter, hero_level), callback);
    }
}

public class EquipStuffPopupData
{
    public STUFF_VIEW tab_view;
    /// <summary>
    /// Null means every slot passes the slot filter.
    /// </summary>
    public string type_filter = null;
    public UPGRADE_TYPE upgrade_filter = UPGRADE_TYPE.NONE;
    public int select_max;
    public MsgEquip select_item;
    public int hero_level;

    public EquipStuffPopupData(STUFF_VIEW tab_view, int select_max, MsgEquip select_item, string type_filter, UPGRADE_TYPE upgrade_filter, int hero_level)
    {
        this.tab_view = tab_view;
        this.type_filter = type_filter;
        this.upgrade_filter = upgrade_filter;
        this.select_max = select_max;
        this.select_item = select_item;
        this.hero_level = hero_level;
    }

}
