/*
 * Runs the login screen: Init binds the platform and guest buttons, hides the extra login buttons
 * and calls InitPlatform, which shows the terms popup and then initializes the account. If login
 * is allowed, a stored account triggers an automatic sign-up after START_TIMEOUT seconds,
 * otherwise the platform and guest buttons appear; any other status reruns InitPlatform. A
 * successful SignUp leads to RequestLogin, which sets the CDN, runs LoginServerProcess.Login and
 * loads the city scene.
 */
using System;
using UnityEngine;
using com.evlalix.network;

/// <summary>
/// Login scene.
/// </summary>
[RequireComponent(typeof(ButtonHandler))]
public class LoginScene : SceneBase
{
	public const float START_TIMEOUT = .1f; // sec

	public const string BACKGROUND = "fg";
	const string GUEST_BUTTON = "guest_btn";		
	const string LOGIN_BUTTON = "touch_btn";
	const string LOGIN_AND_BUTTON = "login_btn_and";
	const string LOGIN_GUEST_BUTTON = "login_btn_guest";

	const bool activate_guest_btn = false;

	// Start
    public UIButton touchToStart;
    public string loginTexUrl;
    public Animation startAnim;
    private valvanor.util.TimerControl timer;

    public LoginServerProcess loginProcess;

	[HideInInspector]
    public GameObject gameCenterIcon;
	public UILabel loginDesc;

	LoginAccountProcess account;
	bool trySignUp = false;

	protected override void OnEnableImpl()
	{
	}

	protected override void OnDisableImpl()
	{
	}

	#region Init
	protected override void Init(ButtonHandler buttonHandler)
	{
		buttonHandler.SetCallback(LOGIN_BUTTON, SignUpDP);
		buttonHandler.SetCallback(GUEST_BUTTON, SignUpGuest);
		buttonHandler.SetCallback(LOGIN_AND_BUTTON, SignUpDP);
		buttonHandler.SetCallback(LOGIN_GUEST_BUTTON, SignUpGuest);
		account = new LoginAccountProcess();
		trySignUp = false;

        if (!config.ex.GamePrefs.GetBool(PrefId.SETTING_BGM, true)){
        	AudioBridge.Play(valvanor.asset.AudioEvent.bgm, "bgm");
        }
        if (!config.ex.GamePrefs.GetBool(PrefId.SETTING_SFX, true)){
        	AudioBridge.Play(valvanor.asset.AudioEvent.bgm, "sfx");
        }

		buttonHandler.GetButton(LOGIN_AND_BUTTON).SetActiveEx(false);
		buttonHandler.GetButton(LOGIN_GUEST_BUTTON).SetActiveEx(false);
		gameCenterIcon.SetActiveEx(false);

		InitPlatform();
	}

	void InitPlatform()
	{
		SetTouchToStart(false);

		// Account setup waits for the terms popup callback, so nothing below runs until that popup
		// calls back.
		LawPopup.Open(p=> {
			// 약관 동의 후 로그인
			account.Initialize(r=> {
				SetTouchToStart(true);
				PlatformBridge.inReview = r.status == QUARIZA.Status.InReview;
				if(r.status.CanLogIn()) {
					if(account.HasAccount()) {
						// 자동로그인 딜레이
						timer = valvanor.util.TimerControl.CreateTimer(gameObject, SignUpDPAuto, START_TIMEOUT);
						// Kept in the timer field so that a manual SignUp before it fires can stop
						// it.
						timer.Begin();
					} else {
						buttonHandler.GetButton(LOGIN_AND_BUTTON).SetActiveEx(true);
						buttonHandler.GetButton(LOGIN_GUEST_BUTTON).SetActiveEx(true);
						loginDesc.SetText(Message.Get("8163"));
					}
				} else {
					// Any status that forbids login restarts the sequence, reopening the terms
					// popup.
					InitPlatform();
				}
			});
		});
	}
	#endregion

