/*
 * Naver store backend built on the native NIAP extension. It uses per-call lambdas instead of a
 * stored callback, so overlapping requests each keep their own callback. Every receipt it forwards
 * to the server is also recorded in orderToReceipt by payment sequence, and Finish needs that
 * record to consume the purchase. Login initializes the extension once and then resends any
 * purchases still unconsumed.
 */
namespace QUARIZA
{
    using System.Collections.Generic;
    using System.Globalization;
    using UnityEngine;
    using LitJson;

    internal class MarketNaver : Market
    {

        /// <summary>
        /// The key is the payment sequence; the value is a JSON object with the original purchase
        /// text under data and its signature under signature.
        /// </summary>
        private Dictionary<string, JsonData> orderToReceipt = new Dictionary<string, JsonData>();

        public override void Login()
        {
            // The flag makes initialization happen once per instance, while the
            // unconsumed-purchase check repeats on every login.
            if (!isInitialized)
            {
                NIAPNativeExtension.Instance.initialize(PublicKey);
                isInitialized = true;
            }

            SendUnconsumedPurchases();
        }

        public override void Logout()
        {

        }

        /// <summary>
        /// For each pending purchase, records its receipt and sends it to the server with no
        /// callback, so the outcome is not reported back here; consuming is left to Finish.
        /// </summary>
        public void SendUnconsumedPurchases()
        {
            NIAPNativeExtension.Instance.getPurchases(
                result =>
                {
                    Debug.Log("getPurchases result : " + result);
                    JsonData parsedResult = JsonMapper.ToObject(result.getResult());
                    for (int i = 0; i < parsedResult.Count; i++)
                    {
                        string orderId = (string)parsedResult[i]["paymentSeq"];
                        string productId = (string)parsedResult[i]["productCode"];
                        string data = (string)parsedResult[i]["originalPurchaseAsJsonText"];
                        string signature = (string)parsedResult[i]["signature"];

                        // Same data/signature shape that Purchase builds, so the server sees one
                        // receipt format either way.
                        JsonData receipt = new JsonData();
                        receipt["data"] = data;
                        receipt["signature"] = signature;
                        orderToReceipt[orderId] = receipt;

                        Core.SendReceipt("NAVER_STORE", productId, receipt.ToJson(), null);
                    }
                },
                error => Debug.LogError("getPurchases error code : " + error.getCode() + ", error message : " + error.getMessage()));
        }

        public override void Products(string[] productIDs, Callback onComplete)
        {
            NIAPNativeExtension.Instance.getProductDetails(
                new List<string>(productIDs),
                result =>
                {
                    // A null result is reported as Failed with no message.
                    if (result != null)
                    {
                        Debug.Log("getProductDetails result : " + result);
                        JsonData parsedResult = JsonMapper.ToObject(result.getResult());
                        JsonData receipt = new JsonData();
                        for (int i = 0; i < parsedResult.Count; i++)
                        {
                            JsonData item = new JsonData();
                            // sellPrice is read as an int and formatted as Korean won currency,
                            // e.g. 1200 becomes ₩1,200. The result maps each productCode to its
                            // price and productName.
                            item["price"] = ((int)parsedResult[i]["sellPrice"]).ToString("C", CultureInfo.CreateSpecificCulture("ko-KR"));
                            item["desc"] = parsedResult[i]["productName"];
                            receipt[(string)parsedResult[i]["productCode"]] = item;
                        }

                        if (onComplete != null)
                            onComplete(new Result(Status.OK, null, receipt.ToJson()));
                    }
                    else if (onComplete != null)
                    {
                        onComplete(new Result(Status.Failed, null));
                    }

                },
                error =>
                {
                    if (onComplete != null)
                        onComplete(
                            new Result(
                                Status.Failed,
                                "getProductDetails error code : " + error.getCode() + ", error message : " + error.getMessage()));
                });
        }

        public override void Purchase(string productID, Callback onCompleted)
        {
            // The request code is a fixed constant and the extra payload is empty. The three
            // lambdas handle success, cancel and error in that order.
            NIAPNativeExtension.Instance.requestPayment(
                productID,
                NIAP_REQUEST_CODE,
                string.Empty,
                result =>
                {
                    if (result != null)
                    {
                        Debug.Log("requestPayment result : " + result);
                        JsonData receipt = new JsonData();
                        receipt["data"] = result.getOriginalPurchaseAsJsonText();
                        receipt["signature"] = result.getSignature();
                        // Stored before the server call so Finish can find the receipt whatever
                        // the server replies.
                        orderToReceipt[result.getPaymentSeq()] = receipt;

                        Core.SendReceipt("NAVER_STORE", productID, receipt.ToJson(), onCompleted);
                    }
                    else if (onCompleted != null)
                    {
                        onCompleted(new Result(Status.Failed));
                    }
                },
                result =>
                {
                    if (onCompleted != null)
                    {
                        onCompleted(new Result(Status.UserCancelled, "requestPayment canceled"));
                    }
                },
                error =>
                {
                    if (onCompleted != null)
                    {
                        onCompleted(new Result(Status.Failed,
                                               "requestPayment error code : " + error.getCode() + ", error message : " + error.getMessage()));
                    }
                });
        }

        public override void Finish(string orderID)
        {
            // The order id must have been recorded by this instance through Purchase or
            // SendUnconsumedPurchases; otherwise the dictionary lookup throws
            // KeyNotFoundException.
            JsonData receipt = orderToReceipt[orderID];
            // The consume outcome is only logged; no caller is told.
            NIAPNativeExtension.Instance.requestConsume(
                (string)receipt["data"],
                (string)receipt["signature"],
                niapResult => Debug.Log("requestConsume niapResult : " + niapResult),
                error => Debug.LogError("requestConsume error code : " + error.getCode() + ", error message : " + error.getMessage()));
        }

        public override string GetVersion()
        {
            return AndroidConnect.GetBundleVersion();
        }

        private bool isInitialized;
        private const int NIAP_REQUEST_CODE = 10003;
    }
}
