/*
 * Static client for the game server's Thrift API. Each Send method fills a request from Data,
 * builds a fresh APIClient with the stored address and timeout, and passes two wrappers. Success
 * rejects any reply whose app code is not 200 and otherwise runs the matching Recv method;
 * Fallback reports transport failures as NetworkFailed. The Recv methods turn the payload into a
 * Result and update shared state, chiefly Data's token, login flag and AccountInfo, and the
 * current Market. Initialize must run before any Send, and auth prepare must come before login so
 * Market.Instance has its public key.
 */
namespace QUARIZA
{
    using System;
    using System.Net;
    using UnityEngine;

    using QUARIZA.API;
    using Thrift.Protocol;
    using LitJson;

    internal class Net
    {
        /// <summary>
        /// Shape shared by every Recv method: read the payload, update state, and return the Result
        /// for the caller.
        /// </summary>
        private delegate Result Receiver(ResponseContainer rc);

        /// <summary>
        /// Set by Initialize and read whenever a client is built.
        /// </summary>
        private static string _address;

        /// <summary>
        /// Copied into each new APIClient, so a change applies from the next request on; -1 is
        /// passed through as is.
        /// </summary>
        static int timeoutInMillisecs = -1;
        public static int TimeoutInMillisecs
        {
            get { return timeoutInMillisecs; }
            set { timeoutInMillisecs = value; }
        }

        #region API
        public static void Initialize(string address)
        {
            _address = address;
        }

        /// <summary>
        /// One client per request; nothing is shared between calls except the static address and
        /// timeout.
        /// </summary>
        private static APIClient GetAPIClient()
        {
            return new APIClient(_address) { TimeoutInMillisecs = TimeoutInMillisecs};
        }

        /// <summary>
        /// Compares the reply's app_code with HttpStatusCode.OK (200). For example, 500 gives
        /// Failed with the server message and the receiver never runs, so no state changes. On 200
        /// the receiver runs even when cb is null, so its side effects still happen.
        /// </summary>
        private static SuccessCallback Success(Receiver receiver, Callback cb)
        {
            return delegate(ResponseContainer rc)
            {
                if (rc.app_code != (int)HttpStatusCode.OK)
                {
                    if (cb != null)
                    {
                        cb(new Result(Status.Failed, rc.message));
                    }
                    return;
                }

                Result result = receiver(rc);
                if (cb != null)
                {
                    cb(result);
                }
            };
        }

        /// <summary>
        /// Used for transport failures; e.g. a reply message "timeout" becomes NetworkFailed with
        /// "Network Failure: timeout".
        /// </summary>
        private static FailCallback Fallback(Callback cb)
        {
            return delegate(ResponseContainer rc)
            {
                string msg = string.Format("Network Failure: {0}", rc.message);
                Result result = new Result(Status.NetworkFailed, msg);
                if (cb != null)
                {
                    cb(result);
                }
            };
        }
        #endregion API

        #region Authorization
        /// <summary>
        /// Needs no access token: it identifies the game, store, app version, OS and device.
        /// </summary>
        public static void SendAuthPrepare(Callback cb)
        {
            MsgAuthPrepareRequest request = new MsgAuthPrepareRequest();
            request.Game_id = Data.GameID;
            request.Type_market = Data.MarketType;
            request.Version = Data.Version;
            request.Type_device_os = Data.OSType;
            request.Device_uuid = Data.DeviceUUID;

            APIClient api = GetAPIClient();
            api.auth_prepare(request, Success(RecvAuthPrepare, cb), Fallback(cb));
        }

        public static Result RecvAuthPrepare(ResponseContainer rc)
        {
            // Public key, client info and market URL are stored before the status check, so they
            // are set for every status, including Failed.
            MsgAuthPrepareResponse res = rc.payload as MsgAuthPrepareResponse;

            Market.Instance.PublicKey = res.Game_info.Public_key;
            Data.ClientInfo = new ClientInfo(res.Game_info.Client_infos);
            Data.MarketUrl = res.Game_info.Market_url;

            // Game status strings map to Results; only INSERVICE gives a default Result.
            if (res.Status_game == "INSERVICE")
            {
                return new Result();
            }
            else if (res.Status_game == "INREVIEW")
            {
                return new Result(Status.InReview);
            }
            else if (res.Status_game == "MAINTENANCE")
            {
                // The caller gets the server message and a JSON string with timeBegin and timeEnd
                // copied from the reply.
                JsonData json = new JsonData();
                json["timeBegin"] = res.Maintenance_begin;
                json["timeEnd"] = res.Maintenance_end;

                return new Result(Status.Maintenance, res.Message, json.ToJson());
            }
            else if (res.Status_game == "UPDATE_NEW" || res.Status_game == "UPDATE_REQUIRED")
            {
                // UPDATE_REQUIRED yields HasUpdate with forced true, and UPDATE_NEW yields
                // HasUpdateSoft with forced false. Both carry the store version and download URL,
                // e.g. {"forced":true,"version":...,"downloadURL":...}.
                JsonData json = new JsonData();
                if (res.Status_game == "UPDATE_REQUIRED")
                {
                    json["forced"] = true;
                }
                else
                {
                    json["forced"] = false;
                }
                json["version"] = res.Game_info.Market_version;
                json["downloadURL"] = res.Game_info.Market_url;

                string j = json.ToJson();

                return new Result(res.Status_game == "UPDATE_REQUIRED" ? Status.HasUpdate : Status.HasUpdateSoft, null, j);
            }
            else
            {
                // Any other status string is Failed.
                return new Result(Status.Failed);
            }
        }

