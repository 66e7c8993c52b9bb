/*
 * Picker popup that lists either inventory items matching a set of type strings or all gems, and
 * lets the user toggle up to select_max cells. GetContents loads the inventory and builds the cell
 * list; SetContents then shows an empty state or selects the first cell. The use button sets
 * bUseKey and closes the popup, and only after that do GetSelectedItems and GetSelectedItem return
 * the selection. PostClose clears the Is_new flag on every entry of the list that was shown.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class StuffPopup : PopupBase
{
	public const string USE_BUTTON = "use_button";

	public UITexture texBg;
	public valvanor.ngui.UIGridLayout grid;

	public UILabel labelTab;
	public UILabel labelDesc;

	public valvanor.scene.ObjSwitch typeSwitch;
	public GameObject viewDetail;

	/// <summary>
	/// Marks that the popup was closed with the use button rather than another way; the selection
	/// getters return null while it is false.
	/// </summary>
	private bool bUseKey = false;

	public ItemDetailInfo item_info;
	public UIButton useButton;

	private StuffPopupData data;

	MsgItemInventoryResponse inven;

	List<StuffItemCellData> listItem;
    /// <summary>
    /// Reset to null in PreOpen so that SetContents auto-selects the first cell on each open.
    /// </summary>
    private StuffItemCell selectedCell = null;

	protected override void Init(UIWindow window)
	{
		Window.AddCallback(USE_BUTTON,UseItem);
		Window.AddCallback(BTN_CLOSE,Close);
	}

	void OnSort(DropDownCellData o) {
		// Installs the dropdown entry's comparer as the grid's sorter and redraws the grid.
		grid.GetModel().SetGlobalSorter((IComparer)o.data);
		grid.RefreshContents();
	}

	protected override void PreOpen() {
        this.selectedCell = null;
	}

	protected override void PreClose() {
	}

	protected override void PostOpen() {
	}

	protected override void SetContentsLazy() {
	}

	protected override void GetContents(object seed, Action callback) {
		data = seed as StuffPopupData;

		Net.Instance.GetInventory((res) => {
			inven = res;
			if (data.tab_view == STUFF_VIEW.STUFF) {
				labelTab.SetText(Message.Get("1435"));
				typeSwitch.Set("Item");
				listItem = new List<StuffItemCellData>();
				// An item is added once for each filter string that equals its Type_effect or,
				// failing that, its Type, so a list with repeated or overlapping filters can add
				// the same item more than once.
				foreach(MsgItem item in res.Items) {
					foreach(string type in data.type_filters) {
						if (item.Type_effect == type) {
							listItem.Add(new StuffItemCellData(item,data.tab_view,OnSelectCell));
						}
                        else if (item.Type == type)
                        {
                            listItem.Add(new StuffItemCellData(item, data.tab_view, OnSelectCell));
                        }
					}
				}

				grid.SetModel(this,listItem);
				callback.Call();
			} else if (data.tab_view == STUFF_VIEW.GEM_STUFF) {
				labelTab.SetText(Message.Get("2653"));
				typeSwitch.Set("Gem");

				List<MsgGem> l_gems = res.Gems;
				listItem = new List<StuffItemCellData>();
				// A null gem list produces an empty cell list, which SetContents shows as the
				// Empty state.
				if (l_gems != null) {
					foreach(MsgGem item in l_gems) {
						listItem.Add(new StuffItemCellData(item,data.tab_view,OnSelectCell));
					}
				}
				grid.SetModel(this,listItem);
				callback.Call();
			}
		});
		
	}

	protected override void SetContents() {
		bUseKey = false;
		// With nothing to list, the tab label goes back to message 1435 and the detail panel is
		// hidden.
		if (listItem.Count == 0) {
			labelTab.SetText(Message.Get("1435"));
			typeSwitch.Set("Empty");
			viewDetail.gameObject.SetActive(false);
		}
		else {
			viewDetail.gameObject.SetActive(true);
			if(selectedCell==null) {
				// The first cell is toggled on and its details are shown, using the item or gem
				// path that matches the view.
				selectedCell = grid.GetCellComponent<StuffItemCell>(0,0);
				selectedCell.toggle.value = true;
				if (data.tab_view == STUFF_VIEW.STUFF) {
					OnSelectItem(selectedCell);
				} else if(data.tab_view == STUFF_VIEW.GEM_STUFF) {
					OnSelectGem(selectedCell);
				}
			}
		}
	}

	void UseItem() {
        if (this.selectedCell != null)
        {
            // The popup closes only when a cell is set, so the flag is raised only when there is
            // something to use.
            this.bUseKey = true;
            this.Close();
        }
	}

	private void OnSelectItem(StuffItemCell cell) {
		MsgItem item = cell.cell_data.data as MsgItem;
		item_info.Init(item);
	}

	private void OnSelectGem(StuffItemCell cell) {
		MsgGem msg = cell.cell_data.data as MsgGem;
		item_info.Init(msg);
	}

	public List<StuffItemCell> GetSelected() {
		return grid.GetSelectedCellList<StuffItemCell>();
	}

	internal void OnSelectCell(StuffItemCell cell) {
        var selectedList = GetSelected();
        if (cell.toggle.value)
        {
            cell.toggle.value = false;
        }
        else
        {
            // Once the limit is reached, the entry at the end of the selected list is released
            // before the new cell is toggled on. With select_max 1, clicking another cell
            // therefore moves the single selection to it.
            if (selectedList.Count >= data.select_max)
            {
                // 뒤에서 가장 먼저 선택된 놈을 선택 해제.
                var lastCell = selectedList[selectedList.Count - 1];
                lastCell.toggle.value = false;
            }
            cell.toggle.value = true;
        }

        // The detail panel shows the clicked cell even if that click deselected it, as long as
        // some other cell is still selected.
        useButton.gameObject.SetActive(GetSelected().Count > 0);
		if (GetSelected().Count > 0) {
			viewDetail.gameObject.SetActive(true);
			if(data.tab_view == STUFF_VIEW.STUFF) {
				OnSelectItem(cell);
			}
			else if(data.tab_view == STUFF_VIEW.GEM_STUFF) {
				OnSelectGem(cell);
			}
		}
	}

    protected override void PostClose()
    {
        // The gem branch runs only when the item branch does not; each branch clears Is_new only
        // in the list that matches the view.
        if (inven.Items != null && data.tab_view == STUFF_VIEW.STUFF)
        {
            MsgItem msg;
            foreach (var item in inven.Items)
            {
                msg = item as MsgItem;
                if (msg.Is_new == true)
                {
                    msg.Is_new = false;
                }
            }
        }
        else if(inven.Gems != null && data.tab_view == STUFF_VIEW.GEM_STUFF)
        {
            var list = inven.Gems as List<MsgGem>;
            if(list != null)
            {
                MsgGem msg;
                foreach (var item in list)
                {
                    msg = item as MsgGem;
                    if (msg.Is_new == true)
                    {
                        msg.Is_new = false;
                    }
                }
            }
        }
    }

    public List<StuffItemCell> GetSelectedItems() {
		// Returns null unless the popup was closed with the use button.
		if (!bUseKey) return null;
		return grid.GetSelectedCellList<StuffItemCell>();
	}

	public StuffItemCellData GetSelectedItem(int idx) {
		var selectedItems = this.GetSelectedItems();
		// !bUseKey is tested first, so IsEmpty is never reached on the null list returned when the
		// flag is off; an idx at or past Count also returns null.
		if (!bUseKey || selectedItems.IsEmpty() || idx >= selectedItems.Count)
			return null;
		return selectedItems[idx].cell_data;
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	protected override void OnFocusImpl(bool focus,object triggerObj)
	{
	}

	public static void Open(STUFF_VIEW tab, int select_max, object select_item,List<string> type_filters, UPGRADE_TYPE upgrade_filter, int hero_level = 0, Action<StuffPopup> callback = null)
	{
		PopupManager.Open<StuffPopup>(new StuffPopupData(tab, select_max, select_item, type_filters, upgrade_filter,hero_level), callback);
	} 
}

public class StuffPopupData {
	public STUFF_VIEW tab_view;
	public List<string> type_filters;
	public UPGRADE_TYPE upgrade_filter;
	public int select_max;
	public object select_item;
	public int hero_level;

	/// <summary>
	/// Holds the view mode, the selection limit, the type filters and the other options exactly as
	/// passed to StuffPopup.Open.
	/// </summary>
	public StuffPopupData (STUFF_VIEW tab_view, int select_max, object select_item,List<string> type_filters, UPGRADE_TYPE upgrade_filter,int hero_level)
	{
		this.tab_view = tab_view;
		this.type_filters = type_filters;
		this.upgrade_filter = upgrade_filter;
		this.select_max = select_max;
		this.select_item = select_item;
		this.hero_level = hero_level;
	}
}
