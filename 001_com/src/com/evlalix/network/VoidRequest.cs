/*
 * Base class for API calls that return no payload. Concurrent requests of the same concrete type
 * are grouped on the server, so one network call serves them all. On success, every grouped
 * caller's callback runs inside Threading.InvokeLater. Failures go to OnRetryableError, which
 * retries server errors a second apart, shows popups, or passes the error to every grouped fail
 * callback. Subclasses implement Send(APIClient) and route results to ApiCallback and
 * ErrorCallback.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using API;
using valvanor.log;
using valvanor.threading;
using Object=UnityEngine.Object;
namespace com.evlalix.network
{
    internal abstract class VoidRequest:Request
    {
		private LzServer server;
		public readonly static Loggerx log = Net.log;
        private Action successCallback;
        private ErrorCallback rawFailCallback;
		private ErrorCallback retryCallback;
		/// <summary>
		/// Counts automatic retries. It is reset to 0 only when the user picks the non-OK button in
		/// the error confirm popup.
		/// </summary>
		private int retry;
		/// <summary>
		/// Also gates automatic retries: a request built with false is never retried.
		/// </summary>
		protected bool blockInput = true;
		protected bool callbackCaching = true;
		private int retryCount = 3;
		private readonly TimeSpan RETRY_INVERVAL = new TimeSpan(0, 0, 1);
		protected void SetRetryCount(int count) {
			retryCount = count;
		}

		/// <summary>
		/// Removes every queued request of this type from the server, so the next send of this type
		/// starts a new network call.
		/// </summary>
		private void ClearCallbacks() {
			over= true;
			server.RemoveRequest(this.GetType());
		}
		internal bool over = false;
        internal void Send(Action callback, ErrorCallback failCallback)
        {
            this.successCallback = callback;
            this.rawFailCallback = failCallback;
            // A pending request of this type already exists. This one joins it when
            // callbackCaching is set; otherwise it is dropped and its callbacks never run.
            if (server.GetRequest(GetType()).IsNotEmpty()) {
                if (callbackCaching) {
                    server.AddRequest(this);
                }
                return;
            }
            server.AddRequest(this);
			// retryCallback is assigned only on this path, and every error and send exception is
			// routed through it.
			retryCallback = OnRetryableError;
			Send();
        }
		protected VoidRequest(LzServer server, bool blockInput = true) {
			this.server = server;
			this.blockInput = blockInput;
		}
		private API.APIClient api;
		private void BlockInput(bool block) {
			if(blockInput) {
				NetSyncBlocker.SetVisible(this, block);
			}
		}
		private void SendThread() {
			ThreadManager.BeginThread((o) => {
				Send();
			});
		}
		public void Send() {
			try {
				log.Debug("Sending {0}", this);
				BlockInput(true);
				// The first call takes the server's client and issues the request. Later calls,
				// which are retries, use api.retry() instead.
				if(api == null) {
					api = server.api;
					Send(api);
				}else {
					api.retry();
				}
			}catch(Exception e) {
				Threading.InvokeLater(delegate {
					log.Warn(null, e);
				});
				// A send exception counts as code -1. That falls into the code <= 0 branch, so it
				// is never retried automatically.
				retryCallback(-1, e.Message, string.Empty);
			}
		}

        protected abstract void Send(APIClient api);
		protected void ApiCallback(ResponseContainer rc)
        {
            Threading.InvokeLater(delegate {
                if (rc.app_code == 200)
                {
                    BlockInput(false);
                    try
                    {
                        // The group is read before ClearCallbacks removes it. Each grouped
                        // request's own success callback runs, this one's included.
                        List<Request> requests = server.GetRequest(GetType());
                        ClearCallbacks();
                        log.Debug("Callback {0}", this);
                        foreach (VoidRequest request in requests)
                        {
                            if (request.successCallback != null)
                            {
                                request.successCallback();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        log.Error(null, e);
                        LoggingBridge.LogException(e);
                        // A throwing success callback is reported only to this request's fail
                        // callback, with code 0 and msg code "0".
                        if (rawFailCallback != null)
                        {
                            rawFailCallback(0, e.Message, "0");
                        }
                    }
                }
                else {
                    ErrorCallback(rc);
                }
                server.DispatchEvent(); // dispatch invalidated event even though api failed
            });
        }

		protected void ErrorCallback(ResponseContainer rc)
		{
			retryCallback(rc.http_status_code, rc.message, rc.msg_code);
		}

		private void OnRetryableError(int code, string  msg, string msg_code) {
			// Retries only HTTP 5xx codes on blocking requests below the limit. With retryCount 3,
			// a fourth 503 reaches the failure branches. Thread.Sleep blocks the calling thread
			// for one second first.
			if(retry < retryCount && code >= 500 && this.blockInput) {
				Thread.Sleep(RETRY_INVERVAL);
				++ retry;
				Send();
			}else { // fail callback
				log.Warn("[{0}]{1}({2})", GetType().Name, msg, code);
					// Shows the message. Pressing OK disposes the Initializer, and no fail
					// callback runs.
					if(code == 254 || msg_code == "EC_0064") {
						SingletonBehaviour<PopupManager>.Instance.RemoveOpening();
						MessagePopup.OpenMessage("4", msg, "OK", delegate(MessagePopup p) {
							SingletonBehaviour<Initializer>.Instance.Dispose();	
						});
					}else {
					// 5xx codes past the limit and non-positive codes show a confirm popup. OK
					// disposes the Initializer, and the other button resets retry and sends again.
					// RecentChatRequest skips this popup and goes on to the later branches.
					if((code >= 500 || code <= 0) && typeof(RecentChatRequest) != GetType()) {
						SingletonBehaviour<PopupManager>.Instance.RemoveOpening();

						ErrorConfirmPopup.OpenMessage("29", "18", "2134", "3331", delegate(ErrorConfirmPopup p)
						{
							if (p.GetClickedButton() == "ok_button")
							{
								SingletonBehaviour<Initializer>.Instance.Dispose();
							}
							else
							{
								retry = 0;
								Send();
							}
						});
					}
					// for attack lord when in battle;
					else if (msg_code == "EC_0210" || msg_code == "EC_0209") {
						// Clears the grouped callbacks without calling them, closes every popup,
						// then reloads the explore map and shows its overview.
						MessagePopup.OpenMessage("4", msg, "OK", delegate(MessagePopup p) {
							Net.Instance.InvalidateExploreMap();
							ClearCallbacks();
							PopupManager.CloseAll();
							Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), delegate(MsgLandIndex2Response res) {

								ExploreMapScene.areaId = ExploreAreaId.OVERVIEW.ToString();
								TransitionPopup.ChangeScene("explore_map", true, null);
							}, null);
						});
					}else {
						// Any other error goes to every grouped fail callback. A callback that
						// throws is logged and does not stop the rest.
						List<Request> requests = server.GetRequest(GetType());
						ClearCallbacks();
						log.Debug("Error Callback {0}", this);
						foreach (VoidRequest request in requests)
						{
							if(request.rawFailCallback != null) {
								try {
									request.rawFailCallback(code, msg, msg_code);
								}catch(Exception e) {
									log.Error(null, e);
								}
							}
						}
					}
				} 
				// Every non-retry path ends here, hiding this request's blocker and clearing the
				// global InputBlocker even while a popup stays open.
				BlockInput(false);
					InputBlocker.Clear();
			}
		}
		public bool IsOver() {
			return !over;
		}

		/// <summary>
		/// The type name is what log lines print for a request.
		/// </summary>
		public override string ToString ()
		{
			return GetType().Name;
		}
	}
}
