/*
 * Fills one cell of the recommended-package grid from a RecommendItemData and runs the rune
 * purchase flow for it. InitCell first resets the background and labels. It then picks the daily
 * banner when the pack has a cash item whose type contains DAILY, and the default banner, driven
 * by the pack item, otherwise. Buying runs from OnBuyRune, which checks the lord's level against
 * the pack's range and adds a confirmation for daily types, to OnBuyInApp, which confirms again
 * and calls Net.Instance.BuyRune. The data field set in InitCell is read by SetDailyBanner and
 * both purchase methods, so InitCell has to run before them.
 */
using com.evlalix.network;

public class StoreRecommendCell : valvanor.ngui.UIGridCell
{
	public valvanor.ngui.TexLoader bg_icon;
	public UISprite bg;

	public BuyButton buyButton;
	public UILabel price;

	public UILabel labelName;
	public UILabel labelDesc;
	public UILabel labelCnt;
	public UILabel labelLimitLv;
	public UILabel runeBonus;
	public TimerBar timerRemain;
	public UILabel labelRound;

	public UILabel runeDailyBonus;
	public UILabel runeDay;
	public UILabel timerRemain_daily;
	public UILabel dailyTitle;
	public UILabel dailyTitle2;

	public valvanor.scene.ObjSwitch bannerSwitch;
	public Information info;

	private RecommendItemData data;

	protected override void InitCell (object val) {
		data = val as RecommendItemData;
		TexLoaderEx.SetTexShop(bg_icon, data.item.Pack_item.Icon_id);
		buyButton.SetButtonActive(true);

		// The gray frame and the emptied count and level labels are defaults, so a cell that is
		// initialized again does not keep its previous item's text when the banners below leave
		// these labels untouched.
		bg.spriteName = "frame_shop_gray";
        UILabelEx.SetText(labelCnt, string.Empty);
        UILabelEx.SetText(labelLimitLv, string.Empty);

        // Cash_item is tested for null first, so a pack without a cash item falls to the default
        // banner instead of reading Type.
        if (data.item.Cash_item != null && data.item.Cash_item.Type.Contains("DAILY")) {
            bannerSwitch.Set("daily");
            bg.spriteName = "frame_shop_gold";
            SetDailyBanner(data.item.Cash_item);
        } else {
            bannerSwitch.Set("default");
            SetDefaultBanner(data.item.Pack_item);
        }

        price.maxLineCount = 1;
        UILabelEx.SetText(price, data.price);
        // The buy handler is attached only when a cash item exists; otherwise the button is just
        // activated above.
        if(data.item.Cash_item != null) {
            buyButton.SetButtonEx(data.item.Cash_item.Type, CostType.RUNE, data.item.Cash_item.Price_usc, OnBuyRune);
		}
	}

    private void SetDefaultBanner(MsgPackItem packItem) {
        if (packItem == null) {
            return;
        }
        UILabelEx.SetText(labelName, packItem.Name);
        var remainTime = new TimerData(packItem.Sale_expires_in);
        // The expiry text has three outcomes: nothing when the field is unset or zero, message
        // 1961 when the TimerData built from it reports over, and a readable time left otherwise.
        if (!packItem.__isset.sale_expires_in || packItem.Sale_expires_in == 0) {
            UILabelEx.SetText(labelCnt, string.Empty);
        } else if (remainTime.IsOver()) {
            UILabelEx.SetText(labelCnt, Message.Get("1961"));
        } else {
            GameEx.SetTimeLeftReadable(labelCnt, packItem.Sale_expires_in);
        }
        UILabelEx.SetText(labelDesc, packItem.Desc);
        // The red level-range line appears only when the range differs from 1 to the server's
        // maximum villains level, so a pack open to every level shows none.
        if (packItem.Limit_lv_min != 1 || packItem.Limit_lv_max != Net.Instance.GetSetting().Villains_level_max) {
            UILabelEx.SetText(labelLimitLv, "[FF0000]{0}[-]", Message.Get("6131", packItem.Limit_lv_min, packItem.Limit_lv_max));
        }

        // labelCnt holds the expiry text written above, and it is read back so the
        // remaining-purchase message can go in front of it. For example, Buy_limit 3 and Buy_count
        // 1 leave 2, written before the expiry text with a comma between them; with 0 or fewer
        // left, the label is kept as it is.
        string labelCntText = labelCnt.text;
        if (packItem.Buy_limit - packItem.Buy_count > 0) {
            if (labelCntText.Length > 0) {
                UILabelEx.SetText(labelCnt, "[F9ED0A]{0}, {1}[-]", Message.Get("6134", packItem.Buy_limit - packItem.Buy_count), labelCntText);
            } else { 
                UILabelEx.SetText(labelCnt, "[F9ED0A]{0}[-]", Message.Get("6134", packItem.Buy_limit - packItem.Buy_count));
            }
        }
        var popupTitle = string.Format("{0} {1}", packItem.Name, Message.Get("2802"));
        var popupDesc = string.Empty;
        // The info popup lists each reward of the pack on its own line as name x value.
        for (int i = 0; i < packItem.Items.Count; i++) {
            MsgReward item = packItem.Items.Get(i);
            popupDesc += string.Format("[DBE3AF]{0}[-] x {1}\n", item.Name, item.Value);
        }
        info.Init(popupTitle, popupDesc);
    }

