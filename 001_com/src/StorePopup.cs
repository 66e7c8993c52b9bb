/*
 * Runs the shop popup. GetContents fetches inventory, then shop info, and fills five tab label
 * textures and two banner toggle grids before calling back. SetContents then picks the mode, opens
 * the requested tab and starts a polling coroutine. Update rotates the main banner every 6 seconds
 * and the sub banner every 3 seconds by clicking the next toggle cell, which records that banner's
 * id. Clicking a banner frame looks that id up in the cached response: the main one starts an
 * in-app purchase, the sub one opens a web view, a tab or package popups.
 */
using UnityEngine;
using config;
using config.ex;
using valvanor.scene;
using valvanor.ngui;
using valvanor.util;
using System;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;
using input;
using input.ex;
using TapjoyUnity;

[RequireComponent(typeof(UIWindow))]
public class ShopPopup : PopupBase
{
    /// <summary>
    /// Holds the first link id of the last clicked banner; GetLinkId returns it once and clears it.
    /// </summary>
    public string linkId = string.Empty;

    public enum UI_MODE 
    {
        RECOMMEND,
        NIL
    }

    public ObjSwitch modeSwitch;
    public TexLoader texTab1;
    public TexLoader texTab2;
    public TexLoader texTab3;
    public TexLoader texTab4;
    public TexLoader texTab5;
    public TexLoader texTab6;
    public TexLoader texBanner;
    public TexLoader texBannerS;
    public VipInfoBar vip_bar;
    public UIGridLayout gridEvent;
    public UIGridLayout gridEventS;
    public UILabel labelBanner;
    public UILabel labelBannerS;

    /// <summary>
    /// Index of the shown main banner toggle; Update increments and wraps it within the grid's cell
    /// count.
    /// </summary>
    int bannerNum;
    int bannerNumS;

    /// <summary>
    /// Real time of the last main or sub banner change. Zero means nothing shown yet, so Update
    /// advances at once.
    /// </summary>
    float nowTime;
    float nowTimeS;

    /// <summary>
    /// Id of the shown main or sub banner, which the frame callbacks search for in res.
    /// </summary>
    string bannerId;
    string bannerIdS;

    /// <summary>
    /// Banner list from the last shop response; PostOpen removes the ones marked with today's date.
    /// </summary>
    private List<MsgShopBanner> shop_banners;

    public bool IsLoggedInRecommend { get; set; }
    public bool IsLoggedInSway { get; set; }

    private ShopPopupData data;
    private MsgItemShopResponse res;

    /// <summary>
    /// Static Tapjoy placement; each Init creates a new one and replaces the previous one.
    /// </summary>
    public static TJPlacement p;

    protected override void Init(UIWindow window) 
    {
        // The "frame" and "frame_s" window callbacks fire the purchase or navigation for whichever
        // main or sub banner is currently shown.
        Window.AddCallback("frame", OnBannerFrame);
        Window.AddCallback("frame_s", OnBannerFrameS);

        // Create a placement and request content
        p = TJPlacement.CreatePlacement("test");
        p.RequestContent();

        Tapjoy.OnViewWillClose += HandleOnViewWillClose;
    }

    private void HandleOnViewWillClose(int viewType)
    {
        UnityEngine.Debug.Log("HandleViewWillClose, viewType: " + viewType);
        // Content is requested again only when none is ready, so a placement still holding content
        // is left alone.
        if (!p.IsContentReady())
        {
            p.RequestContent();
        }
    }

    protected override void PreOpen() 
    {
        IsLoggedInRecommend = false;
        IsLoggedInSway = false;
        UILabelEx.SetText(labelBanner, string.Empty);
    }

    protected override void PreClose()
    {
        Net.Instance.InvalidateShop();
    }

    protected override void SetContentsLazy()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        // The top menu info is set before the network calls, using the localized "SHOP" title.
        top_info = new TopMenuInfo(Message.Get("SHOP"), null, null, null);

        data = seed as ShopPopupData;

