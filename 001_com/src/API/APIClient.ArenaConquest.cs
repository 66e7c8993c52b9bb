/*
 * Wraps arena, conquest and portal server endpoints as sender and handler pairs. Each sender
 * stores the caller's callbacks in the shared _success_callback and _fail_callback fields and
 * passes a module name, an action name, an optional body and its handler to _send. Senders that
 * take a request object first turn it into a JSON string with Thrift's TJSONProtocol; the rest
 * send a null body. Each handler builds a ResponseContainer tagged "module.action", attaches a
 * typed payload on status 200, copies msg_code and message on other 2xx codes, and sends
 * everything else to _call_fail_callback.
 */
using System;
using System.Text;
using System.IO;
using UnityEngine;
using BestHTTP;
using LitJson;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;


namespace API {
	public partial class APIClient {
		/// <summary>
		/// Turns the reply to an arena battle request into a ResponseContainer. The HTTP status
		/// picks one of three outcomes: a parsed MsgArenaBattleResponse payload, an error code and
		/// text taken from a 2xx body, or a call to the fail callback.
		/// </summary>
		public void callback_arena_battle(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			// A fresh container is built for each reply. No field is carried over from an earlier
			// response, so payload stays null unless the status-200 parse succeeds.
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			// Time is fixed at 0 here and nothing in this handler reads a time from the reply.
			container.time = 0;
			// app_code holds the HTTP status as well, so success and fail callbacks that check
			// app_code see, for example, 200 or 404.
			container.app_code = http_status_code;
			container.payload = null;
			// The tag repeats the module and action given to _send. Every endpoint shares the same
			// callback fields, so the tag is what tells a callback which call answered.
			container.tag = "arena.battle";
			// Any status from 200 to 299 counts as a reply only when a success callback is set.
			// Status 199 or 300 takes the else branch, and so does a 2xx reply that arrives while
			// _success_callback is null.
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				// Only a 200 gets a typed payload. Other 2xx codes, such as 201 or 204, go to the
				// branch that reads only msg_code and message.
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						// getData() supplies the body that LitJson parses into a JsonData tree.
						// Malformed JSON throws here and is caught below.
						data = JsonMapper.ToObject(http_response.getData());
						MsgArenaBattleResponse msg = new MsgArenaBattleResponse();
						// Read fills the message fields from the parsed tree. An exception it
						// raises is caught by the same handler as a JSON syntax error.
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						// On a parse failure the fail callback gets the "parse" kind, the raw
						// response, the container with its null payload, and the exception. The
						// return keeps the success callback from running as well.
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					// Other 2xx replies are still expected to carry a JSON object. For example, a
					// 204 with a body that cannot be parsed ends in a "parse" failure, not a
					// success.
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					// Both keys are cast to string. This read sits outside the try block, so the
					// catch above does not cover it.
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				// Runs on a 200 with a parsed payload and on any other 2xx code. The success
				// callback tells these apart by checking payload for null or reading
				// http_status_code.
				_success_callback(container);
			} else {
				// A non-2xx status, or a 2xx with no success callback, is reported as "other" with
				// no exception. The container still has its tag and status for the fail callback
				// to inspect.
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends the cool-down reset action, which takes no parameters. Its callbacks replace any
		/// pair stored by an earlier call.
		/// </summary>
		public void arena_resetcool(SuccessCallback success_callback, FailCallback fail_callback) {
			// The fields must be set before _send runs, because the handler reads
			// _success_callback and _fail_callback only when the reply comes in, not when the
			// request goes out.
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			// A null data argument means no request body. Body-less senders pass null where the
			// request-taking senders pass a serialized string.
			this._send("arena", "resetcool", null, callback_arena_resetcool, false);
		}

		/// <summary>
		/// Handles the reset reply in the same way as the battle handler. On status 200 the payload
		/// is a MsgArenaResetcoolResponse, and the tag is "arena.resetcool".
		/// </summary>
		public void callback_arena_resetcool(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "arena.resetcool";
			// The callback is read from the shared field at reply time. If another sender runs
			// before this reply arrives, that sender's callbacks receive this reply.
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgArenaResetcoolResponse msg = new MsgArenaResetcoolResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						// The container sent with a parse failure already has http_status_code,
						// app_code and tag set, so the fail callback can tell which endpoint
						// failed.
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				// On this path payload is either a MsgArenaResetcoolResponse or null with msg_code
				// and message filled in from the body.
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends the arena purchase action with no body. It follows the same callback storage and
		/// _send order as the other body-less senders.
		/// </summary>
		public void arena_buy(SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			this._send("arena", "buy", null, callback_arena_buy, false);
		}

		/// <summary>
		/// Reply handler for the arena purchase action, tagged "arena.buy". A status-200 body is
		/// read into a MsgArenaBuyResponse.
		/// </summary>
		public void callback_arena_buy(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "arena.buy";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						// If getData() returns an empty body on a 200, LitJson cannot build an
						// object from it. That case ends in the "parse" failure path below.
						data = JsonMapper.ToObject(http_response.getData());
						MsgArenaBuyResponse msg = new MsgArenaBuyResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				// A 500 reply, for example, fails the range check and reaches this call. Its body
				// is never parsed, so msg_code and message stay unset.
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Serializes the scout request to Thrift JSON and sends it as the body of the arena scout
		/// action.
		/// </summary>
		public void arena_scout(MsgArenaScoutRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			// Collects the bytes that the protocol writes. The output stream is read back into a
			// string once Write finishes.
			System.IO.MemoryStream outstream = new System.IO.MemoryStream();
			// The transport needs both an input and an output stream. Only output is used here, so
			// the input is an empty MemoryStream that is never read.
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), outstream);
			// TJSONProtocol writes Thrift's JSON encoding, so field ids and type tags appear in
			// the body. The format is not a plain property-name object.
			TJSONProtocol tjson_protocol = new TJSONProtocol(stream_transport);
			// Write walks the request's fields and emits them through the protocol into outstream.
			request.Write(tjson_protocol);
			// Rewinds to the start after writing. Without this, the reader would begin at the end
			// of the stream and ReadToEnd would return an empty string.
			outstream.Position = 0;
			// The bytes are decoded as UTF-8, the text encoding that Thrift's JSON protocol
			// writes.
			StreamReader sr = new StreamReader(outstream, Encoding.UTF8);
			string data = sr.ReadToEnd();
			// The serialized string is sent as the request body. Its reply goes to
			// callback_arena_scout.
			this._send("arena", "scout", data, callback_arena_scout, false);
		}

		/// <summary>
		/// Reply handler for arena scouting, tagged "arena.scout". On status 200 the payload is a
		/// MsgArenaScoutResponse.
		/// </summary>
		public void callback_arena_scout(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "arena.scout";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgArenaScoutResponse msg = new MsgArenaScoutResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				// Reached on a successful parse or after the error fields are copied. Both paths
				// give the success callback the same container instance built at the start of this
				// handler.
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends the conquest defense action with no body. The reply goes to
		/// callback_conquest_defense.
		/// </summary>
		public void conquest_defense(SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			this._send("conquest", "defense", null, callback_conquest_defense, false);
		}

		/// <summary>
		/// Reply handler for conquest defense, tagged "conquest.defense". On status 200 the payload
		/// is a MsgConquestDefenseResponse.
		/// </summary>
		public void callback_conquest_defense(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "conquest.defense";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgConquestDefenseResponse msg = new MsgConquestDefenseResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					// A 2xx reply other than 200 is read as error details: msg_code and message
					// are copied and payload stays null.
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends the conquest offense action with no body, after storing its callback pair.
		/// </summary>
		public void conquest_offense(SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			this._send("conquest", "offense", null, callback_conquest_offense, false);
		}

		/// <summary>
		/// Reply handler for conquest offense, tagged "conquest.offense". On status 200 the payload
		/// is a MsgConquestOffenseResponse.
		/// </summary>
		public void callback_conquest_offense(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "conquest.offense";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgConquestOffenseResponse msg = new MsgConquestOffenseResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						// The exception passed here comes either from JsonMapper or from Read. The
						// fail callback receives it unchanged.
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends a party setup request. The request object is serialized with the same Thrift JSON
		/// steps as the scout senders before _send runs.
		/// </summary>
		public void conquest_setparty(MsgConquestSetpartyRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			System.IO.MemoryStream outstream = new System.IO.MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), outstream);
			TJSONProtocol tjson_protocol = new TJSONProtocol(stream_transport);
			// The request's own Write decides which fields appear in the body. Fields it skips are
			// not sent.
			request.Write(tjson_protocol);
			outstream.Position = 0;
			StreamReader sr = new StreamReader(outstream, Encoding.UTF8);
			string data = sr.ReadToEnd();
			this._send("conquest", "setparty", data, callback_conquest_setparty, false);
		}

		/// <summary>
		/// Reply handler for party setup, tagged "conquest.setparty". On status 200 the payload is
		/// a MsgConquestSetpartyResponse.
		/// </summary>
		public void callback_conquest_setparty(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "conquest.setparty";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgConquestSetpartyResponse msg = new MsgConquestSetpartyResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends the party retreat action with no body. The server identifies the party from data
		/// outside this call.
		/// </summary>
		public void conquest_retreatparty(SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			this._send("conquest", "retreatparty", null, callback_conquest_retreatparty, false);
		}

		/// <summary>
		/// Reply handler for party retreat, tagged "conquest.retreatparty". On status 200 the
		/// payload is a MsgConquestRetreatpartyResponse.
		/// </summary>
		public void callback_conquest_retreatparty(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "conquest.retreatparty";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgConquestRetreatpartyResponse msg = new MsgConquestRetreatpartyResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Serializes the conquest scout request and sends it to the conquest module's scout
		/// action.
		/// </summary>
		public void conquest_scout(MsgConquestScoutRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			System.IO.MemoryStream outstream = new System.IO.MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), outstream);
			TJSONProtocol tjson_protocol = new TJSONProtocol(stream_transport);
			request.Write(tjson_protocol);
			// Rewinding here is needed for the same reason as in every request-taking sender: the
			// read must start at offset 0, not where Write stopped.
			outstream.Position = 0;
			StreamReader sr = new StreamReader(outstream, Encoding.UTF8);
			string data = sr.ReadToEnd();
			this._send("conquest", "scout", data, callback_conquest_scout, false);
		}

		/// <summary>
		/// Reply handler for conquest scouting, tagged "conquest.scout". On status 200 the payload
		/// is a MsgConquestScoutResponse.
		/// </summary>
		public void callback_conquest_scout(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "conquest.scout";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgConquestScoutResponse msg = new MsgConquestScoutResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Serializes the attack request and sends it to the conquest attack action. The reply goes
		/// to callback_conquest_attack.
		/// </summary>
		public void conquest_attack(MsgConquestAttackRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			System.IO.MemoryStream outstream = new System.IO.MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), outstream);
			TJSONProtocol tjson_protocol = new TJSONProtocol(stream_transport);
			request.Write(tjson_protocol);
			outstream.Position = 0;
			StreamReader sr = new StreamReader(outstream, Encoding.UTF8);
			string data = sr.ReadToEnd();
			this._send("conquest", "attack", data, callback_conquest_attack, false);
		}

		/// <summary>
		/// Reply handler for conquest attack, tagged "conquest.attack". On status 200 the payload
		/// is a MsgConquestAttackResponse.
		/// </summary>
		public void callback_conquest_attack(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "conquest.attack";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgConquestAttackResponse msg = new MsgConquestAttackResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				// A 202 reply with a JSON object body, for example, gets here with a null payload
				// and the body's msg_code and message.
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends the conquest reward action with no body.
		/// </summary>
		public void conquest_reward(SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			this._send("conquest", "reward", null, callback_conquest_reward, false);
		}

		/// <summary>
		/// Reply handler for conquest reward, tagged "conquest.reward". On status 200 the payload
		/// is a MsgConquestRewardResponse.
		/// </summary>
		public void callback_conquest_reward(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "conquest.reward";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgConquestRewardResponse msg = new MsgConquestRewardResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				// A 2xx reply that arrives when the stored success callback is null also ends here
				// as "other", even though its status was in range.
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Serializes the history request and sends it to the conquest history action.
		/// </summary>
		public void conquest_history(MsgConquestHistoryRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			System.IO.MemoryStream outstream = new System.IO.MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), outstream);
			TJSONProtocol tjson_protocol = new TJSONProtocol(stream_transport);
			request.Write(tjson_protocol);
			outstream.Position = 0;
			StreamReader sr = new StreamReader(outstream, Encoding.UTF8);
			string data = sr.ReadToEnd();
			this._send("conquest", "history", data, callback_conquest_history, false);
		}

		/// <summary>
		/// Reply handler for conquest history, tagged "conquest.history". On status 200 the payload
		/// is a MsgConquestHistoryResponse.
		/// </summary>
		public void callback_conquest_history(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "conquest.history";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgConquestHistoryResponse msg = new MsgConquestHistoryResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Serializes the fort history request and sends it to the conquest forthistory action.
		/// </summary>
		public void conquest_forthistory(MsgConquestForthistoryRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			System.IO.MemoryStream outstream = new System.IO.MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), outstream);
			TJSONProtocol tjson_protocol = new TJSONProtocol(stream_transport);
			request.Write(tjson_protocol);
			outstream.Position = 0;
			StreamReader sr = new StreamReader(outstream, Encoding.UTF8);
			string data = sr.ReadToEnd();
			this._send("conquest", "forthistory", data, callback_conquest_forthistory, false);
		}