        /// <summary>
        /// Sends a provider token with game and device identifiers; unlike most calls it carries no
        /// access token.
        /// </summary>
        public static void SendAuthSignup(string providerType, string providerToken, Callback cb)
        {
            MsgAuthSignupRequest request = new MsgAuthSignupRequest();
            request.Game_id = Data.GameID;
            request.Type_provider = providerType;
            request.Provider_token = providerToken;

            request.Type_device_os = Data.OSType;
            request.Device_uuid = Data.DeviceUUID;

            APIClient api = GetAPIClient();
            api.auth_signup(request, Success(RecvAuthSignup, cb), Fallback(cb));
        }

        public static Result RecvAuthSignup(ResponseContainer rc)
        {
            MsgAuthSignupResponse res = rc.payload as MsgAuthSignupResponse;
            // Token, login flag and account info are set before Data.Save is called. Market login
            // follows, after the public key from auth prepare is already in place.
            Data.AccessToken = res.Access_token;
            Data.IsLoggedIn = true;

            Data.AccountInfo = new AccountInfo(res.Account_info);
            Data.Save();

            Market.Instance.Login();

            // The new user's id is returned in the Result data.
            string str1 = res.Account_info.User_id;
            return new Result(Status.OK, null, str1);
        }

        /// <summary>
        /// Logs in with the access token already in Data.
        /// </summary>
        public static void SendAuthLogin(Callback cb)
        {
            MsgAuthLoginRequest request = new MsgAuthLoginRequest();
            request.Access_token = Data.AccessToken;

            APIClient api = GetAPIClient();
            api.auth_login(request, Success(RecvAuthLogin, cb), Fallback(cb));
        }

        /// <summary>
        /// Same as signup handling, except that the token is kept and Data.Save is not called.
        /// </summary>
        public static Result RecvAuthLogin(ResponseContainer rc)
        {
            MsgAuthLoginResponse res = rc.payload as MsgAuthLoginResponse;
            Data.IsLoggedIn = true;

            Data.AccountInfo = new AccountInfo(res.Account_info);
            Market.Instance.Login();

            string str1 = res.Account_info.User_id;
            return new Result(Status.OK, null, str1);
        }

        public static void SendAuthLogout(Callback cb)
        {
            MsgAuthLogoutRequest request = new MsgAuthLogoutRequest();
            request.Access_token = Data.AccessToken;

            APIClient api = GetAPIClient();
            api.auth_logout(request, Success(RecvAuthLogout, cb), Fallback(cb));
        }

        /// <summary>
        /// Local state is cleared and the store logged out only after the server accepts the
        /// logout; a failed call leaves both untouched.
        /// </summary>
        public static Result RecvAuthLogout(ResponseContainer rc)
        {
            Data.Clear();
            Market.Instance.Logout();

            return new Result();
        }

        public static void SendAuthLink(string providerType, string providerToken, Callback cb)
        {
            MsgAuthLinkRequest request = new MsgAuthLinkRequest();
            request.Access_token = Data.AccessToken;
            request.Type_provider = providerType;
            request.Provider_token = providerToken;

            APIClient api = GetAPIClient();
            api.auth_link(request, Success(RecvAuthLink, cb), Fallback(cb));
        }

        /// <summary>
        /// DUPLICATE and LINKED return early without touching AccountInfo, and LINKED puts the
        /// other user's id in the data. Any other result replaces AccountInfo.
        /// </summary>
        public static Result RecvAuthLink(ResponseContainer rc)
        {
            MsgAuthLinkResponse res = rc.payload as MsgAuthLinkResponse;

            if (res.Type_result == "DUPLICATE")
            {
                return new Result(Status.ProviderDuplicated, "Account linked with requested provider!");
            }

            else if (res.Type_result == "LINKED")
            {
                string str1 = res.Linked_user_id;
                return new Result(Status.AlreadyLinked, null, str1);
            }
            Data.AccountInfo = new AccountInfo(res.Account_info);
            return new Result();
        }

