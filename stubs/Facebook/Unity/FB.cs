// Stand-in for the Facebook Unity SDK's entry point (FB and the service behind it). Facebook
// sign-in, the Graph API, sharing and app requests are a remote service that is not here: Init
// completes locally, nobody is ever logged in, and every call that needs the service answers
// through its callback with an error.
namespace Facebook.Unity
{
    using System;
    using System.Collections.Generic;
    using Facebook.Unity.Mobile;

    public sealed class FB
    {
        private static IFacebook facebook;

        private FB()
        {
        }

        public static bool IsInitialized
        {
            get { return facebook != null && facebook.Initialized; }
        }

        public static bool IsLoggedIn
        {
            get { return facebook != null && facebook.LoggedIn; }
        }

        internal static IFacebook FacebookImpl
        {
            get
            {
                if (facebook == null)
                {
                    throw new NullReferenceException("Facebook object is not yet loaded.  Did you call FB.Init()?");
                }
                return facebook;
            }
        }

        /// <summary>
        /// Calls onInitComplete before returning and never calls onHideUnity, whereas the SDK's
        /// Init reports back only once its platform side has started.
        /// </summary>
        public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null)
        {
            if (facebook == null)
            {
                facebook = new NotLoggedInFacebook();
            }
            facebook.Init(onInitComplete, onHideUnity);
        }

        /// <summary>
        /// Shows no login dialog: the callback gets an error result with no access token before
        /// this returns, where the SDK runs Facebook's login flow and reports the user's choice.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            FacebookImpl.LogInWithReadPermissions(permissions, callback);
        }

        public static void LogInWithPublishPermissions(IEnumerable<string> permissions = null, FacebookDelegate<ILoginResult> callback = null)
        {
            FacebookImpl.LogInWithPublishPermissions(permissions, callback);
        }

        public static void LogOut()
        {
            FacebookImpl.LogOut();
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback = null, IDictionary<string, string> formData = null)
        {
            FacebookImpl.API(query, method, formData, callback);
        }

        public static void FeedShare(
            string toId = "",
            Uri link = null,
            string linkName = "",
            string linkCaption = "",
            string linkDescription = "",
            Uri picture = null,
            string mediaSource = "",
            FacebookDelegate<IShareResult> callback = null)
        {
            FacebookImpl.FeedShare(toId, link, linkName, linkCaption, linkDescription, picture, mediaSource, callback);
        }

        public static void AppRequest(
            string message,
            IEnumerable<string> to = null,
            IEnumerable<object> filters = null,
            IEnumerable<string> excludeIds = null,
            int? maxRecipients = null,
            string data = "",
            string title = "",
            FacebookDelegate<IAppRequestResult> callback = null)
        {
            FacebookImpl.AppRequest(message, to, filters, excludeIds, maxRecipients, data, title, callback);
        }

        public static void ActivateApp()
        {
            FacebookImpl.ActivateApp();
        }

        public static void LogPurchase(float logPurchase, string currency = null, Dictionary<string, object> parameters = null)
        {
            FacebookImpl.LogPurchase(logPurchase, currency, parameters);
        }
    }

    /// <summary>
    /// The service FB forwards to.
    /// </summary>
    internal interface IFacebook
    {
        bool Initialized { get; }

        bool LoggedIn { get; }

        void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity);

        void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback);

        void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback);

        void LogOut();

        void API(string query, HttpMethod method, IDictionary<string, string> formData, FacebookDelegate<IGraphResult> callback);

        void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription, Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback);

        void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback);

        void ActivateApp();

        void LogPurchase(float logPurchase, string currency, Dictionary<string, object> parameters);
    }

    /// <summary>
    /// Receives the raw messages of finished calls from the native side; there is none here.
    /// </summary>
    internal interface IFacebookCallbackHandler
    {
    }

    public interface IAppInviteResult : IResult
    {
    }

    /// <summary>
    /// The service stand-in: initialised once Init runs, never logged in, and every call that
    /// would reach Facebook answers with an error result.
    /// </summary>
    internal class NotLoggedInFacebook : IMobileFacebook
    {
        public const string NOT_AVAILABLE = "Facebook is not available";

        public bool Initialized { get; private set; }

        public bool LoggedIn
        {
            get { return false; }
        }

        public ShareDialogMode ShareDialogMode { get; set; }

        public void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            Initialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        public void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            Fail(callback);
        }

        public void LogInWithPublishPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            Fail(callback);
        }

        public void LogOut()
        {
        }

        public void API(string query, HttpMethod method, IDictionary<string, string> formData, FacebookDelegate<IGraphResult> callback)
        {
            // No Graph request is sent; the SDK would query Facebook and hand its response to the
            // callback.
            Fail(callback);
        }

        public void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription, Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback)
        {
            Fail(callback);
        }

        public void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback)
        {
            Fail(callback);
        }

        public void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IAppInviteResult> callback)
        {
            Fail(callback);
        }

        public void FetchDeferredAppLink(FacebookDelegate<IAppLinkResult> callback)
        {
            Fail(callback);
        }

        /// <summary>
        /// ActivateApp and LogPurchase do nothing here; the SDK logs both to Facebook as app
        /// events.
        /// </summary>
        public void ActivateApp()
        {
        }

        public void LogPurchase(float logPurchase, string currency, Dictionary<string, object> parameters)
        {
        }

        private static void Fail<T>(FacebookDelegate<T> callback) where T : IResult
        {
            if (callback != null)
            {
                callback((T)(IResult)new ErrorResult(NOT_AVAILABLE));
            }
        }
    }
}
