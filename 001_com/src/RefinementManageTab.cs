/*
 * Refines the selected equip into two candidate results, which the player either picks from or
 * discards. GetContents reads the popup's equip and the refine stone count from the inventory.
 * SetContents either resumes a pending result or shows the cost and stone requirement. OnRefine
 * asks the server for results and hands them to RefineSelView, whose accept and cancel callbacks
 * call back into this tab. Has_refine_result on the popup's equip marks that results are waiting
 * for a choice.
 */
using UnityEngine;
using valvanor;
using valvanor.scene;
using com.evlalix.network;

[RequireComponent(typeof(ToggleHandler))]
public class RefinementManageTab : UITab {
    public ObjSwitch viewSwitch;
    public EquipmentIcon icon;

    public UILabel labelCost;
    public UILabel labelHold;
    public UILabel labelNeed;
    public UILabel labelName;
    public UIButton btnRefine;
    public UILabel labelOption;

    public RefineSelView refineSelView;

    private MsgEquip selected_equip;
    private MsgItem refine;

    protected override void Init()
    {
        buttons.AddCallback("btn_refine", OnRefine);
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        buttons.GetButton("btn_refine").SetButtonActive(false, true);
        selected_equip = GetContainer<EquipManagePopup>().selectedEquip;
        Net.Instance.GetInventory(items => {
            // This is null when the inventory holds no refine stone, and SetContents then treats
            // the count as 0.
            refine = items.GetItem(ItemId.REFINE_STONE);
            callback.Call();
        }, null);
    }
    protected override void SetContents()
    {
        icon.Init(selected_equip);
        labelName.SetText("{0} {1} ({2})", selected_equip.Prefix, selected_equip.Name, Message.Get(selected_equip.Grade));
        labelOption.SetText(selected_equip.GetOption(true,"ffffff"));

        // Pending results take priority: the refine call runs again to show the selection view in
        // place of the cost view.
        if(selected_equip.Has_refine_result)
        {
            OnRefine();
        }
        else if(selected_equip.Enchant_level == 5 && !selected_equip.Is_unique)
        {
            var stone = (refine != null)?refine.Count:0;
            labelCost.SetText("{0:N0}", selected_equip.Refine_need_gold);
            labelHold.SetNumber(stone);
            labelNeed.SetRequirement(selected_equip.Refine_need_stone, stone);
            if (selected_equip.Refine_need_stone <= stone)
            {
                btnRefine.isEnabled = true;
            }
            else
            {
                btnRefine.isEnabled = false;
            }
            viewSwitch.Set("refine");
        }
        else
        {
            viewSwitch.Set("no");
        }

    }

    public void OnRefine()
    {
        Net.Instance.RefineItem (selected_equip, p => {
            viewSwitch.Set("refine_sel");
            // The flag is set on the popup's equip, so a later SetContents resumes the selection
            // view.
            GetContainer<EquipManagePopup>().selectedEquip.Has_refine_result = true;
            refineSelView.Set(p.Refine_results , OnRefineAccept, OnRefineCancel);
            // The held stone item is replaced by the one returned in the response.
            refine = p.Refine_stone;
        },null);
    }

    public void OnRefineAccept(int sel)
    {
        Net.Instance.RefineItemAccept(selected_equip, sel, res =>
        {
            CompletePopup.OpenComplete(CompleteType.EquipRefinement, res.Target_equip, null, p =>
            {
                // A unique result closes the whole popup. Otherwise the result becomes the popup's
                // equip and Refresh is called.
                if(res.Target_equip.Is_unique)
                {
                    GetContainer<EquipManagePopup>().Close();
                }
                else
                {
                    GetContainer<EquipManagePopup>().selectedEquip = res.Target_equip;
                     Refresh();
                }
            });
        },null);
    }

    public void OnRefineCancel(System.Action callback)
    {
        ConfirmPopup.OpenMessage("WARNING", "5780", "OK", p =>
        {
            // Only the ok_button choice sends the cancel request; any other choice leaves the
            // results pending.
            if (p.GetClickedButton() == "ok_button")
            {
                Net.Instance.RefineItemCancel(selected_equip, p2 =>
                {
                    // The flag is cleared before SetContents so the tab does not start a new
                    // refine at once; the tab takes the popup's equip, which a refreshed equip list replaces.
                    selected_equip = GetContainer<EquipManagePopup>().selectedEquip;
                    GetContainer<EquipManagePopup>().selectedEquip.Has_refine_result = false;
                    SetContents();
                    callback.Call();
                },null);

            }
        });
    }

    protected override void PreOpen()
    {
    }

    protected override void PostClose()
    {
    }

}
