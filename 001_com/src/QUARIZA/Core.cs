/*
 * Static facade that runs the SDK's account, social, push, purchase and game-service flows.
 * Initialize must run first: it starts the message bridge, loads settings through Data, builds Net
 * with the loaded host, and starts Push and the Market. Only then does it set isInitialized, which
 * ThirdPartyInit checks before any provider is set up. Most operations chain asynchronous
 * callbacks: ThirdPartyInit, then ThirdPartyLogin, then a Net request or a ThirdParty call, with
 * the final Result handed to the caller's Callback. Session state lives in Data and is read
 * through the properties here, while isBusy is one static flag that lets a single guarded flow run
 * at a time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

namespace QUARIZA
{
public class Core
{
    /// <summary>
    /// Set by Initialize and cleared by Logout and Signout. After either of those, Initialize must
    /// run again before ThirdPartyInit will let any provider be initialized.
    /// </summary>
    private static bool isInitialized = false;
    /// <summary>
    /// Shared by Signup, Login, Logout, Signout, LinkAccount, Products and _Purchase2. While it is
    /// set, those methods return Status.Busy at once, and each one clears it inside its own
    /// completion callback.
    /// </summary>
    private static bool isBusy = false;
    /// <summary>
    /// Starts as an empty JSON object. _Purchase2 overwrites it and SendReceipt sends it, so a
    /// receipt always carries the context from the most recent _Purchase2 call.
    /// </summary>
    private static string logContext = "{}";

    #region 프로퍼티

    public static bool IsInitialized
    {
        get{ return isInitialized; }
    }

    // 계정정보가 있나?
    public static bool HasAccount
    {
        // Data.Clear sets the token to string.Empty, so after Logout or Signout this reads false
        // and Login refuses with "No account!".
        get { return !string.IsNullOrEmpty(Data.AccessToken); }
    }

    // 서버에 로그인된 상태인가?
    public static bool IsLoggedIn
    {
        get { return Data.IsLoggedIn; }
    }

    public static string UserID
    {
        get { return AccountInfo.UserID; }
    }

    public static string AccessToken
    {
        get { return Data.AccessToken; }
    }
    public static string BundleVersion
    {
        get { return Data.Version; }
    }
    public static bool PushNotifications
    {
        get { return Data.PushNotifications; }
    }

    public static string AccountName
    {
        get { return Data.accountName; }
    }
	
    // 로그인 후 클라이언트 정보 조회. 
    public static ClientInfo ClientInfo
    {
        get
        {
            return Data.ClientInfo;
        }
    }
    public static AccountInfo AccountInfo
    {
        get
        {
            return Data.AccountInfo;
        }
    }
    public static bool TermsAgreement // 이용약관, 개인정보 취급 방침에 대한 동의.
    {
        get
        {
            return Data.AccountInfo.TermsAgree;
        }
    }
    public static bool AdvertiseAgreement
    {
        get
        {
            return Data.AccountInfo.AdAgree;
        }
    }

    public static bool NightAdvertiseAgreement
    {
        get
        {
            return Data.AccountInfo.NightAdAgree;
        }
    }

    #endregion

    /// <summary>
    /// Reads and writes Net's value directly; no copy is kept here.
    /// </summary>
    public static int TimeoutInMillisecs{
        get{ return Net.TimeoutInMillisecs;}
        set{Net.TimeoutInMillisecs = value;}
    }

    // 초기화 함수. 네트워크 설정 등...
    public static void Initialize(Callback onComplete)
    {
        // A repeat call reports Failed without redoing any setup; only Logout and Signout reset
        // the flag.
        if (isInitialized)
            {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Already initialized!"));
            return;
        }

        Debug.Log("QUARIZA.Initialize");

        // 모바일로 메세지 전송할 객체 준비.
		MonoConnect.Initialize();

        // Must come before Net.Initialize, because loading the Setting asset is what fills
        // AddressStr. Data.Load also asks Market.Instance for the version, which happens before
        // Market.Instance.Initialize below.
        Data.Initialize();  // 서버 주소 읽기 등...

        // 서버접속 전송 객체 생성.
        Net.Initialize(Data.AddressStr);

        Push.Initialize();

        // Picks the store mode from the build zone: "LIVE" selects auto, and any other zone value
        // selects sandbox.
        if (BuildConfig.ZONE == "LIVE")
        {
            Data.SamsungMode = (int)ServerMode.SERVER_MODE_AUTO;
        }
        else
        {
            Data.SamsungMode = (int)ServerMode.SERVER_MODE_SANDBOX;
        }
        
        
        // 마켓 객체 초기화.
        Market.Instance.Initialize();

        
        // Set only after every subsystem above has started, so a third-party step attempted
        // earlier fails with "Initialization required".
        isInitialized = true;

        if (onComplete != null) onComplete(new Result());
    }

    // 상태검진 @_@;
    public static void Prepare(Callback onComplete)
    {
        Debug.Log("QUARIZA.Prepare");

        // The wrapper gives Net a non-null callback even when the caller passes null.
        Callback callback = delegate(Result result)
        {
            if (onComplete != null) onComplete(result);
        };

        Net.SendAuthPrepare(callback);
    }

    // 회원가입. 서버, 소셜계정과 다음 계정 정보 동기화ㅣ.
    public static void Signup(string providerType, bool dataClear, Callback onComplete)
    {
        // Signup is refused while a server session exists; the busy check follows, so a logged-in
        // caller gets Failed rather than Busy.
        if (IsLoggedIn)
            {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Logout required!"));
            return;
        }

        if (isBusy) {
            if (onComplete != null) onComplete(new Result(Status.Busy));
            return;
        }

        isBusy = true;

        // With dataClear, provider state, the stored token and the push flag are wiped and
        // persisted before the provider login starts.
        if (dataClear) Data.Clear();

        // 회원가입의 최종단계.
        Callback cbAuthSignup = delegate(Result result) {
            if (result.status == Status.OK) {
                SendPushToken();
                isBusy = false;
                
                if (onComplete != null) onComplete (result);
            } else {
                isBusy = false;
                
                
                if (onComplete != null) onComplete (result);
                
            }
        };

        Callback cbThirdPartyLogin = delegate(Result result)
        {
            Logger.Log("QUARIZA.Signup");
            if (result.status == Status.OK) {

                // 소셜정보 로그인에 성공하면,
                // 회원가입을 받아들인다.
                isBusy = true;
                ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType);
                // The account name and the access token both come from the provider that just
                // logged in, and that token is what the server signup receives.
                Data.accountName = thirdParty.AccountName();
                
                Logger.Log("Third Party User ID: " + thirdParty.UserID);
                Net.SendAuthSignup(providerType, thirdParty.AccessToken, cbAuthSignup);
            } else {
                isBusy = false;
                if (onComplete != null) onComplete(result);
            }
        };

        // Passing true as manual makes ThirdPartyLogin log the provider out first, so the user
        // always goes through the provider login again instead of reusing a session.
        ThirdPartyLogin(providerType, /*manual*/true, cbThirdPartyLogin);
    }

    /// <summary>
    /// 서버 로그인.
    /// </summary>
    public static void Login(Callback onComplete)
    {
        // Login needs only a stored access token; it does not look at IsLoggedIn.
        if (!HasAccount)
            {
            onComplete(new Result(Status.Failed, "No account!"));
            return;
            }

        if (isBusy) {
            if (onComplete != null) onComplete(new Result(Status.Busy));
            return;
        }
        isBusy = true;

        Logger.Log("QUARIZA.Login");
        Callback cbLogin = delegate(Result result)
        {
            // isBusy is cleared before anything else, so a caller that starts another guarded call
            // from onComplete is not refused with Busy.
            isBusy = false;
            
            if (result.status == Status.OK)
            {
                // 로그인이 성공하면 노티설정 또한 서버로 전송한다
                SendPushToken();
            }
            
            if (onComplete != null) onComplete(result);
        };
        
        Net.SendAuthLogin(cbLogin);
    }

    // 계정 데이터 제거.
    // 로컬 or 서버
	// Logout
    public static void Logout(Callback onComplete)
    {
        if (!IsLoggedIn)
            {
            onComplete(new Result(Status.Failed, "Logout before login?"));
            return;
            }

        if (isBusy) {
            if (onComplete != null) onComplete(new Result(Status.Busy));
            return;
        }
        isBusy = true;

        Logger.Log("QUARIZA.Logout");

        // Runs whatever the server returned. It logs out every provider listed in Socials and
        // Accounts, clears local data and drops isInitialized, so Initialize is needed again. The
        // server result is passed on unchanged.
        Callback cbLogout = delegate(Result result) {
            foreach (var social in AccountInfo.Socials)
            {
                var providerType = social.Key;
                var thirdParty = ThirdParty.GetThirdParty(providerType);
                thirdParty.Logout();
            }

            foreach (var account in AccountInfo.Accounts)
            {
                var providerType = account.Key;
                var thirdParty = ThirdParty.GetThirdParty(providerType);
                thirdParty.Logout();
            }
            Data.Clear();
            isInitialized = false;
            isBusy = false;
            if (onComplete != null) onComplete(result);
        };

        Net.SendAuthLogout(cbLogout);
    }
	
	/// <summary>
	/// Uses a non-manual login, so an existing provider session is reused.
	/// </summary>
	public static void Signout(string providerType, Callback onComplete){
		if (!IsLoggedIn) {
			onComplete(new Result (Status.Failed, "Signout before login?"));
			return;
		}
		
		if (isBusy) {
			if (onComplete != null) onComplete(new Result(Status.Busy));
			return;
		}
		isBusy = true;

		// Runs whether or not the provider login succeeded. onComplete goes to the provider's
		// Signout, and local data and the init flag are cleared right after that call returns.
		Callback cbLogin = delegate(Result result) {
			ThirdParty thirdPary = ThirdParty.GetThirdParty (providerType);
			
			thirdPary.Signout(onComplete);
            Data.Clear();
            isInitialized = false;
			isBusy = false;
		};
		
		ThirdPartyLogin(providerType, /*manual*/false, cbLogin);
	}

    /// <summary>
    /// 계정.
    /// </summary>
    public static void GetUser(string socialType, Callback onComplete)
    {
        // Checks only that the social is linked on the account. The callback then asks the
        // provider for the user without checking the login result.
        if (!IsLinkedSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }
		
        Callback cbThirdPartyLogin = delegate(Result result)
        {
            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            thirdParty.GetUser(onComplete);
        };
		
        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
    }
    // 앱 상태를 받아서 상태 코드를 보낼때 활용. 현재 안씀.
    public static void OnApplicationPause(bool isPause, Callback onComplete)
    {
        // Only logs the pause state and reports OK.
        Logger.Log("QUARIZA.OnApplicationPause " + isPause);
        if (onComplete!=null)
            onComplete(new Result(Status.OK));
    }

    ///////////////////////////////////

    // 로그인된 상태에서 다른 계정 연동시
    // 첫번째 연동된 계정으로 가져오는 게시물으로 초기화 이후 다시 불러옴.
    public static void LinkAccount(string providerType, Callback onComplete)
    {
        if (!IsLoggedIn)
        {
            onComplete(new Result(Status.Failed, "Link account before login?"));
            return;
        }

        if (isBusy) {
            if (onComplete != null) onComplete(new Result(Status.Busy));
            return;
        }
        isBusy = true;

        Callback cbLinkAccount = delegate(Result result)
        {
            Logger.Log("QUARIZA.LinkAccount");

            // A failed manual provider login releases isBusy and returns its result. On success,
            // the provider's new token is sent to link it to the current server account, and
            // isBusy is released when that request answers.
            if (result.status == Status.OK)
            {
                ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType);
                Net.SendAuthLink(providerType, thirdParty.AccessToken, (Result r)=>{
                    isBusy = false;
                    if (onComplete != null)
                        onComplete(r);
                }); 
            }
            else
            {
                isBusy = false;
                if (onComplete != null) onComplete(result);
                return;
            }
        };

        ThirdPartyLogin(providerType, true, cbLinkAccount);
    }
    public static bool IsLinked(string providerType)
    {
        return Data.AccountInfo.IsLinked(providerType);
    }

    /// <summary>
    /// No busy or server-login check; the only gate is Core initialization inside ThirdPartyInit. A
    /// failed provider login is passed straight to the caller.
    /// </summary>
    public static void CreateAccountCode(string providerType, Callback onComplete)
    {
        //External login
        Callback loginCallback = delegate (Result result) {
            Logger.Log("QUARIZA.CreateAccountCode");
            if(result.status == Status.OK)
            {
                Net.SendAuthCodecreate(onComplete);
            }
            else
            {
                if (onComplete != null) onComplete(result);
            }
        };

        ThirdPartyLogin(providerType, false, loginCallback);
    }
    public static void CheckAccountCode(string accountCode, Callback onComplete)
    {
        Logger.Log("QUARIZA.CheckAccountCode");
        // Sends the code straight to Net with no login or busy gate.
        Net.SendAuthCodepoke(accountCode, onComplete);
    }
    public static void UseAccountCode(string providerType, string accountCode, Callback onComplete)
    {
        //External login
        Callback loginCallback = delegate (Result result)
        {
            Logger.Log("QUARIZA.UseAccountCode");
            if (result.status == Status.OK)
            {
                ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType);
                // The server receives the provider token together with the account code.
                Net.SendAuthCodelink(providerType, thirdParty.AccessToken, accountCode, onComplete);
            }
            else
            {
                if (onComplete != null) onComplete(result);
            }
        };
        ThirdPartyLogin(providerType, false, loginCallback);
    }

    // 소셜약관 페이지에서 활용. 
    public static void LinkSocial(string socialType, bool overwrite, Callback onComplete)
	{
		// QUARIZA.LinkSocial
		Callback loginCallback = delegate (Result result)
		{
			Logger.Log("QUARIZA.LinkSocial");
			
			if (result.status == Status.OK)
			{
				ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
				Net.SendSocialLink(socialType, thirdParty.AccessToken, overwrite, onComplete);
			} else
            {
                if (onComplete != null) onComplete(result);
            }
		};

		// manual is the inverse of overwrite. With overwrite true, an existing provider session is
		// reused; with false, the provider is logged out and the user logs in again.
		ThirdPartyLogin(socialType, /*manual*/!overwrite, loginCallback);
	}

	// 소셜 계정 연동 해제. , should alert
	public static void UnlinkSocial(string socialType, Callback onComplete)
    {
        Logger.Log("QUARIZA.UnlinkSocial");

        // The local provider logout happens before the server unlink request, and it is not undone
        // if the request fails.
        ThirdPartyLogout(socialType);

        Net.SendSocialUnlink(socialType, onComplete);
    }
	public static bool IsLinkedSocial(string socialType)
	{
		return Data.AccountInfo.Socials.ContainsKey(socialType);
	}
	
	public static bool CanUseSocial(string socialType){
		ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
		// && short-circuits, so Socials[socialType] is read only after ContainsKey has confirmed
		// the key and cannot throw KeyNotFoundException. Requiring the provider's UserID to match
		// the stored id ties the live provider session to the linked account.
		if(thirdParty.IsLoggedIn && IsLinkedSocial(socialType) && thirdParty.UserID ==Data.AccountInfo.Socials[socialType] ){
		   return true;
		}
		return false;
	}

	// 소셜 페잊 기능 추가 
	public static void SocialGamePostRequest(string socialType, string toId,string applink,string title,string linkCaption, string description,string imageLink,Callback onComplete)
	{
		// This path checks only the stored access token, not CanUseSocial.
		if(!HasAccount){
			onComplete(new Result(Status.Failed, "No account!"));
			return ;
		}

		Logger.Log("QUARIZA.Post");

		Callback loginCallback = delegate (Result result) {
			isBusy = false;

			if (result.status == Status.OK) {
				ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
				//post
				thirdParty.SocialGamePostRequest(toId, new Uri(applink), title, linkCaption, description, new Uri(imageLink), onComplete);
			} else {
				if (onComplete != null)
                    onComplete(result);
			}
		};
		
		ThirdPartyLogin(socialType, /*manual*/false, loginCallback);
	}

	public static void SocialInviteRequest(string socialType, string message, string[] excludeIds, Callback onComplete)
    {
        // All the Social* methods below follow this pattern: gate on CanUseSocial, run a
        // non-manual ThirdPartyLogin (which reports at once when the provider is already logged
        // in), then call the provider without checking the login status.
        if (!CanUseSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }

        Callback cbThirdPartyLogin = delegate(Result result)
        {
            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            thirdParty.InviteRequest(message, excludeIds, onComplete);
        };

        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
	}

	public static void SocialInvitableFriends(string socialType, string offset, int limit,string[] excluded_ids, Callback onComplete)
    {
        if (!CanUseSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }

        Callback cbThirdPartyLogin = delegate(Result result)
        {

            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            // offset is a string here and is passed to the provider unchanged.
            thirdParty.InvitableFriends(offset, limit, excluded_ids, onComplete);

        };

        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
	}

	public static void SocialRecommendedInvitableFriends(string socialType, int offset, int limit,Callback onComplete)
    {
        if (!CanUseSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }

        Callback cbThirdPartyLogin = delegate(Result result)
        {
            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            thirdParty.RecommendedInvitableFriends(offset, limit, onComplete);
        };

        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
	}

	public static void SocialRegisteredFriends (string socialType, string offset, int limit, Callback onComplete)
	{
        if (!CanUseSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }

        Callback cbThirdPartyLogin = delegate(Result result)
        {
            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            thirdParty.RegisteredFriends(offset, limit, onComplete);
        };

        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
	}

	public static void SocialMultiChatList (string socialType, int offset, int limit, Callback onComplete)
	{
        if (!CanUseSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }

        Callback cbThirdPartyLogin = delegate(Result result)
        {
            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            thirdParty.MultiChatList(offset, limit, onComplete);
        };

        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
	}

	public static void SocialInviteMessageRequest (string socialType, string gameName, string friendId, string messageId, Dictionary<string, string> args, Callback onComplete)
	{
        if (!CanUseSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }

        Callback cbThirdPartyLogin = delegate(Result result)
        {
            // A null args is replaced with an empty dictionary, so the provider always receives a
            // dictionary.
            if (args == null) args = new Dictionary<string, string>();
            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            thirdParty.InviteMessageRequest(gameName, friendId, messageId, args, onComplete);
        };

        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
	}

	public static void SocialRecommendedInviteMessageRequest(string socialType, string friendId, string messageId, Dictionary<string, string> args,Callback onComplete)
    {
        if (!CanUseSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }

        Callback cbThirdPartyLogin = delegate(Result result)
        {
            if (args == null) args = new Dictionary<string, string>();
            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            thirdParty.RecommendedInviteMessageRequest(friendId, messageId, args, onComplete);
        };

        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
	}

	public static void SocialGameMessageRequest(string socialType, string gameName, string friendId, string messageId, Dictionary<string, string> args, Callback onComplete)
    {
        if (!CanUseSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }

        Callback cbThirdPartyLogin = delegate(Result result)
        {
            if (args == null) args = new Dictionary<string, string>();
            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            thirdParty.GameMessageRequest(gameName, friendId, messageId, args, onComplete);
        };

        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
	}

	public static void SocialMultiChatMessageRequest (string socialType, string chatId, string messageId, Dictionary<string, string> args, Callback onComplete)
	{
        if (!CanUseSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }

        Callback cbThirdPartyLogin = delegate(Result result)
        {
            if (args == null) args = new Dictionary<string, string>();
            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            thirdParty.MultiChatMessageRequest(chatId, messageId, args, onComplete);
        };

        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
	}

	public static void SocialMessageBlockDialogShow (string socialType, Callback onComplete)
	{
        if (!CanUseSocial(socialType))
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Please check your social account."));
            return;
        }

        Callback cbThirdPartyLogin = delegate(Result result)
        {
            ThirdParty thirdParty = ThirdParty.GetThirdParty(socialType);
            thirdParty.MessageBlockDialogShow(onComplete);
        };

        ThirdPartyLogin(socialType, false, cbThirdPartyLogin);
	}

    private static void ThirdPartyInit(string providerType, Callback onComplete)
    {
        // Every provider step fails here until Core.Initialize has completed.
        if (!IsInitialized) {
            if (onComplete != null) onComplete(new Result(Status.Failed, "QUARIZA Initialization required!"));
            return;
        };
        
        // QUARIZA.ThirdPartyInit
        ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType);
        // A provider that is already initialized is not initialized again; the callback gets OK at
        // once.
        if (thirdParty.IsInitialized)
        {
            if (onComplete != null) onComplete(new Result());
            return;
        }
        thirdParty.Initialize(onComplete);
    }

    /// <summary>
    /// Example: with manual false and the provider already logged in, the caller gets OK without a
    /// login dialog. With manual true, the provider is logged out and Login runs. An init failure
    /// is passed through unchanged.
    /// </summary>
    private static void ThirdPartyLogin(string providerType, bool manual, Callback onComplete)
    {
        // QUARIZA.ThirdPartyLoginProxy
        Callback cbInit = delegate(Result result)
        {
            if (result.status == Status.OK)
            {
                ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType);
				
                if (manual)
                    {
                    thirdParty.Logout();
                    }
                
                else if (thirdParty.IsLoggedIn)
                    {
                        if (onComplete != null) onComplete(new Result());
                    return;
                    }

                thirdParty.Login(onComplete);
            }
            else
            {
                if (onComplete != null) onComplete(result);
            }
        };

        ThirdPartyInit(providerType, cbInit);
    }

    public static void ThirdPartyLogout(string providerType)
    {
        ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType);
        // Logs out only when the provider reports a session, so calling it on a logged-out
        // provider does nothing.
        if (thirdParty.IsLoggedIn)
            thirdParty.Logout();
    }

    // Push Notification
    public static void SetPushNotifications(bool turnOn, Callback onComplete)
    {
        // The change stays in memory; it reaches PlayerPrefs only when Data.Save runs, for example
        // from Data.Clear.
        Data.PushNotifications = turnOn;
        Logger.Log("QUARIZA.SetPushEvent");
        SendPushToken();

        // Reports OK at once, without waiting for the push update request.
        if (onComplete != null) onComplete(new Result());

    }

    internal static void SendPushToken()
    {
        // Sends nothing unless a server session exists and a push token is stored.
        if (!IsLoggedIn || string.IsNullOrEmpty(Data.PushToken)) return;

        Logger.Log("QUARIZA.Pushupdate");

        Callback cbSendPushUpdate = delegate(Result result)
        {
            // A success is ignored; a failure is only logged, and the caller never sees it.
            if (result.status == Status.OK)
            {
            }
            else
            {
                Debug.LogError(result.message);
            }

        };

        Net.SendAuthPushupdate(cbSendPushUpdate);
    }

    /// <summary>
    /// The isBusy gate here also holds while Purchase2 looks up its product.
    /// </summary>
    public static void Products(string[] productIDs, Callback onComplete)
    {
        //Called from buy button
        if (!IsLoggedIn)
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Login required!"));
            return;
        }

        if (isBusy)
        {
            if (onComplete != null) onComplete(new Result(Status.Busy));
            return;
        }
        isBusy = true;

        Logger.Log("QUARIZA.Products");

        Callback cbMarketProducts = delegate(Result result)
        {
            // isBusy is cleared before onComplete, so Purchase2's callback can go on into
            // _Purchase2 without being refused as Busy.
            isBusy = false;
            if (onComplete != null) onComplete(result);
        };

        Market.Instance.Products(productIDs, cbMarketProducts);
    }

    public static string getLogContext()
    {
        return logContext;
    }

    /// <summary>
    /// Looks up the single product first. On OK it merges the product data into the caller's log
    /// context and then starts the market purchase through _Purchase2; any failure ends the flow
    /// with that result.
    /// </summary>
    public static void Purchase2(string productID, string logContext, Callback onComplete)
    {
        Callback kCallback = delegate (Result result) 
        {
            if (result.status == Status.OK)
            {
                // For the Samsung store, the product JSON must contain the requested id as a key,
                // otherwise the purchase is refused.
                if( QUARIZA.Data.MarketType == "SAMSUNG_STORE" )
                {
                    JsonData data =  JsonMapper.ToObject(result.data);
                    if(!data.Keys.Contains(productID))
                    {
                        onComplete(new Result(Status.Failed, "Item doesn't exists"));
                        Debug.LogError(result.data);
                        
                        return;
                    }
                }
                
                // Example: with logContext null and product data D, this builds an object whose
                // "product_data" holds D. With a caller context, that object is parsed and the key
                // is added to it.
                JsonData logContextObj = new JsonData();
                if(logContext != null)
                {
                    logContextObj = JsonMapper.ToObject(logContext);
                }
                // The cast converts the string itself, so "product_data" holds the raw text as a
                // JSON string value, not a nested object.
                logContextObj["product_data"] = (JsonData)result.data;
                
                _Purchase2(productID,JsonMapper.ToJson(logContextObj), onComplete);
            }
            else
            {
                onComplete(result);
            }
        };
        Products(new string[]{productID},kCallback);
    }

    protected static void _Purchase2(string productID, string logContext, Callback onComplete)
    {

        // Stored before the login and busy checks, so it is replaced even when the purchase is
        // then refused.
        Core.logContext = logContext;
        // Called from buy button
        if (!IsLoggedIn)
        {
            if (onComplete != null) onComplete(new Result(Status.Failed, "Login required!" ));
            return;
        }

        if (isBusy)
        {
            if (onComplete != null) onComplete(new Result(Status.Busy));
            return;
        }
        isBusy = true;

        Logger.Log("QUARIZA.Purchase");

        Callback cbMarketPurchase = delegate(Result result)
        {
            isBusy = false;
            if (onComplete != null) onComplete(result);
        };

        Market.Instance.Purchase(productID, cbMarketPurchase);
    }

    internal static void SendReceipt(string marketType, string productID, string receipt, Callback onComplete)
    {
        // Without a server session, nothing is sent and onComplete is not invoked.
        if (!IsLoggedIn)
            return;

        Logger.Log("QUARIZA.ValidateReceipt");
        Net.SendPaymentPurchase2(marketType, productID, receipt, logContext, onComplete);
    }

    // local notification
    public static void CancelLocalNotifications()
    {
        // Does nothing before Initialize has started Push.
        if (!IsInitialized)
            return;

        Logger.Log("QUARIZA.CancelLocalNotifications");
        Push.CancelLocalNotifications();
    }

    public static void LocalNotification(int delaySec, string message)
    {
        if (!IsInitialized)
            return;
        Logger.Log("QUARIZA.LocalNotification");
        Push.LocalNotification(delaySec, message);
    }

    // Game Center & Google Play Game Service

    public static void ReportScore(string providerType, long score)
    {
        // Each game-service call below has the same gate. The provider must be linked, a
        // non-manual login runs, and the action happens only when the provider's current UserID
        // equals the id stored in Accounts. Otherwise nothing happens and nothing is reported.
        if(!IsLinked(providerType))
            return;
        
        Callback cbThirdPartyLogin = delegate(Result result)
        {
            ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType);
            if(thirdParty.UserID == Data.AccountInfo.Accounts[providerType])
                thirdParty.ReportScore(score);
        };

        ThirdPartyLogin(providerType, false, cbThirdPartyLogin);
    }

    public static void ShowLeaderboard(string providerType)
    {
        if(!IsLinked(providerType))
            return;
        
        Callback cbThirdPartyLogin = delegate(Result result)
        {
            ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType);
            if(thirdParty.UserID == Data.AccountInfo.Accounts[providerType])
                thirdParty.ShowLeaderboard();
        };

        ThirdPartyLogin(providerType, false, cbThirdPartyLogin);
    }

    public static void UnlockAchievement(string providerType, string id)
    {
        if(!IsLinked(providerType))
            return;
        
        Callback cbThirdPartyLogin = delegate(Result result)
        {
            ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType);
            if(thirdParty.UserID == Data.AccountInfo.Accounts[providerType])
				thirdParty.UnlockAchievement(id);
        };
        
        ThirdPartyLogin(providerType, false, cbThirdPartyLogin);
    }
    
    public static void ShowAchievements(string providerType)
    {
        if(!IsLinked(providerType))
            return;
        
        Callback cbThirdPartyLogin = delegate(Result result)
        {
            ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType);
            if(thirdParty.UserID == Data.AccountInfo.Accounts[providerType])
                thirdParty.ShowAchievements();
        };
        
        ThirdPartyLogin(providerType, false, cbThirdPartyLogin);
    }
	
    public static void Agreement(bool terms, bool advertise, Callback onComplete)
    {
        // Passed straight to Net with no login or busy check.
        Net.SendAuthAgreement(terms, advertise, onComplete);
    }


	
	// third party 정보 획득할 수 있도록 추가
	public static ThirdPartyInfo GetThirdPartyInfo(string providerType){
		
		// Returns whatever info the provider gives back, with no login check first.
		ThirdParty thirdParty = ThirdParty.GetThirdParty(providerType	);
		
		return thirdParty.GetInfo();
	}
}
}