	#region SignUp
    void SignUpDP()
    {
        // iOS goes through the GAMECENTER provider and every other platform through GOOGLE; in the
        // editor both fall back to GUEST.
        if(RuntimePlatformEx.IsIOS(core.ex.Platform.platform)) {
            SignUpIOS();
        } else {
            SignUpGoogle();
        }
    }

	void SignUpFacebook()
	{
		SignUp(core.ex.Platform.isEditor ? "GUEST" : "FACEBOOK");
    }

    void SignUpIOS()
    {
        SignUp(core.ex.Platform.isEditor ? "GUEST" : "GAMECENTER");
	}

	void SignUpGoogle()
	{
        SignUp(core.ex.Platform.isEditor ? "GUEST" : "GOOGLE");
	}
	
	void SignUpDPAuto()
	{
        // Reuses the provider saved by the last SignUp callback, or GUEST when none was stored.
        string provider = config.ex.GamePrefs.GetString(PrefId.PROVIDER, "GUEST");
		SignUp(provider);
	}

	void SignUpGuest()
	{
        ConfirmPopup.OpenMessage("SYSTEM", Message.Get("6170"), "OK",(popup)=>{
            if(popup.GetClickedButton() == "ok_button") {
                SignUp("GUEST");
            }
        });
	}

    void SignUp(string providerType)
	{
		// Stopping the pending timer keeps a manual press and the delayed SignUpDPAuto from both
		// signing up.
		if(timer != null) timer.Stop();
		trySignUp = true;

        account.SignUpDP(providerType, 
            r=> {
                // The provider is saved before the status check, so it is remembered even when
                // login is refused.
                config.ex.GamePrefs.SetString(PrefId.PROVIDER, providerType);
                if(r.status.CanLogIn()) {
					SetTouchToStart(false);
            		RequestLogin();
				} else {
					SetTouchToStart(true);
				}
			},
			frc=> {
				SetTouchToStartGuest();
			});
	}

	void SetTouchToStartGuest()
	{
		bool guestActive = true;
		bool active = !account.HasAccount();
		// 게스트 버튼 비활성화 여부
		GetButton(GUEST_BUTTON).SetActiveEx(false);
		SetTouchToStart(guestActive);
	}

	void SetTouchToStart(bool active)
	{
		buttonHandler.enabled = active;
		touchToStart.SetActiveEx(active);
		if(!active) {
			GetButton(GUEST_BUTTON).SetActiveEx(false);
		} else {
			var guestBtn = GetButton(GUEST_BUTTON);
			if(!account.HasAccount()) {
				guestBtn.SetActiveEx(false);
			} else {				
				guestBtn.SetActiveEx(false);
			}
		}
	}

	void RequestLogin()
	{
		// A false result means CDN setup threw and a popup that quits the game is already open.
		if(!SetCdn()) {
			return;
		}
		loginProcess.Login(runes=> {
			QUARIZA.Core.Agreement(true, true, r=> {
				SceneLoader.Load("city", false, null);
			});
		});
	}

	static public bool SetCdn() 
	{
        string cdn = PlatformBridge.Inst.GetCdnAddress();
        // An empty address is only logged as an error and still returns true; only an exception
        // thrown inside this try returns false.
        try {
    		if(StringEx.IsNotEmpty(cdn)) {
	    		Cdn.SetCdnServer(cdn);
				Net.log.Info("CDN: {0}", cdn);
	    	} else {
				Net.log.Error("No CDN Setting");
			}
			return true;
        } catch(Exception e) {
			log.Error(null, e);
			MessagePopup.Open("Error", "no cdn_" + BuildConfig.BUILD_ID, "OK", p=>SystemMenu.QuitGame());
			return false;
        }
	}
	#endregion

	protected override void OnButtonImpl(KeyCode button, input.ex.ButtonState state)
	{
		if(button == KeyCode.Escape && state == input.ex.ButtonState.Released) {
			QuitPopup.Open();
		}
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}
}
