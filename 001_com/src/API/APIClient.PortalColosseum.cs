/*
 * Sends portal, colosseum and chat requests through _send and turns each HTTP reply into a
 * ResponseContainer for the caller. Each request method first stores the caller's success and fail
 * delegates in shared fields. It then either serializes its Thrift request to a JSON string in
 * memory or sends null when it takes no request, and passes _send a domain, an action and its
 * paired callback_ method. Most paired callbacks build a provisional container tagged
 * "domain.action", parse a 200 body into the matching response type, read msg_code and message
 * from other 2xx bodies, and send parse errors and non-2xx codes to _call_fail_callback. The
 * delegates live in fields, so a callback uses whichever pair the latest request call stored.
 */
using System;
using System.IO;
using System.Text;

using LitJson;

using Thrift.Protocol;
using Thrift.Transport;

namespace API {
	public partial class APIClient {

		/// <summary>
		/// Serializes request into an in-memory Thrift transport and posts it as the portal/warfog
		/// action; callback_portal_warfog handles the reply.
		/// </summary>
		public void portal_warfog(
			MsgPortalWarfogRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			// The pair goes into shared fields rather than into _send, so the callback reads them
			// only when the reply arrives; calling another request method before then replaces
			// them.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			// Only the output stream is used: request.Write fills it, and the input stream is
			// never read in this method.
			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			// TJSONProtocol writes Thrift's JSON form, keyed by field id with type tags, not by
			// property names.
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			// Writing leaves the stream positioned at its end; rewinding to 0 lets ReadToEnd
			// return the whole body instead of an empty string.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			// The final argument is false here; colosseum_index is the only method in this file
			// that passes true.
			_send(
				"portal",
				"warfog",
				json,
				callback_portal_warfog,
				false);
		}

		/// <summary>
		/// Maps the reply to one of three outcomes: success with a typed payload on 200, success
		/// with msg_code and message on any other 2xx, or the fail callback.
		/// </summary>
		public void callback_portal_warfog(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			// app_code starts as a copy of the HTTP status and time as 0, and nothing later in
			// this method changes either.
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			// Stays null on every path except a 200 whose body parses and reads completely.
			resp.payload = null;
			// The tag names the domain and action, so a shared success or fail handler can tell
			// which request this reply belongs to.
			resp.tag = "portal.warfog";

			// A null success delegate sends even a 200 to the fail callback as "other"; a 404 or
			// 500 ends up there too, with no exception attached.
			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				// Only exactly 200 yields a payload; a 201 or 204 passes the outer check and falls
				// through to the error-body branch below.
				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					// Both the JSON parse and data.Read sit in this try, so a malformed body, or
					// one that Read rejects, is reported as "parse" and the success callback is
					// skipped.
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgPortalWarfogResponse data =
							new MsgPortalWarfogResponse() ;
						data.Read(json_data , true);

						// Assigned only after Read returns, so a response object that failed
						// partway never reaches the caller.
						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						// Returning here keeps the success callback below from also running for a
						// reply that was already reported as failed.
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					// Only the parse is guarded; the body is then indexed as an object holding
					// msg_code and message.
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					// Both values are cast to string while payload stays null, so in this branch
					// the caller sees the server's code and text rather than a typed response.
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				// The exception is null because no parse was attempted; the "other" kind separates
				// this case from "parse" failures.
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Follows the same serialize-and-send steps as portal_warfog for the tradeinfo action; the
		/// reply is read as MsgPortalTradeinfoResponse.
		/// </summary>
		public void portal_tradeinfo(
			MsgPortalTradeinfoRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			// These fields are overwritten here, so if a portal_warfog reply is still pending it
			// reports through this pair.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			// Rewinding is needed here too, for the same reason as in portal_warfog: otherwise the
			// body read back would be empty.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"portal",
				"tradeinfo",
				json,
				callback_portal_tradeinfo,
				false);
		}

		/// <summary>
		/// Handles the tradeinfo reply with the same three outcomes; only the tag and the response
		/// type differ from callback_portal_warfog.
		/// </summary>
		public void callback_portal_tradeinfo(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "portal.tradeinfo";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				// A 200 gives a MsgPortalTradeinfoResponse payload; for example, a 202 skips it
				// and reads msg_code and message instead.
				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgPortalTradeinfoResponse data =
							new MsgPortalTradeinfoResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					// The error branch still counts as success for the caller, because the status
					// was in the 2xx range.
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the trade action; its reply is handled by callback_portal_trade, which reads
		/// MsgPortalTradeResponse.
		/// </summary>
		public void portal_trade(
			MsgPortalTradeRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			// Whatever fields request holds at this moment are what the server receives; the JSON
			// string is built once here and not rebuilt later.
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"portal",
				"trade",
				json,
				callback_portal_trade,
				false);
		}

