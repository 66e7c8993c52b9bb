/*
 * Drives the recommended tab of the shop: it loads shop data, resolves store prices once, and
 * fills two grids, sway items first and recommended packs after them. GetContents stores the shop
 * response in data. On the first run only, it also gathers product ids for the current market from
 * packages and shop_pack sway items, queries QUARIZA.Core.Products, and builds product_data in
 * OnProductComplete before calling back. SetContents reads data and, through GetPrice,
 * product_data to build the cell models. A lord.changed event triggers Refresh, and bResetPos
 * makes the first SetContents after PreOpen reset the scroll.
 */
using System;
using UnityEngine;

using System.Collections.Generic;

using QUARIZA;
using LitJson;
using com.evlalix.network;


[RequireComponent (typeof(ButtonHandler))]
public class StoreRecommendTab : UITab {
	public valvanor.ngui.UIGridLayout runeGrid;
    public valvanor.ngui.UIGridLayout swayGrid;
    public UIScrollView scroll;
	private bool bResetPos = false;
    
    /// <summary>
    /// Null until the first product query returns and non-null afterwards, so later GetContents
    /// calls skip the store query and reuse these prices.
    /// </summary>
    List<ProductCodeData> product_data = null;
    MsgItemShopResponse data;

    protected override void Init() {
        RegisterEvent("lord.changed", RefreshItems);
    }

    void OnAdvertise() {
        // Only the first banner's URL is opened; with no banners the handler does nothing.
        if(data.Banners.IsNotEmpty()) {
            WebViewPopup.Open(new WebViewPopupData(false, false, true, data.Banners[0].Banner_url));
        }
    }

    void OnHelp() {
    }

    protected override void PreOpen() {
		bResetPos = true;
    }

    protected override void PostClose() {
    }

    public void RefreshItems(object o) {
        Refresh();
    }

    protected override void GetContents(object seed, System.Action callback) {
        Net.Instance.GetShopInfo(delegate(MsgItemShopResponse r) {
            data = r;
            if (product_data == null) {
                List<string> productIds = new List<string>();
                foreach (MsgPackPopup popup in Net.Instance.GetPackage()) {
                    foreach(MsgPackPopupItem item in popup.Items) {
                        if (item.Cash_item != null) {
                            foreach(MsgMarketInfo marketInfo in item.Cash_item.Market_infos) {
                                // Only market infos whose id matches the current market contribute
                                // ids, and package items without a cash item are skipped.
                                if(QUARIZAEx.GetMarketId() == marketInfo.Market_id) {
                                    productIds.Add(marketInfo.Product_id);
                                }
                            }
                            
                        }
                    }
                }
                foreach (MsgSwayItem item in data.Sway_items) {
                    if (item.Cash_item != null) {
                        foreach (MsgMarketInfo marketInfo in item.Cash_item.Market_infos) {
                            // Sway items are limited to the shop_pack location, the same filter
                            // SetContents applies.
                            if (QUARIZAEx.GetMarketId() == marketInfo.Market_id && item.Location == "shop_pack") {
                                productIds.Add(marketInfo.Product_id);
                            }
                        }
                    }
                }
                // The blocker is shown for the asynchronous products call and hidden in its
                // callback, and the tab's callback runs only after OnProductComplete has filled
                // product_data.
                NetSyncBlocker.ShowDP(this);
                QUARIZA.Core.Products(productIds.ToArray(), rdata => {
                    NetSyncBlocker.Hide(this);
                    OnProductComplete(rdata);
                    callback();
                });
                
            } else {
                // Later loads refresh only data, and prices come from the cached product_data.
                callback();
            }
        });
    }

