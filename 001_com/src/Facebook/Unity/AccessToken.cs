using UnityEngine;
using System.Collections;
using System.Linq;
using System;
using System.Collections.Generic;
using Facebook.MiniJSON;

namespace Facebook.Unity {
    /// <summary>
    /// Summary of an AccessToken.
    /// </summary>
    public class AccessToken {
        /// <summary>
        /// Initializes a new instance of the <see cref="Facebook.Unity.AccessToken"/> class.
        /// </summary>
        /// <param name="tokenString">Token string.</param>
        /// <param name="userId">User identifier.</param>
        /// <param name="expirationTime">Expiration time.</param>
        /// <param name="permissions">Permissions.</param>
        public AccessToken(string tokenString, string userId, DateTime expirationTime, IEnumerable<string> permissions) {
            // All four values are required. Null or empty strings, a null permission list, or
            // DateTime.MinValue as the expiration throw here, so a constructed token never lacks a
            // field.
            if (string.IsNullOrEmpty(tokenString)) {
                throw new ArgumentNullException("tokenString");
            }

            if (string.IsNullOrEmpty(userId)) {
                throw new ArgumentNullException("userId");
            }

            if (expirationTime == DateTime.MinValue) {
                throw new ArgumentException("Expiration time is unassigned");
            }

            if (permissions == null) {
                throw new ArgumentNullException("permissions");
            }

            this.TokenString = tokenString;
            this.ExpirationTime = expirationTime;
            this.Permissions = permissions;
            this.UserId = userId;
        }

        /// <summary>
        /// Gets the current access token.
        /// </summary>
        /// <value>The current access token.</value>
        public static AccessToken CurrentAccessToken {
            // Static, and settable only inside its own assembly. It stays null until the SDK
            // assigns it.
            get;
            internal set;
        }
        /// <summary>
        /// Gets the token string.
        /// </summary>
        /// <value>The token string.</value>
        public string TokenString {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the expiration time.
        /// </summary>
        /// <value>The expiration time.</value>
        public DateTime ExpirationTime {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the permissions.
        /// </summary>
        /// <value>The permissions.</value>
        public IEnumerable<string> Permissions {
            get;
            internal set;
        }

        /// <summary>
        /// Gets the user identifier.
        /// </summary>
        /// <value>The user identifier.</value>
        public string UserId {
            get;
            internal set;
        }

        /// <summary>
        /// Uses the login-result key names. Permissions become one comma-joined string (e.g.
        /// "email,public_profile"), and the expiration is converted through Utilities.TotalSeconds.
        /// </summary>
        internal string ToJson() {
            var dict = new Dictionary<string, string>();
            dict[LoginResult.PermissionsKey] = string.Join(",", Permissions.ToArray());
            dict[LoginResult.ExpirationTimestampKey] = Utilities.TotalSeconds(this.ExpirationTime).ToString();
            dict[LoginResult.AccessTokenKey] = this.TokenString;
            dict[LoginResult.UserIdKey] = this.UserId;
            return Json.Serialize(dict);
        }
    }
}
