/*
 * Loads the rune shop's item list from the server and looks up store prices once for every product
 * sold on the current market. It then lays out two grids side by side: sway items placed at
 * location "shop_rune", followed by cash items. GetContents fetches shop info on every call, but
 * it queries product prices only while product_data is still null. SetContents then builds the
 * cell models, taking each price string from GetPrice, which searches product_data. A lord change
 * event reruns this cycle, and the Tapjoy button shows the placement held by ShopPopup, waiting
 * for its content when needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;
using core.ex;
using TapjoyUnity;
using UnityEngine;

[RequireComponent(typeof(ButtonHandler))]
public class StoreRuneTab : UITab {
    public valvanor.ngui.UIGridLayout runeGrid;
    public valvanor.ngui.UIGridLayout swayGrid;
    public UIScrollView scroll;
    /// <summary>
    /// PreOpen sets this and the next SetContents clears it, so the scroll view resets once per
    /// opening rather than on every refresh.
    /// </summary>
    bool bResetPos = false;

    public UIButton tapjoyBtn;
    /// <summary>
    /// Holds the prices returned by the product query. It stays null until the first query answers;
    /// once set, even to an empty list after a failure, later GetContents calls skip the query.
    /// </summary>
    List<ProductCodeData> product_data;

    protected override void Init() {
        RegisterEvent("lord.changed", RefreshItems);
        UIButtonEx.SetCallback(tapjoyBtn, OnTapJoy, false);
    }

    private void OnAdvertise() {
        if (data.Banners.IsNotEmpty()) {
            WebViewPopup.Open(new WebViewPopupData(false, false, true, data.Banners[0].Banner_url));
        }
    }

    private void OnHelp() {
    }

    protected override void PreOpen() {
        bResetPos = true;
    }


    protected override void PostClose() {
    }

    /// <summary>
    /// When Tapjoy is disconnected this logs and returns without showing anything. When the
    /// placement's content is not ready yet, the coroutine below shows it later.
    /// </summary>
    private void OnTapJoy() {
        TJPlacement pl = ShopPopup.p;
        if (!Tapjoy.IsConnected) {
            Debug.LogError("TapJoy is not connected.");
            return;
        }
        if (pl.IsContentReady() == false) {
            Debug.LogError("TapJoy contents are not ready");
            StartCoroutine(WaitTapjoyContentReady(pl));
        } else {
            pl.ShowContent();
        }
    }

    /// <summary>
    /// Shows the blocker for this tab and polls once per frame until the placement reports ready,
    /// then hides the blocker and shows the content; the loop has no timeout.
    /// </summary>
    private IEnumerator WaitTapjoyContentReady(TJPlacement p) {
        NetSyncBlocker.ShowDP(this);
        while (p.IsContentReady() == false) {
            yield return null;
        }
        NetSyncBlocker.Hide(this);
        p.ShowContent();
    }

    public void RefreshItems(object o) {
        Refresh();
    }
    MsgItemShopResponse data;
    protected override void GetContents(object seed, Action callback) {
        Net.Instance.GetShopInfo(r => {
            data = r;
            if (product_data == null) {
                // Product ids are gathered from package items, cash items and shop_rune sway
                // items. Only market entries whose Market_id equals the current market are kept,
                // and duplicates are not removed.
                List<string> product_ids = new List<string>();

                // 3) 페이지에서 리스트업된 데이터
                foreach (var item in Net.Instance.GetPackage()) {
                    foreach (var hack in item.Items) {
                        if (hack.Cash_item != null) {
                            foreach (var info in hack.Cash_item.Market_infos) {
                                if (QUARIZAEx.GetMarketId() == info.Market_id) {
                                    product_ids.Add(info.Product_id);
                                }
                            }
                        }
                    }
                }
                // 1) 캐쉬상품
                foreach (var item in this.data.Cash_items) {
                    foreach (var info in item.Market_infos) {
                        if (QUARIZAEx.GetMarketId() == info.Market_id) {
                            product_ids.Add(info.Product_id);
                        }
                    }
                }

                // 2) 스왑비교상품
                foreach (var item in this.data.Sway_items) {
                    if (item.Cash_item != null) {
                        foreach (var info in item.Cash_item.Market_infos) {
                            if (QUARIZAEx.GetMarketId() == info.Market_id) {
                                if (item.Location == "shop_rune") {
                                    product_ids.Add(info.Product_id);
                                }
                            }
                        }
                    }
                }

                Debug.Log("input : " + product_ids);

                // The blocker stays up until the product callback fires. The tab's callback runs
                // only after OnProductComplete has filled product_data, so SetContents already
                // sees the prices.
                NetSyncBlocker.ShowDP(this);
                QUARIZA.Core.Products(product_ids.ToArray(), (rdata) => {
                    NetSyncBlocker.Hide(this);
                    OnProductComplete(rdata);
                    callback();
                });
            } else {
                // Prices are already loaded, so the fresh shop data is used together with the
                // cached product_data.
                callback();
            }
        }, null);
    }

    protected override void SetContents() {
        if (data.Banners.Count > 0) {
        }
        List<MsgCashItemData> models = new List<MsgCashItemData>();

        List<SwayItemData> Sways = new List<SwayItemData>();
        foreach (MsgSwayItem sway in this.data.Sway_items) {
            // Only sways at location "shop_rune" go into the sway grid, the same filter used when
            // collecting product ids.
            if (!sway.Location.EqualsEx("shop_rune"))
                continue;
            SwayItemData item = new SwayItemData(sway, MsgShopInfoEx.PriceType.CONSUMED.ToString(), GetPrice(sway.Cash_item), false, sway.Serial, sway.Serial_grp);
            Sways.Add(item);
        }
        swayGrid.SetModel(this, Sways);

        Vector3 rune_p = runeGrid.transform.localPosition;
        // The rune grid starts right after the last sway cell. For example, sway grid x 0, 2
        // sways, cell width 200 and padding 10 give 0 + 2 * 210 = 420.
        float total_x = swayGrid.transform.localPosition.x + Sways.Count * (swayGrid.cellSize.x + swayGrid.padding.x);
        runeGrid.transform.localPosition = new Vector3(total_x, rune_p.y);
        foreach (var cash in data.Cash_items) {
            MsgCashItemData new_model = new MsgCashItemData(cash, MsgShopInfoEx.PriceType.CONSUMED.ToString(), GetPrice(cash), false);
            models.Add(new_model);
        }

        runeGrid.SetModel(this, models);

        if (bResetPos == true) {
            scroll.ResetPosition();
            bResetPos = false;
        }
    }



    void OnProductComplete(QUARIZA.Result r) {
        log.Debug("QUARIZA result start");
        // The list is reassigned before the status check, so a failed query still leaves an empty,
        // non-null list.
        product_data = new List<ProductCodeData>();
        if (r.status == QUARIZA.Status.OK) {
            LitJson.JsonData temp_json = LitJson.JsonMapper.ToObject(r.data);
            Debug.Log("product result : " + r.data);
            if (temp_json != null) {
                // Each top-level key of the JSON result is taken as a product id, and its "price"
                // field is passed through ProductCode.GetPriceVAT.
                foreach (string item in temp_json.Keys) {
                    ProductCodeData pData = new ProductCodeData();
                    pData.product_id = item as string;
                    pData.price = ProductCode.GetPriceVAT((string)temp_json[item]["price"]);
                    product_data.Add(pData);

                    log.Debug("{0} ----------- {1}", item, pData.price);
                }
            } else {
                MessagePopup.OpenMessage("4", "No Product", "OK");
            }
        } else if(Platform.isEditor){
            ProductCodeData pData = new ProductCodeData();
            pData.product_id = "yv_as_1";
            pData.price = "1.09";
            product_data.Add(pData);
        }else {
            MessagePopup.OpenMessage("4", r.message, "OK");
        }
        log.Debug("QUARIZA result end");
    }


    /// <summary>
    /// Returns the price of the first current-market entry whose product id is found in
    /// product_data. A null item, no matching entry or no loaded prices all yield the literal
    /// "price".
    /// </summary>
    private string GetPrice(MsgCashItem item) {
        if (item == null)
            return "price";
        foreach (MsgMarketInfo m_Item in item.Market_infos) {
            if (QUARIZAEx.GetMarketId() == m_Item.Market_id) {
                if (product_data != null) {
                    foreach (ProductCodeData data in product_data) {
                        if (data.product_id == m_Item.Product_id)
                            return data.price;
                    }
                }
            }
        }
        return "price";
    }
}
