/*
 * Popup offering three ways to part with one piece of equipment: disarm paying runes, disarm
 * paying points, or sell it for gold. Each button asks for confirmation, calls the server, sets
 * isUnEquip and closes the window. IsUnEquip lets the opener see whether any of these succeeded.
 * The points button is enabled only when the lord's Can_disarm_with_lp flag is set.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.evlalix.network;

public class EquipReleasePopup : PopupBase {
    public const String RELEASE_BUTTON_RUNE = "unequip_btn_rune";
    public const String RELEASE_BUTTON = "unequip_btn";
    public const String SELL_BUTTON = "sell_btn";

    public EquipDetailInfo equip_info;
    public UILabel costRune;
    public UILabel costFP;
    public UILabel costGold;
    public UILabel labelDesc;

    private MsgEquip equip;
    private bool isUnEquip;

    protected override void Init(UIWindow window) {
        window.AddCallback(CLOSE, Close);
        window.AddCallback(RELEASE_BUTTON_RUNE, OnUnEquipRune);
        window.AddCallback(RELEASE_BUTTON, OnUnEquip);
        window.AddCallback(SELL_BUTTON, OnSell);
    }

    protected override void PreOpen() {
        // Cleared on each open so a stale success from an earlier opening is not reported.
        isUnEquip = false;
    }

    protected override void PreClose() {
    }
    
    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, Action callback) {
        EquipReleasePopupData data = seed as EquipReleasePopupData;
        equip = data.equip;

        callback.Call();
    }

    protected override void SetContents() {
        MsgLord lord = Net.Instance.GetLord();
        equip_info.Init(equip, 0, true);
        costRune.SetPlainNumber(equip.Disarm_need_rune);
        costFP.SetPlainNumber(equip.Disarm_need_lp);
        // "{0:N0}" adds digit grouping, so 12500 shows as "+ 12,500" in an English culture.
        costGold.SetText("+ {0:N0}", equip.Sell_price);
        window.GetButton(RELEASE_BUTTON).isEnabled = lord.Can_disarm_with_lp;
    }

    protected override void PostClose() {
    }

    public bool IsUnEquip() {
        return isUnEquip;
    }

    public static void Open(MsgEquip equip, Action<EquipReleasePopup> callback=null) {
        PopupManager.Open<EquipReleasePopup>(new EquipReleasePopupData(equip), 
            callback);
    }

    private void OnUnEquipRune() {
        // Runes are checked before the confirmation opens. If they fall short, no confirmation is
        // shown.
        if (Net.Instance.CheckResourceEnough(equip.Disarm_need_rune, NavigatorCondiType.RUNE)) {
            ConfirmPopup.OpenMessage("CONFIRM", Message.Get("2051", equip.Disarm_need_rune), "2049", (sell) => {
                if (sell.GetClickedButton() == "ok_button") {
                    Net.Instance.DisarmEquip(equip.Equip_id, true, (res) => {
                        // Only the rune path shows a success message before closing.
                        TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("EQUIP_RELEASE_SUCCESS"), null);
                        isUnEquip = true;
                        Close();
                    });
                }
            });
        }
    }

    private void OnUnEquip() {
        ConfirmPopup.OpenMessage("CONFIRM", Message.Get("2052", equip.Disarm_need_lp), "2049", (sell) => {
            if (sell.GetClickedButton() == "ok_button") {
                // Points are checked after confirmation against Legionz_point. A shortfall shows a
                // warning and nothing is sent.
                if (Net.Instance.GetLord().Legionz_point < equip.Disarm_need_lp) {
                    MessagePopup.OpenMessage("WARNING", "2791", "OK");
                } else {
                    Net.Instance.DisarmEquip(equip.Equip_id, false, (res) => {
                        isUnEquip = true;
                        Close();
                    });
                }
            }
        });
    }

    private void OnSell() {
        // Price is read before selling so the reward popup can show it after the server call.
        int price = equip.Sell_price;
        ConfirmPopup.OpenMessage("CONFIRM", "1793", "SELL", (sell) => {
            if (sell.GetClickedButton() == "ok_button") {
                List<MsgEquip> items = new List<MsgEquip>();
                items.Add(equip);
                Net.Instance.SellItems(items, (p) => {
                    isUnEquip = true;
                    CompletePopup.OpenRewardComplete("GOLD", price, (pop) => {
                        Close();
                    });
                });
            }
        });
    }

    protected override void OnFocusImpl(bool focus, System.Object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode () {
        return TopMenu.UI_MODE.STAY;
    }
}

public class EquipReleasePopupData {
    public MsgEquip equip;

    public EquipReleasePopupData(MsgEquip equip) {
        this.equip = equip;
    }
}
