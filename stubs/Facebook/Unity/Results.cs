// Stand-in for the Facebook Unity SDK's result objects: one error result answers every call of
// the service stand-in in FB.cs, with the error also in RawResult as {"error": "..."}.
namespace Facebook.Unity
{
    using System;
    using System.Collections.Generic;
    using Facebook.MiniJSON;
    using UnityEngine;

    /// <summary>
    /// The keys of a login result, which AccessToken also writes.
    /// </summary>
    internal static class LoginResult
    {
        public const string UserIdKey = "user_id";
        public const string ExpirationTimestampKey = "expiration_timestamp";
        public const string PermissionsKey = "permissions";
        public const string AccessTokenKey = "access_token";
    }

    internal class ErrorResult : ILoginResult, IGraphResult, IShareResult, IAppRequestResult, IAppInviteResult, IAppLinkResult
    {
        public const string ErrorKey = "error";

        internal ErrorResult(string error)
        {
            this.Error = error;
            this.ResultDictionary = new Dictionary<string, object>() { { ErrorKey, error } };
            this.RawResult = Json.Serialize(this.ResultDictionary);
        }

        public string Error { get; private set; }

        public IDictionary<string, object> ResultDictionary { get; private set; }

        public string RawResult { get; private set; }

        public bool Cancelled
        {
            get { return false; }
        }

        public AccessToken AccessToken
        {
            get { return null; }
        }

        public IList<object> ResultList
        {
            get { return null; }
        }

        public Texture2D Texture
        {
            get { return null; }
        }

        public string PostId
        {
            get { return null; }
        }

        public string RequestID
        {
            get { return null; }
        }

        public IEnumerable<string> To
        {
            get { return null; }
        }

        public string Url
        {
            get { return null; }
        }

        public string TargetUrl
        {
            get { return null; }
        }

        public string Ref
        {
            get { return null; }
        }

        public IDictionary<string, object> Extras
        {
            get { return null; }
        }
    }

    internal static class Utilities
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Whole seconds from the Unix epoch to the given time.
        /// </summary>
        public static long TotalSeconds(DateTime dateTime)
        {
            return (long)(dateTime.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }
    }
}
