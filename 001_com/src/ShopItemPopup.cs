/*
 * Popup that lists rune-priced shop items of one effect type. Open passes that type as the popup
 * seed. GetContents stores it, fetches the shop info and then signals the callback. SetContents
 * filters the fetched items and binds the matches to the grid. The other lifecycle hooks do
 * nothing.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class ShopItemPopup : PopupBase {
    public UIGridLayout itemGrid;
    private MsgItemShopResponse data;
    private string type;

    protected override void Init(UIWindow window) {
        
    }

    protected override void PreOpen() {

    }

    protected override void PreClose() {

    }

    protected override void SetContentsLazy() {
        
    }

    protected override void GetContents(object seed, Action callback) {
        top_info = new TopMenuInfo(Message.Get("SHOP"));
        // A seed that is not a string becomes null here.
        this.type = seed as string;
        Net.Instance.GetShopInfo(res => { 
            data = res;
            callback.Call();
        }, null);
    }

    protected override void SetContents() {
        System.Collections.Generic.List<StoreItemCellData> list = new System.Collections.Generic.List<StoreItemCellData>();
        int num = 0;
        foreach (MsgShopItem current in this.data.Items) {
            // Only items that cost RUNE and whose effect type equals the seed are kept.
            if (current.Type_cost == "RUNE" && current.Item.Type_effect == this.type) {
                // The index counts matched items only, so three matches get 0, 1 and 2 whatever
                // their place in Items.
                list.Add(new StoreItemCellData(current, num++));
            }
        }
        itemGrid.SetModel(this, list);
    }

    protected override void PostOpen() {

    }

    protected override void PostClose() {

    }
    
    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
        
    }

    public static void Open(string type, Action<ShopItemPopup> callback = null) {
        PopupManager.Open<ShopItemPopup>(type, callback);
    }
}