        public static void SendAuthPushupdate(Callback cb)
        {
            MsgAuthPushupdateRequest request = new MsgAuthPushupdateRequest();
            request.Access_token = Data.AccessToken;
            // Starts empty so that with notifications off, or no token, the server receives an
            // empty push token.
            request.Push_token = string.Empty;
            string token = Sway.getPushRegistrationId();

            Debug.Log("sway push token generated!!");
            Debug.Log("sway push token : " + token);

            if (Data.PushNotifications && (token.IsNotEmpty()))
            {
                request.Push_token = token;
            }
            APIClient api = GetAPIClient();
            api.auth_pushupdate(request, Success(RecvAuthPushupdate, cb), Fallback(cb));
        }

        /// <summary>
        /// Nothing in the reply is read; the caller only learns success or failure.
        /// </summary>
        public static Result RecvAuthPushupdate(ResponseContainer rc)
        {
            return new Result();
        }
        #endregion Authorization

        #region  Payment
        /// <summary>
        /// Reserves a purchase before the native store opens; the Samsung and Telecom backends pass
        /// the returned Reserve_id into their native purchase.
        /// </summary>
        public static void SendPaymentReserve(string marketType, string productID, Callback cb)
        {
            MsgPaymentReserveRequest request = new MsgPaymentReserveRequest();
            request.Access_token = Data.AccessToken;
            request.Type_market = marketType;
            request.Product_id = productID;

            APIClient api = GetAPIClient();
            api.payment_reserve(request, Success(RecvPaymentReserve, cb), Fallback(cb));
        }


        public static Result RecvPaymentReserve(ResponseContainer rc)
        {
            MsgPaymentReserveResponse res = rc.payload as MsgPaymentReserveResponse;
            string str1 = res.Reserve_id;
            return new Result(Status.OK, null, str1);
        }

        /// <summary>
        /// Sends a store receipt and product for the given market, with a log context string.
        /// </summary>
        public static void SendPaymentPurchase2(string marketType, string productID, string receipt, string logContext, Callback cb)
        {
            MsgPaymentPurchase2Request request = new MsgPaymentPurchase2Request();
            request.Access_token = Data.AccessToken;
            request.Type_market = marketType;
            request.Product_id = productID;
            request.Receipt = receipt;
            request.Log_context = logContext;

            APIClient api = GetAPIClient();
            api.payment_purchase2(request, Success(RecvPaymentPurchase2, cb), Fallback(cb));
        }

        public static Result RecvPaymentPurchase2(ResponseContainer rc)
        {
            // INVALID stops before any Finish, so nothing is consumed. Otherwise each payment's
            // Tx_id goes to Market.Instance.Finish, which for Naver must match a recorded payment
            // sequence. An empty Payments list finishes nothing and still returns a default
            // Result.
            MsgPaymentPurchase2Response res = rc.payload as MsgPaymentPurchase2Response;
            if (res.Status == "INVALID")
            {
                return new Result(Status.Failed, "Wrong receipt!");
            }
            foreach (var payment in res.Payments)
            {
                Market.Instance.Finish(payment.Tx_id);
            }
            return new Result();
        }
        #endregion Payment

        #region  Migration
        /// <summary>
        /// Asks the server for an account code for the current user.
        /// </summary>
        public static void SendAuthCodecreate(Callback cb)
        {
            MsgAuthCodecreateRequest request = new MsgAuthCodecreateRequest();
            request.Access_token = Data.AccessToken;

            APIClient api = GetAPIClient();
            api.auth_codecreate(request, Success(RecvAuthCodecreate, cb), Fallback(cb));
        }

        public static Result RecvAuthCodecreate(ResponseContainer rc)
        {
            MsgAuthCodecreateResponse res = rc.payload as MsgAuthCodecreateResponse;

            // Returned as JSON text, e.g. {"code":...,"expire":...}, with the code and its
            // Expires_in value.
            JsonData json = new JsonData();
            json["code"] = res.Account_code;
            json["expire"] = res.Expires_in;

            string str1 = json.ToJson();
            return new Result(Status.OK, null, str1);
        }

        public static void SendAuthCodepoke(string accountCode, Callback cb)
        {
            MsgAuthCodepokeRequest request = new MsgAuthCodepokeRequest();
            request.Access_token = Data.AccessToken;
            request.Account_code = accountCode;

            APIClient api = GetAPIClient();
            api.auth_codepoke(request, Success(RecvAuthCodepoke, cb), Fallback(cb));
        }

        public static Result RecvAuthCodepoke(ResponseContainer rc)
        {
            MsgAuthCodepokeResponse res = rc.payload as MsgAuthCodepokeResponse;

            // A null or empty user id means the code did not resolve; otherwise the data is the id
            // of the account the code belongs to.
            if (string.IsNullOrEmpty(res.Code_user_id))
            {
                return new Result(Status.WrongCode, "This code is invalid or expired.");
            }

            string str1 = res.Code_user_id;
            return new Result(Status.OK, null, str1);
        }