		/// <summary>
		/// Reply handler for fort history, tagged "conquest.forthistory". On status 200 the payload
		/// is a MsgConquestForthistoryResponse.
		/// </summary>
		public void callback_conquest_forthistory(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "conquest.forthistory";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgConquestForthistoryResponse msg = new MsgConquestForthistoryResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Serializes the ranking request and sends it to the conquest ranking action.
		/// </summary>
		public void conquest_ranking(MsgConquestRankingRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			System.IO.MemoryStream outstream = new System.IO.MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), outstream);
			TJSONProtocol tjson_protocol = new TJSONProtocol(stream_transport);
			request.Write(tjson_protocol);
			outstream.Position = 0;
			StreamReader sr = new StreamReader(outstream, Encoding.UTF8);
			string data = sr.ReadToEnd();
			this._send("conquest", "ranking", data, callback_conquest_ranking, false);
		}

		/// <summary>
		/// Reply handler for conquest ranking, tagged "conquest.ranking". On status 200 the payload
		/// is a MsgConquestRankingResponse.
		/// </summary>
		public void callback_conquest_ranking(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "conquest.ranking";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgConquestRankingResponse msg = new MsgConquestRankingResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends the portal module's index action with no body, using the same callback storage as
		/// the arena and conquest senders.
		/// </summary>
		public void portal_index(SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			this._send("portal", "index", null, callback_portal_index, false);
		}

		/// <summary>
		/// Reply handler for the portal index, tagged "portal.index". On status 200 the payload is
		/// a MsgPortalIndexResponse.
		/// </summary>
		public void callback_portal_index(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "portal.index";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgPortalIndexResponse msg = new MsgPortalIndexResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Serializes the portal scout request and sends it to the portal scout action.
		/// </summary>
		public void portal_scout(MsgPortalScoutRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			System.IO.MemoryStream outstream = new System.IO.MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), outstream);
			TJSONProtocol tjson_protocol = new TJSONProtocol(stream_transport);
			request.Write(tjson_protocol);
			outstream.Position = 0;
			StreamReader sr = new StreamReader(outstream, Encoding.UTF8);
			string data = sr.ReadToEnd();
			this._send("portal", "scout", data, callback_portal_scout, false);
		}

