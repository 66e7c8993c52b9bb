/*
 * Adapts the Facebook Unity SDK to the provider base class, turning each SDK callback into a
 * Result. Most request methods share one shape: answer Status.Failed when the SDK is not
 * initialized or not logged in, otherwise call the SDK with a delegate that reports cancellation
 * as UserCancelled, a non-empty error as Failed with the error text, and success as OK with a
 * small JSON payload. Friend lists go through checkAndSendFriendsRequest, which first makes sure
 * the current token holds the user_friends permission and asks the user for it when it does not.
 * Token and user ID are read from the SDK's current access token rather than stored here.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Facebook.Unity;
using LitJson;
using System.Linq;

namespace QUARIZA {
    internal class ThirdPartyFacebook : ThirdParty {

        /// <summary>
        /// Static flag set just before FB.Init is called; together with FB.IsInitialized it lets
        /// Initialize skip a repeat init.
        /// </summary>
        private static bool isinit = false;
        /// <summary>
        /// This and UserID read the SDK's static current token on every access, so they reflect
        /// whatever token the latest login produced.
        /// </summary>
        public override string AccessToken {
            get {
                return Facebook.Unity.AccessToken.CurrentAccessToken.TokenString;
            }
        }

        public override bool IsInitialized {
            get {
                return FB.IsInitialized;
            }
        }

        public override bool IsLoggedIn {
            get {
                return FB.IsLoggedIn;
            }
        }

        public override string UserID {
            get {
                return Facebook.Unity.AccessToken.CurrentAccessToken.UserId;
            }
        }


        /// <summary>
        /// Returns success at once only when this class has started init before and the SDK reports
        /// it finished; otherwise it calls FB.Init again and reports success from the SDK's init
        /// callback, so a call made while an earlier init is still running starts another one.
        /// </summary>
        public override void Initialize(Callback onComplete) {
			if (isinit && FB.IsInitialized) {
                if (onComplete != null) {
                    onComplete.Invoke(new Result());
                }
                return;
            }
            InitDelegate onInitComplete = () => {
                Debug.Log("FB Initialized");
                if (onComplete != null) {
                    onComplete.Invoke(new Result());
                }
            };
			isinit = true;
            FB.Init(onInitComplete);
        }

        /// <summary>
        /// Requests the email, public_profile and user_friends read permissions. On success the
        /// SDK's login result is handed to Result unchanged; cancellation is checked before the
        /// error string, so a cancelled login that also carries an error reports UserCancelled.
        /// </summary>
        public override void Login(Callback onComplete) {
            if (!FB.IsInitialized) {
                if (onComplete != null) {
                    onComplete.Invoke(new Result(Status.Failed));
                }
                return;
            }

            FacebookDelegate<ILoginResult> callback = delegate (ILoginResult result) {
                if (result.Cancelled) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.UserCancelled));
                    }
                } else if (!string.IsNullOrEmpty(result.Error)) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.Failed, result.Error));
                    }
                } else {
                    Debug.Log("FB Login Result: " + result.RawResult);
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(result));
                    }
                }
            };

            Debug.Log("FB Login");
            FB.LogInWithReadPermissions(new List<string>() { "email", "public_profile", "user_friends" }, callback);
        }

        /// <summary>
        /// Does nothing when the SDK is not initialized or no user is logged in.
        /// </summary>
        public override void Logout() {
            if (!FB.IsInitialized || !FB.IsLoggedIn) {
                return;
            }
            FB.LogOut();
        }

        /// <summary>
        /// Fetches the logged-in user's id, name and a 105 by 105 picture from the /me graph path
        /// and returns them as a serialized Friend.
        /// </summary>
        public override void GetUser(Callback onComplete) {
            if (!FB.IsInitialized || !FB.IsLoggedIn) {
                if (onComplete != null) {
                    onComplete.Invoke(new Result(Status.Failed));
                }
                return;
            }
            FacebookDelegate<IGraphResult> graphResult = delegate (IGraphResult result) {
                if (result.Cancelled) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.UserCancelled));
                    }
                } else if (!string.IsNullOrEmpty(result.Error)) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.Failed, result.Error));
                    }
                } else {
                    // Expects the response to hold id, name and picture.data.url. The Friend gets
                    // true and an empty string for its last two arguments, the same values the
                    // friend lists use.
                    JsonData data = JsonMapper.ToObject(result.RawResult);
                    Friend friend = new Friend(data["id"].ToString(), data["name"].ToString(), data["picture"]["data"]["url"].ToString(), true, string.Empty);
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.OK, json: JsonMapper.ToJson(friend)));
                    }
                }
            };
            Dictionary<string, string> param = new Dictionary<string, string>();
            param["fields"] = "id, name, picture.width(105).height(105)";
            FB.API("/me", HttpMethod.GET, graphResult, param);
        }

        /// <summary>
        /// Opens the feed share dialog for toId with the given link, title, caption, description
        /// and picture; on success the payload holds only the post id, e.g. {"PostId":"123_456"}.
        /// </summary>
        public override void SocialGamePostRequest(string toId, Uri applink, string title, string linkCaption, string description, Uri imageLink, Callback onComplete) {
            if (!FB.IsInitialized || !FB.IsLoggedIn) {
                if (onComplete != null) {
                    onComplete.Invoke(new Result(Status.Failed));
                }
                return;
            }

            FacebookDelegate<IShareResult> callback = delegate (IShareResult result) {
                if (result.Cancelled) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.UserCancelled));
                    }
                } else if (!string.IsNullOrEmpty(result.Error)) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.Failed, result.Error));
                    }
                } else {
                    JsonData jsonData = new JsonData();
                    jsonData["PostId"] = result.PostId;
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.OK, json: jsonData.ToJson()));
                    }
                }
            };

            FB.FeedShare(
                toId: toId,
                link: applink,
                linkName: title,
                linkCaption: linkCaption,
                linkDescription: description,
                picture: imageLink,
                mediaSource: string.Empty,
                callback: callback
            );
        }

        /// <summary>
        /// Sends an app request to a single friend, with gameName as the request message and a
        /// single space as the title. The raw result is parsed before the cancel and error checks,
        /// and on success only its to field is copied into the returned JSON.
        /// </summary>
        public override void GameMessageRequest(string gameName, string friendUuid, string templateId, Dictionary<string, string> args, Callback onComplete) {
            if (!FB.IsInitialized || !FB.IsLoggedIn) {
                if (onComplete != null) {
                    onComplete.Invoke(new Result(Status.Failed));
                }
                return;
            }

            FacebookDelegate<IAppRequestResult> callback = delegate (IAppRequestResult result) {
                JsonData resultJson = JsonMapper.ToObject(result.RawResult);
                if (result.Cancelled) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.UserCancelled));
                    }
                } else if (!string.IsNullOrEmpty(result.Error)) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.Failed, result.Error));
                    }
                } else {
                    JsonData jsonData = new JsonData();
                    jsonData["to"] = resultJson["to"];
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.OK, json: jsonData.ToJson()));
                    }
                }
            };
            FB.AppRequest(message: gameName,
                         to: new List<string>() { friendUuid },
                  maxRecipients: 100,
                  callback: callback,
                  title: " ");
        }

        /// <summary>
        /// Same request and same result handling as GameMessageRequest; the two differ only in
        /// name.
        /// </summary>
        public override void InviteMessageRequest(string gameName, string friendUuid, string templateId, Dictionary<string, string> args, Callback onComplete) {
            if (!FB.IsInitialized || !FB.IsLoggedIn) {
                if (onComplete != null) {
                    onComplete.Invoke(new Result(Status.Failed));
                }
                return;
            }
            FacebookDelegate<IAppRequestResult> callback = delegate (IAppRequestResult result) {
                JsonData resultJson = JsonMapper.ToObject(result.RawResult);
                if (result.Cancelled) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.UserCancelled));
                    }
                } else if (!string.IsNullOrEmpty(result.Error)) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.Failed, result.Error));
                    }
                } else {
                    JsonData jsonData = new JsonData();
                    jsonData["to"] = resultJson["to"];
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.OK, json: jsonData.ToJson()));
                    }
                }
            };
            FB.AppRequest(message: gameName,
                         to: new List<string>() { friendUuid },
                  maxRecipients: 100,
                  callback: callback,
                  title: " ");
        }

        /// <summary>
        /// Pages through friends who can be invited, leaving out the given IDs. offset is the
        /// paging cursor from a previous page; pass string.Empty for the first page, since only a
        /// non-empty value is sent as after.
        /// </summary>
        public override void InvitableFriends(string offset, int limit, string[] excluded_ids, Callback onComplete) {
            FacebookDelegate<IGraphResult> delegateGetInvitableFriends = delegate (IGraphResult result) {
                // A response without a top-level data field counts as a failure, and the raw
                // response text is returned as the JSON.
                JsonData invitableFriends = JsonMapper.ToObject(result.RawResult);
                if (!invitableFriends.Keys.Contains("data")) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.Failed, json: result.RawResult));
                    }
                    return;
                }
                List<Friend> friends = new List<Friend>();
                for (int i = 0; i < invitableFriends["data"].Count; i++) {
                    string id = invitableFriends["data"][i]["id"].ToString();
                    string name = invitableFriends["data"][i]["name"].ToString();
                    string url = invitableFriends["data"][i]["picture"]["data"]["url"].ToString();
                    friends.Add(new Friend(id, name, url, true, string.Empty));
                }
                // The returned FriendsPage carries the after cursor for the next request, or
                // string.Empty when the page held no friends.
                string offset_ = string.Empty;

                // 글이 하나도 없는 경우 pageing이라는 항목이 존재하지 않음.
                // 그래서 글이 1개 이상 존재할 때만 읽어와야 에러가 발생하지 않음
                if (invitableFriends["data"].Count > 0){
                    offset_ = invitableFriends["paging"]["cursors"]["after"].ToString();
                }
                FriendsPage friendsPage = new FriendsPage(offset_, friends);
                if (onComplete != null) {
                    onComplete.Invoke(new Result(Status.OK, json: JsonMapper.ToJson(friendsPage)));
                }
            };
            Dictionary<string, string> param = new Dictionary<string, string>();
            param["fields"] = "id, name, picture.width(105).height(105)";
            if (offset != string.Empty) {
                param["after"] = offset;
            }
            param["limit"] = limit.ToString();
            // Builds excluded_ids as a JSON array of quoted strings: IDs a and b become ["a","b"],
            // and an empty array gives [].
            string excluded = string.Empty;
            bool first = true;
            for (int i = 0; i < excluded_ids.Count(); i++) {
                if (first) {
                    excluded += '"' + excluded_ids[i] + '"';
                    first = false;
                } else {
                    excluded += ",\"" + excluded_ids[i] + '"';
                }
            }
            param["excluded_ids"] ="[" + excluded + "]";
            // false selects the invitable_friends graph path.
            checkAndSendFriendsRequest(false, param, delegateGetInvitableFriends, onComplete);
        }

        /// <summary>
        /// Same paging scheme as InvitableFriends but for friends who use the app, with no
        /// exclusion list; true selects the /me/friends path.
        /// </summary>
        public override void RegisteredFriends(string offset, int limit, Callback onComplete) {
            FacebookDelegate<IGraphResult> getDelegateRegisteredFriends = delegate (IGraphResult result) {
                JsonData registeredFriends = JsonMapper.ToObject(result.RawResult);
                // Here the raw text goes in as the second positional Result argument, the position
                // the error text takes in the failure calls above, rather than as json.
                if (!registeredFriends.Keys.Contains("data")) {
                    if (onComplete != null) {
                        onComplete.Invoke(new Result(Status.Failed, result.RawResult));
                    }
                    return;
                }
                List<Friend> friends = new List<Friend>();
                for (int i = 0; i < registeredFriends["data"].Count; i++) {
                    string id = registeredFriends["data"][i]["id"].ToString();
                    string name = registeredFriends["data"][i]["name"].ToString();
                    string url = registeredFriends["data"][i]["picture"]["data"]["url"].ToString();
                    friends.Add(new Friend(id, name, url, true, string.Empty));
                }
                string offset_ = string.Empty;
                if (registeredFriends["data"].Count > 0){
                    offset_ = registeredFriends["paging"]["cursors"]["after"].ToString();
                }
                FriendsPage friendsPage = new FriendsPage(offset_, friends);
                if (onComplete != null) {
                    onComplete.Invoke(new Result(Status.OK, json: JsonMapper.ToJson(friendsPage)));
                }
            };
            Dictionary<string, string> param = new Dictionary<string, string>();
            param["fields"] = "id, name, picture.width(105).height(105)";
            if (offset != string.Empty) {
                param["after"] = offset;
            }
            param["limit"] = limit.ToString();
            checkAndSendFriendsRequest(true, param, getDelegateRegisteredFriends, onComplete);
        }

        /// <summary>
        /// Checks the current token for publish_actions. Without it, the user is asked for that
        /// publish permission and, once granted, the caller's parameters are posted to /me/feed; a
        /// cancel or an error reports through onComplete and cb never runs. With it, the request
        /// goes to a different graph path with a fixed parameter set, and the caller's parameters
        /// are not sent.
        /// </summary>
        private static void checkAndPostRequest(Dictionary<string, string> parameters, FacebookDelegate<IGraphResult> cb, Callback onComplete) {
            bool hasPublishActions = false;
            string[] permissions = Facebook.Unity.AccessToken.CurrentAccessToken.Permissions.ToArray();
            for (int i = 0; i < permissions.Count(); i++) {
                if (permissions[i] == "publish_actions") {
                    hasPublishActions = true;
                    break;
                }
            }
            if (!hasPublishActions) {
                FacebookDelegate<ILoginResult> tmp = delegate (ILoginResult re) {
                    if (re.Cancelled) {
                        if (onComplete != null) {
                            onComplete.Invoke(new Result(Status.UserCancelled));
                        }
                    } else if (!string.IsNullOrEmpty(re.Error)) {
                        if (onComplete != null) {
                            onComplete.Invoke(new Result(Status.Failed, re.Error));
                        }
                    } else {
                        FB.API("/me/feed", HttpMethod.POST, cb, parameters);
                    }
                };
                FB.LogInWithPublishPermissions(new List<string>() { "publish_actions" }, tmp);
            } else {
                Dictionary<string, string> param = new Dictionary<string, string>();
                param["thing"] = "YOUR_FACEBOOK_APP_ID";
                param["fb:explicitly_shared"] = "true";
                FB.API("/me/dryad_test:get", HttpMethod.POST, cb, param);
            }
        }

        /// <summary>
        /// Issues GET /me/friends when type is true and GET /me/invitable_friends when false. If
        /// the current token lacks user_friends, the user is first asked for that read permission
        /// and the same request is sent only after a login result with no cancel and no error;
        /// otherwise the request goes out at once.
        /// </summary>
        private static void checkAndSendFriendsRequest(bool type, Dictionary<string, string> parameters, FacebookDelegate<IGraphResult> cb, Callback onComplete) {
            string type_string = string.Empty;
            if (!type) {
                type_string = "invitable_";
            }
            bool hasFriends = false;
            // Permissions are copied to an array and scanned linearly; the first exact match ends
            // the scan.
            string[] permissions = Facebook.Unity.AccessToken.CurrentAccessToken.Permissions.ToArray();
            for (int i = 0; i < permissions.Count(); i++) {
                if (permissions[i] == "user_friends") {
                    hasFriends = true;
                    break;
                }
            }
            if (!hasFriends) {
                FacebookDelegate<ILoginResult> tmp = delegate (ILoginResult re) {
                    if (re.Cancelled) {
                        if (onComplete != null) {
                            onComplete.Invoke(new Result(Status.UserCancelled));
                        }
                    } else if (!string.IsNullOrEmpty(re.Error)) {
                        if (onComplete != null) {
                            onComplete.Invoke(new Result(Status.Failed, re.Error));
                        }
                    } else {
                        FB.API("/me/" + type_string + "friends", HttpMethod.GET, cb, parameters);
                    }
                };
                FB.LogInWithReadPermissions(new List<string>() { "user_friends" }, tmp);
            } else {
                FB.API("/me/" + type_string + "friends", HttpMethod.GET, cb, parameters);
            }
        }
    }
}
