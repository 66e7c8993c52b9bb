/*
 * Play Store backend driven by native callbacks. Products and Purchase park the caller's callback,
 * native code answers through the overridden hooks, and SendCallback delivers one result. A
 * completed purchase is first sent to the server as a receipt, and only that reply reaches the
 * caller.
 */
namespace QUARIZA
{
    using UnityEngine;
    using LitJson;

    internal class MarketGoogle : Market
    {
        /// <summary>
        /// Uses the public key stored during auth prepare, so that call must come first.
        /// </summary>
        public override void Login()
        {
            AndroidConnect.PurchaseBegin(this.PublicKey);
        }

        public override void Logout()
        {
            AndroidConnect.PurchaseEnd();
        }

        public override void Products(string[] productIDs, Callback cb)
        {
            // Only one request is tracked; a second call before the reply replaces the first
            // callback.
            this.onCompleted = cb;
            AndroidConnect.Products(productIDs);
        }

        public override void Purchase(string productID, Callback cb)
        {
            this.onCompleted = cb;
            AndroidConnect.Purchase(productID);
        }

        public override void Finish(string orderID)
        {
            AndroidConnect.PurchaseConsume(orderID);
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
            // The payload's data field is itself a JSON string, so it is parsed again to reach
            // productId; the untouched outer string is the receipt.
            JsonData sdata = JsonMapper.ToObject((string)json["data"]);
            string productID = (string)sdata["productId"];
            string receipt = data;

            Callback feedback = delegate(Result result)
            {
                this.SendCallback(result);
            };
            Core.SendReceipt("PLAY_STORE", productID, receipt, feedback);
        }

        public override void PurchaseCancelled(string message)
        {
            this.SendCallback(new Result(Status.UserCancelled, message, null));
        }

        public override void PurchaseFailed(string message)
        {
            this.SendCallback(new Result(Status.Failed, message, null));
        }

        /// <summary>
        /// Clearing the field before the call lets the callback start a new request without losing
        /// its own callback, and later hooks find nothing to call.
        /// </summary>
        private void SendCallback(Result result)
        {
            if (this.onCompleted != null)
            {
                Callback cb = this.onCompleted;
                this.onCompleted = null;
                cb(result);
            }
        }

        public override string GetVersion()
        {
            return AndroidConnect.GetBundleVersion();
        }

        private Callback onCompleted;
    }
}
