/*
 * Grid cell for one purchasable package inside PackagePopup. InitCell takes a
 * MsgPackPopupItemData, loads background art by icon id, and fills the buy-limit, time-limit,
 * level-range and price labels. It then marks the cell sold out when a daily item has
 * Daily_expires_left above zero or the buy count has reached the limit. Pressing buy first checks
 * the lord's level against the package's range and asks for confirmation on daily items.
 * OnBuyInApp then asks again and calls Net.Instance.BuyRune, which reports success or an error
 * code in a MessagePopup.
 */
using UnityEngine;
using QUARIZA;
using System;
using com.evlalix.network;

public class PackageCell : valvanor.ngui.UIGridCell
{
    public const string PACKAGE_PACK = "PACK";
    public const string PACKAGE_PAYBACK = "PAYBACK";
    public const string PACKAGE_MONTH = "MONTH";
    
    public valvanor.ngui.TexLoader texBg;
    public UIButton btnBuy;
    public UILabel labePrice;
    public UILabel labeTimeLimit;
    public UILabel labeBuyLimit;
    public UILabel labeLevelLimit;
    public GameObject obj_end;
    public GameObject objPayback;

    MsgPackPopupItem data;
    MsgPackPopupItemData item_data;

    static Action<MsgItemDeliveryResponse> succeedCallback;
    static ErrorCallback errorCallback;

    protected override void InitCell(object o)
    {
        // LoadProc
        item_data = o as MsgPackPopupItemData;
        data = item_data.item;

        objPayback.SetActiveEx(false);
        btnBuy.SetCallback(OnBuyRune);

        if (texBg != null)
        {
            // The background name is the icon id plus "_bg", lower-cased, so icon id "Pack01"
            // loads "pack01_bg.asset".
            string url = string.Format("{0}_bg", item_data.item.Pack_item.Icon_id);

            texBg.Load(null, "${CDN}/res/download/package/{0}.asset", url.ToLower());
        }

        // With buy_limit unset the label shows message "3268"; otherwise it shows the limit minus
        // the count, so limit 3 with 1 bought shows 2.
        if (!data.Pack_item.__isset.buy_limit)
        {
            labeBuyLimit.SetText(Message.Get("3268"));
        }
        else
        {
            labeBuyLimit.SetText(Message.Get("6134", data.Pack_item.Buy_limit - data.Pack_item.Buy_count));
        }

        // The label starts empty and stays empty when no expiry is set. An expired sale shows
        // message "1961", and a remaining time is shown only when under 30 days are left.
        var ticker = new TimerData(data.Pack_item.Sale_expires_in);
        labeTimeLimit.SetText(string.Empty);
        if (!data.Pack_item.__isset.sale_expires_in)
        {
        }
        else if (ticker.IsOver())
        {
            labeTimeLimit.SetText(Message.Get("1961"));
        }
        else
        {
            var timeSpan = new System.TimeSpan(ticker.GetTimeLeftTick());
            // TotalDays is truncated, so 29.9 days counts as 29 and the time is still shown.
            int day = (int)timeSpan.TotalDays;

            if (day < 30)
            {
                labeTimeLimit.SetTimeLeftReadable(data.Pack_item.Sale_expires_in);
            }
        }
        // The level range is shown in red only when it differs from the full range, which runs
        // from 1 to the settings' Villains_level_max.
        if (data.Pack_item.Limit_lv_min != 1 || data.Pack_item.Limit_lv_max != Net.Instance.GetSetting().Villains_level_max)
        {
            labeLevelLimit.SetText("[FF0000]{0}[-]", Message.Get("6131", data.Pack_item.Limit_lv_min, data.Pack_item.Limit_lv_max));
        }
        else
        {
            labeLevelLimit.SetText(string.Empty);
        }

        // Price text comes from the containing PackagePopup's code object, so the cell has to sit
        // inside that popup.
        var codeItem = GetContainer<PackagePopup>().GetCode();
        labePrice.SetText(codeItem.GetPrice(item_data.item.Cash_item));

        // Sold-out handling runs only when obj_end exists; without it the buy button's state is
        // not touched here.
        if (obj_end != null)
        {
            // A null Cash_item skips the daily test and goes on to the buy-count test.
            if (data.Cash_item != null && data.Cash_item.Type.Contains("DAILY") && data.Cash_item.Daily_expires_left > 0)
            {
                SetSoldOut();
            }
            else if (data.Pack_item.Buy_count >= data.Pack_item.Buy_limit)
            {
                SetSoldOut();
            }
            else
            {
                obj_end.SetActiveEx(false);
                btnBuy.SetButtonActive(true, true);
            }
        }
    }

    public void SetSoldOut()
    {
        if (obj_end != null)
        {
            obj_end.SetActiveEx(true);
            btnBuy.SetButtonActive(false, true);
            labePrice.SetText(Message.Get("3294"));
        }
    }

    void OnBuyRune()
    {
        var myLevel = Net.Instance.GetLord().Villains_level;

        // The range is inclusive: with min 10 and max 20, levels 10 through 20 may buy. Any other
        // level gets a notice with message "6132" and duration 1.
        if (data.Pack_item.Limit_lv_min <= myLevel && data.Pack_item.Limit_lv_max >= myLevel)
        {
            // Daily packages get an extra confirmation naming the package before the common
            // purchase flow.
            if (data.Cash_item.Type.Contains("DAILY"))
            {
                ConfirmPopup.OpenMessage("4", Message.Get("3322", data.Pack_item.Name), "OK", popup =>
                {
                    if (popup.IsOk())
                    {
                        OnBuyInApp();
                    }
                });
            }
            else
            {
                OnBuyInApp();
            }
        }
        else
        {
            NoticePopup.Open(new NoticePopupData(1, false, Message.Get("6132")));
        }
    }

    void OnBuyInApp()
    {
        bool linked = QUARIZA.Core.IsLinked(QUARIZAEx.GetProvider());
        // The confirmation key depends on whether the account is linked with the provider: "1886"
        // when linked, "1887" when not.
        ConfirmPopup.OpenMessage("4", linked ? "1886" : "1887", "OK", popup =>
        {
            if (popup.IsOk())
            {
                Net.Instance.BuyRune(data.Cash_item.GetProductId(), data.Cash_item.Type, res =>
                {
                    MessagePopup.OpenMessage(Message.Get("SUCCESS"), Message.Get("3281"), "OK");
                }, (code, mes, mes_code) =>
                {
                    // A failure shows message "3264" followed by the code in parentheses, so code
                    // 5 gives "<text> (5)".
                    var txt = string.Format("{0} ({1})", Message.Get("3264"), code);

                    MessagePopup.OpenMessage("4", txt, "OK");
                });
            }
        });
    }
}
