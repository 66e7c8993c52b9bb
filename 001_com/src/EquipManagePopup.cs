/*
 * Tabbed popup for upgrading, evolving, socketing gems into and refining one piece of equipment.
 * GetContents stores the seed data, and SetContents opens either the tab the caller asked for or
 * one chosen from the equipment's state. An "equip.changed" event keeps selectedEquip pointing at
 * the fresh copy. A pending refine result is cancelled through the refine tab before the window
 * closes or another tab is opened. SuccessEvolve marks the evolve and closes; IsEvolve reports it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class EquipManagePopup : PopupBase {
    // The tabs in their order in the window.
    public enum Tab { UPGRADE, EVOLVE, GEM, REFINE }

    public MsgEquip selectedEquip;
    
    /// <summary>
    /// Reset on each open, so it only reflects an evolve during the current opening.
    /// </summary>
    private bool isEvolve = false;

    private EquipManagePopupData data;

    protected override void Init(UIWindow window) {
        RegisterEvent("equip.changed", OnChangeEquip);
        window.AddCallback(CLOSE, CheckClose);
        tabs.SetTabMoveCallback(OnTabClick);
    }

    protected override void PreOpen() {
        isEvolve = false;
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, Action callback) {
        data = seed as EquipManagePopupData;
        selectedEquip = data.equip;

        callback.Call();
    }

    protected override void SetContents() {
        // A selTab of -1 means choose automatically. Non-unique items go to Refine with a pending
        // refine result, Evolve when not LEGEND at enchant 5, Upgrade at enchant 1 to 4, Gem when
        // gem slots exist, else Upgrade. For example, a LEGEND item at enchant 5 with gem slots
        // and no refine result opens Gem.
        if (data.selTab == -1) {
            if (!selectedEquip.Is_unique) {
                if (selectedEquip.Has_refine_result) {
                    tabs.SetActiveTab(3);
                } else if (selectedEquip.Grade != "LEGEND" && selectedEquip.Enchant_level == 5) {
                    tabs.SetActiveTab(1);
                } else if (selectedEquip.Enchant_level > 0 && selectedEquip.Enchant_level < 5) {
                    tabs.SetActiveTab(0);
                } else if (selectedEquip.Gem_slots.IsNotEmpty()) {
                    tabs.SetActiveTab(2);
                } else {
                    tabs.SetActiveTab(0);
                }
            } else {
                // Unique items only choose between Gem and Upgrade.
                if (selectedEquip.Gem_slots.IsNotEmpty()) {
                    tabs.SetActiveTab(2);
                } else {
                    tabs.SetActiveTab(0);
                }
            }
        } else {
            tabs.SetActiveTab(data.selTab);
        }
    }

    protected override void PostClose() {
    }

    public void SuccessEvolve() {
        isEvolve = true;
        Close();
    }

    public bool IsEvolve() {
        return isEvolve;
    }

    private void OnChangeEquip(System.Object data) {
        List<MsgEquip> newEquip = data as List<MsgEquip>;
        // Find returns null when the selected equipment is not in the new list.
        selectedEquip = newEquip.Find(e => e.Equip_id == selectedEquip.Equip_id);
    }

    /// <summary>
    /// Close button handler. If the refine tab is active with a pending result, the refinement is
    /// cancelled first and the window closes only after that finishes.
    /// </summary>
    private void CheckClose() {
        RefinementManageTab activeTab = tabs.GetActiveTab() as RefinementManageTab;
        if (activeTab != null && selectedEquip.Has_refine_result) {
            activeTab.OnRefineCancel(()=> {
                Close();
            });
        } else {
            Close();
        }
    }

    /// <summary>
    /// Tab switch guard. Leaving the refine tab for a different tab while a refine result is
    /// pending cancels it first. The callback continues the switch only after the cancel completes.
    /// </summary>
    private void OnTabClick(UITab tab, Action callback) {
        RefinementManageTab newActiveTab =  tab as RefinementManageTab;
        RefinementManageTab oldActiveTab = tabs.GetActiveTab() as RefinementManageTab;
        if (newActiveTab == null && oldActiveTab != null && selectedEquip.Has_refine_result) {
            oldActiveTab.OnRefineCancel(()=> {
                callback.Call();
            });
        } else {
            callback.Call();
        }
    }

    protected override void OnFocusImpl(bool focus, System.Object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode () {
        return TopMenu.UI_MODE.STAY;
    }

    public static void Open(EquipManagePopupData selectedEquip, Action<EquipManagePopup> callback=null) {
        PopupManager.Open<EquipManagePopup>(selectedEquip, callback);
    }
}

public class EquipManagePopupData {
    public MsgEquip equip;
    public int selTab;

    /// <summary>
    /// With the default -1, the popup picks the starting tab itself.
    /// </summary>
    public EquipManagePopupData(MsgEquip equip, int selTab = -1) {
        this.equip = equip;
        this.selTab = selTab;
    }
}
