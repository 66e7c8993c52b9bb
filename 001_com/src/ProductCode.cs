/*
 * Loads store prices for a list of product ids through QUARIZA.Core.Products and keeps them in
 * product_data. A blocker is shown until the result arrives. OnProductComplete then rebuilds the
 * list from the JSON result, which is keyed by product id, before the caller's callback runs.
 * GetPrice maps a cash item to the product id for the current market and returns the stored price
 * for it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

public class ProductCode : MonoBehaviour
{
    public static readonly valvanor.log.Loggerx log = valvanor.log.LogManager.GetLogger(typeof(ProductCode));
    private List<ProductCodeData> product_data;

	public bool IsData()
	{
		if (product_data == null)
		{
			return false;
		}

		return true;
	}

	public void GetProduct(List<string> ids, Action callback)
	{
        NetSyncBlocker.ShowDP(this);
        QUARIZA.Core.Products(ids.ToArray(), rdata => {
            NetSyncBlocker.Hide(this);
            OnProductComplete(rdata);
            callback.Call();
        });
	}

    public static string GetPriceVAT(string price)
    {
        return price;
    }

    private void OnProductComplete(QUARIZA.Result r)
	{
        log.Debug("QUARIZA result start");
        // The list is replaced on every result, even a failed one, so IsData is true once any
        // result has arrived.
        product_data = new List<ProductCodeData>();

		if (r.status == 0)
		{
			JsonData jsonData = JsonMapper.ToObject(r.data);
			if(jsonData != null)
			{
				foreach (string key in jsonData.Keys)
				{
					ProductCodeData d = new ProductCodeData();
					d.product_id = key;
					// Each JSON value must be an object with a string "price" field; GetPriceVAT
					// passes the price through unchanged.
					d.price = GetPriceVAT((string)jsonData[key]["price"]);

					product_data.Add(d);

					log.Debug("{0} ----------- {1}",key, d.price);
				}
			}
			else
			{
				MessagePopup.OpenMessage("4", "No Product", "OK", null);
			}
		}
        else if(core.ex.Platform.isEditor)
		{
			// In the editor a failed lookup still leaves one fixed product so prices can be shown.
			ProductCodeData d = new ProductCodeData();
            d.product_id = "yv_as_1";
            d.price = "1.09";
			product_data.Add(d);
		}
		else
		{
			MessagePopup.OpenMessage("4", r.message, "OK", null);
		}

		log.Debug("QUARIZA result end");
	}

	public string GetPrice(MsgCashItem item)
	{
		if(item != null)
		{
			foreach (MsgMarketInfo m in item.Market_infos)
			{
				if(QUARIZAEx.GetMarketId() == m.Market_id)
				{
					if (product_data != null)
					{
						foreach (ProductCodeData d in product_data)
						{
							if (d.product_id == m.Product_id)
							{
                                return d.price;
							}
						}
					}
				}
			}
		}

        // The text "price" is returned when the item is null, no market matches, no data is loaded
        // or the product id is not found.
        return "price";
	}
}

public class ProductCodeData
{
    public string product_id;
    public string price;
}