		/// <summary>
		/// Tags the container "portal.trade" so handlers shared across actions can tell this reply
		/// apart.
		/// </summary>
		public void callback_portal_trade(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "portal.trade";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					// A body that parses as JSON but fails MsgPortalTradeResponse.Read is still
					// reported with the "parse" kind.
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgPortalTradeResponse data =
							new MsgPortalTradeResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				// Any status below 200 or from 300 up ends here, as does any reply that arrives
				// when no success delegate is stored.
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the tradereceive action; callback_portal_tradereceive reads the reply as
		/// MsgPortalTradereceiveResponse.
		/// </summary>
		public void portal_tradereceive(
			MsgPortalTradereceiveRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"portal",
				"tradereceive",
				json,
				callback_portal_tradereceive,
				false);
		}

		/// <summary>
		/// The success callback receives this container with payload set only when the status is
		/// exactly 200.
		/// </summary>
		public void callback_portal_tradereceive(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "portal.tradereceive";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgPortalTradereceiveResponse data =
							new MsgPortalTradereceiveResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						// Without this return, the code would go on to call the success callback
						// with a null payload after the failure was already reported.
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Takes no request object, so nothing is serialized and null goes to _send as the body.
		/// </summary>
		public void portal_tradehistory(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			// One of four sends in this file with a null body; the others are colosseum_index,
			// colosseum_battledone and colosseum_retreat.
			_send(
				"portal",
				"tradehistory",
				null,
				callback_portal_tradehistory,
				false);
		}

		/// <summary>
		/// Although the request had no body, the reply is still parsed, here into
		/// MsgPortalTradehistoryResponse on a 200.
		/// </summary>
		public void callback_portal_tradehistory(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "portal.tradehistory";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgPortalTradehistoryResponse data =
							new MsgPortalTradehistoryResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					// These keys are read only on a non-200 2xx reply; a 200 body is never checked
					// for them.
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the treasure action with the serialized request; the reply is read as
		/// MsgPortalTreasureResponse.
		/// </summary>
		public void portal_treasure(
			MsgPortalTreasureRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"portal",
				"treasure",
				json,
				callback_portal_treasure,
				false);
		}

		/// <summary>
		/// The same status rules apply: exactly 200 gives a payload, any other 2xx gives error
		/// text, and everything else goes to the fail callback.
		/// </summary>
		public void callback_portal_treasure(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "portal.treasure";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgPortalTreasureResponse data =
							new MsgPortalTreasureResponse() ;
						data.Read(json_data , true);

						// resp is shared by both outcomes, so a "parse" failure after this point
						// still carries the tag and status set above.
						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the negoinfo action; callback_portal_negoinfo reads the reply as
		/// MsgPortalNegoinfoResponse.
		/// </summary>
		public void portal_negoinfo(
			MsgPortalNegoinfoRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"portal",
				"negoinfo",
				json,
				callback_portal_negoinfo,
				false);
		}

		/// <summary>
		/// Tagged "portal.negoinfo"; time stays 0 on every path through this method.
		/// </summary>
		public void callback_portal_negoinfo(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "portal.negoinfo";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgPortalNegoinfoResponse data =
							new MsgPortalNegoinfoResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the negotiate action; the reply is read as MsgPortalNegotiateResponse.
		/// </summary>
		public void portal_negotiate(
			MsgPortalNegotiateRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			// The request must be fully filled in before this call, because only what Write emits
			// at this moment goes into the JSON body.
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"portal",
				"negotiate",
				json,
				callback_portal_negotiate,
				false);
		}

		/// <summary>
		/// Handles the negotiate reply; both the success and the fail callback are the ones stored
		/// most recently by any request method.
		/// </summary>
		public void callback_portal_negotiate(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "portal.negotiate";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgPortalNegotiateResponse data =
							new MsgPortalNegotiateResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					// msg_code and message are copied from the body only in this branch; on a 200
					// they are never set here.
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the harvest action; callback_portal_harvest reads the reply as
		/// MsgPortalHarvestResponse.
		/// </summary>
		public void portal_harvest(
			MsgPortalHarvestRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"portal",
				"harvest",
				json,
				callback_portal_harvest,
				false);
		}

		/// <summary>
		/// Tagged "portal.harvest"; this is the last portal action in this file, and the colosseum
		/// and chat callbacks that follow use the same status rules.
		/// </summary>
		public void callback_portal_harvest(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "portal.harvest";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgPortalHarvestResponse data =
							new MsgPortalHarvestResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				// Reports non-2xx codes, and replies that arrive with no success delegate stored,
				// as "other" with a null exception.
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Takes no request object and sends a null body with the final _send argument set to true,
		/// unlike every other request method here.
		/// </summary>
		public void colosseum_index(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send(
				"colosseum",
				"index",
				null,
				callback_colosseum_index,
				true);
		}

		/// <summary>
		/// Handles the index reply; a 200 body is read as MsgColosseumIndexResponse even though
		/// nothing was sent as a body.
		/// </summary>
		public void callback_colosseum_index(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "colosseum.index";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				// Exactly 200 is needed for the payload path, as in the portal callbacks.
				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgColosseumIndexResponse data =
							new MsgColosseumIndexResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the enter action with the serialized request; the reply is read as
		/// MsgColosseumEnterResponse.
		/// </summary>
		public void colosseum_enter(
			MsgColosseumEnterRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"colosseum",
				"enter",
				json,
				callback_colosseum_enter,
				false);
		}

		/// <summary>
		/// Tagged "colosseum.enter", so handlers can tell it apart from the other colosseum
		/// actions, which share the colosseum domain.
		/// </summary>
		public void callback_colosseum_enter(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "colosseum.enter";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgColosseumEnterResponse data =
							new MsgColosseumEnterResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						// Reports any exception from parsing or Read; the success callback is
						// skipped for this reply.
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the choice action; callback_colosseum_choice reads the reply as
		/// MsgColosseumChoiceResponse.
		/// </summary>
		public void colosseum_choice(
			MsgColosseumChoiceRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"colosseum",
				"choice",
				json,
				callback_colosseum_choice,
				false);
		}

		/// <summary>
		/// As in the other callbacks, the container's app_code matches the HTTP status, and no
		/// server-side code replaces it.
		/// </summary>
		public void callback_colosseum_choice(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "colosseum.choice";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgColosseumChoiceResponse data =
							new MsgColosseumChoiceResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the battle action with the serialized request; the reply is read as
		/// MsgColosseumBattleResponse.
		/// </summary>
		public void colosseum_battle(
			MsgColosseumBattleRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"colosseum",
				"battle",
				json,
				callback_colosseum_battle,
				false);
		}

		/// <summary>
		/// Tagged "colosseum.battle"; for example, a 200 with a well-formed body yields
		/// http_status_code 200, app_code 200, time 0 and a filled payload.
		/// </summary>
		public void callback_colosseum_battle(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "colosseum.battle";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgColosseumBattleResponse data =
							new MsgColosseumBattleResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Takes no request object and sends a null body for the battledone action; the final _send
		/// argument is false.
		/// </summary>
		public void colosseum_battledone(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send(
				"colosseum",
				"battledone",
				null,
				callback_colosseum_battledone,
				false);
		}

		/// <summary>
		/// Parses a 200 reply into MsgColosseumBattledoneResponse even though the request had no
		/// body.
		/// </summary>
		public void callback_colosseum_battledone(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "colosseum.battledone";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgColosseumBattledoneResponse data =
							new MsgColosseumBattledoneResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Takes no request object; the retreat action is sent with a null body.
		/// </summary>
		public void colosseum_retreat(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send(
				"colosseum",
				"retreat",
				null,
				callback_colosseum_retreat,
				false);
		}

		/// <summary>
		/// Tagged "colosseum.retreat"; a 200 body is read as MsgColosseumRetreatResponse.
		/// </summary>
		public void callback_colosseum_retreat(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "colosseum.retreat";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgColosseumRetreatResponse data =
							new MsgColosseumRetreatResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the ranking action with the serialized request; the reply is read as
		/// MsgColosseumRankingResponse.
		/// </summary>
		public void colosseum_ranking(
			MsgColosseumRankingRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"colosseum",
				"ranking",
				json,
				callback_colosseum_ranking,
				false);
		}

		/// <summary>
		/// Follows the same three outcomes as the other callbacks; status 300 or above goes to the
		/// fail callback as "other".
		/// </summary>
		public void callback_colosseum_ranking(HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;

			// 仮レスポンス
			ResponseContainer resp = new ResponseContainer();
			resp.http_status_code = http_code;
			resp.time = 0;
			resp.app_code = http_code;
			resp.payload = null;
			resp.tag = "colosseum.ranking";

			if (http_code >= 200 &&
					http_code < 300 &&
					_success_callback != null) {

				if (http_code == 200) {	
					// 正常時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	

						MsgColosseumRankingResponse data =
							new MsgColosseumRankingResponse() ;
						data.Read(json_data , true);

						resp.payload = data;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
				}
				else {
					// エラー発生時
					JsonData json_data = null;
					try {
						json_data = JsonMapper.ToObject(http_response.getData());	
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, resp, e);
						return;
					}
					resp.msg_code = (string)json_data["msg_code"];
					resp.message = (string)json_data["message"];
				}

				// successコールバック
				_success_callback(resp);
			}
			else {
				_call_fail_callback("other", http_response, resp, null);
			}
		}

		/// <summary>
		/// Sends the join action in the chat domain with the serialized request; its reply takes a
		/// different path from the portal and colosseum replies.
		/// </summary>
		public void chat_join(
			MsgChatJoinRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(
				new MemoryStream(),
				new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(
				transport.OutputStream,
				Encoding.UTF8);
			string json = reader.ReadToEnd();

			_send(
				"chat",
				"join",
				json,
				callback_chat_join,
				false);
		}

		/// <summary>
		/// Unlike the other callbacks in this file, this one builds no container itself and reads
		/// no response type.
		/// </summary>
		public void callback_chat_join(HttpResponse http_response)
		{
			// Passes only the raw reply and the "chat.join" tag to _empty_callback, which then
			// handles the reply.
			_empty_callback(http_response , "chat.join");
		}

	}
}