        // Shop info is requested only after the inventory reply. The callback runs last, so
        // SetContents finds res, shop_banners and the tab labels already set.
        Net.Instance.GetInventory(delegate(MsgItemInventoryResponse inven)
        {
            Net.Instance.GetShopInfo(delegate(MsgItemShopResponse res)
            {
                this.res = res;
                shop_banners = res.Shop_banners;
                SetTabsBanner(res);
                vip_bar.Init();
                ActionEx.Call(callback);
            });
        });
    }

    protected override void SetContents()
    {

        // The recommend mode is shown only when the response flags the sway recommendation; every
        // other case uses NIL.
        if (res.Is_in_sway_recommend)
        {
            modeSwitch.Set(UI_MODE.RECOMMEND);
        }
        else
        {
            modeSwitch.Set(UI_MODE.NIL);
        }

        // With arguments 0 and 3600, i runs from 0 to 18000, so there are up to 18001 passes of
        // 2.5 seconds each. The loop ends early once the popup is hidden.
        StartCoroutine(CheckIAMSTORE(0, 3600));

        // The tab is chosen by the string form of data.tab; a focus type is applied only on the
        // ITEM tab and only when one was given.
        tabs.SetActiveTab(data.tab.ToString());
        UITab newTab = tabs.GetActiveTab();
        
        if((ShopPopupTabs)data.tab == ShopPopupTabs.ITEM)
        {
            var itemtab = newTab as StoreConsumeTab;
            if(data.type != null)
            {
                itemtab.SetFocus(data.type);
            }
        }
    }

    /// <summary>
    /// On each pass, when "iam" is unlocked or in the editor, Sway.checkIAM is read. A non-null
    /// JSON result becomes popup data tagged with the active tab's keyword. Request data is sent at
    /// most once per hash value, and any action list opens a package popup.
    /// </summary>
    IEnumerator CheckIAMSTORE(int currentTime, int maxTime)
    {
        for (int i = currentTime * 5; i <= maxTime * 5; i++)
        {
            if(i % 1 == 0)
            {                
                if (Net.Instance.IsUnlocked("iam") || Application.isEditor)
                {
                    string iam = Sway.checkIAM();
                    if (!ObjectEx.IsNull(iam))
                    {
                        var res = LitJson.JsonMapper.ToObject(iam);
                        SwayPackagePopupData popupData = new SwayPackagePopupData(res, true, getKeyword(tabs.GetActiveTab().name));
                        // The request body is the JSON of the request data, and its string hash is
                        // the key checked against CityScene.hashValue.
                        if (popupData.json_req_data.Count != 0)
                        {
                            string hash_value = LitJson.JsonMapper.ToJson(popupData.json_req_data);
                            if (!ArrayEx.Contains(CityScene.hashValue, hash_value.GetHashCode()))
                            {
                                MsgItemSwayitemRequest reqs = new MsgItemSwayitemRequest();

                                reqs.Sway_items_json = hash_value;
                                reqs.Is_popup = false;
                                reqs.Hash_value = hash_value.GetHashCode();

                                Net.Instance.SwayItem(reqs, delegate (MsgItemSwayitemResponse response)
                                {
                                    // The hash is recorded only after the server replies, in a
                                    // 10-slot ring. The index wraps from 9 to 0, so the eleventh
                                    // hash overwrites the first.
                                    CityScene.hashValue[CityScene.index_for_sway] = hash_value.GetHashCode();
                                    CityScene.index_for_sway = (CityScene.index_for_sway + 1) % 10;
                                });
                            }
                        }

                        // The popup opens on every pass that yields actions, whether or not the
                        // request above was sent.
                        if (popupData.json_action_list.Count != 0)
                        {
                            SwayPackagePopup.Open(popupData, null);
                        }
                    }
                }
            }
            
            yield return new WaitForSeconds((float)2.5);

            // Visibility is checked after each wait, so the loop stops at most one wait after the
            // popup is hidden.
            if (!IsVisible())
            {
                yield break;
            }
        }
    }

    /// <summary>
    /// Maps the active tab's object name to a keyword. Any name not listed falls back to
    /// "shop_summonscroll", the same as card_tab.
    /// </summary>
    private string getKeyword(string tabname)
    {
        if(tabname == "card_tab")
        {
            return "shop_summonscroll";
        }
        else if (tabname == "item_tab")
        {
            return "shop_items";
        }
        else if (tabname == "lp_tab")
        {
            return "shop_feather";
        }
        else if (tabname == "rune_tab")
        {
            return "shop_rune";
        }
        else if (tabname == "sway_tab")
        {
            return "shop_recommendation";
        }
        else if (tabname == "recommend_tab")
        {
            return "shop_pack";
        }

        return "shop_summonscroll";
    }

    /// <summary>
    /// Tab labels are set first. Then inner banners are split by type: MAIN into gridEvent with
    /// OnBanner, SUB into gridEventS with OnBannerS. Each list is numbered from 0 in response
    /// order, and these are the numbers Update cycles through. Other types appear in neither grid.
    /// </summary>
    private void SetTabsBanner(MsgItemShopResponse res)
    {
        SetTabsBannerPick(res);
        SetTabsBannerItem(res);
        SetTabsBannerLp(res);
        SetTabsBannerRune(res);
        SetTabsBannerRecommend(res);


        List<StoreEventToggleCellData> eventlist = new List<StoreEventToggleCellData>();
        int i = 0;
        foreach (MsgShopInnerBanner banner in res.Shop_inner_banners)
        {
            if (banner.Banner_type == "MAIN")
            {
                eventlist.Add(new StoreEventToggleCellData(i++, banner, OnBanner));
            }
        }
        gridEvent.SetModel(this, eventlist);

        i = 0;
        List<StoreEventToggleCellData> eventlistS = new List<StoreEventToggleCellData>();
        foreach (MsgShopInnerBanner banner in res.Shop_inner_banners)
        {
            if (banner.Banner_type == "SUB")
            {
                eventlistS.Add(new StoreEventToggleCellData(i++, banner, OnBannerS));
            }
        }
        gridEventS.SetModel(this, eventlistS);
    }

    /// <summary>
    /// Starts from the blank label, then takes the first shop label, in GetShopLabels order, whose
    /// id matches any pick's type, and returns. The label order, not the pick order, decides which
    /// label is shown.
    /// </summary>
    private void SetTabsBannerPick(MsgItemShopResponse res)
    {
        texTab1.Clear();
        TexLoaderEx.SetShopLabel(texTab1, string.Format("{0}_02", "blank"));

        foreach (MsgShopLabel label in Net.Instance.GetShopLabels()) 
        {
            foreach (MsgPick pick in res.Picks)
            {
                if (pick.Type_pick == label.Shop_item_id)
                {
                    TexLoaderEx.SetShopLabel(texTab1, string.Format("{0}_02", label.Label));
                    return;
                }
            }
        }

        if(texTab1 == null)
        {
            TexLoaderEx.SetShopLabel(texTab1, string.Format("{0}_02", "blank"));
        }
    }

    /// <summary>
    /// For each label in order, package types are checked first, then item ids. The first match
    /// sets the label and returns.
    /// </summary>
    private void SetTabsBannerItem(MsgItemShopResponse res)
    {
        texTab2.Clear();
        TexLoaderEx.SetShopLabel(texTab2, string.Format("{0}_02", "blank"));

        foreach (MsgShopLabel label in Net.Instance.GetShopLabels())
        {
            foreach (MsgPackItem pack in res.Package_items)
            {
                if (pack.Type == label.Shop_item_id)
                {
                    TexLoaderEx.SetShopLabel(texTab2, string.Format("{0}_02", label.Label));
                    return;
                }
            }
            foreach (MsgShopItem item in res.Items)
            {
                // LP-cost items are skipped here; SetTabsBannerLp matches those.
                if (item.Type_cost != "LP" && item.Id == label.Shop_item_id)
                {
                    TexLoaderEx.SetShopLabel(texTab2, string.Format("{0}_02", label.Label));
                    return;
                }
            }
        }

        if (texTab2 == null)
        {
            TexLoaderEx.SetShopLabel(texTab2, string.Format("{0}_02", "blank"));
        }
    }

    /// <summary>
    /// Same search as the item tab, but only over items whose cost type is "LP".
    /// </summary>
    private void SetTabsBannerLp(MsgItemShopResponse res)
    {
        texTab3.Clear();
        TexLoaderEx.SetShopLabel(texTab3, string.Format("{0}_02", "blank"));

        foreach (MsgShopLabel label in Net.Instance.GetShopLabels())
        {
            foreach (MsgShopItem item in res.Items)
            {
                if (item.Type_cost == "LP" && item.Id == label.Shop_item_id)
                {
                    TexLoaderEx.SetShopLabel(texTab3, string.Format("{0}_02", label.Label));
                    return;
                }
            }
        }

        if (texTab3 == null)
        {
            TexLoaderEx.SetShopLabel(texTab3, string.Format("{0}_02", "blank"));
        }
    }

    /// <summary>
    /// Matches labels against cash item types for the rune tab, first label wins.
    /// </summary>
    private void SetTabsBannerRune(MsgItemShopResponse res)
    {
        texTab4.Clear();
        TexLoaderEx.SetShopLabel(texTab4, string.Format("{0}_02", "blank"));

        foreach (MsgShopLabel label in Net.Instance.GetShopLabels())
        {
            foreach (MsgCashItem item in res.Cash_items)
            {
                if (item.Type == label.Shop_item_id)
                {
                    TexLoaderEx.SetShopLabel(texTab4, string.Format("{0}_02", label.Label));
                    return;
                }
            }
        }

        if (texTab4 == null)
        {
            TexLoaderEx.SetShopLabel(texTab4, string.Format("{0}_02", "blank"));
        }
    }

    /// <summary>
    /// The recommend tab always ends up with the blank label.
    /// </summary>
    private void SetTabsBannerRecommend(MsgItemShopResponse res)
    {
        texTab5.Clear();
        TexLoaderEx.SetShopLabel(texTab5, string.Format("{0}_02", "blank"));

        if (texTab5 == null)
        {
            TexLoaderEx.SetShopLabel(texTab5, string.Format("{0}_02", "blank"));
        }
    }

    /// <summary>
    /// Shows the chosen main banner's id in the label and its texture, and stamps nowTime so Update
    /// waits a full 6 seconds before the next change. bannerId is what OnBannerFrame later looks
    /// up.
    /// </summary>
    void OnBanner(StoreEventToggleCellData data)
    {
        MsgShopInnerBanner banner = data.item as MsgShopInnerBanner;

        UILabelEx.SetText(labelBanner, banner.Banner_id);

        nowTime = (float)RealTime.time;
        TexLoaderEx.SetTexShop(texBanner, banner.Banner_id);
        bannerId = banner.Banner_id;
    }

    /// <summary>
    /// Sub-banner twin of OnBanner; the stamp delays Update's next change by 3 seconds, and
    /// bannerIdS feeds OnBannerFrameS.
    /// </summary>
    void OnBannerS(StoreEventToggleCellData data)
    {
        MsgShopInnerBanner banner = data.item as MsgShopInnerBanner;

        UILabelEx.SetText(labelBannerS, banner.Banner_id);

        nowTimeS = (float)RealTime.time;
        TexLoaderEx.SetTexShop(texBannerS, banner.Banner_id);
        bannerIdS = banner.Banner_id;
    }

    /// <summary>
    /// Drops every banner whose saved notice date, keyed by NOTICE_DATE plus the banner id, equals
    /// today's short date string.
    /// </summary>
    protected override void PostOpen()
    {
        if(ICollectionEx.IsNotEmpty(shop_banners))
        {
            shop_banners.RemoveAll(delegate (MsgShopBanner banner)
            {
                // RemoveAll drops every banner for which this returns true.
                return GamePrefs.GetString((string)PrefId.NOTICE_DATE + banner.Banner_id, string.Empty) == DateTime.Now.ToShortDateString();
            });
        }        
    }

    // Update is called once per frame
    void Update()
    {
        var mainCount = gridEvent.GetCount<StoreEventToggleCell>(c => c); // valid toggle 
        if (mainCount > 0)
        {
            float realTime = (float)RealTime.time;
            // The first frame with cells advances straight away, because nowTime starts at 0.
            if(nowTime == 0 || realTime - nowTime > 6.0)
            {
                // The index is incremented before wrapping. From 0 with 3 cells, the sequence is
                // 1, 2, 0, 1, so the first banner shown is number 1.
                bannerNum++;
                if(bannerNum >= mainCount || bannerNum < 0)
                {
                    bannerNum = 0;
                }

                // Visited toggles are switched off until the matching cell is reached. Its OnBtn
                // turns that toggle on and runs OnBanner, and returning false ends the walk.
                gridEvent.ForEach<StoreEventToggleCell>(c =>
                {
                    c.toggle.Set(false);
                    if (c.cell_data.num == bannerNum)
                    {
                        c.OnBtn();
                        return false;
                    }
                    return true;
                }, false);
                // The timer is stamped here as well, so the rotation keeps its pace even if no
                // cell had the number.
                nowTime = realTime;
            }
        }

        var subCount = gridEventS.GetCount<StoreEventToggleCell>(c => c); // valid toggle 
        if (subCount > 0)
        {
            float realTime = (float)RealTime.time;
            if (nowTimeS == 0 || realTime - nowTimeS > 3)
            {
                bannerNumS++;
                if (bannerNumS >= subCount || bannerNumS < 0)
                {
                    bannerNumS = 0;
                }

                // Toggles are not cleared here; only the matching cell's OnBtn sets its own toggle
                // on.
                gridEventS.ForEach<StoreEventToggleCell>(c =>
                {
                    if (c.cell_data.num == bannerNumS)
                    {
                        c.OnBtn();
                        return false;
                    }
                    return true;
                }, false);
                nowTimeS = realTime;
            }
        }
    }

    /// <summary>
    /// Asks for confirmation first, with the message chosen by whether the provider account is
    /// linked. On OK, buys with the item's product id and type. On success all Rune_amounts are
    /// summed and, if above zero, appended to the notice; for example, 100 and 20 give 120. On
    /// failure the error code is shown in parentheses.
    /// </summary>
    private void OnBuyInApp(MsgCashItem item)
    {
        bool isConnected = QUARIZA.Core.IsLinked(QUARIZAEx.GetProvider());
        ConfirmPopup.OpenMessage("4", isConnected ? "1886" : "1887", "OK", delegate (ConfirmPopup popup)
        {
            if(popup.IsOk())
            {
                Net.Instance.BuyRune(MsgCashItemEx.GetProductId(item), item.Type, delegate (MsgItemDeliveryResponse res)
                {
                    int amont = 0;
                    foreach (int i in res.Rune_amounts)
                        amont += i;

                    string msg = Message.Get("3294");
                    if(amont>0)
                    {
                        msg += string.Format("\n{0}", Message.Get("3326", amont));
                    }

                    NoticePopup.Open(new NoticePopupData(1.0f, false, msg));
                }, 
                (int _code, string _message, string _message_code) =>
                {
                    string msg = string.Format("{0} ({1})", Message.Get("3264"), _code);
                    MessagePopup.OpenMessage("4", msg, "OK", null);
                });                
            }
        });
    }

    void OnBannerFrame()
    {
        // Find returns null when no banner has the stored id, and BuyInBanner then does nothing.
        MsgShopInnerBanner banner = res.Shop_inner_banners.Find((c) => c.Banner_id == bannerId);
        BuyInBanner(banner);
    }

    /// <summary>
    /// Only the first link id is used. A shop cash item of that type is bought first; otherwise the
    /// package list is searched for one. With no match, only linkId is stored.
    /// </summary>
    void BuyInBanner(MsgShopInnerBanner banner)
    {
        if (banner == null || banner.Link_id == null || banner.Link_id.Count == 0)
        {
            return;
        }

        linkId = banner.Link_id[0];

                foreach (MsgCashItem item in res.Cash_items)
                {
                    if (item.Type == linkId)
                    {

                        OnBuyInApp(item);
                        return;
                    }
                }

                foreach (MsgPackPopup popup in Net.Instance.GetPackage())
                {
                    foreach (MsgPackPopupItem item in popup.Items)
                    {
                        if (item.Cash_item.Type == linkId)
                        {
                            OnBuyInApp(item.Cash_item);
                            return;
                        }
                    }
                }
    }


    /// <summary>
    /// Looks up the shown sub banner by id; a missing one is ignored by SetBannerFrame.
    /// </summary>
    void OnBannerFrameS()
    {                
        MsgShopInnerBanner banner = res.Shop_inner_banners.Find((c) => c.Banner_id == bannerIdS);
        SetBannerFrame(banner);        
    }

    /// <summary>
    /// An image URL opens a web view. Separately, the first link id picks a tab in this order: cash
    /// item to rune tab, pick to card tab, item id or pack icon id to item tab, package cash item
    /// to recommend tab. The first hit returns.
    /// </summary>
    void SetBannerFrame(MsgShopInnerBanner banner)
    {
        if (banner == null)
        {
            return;
        }

        if (StringEx.IsNotEmpty(banner.Img_url))
        {
            WebViewPopup.Open(new WebViewPopupData(false, true, false, banner.Img_url));
        }

        if ((banner.Link_id != null) && (ListEx.GetCount(banner.Link_id) > 0))
        {
            {

                linkId = banner.Link_id[0];

                foreach (MsgCashItem item in res.Cash_items)
                {
                    if (item.Type == linkId)
                    {
                        tabs.SetActiveTab("rune_tab");
                        return;
                    }
                }

                foreach (MsgPick pick in res.Picks)
                {
                    if (pick.Type_pick == linkId)
                    {
                        tabs.SetActiveTab("card_tab");
                        return;
                    }
                }

                foreach (MsgShopItem item in res.Items)
                {
                    if (item.Id == linkId)
                    {
                        tabs.SetActiveTab("item_tab");
                        return;
                    }
                }

                foreach (MsgPackItem item in res.Package_items)
                {
                    if (item.Icon_id == linkId)
                    {
                        tabs.SetActiveTab("item_tab");
                        return;
                    }
                }


                foreach (MsgPackPopup popup in Net.Instance.GetPackage())
                {
                    foreach (MsgPackPopupItem item in popup.Items)
                    {
                        if (item.Cash_item.Type == linkId)
                        {
                            tabs.SetActiveTab("recommend_tab");
                            return;
                        }
                    }
                }

                // Otherwise every link id is matched against package pack items. One without a
                // background image switches to the rune tab and returns. Those with one collect
                // their package, each package id only once, and all are opened together.
                List<MsgPackPopup> items = new List<MsgPackPopup>();
                foreach (string id in banner.Link_id)
                {
                    foreach (MsgPackPopup popup in Net.Instance.GetPackage())
                    {
                        foreach (MsgPackPopupItem item in popup.Items)
                        {
                            if (item.Pack_item.Type == id)
                            {
                                if (item.Image_background != null)
                                {
                                    bool isFirst = true;
                                    foreach (MsgPackPopup _item in items)
                                    {
                                        if (_item.Id == popup.Id)
                                        {
                                            isFirst = false;
                                            break;
                                        }
                                    }
                                    if (isFirst)
                                    {
                                        items.Add(popup);
                                    }

                                }
                                else
                                {
                                    tabs.SetActiveTab("rune_tab");
                                    return;
                                }
                            }
                        }
                    }
                }

                if (ListEx.GetCount(items) > 0)
                {
                    PackagePopup.OpenAll((List<MsgPackPopup>)items, null);
                }

            }
        }
    }

    protected override void PostClose()
    {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.SHOP;
    }

    /// <summary>
    /// Returns the stored id once. For example, "X" is returned and the next call gets an empty
    /// string, because the field is cleared after copying.
    /// </summary>
    public string GetLinkId()
    {
        string ret = string.Format("{0}", linkId);
        linkId = string.Empty;

        return ret;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    /// <summary>
    /// If the top of the input stack is already named "ShopPopup", only its tab is switched, and
    /// type and callback go unused. Otherwise a new popup opens with tab and type as its seed.
    /// </summary>
    public static void Open(ShopPopupTabs tab, string type = null, Action<ShopPopup> callback = null)
    {
        PopupBase top = Singleton<InputListenerStack>.Instance.GetStackTop() as PopupBase;
        if (!ObjectEx.IsNull(top) && top.name == "ShopPopup")
        {
            top.tabs.SetActiveTab(tab.name);
        }
        else
        {
            PopupManager.Open<ShopPopup>(new ShopPopupData(tab, type), callback);
        }
    }

    /// <summary>
    /// The message is built from the name, the localized cost type and the cost. The action runs
    /// only when the clicked button is "ok_button".
    /// </summary>
    public static void ConfirmBuy(string name, string cost_type, int cost, Action action)
    {
        ConfirmPopup.OpenMessage("WARNING", Message.Get("3186", name, Message.Get(cost_type), cost), "BUY"
            , delegate(ConfirmPopup p)
        {
            if(p.GetClickedButton() == "ok_button")
            {
                ActionEx.Call(action);
            }
        });
    }
}

/// <summary>
/// Seed for GetContents: the tab to open and an optional type for SetFocus on the item tab.
/// </summary>
public class ShopPopupData 
{
    public ShopPopupTabs tab;
    public string type;
    public ShopPopupData(ShopPopupTabs tab, string type)
    {
        this.tab = tab;
        this.type = type;
    }
}
