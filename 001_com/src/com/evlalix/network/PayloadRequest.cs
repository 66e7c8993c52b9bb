/*
 * Base for typed server calls that share one in-flight call per request type, resend server
 * errors, and route other failures to popups or to callers. A caller starts with Send(callback,
 * failCallback): the request registers itself with the server, the subclass issues the API call
 * once, and later attempts reuse that client through retry. Responses are handled through
 * Threading.InvokeLater. There the payload is preprocessed once and handed to every request of the
 * same type registered in the meantime. Failures pass through RetryCallback, which either resends
 * after a delay or ends the request.
 */
using System;
using System.Collections.Generic;

using Thrift.Protocol;
using Thrift;

using valvanor.log;
using valvanor.threading;

using UnityEngine;


namespace com.evlalix.network {

/**
 * Some API support caching, so there is no need to request server for every call.
 */
internal abstract class PayloadRequest<T> : Request where T : class, TBase {
	public enum CachingPolicy {
		/** callback from the last response immediately if request is still in progress. */
		Caching,
		/** ignore the new request. Only callback from the request in progress. */
		Ignore,
		/** send request always and callback from all requests. */
		All,
	}
	public static readonly Loggerx log = Net.log;

	private LzServer server;
	private Action<T> successCallback;
	private ErrorCallback rawFailCallback;
	private ErrorCallback retryCallback;
	/// <summary>
	/// Never assigned here, so it holds the enum default, Caching, unless a subclass sets it.
	/// </summary>
	protected CachingPolicy callbackCaching;
	private int retry;
	/// <summary>
	/// Caps automatic resends on server errors: with 3, a call is tried at most four times before
	/// the error branches of RetryCallback run.
	/// </summary>
	private int retryCount = 3;
	private readonly TimeSpan RETRY_INVERVAL = new TimeSpan(0, 0, 1);
	internal bool over = false;
	/// <summary>
	/// When false, no network blocker is shown and RetryCallback never resends automatically.
	/// </summary>
	protected bool blockInput = true;

	private API.APIClient api;
	protected PayloadRequest(LzServer server) {
		this.server = server;
	}

	protected void SetRetryCount(int count) {
		this.retryCount = count;
	}

	private void ClearCallbacks() {
		over = true;
		server.RemoveRequest(this.GetType());
	}

	protected abstract void Send(API.APIClient api);
	protected abstract void Preprocess(T payload);

	internal void Send(Action<T> callback, ErrorCallback failCallback) {
		successCallback    = callback;
		rawFailCallback         = failCallback;
		// If a request of this runtime type is already registered, nothing is sent. Under Caching
		// this one joins the list and later gets the in-progress call's result, under Ignore it is
		// dropped, and only All always sends.
		if (callbackCaching != CachingPolicy.All && server.GetRequest(GetType()).IsNotEmpty()) {
			if (callbackCaching == CachingPolicy.Caching) {
				server.AddRequest(this);
			}
			return;
		}
		server.AddRequest(this);
		// Set only here, so Send() depends on this method having run first.
		retryCallback = this.RetryCallback;
		Send();
	}

	private void BlockInput(bool block) {
		if (blockInput) {
			NetSyncBlocker.SetVisible(this, block);
		}
	}

	private void SendThread() {
		ThreadManager.BeginThread(delegate (object o) {
			Send();
		});
	}

	public void Send() {
		try {			
			log.Debug("Sending {0}", this);
			BlockInput(true);
			// The first attempt lets the subclass build and issue the call; later attempts reuse
			// that client through retry().
			if (api == null) {
				api = server.api;
				Send(api);
			} else {
				api.retry();
			}
		} catch (Exception ex) {
			Threading.InvokeLater(() => log.Warn(null, ex));
			// Code -1 is below 500, so a throwing send is never resent automatically and reaches
			// the error popup branch, except for RecentChatRequest.
			this.retryCallback(-1, ex.Message, string.Empty);
		}
	}

