/*
 * Wraps a group of server actions (one worldboss action, the vfc actions and some arena actions)
 * as request and response method pairs on the partial APIClient. Each request method stores the
 * caller's success and fail delegates in shared fields. It may serialize a Thrift request struct
 * to a JSON string with TJSONProtocol, then passes the module name, action name, body and a
 * matching response callback to _send. Each response callback builds a ResponseContainer tagged
 * "module.action", decodes a typed payload only on status 200, and reports through the stored
 * delegates. Because the delegates live in fields, each request replaces whatever an earlier,
 * still-pending request had stored.
 */
using System;
using System.IO;
using System.Text;

using UnityEngine;

using LitJson;

using Thrift.Protocol;
using Thrift.Transport;

using API;

namespace API 
{
	public partial class APIClient
	{
		/// <summary>
		/// Handles the reply for worldboss.attackrewind. _success_callback and _fail_callback are
		/// read when the reply arrives, so they are whatever the most recent request method in this
		/// class stored, not necessarily the ones in place when this action was requested.
		/// </summary>
		public void callback_worldboss_attackrewind (HttpResponse http_response) 
		{
			// The status drives every branch below; no header or body field is checked before it.
			int http_status_code = http_response.StatusCode;

			// A new container per reply, so a delegate that keeps it does not see it overwritten
			// by a later reply.
			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			// time is always 0 and app_code copies the HTTP status, so in this class neither value
			// comes from the response body.
			response_container.time = 0;
			response_container.app_code = http_status_code;
			// Stays null unless the status is exactly 200 and both parsing and Read succeed.
			response_container.payload = null;
			// With one shared success delegate, the tag is the only field in the container that
			// says which action answered.
			response_container.tag = "worldboss.attackrewind";

			// Accepts 200 through 299 inclusive, so 200 and 201 pass while 199 and 300 do not. If
			// no success delegate is set, even a 2xx reply goes to the "other" failure path.
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				// Only exactly 200 yields a typed payload. Any other 2xx is read as a message body
				// instead.
				if (http_status_code == 200) {
					
					JsonData json = null;
					
					// JSON parsing and Read share one try, so malformed JSON and a body that does
					// not fit the response struct both end as a "parse" failure.
					try {
						json = JsonMapper.ToObject(http_response.getData());

						// The payload type is the one place this handler differs from the other
						// handlers, apart from the tag.
						MsgWorldbossAttackrewindResponse payload = new MsgWorldbossAttackrewindResponse();
						// Read fills the struct from the parsed JsonData. Every handler in this
						// class passes true as the second argument.
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						// Returning here skips _success_callback, so a failed parse is reported
						// through the fail delegate only, never through both.
						return;
					}
					
				} else {

					// For example, a 201 lands here. The body is still parsed as JSON, but no
					// typed payload is built, so payload remains null.
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						// Only the parse itself is inside this try; the field reads below it run
						// afterwards.
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					// Both fields are cast directly to string from the parsed object. Only this
					// branch fills msg_code and message.
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				// Reached for 200 with a decoded payload, or for another 2xx with msg_code and
				// message set. The container always carries the tag and status.
				_success_callback (response_container);
				
			} else {
				
				// Covers any non-2xx status and any reply that arrives while no success delegate
				// is set. The null exception and the "other" reason separate this from parse
				// failures.
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// vfc.index has no request struct, so it skips serialization and sends a null body.
		/// </summary>
		public void vfc_index (
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			// The delegates are stored before _send so they are already in place when the response
			// callback runs.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			// The ResponseCallback wraps this class's own handler, which later reads the delegates
			// stored just above. Every _send in this class passes false as the last argument.
			_send ("vfc", "index", null, new ResponseCallback (callback_vfc_index), false);
		}

		/// <summary>
		/// Same flow as the worldboss.attackrewind handler. On status 200 it decodes
		/// MsgVfcIndexResponse.
		/// </summary>
		public void callback_vfc_index (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// Distinguishes vfc.index replies from vfc.refresh and the other vfc actions inside a
			// shared success delegate.
			response_container.tag = "vfc.index";

			// A success delegate set to null by a later request turns even a 2xx reply into an
			// "other" failure.
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcIndexResponse payload = new MsgVfcIndexResponse();
						// An exception thrown inside Read is caught by the same handler as a JSON
						// syntax error.
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					// A non-200 success such as 202 is read for its message fields only.
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				// The container passed here has payload null unless the status was 200.
				_success_callback (response_container);
				
			} else {
				
				// For a 404 or 500, for example, no body is parsed at all. The fail delegate gets
				// the raw response and a container with payload null.
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Serializes the given request struct to Thrift JSON and sends it as the body of
		/// vfc.setdefence.
		/// </summary>
		public void vfc_setdefence (MsgVfcSetdefenceRequest request, 
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			// These fields are shared by all actions in this class, so this call replaces any
			// delegates a still-pending request had stored.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			// A new factory, protocol and pair of streams are built on every call, so no
			// serialization state carries over between requests.
			TJSONProtocol.Factory tjsonprotocol_factory = new TJSONProtocol.Factory();
			
			// TStreamTransport takes an input and an output stream. Only the output stream is
			// written and read here.
			MemoryStream memory_stream_in = new MemoryStream();
			MemoryStream memory_stream_out = new MemoryStream();
			
			TStreamTransport stream_transport = new TStreamTransport (memory_stream_in, memory_stream_out);
			// The protocol writes through the transport into memory_stream_out.
			TProtocol protocol = tjsonprotocol_factory.GetProtocol (stream_transport);
			
			// Write leaves the stream position at the end of the written bytes.
			request.Write(protocol);

			// Rewinding is required. Without it ReadToEnd would start at the end and return an
			// empty string.
			memory_stream_out.Position = 0;
			// Thrift's JSON protocol emits UTF-8 text, so the bytes are decoded with that
			// encoding.
			StreamReader reader = new StreamReader (memory_stream_out, Encoding.UTF8);
			string data = (string)reader.ReadToEnd();

			// The serialized JSON string is the request body, and the action name picks the server
			// endpoint.
			_send("vfc", "setdefence", data, new ResponseCallback(callback_vfc_setdefence), false);
		}

		/// <summary>
		/// Reply handler for vfc.setdefence. On status 200 it decodes MsgVfcSetdefenceResponse,
		/// with the same status ranges and failure reasons as the other handlers.
		/// </summary>
		public void callback_vfc_setdefence (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// This tag must match the action string sent by vfc_setdefence so a shared delegate
			// can pair the reply with its request.
			response_container.tag = "vfc.setdefence";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						// getData supplies the body that LitJson parses into a JsonData tree.
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcSetdefenceResponse payload = new MsgVfcSetdefenceResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						// A body that is not JSON on a non-200 2xx is also reported as "parse",
						// not "other".
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Same serialization path as vfc_setdefence, using MsgVfcSetdefencespellRequest and the
		/// setdefencespell action.
		/// </summary>
		public void vfc_setdefencespell (MsgVfcSetdefencespellRequest request, 
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TJSONProtocol.Factory tjsonprotocol_factory = new TJSONProtocol.Factory();
			
			MemoryStream memory_stream_in = new MemoryStream();
			MemoryStream memory_stream_out = new MemoryStream();
			
			// Both streams live only for this call. Nothing is reused between vfc actions.
			TStreamTransport stream_transport = new TStreamTransport (memory_stream_in, memory_stream_out);
			TProtocol protocol = tjsonprotocol_factory.GetProtocol (stream_transport);
			
			request.Write(protocol);

			// Without rewinding first, the body sent to the server would be empty.
			memory_stream_out.Position = 0;
			StreamReader reader = new StreamReader (memory_stream_out, Encoding.UTF8);
			string data = (string)reader.ReadToEnd();

			// The body is the complete Thrift JSON text of the request.
			_send("vfc", "setdefencespell", data, new ResponseCallback(callback_vfc_setdefencespell), false);
		}

		/// <summary>
		/// Reply handler for vfc.setdefencespell. On status 200 it decodes
		/// MsgVfcSetdefencespellResponse.
		/// </summary>
		public void callback_vfc_setdefencespell (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// A tag that does not match the sent action would make a shared success delegate
			// misroute this reply.
			response_container.tag = "vfc.setdefencespell";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcSetdefencespellResponse payload = new MsgVfcSetdefencespellResponse();
						payload.Read (json, true);
						// The payload is assigned only after Read returns, so a partly read struct
						// never reaches the container.
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				// Runs only when none of the parse steps above returned early.
				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Sends a vfc.battle request carrying the serialized MsgVfcBattleRequest.
		/// </summary>
		public void vfc_battle (MsgVfcBattleRequest request, 
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TJSONProtocol.Factory tjsonprotocol_factory = new TJSONProtocol.Factory();
			
			MemoryStream memory_stream_in = new MemoryStream();
			MemoryStream memory_stream_out = new MemoryStream();
			
			TStreamTransport stream_transport = new TStreamTransport (memory_stream_in, memory_stream_out);
			TProtocol protocol = tjsonprotocol_factory.GetProtocol (stream_transport);
			
			// Serialization happens synchronously before _send, so later changes to the request
			// object do not affect the body built here.
			request.Write(protocol);

			memory_stream_out.Position = 0;
			// The reader consumes memory_stream_out from position 0 to its end.
			StreamReader reader = new StreamReader (memory_stream_out, Encoding.UTF8);
			string data = (string)reader.ReadToEnd();

			// The reply is routed to callback_vfc_battle, which reports through the delegates
			// stored at the top of this method unless another request replaces them first.
			_send("vfc", "battle", data, new ResponseCallback(callback_vfc_battle), false);
		}

		/// <summary>
		/// Reply handler for vfc.battle. On status 200 it decodes MsgVfcBattleResponse.
		/// </summary>
		public void callback_vfc_battle (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// The tag names the action, so a shared delegate can tell a battle reply from a
			// battlerevenge reply.
			response_container.tag = "vfc.battle";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					// A body that parses but does not fit MsgVfcBattleResponse still ends as a
					// "parse" failure, because Read is inside this try.
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcBattleResponse payload = new MsgVfcBattleResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				// A 3xx status also lands here, because the range check excludes anything of 300
				// or more.
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Sends vfc.battlerevenge with the serialized MsgVfcBattlerevengeRequest.
		/// </summary>
		public void vfc_battlerevenge (MsgVfcBattlerevengeRequest request, 
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TJSONProtocol.Factory tjsonprotocol_factory = new TJSONProtocol.Factory();
			
			MemoryStream memory_stream_in = new MemoryStream();
			MemoryStream memory_stream_out = new MemoryStream();
			
			TStreamTransport stream_transport = new TStreamTransport (memory_stream_in, memory_stream_out);
			TProtocol protocol = tjsonprotocol_factory.GetProtocol (stream_transport);
			
			// The request must be fully populated before this point; Write serializes whatever it
			// holds now.
			request.Write(protocol);

			memory_stream_out.Position = 0;
			StreamReader reader = new StreamReader (memory_stream_out, Encoding.UTF8);
			string data = (string)reader.ReadToEnd();

			// The action string here has to match the tag set in callback_vfc_battlerevenge.
			_send("vfc", "battlerevenge", data, new ResponseCallback(callback_vfc_battlerevenge), false);
		}

		/// <summary>
		/// Reply handler for vfc.battlerevenge. On status 200 it decodes
		/// MsgVfcBattlerevengeResponse.
		/// </summary>
		public void callback_vfc_battlerevenge (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			response_container.tag = "vfc.battlerevenge";

			// For example, status 200 with a set success delegate enters here, while 200 with a
			// null success delegate goes to "other".
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcBattlerevengeResponse payload = new MsgVfcBattlerevengeResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					// msg_code and message stay unset on the 200 path. Only non-200 2xx replies
					// fill them.
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Sends vfc.revengedefenceinfo with the serialized MsgVfcRevengedefenceinfoRequest.
		/// </summary>
		public void vfc_revengedefenceinfo (MsgVfcRevengedefenceinfoRequest request, 
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TJSONProtocol.Factory tjsonprotocol_factory = new TJSONProtocol.Factory();
			
			MemoryStream memory_stream_in = new MemoryStream();
			MemoryStream memory_stream_out = new MemoryStream();
			
			TStreamTransport stream_transport = new TStreamTransport (memory_stream_in, memory_stream_out);
			TProtocol protocol = tjsonprotocol_factory.GetProtocol (stream_transport);
			
			// Writes into memory_stream_out only; memory_stream_in stays empty for the whole call.
			request.Write(protocol);

			memory_stream_out.Position = 0;
			StreamReader reader = new StreamReader (memory_stream_out, Encoding.UTF8);
			string data = (string)reader.ReadToEnd();

			// The body string is the UTF-8 decoded Thrift JSON, and the reply goes to
			// callback_vfc_revengedefenceinfo.
			_send("vfc", "revengedefenceinfo", data, new ResponseCallback(callback_vfc_revengedefenceinfo), false);
		}

		/// <summary>
		/// Reply handler for vfc.revengedefenceinfo. On status 200 it decodes
		/// MsgVfcRevengedefenceinfoResponse.
		/// </summary>
		public void callback_vfc_revengedefenceinfo (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// The tag mirrors the module and action passed to _send by vfc_revengedefenceinfo.
			response_container.tag = "vfc.revengedefenceinfo";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcRevengedefenceinfoResponse payload = new MsgVfcRevengedefenceinfoResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				// The container reaches the success delegate whether it carries a payload or only
				// msg_code and message, so the delegate has to check which one it got.
				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// vfc.buyattackcount takes no request struct, so it sends a null body.
		/// </summary>
		public void vfc_buyattackcount (
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			// A null data argument is how this class sends a bodiless request, unlike the
			// serialized string used by the request-struct actions.
			_send ("vfc", "buyattackcount", null, new ResponseCallback (callback_vfc_buyattackcount), false);
		}

		/// <summary>
		/// Reply handler for vfc.buyattackcount. On status 200 it decodes
		/// MsgVfcBuyattackcountResponse.
		/// </summary>
		public void callback_vfc_buyattackcount (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// The tag stays vfc.buyattackcount on every path, including both failure reasons.
			response_container.tag = "vfc.buyattackcount";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcBuyattackcountResponse payload = new MsgVfcBuyattackcountResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				// This path also fires when the status is 2xx but the success delegate is null.
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// vfc.refresh has no request struct and sends a null body.
		/// </summary>
		public void vfc_refresh (
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			// The reply is handled by callback_vfc_refresh, not the arena handler with a similar
			// name.
			_send ("vfc", "refresh", null, new ResponseCallback (callback_vfc_refresh), false);
		}

		/// <summary>
		/// Reply handler for vfc.refresh. On status 200 it decodes MsgVfcRefreshResponse.
		/// </summary>
		public void callback_vfc_refresh (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// The module prefix keeps this tag apart from "arena.refresh", which shares the same
			// action name.
			response_container.tag = "vfc.refresh";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcRefreshResponse payload = new MsgVfcRefreshResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// vfc.spellinfo has no request struct and sends a null body.
		/// </summary>
		public void vfc_spellinfo (
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send ("vfc", "spellinfo", null, new ResponseCallback (callback_vfc_spellinfo), false);
		}

		/// <summary>
		/// Reply handler for vfc.spellinfo. On status 200 it decodes MsgVfcSpellinfoResponse.
		/// </summary>
		public void callback_vfc_spellinfo (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// Lets a shared delegate tell spell information replies from spellupgrade and
			// spellreset replies.
			response_container.tag = "vfc.spellinfo";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcSpellinfoResponse payload = new MsgVfcSpellinfoResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Sends vfc.spellupgrade with the serialized MsgVfcSpellupgradeRequest.
		/// </summary>
		public void vfc_spellupgrade (MsgVfcSpellupgradeRequest request, 
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TJSONProtocol.Factory tjsonprotocol_factory = new TJSONProtocol.Factory();
			
			MemoryStream memory_stream_in = new MemoryStream();
			MemoryStream memory_stream_out = new MemoryStream();
			
			TStreamTransport stream_transport = new TStreamTransport (memory_stream_in, memory_stream_out);
			TProtocol protocol = tjsonprotocol_factory.GetProtocol (stream_transport);
			
			request.Write(protocol);

			// Rewinding is what makes the just-written bytes readable as the body.
			memory_stream_out.Position = 0;
			StreamReader reader = new StreamReader (memory_stream_out, Encoding.UTF8);
			string data = (string)reader.ReadToEnd();

			// The reply goes to callback_vfc_spellupgrade.
			_send("vfc", "spellupgrade", data, new ResponseCallback(callback_vfc_spellupgrade), false);
		}

		/// <summary>
		/// Reply handler for vfc.spellupgrade. On status 200 it decodes MsgVfcSpellupgradeResponse.
		/// </summary>
		public void callback_vfc_spellupgrade (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// The tag must stay in step with the action string in vfc_spellupgrade.
			response_container.tag = "vfc.spellupgrade";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcSpellupgradeResponse payload = new MsgVfcSpellupgradeResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Sends vfc.spellreset with the serialized MsgVfcSpellresetRequest.
		/// </summary>
		public void vfc_spellreset (MsgVfcSpellresetRequest request, 
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TJSONProtocol.Factory tjsonprotocol_factory = new TJSONProtocol.Factory();
			
			MemoryStream memory_stream_in = new MemoryStream();
			MemoryStream memory_stream_out = new MemoryStream();
			
			TStreamTransport stream_transport = new TStreamTransport (memory_stream_in, memory_stream_out);
			TProtocol protocol = tjsonprotocol_factory.GetProtocol (stream_transport);
			
			// Serializes the request exactly as the other vfc request methods do. Only the struct
			// type and action differ.
			request.Write(protocol);

			memory_stream_out.Position = 0;
			StreamReader reader = new StreamReader (memory_stream_out, Encoding.UTF8);
			string data = (string)reader.ReadToEnd();

			_send("vfc", "spellreset", data, new ResponseCallback(callback_vfc_spellreset), false);
		}

		/// <summary>
		/// Reply handler for vfc.spellreset. On status 200 it decodes MsgVfcSpellresetResponse.
		/// </summary>
		public void callback_vfc_spellreset (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// The tag identifies the spell reset reply among the vfc actions.
			response_container.tag = "vfc.spellreset";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcSpellresetResponse payload = new MsgVfcSpellresetResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Sends vfc.ranking with the serialized MsgVfcRankingRequest.
		/// </summary>
		public void vfc_ranking (MsgVfcRankingRequest request, 
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TJSONProtocol.Factory tjsonprotocol_factory = new TJSONProtocol.Factory();
			
			MemoryStream memory_stream_in = new MemoryStream();
			MemoryStream memory_stream_out = new MemoryStream();
			
			TStreamTransport stream_transport = new TStreamTransport (memory_stream_in, memory_stream_out);
			TProtocol protocol = tjsonprotocol_factory.GetProtocol (stream_transport);
			
			request.Write(protocol);

			memory_stream_out.Position = 0;
			StreamReader reader = new StreamReader (memory_stream_out, Encoding.UTF8);
			string data = (string)reader.ReadToEnd();

			// The reply goes to callback_vfc_ranking.
			_send("vfc", "ranking", data, new ResponseCallback(callback_vfc_ranking), false);
		}

		/// <summary>
		/// Reply handler for vfc.ranking. On status 200 it decodes MsgVfcRankingResponse.
		/// </summary>
		public void callback_vfc_ranking (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// The tag identifies the ranking reply for a shared success delegate.
			response_container.tag = "vfc.ranking";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcRankingResponse payload = new MsgVfcRankingResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// vfc.history has no request struct and sends a null body.
		/// </summary>
		public void vfc_history (
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send ("vfc", "history", null, new ResponseCallback (callback_vfc_history), false);
		}

		/// <summary>
		/// Reply handler for vfc.history. On status 200 it decodes MsgVfcHistoryResponse.
		/// </summary>
		public void callback_vfc_history (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// The tag identifies the history reply for a shared success delegate.
			response_container.tag = "vfc.history";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcHistoryResponse payload = new MsgVfcHistoryResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Sends vfc.test with the serialized MsgVfcTestRequest, through the same serialization
		/// path as the other request-struct actions.
		/// </summary>
		public void vfc_test (MsgVfcTestRequest request, 
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TJSONProtocol.Factory tjsonprotocol_factory = new TJSONProtocol.Factory();
			
			MemoryStream memory_stream_in = new MemoryStream();
			MemoryStream memory_stream_out = new MemoryStream();
			
			TStreamTransport stream_transport = new TStreamTransport (memory_stream_in, memory_stream_out);
			TProtocol protocol = tjsonprotocol_factory.GetProtocol (stream_transport);
			
			request.Write(protocol);

			memory_stream_out.Position = 0;
			StreamReader reader = new StreamReader (memory_stream_out, Encoding.UTF8);
			string data = (string)reader.ReadToEnd();

			// The reply goes to callback_vfc_test.
			_send("vfc", "test", data, new ResponseCallback(callback_vfc_test), false);
		}

		/// <summary>
		/// Reply handler for vfc.test. On status 200 it decodes MsgVfcTestResponse.
		/// </summary>
		public void callback_vfc_test (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// The tag identifies the test reply for a shared success delegate.
			response_container.tag = "vfc.test";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgVfcTestResponse payload = new MsgVfcTestResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Begins the arena actions. arena.index has no request struct, so it sends a null body.
		/// </summary>
		public void arena_index (
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			// Switches the module argument to "arena". The rest of the call has the same shape as
			// the vfc actions.
			_send ("arena", "index", null, new ResponseCallback (callback_arena_index), false);
		}

		/// <summary>
		/// Reply handler for arena.index. On status 200 it decodes MsgArenaIndexResponse.
		/// </summary>
		public void callback_arena_index (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// The module prefix keeps this tag apart from "vfc.index".
			response_container.tag = "arena.index";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgArenaIndexResponse payload = new MsgArenaIndexResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// arena.refresh has no request struct and sends a null body.
		/// </summary>
		public void arena_refresh (
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send ("arena", "refresh", null, new ResponseCallback (callback_arena_refresh), false);
		}

		/// <summary>
		/// Reply handler for arena.refresh. On status 200 it decodes MsgArenaRefreshResponse.
		/// </summary>
		public void callback_arena_refresh (HttpResponse http_response) 
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer ();

			response_container.http_status_code = http_status_code;
			response_container.time = 0;
			response_container.app_code = http_status_code;
			response_container.payload = null;
			// Differs from the vfc.refresh tag only in its module prefix.
			response_container.tag = "arena.refresh";

			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {

				if (http_status_code == 200) {
					
					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());

						MsgArenaRefreshResponse payload = new MsgArenaRefreshResponse();
						payload.Read (json, true);
						response_container.payload = payload;
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
				} else {

					JsonData json = null;
					
					try {
						json = JsonMapper.ToObject(http_response.getData());
					} catch (Exception e) {	
						_call_fail_callback ("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}

				_success_callback (response_container);
				
			} else {
				
				_call_fail_callback ("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Sends arena.battle with the serialized MsgArenaBattleRequest, using the same stream
		/// setup as the vfc request methods.
		/// </summary>
		public void arena_battle (MsgArenaBattleRequest request, 
			SuccessCallback success_callback,
			FailCallback fail_callback	
			)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TJSONProtocol.Factory tjsonprotocol_factory = new TJSONProtocol.Factory();
			
			MemoryStream memory_stream_in = new MemoryStream();
			MemoryStream memory_stream_out = new MemoryStream();
			
			TStreamTransport stream_transport = new TStreamTransport (memory_stream_in, memory_stream_out);
			TProtocol protocol = tjsonprotocol_factory.GetProtocol (stream_transport);
			
			// Writes the arena request as Thrift JSON into memory_stream_out.
			request.Write(protocol);

			// Rewound so the reader below returns the full serialized request instead of an empty
			// string.
			memory_stream_out.Position = 0;
			StreamReader reader = new StreamReader (memory_stream_out, Encoding.UTF8);
			string data = (string)reader.ReadToEnd();

			// Hands callback_arena_battle to _send as the handler for the arena.battle reply.
			_send("arena", "battle", data, new ResponseCallback(callback_arena_battle), false);
		}

	}
}