    private void SetDailyBanner(MsgCashItem item) {       
        UILabelEx.SetText(runeDailyBonus, Message.Get("3303", item.Rune_count));
        UILabelEx.SetText(runeDay, Message.Get("3304", item.Daily_period));
        UILabelEx.SetText(dailyTitle, Message.Get(item.Type));

        // A positive Daily_expires_left disables buying and shows that count. Otherwise
        // is_daily_end from the row data chooses between a disabled button with message 3306 and
        // an empty label.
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

        // Rewards are joined with a bare comma, for example A x 1 and B x 5 become A x 1,B x 5
        // with color tags, and then passed through message 2714.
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
        int lv = Net.Instance.GetLord().Villains_level;

        // The lord's level must lie within the pack's inclusive range, for example 10 to 20
        // accepts both 10 and 20; outside it, only a notice is shown and nothing is bought.
        if (data.item.Pack_item.Limit_lv_min <= lv && data.item.Pack_item.Limit_lv_max >= lv) {        
            // Daily types show an extra confirmation naming the pack before the shared purchase
            // confirmation, so a daily purchase passes two dialogs.
            if(data.item.Cash_item.Type.Contains("DAILY")) {
                ConfirmPopup.OpenMessage("4", Message.Get("3322", data.item.Pack_item.Name), "OK", delegate(ConfirmPopup popup) {
                    if (popup.IsOk()) {
                        OnBuyInApp();
                    }
                });
            } else {
                OnBuyInApp();
            }
        } else {
            NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("6132")));
        }
    }

    private void OnBuyInApp() {
        bool sync = QUARIZA.Core.AccountInfo.IsLinked(QUARIZAEx.GetProvider());
        // The confirmation text key depends on whether the account is linked with the provider
        // that QUARIZAEx reports.
        ConfirmPopup.OpenMessage("4", sync ? "1886" : "1887", "OK", delegate(ConfirmPopup popup) {
            if (popup.IsOk()) {
                Net.Instance.BuyRune(MsgCashItemEx.GetProductId(data.item.Cash_item), data.item.Cash_item.Type,
                    delegate(MsgItemDeliveryResponse res) {
                        MessagePopup.OpenMessage(Message.Get("SUCCESS"), Message.Get("3281"), "OK");
                    },
                    delegate(int c, string m, string mc) {
                        // On failure, the numeric code c is appended in parentheses to message
                        // 3264.
                        string errorMsg = string.Format("{0} ({1})", Message.Get("3264"), c);
                        MessagePopup.OpenMessage("4", errorMsg, "OK");
                    });
            }
        });
    }
}

/// <summary>
/// Row model that the tab builds for each pack entry, where price is the display string and
/// is_daily_end controls the daily banner's buy button.
/// </summary>
class RecommendItemData {
    public MsgPackPopupItem item;
    public string type;
    public string price;
    public bool is_daily_end;

    public RecommendItemData(MsgPackPopupItem inItem, string inType, string price, bool is_daily_end) {
		item = inItem;
		type = inType;
        this.price = price;
        this.is_daily_end = is_daily_end;
	}
}
