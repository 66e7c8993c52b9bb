/*
 * Drives the account flow against Core. Initialize runs Core initialization when needed, then
 * Prepare, and only then hands the result to the caller; SignUpDP and LogInDP create or reuse an
 * account and log in. Each network call shows the sync blocker keyed by this instance and hides it
 * in the response handler. Failed statuses go to OpenErrorPopup, which chooses a message and
 * decides which callback each popup button runs. The static flags are shared by all instances for
 * the whole process, and Logout resets them and restarts through Initializer.Dispose.
 */
using System;
using core.ex;
using QUARIZA;
using LitJson;
using valvanor.log;
using UnityEngine;
// maintain account and login process

public class LoginAccountProcess {
	// Cleanup local cache regardless of sign-up button state(popup) when the account is allocated or temporary account
	// Returning previous DP setting(false) if we need some specific cases.
	public static bool cleanupOnSignup = true;
	/// <summary>
	/// Set when the user dismisses the optional-update popup with the non-confirm button. After
	/// that, soft updates skip the popup for the rest of the run.
	/// </summary>
	public static bool hasShownPopup = false;
	public static readonly valvanor.log.Loggerx log = SceneBase.log;

	public void Initialize(Callback callback) {
		if (!Core.IsInitialized) {
			NetSyncBlocker.ShowDP (this);
			Core.Initialize(r=> {
				log.Debug("Initialized msg {0} result {1}", r.message, r.status);
				NetSyncBlocker.Hide(this);
				// Only Success continues to Prepare; any other status, including InReview, goes to
				// the error popup.
				if(r.status == Status.Success) {
					Prepare (callback);
				} else {
					OpenErrorPopup(r, callback);
				}
			});
		} else {
			Prepare (callback);
		}
	}
	
	private void Prepare(Callback callback) {
		NetSyncBlocker.ShowDP (this);
		Core.Prepare(r=> {
			// The language is applied before the status is checked, so it also runs on failures.
			SetLanguage();
			log.Debug("Prepared msg {0} result {1}", r.message, r.status);
			NetSyncBlocker.Hide(this);
			// InReview counts as success here. Clearing cleanupOnSignup makes later sign-ups pass
			// false to Core.Signup.
			if(r.status == Status.Success || r.status == Status.InReview) {
				cleanupOnSignup = false;
				callback.Invoke(r);
			} else {
				OpenErrorPopup(r, callback);
			}
		});
	}
	
	public void SignUpDP(string providerType, Callback callback, Callback failCallback) {
		// A request made while logged in, or a guest request on a device that already has an
		// account, skips sign-up and goes straight to login.
		if(IsLoggedIn() || (providerType == ProviderType.GUEST && HasAccount())) {
			LogInDP(callback);
		} else {
			log.Info("Sign Up for {0}.", providerType);
			NetSyncBlocker.ShowDP (this);
			Core.Signup(providerType, cleanupOnSignup, r=> {
				NetSyncBlocker.Hide(this);
				log.Debug("Signed up msg {0} result {1}", r.message, r.status);
				if(r.status.CanLogIn())  {
					LogInDP(callback);
				} else {
					// Sign-up failures report through failCallback, not callback.
					OpenErrorPopup(r, failCallback);
				}
			});
		}
	}
	
	public void LogInDP(Callback callback) {
		if(IsLoggedIn()) {
			// When already logged in, the callback gets a locally built OK result and no request
			// is sent.
			callback.Invoke(new Result(Status.OK, null, null));
		} else {
			NetSyncBlocker.ShowDP (this);
			log.Info("Login DP");
			Core.Login(r=> {
				log.Debug("Logged in msg {0} result {1}\nUserId {2}", r.message, r.status, Core.UserID);
				NetSyncBlocker.Hide(this);
				if(r.status.CanLogIn()) {
					callback.Invoke(r);
				} else {
					OpenErrorPopup(r, callback);
				}
			});
		}
	}
	
	private void SyncAgreement() {
		NetSyncBlocker.ShowDP(this);
		// Both agreement flags are sent as true, and the blocker is hidden whatever the result.
		Core.Agreement(true, true, r => {
			NetSyncBlocker.Hide(this);
		});
	}
	
	public bool HasAccount() {
		return Core.HasAccount;
	}

	public bool IsLoggedIn() {
		return Core.IsLoggedIn;
	}

