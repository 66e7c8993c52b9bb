/*************************************************************
 * SwayPackageCell.cs
 * 패키지 구매 창 셀
 *************************************************************/

using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;
using asset.ex;
using config.ex;
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
/// <summary>
/// Grid cell that renders one JSON action from SwayPackagePopup's queue. It picks its layout from
/// the "action" field ("alarm", "popup" or "product"), logs an impression, and wires the buy button
/// either to OnGo navigation or to an in-app purchase. Whenever it finishes or skips an entry, it
/// calls the popup's DequeueJsonData to move on.
/// </summary>
public class SwayPackageCell : UIGridCell
{
    public const string PACKAGE_PACK = "PACK";
    public const string PACKAGE_PAYBACK = "PAYBACK";
    public const string PACKAGE_MONTH = "MONTH";

    // IAA는 SWAY 메시지의 구매 버튼 +  팝업 자체 CLOSE 버튼 클릭 시에 메시지를 전송해준다.
    public const string FROM_POPUP = "iam_popup";

    public TexLoader texBg;
    public UITexture bg2;
    public UIButton btnBuy;
    public UILabel desc;
    public UILabel labePrice;
    public UILabel labeTimeLimit;
    public UILabel labeBuyLimit;
    public UILabel labeLevelLimit;
    public UILabel text; // Alarm 처럼 텍스트만 단독으로 사용할 때 ( 이 컨트롤이 있는 이유는 prefab에 있기 때문이다. )
    public UILabel popupText; // IMG 처럼 팝업과 더불어 텍스트를 조합해서 사용할 때 ( 이 컨트롤이 있는 이유는 prefab에 있기 때문이다. )
    public UILabel timer_remain;
    public UIScrollView scrollView;
    public TimerBar timer;
    public GameObject obj_end;
    public GameObject objPayback;

    private MsgPackPopupItem data;
    /// <summary>
    /// Set in InitCell from the seed; its serials and "from" value feed every tracking event and
    /// the per-group expiry key.
    /// </summary>
    private MsgSwayPackPopupItemData item_data;

    /// <summary>
    /// Kept after InitCell because OnGo and OnBuyInAppSway read it again later to find the
    /// destination and the "rebuyable" flag.
    /// </summary>
    private JsonData swayContent;

    /// <summary>
    /// Filled asynchronously by the SwayItem response in the product branch. OnBuyInAppSway reads
    /// its product id, type and price, so it relies on that response having arrived.
    /// </summary>
    private MsgCashItem cashData;

    /// <summary>
    /// True only when a product has at least one shelf other than "shop" and no "shop" shelf at
    /// all. SwayPackagePopup.WarningClose reads it to decide whether closing needs a confirmation.
    /// </summary>
    private bool flag_for_only_popup;

    public bool get_flag_for_only_popup()
    {
        return flag_for_only_popup;
    }

