/*
 * Connects to Google sign-in, achievements and leaderboards on Android through AndroidConnect. All
 * state lives in static fields, so it survives ThirdParty.Clear and is shared by every instance.
 * Login starts a sign-in and parks the caller's callback; the result arrives later through
 * LoginCompleted or LoginFailed, which fill in the token, user ID and account name or clear the
 * token, and then invoke and release that callback.
 */
using UnityEngine;
using LitJson;

namespace QUARIZA {
    internal class ThirdPartyGoogle : ThirdParty {

        private static bool isInitialized = false;
        private static string accessToken = string.Empty;
        private static string userID = string.Empty;
        private static string accountName = string.Empty;
		private static Callback OnLoginComplete;

        public override string AccessToken {
            get { return accessToken; }
        }

        public override bool IsInitialized {
            get { return isInitialized; }
        }

        public override string AccountName() {
            return ThirdPartyGoogle.accountName;
        }

        /// <summary>
        /// Asks AndroidConnect on every read rather than keeping a cached flag.
        /// </summary>
        public override bool IsLoggedIn {
            get {
                return AndroidConnect.IsSignedIn();
            }
        }

        public override string UserID {
            get { return userID; }
        }

        /// <summary>
        /// Only sets the static flag; no native call is made. Off Android it answers NotSupported
        /// and leaves the flag false.
        /// </summary>
        public override void Initialize(Callback onInitComplete) {
            if (Application.platform != RuntimePlatform.Android) {
                if (onInitComplete != null) {
                    onInitComplete.Invoke(new Result(Status.NotSupported));
                }
                return;
            }
            Logger.Log("ThirdPartyGoogle: Initialize");
            if (isInitialized) {
                if (onInitComplete != null) {
                    onInitComplete.Invoke(new Result());
                }
                return;
            }
            isInitialized = true;
            if (onInitComplete != null) {
                onInitComplete.Invoke(new Result());
            }
        }

        public override void Login(Callback onLoginComplete) {
            Logger.Log("ThirdPartyGoogle: Login");
            // Fails when not initialized or already signed in. A null callback leaves any
            // previously stored callback in place.
            if (!isInitialized || IsLoggedIn) {
                if (onLoginComplete != null) {
                    onLoginComplete.Invoke(new Result(Status.Failed));
                }
                return;
            }
            if (onLoginComplete != null) {
                OnLoginComplete = onLoginComplete;
            }
            AndroidConnect.SignIn();
        }

		/// <summary>
		/// Expects a JSON object with string fields token, user_id and account_name. The stored
		/// callback is cleared after use, so a second completion invokes nothing.
		/// </summary>
		public void LoginCompleted(string data) {
            Logger.Log("ThirdPartyGoogle: LoginCompleted");
            var jsonData = JsonMapper.ToObject(data);

			accessToken = (string)jsonData["token"];
			userID = (string)jsonData["user_id"];
			accountName = (string)jsonData["account_name"];

			if (OnLoginComplete != null) {
				OnLoginComplete.Invoke(new Result(Status.OK));
				OnLoginComplete = null;
			}
        }

        public void LoginFailed(string message) {
            Logger.Log("ThirdPartyGoogle: LoginFailed");
			accessToken = string.Empty;
			if (OnLoginComplete != null) {
				// Only a message exactly equal to "Canceled" maps to UserCancelled; null, empty or
				// any other text, such as "canceled", gives Failed. The message is passed along in
				// both cases.
				OnLoginComplete.Invoke(new Result(string.IsNullOrEmpty(message) || message != "Canceled" ? Status.Failed : Status.UserCancelled, message));
				OnLoginComplete = null;
			}
        }

        public override void Logout() {
            if (!isInitialized || !IsLoggedIn) {
                return;
            }
            AndroidConnect.SignOut();
        }
        /// <summary>
        /// These achievement and leaderboard calls do nothing unless initialized and signed in;
        /// both leaderboard calls use the ID in Data.GoogleLeaderboard.
        /// </summary>
        public override void SetAchievement(string id, int value) {
            if (!isInitialized || !IsLoggedIn) {
                return;
            }
            AndroidConnect.SetAchievement(id, value);
        }

        public override void IncrAchievement(string id, int value) {
            if (!isInitialized || !IsLoggedIn) {
                return;
            }
            AndroidConnect.IncrAchievement(id, value);
        }

        public override void UnlockAchievement(string id) {
            if (!isInitialized || !IsLoggedIn) {
                return;
            }
            AndroidConnect.UnlockAchievement(id);
        }
        public override void ShowAchievements() {
            if (!isInitialized || !IsLoggedIn) {
                return;
            }
            AndroidConnect.ShowAchievements();
        }
        public override void ReportScore(long score) {
            if (!isInitialized || !IsLoggedIn) {
                return;
            }
            AndroidConnect.ReportLeaderboard(Data.GoogleLeaderboard, score);
        }
        public override void ShowLeaderboard() {
            if (!isInitialized || !IsLoggedIn) {
                return;
            }
            AndroidConnect.ShowLeaderboard(Data.GoogleLeaderboard);
        }
    }
}