		/// <summary>
		/// Reply handler for portal scouting, tagged "portal.scout". It is separate from
		/// arena.scout and conquest.scout, and its 200 payload is a MsgPortalScoutResponse.
		/// </summary>
		public void callback_portal_scout(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "portal.scout";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgPortalScoutResponse msg = new MsgPortalScoutResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Serializes the portal attack request and sends it to the portal attack action.
		/// </summary>
		public void portal_attack(MsgPortalAttackRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			System.IO.MemoryStream outstream = new System.IO.MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), outstream);
			TJSONProtocol tjson_protocol = new TJSONProtocol(stream_transport);
			request.Write(tjson_protocol);
			outstream.Position = 0;
			StreamReader sr = new StreamReader(outstream, Encoding.UTF8);
			string data = sr.ReadToEnd();
			this._send("portal", "attack", data, callback_portal_attack, false);
		}

		/// <summary>
		/// Reply handler for portal attack, tagged "portal.attack". On status 200 the payload is a
		/// MsgPortalAttackResponse.
		/// </summary>
		public void callback_portal_attack(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "portal.attack";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgPortalAttackResponse msg = new MsgPortalAttackResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				_call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Serializes the portal retreat request. Unlike the conquest party retreat, this action
		/// carries a request body.
		/// </summary>
		public void portal_retreat(MsgPortalRetreatRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;
			System.IO.MemoryStream outstream = new System.IO.MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), outstream);
			TJSONProtocol tjson_protocol = new TJSONProtocol(stream_transport);
			request.Write(tjson_protocol);
			outstream.Position = 0;
			StreamReader sr = new StreamReader(outstream, Encoding.UTF8);
			string data = sr.ReadToEnd();
			this._send("portal", "retreat", data, callback_portal_retreat, false);
		}

		/// <summary>
		/// Reply handler for portal retreat, tagged "portal.retreat". On status 200 the payload is
		/// a MsgPortalRetreatResponse.
		/// </summary>
		public void callback_portal_retreat(HttpResponse http_response) {
			int http_status_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer();
			container.http_status_code = http_status_code;
			container.time = 0;
			container.app_code = http_status_code;
			container.payload = null;
			container.tag = "portal.retreat";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
				if (http_status_code == 200) {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
						MsgPortalRetreatResponse msg = new MsgPortalRetreatResponse();
						msg.Read(data, true);
						container.payload = msg;
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
				} else {
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData());
					} catch(Exception ex) {
						_call_fail_callback("parse", http_response, container, ex);
						return;
					}
					container.msg_code = (string)data["msg_code"];
					container.message = (string)data["message"];
				}
				_success_callback(container);
			} else {
				// As in every handler in this file, a failure found here reaches
				// _call_fail_callback exactly once, and the success callback does not run for this
				// reply.
				_call_fail_callback("other", http_response, container, null);
			}
		}
	}
}