    private static ErrorCallback cwk;
    /// <summary>
    /// Expects a MsgSwayPackPopupItemData built from JSON. With the `as` cast, any other seed gives
    /// null and the next line throws. Widgets are reset first so the previous entry's caption,
    /// timer label or background does not carry over.
    /// </summary>
    protected override void InitCell(object o)
    {
        item_data = o as MsgSwayPackPopupItemData;
        swayContent = this.item_data.content;

        popupText.gameObject.SetActiveEx(false);

        // 모든 처리로직은 OnGo로 통합. 필요시 별로 CallBack 정의하여 사용
        btnBuy.SetCallback(OnGo);
        btnBuy.gameObject.SetActiveEx(true);
        labePrice.SetText(Message.Get("1"));

        timer_remain.gameObject.SetActiveEx(false);

        bg2.gameObject.SetActiveEx(false);
        text.gameObject.SetActiveEx(false);

        // Cleared for each entry so a flag left by an earlier product does not trigger the close
        // warning for a later one.
        flag_for_only_popup = false;

        //시청
        Dictionary<string, string> additionalData = Net.Instance.setAndGetSwayParam();
        additionalData.Add("position", item_data.from);
        additionalData.Add("imp", "popup");
        additionalData.Add("serial", item_data.msg_serial);
        additionalData.Add("serial_grp", item_data.msg_serial_grp);

        Sway.trackEvent("iam_imp", additionalData);

        // Set Item Texture

        if (swayContent["action"].ToString() == "alarm")
        {
            texBg.gameObject.SetActiveEx(false);
            text.SetText(swayContent["content"].ToString());
            // Text shorter than 360 is centred in the scroll view. Taller text is pinned to the
            // top so it starts at its first line and scrolls down. ResetPosition then applies the
            // new pivot.
            if (text.height < 360)
            {
                scrollView.contentPivot = UIWidget.Pivot.Center;
            }
            else
            {
                scrollView.contentPivot = UIWidget.Pivot.Top;
            }
            text.gameObject.SetActiveEx(true);
            scrollView.ResetPosition();
            desc.gameObject.SetActiveEx(false);
            bg2.gameObject.SetActiveEx(true);
            btnBuy.SetCallback(OnGo);
        }
        else if (swayContent["action"].ToString() == "popup")
        {
            text.gameObject.SetActiveEx(false);
            texBg.gameObject.SetActiveEx(true);
            labePrice.SetText(Message.Get("1"));
            btnBuy.SetCallback(OnGo);

            // The caption is optional: it is shown only when "content" exists and is a non-empty
            // string, otherwise the image stands alone.
            if (swayContent.Keys.Contains("content") == true && ((string)swayContent["content"]).IsNotEmpty())
            {
                popupText.SetText(swayContent["content"].ToString());
                popupText.gameObject.SetActiveEx(true);
            }

            // The texture loads asynchronously; the background is assigned only when the callback
            // fires.
            WebCache.Cache.GetTexture(swayContent["image_url"].ToString(), (t) =>
            {
                texBg.Target.mainTexture = t;
            }
            );
        }
        else if (swayContent["action"].ToString() == "product")
        {

            texBg.gameObject.SetActiveEx(true);
            labePrice.SetText(Message.Get("1"));
            // A single request is built across all shelves. Each non-"shop" shelf overwrites desc,
            // location and priority and adds one "popup" entry to shelves_types, so the last such
            // shelf wins.
            SwayReq post_sway = new SwayReq();
            List<string> show_shelves_types = new List<string>();

            // is_popup_flag records that some shelf is not "shop"; is_popup_flag_all stays true
            // only if no shelf is "shop".
            bool is_popup_flag = false;
            bool is_popup_flag_all = true;
            for(int i = 0; i < swayContent["goods_shelves"].Count; i++)
            {
                if(swayContent["goods_shelves"][i]["goods_shelves"].ToString() == "shop")
                {
                    is_popup_flag_all = false;
                }
                else
                {
                    post_sway.desc = (string)swayContent["goods_shelves"][i]["info"];
                    post_sway.location = (string)swayContent["goods_shelves"][i]["display"];
                    show_shelves_types.Add("popup");
                    if (swayContent.Keys.Contains("notify") == true && swayContent["notify"].Count > 0)
                    {
                        // Priority comes from the notify entry chosen by product_action_offset,
                        // which may be stored as a number or as text.
                        post_sway.priority = ParseInt(swayContent["notify"][ParseInt(swayContent["product_action_offset"])]["priority"]);
                    }
                    is_popup_flag = true;
                    flag_for_only_popup = true;
                }
            }
            post_sway.shelves_types = show_shelves_types;
            // Example: shelves [shop, banner] give a flag of true && false = false. Shelves
            // [banner] alone give true, so closing the popup asks for confirmation.
            flag_for_only_popup = flag_for_only_popup && is_popup_flag_all;

            // notify가 안 붙는 경우는 Cell을 닫아버린다. 
            text.gameObject.SetActiveEx(false);

            // Without notify entries there is nothing to show, so the cell hands control straight
            // back to the popup's queue.
            if (swayContent.Keys.Contains("notify") == false || swayContent["notify"].Count == 0 )
            {
                this.GetContainer<SwayPackagePopup>().DequeueJsonData();
            }
            else if (swayContent["notify"][this.ParseInt(swayContent["product_action_offset"])]["action"].ToString() == "alarm")
            {
                texBg.gameObject.SetActiveEx(false);
                text.SetText(swayContent["notify"][this.ParseInt(swayContent["product_action_offset"])]["content"].ToString());
                if (text.height < 360)
                {
                    scrollView.contentPivot = UIWidget.Pivot.Center;
                }
                else
                {
                    scrollView.contentPivot = UIWidget.Pivot.Top;
                }
                text.gameObject.SetActiveEx(true);
                scrollView.ResetPosition();
                desc.gameObject.SetActiveEx(false);
                btnBuy.SetCallback(OnGo);
                bg2.gameObject.SetActiveEx(true);

            }
            else if (swayContent["notify"][this.ParseInt(swayContent["product_action_offset"])]["action"].ToString() == "popup")
            {
                text.gameObject.SetActiveEx(false);
                if (swayContent["notify"][this.ParseInt(swayContent["product_action_offset"])].Keys.Contains("content") == true && ((string)swayContent["notify"][this.ParseInt(swayContent["product_action_offset"])]["content"]).IsNotEmpty())
                {
                    // This read parses the offset with ParseInt like the lookups around it, so "1"
                    // and 1 both work here.
                    popupText.SetText(swayContent["notify"][this.ParseInt(swayContent["product_action_offset"])]["content"].ToString());
                    popupText.gameObject.SetActiveEx(true);
                }

                // 구매 가능한 아이템이 있을 경우 제한시간은 SWAY 아이템 적용.
                string time_check = GamePrefs.GetString(PrefId.MSG_SERIAL_GROUP_TIME + item_data.msg_serial_grp + Net.Instance.GetLord().Name, "None");
                // Only when a non-"shop" shelf exists does the cell register the item with the
                // server and turn the button into a direct purchase.
                if (is_popup_flag == true)
                {
                    post_sway.sku_id = swayContent["sku_id"].ToString();
                    post_sway.rebuyable = (int)swayContent["rebuyable"];
                    post_sway.image_urls = new List<string>(new string[] { swayContent["image_url1"].ToString(), swayContent["image_url2"].ToString() });
                    post_sway.serial = item_data.msg_serial;
                    post_sway.serial_grp = item_data.msg_serial_grp;
                    // end_time is parsed as a round-trip timestamp and rewritten in the yyyy-MM-dd
                    // HH:mm:ss form that SwayReq.end_date_string uses.
                    post_sway.end_date_string = DateTime.Parse(swayContent["end_time"].ToString(), null, System.Globalization.DateTimeStyles.RoundtripKind).ToString("yyyy-MM-dd HH:mm:ss");
                    post_sway.title = (string)swayContent["name"];
                    
		   // A missing "recycle" value is sent as 0.
		   if(swayContent.Keys.Contains("recycle") == true)
                    {
                        post_sway.recycle = (int)swayContent["recycle"];
                    }else
                    {
                        post_sway.recycle = 0;
                    }
                    MsgItemSwayitemRequest request = new MsgItemSwayitemRequest();
                    List<SwayReq> swayReqList = new List<SwayReq>();
                    swayReqList.Add(post_sway);
                    // The list holds one SwayReq; the hash sent with it is the string hash of this
                    // JSON text.
                    string json = JsonMapper.ToJson(swayReqList);
                    request.Sway_items_json = json;
                    request.Is_popup = true;
                    request.Hash_value = json.GetHashCode();
                    // An expired, non-recycling item is skipped before any server call or timer is
                    // set up. Example: stored 10:00 with the clock at 10:05 gives -300 seconds, so
                    // the entry is dequeued and InitCell returns.
                    if (time_check != "None" && (int)swayContent["live_seconds"] != -1)
                    {
                        if ((int)DateTime.Parse(time_check).Subtract(DateTime.Now).TotalSeconds < 0 && (int)swayContent["recycle"] == 0)
                        {
                            this.GetContainer<SwayPackagePopup>().DequeueJsonData();
                            return;
                        }
                    }
                    
                    // The response arrives later; until then cashData keeps whatever value it had
                    // before.
                    Net.Instance.SwayItem(request, (res) =>
                    {
                        cashData = res.Cash_item;
                    }, null);
                    btnBuy.SetCallback(OnBuyInAppSway);
                    labePrice.SetText(Message.Get("3253"));

                }
                else
                {
                    btnBuy.SetCallback(OnGo);
                }

                // 타이머
                int timer_long = -1;
                // A live_seconds value of -1 means no time limit.
                if ((int)swayContent["live_seconds"] != -1)
                {
                    // On first display the countdown starts now. Example: live_seconds 3600 at
                    // 12:00:00 stores 13:00:00, and later sessions reuse that stored deadline.
                    if (time_check == "None")
                    {
                        time_check = DateTime.Now.AddSeconds((int)swayContent["live_seconds"]).ToString("yyyy-MM-dd HH:mm:ss");
                        GamePrefs.SetString(PrefId.MSG_SERIAL_GROUP_TIME + item_data.msg_serial_grp + Net.Instance.GetLord().Name, time_check);
                    }
                    DateTime time_counter = DateTime.Parse(time_check);
                    timer_long = (int)time_counter.Subtract(DateTime.Now).TotalSeconds;
                    // 재출현 아이템이고 시간이 지났으면 다시 시간시작.
                    if (timer_long < 0 && swayContent.Keys.Contains("recycle") == true && (int)swayContent["recycle"] == 1)
                    {
                        time_check = DateTime.Now.AddSeconds((int)swayContent["live_seconds"]).ToString("yyyy-MM-dd HH:mm:ss");
                        GamePrefs.SetString(PrefId.MSG_SERIAL_GROUP_TIME + item_data.msg_serial_grp + Net.Instance.GetLord().Name, time_check);
                        timer_long = (int)swayContent["live_seconds"];
                    }
                    // With time left, the timer shows the remaining seconds and moves the popup's
                    // queue on when it completes. With none left, the entry is skipped now.
                    if (timer_long > 0)
                    {
                        timer_remain.gameObject.SetActiveEx(true);
                        timer.Init(new TimerData(LocalTime.TimeLeftToLocalTime(timer_long)), null);
                        timer.SetCompleteCallback(this.GetContainer<SwayPackagePopup>().DequeueJsonData);
                    }
                    else
                    {
                        this.GetContainer<SwayPackagePopup>().DequeueJsonData();
                    }
                }
                else
                {
                    // An unlimited item clears any stored deadline, so a later limited run of the
                    // same group starts a fresh countdown.
                    if (time_check != "None")
                    {
                        GamePrefs.SetString((PrefId.MSG_SERIAL_GROUP_TIME + item_data.msg_serial_grp + Net.Instance.GetLord().Name), "None");
                    }
                }

                WebCache.Cache.GetTexture(swayContent["notify"][this.ParseInt(swayContent["product_action_offset"])]["image_url"].ToString(), (t) =>
                {
                    texBg.Target.mainTexture = t;
                }
               );
            }
        }
    }

