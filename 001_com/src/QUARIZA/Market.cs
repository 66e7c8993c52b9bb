/*
 * Base store backend and factory: Instance picks one subclass per store. Net drives the chosen
 * backend through Login, Logout and Finish, and callers request products and purchases. Native
 * code reports back through the Completed, Failed and Cancelled hooks. The base versions do
 * nothing except refuse product and purchase requests.
 */
namespace QUARIZA
{
    using UnityEngine;
    internal class Market
    {
        /// <summary>
        /// Set from the auth-prepare response; store subclasses read it when they log in.
        /// </summary>
        public string PublicKey { get; set; }

        private static Market market;
        /// <summary>
        /// Created once on first use. Off iOS and Android it is always the base class. On a device,
        /// Data.MarketType selects the subclass; any other value leaves the field null, so the
        /// getter returns null and tries again on the next call.
        /// </summary>
        public static Market Instance
        {
            get
            {
                if (Market.market == null)
                {
                    if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)
                    {
                        Market.market = new Market();
                    }
                    else
                    {
                        switch (Data.MarketType)
                        {
                            case "APP_STORE":
                                Market.market = new MarketApple();
                                break;

                            case "PLAY_STORE":
                                Market.market = new MarketGoogle();
                                break;

                            case "NAVER_STORE":
                                Market.market = new MarketNaver();
                                break;

                            case "TELECOM_STORE":
                                Market.market = new MarketTelecom();
                                break;

                            case "SAMSUNG_STORE":
                                Market.market = new MarketSamsung();
                                break;
                        }
                    }
                }

                return Market.market;
            }
        }

        public virtual void Initialize()
        { }

        public virtual void Login()
        { }

        public virtual void Logout()
        { }

        /// <summary>
        /// The callback runs immediately with NotSupported; a null callback is ignored.
        /// </summary>
        public virtual void Products(string[] productIDs, Callback cb)
        {
            if (cb!=null)
            {
                cb(new Result(Status.NotSupported, "Purchase in editor?"));
            }
        }

        public virtual void Purchase(string productID, Callback cb)
        {
            if (cb != null)
            {
                cb(new Result(Status.NotSupported, "Purchase in editor?"));
            }
        }

        public virtual void Finish(string txID)
        { }

        /// <summary>
        /// Entry points for string results from the native store; the base ignores them.
        /// </summary>
        public virtual void ProductsCompleted(string data)
        { }

        public virtual void ProductsFailed(string data)
        { }

        public virtual void PurchaseCompleted(string data)
        { }

        public virtual void PurchaseCancelled(string data)
        { }

        public virtual void PurchaseFailed(string data)
        { }

        public virtual string GetVersion()
        { return "0"; }
    }
}
