/*
 * Telecom store backend using the same reserve-then-purchase flow and single pending callback as
 * the Samsung backend. Initialize starts the native service with the app id, and Login asks for
 * purchase histories. A completed purchase can name several products: each one is sent to the
 * server with the shared receipt, and each accepted product is consumed by its product id.
 */
namespace QUARIZA
{
    using UnityEngine;
    using LitJson;

    internal class MarketTelecom : Market
    {
        public override void Initialize()
		{
			AndroidConnect.TelecomPurchaseBegin(Data.TelecomMarketAppID);
		}

        public override void Login()
        {
			AndroidConnect.TelecomHistories();
        }

        public override void Logout()
        {
        }

        public override void Products(string[] productIDs, Callback cb)
        {
            this.onCompleted = cb;

            AndroidConnect.TelecomProducts(productIDs);
        }

        public override void Purchase(string productID, Callback cb)
        {
            this.onCompleted = cb;


			// On success, result.data is the Reserve_id passed to the native purchase.
			Net.SendPaymentReserve("TELECOM_STORE", productID, delegate(Result result)
           {
				if (result.status != Status.OK)
				{
					this.SendCallback(result);
					return;
				}

				AndroidConnect.TelecomPurchase(productID, result.data);
			});
		
        }

		public void Consume(string productID) {
			AndroidConnect.TelecomPurchaseConsume (productID);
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
            // The whole result object is the receipt for every product; the product array inside
            // it sets how many receipts are sent.
            string receipt = json["result"].ToJson();
            JsonData products = json["result"]["product"];

            for (int i = 0; i < products.Count; ++i)
            {
                JsonData product = products[i];
                string productID = (string)product["id"];

				// Each product gets its own closure, but only the first reply reaches the caller
				// because SendCallback clears the field; later replies still consume their product
				// when OK. An empty product array sends nothing and leaves the callback pending.
				Callback feedback = delegate(Result result)
				{
					if (result.status == Status.OK)
					{
						Consume(productID);
					}
					this.SendCallback(result);
				};
				Core.SendReceipt("TELECOM_STORE", productID, receipt, feedback);
			}
			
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
