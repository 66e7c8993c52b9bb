/*
 * Grid cell that shows a shop label banner with an expiry countdown. It hides both when the cell's
 * value is not a MsgShopLabel or when the countdown completes.
 */
using System;
using UnityEngine;
using valvanor.ngui;

public class ShopLabelCell : UIGridCell
{
	const string ITEM_URL = "shop_icon_{0}";
	public UISprite sprBanner;
    public TimerBar timerbar;
	
	protected override void InitCell(System.Object val)
	{
		MsgShopLabel label = val as MsgShopLabel;
        // The banner is hidden first and shown again only for a valid label.
        sprBanner.gameObject.SetActiveEx(false);
		if(label != null)
		{
            sprBanner.gameObject.SetActiveEx(true);
			string lableNum = string.Format("{0}_01", label.Label);
			// A label "Sale" gives the sprite name "shop_icon_sale_01".
			sprBanner.spriteName = string.Format(ITEM_URL, lableNum.ToLower());
            timerbar.Init(new TimerData(label.Expires_in), null);
			timerbar.SetCompleteCallback(OnCompleteLabel);
		}
		else
		{
			sprBanner.gameObject.SetActiveEx(false);
			timerbar.gameObject.SetActiveEx(false);
		}
	}

	void OnCompleteLabel()
	{
		sprBanner.gameObject.SetActiveEx(false);
		timerbar.gameObject.SetActiveEx(false);
	}
}
