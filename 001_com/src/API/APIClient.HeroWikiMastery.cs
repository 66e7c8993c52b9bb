/*
 * Sends the hero-related server calls (equipment selling and refining, hero and equipment data,
 * wiki lists, entries and comments, and the master list and rewards) and turns each HTTP reply
 * into a ResponseContainer for the caller. Each public request method stores the caller's success
 * and fail delegates in the shared `_success_callback` and `_fail_callback` fields. It then
 * serializes the request object, if there is one, to a Thrift JSON string and passes that string
 * to `_send` together with the matching `callback_hero_*` method. When the reply arrives, that
 * callback reads the two stored delegates, so they must still hold the pair meant for that
 * request. Every callback shown follows the same status-code and parsing rules.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;
using Thrift.Protocol;
using Thrift.Transport;
using System.IO;
using FormatException = System.FormatException;
using LitJson;
using System.Security.Cryptography.X509Certificates;
using API;

namespace API
{
	public partial class APIClient
	{
		/// <summary>
		/// Starts the equipment-sell call by serializing the request with Thrift's JSON protocol
		/// into a string body, then handing it to `_send`. `callback_hero_sellequip` then handles
		/// the reply.
		/// </summary>
		public void hero_sellequip(MsgHeroSellequipRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// These two fields are shared by every call in this class, and the callback reads them
			// only when the reply arrives. A second request started before this reply comes back
			// replaces the delegates that this reply will then use.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			// The transport gets a fresh empty stream as its input side, and `memory_stream` as
			// its output side. Only the output is used here: `request.Write` fills it with the
			// JSON text.
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			// After writing, the stream position sits at the end of the data. Rewinding to 0 is
			// needed, because without it `ReadToEnd` would start at the end and return an empty
			// body.
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			// `body` holds the complete UTF-8 JSON text of the request. It is sent as-is to the
			// "hero"/"sellequip" endpoint.
			string body = stream_reader.ReadToEnd();

			// Passes the endpoint group and name, the body and this file's matching callback to
			// `_send`. The meaning of the last argument is decided inside `_send`.
			_send("hero", "sellequip", body, callback_hero_sellequip, false);
		}
			
		/// <summary>
		/// Turns the HTTP reply into a ResponseContainer tagged "hero.sellequip". Only a 200 with
		/// parseable JSON gets a typed payload. Any other 2xx passes `msg_code` and `message` to
		/// the success delegate with a null payload. Everything else goes to the fail delegate.
		/// </summary>
		public void callback_hero_sellequip(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			// `time` is always 0 here. `app_code` simply repeats the HTTP status, so callers can
			// read either field and see the same number.
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.sellequip";

			// The success path needs a status from 200 to 299 inclusive and a stored success
			// delegate. For example, 204 passes and 302 does not. A 200 that arrives with a null
			// `_success_callback` is reported through the fail delegate as "other".
			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				// Only exactly 200 is decoded into a MsgHeroSellequipResponse. Other 2xx codes
				// such as 201 are treated as message-only replies.
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroSellequipResponse response_payload = new MsgHeroSellequipResponse();
						// The body is first parsed into a LitJson tree, then copied into the typed
						// response by its own `Read` method. A failure in either step falls into
						// the catch below.
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						// A body that is not valid JSON, or that the response type cannot read, is
						// reported as "parse" with the exception attached. The container is passed
						// along too, so the fail delegate still sees the status and tag.
						_call_fail_callback("parse", http_response, response_container, e);
						// Returning here ensures the success delegate is never called after a
						// parse failure.
						return;
					}
				}
				else
				{
					// A non-200 2xx body is expected to be a JSON object. Only its `msg_code` and
					// `message` strings are used, and the payload stays null.
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					// These two reads sit outside the try block. Any exception they raise goes
					// straight to the code that called this callback, not to the fail delegate.
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				// Reached for any 2xx reply that parsed. For a 200 the container carries the typed
				// payload; for other 2xx codes it carries `msg_code` and `message`.
				_success_callback(response_container);
			}
			else
			{
				// Any non-2xx status, such as 404 or 500, and any reply with no success delegate
				// stored, ends here as "other". No exception is attached.
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// The refine-info call takes no request object, so nothing is serialized and `_send`
		/// receives a null body.
		/// </summary>
		public void hero_refineequipinfo(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;


			// The null body marks this endpoint as parameterless. The reply is handled by
			// `callback_hero_refineequipinfo`.
			_send("hero", "refineequipinfo", null, callback_hero_refineequipinfo, false);
		}
			
		/// <summary>
		/// Decodes a 200 reply into MsgHeroRefineequipinfoResponse under the tag
		/// "hero.refineequipinfo". Other status codes follow the same branches as the
		/// sell-equipment callback.
		/// </summary>
		public void callback_hero_refineequipinfo(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.refineequipinfo";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroRefineequipinfoResponse response_payload = new MsgHeroRefineequipinfoResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Serializes a MsgHeroRefineequipRequest to Thrift JSON in the same way as the sell call,
		/// and sends it to "hero"/"refineequip".
		/// </summary>
		public void hero_refineequip(MsgHeroRefineequipRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			// This rewind must stay between `Write` and the reader, or the request body would be
			// empty.
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "refineequip", body, callback_hero_refineequip, false);
		}
			
		/// <summary>
		/// Builds the "hero.refineequip" container. A 200 gets a MsgHeroRefineequipResponse
		/// payload. Other 2xx codes yield `msg_code` and `message` only, and the rest go to the
		/// fail delegate.
		/// </summary>
		public void callback_hero_refineequip(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.refineequip";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroRefineequipResponse response_payload = new MsgHeroRefineequipResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Sends a refine-cancel request, serialized to a JSON body, to "hero"/"refineequipcancel".
		/// It stores the delegates first, so they are in place before `_send` runs.
		/// </summary>
		public void hero_refineequipcancel(MsgHeroRefineequipcancelRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "refineequipcancel", body, callback_hero_refineequipcancel, false);
		}
			
		/// <summary>
		/// Handles the cancel reply under the tag "hero.refineequipcancel". It uses the same 200,
		/// other-2xx and failure split as the other callbacks here.
		/// </summary>
		public void callback_hero_refineequipcancel(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.refineequipcancel";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroRefineequipcancelResponse response_payload = new MsgHeroRefineequipcancelResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Sends a refine-accept request as a JSON body to "hero"/"refineequipaccept". It
		/// overwrites any delegates still stored from an earlier call.
		/// </summary>
		public void hero_refineequipaccept(MsgHeroRefineequipacceptRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "refineequipaccept", body, callback_hero_refineequipaccept, false);
		}
			
		/// <summary>
		/// Handles the accept reply. Only a 200 produces a MsgHeroRefineequipacceptResponse; a
		/// parse error returns early through the "parse" failure.
		/// </summary>
		public void callback_hero_refineequipaccept(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.refineequipaccept";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroRefineequipacceptResponse response_payload = new MsgHeroRefineequipacceptResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Requests hero data using a serialized MsgHeroDataRequest. The JSON text produced by the
		/// request's `Write` becomes the body for "hero"/"data".
		/// </summary>
		public void hero_data(MsgHeroDataRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "data", body, callback_hero_data, false);
		}
			
		/// <summary>
		/// Converts the "hero.data" reply. The payload is a MsgHeroDataResponse only when the
		/// status is exactly 200 and both the JSON parse and `Read` succeed.
		/// </summary>
		public void callback_hero_data(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.data";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroDataResponse response_payload = new MsgHeroDataResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Requests equipment data, following the same serialize, rewind, read and send sequence as
		/// the other calls that carry a body.
		/// </summary>
		public void hero_equipdata(MsgHeroEquipdataRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "equipdata", body, callback_hero_equipdata, false);
		}
			
		/// <summary>
		/// Handles "hero.equipdata" replies. A null success delegate sends even a 200 to the fail
		/// delegate as "other".
		/// </summary>
		public void callback_hero_equipdata(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.equipdata";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroEquipdataResponse response_payload = new MsgHeroEquipdataResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Fetches the wiki list with no request object, so `_send` gets a null body for
		/// "hero"/"wikilist".
		/// </summary>
		public void hero_wikilist(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;


			_send("hero", "wikilist", null, callback_hero_wikilist, false);
		}
			
		/// <summary>
		/// Decodes a 200 into MsgHeroWikilistResponse under the tag "hero.wikilist". Other 2xx
		/// codes are read for `msg_code` and `message`.
		/// </summary>
		public void callback_hero_wikilist(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.wikilist";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroWikilistResponse response_payload = new MsgHeroWikilistResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// A second parameterless wiki-list call. It goes to the separate "wikilist2" endpoint,
		/// with its own callback and response type.
		/// </summary>
		public void hero_wikilist2(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;


			_send("hero", "wikilist2", null, callback_hero_wikilist2, false);
		}
			
		/// <summary>
		/// Handles "hero.wikilist2" replies with a MsgHeroWikilist2Response payload on 200. The tag
		/// keeps these replies apart from "hero.wikilist" replies for any code that checks it.
		/// </summary>
		public void callback_hero_wikilist2(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.wikilist2";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroWikilist2Response response_payload = new MsgHeroWikilist2Response();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Sends a collection-reward request as a JSON body to "hero"/"wikicollectionreward".
		/// </summary>
		public void hero_wikicollectionreward(MsgHeroWikicollectionrewardRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "wikicollectionreward", body, callback_hero_wikicollectionreward, false);
		}
			
		/// <summary>
		/// Converts the reward reply. A 200 body that fails to parse as
		/// MsgHeroWikicollectionrewardResponse is reported as "parse", with the exception and this
		/// container.
		/// </summary>
		public void callback_hero_wikicollectionreward(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.wikicollectionreward";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroWikicollectionrewardResponse response_payload = new MsgHeroWikicollectionrewardResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Requests a single wiki entry by sending the serialized MsgHeroWikisingleRequest to
		/// "hero"/"wikisingle".
		/// </summary>
		public void hero_wikisingle(MsgHeroWikisingleRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "wikisingle", body, callback_hero_wikisingle, false);
		}
			
		/// <summary>
		/// Handles "hero.wikisingle" replies with the shared status rules. Statuses from 200 to 299
		/// need a stored success delegate, and everything else fails as "other".
		/// </summary>
		public void callback_hero_wikisingle(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.wikisingle";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroWikisingleResponse response_payload = new MsgHeroWikisingleResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Posts a comment. The request object is written to JSON and sent to "hero"/"comment".
		/// </summary>
		public void hero_comment(MsgHeroCommentRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "comment", body, callback_hero_comment, false);
		}
			
		/// <summary>
		/// Builds the "hero.comment" container. A 200 carries a MsgHeroCommentResponse; a 2xx like
		/// 202 carries only `msg_code` and `message`.
		/// </summary>
		public void callback_hero_comment(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.comment";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroCommentResponse response_payload = new MsgHeroCommentResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Sends a like-comment request as a JSON body to "hero"/"likecomment".
		/// </summary>
		public void hero_likecomment(MsgHeroLikecommentRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "likecomment", body, callback_hero_likecomment, false);
		}
			
		/// <summary>
		/// Handles the like reply. Because the delegates are shared fields, the success or fail
		/// delegate called here is whichever pair was stored last before the reply arrived.
		/// </summary>
		public void callback_hero_likecomment(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.likecomment";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroLikecommentResponse response_payload = new MsgHeroLikecommentResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Requests one page of comments, sending the serialized MsgHeroCommentpageRequest to
		/// "hero"/"commentpage".
		/// </summary>
		public void hero_commentpage(MsgHeroCommentpageRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "commentpage", body, callback_hero_commentpage, false);
		}
			
		/// <summary>
		/// Converts "hero.commentpage" replies. Only exactly 200 yields a typed
		/// MsgHeroCommentpageResponse payload.
		/// </summary>
		public void callback_hero_commentpage(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.commentpage";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroCommentpageResponse response_payload = new MsgHeroCommentpageResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Fetches the master list with no request body, the same way as the other parameterless
		/// calls here.
		/// </summary>
		public void hero_masterlist(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;


			_send("hero", "masterlist", null, callback_hero_masterlist, false);
		}
			
		/// <summary>
		/// Handles "hero.masterlist" replies. A 200 gets a MsgHeroMasterlistResponse, a malformed
		/// body fails as "parse", and a non-2xx status fails as "other".
		/// </summary>
		public void callback_hero_masterlist(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.masterlist";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroMasterlistResponse response_payload = new MsgHeroMasterlistResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Requests a single master entry by serializing MsgHeroMastersingleRequest into the body
		/// for "hero"/"mastersingle".
		/// </summary>
		public void hero_mastersingle(MsgHeroMastersingleRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			_send("hero", "mastersingle", body, callback_hero_mastersingle, false);
		}
			
		/// <summary>
		/// Handles "hero.mastersingle" replies. `app_code` and `http_status_code` both hold the
		/// HTTP status, and `time` stays 0.
		/// </summary>
		public void callback_hero_mastersingle(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = status_code;
			response_container.time = 0;
			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "hero.mastersingle";

			if (status_code > 199 && status_code < 300 && _success_callback != null)
			{
				if (status_code == 200)
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
						MsgHeroMastersingleResponse response_payload = new MsgHeroMastersingleResponse();
						response_payload.Read(json, true);
						response_container.payload = response_payload;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try {
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}

		}
		/// <summary>
		/// Claims a master reward. It stores the delegates, serializes MsgHeroMasterrewardRequest
		/// to Thrift JSON, and sends it to "hero"/"masterreward".
		/// </summary>
		public void hero_masterreward(MsgHeroMasterrewardRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			MemoryStream memory_stream = new MemoryStream();
			TStreamTransport stream_transport = new TStreamTransport(new MemoryStream(), memory_stream);
			TJSONProtocol json_protocol = new TJSONProtocol(stream_transport);
			request.Write(json_protocol);
			// This rewind is what lets the reader below return the written JSON instead of an
			// empty string.
			stream_transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(stream_transport.OutputStream, Encoding.UTF8);
			string body = stream_reader.ReadToEnd();

			// Registers `callback_hero_masterreward` as the handler, so that method receives the
			// reply and uses the delegates stored just above.
			_send("hero", "masterreward", body, callback_hero_masterreward, false);
		}
			
	}
}