    /// <summary>
    /// Goes through the value's text with base 10, so a JSON number and a numeric string give the
    /// same result. Any other text throws FormatException.
    /// </summary>
    private int ParseInt(LitJson.JsonData input)
    {
        return Convert.ToInt32(input.ToString(), 10);
    }

    /// <summary>
    /// Logs the "iam_act" event, closes the popup, then routes by destination. A top-level
    /// "destination" wins; otherwise the selected notify entry's destination is used.
    /// </summary>
    public void OnGo()
    {
        Dictionary<string, string> additionalData = Net.Instance.setAndGetSwayParam();
        additionalData.Add("serial", item_data.msg_serial);
        additionalData.Add("serial_grp", item_data.msg_serial_grp);
        Sway.trackEvent("iam_act", additionalData);

        this.GetContainer<SwayPackagePopup>().Close();

        string destination;
        if (swayContent.Keys.Contains("destination") == true)
        {
            destination = (string)swayContent["destination"];
        }
        else
        {
            destination = (string)swayContent["notify"][ParseInt(swayContent["product_action_offset"])]["destination"];
        }

        switch (destination)
        {
            case "mail":
                PopupManager.Open<MailPopup>(null, null);
                break;
            
            case "quest":
                QuestPopup.Open();
                break;

            case "shop_items":
                ShopPopup.Open(ShopPopupTabs.ITEM);
                break;

            case "shop_summonscroll":
                ShopPopup.Open(ShopPopupTabs.CARD);
                break;
            
            case "shop_feather":
                ShopPopup.Open(ShopPopupTabs.LP);
                break;

            case "shop_rune":
                ShopPopup.Open(ShopPopupTabs.RUNE);
                break;

            case "shop_recommendation":
                ShopPopup.Open(ShopPopupTabs.SWAY);
                break;

            case "shop_pack":
                ShopPopup.Open(ShopPopupTabs.RECOMMEND);
                break;

            default:
                // Unknown destinations open as a URL only when they contain "http" anywhere; any
                // other value just closes the popup.
                if (destination.Contains("http"))
                {
                    Application.OpenURL(destination);
                }
                break;
        }
    }

