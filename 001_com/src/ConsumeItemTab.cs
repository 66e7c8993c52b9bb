/*
 * Lists the player's consumable items in a grid, shows the selected item's details, and spends
 * items after confirmation. GetContents fetches the inventory into res, and SetContents later
 * reads res to fill the count label and the sorted grid and to pick a selection. The use path runs
 * OnUseButton, then a confirm popup, then a branch on the item type, then UseItem and a server
 * call. Its response decrements the matching cell locally and reselects it, with no refetch.
 * selectedCell is shared by all these paths and is cleared in PostClose.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Collections.Generic;
using com.evlalix.network;

public class ConsumeItemTab : UITab
{
    public ItemDetailInfo item_info;
    public UIButton useButton;
    public UILabel count;
    public valvanor.ngui.UIGridLayout grid;
    public valvanor.scene.ObjSwitch objSwitch;

    /// <summary>
    /// Kept across refreshes so SetContents can keep the current selection; it is null before the
    /// first fill and after PostClose, which makes the next fill select the first cell.
    /// </summary>
    ConsumeItemCell selectedCell;

    /// <summary>
    /// Set only by GetContents, so SetContents needs a completed GetContents before it runs.
    /// </summary>
    MsgItemInventoryResponse res;

    protected override void Init()
    {
        useButton.SetCallback(OnUseButton);
        // Both item events are routed to the same Refresh handler.
        RegisterEvent("new_item", Refresh);
        RegisterEvent("new_itemrefresh", Refresh);
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        Net.Instance.GetInventory(
             delegate (MsgItemInventoryResponse r)
             {
                 // res is stored before callback.Call so that whatever the callback triggers reads
                 // the new response.
                 res = r;
                 callback.Call();
             });
    }

    protected override void SetContents()
    {
        // This is the number of inventory entries, not the sum of their Count values.
        count.SetPlainNumber(res.Items.Count);

        if (res.Items.IsNotEmpty())
        {
            objSwitch.Set("Item");

            grid.SetModel(this, res.Items);
            // The sorter is set after SetModel and before RefreshContents so the refreshed grid
            // already shows ItemOrderComparer's order.
            grid.GetModel().SetGlobalSorter(new ItemOrderComparer());
            grid.RefreshContents();

            // With no selection yet, the cell at grid position (0, 0), the first one after
            // sorting, becomes selected; otherwise the earlier cell is kept.
            if (selectedCell.IsNull())
            {
                selectedCell = grid.GetCellComponent<ConsumeItemCell>(0, 0);
                selectedCell.SetSelected(true);
            }
            else
            {
            }
            // Runs in both cases so the info panel and the use button match the selection after
            // every refresh.
            OnItemSelected(selectedCell);
        }
        else
        {
            objSwitch.Set("Empty");
        }
    }

    /// <summary>
    /// Checks run in order with IndexOf as a substring test, so a type containing several markers
    /// takes the first matching branch. MISSION_BOX checks equipment capacity first,
    /// HERO_BOX_SELECT hands the choice to a popup, and SHOUT_ALL collects text to send with the
    /// use. Any other type is used directly.
    /// </summary>
    void OnUseButton()
    {
        ConfirmPopup.OpenMessage("CONFIRM", "1313", "OK", null,
            true, delegate (ConfirmPopup p)
            {
                if (p.IsOk())
                {
                    // The item is read from selectedCell when OK is pressed, not when the button
                    // was clicked.
                    var item = selectedCell.data;
                    if (item.Type.IndexOf("MISSION_BOX") != -1)
                    {
                        int haveCount = Net.Instance.GetLord().Equip_count;
                        // Equipment capacity is checked before use, e.g. 30 held with a maximum of
                        // 30 shows the notice and returns without using the item.
                        if (haveCount >= Net.Instance.GetLord().Equip_count_max)
                        {
                            NoticePopup.Open(new NoticePopupData(1.0f, false, Message.Get("2816")));
                            return;
                        }

                        UseItem(item);
                    }
                    else if (item.Type.IndexOf("HERO_BOX_SELECT") != -1)
                    {
                        // This branch makes no Net.Instance.UseItem call itself; on completion it
                        // only applies the same local decrement and reselection as UseItem's
                        // response handler.
                        HeroSelectionPopup.Open(item.Type,
                             delegate (HeroSelectionPopup popup)
                             {
                                 if (popup.IsComplete())
                                 {
                                     // Cells are matched by Type, and the delegate returns false
                                     // at the first match. Turning the toggle on and calling
                                     // OnItemSelected refreshes the panel and disables the use
                                     // button once Count reaches 0.
                                     grid.ForEach<ConsumeItemCell>(delegate (ConsumeItemCell cell)
                                        {
                                            if (cell.data.Type == item.Type)
                                            {
                                                cell.data.Count--;
                                                cell.toggle.value = true;
                                                cell.RefreshCount(cell.data);
                                                OnItemSelected(cell);
                                                return false;
                                            }
                                            return true;
                                        });
                                 }
                             }
                        );
                    }
                    else if (item.Type.IndexOf("SHOUT_ALL") != -1)
                    {
                        // Nothing is sent unless the popup reports success; the typed text becomes
                        // the message argument.
                        ShoutPopup.Open(false, delegate (ShoutPopup res)
                        {
                            if (res.is_Success)
                                UseItem(item, res.input.value);
                        });
                    }
                    else
                    {
                        UseItem(item);
                    }
                }
            });
    }

    /// <summary>
    /// Uses one unit with a message attached, after a level gate: e.g. Villains_level 10 against
    /// Is_useable_lv 12 shows the notice and sends nothing. On the response, the matching cell's
    /// Count is decremented locally instead of reloading the inventory.
    /// </summary>
    void UseItem(MsgItem item, string message)
    {
        int user_lv = item.Is_useable_lv;

        if (Net.Instance.GetLord().Villains_level >= user_lv)
        {
            Net.Instance.UseItem(item.Type, 1, message,
                 delegate (MsgItemUseResponse res)
                 {
                     grid.ForEach<ConsumeItemCell>(delegate (ConsumeItemCell cell)
                        {
                            if (cell.data.Type == item.Type)
                            {
                                cell.data.Count--;
                                cell.toggle.value = true;
                                cell.RefreshCount(cell.data);
                                OnItemSelected(cell);
                                return false;
                            }
                            return true;
                        });
                 }
           );
        }
        else
        {
            NoticePopup.Open(new NoticePopupData(1.0f, true, Message.Get("1976")));
        }
    }
    /// <summary>
    /// Same gate and local update as the message overload. Before the call it records the guild
    /// level, and in the response it requests the legion again so GUILD_EXP items can report level
    /// and experience changes through Sway.trackEvent.
    /// </summary>
    void UseItem(MsgItem item)
    {
        int user_lv = item.Is_useable_lv;
        // Captured before the use so the level read after it can be compared, e.g. 3 before and 4
        // after counts as a level-up.
        int before_guild_lv = Net.Instance.GetMyLegion().Level;   // 길드 Lv.
        if (Net.Instance.GetLord().Villains_level >= user_lv)
        {
            Net.Instance.UseItem(item.Type, 1,
                 delegate (MsgItemUseResponse res)
                 {
                     // This request is not awaited; the grid update below runs right after it is
                     // issued, so the cell changes before the legion data arrives.
                     Net.Instance.GetMyLegion(delegate (MsgLegionMylegionResponse response)
                     {
                         if (item.Type_effect == "GUILD_EXP")
                         {
                             // Copied into a new dictionary so the guild keys added below stay out
                             // of the dictionary returned by setAndGetSwayParam.
                             Dictionary<string, string> sway_pram = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
                             MsgLegion myLegion = response.Legion_single.Legion;
                             sway_pram.Add("gld_name", myLegion.Name);
                             sway_pram.Add("gld_serial", myLegion.Id);
                             sway_pram.Add("gld_lv", myLegion.Level.ToString());
                             sway_pram.Add("gld_exp", myLegion.Exp.ToString());

                             LitJson.JsonData item_use_obj = new LitJson.JsonData();
                             item_use_obj["name"] = new LitJson.JsonData(item.Type);
                             item_use_obj["amount"] = new LitJson.JsonData("1");
                             // A level-up is reported when experience is at or above Exp_max, when
                             // the level rose past before_guild_lv, or when experience is exactly
                             // 0.
                             if (myLegion.Exp >= myLegion.Exp_max || myLegion.Level > before_guild_lv || myLegion.Exp == 0)
                             {
                                 Sway.trackEvent("gld_lv_up", sway_pram);
                             }
                             // Added after gld_lv_up is tracked, so only gld_exp_up carries
                             // item_use: a one-element JSON array holding the item type and an
                             // amount of "1".
                             sway_pram.Add("item_use", "[" + item_use_obj.ToJson() + "]");
                             Sway.trackEvent("gld_exp_up", sway_pram);
                         }
                     });

                     grid.ForEach<ConsumeItemCell>(delegate (ConsumeItemCell cell)
                     {
                         if (cell.data.Type == item.Type)
                         {
                             cell.data.Count--;
                             cell.toggle.value = true;
                             cell.RefreshCount(cell.data);
                             OnItemSelected(cell);
                             return false;
                         }
                         return true;
                     });
                 }
           );
        }
        else
        {
            NoticePopup.Open(new NoticePopupData(1.0f, true, Message.Get("1976")));
        }
    }

    /// <summary>
    /// Called from cell clicks and after each use. The use button is shown only for items marked
    /// Is_useable and enabled only while Count &gt; 0, so after the last unit it stays visible but
    /// inactive.
    /// </summary>
    internal void OnItemSelected(ConsumeItemCell cell)
    {
        selectedCell = cell;
        SetItemInfo(cell.data);
        useButton.gameObject.SetActive(cell.data.Is_useable);
        useButton.SetButtonActive((cell.data.Count > 0), true);
        if (!cell.IsNull())
        {
            selectedCell.SetSelected(true);
        }
    }
    void SetItemInfo(MsgItem item)
    {
        item_info.Init(item);
    }

    protected override void PreOpen()
    {
    }

    protected override void PostClose()
    {
        // Clearing the selection makes the next SetContents pick the first cell again.
        selectedCell = null;
        // Fetches the inventory once more and sets Is_new to false on each returned item; no
        // further server call follows here.
        Net.Instance.GetInventory(
             delegate (MsgItemInventoryResponse res)
             {
                 foreach (var item in res.Items)
                 {
                     if (item.Is_new)
                     {
                         item.Is_new = false;
                     }
                 }
             });
    }
}
