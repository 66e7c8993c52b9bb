/*
 * Shows the expansion shop's item grid, the time of its next refresh and a paid refresh button.
 * GetContents fetches shop info, and SetContents binds Expansion_shop.Items to the grid and starts
 * a timer to Refresh_at. When that timer completes, everything is fetched again. A
 * buy_expansion_item event instead swaps in the Expansion_shop it carries and redraws without a
 * network call.
 */
using UnityEngine;
using valvanor;
using System;
using com.evlalix.network;

public class StoreShipTab : UITab {
    public valvanor.ngui.UIGridLayout grid;
    public UIButton btnRefresh;
    public UILabel labelTimer;
    public TimerBar time;

    protected override void Init() {
        UIButtonEx.SetCallback(btnRefresh, OnShopRefresh, false);
        RegisterEvent("buy_expansion_item", OnChangeData);
    }

    MsgItemShopResponse data;
    protected override void GetContents(object seed, Action callback) {

        Net.Instance.GetShopInfo(res => {
            data = res;
            callback();
        }, null);
    }

    protected override void SetContents() {
        grid.SetModel(this, data.Expansion_shop.Items);
        // The label shows Refresh_at converted by LocalTime.LocalTimeToRealTime, as hours and
        // minutes only.
        DateTime time = LocalTime.LocalTimeToRealTime(data.Expansion_shop.Refresh_at);
        UILabelEx.SetText(labelTimer, time.ToString("HH : mm"));
        this.time.Init(new TimerData(data.Expansion_shop.Refresh_at));
        this.time.SetCompleteCallback(CompleteRefresh);
    }

    protected override void PreOpen() {
    }

    protected override void PostClose() {
    }

    /// <summary>
    /// A missing Refresh_cost leaves both counts at zero, which leads to the no-refreshes message.
    /// Otherwise the rune balance must cover the cost before confirming, and the tracking event
    /// records the spend as negative along with the remaining refreshes from the response.
    /// </summary>
    void OnShopRefresh() {
        int needRune = 0;
        int refreshCount = 0;

        if (data.Expansion_shop.Refresh_cost != null) {
            needRune = data.Expansion_shop.Refresh_cost.Need_count;
            refreshCount = data.Expansion_shop.Refresh_remains;
        }
        if (refreshCount <= 0) {
            TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("3190"));
        } else if (Net.Instance.CheckResourceEnough(needRune, NavigatorCondiType.RUNE)) {
            ConfirmPopup.OpenMessage("WARNING", Message.Get("3188", needRune, refreshCount), "OK", p => {
                if (p.GetClickedButton() == "ok_button") {
                    Net.Instance.RefreshExpansionItem(res => {
                        TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("3189"));
                        var param = new System.Collections.Generic.Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
                        param["ch_cash1"] = (-needRune).ToString();
                        param.Add("pirateship_remain", res.Expansion_shop.Refresh_remains.ToString());
                        Sway.trackEvent("pirateship_refresh", param);
                    }, null);
                }
                
            });
        }
    }

    private void CompleteRefresh() {
        Refresh();
    }

    public void OnChangeData(object o) {
        MsgExpansionShop response = o as MsgExpansionShop;
        // Only Expansion_shop is replaced in the cached response; the rest of the shop data stays
        // from the last fetch.
        data.Expansion_shop = response;
        SetContents();
    }
}
