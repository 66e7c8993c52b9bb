/*
 * Shows the consumable-item shop tab. GetContents fetches the shop response and keeps it.
 * SetContents then builds the pack grid and an item grid of rune-cost items placed just right of
 * the packs. A "shop_item_changed" event swaps in new event packs and rebuilds both grids. PreOpen
 * marks the scroll view for a single reset on the next rebuild, and SetFocus scrolls to the first
 * item of a given type.
 */
using valvanor.ngui;
using com.evlalix.network;
using System.Collections.Generic;
using System;

public class StoreConsumeTab : UITab
{
    public UIGridLayout packGrid;
    public UIGridLayout itemGrid;
    public UIScrollView scroll;

    private MsgItemShopResponse data;
    private bool bResetPos = false;

    protected override void Init()
    {
        RegisterEvent("shop_item_changed", RefreshItems);
    }

    protected override void GetContents(object seed, Action callback)
    {
        Net.Instance.GetShopInfo(delegate(MsgItemShopResponse res)
        {
            data = res;
            ActionEx.Call(callback);
        });
    }
        
    protected override void SetContents()
    {
        List<StorePackCellData> pack = new List<StorePackCellData>();
        int i = 0;

        // Event packs are optional and go first, flagged true, so their indices come before the
        // regular packs.
        if(data.Event_package_items != null)
        {
            foreach (MsgPackItem item in data.Event_package_items)
            {
                pack.Add(new StorePackCellData(item, true, i++));
            }
        }

        foreach (MsgPackItem item in data.Package_items)
        {
            pack.Add(new StorePackCellData(item, false, i++));
        }

        packGrid.SetModel(this, pack);

        UnityEngine.Vector3 pos = itemGrid.transform.localPosition;
        // The item grid starts where the pack grid ends. For example, 3 packs with cell width 200
        // and padding 10 put it 630 units right of the pack grid.
        float xpos = packGrid.transform.localPosition.x + pack.Count * (packGrid.cellSize.x + packGrid.padding.x);
        itemGrid.transform.localPosition = new UnityEngine.Vector3(xpos, pos.y);

        List<StoreItemCellData> itemList = new List<StoreItemCellData>();
        i = 0;

        foreach (MsgShopItem item in data.Items)
        {
            // Only items costing "RUNE" are listed, and the index counts listed items only.
            if (item.Type_cost == "RUNE")
            {
                itemList.Add(new StoreItemCellData(item, i++));
            }
        }

        itemGrid.SetModel(this, itemList);

        if(bResetPos)
        {
            scroll.ResetPosition();
            bResetPos = false;
        }
    }

    protected override void PreOpen() 
    {
        bResetPos = true;
    }

    protected override void PostClose()
    {
    }

    public void RefreshItems(object o)
    {
        MsgItemBuypackResponse res = o as MsgItemBuypackResponse;
        // Only the event packs are replaced; regular packs and items keep the data from the last
        // fetch.
        data.Event_package_items = res.Event_package_items;
        SetContents();
    }

    public void SetFocus(string type)
    {
        // The callback returns false after scrolling to the first cell whose effect type or item
        // type equals the argument, and true for every other cell.
        itemGrid.ForEach<StoreItemCell>(delegate(StoreItemCell cell)
        {
            if (cell.shop_item.Item.Type_effect == type)
            {
                scroll.ScrollTo(cell.transform, true);
                return false;
            }
            else if (cell.shop_item.Item.Type == type)
            {
                scroll.ScrollTo(cell.transform, true);
                return false;
            }
            return true;
        }, false);
    }
}
