/*
 * Sort selector for an item grid. Init stores the grid and a list of sort options, picks the first
 * and shows its label. The button opens SortOrderPopup with the options, and choosing one through
 * OnSortMenu stores it and applies its comparer to the grid model. Init must run before the button
 * is used.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using valvanor.ngui;

public class ItemSorter : MonoBehaviour 
{
    public UILabel buttonLabel;
    public UIButton selectButton;

    UIGridLayout grid;
    SortOrderCellData[] itemOrders;

    SortOrderCellData sortOrder;

    void Start()
    {
        selectButton.SetCallback(OnSortButton);
    }

    // Default sort options
    public void Init(UIGridLayout grid)
    {
        this.grid = grid;

        // Each option sorts by its first comparer and breaks ties with the second; for example,
        // rarity then acquire time. Every option routes its choice back to OnSortMenu.
        itemOrders = new SortOrderCellData[] 
        { 
            new SortOrderCellData(Message.Get("SORTTEXT_00"), new ComparerComposite(new ItemAcquiredTimeComparer(), new ItemRarityComparer()), Message.Get("SORTNAME_00"), OnSortMenu),
            new SortOrderCellData(Message.Get("SORTTEXT_02"), new ComparerComposite(new ItemRarityComparer(), new ItemAcquiredTimeComparer()), Message.Get("SORTNAME_02"), OnSortMenu), 
            new SortOrderCellData(Message.Get("SORTTEXT_10"), new ComparerComposite(new ItemReqLevelComparer(),new ItemRarityComparer()), Message.Get("SORTNAME_10"),OnSortMenu), 
        };

        // Init only shows the label; the first sort is applied when Sort is called.
        sortOrder = itemOrders[0];
        buttonLabel.SetText(sortOrder.comboText);
    }

    public void Init(UIGridLayout grid, SortOrderCellData[] data)
    {
        this.grid = grid;

        itemOrders = data;
        // data must hold at least one option, because the first one is the default.
        sortOrder = itemOrders[0];
        buttonLabel.SetText(sortOrder.comboText);
    }

    void OnSortButton()
    {
        SortOrderPopup.Open(itemOrders, sortOrder);
    }

    public void OnSortMenu(SortOrderCellData data)
    {
        // A null choice keeps the current order.
        if(data != null)
        {
            sortOrder = data;
            Sort();
        }
    }

    public void Sort()
    {
        buttonLabel.SetText(sortOrder.comboText);

        UIGridModel model = grid.GetModel();
        // Without a model nothing is sorted, but the label still changes.
        if(model != null)
            model.SetGlobalSorter((IComparer)sortOrder.data);
    }
}
