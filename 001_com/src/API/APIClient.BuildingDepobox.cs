/*
 * Sends one game-server call per public method and turns the HTTP reply into a ResponseContainer
 * for the caller. Each request method first stores the caller's success and failure delegates in
 * the shared _success_callback and _fail_callback fields. It then serializes its Thrift request
 * struct to a JSON string, or passes null when there is no request, and hands it to _send with a
 * module name, an action name and the matching callback_ method. When the reply arrives, that
 * callback checks the status code, parses the body with LitJson and reports through whichever
 * delegates the fields hold at that moment. Only one call should be in flight at a time, because a
 * newer call overwrites the stored delegates.
 */
using System;
using System.IO;
using Thrift;
using Thrift.Collections;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;
namespace API
{
	public partial class APIClient
	{
		//◇·····················
		//◆auth->accountinfodp
		//·····················
		public void auth_accountinfodp(MsgAuthAccountinfodpRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// The delegates go into instance fields rather than travelling with the request, so
			// the response handler picks them up from here. If another API method runs before this
			// reply comes back, its delegates replace these and receive this reply as well.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			// Two fresh in-memory streams back the transport; the request writes only to the
			// output side, and the input stream is never read.
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			// The Thrift struct writes itself as TJSONProtocol output into transport.OutputStream,
			// which leaves the stream position at the end of the written bytes.
			request.Write(protocol);
			// Rewinding is required: without it the reader below would start at the end of the
			// stream and ReadToEnd would return nothing.
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			// The whole JSON encoding of the request becomes the string payload that _send
			// receives.
			string serialized = stream_reader.ReadToEnd();
			
			// The module and action names select the server endpoint, and
			// callback_auth_accountinfodp is registered to handle the reply; every call in this
			// file passes false as the last argument.
			_send("auth", "accountinfodp", serialized, new ResponseCallback(callback_auth_accountinfodp), false);
		}

