/*
 * Shows the result of redeeming a coupon code in a popup. Open hands the code to PopupManager as
 * the seed, and GetContents sends that code to the server with Net.Instance.UseCoupon. The
 * response string is stored in resultType, which SetContents then turns into a title and a detail
 * message. The close control and the confirm button both just close the popup.
 */
using UnityEngine;
using System;
using com.evlalix.network;

public class CouponResultPopup : PopupBase
{
    public UILabel title;
    public UILabel detail;
    private string resultType;
    private
    string couponNumber;
    protected override void Init(UIWindow window)
    {
        window.AddCallback(CLOSE, Close);
        window.AddCallback("confirm_btn", Close);
    }

    protected override void PreOpen()
    {
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {
    }

    protected override void PostClose()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        // A seed that is not a string gives null here.
        couponNumber = seed as string;

        Net.Instance.UseCoupon(couponNumber, delegate (string res)
        {
            resultType = res;
            // Signal completion only after resultType is set, so SetContents sees the server's
            // answer rather than an earlier one.
            callback();
        }, null);
    }

    protected override void SetContents()
    {
        // Every case except SUCCESS uses the FAIL title and differs only in the detail message.
        switch (resultType)
        {
            case "SUCCESS":
            {
                title.SetText(Message.Get("SUCCESS"));
                detail.SetText(Message.Get("COUPON_SUCCESS"));
                break;
            }
            case "INVALID":
            {
                title.SetText(Message.Get("FAIL"));
                detail.SetText(Message.Get("COUPON_FAIL"));
                break;
            }
            case "USED":
            {
                title.SetText(Message.Get("FAIL"));
                detail.SetText(Message.Get("COUPON_USED"));
                break;
            }
            case "MULTIPLE_USE":
            {
                title.SetText(Message.Get("FAIL"));
                detail.SetText(Message.Get("COUPON_MULTIPLE_USE"));
                break;
            }
            case "EXPIRED":
            {
                title.SetText(Message.Get("FAIL"));
                detail.SetText(Message.Get("COUPON_EXPIRED"));
                break;
            }
            // Any other response, including a null resultType, ends up here.
            default:
            {
                title.SetText(Message.Get("FAIL"));
                detail.SetText(Message.Get("19"));
                break;
            }
        }
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }
    public static void Open(string couponNumber, Action<CouponResultPopup> callback = null)
    {
        PopupManager.Open<CouponResultPopup>(couponNumber, callback, null);
    }
}
