/*
 * Samsung store backend that keeps the pending callback in one field, as the Play Store backend
 * does. Purchases are reserved on the server first, and the reserve id from that reply is passed
 * into the native purchase. A completed purchase is sent to the server as a receipt before the
 * caller hears anything.
 */
namespace QUARIZA
{
    using UnityEngine;
    using LitJson;

    internal class MarketSamsung : Market
    {

        public override void Initialize()
		{
			// Both Initialize and Login start the native service with the same mode.
			AndroidConnect.SamsungPurchaseBegin(Data.SamsungMode);
		}

        public override void Login()
        {
			AndroidConnect.SamsungPurchaseBegin(Data.SamsungMode);
        }

        public override void Logout()
        {
        }

        public override void Products(string[] productIDs, Callback cb)
        {
            this.onCompleted = cb;
            AndroidConnect.SamsungProducts(productIDs, 1, 10000, "10", Data.SamsungMode);
        }

        public override void Purchase(string productID, Callback cb)
        {
            this.onCompleted = cb;

			// A failed reservation ends the request at once through the pending callback. On
			// success, result.data holds the Reserve_id that RecvPaymentReserve returned.
			Net.SendPaymentReserve("SAMSUNG_STORE", productID, delegate(Result result)
			                                           {
				if (result.status != Status.OK)
				{
					this.SendCallback(result);
					return;
				}

				AndroidConnect.SamsungPurchase(productID, result.data, false);
			});
		
		}

        public override void ProductsCompleted(string data)
        {
            string json = data;
            this.SendCallback(new Result(Status.OK, null, json));
        }

        public override void ProductsFailed(string message)
        {
            this.SendCallback(new Result(Status.Failed, message, null));
        }

        public override void PurchaseCompleted(string data)
        {
            JsonData json = JsonMapper.ToObject(data);
			Debug.LogError(data);

			Debug.LogError(json["data"].ToString());
            // The nested data value is turned back into text and parsed again. Its mItemId gives
            // the product id, and its re-serialized form is the receipt.
            JsonData sdata = JsonMapper.ToObject(json["data"].ToString());

			Debug.LogError(sdata.Keys);
            string productID = sdata["mItemId"].ToString();
			Debug.LogError("1");
            Callback feedback = delegate(Result result)
            {
                this.SendCallback(result);
            };
            Core.SendReceipt("SAMSUNG_STORE", productID, sdata.ToJson(), feedback);
        }

        public override void PurchaseCancelled(string message)
        {
            this.SendCallback(new Result(Status.UserCancelled, message, null));
        }

        public override void PurchaseFailed(string message)
        {
            this.SendCallback(new Result(Status.Failed, message, null));
        }

        public override string GetVersion()
        {
            return AndroidConnect.GetBundleVersion();
        }

        private void SendCallback(Result result)
        {
            if (this.onCompleted != null)
            {
                Callback cb = this.onCompleted;
                this.onCompleted = null;
                cb(result);
            }
        }

        private Callback onCompleted;
    }
}