	protected void ApiCallback(API.ResponseContainer rc) {
		Threading.InvokeLater(() => {
			if (rc.app_code == 200) {
				T payload = rc.payload as T;
				BlockInput(false);
				if (payload != null) {
					try {
						// The list is read before ClearCallbacks removes this type's
						// registrations, so every caller queued under Caching receives the same
						// payload, which is preprocessed only once.
						List<Request> registeredRequest = server.GetRequest(this.GetType());
						ClearCallbacks();
						this.Preprocess(payload);
						log.Debug("Callback {0}", this);
						foreach (PayloadRequest<T> request in registeredRequest) {
							if (request.successCallback != null) {
								request.successCallback(payload);
							}
						}
					} catch (Exception e) {
						log.Error(null, e);
						LoggingBridge.LogException(e);
						// Only this request's fail callback is told, with code 0 and message code
						// "0".
						this.rawFailCallback(0, e.Message, "0");
					}
				} else {
					ErrorCallback(rc);
				}
			} else {
				ErrorCallback(rc);
			}
			server.DispatchEvent();
		});
	}

	protected void ErrorCallback(API.ResponseContainer rc) {
		this.retryCallback(rc.http_status_code, rc.message, rc.msg_code);
	}

	private void RetryCallback(int code, string msg, string msg_code) {
		// Only codes of 500 and above on blocking requests are resent, after sleeping the current
		// thread for one second.
		if (retry < retryCount && code >= 500 && blockInput) {
			System.Threading.Thread.Sleep(RETRY_INVERVAL);
			retry ++;
			Send();

		} else {
			log.Warn("[{0}]{1}({2},{3})", this.GetType().Name, msg, code, msg_code);
			// The popup branches end the flow themselves, so callers' fail callbacks are not
			// invoked in them.
			if (code == 254 || msg_code == "EC_0064") {
				SingletonBehaviour<PopupManager>.Instance.RemoveOpening();
				MessagePopup.OpenMessage("4", msg, "OK", (MessagePopup p) => {
					this.ClearCallbacks();
					SingletonBehaviour<Initializer>.Instance.Dispose();
				});
				
			} else if ((code >= 500 || code <= 0) && typeof(RecentChatRequest) != this.GetType()) {
				// Reached for exhausted server errors and for codes of 0 or below. The request
				// stays registered, so a resend chosen in the popup still serves all queued
				// callers.
				SingletonBehaviour<PopupManager>.Instance.RemoveOpening();
				ErrorConfirmPopup.OpenMessage("29", "18", "2134", "3331", (ErrorConfirmPopup p) => {
					if (p.GetClickedButton() == "ok_button") {
						SingletonBehaviour<Initializer>.Instance.Dispose();
					} else {
						retry = 0;
						this.Send();
					}
				});

			} else if (msg_code == "EC_0210" || msg_code == "EC_0209") {
				MessagePopup.OpenMessage("4", msg, "OK", (MessagePopup p) => {
					this.ClearCallbacks();
					Net.Instance.InvalidateExploreMap();
					PopupManager.CloseAll();
					Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(),(MsgLandIndex2Response res) => {
						ExploreMapScene.areaId = "OVERVIEW";
						TransitionPopup.ChangeScene("explore_map", true);
					});
				});

			} else if (msg_code == "EC_0228") {
				BattleScene.afterCallback = null;
				MessagePopup.OpenMessage("4", msg, "OK", (MessagePopup p) => {
					this.ClearCallbacks();
					PopupManager.CloseAll();
					SceneLoader.PreviousScene(null);
				});
				
			} else {
				// Generic failures go to every registered caller; each fail callback is wrapped so
				// one that throws does not stop the rest.
				List<Request> registeredRequest = server.GetRequest(this.GetType());
				this.ClearCallbacks();
				log.Debug("Error Callback {0}", this);
				foreach (PayloadRequest<T> request in registeredRequest) {
					if (request.rawFailCallback != null) {
						try {
							request.rawFailCallback(code, msg, msg_code);
						} catch (Exception e) {
							log.Error(null, e);
						}
					}

				}
			}

			// Runs for every branch except an automatic resend, which keeps the blocker up for the
			// next attempt.
			BlockInput(false);
			InputBlocker.Clear();
		}
	}

	public bool IsOver() {
		// Returns true until ClearCallbacks has run.
		return !this.over;
	}

	public override string ToString() {
		return GetType().Name;
	}
}

}