    protected override void SetContents() {
        List<RecommendItemData> itemData = new List<RecommendItemData>();
        List<SwayItemData> swayItemData = new List<SwayItemData>();

        foreach (MsgSwayItem  packPopupItem in data.Sway_items) {
            if(!packPopupItem.Location.EqualsEx("shop_pack")) {
                continue;
            }
            SwayItemData RID = new SwayItemData(packPopupItem, "CONSUMED", GetPrice(packPopupItem.Cash_item), false, packPopupItem.Serial, packPopupItem.Serial_grp);
            swayItemData.Add(RID);
            // Impression events are sent until the containing ShopPopup's IsLoggedInRecommend flag
            // is set. That happens after the loop whenever any sway items exist, so later
            // refreshes skip the iam_imp events.
            if (!GetContainer<ShopPopup>().IsLoggedInRecommend) {
                Dictionary<string, string> data_dic = Net.Instance.setAndGetSwayParam();
                data_dic.Add("position", "shop_pack");
                data_dic.Add("imp", "shop");
                data_dic.Add("serial", packPopupItem.Serial);
                data_dic.Add("serial_grp", packPopupItem.Serial_grp);
                Sway.trackEvent("iam_imp", data_dic);
            }
        }
        if(data.Sway_items.Count > 0)
            GetContainer<ShopPopup>().IsLoggedInRecommend = true;
        swayGrid.SetModel(this, swayItemData);

        Vector3 runePos = runeGrid.transform.localPosition;
        // The rune grid is shifted right past the sway cells. For example, grid x 0, cell width
        // 200, padding 10 and two sway items put it at x 420; y is kept and z becomes 0.
        float newXpos = swayGrid.transform.localPosition.x + swayItemData.Count * (swayGrid.cellSize.x + swayGrid.padding.x);
        runeGrid.transform.localPosition = new Vector3(newXpos, runePos.y);


        foreach (MsgPackPopup popup in Net.Instance.GetPackage()) {
            foreach(MsgPackPopupItem packPopupItem in popup.Items) {
                // Packs bought up to their limit are left out, so Buy_count equal to Buy_limit
                // hides the pack.
                if(packPopupItem.Pack_item.Buy_count < packPopupItem.Pack_item.Buy_limit) {
                    RecommendItemData RID = new RecommendItemData(packPopupItem, "CONSUMED", GetPrice(packPopupItem.Cash_item), false);
                    itemData.Add(RID);
                }
            }
        }

        // Sorts ascending by Showing_order through subtraction, for example orders 3 and 1 compare
        // as 2, so the second goes first.
        itemData.Sort((a, b) => {
            return a.item.Pack_item.Showing_order - b.item.Pack_item.Showing_order;
        });

        runeGrid.SetModel(this, itemData);


		
		if(bResetPos) {
			scroll.ResetPosition();
			bResetPos = false;
		}
    }

    bool IsDailySoldOut() {
        foreach (MsgCashItem item in data.Daily_cash_items) {
            if (item.Daily_expires_left > 0) {
                return true;
            }
        }
        return false;
    }

    void OnProductComplete(QUARIZA.Result r) {
        log.Debug("QUARIZA result start");
        // The list is created before the status is checked, so a failed query leaves it empty
        // rather than null, and GetContents will not query again.
        product_data = new List<ProductCodeData>();

        if (r.status == ResultStatus.OK) {
            JsonData json = JsonMapper.ToObject(r.data);
            if (json != null) {
                // The result parses as a JSON object keyed by product id, each entry with a price
                // field; every price passes through ProductCode.GetPriceVAT before it is stored.
                foreach (string product_id in json.Keys) {
                    ProductCodeData data = new ProductCodeData();
                    data.product_id = product_id;
                    data.price = (string)json[product_id]["price"];
                    data.price = ProductCode.GetPriceVAT(data.price);
                    product_data.Add(data);
                    log.Debug("{0} ----------- {1}", product_id, data.price);
                }
            } else {
                MessagePopup.OpenMessage("4", "No Product", "OK");
            }
        } else if (core.ex.Platform.isEditor) {
            ProductCodeData editorData = new ProductCodeData();
            editorData.product_id = "yv_as_1";
            editorData.price = "1.09";
            product_data.Add(editorData);
        } else {
            MessagePopup.OpenMessage("4", r.message, "OK");
        }
        log.Debug("QUARIZA result end");
    }

    /// <summary>
    /// Returns the stored price for the first market info that matches the current market and has
    /// its product id in product_data. A null item, no match or no product data returns the literal
    /// string price.
    /// </summary>
    string GetPrice(MsgCashItem item) {
        if (item != null) {
            foreach (MsgMarketInfo marketInfo in item.Market_infos) {
                if (QUARIZAEx.GetMarketId() == marketInfo.Market_id && product_data != null) {
                    foreach (ProductCodeData productData in product_data) {
                        if (productData.product_id == marketInfo.Product_id) {
                            return productData.price;
                        }
                    }
                }
            }
        }
        return "price";
    }
}
