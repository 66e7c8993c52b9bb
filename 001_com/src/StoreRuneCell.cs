/*
 * Fills one cell of the rune purchase grid from a MsgCashItemData and runs its purchase flow.
 * InitCell looks in the cached shop info for an event item of the same type. If one is found, it
 * shows the event banner plus the default rune count; otherwise it shows a daily banner for types
 * containing DAILY, and the default banner for all others. The buy button is always wired to
 * OnBuyRune, though the daily banner may disable it. OnBuyRune adds a confirmation for
 * NORMAL_DAILY types before OnBuyInApp confirms again and calls Net.Instance.BuyRune.
 */
using System;
using UnityEngine;


using QUARIZA;
using com.evlalix.network;

public class StoreRuneCell : valvanor.ngui.UIGridCell
{
    public valvanor.ngui.TexLoader bg_icon;
    public UISprite bg;
    public BuyButton buyButton;
    public UILabel price;
    public UILabel runeCount;
    public UILabel runeBonus;
    public TimerBar timerRemain;
    public UILabel labelRound;
    
    public UILabel runeDailyBonus;
    public UILabel runeDay;
    public UILabel timerRemain_daily;
    public UILabel dailyTitle;
    public UILabel dailyTitle2;
    public GameObject daily_icon;

    public valvanor.scene.ObjSwitch bannerSwitch;

    private MsgCashItem item;
    private MsgCashItemData data;

    protected override void InitCell (object val) {
        data = val as MsgCashItemData;
        item = data.item;
        MsgCashItem apiEvent = GetEvent(item);
        TexLoaderEx.SetShopRuneIcon(bg_icon, item.Type);
        buyButton.SetButtonActive(true);

        bg.spriteName = "frame_shop_gray";
        if (apiEvent != null) {
            bannerSwitch.Set("event");
            SetEventBanner(apiEvent, item);
            // The event banner writes only the timer, round and bonus labels, so SetDefaultBanner
            // still runs to fill the rune count.
            SetDefaultBanner(item);
        } else if (item.Type.Contains("DAILY")) {
            bannerSwitch.Set("daily");
            daily_icon.transform.SetLocalPositionY(72);
            SetDailyBanner(item);
            bg.spriteName = "frame_shop_gold";
        } else {
            bannerSwitch.Set("default");
            SetDefaultBanner(item);
        }

        price.maxLineCount = 1;
        UILabelEx.SetText(price, data.price);
        // The button is set up with CostType.NONE and a cost of 0, with the store price shown in
        // the price label instead.
        buyButton.SetButtonEx(data.item.Type, CostType.NONE, 0, OnBuyRune);
	}

    private void SetEventBanner(MsgCashItem apiEvent, MsgCashItem item) {
        var remainTime = new TimerData(apiEvent.Event_expires_in);
        // The timer starts hidden and is shown and initialized only when the event has time left.
        timerRemain.gameObject.SetActive(false);

        if (remainTime.GetTimeLeftTick() > 0) {
            timerRemain.gameObject.SetActive(true);
            timerRemain.Init(remainTime);
        }
        
        UILabelEx.SetText(labelRound, string.Empty);
        // labelRound joins the timer text and the purchase-limit message with a comma when both
        // exist. The limit part appears only while Limit_count is positive and above Buy_count, so
        // limit 3 with 1 bought shows it and limit 3 with 3 bought does not.
        if(timerRemain.ToText().IsNotEmpty()) {
            UILabelEx.SetText(labelRound, "{0}", timerRemain.ToText());
        }
        if (apiEvent.Limit_count > 0 && apiEvent.Limit_count > apiEvent.Buy_count) {
            if (labelRound.text.Length > 0) {
                UILabelEx.SetText(labelRound, "{0}, {1}", labelRound.text, Message.Get("LIMIT_BUY", apiEvent.Limit_count));
            } else {
                UILabelEx.SetText(labelRound, "{0}", Message.Get("LIMIT_BUY", apiEvent.Limit_count));
            }
        }

        // The bonus is the event's rune count minus the base item's, for example 120 against 100
        // shows 20 through message 5875.
        UILabelEx.SetText(runeBonus, "{0} {1}", Message.Get("5875", apiEvent.Rune_count - item.Rune_count), Message.Get("5876"));
    }

