/*
 * Carries login from server choice to game-server login and then sets up third-party bridges.
 * Login stores the callback and calls SelectDP, which picks the server address, then
 * SelectPlanetServer picks a planet automatically or through a popup, SignUpGameServer registers
 * on it, and LoginGameServer logs in, sends analytics and finally invokes the stored callback with
 * the paid rune amounts. Most failures route back to SelectDP, restarting the chain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using com.evlalix.network;
using LitJson;
using TapjoyUnity;

public class DPAddressList {
	public List<DPAddress> address_infos { get; set; }
}
public class DPAddress {
	public string name;
	public string address_str;
}

public class LoginServerProcess : MonoBehaviour
{
	public static readonly valvanor.log.Loggerx log = LoginScene.log;

	public UILabel serverNo;
	public UILabel serverName;
	
	public valvanor.scene.ObjSwitch loginSwitch;
	public UIButton startButton;

    Action<IList<int>> endCallback;
    /// <summary>
    /// This field persists across retries: with several planets and auto-login off, a planet chosen
    /// earlier is kept, so SelectPlanetServer signs up with it without reopening the popup.
    /// </summary>
    MsgPlanet planet;
	#region Call back
    void Start()
    {
		loginSwitch.Set(false);
		startButton.SetCallback(SignUpGameServer, false);
    }
	#endregion

	public void Login(Action<IList<int>> callback) 
	{
		endCallback = callback;
        SelectDP();
    }
	
    void SelectDP()
    {
        // In the DEV zone the server address string is parsed as a JSON list; one entry is used
        // directly, several open a picker, and none shows a retry popup.
        if(BuildConfig.ZONE == "DEV") {
			DPAddressList devAddrs = GetDPAddressList();
			if(devAddrs.address_infos.IsEmpty()) {
				QUARIZA.Result result = new QUARIZA.Result(QUARIZA.Status.NetworkFailed, "No server", "No server");
				OpenErrorPopup(result, SelectDP);
			} else {
				if(devAddrs.address_infos.Count == 1) {
					Net.Instance.SetAddress(devAddrs.address_infos[0].address_str);
					SelectPlanetServer();
				} else {
					DPServerPopup.Open(p=>SelectPlanetServer());
				}
			}
        } else {
            string sAddress = PlatformBridge.Inst.GetServerAddress ();
            Net.Instance.SetAddress (sAddress);
            SelectPlanetServer ();
        }
    }
	
	void SelectPlanetServer()
	{		
		Net.Instance.GetPlanetList(res=> {
			// 서버 리스트 요청(Credential이 필요 없음)
			if(res.Planet_list.Count == 1) {			
				planet = res.Planet_list[0];
			} else if(config.ex.GamePrefs.GetBool(PrefId.AUTO_LOGIN)) {
				// With several planets and auto-login on, the planet whose name equals the saved
				// SERVER_NAME is used; Find gives null when none matches, which falls through to
				// the popup.
				string serverName = config.ex.GamePrefs.GetString(PrefId.SERVER_NAME);
				planet = res.Planet_list.Find(p=>p.Name == serverName);
			}
			if(planet != null) {
				SignUpGameServer();
			} else {
				PlanetServerPopup.closable = false;
		    	// The popup callback only records the planet and shows its one-based position (the
		    	// third entry shows 3); sign-up waits for the start button.
		    	PlanetServerPopup.Open(res, p=> {
		    		loginSwitch.Set(true);
		    		planet = p.GetPlanet();
		    		int index = res.Planet_list.FindIndex(p2=>p2.Name == planet.Name);
		    		serverNo.SetMessage("2965", index+1);
		    		this.serverName.SetText(planet.Name);
				});
			}
		}, (i,s,m)=>SelectDP());
	}
	
	void SignUpGameServer()
	{
		if(planet != null) {
			NetSyncBlocker.Show(this);
			log.Info("Signing up game server");
			Net.Instance.SignUp(planet.Id, res=>{
				log.Debug("Logged in {0}", planet.Id);
				NetSyncBlocker.Hide(this);
				LoginGameServer(res.Is_new);
			}, (i,s,m)=>ErrorMessagePopup.OpenNetErrorPopup(i,s,m,SelectDP));
		} else {
			log.Error("No planet is selected");
		}
	}
	
	void LoginGameServer(bool is_newbie)
	{
		log.Info("Logging in game server");

		// The device's current UTC offset is sent in whole seconds, e.g. UTC+9 gives 32400.
		Net.Instance.LogIn(Convert.ToInt32(System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).TotalSeconds), res=>{
			log.Debug("Logged in game server");
			InitLibraries();
			// The notice popup comes first only when notice banners exist and the initial tutorial
			// is not running; either way endCallback receives the paid rune amounts.
			if(Net.Instance.GetSetting().Url_setting.Notice_banners.IsNotEmpty() && !Singleton<TutorialManager>.Inst.IsInitialTutorial()) {				
				MenuPopup.ShowNotice(false, ()=>{
					endCallback(res.Paid_rune_amounts);
				});
			} else {
				endCallback(res.Paid_rune_amounts);
			}
			// AUTO_LOGIN is set only after a successful login, enabling the name-based planet pick
			// on later runs.
			config.ex.GamePrefs.SetBool(PrefId.AUTO_LOGIN, true);
			DownloadScene.InitTable();

            Dictionary<string, string> param;
			try{
            // If the parameters lack an _encode entry or any step throws, the whole set is
            // replaced by an empty dictionary; otherwise nick is appended to the comma-separated
            // _encode list.
            param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
            param["nick"] = Net.Instance.GetLord().Name;
            param["_encode"] = param["_encode"] + ",nick";
			}catch(Exception e){
				param = new Dictionary<string, string>();
				Debug.LogError (e.Message);
			}
			try{
			param.Add("email", QUARIZA.Core.AccountName);
			}catch(Exception er){
				Debug.LogError (er.Message);
			}
			Sway.trackEvent("login", param);
			param.Add("platform", RuntimePlatformEx.IsIOS(core.ex.Platform.platform) ? "GAMECENTER" : "GOOGLE".ToLower());

			// IS_NEWBIE defaults to true and is cleared right after this event, so registration is
			// tracked only on the first successful login while the pref is unset; nick is removed
			// and _encode reset to user_id first.
			if(config.ex.GamePrefs.GetBool(PrefId.IS_NEWBIE, true)) {
				if(param.ContainsKey("nick")) {
                    param["_encode"] = "user_id";
                    param.Remove("nick");
                }
                Sway.trackEvent(is_newbie ? "reg_new_user" : "reg_returning_user", param);
                config.ex.GamePrefs.SetBool(PrefId.IS_NEWBIE, false);
			}
            Sway.setUserID(Net.Instance.GetLord().Id);
			Sway.setIAM(Net.Instance.GetLord().Id);
		},  (i,s,mc)=>{
			// EC_0133 opens the secession popup; every other error code shows the network error
			// popup, which retries from SelectDP.
			if(mc.EqualsEx("EC_0133")) {
				SecessionPopup.Open(null);
			} else {
				// 서버 다운시 (EC_0002)
				// 업데이트 필요시 (EC_0020)
				ErrorMessagePopup.OpenNetErrorPopup(i,s,mc,SelectDP);
			}
		});
	}

    void InitLibraries() {
        MsgLord lord = Net.Instance.GetLord();
		UnityCloudBridge.Init(lord.Name);
		CrittercismBridge.SetUsername(lord.Id);
        CrittercismBridge.SetValue("BundleVersion", BuildConfig.VERSION);
        CrittercismBridge.SetValue("Address", PlatformBridge.Inst.GetServerAddress ());
        DateTime bt = new DateTime(BuildConfig.BUILD_TIME);
        if (core.ex.Platform.isReleaseBuild) {
            CrittercismBridge.SetValue("BuildTime", bt.ToString("MMddTHHmm"));
        } else {
            CrittercismBridge.SetValue("BuildTime", bt.ToString("MMddTHHmm"));
            CrittercismBridge.SetValue("Rivision", BuildConfig.REVISION.Substring(0,7));
        }
        CrittercismBridge.SetValue("Name", Net.Instance.GetLord().Name);
        CrittercismBridge.SetValue("Connected?", QUARIZA.Core.AccountInfo.IsLinked (QUARIZAEx.GetProvider()).ToString());
        CrittercismBridge.SetValue("PlanetId", config.ex.GamePrefs.GetString(PrefId.SERVER_NO));
        CrittercismBridge.SetValue("PlanetName", config.ex.GamePrefs.GetString(PrefId.SERVER_NAME));
		CrittercismBridge.SetValue("Market", QUARIZAEx.GetMarketStr());

        if (Tapjoy.IsConnected)
        {
            TapjoyBridge.SetUserCohort(1, lord.Legion_id != null && StringEx.IsNotEmpty(lord.Legion_id) ? "HasLegion" :"NonLegion");
        	TapjoyBridge.SetUserID(lord.Id);
        }
        AppsflyerBridge.SetUserId(lord.Id);
        HelpshiftBridge.SetUserIdentifier(lord.Id);
        Singleton<Navigator>.Instance.SetEvent();
        // 랭킹 기록 갱신
        if (QUARIZA.Core.AccountInfo.IsLinked(QUARIZAEx.GetProvider())) {
       		QUARIZA.Core.ReportScore(QUARIZAEx.GetProvider(), Net.Instance.GetLord().Villains_fame);
       	}
    }
	#region Status
    private void OpenErrorPopup(QUARIZA.Result result, Action callback) {
        ErrorMessagePopup.OpenNetErrorPopup(-(int)result.status, result.message, string.Empty, callback);
    }
    #endregion
	#region Util
	public bool IsLoggedIn() {
		return QUARIZA.Core.IsLoggedIn;
    }

	public static DPAddressList GetDPAddressList() {
		string address = PlatformBridge.Inst.GetServerAddress();
		// The whole server address string is parsed as JSON, so in DEV builds it must hold an
		// address_infos array.
		return JsonMapper.ToObject<DPAddressList>(address);
	}
	#endregion
}
