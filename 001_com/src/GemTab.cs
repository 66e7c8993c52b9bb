/*
 * Lists the player's gems in a sorted grid with a detail panel for the selected one, and opens
 * GemManagePopup in combine or disassemble mode for it. GetContents fetches the inventory gem
 * list. SetContents fills the grid, reselects the previously chosen gem by id or falls back to the
 * first cell, and shows the action buttons only when gems exist. The stored id survives refreshes
 * and is cleared on close, when a fresh inventory is fetched and its gems' Is_new flags are
 * cleared.
 */
using UnityEngine;
using valvanor.ngui;
using System.Collections.Generic;
using System;
using com.evlalix.network;

public class GemTab : UITab
{
    public ItemDetailInfo item_info;
    public UIButton btnCombine;
    public UIButton btnDisassemble;

    public UILabel labelHaveNum;
    public valvanor.ngui.UIGridLayout grid;
    public GameObject obj_info_view;
    public valvanor.scene.ObjSwitch objSwitch;

    GemCell selectedCell;
    /// <summary>
    /// SetContents uses this id, not the cell, to find the selection again after the grid is
    /// refreshed.
    /// </summary>
    string selectCellId;

    List<MsgGem> gems;

    protected override void Init()
    {
        btnCombine.SetCallback(OnCoimbine, false);
        btnDisassemble.SetCallback(OnDisassemble, false);

        selectCellId=null;

        RegisterEvent("consume.changed", Refresh);

    }

    protected override void GetContents(object seed, Action callback)
    {
        Net.Instance.GetInventory((MsgItemInventoryResponse res) =>
        {
            gems = res.Gems;

            callback.Call();


        });



    }
    protected override void SetContents()
    {
        // Hidden first so that with no gems they stay hidden; they are shown again only after a
        // cell is selected.
        btnCombine.gameObject.SetActive(false);
        btnDisassemble.gameObject.SetActive(false);

        labelHaveNum.SetPlainNumber(gems.Count);

        if (gems.IsNotEmpty())
        {
            obj_info_view.SetActiveEx(true);
            objSwitch.Set("Gem");


            grid.SetModel<MsgGem>(this, gems);
            // Gems are shown in GemOrderComparer's order, so cell (0, 0) is the first gem in that
            // order.
            grid.GetModel().SetGlobalSorter(new GemOrderComparer());
            grid.RefreshContents();


            if (selectCellId == null)
            {
               

                selectedCell = grid.GetCellComponent<GemCell>(0, 0);
            }
            else
            {
                selectedCell = null;
                // The delegate returns false on the first cell whose gem id matches and true
                // otherwise, leaving the match in selectedCell.
                grid.ForEach<GemCell>(delegate (GemCell p)
                {
                    
                    if (selectCellId == p.data.Id)
                    {
                        selectedCell = p;
                        return false;

                    }
                    else
                    {
                        return true;
                    }

                });

                // If the stored gem is gone, e.g. its last copies were combined, selection falls
                // back to the cell at (0, 0).
                if(selectedCell == null)
                {
                    selectedCell = grid.GetCellComponent<GemCell>(0, 0);


                }
        
        
            }







            // Turning the toggle on and calling OnItemSelected marks the cell, fills the detail
            // panel and stores the id for the next refresh.
            selectedCell.toggle.value = true;
            OnItemSelected(selectedCell);

            btnCombine.gameObject.SetActive(true);
            btnDisassemble.gameObject.SetActive(true);
        }
        else
        {
            obj_info_view.SetActiveEx(false);
            objSwitch.Set("Empty");
        }

    }

    void OnCoimbine()
    {
        GemManagePopup.OpenCombine(selectedCell.data, delegate (GemManagePopup p)
        {
            // The tab takes the popup's gem list and refreshes only when an operation succeeded;
            // selectCellId is kept, so the same gem is reselected if it still exists.
            if (p.bSuccess)
            {
                gems = p.gems;
                selectedCell = null;
                Refresh();
            }
        });

    }

    void OnDisassemble()
    {
        GemManagePopup.OpenDisassemble(selectedCell.data, delegate (GemManagePopup p)
        {
            if (p.bSuccess)
            {
                gems = p.gems;
                selectedCell = null;
                Refresh();
            }
        });

    }

    internal void OnItemSelected(GemCell cell)
    {
        this.selectedCell = cell;
        this.selectCellId = cell.data.Id;
        SetItemInfo(cell.data);
    }
    private void SetItemInfo(MsgGem item)
    {
        item_info.Init(item);
    }
    protected override void PreOpen()
    {

    }

    protected override void PostClose()
    {
        this.selectedCell = null;
        this.selectCellId = null;

        Net.Instance.GetInventory(delegate (MsgItemInventoryResponse res)
        {
            var gems = res.Gems;

            if (gems != null)
            {
                foreach (var p in gems)
                {
                    if (p.Is_new)
                    {
                        p.Is_new = false;
                    }
                }
            }
        });
    }
}