	/// <summary>
	/// Maps the status to a message and two actions. confirmCallback runs when the popup's
	/// ok_button is clicked, and okCallback runs otherwise; okCallback defaults to the caller's
	/// callback. When no confirm action is set, a single-button popup or notice runs okCallback.
	/// </summary>
	private void OpenErrorPopup(Result result, Callback callback) {
		log.Error("DP error : {0} ({1})", result.message, result.status);
		Action confirmCallback = null;
		Callback okCallback= callback;
		string msg = null;
		if(result.status == Status.Failed) {
			msg = Message.Get("19");
			// Debug builds add an offer to delete the stored access token and quit, so the next
			// launch starts without that token.
			if(Platform.isDebug) {
				msg = string.Format("{0}  [ffff00]{1}?[-]", msg, Message.Get("1864"));
				confirmCallback = ()=> {
					PlayerPrefs.DeleteKey(QUARIZA.Setting.PK_ACCESS_TOKEN);
					PlayerPrefs.Save();
					SystemMenu.QuitGame();
				};
			}
		} else if(result.status == Status.HasUpdate || result.status == Status.HasUpdateSoft) {
			msg = Message.Get("11");
			string json = result.data;
			PrepareDPData data=null;
			data=PrepareDPData.Parse(json);
			
			// A forced update leaves confirmCallback null, so the single-button popup below runs
			// this okCallback. It opens the download URL, disposes and restarts, then reports the
			// result.
			if(data.forced) {
				okCallback = r=> {
					Application.OpenURL(data.downloadURL);
					Initializer.Instance.Dispose();
					callback.Invoke(result);
				};
			} else {
				// For an optional update, the confirm button opens the download URL. The other
				// button continues: it logs in if an account exists and otherwise reports the
				// result.
				confirmCallback = ()=> {
					Application.OpenURL(data.downloadURL);
					Initializer.Instance.Dispose();
					callback.Invoke(result);
				};
				okCallback = r=> {
					if(HasAccount()) {
						LogInDP(callback);
					} else {
						callback.Invoke(result);
					}
				};
			}

		} else if(result.status == Status.NetworkFailed) {
			msg = Message.Get("21");
		} else if(result.status == Status.NotSupported) {
			msg = Message.Get("20");
		} else if(result.status == Status.UserCancelled) {
			msg = Message.Get("28");
		} else if(result.status == Status.Busy) {
			msg = Message.Get("2141");
		} else if(result.status == Status.AlreadyLinked) {
			msg = Message.Get("10");
		} else if(result.status == Status.Maintenance) {
			string json = result.data;
			PrepareDPData data = PrepareDPData.Parse( json);
			// The server's begin and end times are converted to local time and shown as a range
			// after the server's message.
			DateTime timeBegin = LocalTime.LocalTimeToRealTime(LocalTime.ServerToLocalTime(data.timeBegin));
			DateTime timeEnd = LocalTime.LocalTimeToRealTime(LocalTime.ServerToLocalTime(data.timeEnd));
			msg = string.Format("{0}\n{1} ~ {2}", result.message, timeBegin.ToLocalizedString(), timeEnd.ToLocalizedString());
		} else if(result.status == Status.NotGranted) {
			msg = Message.Get("8138");
		} else if(result.status == Status.GameCenterAuthFailed) {
			msg = Message.Get("8139");
		} else {
			msg = result.message;
		}
		log.Warn("{0}\n\n[ffff00]{1}({2})[-]", msg, result.message, result.status);
		// An empty message, such as an empty server message from the final branch, falls back to
		// message key 9.
		if(msg.IsEmpty()) {
			msg = Message.Get("9");
		}
		if(confirmCallback != null) {
			if(result.status == Status.HasUpdate || result.status == Status.HasUpdateSoft) {
				string json = result.data;
				PrepareDPData data=null;
				data=PrepareDPData.Parse(json);
				if(data.forced) { // mandatory update
					ConfirmPopup.OpenMessage("CAUTION", msg, "OK", p=> {
						if(p.GetClickedButton() == "ok_button") {
							confirmCallback();
						} else {
							okCallback(result);
						}
					});
				} else if(!hasShownPopup) {
					ConfirmPopup.OpenMessage("CAUTION", msg, "OK", p=> {
						if(p.GetClickedButton() == "ok_button") {
							confirmCallback();
						} else {
							hasShownPopup=true;
							okCallback(result);
						}
					});
				} else {
					okCallback(result);
				}
			} else {
				ConfirmPopup.OpenMessage("CAUTION", msg, "OK", p=> {
					if(p.GetClickedButton() == "ok_button") {
						confirmCallback();
					} else {
						okCallback(result);
					}
				});
			}
		} else {
			// GameCenterAuthFailed shows a two-second notice instead of a popup and runs
			// okCallback from the notice's completion action.
			if(result.status == Status.GameCenterAuthFailed) {
				Notice.ShowRawText(msg, 2.0f, false, ()=> {
					okCallback(result);
				});
			} else {
				MessagePopup.Open(Message.Get("CAUTION"), msg, Message.Get("OK"), p=> {
					okCallback(result);
				});
			}
		}
	}

	public void NetSyncBlockerHide() {
		NetSyncBlocker.Hide(this);
	}
	
	public static void Logout() {
		// Auto-login is turned off before the request, so it stays off even if logout fails.
		config.ex.GamePrefs.SetBool(PrefId.AUTO_LOGIN, false);
		NetSyncBlocker.ShowDP("Logout");
		Core.Logout(r => {
			NetSyncBlocker.Hide("Logout");
			// On success the next sign-up cleans local data again, preferences are cleared, and
			// Initializer.Dispose reloads through the download scene.
			if (r.status == Status.Success) {
				cleanupOnSignup=true;
				PrefId.ClearAll();
				Initializer.Instance.Dispose();
			} else {
				MessagePopup.OpenMessage( "WARNING", "22", "OK");
			}
		});
	}
	
	/// <summary>
	/// Payload carried in Result.data for update and maintenance statuses. timeBegin and timeEnd
	/// are server-time integers that LocalTime converts.
	/// </summary>
	public class PrepareDPData {
		public string message;
		public int timeBegin;
		public int timeEnd;
		public bool forced;
		public string version;
		public string downloadURL;
		
		/// <summary>
		/// Any parse exception is logged and yields a default instance: forced false, times zero
		/// and strings null.
		/// </summary>
		public static PrepareDPData Parse(string json) {
			try {
				return JsonMapper.ToObject<PrepareDPData>(json);
			} catch(Exception e){
				log.Error(null, e);
				return new PrepareDPData();
			}
		}
	}	
	
	private void SetLanguage () {
		SystemLanguage language = LanguagePopup.GetLanguage();
		Message.SetLanguage(language);
	}
}
