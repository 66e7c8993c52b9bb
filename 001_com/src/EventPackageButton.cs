/*
 * Drives one package purchase button, matched to a package popup item by its GameObject name.
 * Start looks the item up through GetItem and turns on obj_end when a daily cash item still has
 * days left or the buy limit is reached. A click runs OnBuyRune, which checks the lord's level
 * against the item's range and, for daily items, asks for confirmation first. It then hands off to
 * OnBuyInApp, which confirms again and calls Net.Instance.BuyRune. On success Start runs again, so
 * the marker reflects the new buy state.
 */
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(BoxCollider2D))]

public class EventPackageButton : MonoBehaviour
{
    public GameObject obj_end;

    private void Start()
    {
        obj_end.SetActiveEx(false);

        MsgPackPopupItem item = GetItem();
        if (item != null && obj_end != null)
        {
            // A daily item with days still left counts as owned, even when the buy count is under
            // the limit.
            if (item.Cash_item != null && item.Cash_item.Type.Contains("DAILY") && item.Cash_item.Daily_expires_left > 0)
            {
                obj_end.SetActiveEx(true);
            }
            else if (item.Pack_item.Buy_count >= item.Pack_item.Buy_limit)
            {
                obj_end.SetActiveEx(true);
            }
        }
    }

    private void OnClick()
    {
        Debug.Log(name);

        OnBuyRune();
    }

    MsgPackPopupItem GetItem()
    {
        foreach(var package in Net.Instance.GetPackage())
        {
            if (package.Condition != null)
            {
                foreach(var item in package.Items)
                {
                    // The pack type is lowercased but the name is not, so a GameObject named
                    // "starter_pack" matches type "Starter_Pack" and never "Starter_Pack".
                    // Packages with a null Condition are skipped, and the first match wins.
                    if(item.Pack_item.Type.ToLower() == name)
                    {
                        return item;
                    }
                }
            }
        }
        return null;
    }

    private void OnBuyRune()
    {
        MsgPackPopupItem item = GetItem();
        if (item == null)
        {
            return;
        }
        int lordLevel = Net.Instance.GetLord().Villains_level;

        // Both bounds are inclusive: with min 10 and max 20, level 20 may buy and level 21 gets
        // the notice popup.
        if(item.Pack_item.Limit_lv_min <= lordLevel &&  item.Pack_item.Limit_lv_max >= lordLevel)
        {
            if (item.Cash_item.Type.Contains("DAILY"))
            {
                ConfirmPopup.OpenMessage("4", Message.Get("3322", item.Pack_item.Name), "OK", (popup) =>
                {
                    if (popup.IsOk())
                    {
                        OnBuyInApp(item);
                    }
                });
            }
            else
            {
                OnBuyInApp(item);
            }
        }
        else
        {
            NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("6132")));
        }
    }

    private void OnBuyInApp(MsgPackPopupItem item)
    {
        bool isLink = QUARIZA.Core.AccountInfo.IsLinked(QUARIZAEx.GetProvider());
        // The confirmation text id depends on whether the account is linked to the current
        // provider.
        string message = isLink ? "1886" : "1887";
        ConfirmPopup.OpenMessage("4", message, "OK", (popup) =>
        {
            if (popup.IsOk())
            {
            Net.Instance.BuyRune(MsgCashItemEx.GetProductId(item.Cash_item), item.Cash_item.Type, (MsgItemDeliveryResponse res) => {
                    MessagePopup.OpenMessage(Message.Get("SUCCESS"), Message.Get("3281"), "OK", null);
                    // Re-running Start fetches the item again and updates the end marker.
                    Start();
                }, (code, message2, message3) => {
                    // The error text is message 3264 followed by the server error code in
                    // brackets.
                    string error = string.Format("{0} ({1})", Message.Get("3264"), code);
                    MessagePopup.OpenMessage("4", error, "OK", null);
                }, null);
            }
        });
    }
}
