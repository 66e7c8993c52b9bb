/*
 * Defines the base for login and social providers and a registry of them keyed by provider name.
 * GetThirdParty builds the matching subclass on first request, caches it in a static dictionary,
 * and hands back that same instance on every later call until Clear empties the cache. Each
 * virtual member here is the fallback a provider gets when it doesn't override it: properties
 * return null, false or an empty string, callback methods answer at once with a NotSupported
 * result, and the score and achievement methods do nothing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace QUARIZA {
    internal abstract class ThirdParty {

        private static Dictionary<string, int> _whiteList;
        /// <summary>
        /// Cache of provider instances keyed by the exact, case-sensitive names accepted by
        /// GetThirdParty; being static, it is shared by all callers.
        /// </summary>
        private static Dictionary<string, ThirdParty> thirdParties = new Dictionary<string, ThirdParty>();
        protected ThirdParty() {
        }

        /// <summary>
        /// Reports only whether a provider has already been created and cached, not whether the
        /// name is valid; it returns false for "GOOGLE" until GetThirdParty("GOOGLE") has run once.
        /// </summary>
        public static bool HasThirdParty(string providerType) {
            return thirdParties.ContainsKey(providerType);
        }

        /// <summary>
        /// Lazily creates and caches the provider for a name. Matching is exact, so "facebook" in
        /// lower case falls through the switch, tp stays null, and an ArgumentException is thrown
        /// with nothing cached.
        /// </summary>
        public static ThirdParty GetThirdParty(string providerType) {
            if (!thirdParties.ContainsKey(providerType)) {
                ThirdParty tp = null;
                switch (providerType) {
                    case "GUEST":
                        tp = new ThirdPartyGuest();
                        break;
                    case "FACEBOOK":
                        tp = new ThirdPartyFacebook();
                        break;
                    case "GOOGLE":
                        tp = new ThirdPartyGoogle();
                        break;
                    case "GAMECENTER":
                        tp = new ThirdPartyGameCenter();
                        break;
                }
                if (tp == null) {
                    throw new ArgumentException("Not a provider type: " + providerType);
                }
                thirdParties[providerType] = tp;
            }
            return thirdParties[providerType];
        }

        /// <summary>
        /// Drops every cached instance so the next GetThirdParty builds a new one. Per-instance
        /// state such as the guest login flags is lost, while state a subclass keeps in static
        /// fields, as the Google and Facebook providers do, survives.
        /// </summary>
        public static void Clear() {
            thirdParties.Clear();
        }

        /// <summary>
        /// Defaults for a provider without a token or user: null token, not initialized, not logged
        /// in, empty user ID.
        /// </summary>
        public virtual string AccessToken {
            get {
                return null;
            }
        }

        public virtual bool IsInitialized {
            get {
                return false;
            }
        }

        public virtual bool IsLoggedIn {
            get {
                return false;
            }
        }

        public virtual string UserID {
            get {
                return string.Empty;
            }
        }

        public virtual string AccountName() {
            return null;
        }

        /// <summary>
        /// The callback-taking defaults below share one pattern: a given callback is invoked
        /// synchronously with Status.NotSupported, and a null callback is ignored.
        /// </summary>
        public virtual void Initialize(Callback onInitComplete) {
            if (onInitComplete != null) {
                onInitComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void Login(Callback onLoginComplete) {
            if (onLoginComplete != null) {
                onLoginComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        /// <summary>
        /// Logout takes no callback, so the default does nothing.
        /// </summary>
        public virtual void Logout() {
        }

        public virtual void Signout(Callback onSignoutComplete) {
            if (onSignoutComplete != null) {
                onSignoutComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void GetUser(Callback onComplate) {
            if (onComplate != null) {
                onComplate.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void InviteRequest(string message, string[] excludeIds, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void SocialGamePostRequest(string toId, Uri applink, string title, string linkCaption, string description, Uri imageLink, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void InvitableFriends(string offset, int limit, string[] excluded_ids, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void RegisteredFriends(string offset, int limit, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void RecommendedInvitableFriends(int offset, int limit, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }
        public virtual void RegisteredFriends(int offset, int limit, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }
        public virtual void MultiChatList(int offset, int limit, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void InviteMessageRequest(string gameName, string friendUuid, string templateId, Dictionary<string, string> args, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void RecommendedInviteMessageRequest(string friendUuid, string templateId, Dictionary<string, string> args, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void GameMessageRequest(string gameName, string friendUuid, string templateId, Dictionary<string, string> args, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void MultiChatMessageRequest(string chatId, string templateId, Dictionary<string, string> args, Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual void MessageBlockDialogShow(Callback onComplete) {
            if (onComplete != null) {
                onComplete.Invoke(new Result(Status.NotSupported));
            }
        }

        public virtual ThirdPartyInfo GetInfo() {
            return null;
        }

        /// <summary>
        /// Score, leaderboard and achievement defaults are silent no-ops; only the Google provider
        /// overrides them.
        /// </summary>
        public virtual void ReportScore(long score) {}
        public virtual void ShowLeaderboard() {}
        public virtual void SetAchievement(string id, int value) {}
        public virtual void IncrAchievement(string id, int value) {}
        public virtual void UnlockAchievement(string id) {}
        public virtual void ShowAchievements() {}
    }

}