		public void callback_auth_accountinfodp(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			// A new container is built for each reply, so nothing from an earlier response carries
			// over into this one.
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			// time stays 0 on every path through this handler, and app_code simply mirrors the
			// HTTP status.
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			// The tag has the form module.action, so one shared success or fail handler can tell
			// which call produced the container.
			response.tag = "auth.accountinfodp";
			// The bounds admit exactly 200 through 299. A 2xx reply with no success delegate
			// stored also falls through to the "other" failure branch, just like a 404 or a 500
			// would.
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				// Only an exact 200 is decoded into the typed response payload; other 2xx codes
				// take the lighter branch that reads just the message fields.
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						// getData returns the body that LitJson parses into a JsonData tree;
						// malformed JSON throws and is caught below.
						data = JsonMapper.ToObject (http_response.getData ());
						MsgAuthAccountinfodpResponse res = new MsgAuthAccountinfodpResponse();
						// The typed response object fills its own fields from the JsonData tree;
						// anything it throws while reading is also treated as a parse failure.
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						// On a parse failure, payload remains null and the caught exception goes
						// to the fail path tagged "parse"; returning here keeps the success
						// delegate from also being called.
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					// For example, a 201 reply lands here: its body is still parsed as JSON, but
					// no typed payload is built, so payload stays null.
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					// Both keys are read straight from the parsed body and cast to string, and
					// only the parse step above is inside the try.
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				// Reached on a 200 with the payload filled in, or on another 2xx code with
				// msg_code and message set.
				_success_callback (response);
			}
			else
			{
				// Covers every status outside 200 to 299 and the case where no success delegate is
				// stored; no exception is passed on this path.
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		/// <summary>
		/// Follows the same store-delegates, serialize, send sequence as the other request methods,
		/// but its reply goes to a different style of handler.
		/// </summary>
		public void auth_review(MsgAuthReviewRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			// The request struct is written as Thrift JSON into the output memory stream before
			// that stream is rewound and read back.
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string serialized = stream_reader.ReadToEnd();
			
			// The reply for this endpoint is routed to callback_auth_review, which hands it to the
			// shared handler instead of decoding it here.
			_send("auth", "review", serialized, new ResponseCallback(callback_auth_review), false);
		}

		public void callback_auth_review(HttpResponse http_response)
		{
			// Unlike the other handlers here, no typed response is built in this file; the shared
			// _empty_callback receives the raw response together with the "auth.review" tag.
			_empty_callback(http_response, "auth.review");
		}

		// building develop
		public void building_develop(MsgBuildingDevelopRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// As with every call in this file, these assignments overwrite whatever delegates an
			// earlier, still-pending call had stored.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			// The same rewind-then-read sequence as above turns the written request into the JSON
			// text that _send receives.
			string serialized = stream_reader.ReadToEnd();
			
			_send("building", "develop", serialized, new ResponseCallback(callback_building_develop), false);
		}

		/// <summary>
		/// Handles the reply in the same way as callback_auth_accountinfodp; only the tag and the
		/// MsgBuildingDevelopResponse payload type differ.
		/// </summary>
		public void callback_building_develop(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			response.tag = "building.develop";
			// 200 to 299 with a success delegate stored goes down the success path; everything
			// else fails with "other".
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgBuildingDevelopResponse res = new MsgBuildingDevelopResponse();
						// The typed payload is read only for status 200; a body that cannot be
						// read this way ends in a "parse" failure with payload left null.
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					// Reached for 2xx codes other than 200, where only msg_code and message are
					// copied from the body.
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// tavern data response
		public void building_tavern(SuccessCallback success_callback, FailCallback fail_callback)
		{
			// This call takes no request object, so no serialization happens and the delegates are
			// the only state set before sending.
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			// A null payload is passed to _send, and the reply goes to callback_building_tavern.
			_send("building", "tavern", null, new ResponseCallback(callback_building_tavern), false);
		}

		public void callback_building_tavern(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			response.tag = "building.tavern";
			// For example, 200 fills the payload with MsgBuildingTavernResponse, 204 fills only
			// msg_code and message, and 400 goes straight to the "other" failure.
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgBuildingTavernResponse res = new MsgBuildingTavernResponse();
						// A failure inside Read is caught by the same handler as a JSON syntax
						// error, so both are reported as "parse".
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// building_knighthall
		public void building_knighthall(SuccessCallback success_callback, FailCallback fail_callback)
		{
			// No request struct here either; the delegates are stored and the call is sent with a
			// null payload.
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			_send("building", "knighthall", null, new ResponseCallback(callback_building_knighthall), false);
		}

		public void callback_building_knighthall(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			// The tag "building.knighthall" identifies this reply to the shared success and fail
			// handlers.
			response.tag = "building.knighthall";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						// MsgBuildingKnighthallResponse is built only after the body has parsed as
						// JSON, and it is attached only if its Read completes.
						MsgBuildingKnighthallResponse res = new MsgBuildingKnighthallResponse();
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				// By the time the success delegate runs, either payload or the msg_code and
				// message fields have been filled, depending on whether the status was exactly
				// 200.
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// building_info
		public void building_info(MsgBuildingInfoRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// The request object is required here; its fields are written out through Thrift
			// before anything is sent.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string serialized = stream_reader.ReadToEnd();
			
			// The serialized request goes to the building module's info action, with
			// callback_building_info registered for the reply.
			_send("building", "info", serialized, new ResponseCallback(callback_building_info), false);
		}

		public void callback_building_info(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			// The tag mirrors the module and action names passed to _send above.
			response.tag = "building.info";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgBuildingInfoResponse res = new MsgBuildingInfoResponse();
						// An exact 200 decodes into MsgBuildingInfoResponse; a 2xx reply that is
						// not 200 never reaches this line.
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// building_lordinfo
		public void building_lordinfo(SuccessCallback success_callback, FailCallback fail_callback)
		{
			// A parameterless call: only the delegates are stored, and the request body is null.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send("building", "lordinfo", null, new ResponseCallback(callback_building_lordinfo), false);
		}

		public void callback_building_lordinfo(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			// The container starts with status, app_code and tag set and the payload null, and it
			// is filled only on the paths below.
			response.tag = "building.lordinfo";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						// The typed lordinfo response is filled from the parsed tree and becomes
						// the payload only if the whole try block succeeds.
						MsgBuildingLordinfoResponse res = new MsgBuildingLordinfoResponse();
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// building_roulettelist
		public void building_roulettelist(SuccessCallback success_callback, FailCallback fail_callback)
		{
			// The roulette list is fetched without a request body; only the delegates are
			// recorded.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send("building", "roulettelist", null, new ResponseCallback(callback_building_roulettelist), false);
		}

		public void callback_building_roulettelist(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			// This tag separates the list reply from the building.roulette reply further down,
			// which uses a different response type.
			response.tag = "building.roulettelist";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgBuildingRoulettelistResponse res = new MsgBuildingRoulettelistResponse();
						// Read populates MsgBuildingRoulettelistResponse; if it throws, the
						// payload stays null and the fail path gets "parse".
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// building_roulette
		public void building_roulette(MsgBuildingRouletteRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// Unlike building_roulettelist, this call serializes a request struct before sending.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string serialized = stream_reader.ReadToEnd();
			
			// The JSON string produced from MsgBuildingRouletteRequest travels as the payload for
			// the building module's roulette action.
			_send("building", "roulette", serialized, new ResponseCallback(callback_building_roulette), false);
		}

		public void callback_building_roulette(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			response.tag = "building.roulette";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgBuildingRouletteResponse res = new MsgBuildingRouletteResponse();
						res.Read(data, true);
						// The payload is assigned only after Read returns, so a partly read
						// response is never handed to the success delegate.
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// building_harvest
		public void building_harvest(MsgBuildingHarvestRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// The delegates are stored first, so they are already in place whenever
			// callback_building_harvest runs.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string serialized = stream_reader.ReadToEnd();
			
			// The reply for the harvest action is dispatched to callback_building_harvest.
			_send("building", "harvest", serialized, new ResponseCallback(callback_building_harvest), false);
		}

		public void callback_building_harvest(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			response.tag = "building.harvest";
			// The range check and the null check on the success delegate are combined, so a
			// missing success delegate sends even a 200 to the "other" failure.
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgBuildingHarvestResponse res = new MsgBuildingHarvestResponse();
						// MsgBuildingHarvestResponse fills itself from the parsed JSON tree for
						// status 200 only.
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// building_repair
		public void building_repair(MsgBuildingRepairRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// The repair request is serialized in the same way as the other request-taking calls
			// before it is sent.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string serialized = stream_reader.ReadToEnd();
			
			_send("building", "repair", serialized, new ResponseCallback(callback_building_repair), false);
		}

		public void callback_building_repair(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			// The tag "building.repair" goes into the container on every path, including both
			// kinds of failure.
			response.tag = "building.repair";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgBuildingRepairResponse res = new MsgBuildingRepairResponse();
						// A Read failure here reports "parse" and returns early, so the success
						// delegate is not called.
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// depobox view
		public void depobox_list(SuccessCallback success_callback, FailCallback fail_callback)
		{
			// The depobox list needs no request body, so only the delegates are set before a null
			// payload is sent.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send("depobox", "list", null, new ResponseCallback(callback_depobox_list), false);
		}

		public void callback_depobox_list(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			// Depobox replies carry tags starting with "depobox.", following the module name
			// passed to _send.
			response.tag = "depobox.list";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgDepoboxListResponse res = new MsgDepoboxListResponse();
						// MsgDepoboxListResponse becomes the payload only for an exact 200 whose
						// body parses and reads without error.
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// depobox receive
		public void depobox_receive(MsgDepoboxReceiveRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// Receiving a single depobox entry takes a request struct, which is serialized below.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string serialized = stream_reader.ReadToEnd();
			
			// The serialized MsgDepoboxReceiveRequest goes to the depobox module's receive action.
			_send("depobox", "receive", serialized, new ResponseCallback(callback_depobox_receive), false);
		}

		public void callback_depobox_receive(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			response.tag = "depobox.receive";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgDepoboxReceiveResponse res = new MsgDepoboxReceiveResponse();
						// The typed receive response is read from the parsed JSON and stored as
						// the payload.
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// depobox receiveall
		public void depobox_receiveall(SuccessCallback success_callback, FailCallback fail_callback)
		{
			// Receiving everything takes no request struct, so the payload sent is null.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send("depobox", "receiveall", null, new ResponseCallback(callback_depobox_receiveall), false);
		}

		public void callback_depobox_receiveall(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			// This tag separates receiveall replies from single receive replies in the shared
			// handlers.
			response.tag = "depobox.receiveall";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgDepoboxReceiveallResponse res = new MsgDepoboxReceiveallResponse();
						// MsgDepoboxReceiveallResponse is filled for status 200; a 2xx reply that
						// is not 200 carries only msg_code and message.
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// depobox_delete
		public void depobox_delete(MsgDepoboxDeleteRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// Deleting a depobox entry needs a request struct, serialized to JSON before the call.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string serialized = stream_reader.ReadToEnd();
			
			// The reply for the delete action goes to callback_depobox_delete.
			_send("depobox", "delete", serialized, new ResponseCallback(callback_depobox_delete), false);
		}

		public void callback_depobox_delete(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			response.tag = "depobox.delete";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgDepoboxDeleteResponse res = new MsgDepoboxDeleteResponse();
						res.Read(data, true);
						// On success the payload holds MsgDepoboxDeleteResponse; any exception
						// from parsing or reading leaves it null and ends in a "parse" failure.
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// hero index data response
		public void hero_index(MsgHeroIndexRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// The hero index call serializes MsgHeroIndexRequest; its delegates replace those of
			// any pending call.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string serialized = stream_reader.ReadToEnd();
			
			// The hero module and its index action are addressed here, with callback_hero_index
			// handling the reply.
			_send("hero", "index", serialized, new ResponseCallback(callback_hero_index), false);
		}

		public void callback_hero_index(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			response.tag = "hero.index";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgHeroIndexResponse res = new MsgHeroIndexResponse();
						res.Read(data, true);
						// For status 200 the payload is the typed hero index response; callers
						// should check the tag before casting it.
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// hero pick data response
		public void hero_pick(MsgHeroPickRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// The pick request follows the same store, serialize, rewind, read and send sequence.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string serialized = stream_reader.ReadToEnd();
			
			// The JSON form of MsgHeroPickRequest is sent to the hero module's pick action.
			_send("hero", "pick", serialized, new ResponseCallback(callback_hero_pick), false);
		}

		public void callback_hero_pick(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			ResponseContainer response = new ResponseContainer();
			response.http_status_code = http_status_code;
			response.time = 0;
			response.app_code = http_status_code;
			response.payload = null;
			response.tag = "hero.pick";
			if (http_status_code > 199 && http_status_code < 300 && _success_callback != null)
			{
				if (http_status_code == 200)
				{
					JsonData data = null;
					try 
					{
						data = JsonMapper.ToObject (http_response.getData ());
						MsgHeroPickResponse res = new MsgHeroPickResponse();
						// MsgHeroPickResponse reads from the parsed tree; any exception it throws
						// ends in a "parse" failure.
						res.Read(data, true);
						response.payload = res;
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
				}
				else
				{
					JsonData data = null;
					try {
						data = JsonMapper.ToObject(http_response.getData ());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response, e);
						return;
					}
					response.msg_code = (string)data["msg_code"];
					response.message = (string)data["message"];
				}
				_success_callback (response);
			}
			else
			{
				// Reached for statuses outside 200 to 299, or when no success delegate was stored.
				_call_fail_callback("other", http_response, response, null);
			}
		}
		
		// hero_select
		public void hero_select(MsgHeroSelectRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// The hero select call stores its delegates in the shared fields like every other call
			// here, then serializes its request.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader stream_reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string serialized = stream_reader.ReadToEnd();
			
			// The serialized select request is sent with callback_hero_select registered as the
			// reply handler.
			_send("hero", "select", serialized, new ResponseCallback(callback_hero_select), false);
		}
	}
}