    public void SetSoldOut()
    {
        // Does nothing when no sold-out overlay is assigned. Otherwise it shows the overlay,
        // disables the buy button and relabels the price.
        if (obj_end != null)
        {
            obj_end.SetActiveEx(true);
            btnBuy.SetButtonActive(false, true);
            labePrice.SetText(Message.Get("3294"));
        }
    }

    // SWAY용 인앱 구매 방식. 구매버튼 클릭 시 바로 구매가 되도록 하는 방식임

    private void OnBuyInAppSway()
    {
        // The account's link state chooses which of two confirmation texts is shown before buying.
        bool isLink = QUARIZA.Core.AccountInfo.IsLinked(QUARIZAEx.GetProvider());

        ConfirmPopup.OpenMessage("4", isLink ? "1886" : "1887", 
				"OK", (ConfirmPopup popup) =>
        {
            if (popup.IsOk()) {
                // Buys using the product id and type from the cashData returned by the earlier
                // SwayItem call.
                Net.Instance.BuyRune(cashData.GetProductId(), cashData.Type, (res) =>
                {
                    MessagePopup.OpenMessage(Message.Get("SUCCESS"), Message.Get("3281"), "OK", null);

                    //구매성공
                    Dictionary<string, string> additionalData = Net.Instance.setAndGetSwayParam();
                    additionalData.Add("serial", item_data.msg_serial);
                    additionalData.Add("serial_grp", item_data.msg_serial_grp);

                    Sway.trackEvent("iam_act", additionalData);

                    // When "rebuyable" is present and 0, the action is disabled for the whole
                    // serial group after a successful buy.
                    if (swayContent.Keys.Contains("rebuyable") == true && (int)swayContent["rebuyable"] == 0)
                    {
                        Sway.disableAction(item_data.msg_serial_grp);
                    }

                    // After a successful purchase the popup moves on to its next queued entry.
                    this.GetContainer<SwayPackagePopup>().DequeueJsonData();
                }, (score, m, jr) =>
                {
                    // The failure text appends the error code. Example: code 503 gives the 3264
                    // message followed by " (503)".
                    string msg = String.Format("{0} ({1})", Message.Get("3264"), score);
                    MessagePopup.OpenMessage("4", msg, "OK", null);
                },
                    new List<string>(new string[] { SwayPackageCell.FROM_POPUP, item_data.msg_serial, item_data.msg_serial_grp, cashData.Price_usc.ToString() }));
            }
        });
    }
}
