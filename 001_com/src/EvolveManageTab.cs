/*
 * Lets the player evolve the equipment selected in the surrounding EquipManagePopup by using
 * either a second equipment piece or a fossil item, never both. GetContents clears both material
 * choices, and SetContents reads the popup's selected equip and renders the eligibility view and
 * the material slots. Each material picker clears the other choice before calling
 * SetEvolveMaterialTarget, which enables the evolve button once a material is set. OnEvolve checks
 * the lord's gold against the cost of the chosen path before sending the request. An equip.changed
 * event finds the equip again by id and renders it again.
 */
using UnityEngine;
using valvanor;
using valvanor.scene;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class EvolveManageTab : UITab {
    public ObjSwitch viewSwitch;
    public UIButton btn_evolve;
    public UILabel labelName;

    public EquipmentIcon icon1;

    public UILabel labelMaterial;
    public EquipmentIcon materialIcon;

    public valvanor.ngui.TexLoader texMaterial2;
    public UILabel labelMaterial2;

    public UIButton btnMaterial1;
    public UIButton btnMaterial2;

    public UILabel labeCost1;
    public UILabel labeCost2;

    public GameObject plus_frame1;
    public GameObject plus_frame2;

    public EquipmentIcon icon_not;

    /// <summary>
    /// The popup's current equip, read again in SetContents and replaced by its updated copy on
    /// equip.changed.
    /// </summary>
    MsgEquip selected_equip;
    /// <summary>
    /// At most one of target_equip and target_fossil is non-null, because each picker sets the
    /// other to null.
    /// </summary>
    MsgEquip target_equip;
    MsgItem target_fossil;

    protected override void Init()
    {
        var buttons = GetComponent<ButtonHandler>();
        buttons.AddCallback("btn_evolve", OnEvolve);
        UIButtonEx.SetCallback(btnMaterial1, OnStuffEquip);
        UIButtonEx.SetCallback(btnMaterial2, OnStuffFossil);

        RegisterEvent("equip.changed", OnChangeEquip);
    }
    protected override void GetContents(object seed, System.Action callback)
    {
        // Both choices are cleared here and not in SetContents, so a new render from equip.changed
        // keeps the chosen material while a fresh tab load starts empty.
        target_fossil = null;
        target_equip = null;

        materialIcon.gameObject.SetActive(false);

        callback();
    }
    protected override void SetContents()
    {
        selected_equip = GetContainer<EquipManagePopup>().selectedEquip;
        SetEvolveTarget();
        SetEvolveMaterialTarget();
    }


    public void SetEvolveTarget()
    {
        labelMaterial.SetText("+5 {0}", Message.Get("EQUIP"));

        // The 'not' view covers any equip that is not at enchant level 5, is unique, or is LEGEND
        // grade. Of the rest, NORMAL grade gets 'no_hammer' and other grades get 'evolve'. For
        // example, a non-unique NORMAL at level 5 gets no_hammer.
        if(selected_equip.Enchant_level != 5 || selected_equip.Is_unique ||
            selected_equip.Grade == "LEGEND")
        {
            icon_not.Init(selected_equip);
            viewSwitch.Set("not");
        }
        else if(selected_equip.Enchant_level == 5 && selected_equip.Grade == "NORMAL")
        {
            icon1.Init(selected_equip);
            viewSwitch.Set("no_hammer");
        }
        else
        {
            icon1.Init(selected_equip);
            viewSwitch.Set("evolve");
        }

        labelName.SetText("{0} {1} ({2})", selected_equip.Prefix, selected_equip.Name, Message.Get(selected_equip.Grade));
    }

    public void SetEvolveMaterialTarget()
    {


        // Init runs even when target_equip is null; the icon is then hidden and the plus frame
        // marks the empty slot.
        materialIcon.gameObject.SetActive(target_equip != null ? true : false);
        materialIcon.Init(target_equip);
        if(target_equip != null)
            plus_frame1.SetActiveEx(false);
        else
            plus_frame1.SetActiveEx(true);

        // Both costs are shown whichever material is chosen. OnEvolve charges Evolution_gold on
        // the equip path and Evolution_stone_gold on the fossil path.
        labeCost1.SetText("{0:N0}", selected_equip.Evolution_gold);
        labeCost2.SetText("{0:N0}", selected_equip.Evolution_stone_gold);
        texMaterial2.Clear();
        plus_frame2.SetActiveEx(true);

        if(target_fossil != null)
        {
            texMaterial2.SetConsumeIcon(target_fossil.Type);
            plus_frame2.SetActiveEx(false);
        }

        // With neither material chosen, the evolve button stays disabled.
        if(target_equip != null || target_fossil != null)
        {
            btn_evolve.isEnabled =  true;
        }
        else
        {
            btn_evolve.isEnabled = false;
        }
    }

    public void OnEvolve()
    {
        var lord = Net.Instance.GetLord();

        // Both branches are checked, but the pickers keep the targets exclusive, so at most one
        // runs. Each compares its own cost with the lord's gold and shows notice 1753 when the
        // gold falls short.
        if(target_equip != null)
        {
            if(lord.Gold >= selected_equip.Evolution_gold)
            {
                Net.Instance.EvolveItem( selected_equip, target_equip, null, p => {
                    GetContainer<EquipManagePopup>().SuccessEvolve();
                },null );
            }
            else
            {
                NoticePopup.Open(new NoticePopupData(1, false, Message.Get("1753")), null);
            }
        }

        if(target_fossil != null)
        {
            if(lord.Gold >= selected_equip.Evolution_stone_gold)
            {
                Net.Instance.EvolveItem( selected_equip, null, target_fossil, p => {
                    GetContainer<EquipManagePopup>().SuccessEvolve();
                },null );
            }
            else
            {
                NoticePopup.Open(new NoticePopupData(1, false, Message.Get("1753")), null);
            }
        }
    }

    public void OnStuffEquip()
    {
        // Opens the equip picker with a limit of one piece of the same slot type. Only the first
        // selected entry is taken, and picking it drops any chosen fossil.
        EquipStuffPopup.Open(STUFF_VIEW.EQUIP_STUFF, 1, selected_equip, selected_equip.Type_equip_slot, UPGRADE_TYPE.UPGRADE_EVOLVE, 0, delegate(EquipStuffPopup p) {
            var items = p.GetSelectedItems();
            if(items !=  null && items.Count > 0) {
                target_fossil = null;
                target_equip = p.GetSelectedItem(0).equip;
                SetEvolveMaterialTarget();
            }
        });
    }

    public void OnStuffFossil()
    {
        // The fossil filter is 'EVOLUTE_' followed by the equip grade; for example, grade NORMAL
        // gives EVOLUTE_NORMAL.
        string type = "EVOLUTE_";
        type += selected_equip.Grade;

        var typelist = new System.Collections.Generic.List<string>();
        typelist.Add(type);
        StuffPopup.Open(STUFF_VIEW.ITEM_STUFF, 1, null, typelist  , UPGRADE_TYPE.UPGRADE_EVOLVE, 0, delegate(StuffPopup p) {
            var items = p.GetSelectedItems();
            if(items !=  null && items.Count > 0) {
                target_equip = null;
                // The picked entry's data is cast to MsgItem, and choosing a fossil drops any
                // chosen equip.
                target_fossil = (MsgItem)p.GetSelectedItem(0).data;
                SetEvolveMaterialTarget();
            }
        });
    }
    protected override void PreOpen()
    {
    }
    protected override void PostClose()
    {
    }

    void OnChangeEquip(object data)
    {
        // The event payload is a list of updated equips. The current equip is looked up in it by
        // Equip_id so the tab renders its new state.
        var renew = data as System.Collections.Generic.List<MsgEquip>;
        selected_equip = renew.Find( e => e.Equip_id == selected_equip.Equip_id);
        SetContents();
    }
}