        /// <summary>
        /// Combines the current token, the account code and a provider token in one request.
        /// </summary>
        public static void SendAuthCodelink(string providerType, string providerToken, string accountCode, Callback cb)
        {
            MsgAuthCodelinkRequest request = new MsgAuthCodelinkRequest();
            request.Access_token = Data.AccessToken;
            request.Account_code = accountCode;
            request.Type_provider = providerType;
            request.Provider_token = providerToken;

            APIClient api = GetAPIClient();
            api.auth_codelink(request, Success(RecvAuthCodelink, cb), Fallback(cb));
        }

        public static Result RecvAuthCodelink(ResponseContainer rc)
        {
            MsgAuthCodelinkResponse res = rc.payload as MsgAuthCodelinkResponse;

            // On OK, the same local teardown as logout runs: Data is cleared and the store logged
            // out.
            if (res.Type_result == "OK")
            {
                Data.Clear();
                Market.Instance.Logout();

                return new Result();
            }
            else if (res.Type_result == "WRONG_CODE")
            {
                return new Result(Status.WrongCode, "This code is invalid or expired.");
            }
            else if (res.Type_result == "WRONG_USER")
            {
                return new Result(Status.WrongUser, "Current account is not the linked one.");
            }
            else if (res.Type_result == "DUPLICATE")
            {
                return new Result(Status.ProviderDuplicated, "Account already has same type of provider!");
            }
            else if (res.Type_result == "MOVED")
            {
                return new Result(Status.AlreadyMoved, "Your account already moved. You can move only once per provider.");
            }
            else
            {
                return new Result(Status.Failed, "Unknown result!");
            }
        }

        #endregion  Migration

        #region Social
        /// <summary>
        /// The overwrite flag goes to the server unchanged; the DUPLICATE and LINKED replies
        /// handled below suggest using it.
        /// </summary>
        public static void SendSocialLink(string socialType, string socialToken, bool overwrite, Callback cb)
        {
            MsgSocialLinkRequest request = new MsgSocialLinkRequest();
            request.Access_token = Data.AccessToken;
            request.Type_sns = socialType;
            request.Sns_token = socialToken;
            request.Overwrite = overwrite;

            APIClient api = GetAPIClient();
            api.social_link(request, Success(RecvSocialLink, cb), Fallback(cb));
        }

        public static Result RecvSocialLink(ResponseContainer rc)
        {
            MsgSocialLinkResponse res = rc.payload as MsgSocialLinkResponse;

            // Going by their messages, DUPLICATE means this account already has another sns and
            // LINKED means the sns belongs to another account; neither changes AccountInfo.
            if (res.Type_result == "DUPLICATE")
            {
                return new Result(Status.ProviderDuplicated, "Account linked with another sns. Use overwrite if you want.");
            }

            else if (res.Type_result == "LINKED")
            {
                return new Result(Status.AlreadyLinked, "Sns linked with another account. Use overwrite if you want.");
            }
            Data.AccountInfo = new AccountInfo(res.Account_info);
            return new Result();
        }

        public static void SendSocialUnlink(string socialType, Callback cb)
        {
            MsgSocialUnlinkRequest request = new MsgSocialUnlinkRequest();
            request.Access_token = Data.AccessToken;
            request.Type_sns = socialType;

            APIClient api = GetAPIClient();
            api.social_unlink(request, Success(RecvSocialUnlink, cb), Fallback(cb));
        }

        /// <summary>
        /// Unlink has no refusal case here: the reply's account info always replaces the local
        /// copy.
        /// </summary>
        public static Result RecvSocialUnlink(ResponseContainer rc)
        {
            MsgSocialUnlinkResponse res = rc.payload as MsgSocialUnlinkResponse;

            Data.AccountInfo = new AccountInfo(res.Account_info);
            return new Result();
        }
        #endregion  Social

        #region Agreement

        public static void SendAuthAgreement(bool termsAgree, bool adAgree, Callback cb)
        {
            MsgAuthAgreementRequest request = new MsgAuthAgreementRequest();
            request.Access_token = Data.AccessToken;
            request.Terms_agree = termsAgree;
            request.Ad_agree = adAgree;

            APIClient api = GetAPIClient();
            api.auth_agreement(request, Success(RecvAuthAgreement, cb), Fallback(cb));
        }

        /// <summary>
        /// Refreshing AccountInfo makes its TermsAgree and AdAgree reflect what the server stored.
        /// </summary>
        public static Result RecvAuthAgreement(ResponseContainer rc)
        {
            MsgAuthAgreementResponse res = rc.payload as MsgAuthAgreementResponse;

            Data.AccountInfo = new AccountInfo(res.Account_info);
            return new Result();
        }

        #endregion Agreement
    }
}