    private void SetDefaultBanner(MsgCashItem item) {
        UILabelEx.SetText(runeCount, Message.Get("5875", item.Rune_count));
        // A positive Bonus_pct is appended to the count text, so 10 gives the count followed by
        // (+10%).
        if (item.Bonus_pct > 0) {
            UILabelEx.SetText(runeCount, "{0} (+{1}%)", runeCount.text, item.Bonus_pct);
        }
    }

    private void SetDailyBanner(MsgCashItem item) {       
        UILabelEx.SetText(runeDailyBonus, Message.Get("3303", item.Rune_count));
        UILabelEx.SetText(runeDay, Message.Get("3304", item.Daily_period));
        UILabelEx.SetText(dailyTitle, Message.Get(item.Type));

        // Time left on a daily offer, or an offer flagged as ended in the row data, disables the
        // button. Only the ended case shows message 3306.
        if (item.Daily_expires_left > 0) {
            UILabelEx.SetText(timerRemain_daily, Message.Get("3305", item.Daily_expires_left));
            buyButton.SetButtonActive(false);
        } else {
            if(data.is_daily_end) {
                buyButton.SetButtonActive(false);
                UILabelEx.SetText(timerRemain_daily, Message.Get("3306"));
            } else {
                UILabelEx.SetText(timerRemain_daily, string.Empty);
            }
        }

        if (item.Daily_rewards != null) {
            string reward = string.Empty;
            foreach (MsgReward r in item.Daily_rewards) {
                if (reward.Length > 0) {
                    reward += ",";
                }
                reward += string.Format("[DBE3AF]{0}[-] x {1}", r.Name, r.Value);
            }
            UILabelEx.SetText(dailyTitle2, Message.Get("2714", reward));
        }
    }

    private void OnBuyRune() {
        // Only types containing NORMAL_DAILY get the first confirmation, and other types go
        // straight to the purchase confirmation.
        if(data.item.Type.IndexOf("NORMAL_DAILY") != -1) {
            ConfirmPopup.OpenMessage("4", "3322", "OK", delegate(ConfirmPopup popup) {
                if (popup.IsOk()) {
                    OnBuyInApp();
                }
            });
        } else {
            OnBuyInApp();
        }
    }

    private void OnBuyInApp() {
        bool sync = QUARIZA.Core.AccountInfo.IsLinked(QUARIZAEx.GetProvider());
        ConfirmPopup.OpenMessage("4", sync ? "1886" : "1887", "OK", delegate(ConfirmPopup popup) {
            if (popup.IsOk()) {
                Net.Instance.BuyRune(MsgCashItemEx.GetProductId(data.item), data.item.Type,
                    res => {
                        // The success notice adds the total of Rune_amounts only when that total
                        // is positive, for example amounts 100 and 20 add 120 through message
                        // 3326.
                        int buyedRunes = 0;
                        foreach(int i in res.Rune_amounts) {
                            buyedRunes += i;
                        }
                        string giveRunes = Message.Get("3294");
                        if(buyedRunes > 0)
                            giveRunes += string.Format("\n{0}", Message.Get("3326", buyedRunes));
                        NoticePopup.Open(new NoticePopupData(1f, false, giveRunes));
                    },
                    delegate(int c, string m, string mc) {
                        string errorMsg = string.Format("{0} ({1})", Message.Get("3264"), c);
                        MessagePopup.OpenMessage("4", errorMsg, "OK");
                    });
            }
        });
    }

    /// <summary>
    /// Returns the first event cash item in the cached shop info whose Type equals the item's type
    /// exactly, or null when the list is empty or nothing matches.
    /// </summary>
    MsgCashItem GetEvent(MsgCashItem item) {
        MsgItemShopResponse data = Net.Instance.GetShopInfoData();
        if (data.Event_cash_items.IsNotEmpty()) {
            for (int i = 0; i < data.Event_cash_items.Count; i++) {
                MsgCashItem _item = data.Event_cash_items.Get(i);
                if (_item.Type == item.Type) {
                    return _item;
                }
            }
        }
        return null;
    }
}

/// <summary>
/// Row model for a rune cell, holding the cash item, its display price, and whether the daily offer
/// has ended, which SetDailyBanner reads.
/// </summary>
class MsgCashItemData {
    public MsgCashItem item;
    public string type;
    public string price;
    public bool is_daily_end;

    public MsgCashItemData(MsgCashItem inItem, string inType, string price, bool is_daily_end) {
        item = inItem;
        type = inType;
        this.price = price;
        this.is_daily_end = is_daily_end;
    }
}
