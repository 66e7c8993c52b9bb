/*
 * Wraps the friend and world-boss endpoints of the API client. Each request method stores the
 * caller's success and fail delegates in shared fields, serializes a Thrift request object to a
 * JSON string when it has one, and passes the module name, action name, body and matching callback
 * to _send. Each callback turns the HttpResponse into a ResponseContainer tagged "module.action".
 * On status 200 it reads a typed response from the JSON body; on any other 2xx it copies msg_code
 * and message from the body; parse errors and non-2xx codes go to _call_fail_callback. The
 * delegates live in fields, not per call, so a callback runs whatever delegates the most recent
 * request method on this client stored.
 */
namespace API {
    using UnityEngine;
    using System;
    using System.IO;
    using System.Text;
    using LitJson;
    using Thrift;
    using Thrift.Protocol;
    using Thrift.Transport;

    public partial class APIClient {

		/// <summary>
		/// Builds a ResponseContainer for the "friend.list2" response and routes it to the stored
		/// success or fail delegate. Status 200 yields a parsed MsgFriendList2Response payload.
		/// Status 201 to 299 yields a container with msg_code and message from the body and a null
		/// payload, still sent to the success delegate. Any other status, for example 199 or 404,
		/// goes to the fail path tagged "other".
		/// </summary>
		public void callback_friend_list2(HttpResponse http_response) {
			// The status code feeds both http_status_code and app_code, so a consumer sees the
			// HTTP code in two places.
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			// Time is fixed at 0 here; nothing in this callback reads it from the response.
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			// The tag names the endpoint as "module.action" and matches the two strings given to
			// _send, so one delegate can tell which endpoint answered.
			container.tag = "friend.list2";
			// Two conditions must both hold: the status lies in 200..299 and a success delegate is
			// stored. With a null success delegate, even a 200 takes the else branch and is
			// reported as "other".
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						// getData returns the body that JsonMapper parses. Malformed JSON throws,
						// and the catch below turns that into a "parse" failure instead of letting
						// it escape the callback.
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendList2Response();
						// The payload reads itself field by field from the parsed JsonData. The
						// second argument is passed as true in every callback here.
						payload.Read(data, true);
					    // The container gets the payload only after Read returns. A throw inside
					    // Read therefore leaves container.payload null in the container handed to
					    // the fail delegate.
					    container.payload = payload;
					} catch (Exception e) {
						// The failure carries the kind "parse", the raw response, the partly
						// filled container and the exception. The return stops the success
						// delegate from running as well.
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					// Any 2xx except 200 (for example 201 or 204) is not treated as a typed
					// payload. Its body is read as a JSON object holding msg_code and message.
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					// Both values are cast straight to string from the parsed object. The
					// container still holds payload null, so a consumer must check msg_code rather
					// than expect a payload.
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				// Reached after a 200 with a parsed payload or after another 2xx with
				// msg_code/message filled in, so success here means "2xx and parsed", not "status
				// 200".
				_success_callback(container);
			} else {
				// Covers statuses outside 200..299 and the case of no stored success delegate; no
				// exception is passed.
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Takes no request object, so _send gets a null body. Storing the delegates first matters
        /// because callback_friend_recommend reads them from the fields when the response arrives.
        /// </summary>
        public void friend_recommend(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("friend", "recommend", null, callback_friend_recommend);
        }

		/// <summary>
		/// Same routing as the list2 callback, with MsgFriendRecommendResponse as the status-200
		/// payload and "friend.recommend" as the tag.
		/// </summary>
		public void callback_friend_recommend(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.recommend";
			// A 2xx with no success delegate stored is reported through the fail path as "other".
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendRecommendResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						// A parse failure on a 200 body reaches the fail delegate with payload
						// still null.
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					// On a non-200 2xx, the error fields fill the container that the success
					// delegate then receives.
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Serializes the MsgFriendSearchRequest to a JSON string through Thrift and posts it as
        /// the body of "friend/search". The same five-step serialization repeats in every method
        /// that takes a request object.
        /// </summary>
        public void friend_search(MsgFriendSearchRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            // The transport is given two MemoryStreams; only the output stream is used, as the
            // in-memory target that TJSONProtocol writes into.
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            // The request writes its own fields through the protocol, which emits Thrift's JSON
            // encoding into the output MemoryStream.
            request.Write(out_protocol);
            // After writing, the stream position sits at the end of the data. Without rewinding to
            // 0, ReadToEnd would return an empty string and an empty body would be sent.
            out_transport.OutputStream.Position = 0;
            // The bytes are decoded as UTF-8 to turn the protocol's output into the string body.
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            // The body string is handed to _send along with the callback that will parse the
            // reply.
            _send("friend", "search", body_content, callback_friend_search);
        }

		/// <summary>
		/// Routes the reply to the search request. Status 200 gives a MsgFriendSearchResponse
		/// payload tagged "friend.search".
		/// </summary>
		public void callback_friend_search(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.search";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendSearchResponse();
						// Read failures fall into the catch below and are reported as "parse".
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					// msg_code and message come only from a non-200 2xx body; on 200 they stay at
					// the container's defaults.
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Serializes a MsgFriendApplyRequest as the JSON body for "friend/apply". Unlike most
        /// endpoints here, its reply goes to _empty_callback, not a typed parser.
        /// </summary>
        public void friend_apply(MsgFriendApplyRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            // Write must run before the position reset below, since the reset only rewinds what
            // has already been written.
            request.Write(out_protocol);
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            _send("friend", "apply", body_content, callback_friend_apply);
        }

		/// <summary>
		/// Hands the response and the "friend.apply" tag to _empty_callback, so no typed payload
		/// class is read for this endpoint in this method.
		/// </summary>
		public void callback_friend_apply(HttpResponse http_response) {
            _empty_callback(http_response, "friend.apply");
		}
			
        /// <summary>
        /// Serializes a MsgFriendAcceptRequest and sends it to "friend/accept". The reply is parsed
        /// as MsgFriendAcceptResponse.
        /// </summary>
        public void friend_accept(MsgFriendAcceptRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            request.Write(out_protocol);
            // Rewinds the output stream so the following read sees the serialized JSON from its
            // start.
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            _send("friend", "accept", body_content, callback_friend_accept);
        }

		/// <summary>
		/// Callback for "friend.accept". Status 200 yields a MsgFriendAcceptResponse payload; other
		/// 2xx codes carry msg_code/message; non-2xx codes go to the fail delegate.
		/// </summary>
		public void callback_friend_accept(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.accept";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendAcceptResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						// Even when JSON parsing fails, the fail delegate receives the container
						// with status code and tag already set.
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Serializes a MsgFriendRejectRequest for "friend/reject". Like friend_apply, its reply is
        /// handled by _empty_callback.
        /// </summary>
        public void friend_reject(MsgFriendRejectRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            request.Write(out_protocol);
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            _send("friend", "reject", body_content, callback_friend_reject);
        }

		/// <summary>
		/// Passes the "friend.reject" tag to _empty_callback; no response class is built here.
		/// </summary>
		public void callback_friend_reject(HttpResponse http_response) {
            _empty_callback(http_response, "friend.reject");
		}
			
        /// <summary>
        /// Serializes a MsgFriendBreakRequest and sends it to "friend/break", with a typed
        /// MsgFriendBreakResponse expected on 200.
        /// </summary>
        public void friend_break(MsgFriendBreakRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            request.Write(out_protocol);
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            _send("friend", "break", body_content, callback_friend_break);
        }

		/// <summary>
		/// Callback for "friend.break". It follows the same status split as the other typed
		/// callbacks: 200 gives a payload, other 2xx give error fields, the rest are "other".
		/// </summary>
		public void callback_friend_break(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.break";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						// The response object is created fresh for each reply, so earlier replies
						// leave no data behind.
						var payload = new MsgFriendBreakResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Serializes a MsgFriendExchangeRequest as the body of "friend/exchange".
        /// </summary>
        public void friend_exchange(MsgFriendExchangeRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            request.Write(out_protocol);
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            _send("friend", "exchange", body_content, callback_friend_exchange);
        }

		/// <summary>
		/// Callback for "friend.exchange", producing a MsgFriendExchangeResponse on status 200.
		/// </summary>
		public void callback_friend_exchange(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.exchange";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendExchangeResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					// These casts run outside the try, after the body has been parsed
					// successfully.
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Sends "friend/exchangeall" with a null body, since no request object is taken.
        /// </summary>
        public void friend_exchangeall(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("friend", "exchangeall", null, callback_friend_exchangeall);
        }

		/// <summary>
		/// Callback for "friend.exchangeall". A 200 parses MsgFriendExchangeallResponse; for
		/// example a 500 reply skips parsing entirely and goes to the fail delegate as "other".
		/// </summary>
		public void callback_friend_exchangeall(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.exchangeall";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendExchangeallResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Sends "friend/exchangelist" with no body; the reply is read as
        /// MsgFriendExchangelistResponse.
        /// </summary>
        public void friend_exchangelist(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("friend", "exchangelist", null, callback_friend_exchangelist);
        }

		/// <summary>
		/// Callback for "friend.exchangelist" with the usual 200 / other-2xx / non-2xx split.
		/// </summary>
		public void callback_friend_exchangelist(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.exchangelist";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendExchangelistResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Serializes a MsgFriendExchangelist2Request for "friend/exchangelist2". It also passes an
        /// extra true to _send, which most endpoints here omit; its effect is decided inside _send.
        /// </summary>
        public void friend_exchangelist2(MsgFriendExchangelist2Request request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            request.Write(out_protocol);
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            // The trailing true is the only difference from the plain send calls; the callback is
            // unaffected by it.
            _send("friend", "exchangelist2", body_content, callback_friend_exchangelist2, true);
        }

		/// <summary>
		/// Callback for "friend.exchangelist2", reading MsgFriendExchangelist2Response on status
		/// 200.
		/// </summary>
		public void callback_friend_exchangelist2(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.exchangelist2";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendExchangelist2Response();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Serializes a MsgFriendReceiveRequest and sends it to "friend/receive".
        /// </summary>
        public void friend_receive(MsgFriendReceiveRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            request.Write(out_protocol);
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            _send("friend", "receive", body_content, callback_friend_receive);
        }

		/// <summary>
		/// Callback for "friend.receive". A 200 with an unparsable body ends in a "parse" failure,
		/// not a success with a null payload.
		/// </summary>
		public void callback_friend_receive(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.receive";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendReceiveResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Sends "friend/receiveall" with a null body; only the delegates are stored.
        /// </summary>
        public void friend_receiveall(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("friend", "receiveall", null, callback_friend_receiveall);
        }

		/// <summary>
		/// Callback for "friend.receiveall", reading MsgFriendReceiveallResponse on status 200.
		/// </summary>
		public void callback_friend_receiveall(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.receiveall";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendReceiveallResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Serializes a MsgFriendLppickRequest and sends it to "friend/lppick".
        /// </summary>
        public void friend_lppick(MsgFriendLppickRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            request.Write(out_protocol);
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            _send("friend", "lppick", body_content, callback_friend_lppick);
        }

		/// <summary>
		/// Callback for "friend.lppick", producing MsgFriendLppickResponse on 200 and error fields
		/// on other 2xx codes.
		/// </summary>
		public void callback_friend_lppick(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.lppick";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendLppickResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Serializes a MsgFriendBoastlistRequest for "friend/boastlist". Like exchangelist2, it
        /// passes the extra true to _send.
        /// </summary>
        public void friend_boastlist(MsgFriendBoastlistRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            request.Write(out_protocol);
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            _send("friend", "boastlist", body_content, callback_friend_boastlist, true);
        }

		/// <summary>
		/// Callback for "friend.boastlist", reading MsgFriendBoastlistResponse on status 200.
		/// </summary>
		public void callback_friend_boastlist(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.boastlist";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendBoastlistResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Serializes a MsgFriendBoastRequest and sends it to "friend/boast" without the extra
        /// flag.
        /// </summary>
        public void friend_boast(MsgFriendBoastRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            request.Write(out_protocol);
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            _send("friend", "boast", body_content, callback_friend_boast);
        }

		/// <summary>
		/// Callback for "friend.boast". A 2xx only reaches the success delegate if one is stored at
		/// the moment the response is handled.
		/// </summary>
		public void callback_friend_boast(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "friend.boast";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgFriendBoastResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// First world-boss endpoint in this part. It sends "worldboss/info" with no body, and the
        /// tag changes module from "friend" to "worldboss".
        /// </summary>
        public void worldboss_info(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("worldboss", "info", null, callback_worldboss_info);
        }

		/// <summary>
		/// Callback for "worldboss.info", reading MsgWorldbossInfoResponse on status 200.
		/// </summary>
		public void callback_worldboss_info(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "worldboss.info";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgWorldbossInfoResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Serializes a MsgWorldbossBattleRequest into the JSON body for "worldboss/battle".
        /// </summary>
        public void worldboss_battle(MsgWorldbossBattleRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var out_transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            var out_protocol = new TJSONProtocol(out_transport);
            request.Write(out_protocol);
            out_transport.OutputStream.Position = 0;
            var stream = new StreamReader(out_transport.OutputStream, Encoding.UTF8);
            string body_content = stream.ReadToEnd();
            _send("worldboss", "battle", body_content, callback_worldboss_battle);
        }

		/// <summary>
		/// Callback for "worldboss.battle", producing MsgWorldbossBattleResponse on 200.
		/// </summary>
		public void callback_worldboss_battle(HttpResponse http_response) {
			var status_code = http_response.StatusCode;
			var container = new ResponseContainer();
			container.http_status_code = status_code;
			container.time = 0;
			container.app_code = status_code;
			container.payload = null;
			container.tag = "worldboss.battle";
			if (status_code > 199 && status_code < 300 && _success_callback != null) {
				if (status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						var payload = new MsgWorldbossBattleResponse();
						payload.Read(data, true);
					    container.payload = payload;
					} catch (Exception e) {
						// As in every typed callback, a parse error stops processing here and
						// skips the success delegate.
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				} else {
					JsonData error_data = null;
					try {
						error_data = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string) error_data["msg_code"];
					container.message = (string) error_data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container);
			}
		}
			
        /// <summary>
        /// Sends "worldboss/attackrewind" with a null body and callback_worldboss_attackrewind as
        /// the response handler. It replaces the stored delegates like every other request method.
        /// </summary>
        public void worldboss_attackrewind(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("worldboss", "attackrewind", null, callback_worldboss_attackrewind);
        }
    }
}
