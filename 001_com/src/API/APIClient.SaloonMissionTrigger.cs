/*
 * Client calls for the saloon, mission, ticket, package and trigger endpoints, written as pairs of
 * a request method and a response handler. A request method stores the caller's success and fail
 * callbacks in the shared fields _success_callback and _fail_callback. It serializes a Thrift
 * request object to JSON text, or passes null when it takes no request, and hands the controller
 * name, action name, body and its own handler to _send. The handler wraps the HttpResponse in a
 * ResponseContainer tagged "controller.action". Any 2xx status goes to the success callback, with
 * a 200 body parsed into the endpoint's typed response and any other 2xx body read for msg_code
 * and message; JSON failures go to the fail path as "parse" and non-2xx statuses as "other". All
 * endpoints share the two callback fields and each request overwrites them, so a handler reports
 * to whichever callbacks were stored most recently when it runs.
 */
using System;
using LitJson;
using System.IO;
using System.Text;

using Thrift.Protocol;
using Thrift.Transport;


namespace API
{
	public partial class APIClient
	{
		/// <summary>
		/// Handles the saloon.index reply and sets the pattern every handler in this class repeats.
		/// For example, status 200 with valid JSON gives a typed payload and calls the success
		/// callback. Status 204 calls the success callback with msg_code and message and a null
		/// payload. Status 404 calls the fail callback as "other".
		/// </summary>
		public void callback_saloon_index(HttpResponse http_response)
		{
			// The HTTP status alone picks the branch below; the body is not inspected until the
			// status has been classified.
			int http_status_code = http_response.StatusCode;
			
			// A fresh container is built for each response, so nothing from an earlier reply leaks
			// in. time stays 0 here and payload stays null unless a 200 body parses.
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			// The tag is the only field that tells a shared success or fail callback which
			// endpoint produced this container, because every handler calls the same two fields.
			container.tag                = "saloon.index";

			// The bounds admit 200 through 299 inclusive, so 199 and 300 both fall to the else
			// branch. If no success callback is stored, even a 200 goes to the fail path as
			// "other" with no exception.
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					// Declared before the try so the parse and the typed Read share one guarded
					// block.
					JsonData json_data = null;
					
					try {
						// Both the LitJson parse and payload.Read below run inside the same try,
						// so a malformed body and a body that does not fit the response type both
						// end in the "parse" failure.
						json_data = JsonMapper.ToObject(http_response.getData());
						
						MsgSaloonIndexResponse payload = new MsgSaloonIndexResponse();
						// The payload is attached to the container only after Read returns, so a
						// throw here leaves container.payload null when the fail callback sees it.
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						// Reports "parse" with the caught exception; the return keeps the success
						// callback from also firing for this response.
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					// This branch covers 2xx statuses other than 200, such as 201 or 204, whose
					// bodies are read as an application error object rather than a typed response.
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						// A body that is not valid JSON on this branch is also reported as
						// "parse", with the same container, so the tag and status still reach the
						// fail callback.
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					// Both fields are read as strings from the parsed object. The payload stays
					// null, so a success callback sees app_code equal to the status, for example
					// 201, plus these two messages.
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				// Reached for 200 and for every other 2xx status, so the success callback must
				// check app_code or a null payload to tell a typed result from an application
				// error.
				this._success_callback(container);
			
			// 失敗
			} else {
				// Non-2xx statuses, and a missing success callback, end here with a null
				// exception, so the fail callback can tell this case from "parse" by the first
				// argument.
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Starts saloon.start with a serialized request body; the callbacks are stored first
		/// because the handler reads the fields, not these parameters.
		/// </summary>
		public void saloon_start(MsgSaloonStartRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// This overwrites any callbacks left by an earlier request that has not yet replied,
			// since all endpoints share these two fields.
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// Two in-memory streams back the Thrift transport; only OutputStream is read back
			// here, as the JSON text to send.
			TStreamTransport transport = new TStreamTransport(new MemoryStream(),new MemoryStream());
 			// TJSONProtocol writes the request in Thrift's JSON encoding into the transport's
 			// output stream.
 			TJSONProtocol proto = new TJSONProtocol(transport);
			
			// リクエスト
			request.Write(proto);
			
			// Writing leaves the stream positioned at its end, so without this rewind ReadToEnd
			// would return an empty string and an empty body would be sent.
			transport.OutputStream.Position = 0;
			// The reader decodes the bytes the protocol wrote as UTF-8 into one string.
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string str = reader.ReadToEnd();

			// The last argument is false here and for every endpoint in this class except
			// package.index, which passes true.
			this._send("saloon", "start", str, new ResponseCallback(this.callback_saloon_start), false);
		}
		
		/// <summary>
		/// Handles the saloon.start reply through the same status branches as
		/// callback_saloon_index, producing MsgSaloonStartResponse on a 200.
		/// </summary>
		public void callback_saloon_start(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			// The tag must match the controller and action passed to _send in saloon_start for
			// callers that switch on it.
			container.tag                = "saloon.start";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// The typed response is created only on a 200; other 2xx statuses never
						// construct it.
						MsgSaloonStartResponse payload = new MsgSaloonStartResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						// A failure in either the parse or the Read lands here, reported as
						// "parse".
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				// For a 2xx other than 200, this passes the container with msg_code and message
				// set and payload still null.
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends saloon.instantcomplete with its request object serialized the same way as in
		/// saloon_start.
		/// </summary>
		public void saloon_instantcomplete(MsgSaloonInstantcompleteRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(),new MemoryStream());
 			TJSONProtocol proto = new TJSONProtocol(transport);
			
			// リクエスト
			request.Write(proto);
			
			// Rewind before reading; otherwise the body would be empty.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string str = reader.ReadToEnd();

			// The handler passed here is the one whose tag and response type match
			// "saloon"/"instantcomplete".
			this._send("saloon", "instantcomplete", str, new ResponseCallback(this.callback_saloon_instantcomplete), false);
		}
		
		/// <summary>
		/// Handles the saloon.instantcomplete reply; a 200 body is read into
		/// MsgSaloonInstantcompleteResponse.
		/// </summary>
		public void callback_saloon_instantcomplete(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			// The tag names this endpoint for the shared callbacks.
			container.tag                = "saloon.instantcomplete";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Only built on status 200; a parse or Read failure skips the assignment
						// below.
						MsgSaloonInstantcompleteResponse payload = new MsgSaloonInstantcompleteResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				// A non-2xx status or no stored success callback reports "other" with a null
				// exception.
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Requests saloon.mileagereward, which takes no request object, so nothing is serialized.
		/// </summary>
		public void saloon_mileagereward(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// A null body is handed to _send for this endpoint, unlike the serialized bodies of
			// saloon_start and saloon_instantcomplete.
			this._send("saloon", "mileagereward", null, new ResponseCallback(this.callback_saloon_mileagereward), false);
		}
		
		/// <summary>
		/// Handles the saloon.mileagereward reply; a 200 body becomes
		/// MsgSaloonMileagerewardResponse.
		/// </summary>
		public void callback_saloon_mileagereward(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			// The container carries this tag into both the success and the fail callback.
			container.tag                = "saloon.mileagereward";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Created only for status 200, inside the guarded block.
						MsgSaloonMileagerewardResponse payload = new MsgSaloonMileagerewardResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					// For non-200 2xx replies, these error fields are what the caller gets instead
					// of a payload.
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Requests mission.index with no body; the callbacks stored here receive the reply unless
		/// a later request overwrites them first.
		/// </summary>
		public void mission_index(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// A null body goes to _send for this action.
			this._send("mission", "index", null, new ResponseCallback(this.callback_mission_index), false);
		}
		
		/// <summary>
		/// Handles the mission.index reply; a 200 body becomes MsgMissionIndexResponse.
		/// </summary>
		public void callback_mission_index(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			// The tag uses the same "controller.action" form as every handler in this class.
			container.tag                = "mission.index";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// The typed result exists only on a 200 that parses and reads without
						// throwing.
						MsgMissionIndexResponse payload = new MsgMissionIndexResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				// This path also covers a 200 that arrives with no success callback stored.
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends mission.start with a serialized MsgMissionStartRequest body.
		/// </summary>
		public void mission_start(MsgMissionStartRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(),new MemoryStream());
 			TJSONProtocol proto = new TJSONProtocol(transport);
			
			// リクエスト
			request.Write(proto);
			
			// Without this rewind, the reader would start at the end of the written JSON and
			// produce an empty string.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string str = reader.ReadToEnd();

			// The serialized JSON text is passed as the body, with false as the final argument.
			this._send("mission", "start", str, new ResponseCallback(this.callback_mission_start), false);
		}
		
		/// <summary>
		/// Handles the mission.start reply; a 200 body becomes MsgMissionStartResponse.
		/// </summary>
		public void callback_mission_start(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			// The tag matches the "mission"/"start" pair sent above.
			container.tag                = "mission.start";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// A throw from Read leaves container.payload null and routes to "parse".
						MsgMissionStartResponse payload = new MsgMissionStartResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				// Fires for any 2xx that got past both parse steps.
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Requests mission.questindex without a request object.
		/// </summary>
		public void mission_questindex(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// The body argument is null for this action.
			this._send("mission", "questindex", null, new ResponseCallback(this.callback_mission_questindex), false);
		}
		
		/// <summary>
		/// Handles the mission.questindex reply; a 200 body becomes MsgMissionQuestindexResponse.
		/// </summary>
		public void callback_mission_questindex(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			// Callers switching on the tag see "mission.questindex" here.
			container.tag                = "mission.questindex";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Built only for status 200.
						MsgMissionQuestindexResponse payload = new MsgMissionQuestindexResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Requests mission.questaccept with no body; nothing identifies the quest in this call
		/// itself.
		/// </summary>
		public void mission_questaccept(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// The body argument is null for this action.
			this._send("mission", "questaccept", null, new ResponseCallback(this.callback_mission_questaccept), false);
		}
		
		/// <summary>
		/// Handles the mission.questaccept reply; a 200 body becomes MsgMissionQuestacceptResponse.
		/// </summary>
		public void callback_mission_questaccept(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "mission.questaccept";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Only reached on a 200; the catch below reports both parse and Read
						// errors.
						MsgMissionQuestacceptResponse payload = new MsgMissionQuestacceptResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					// An application error on a non-200 2xx fills these fields and leaves the
					// payload null.
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Requests mission.questdecline with no body.
		/// </summary>
		public void mission_questdecline(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// The body argument is null for this action.
			this._send("mission", "questdecline", null, new ResponseCallback(this.callback_mission_questdecline), false);
		}
		
		/// <summary>
		/// Handles the mission.questdecline reply; a 200 body becomes
		/// MsgMissionQuestdeclineResponse.
		/// </summary>
		public void callback_mission_questdecline(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "mission.questdecline";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Built only when the status is exactly 200.
						MsgMissionQuestdeclineResponse payload = new MsgMissionQuestdeclineResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				// A non-2xx status reaches the fail callback as "other" with no exception
				// attached.
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Requests mission.questcomplete with no body.
		/// </summary>
		public void mission_questcomplete(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// The body argument is null for this action.
			this._send("mission", "questcomplete", null, new ResponseCallback(this.callback_mission_questcomplete), false);
		}
		
		/// <summary>
		/// Handles the mission.questcomplete reply; a 200 body becomes
		/// MsgMissionQuestcompleteResponse.
		/// </summary>
		public void callback_mission_questcomplete(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "mission.questcomplete";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Created inside the try so a Read failure becomes a "parse" failure.
						MsgMissionQuestcompleteResponse payload = new MsgMissionQuestcompleteResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends mission.questbuildinginvader, one of the mission calls that serializes a request
		/// object.
		/// </summary>
		public void mission_questbuildinginvader(MsgMissionQuestbuildinginvaderRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(),new MemoryStream());
 			TJSONProtocol proto = new TJSONProtocol(transport);
			
			// リクエスト
			request.Write(proto);
			
			// Rewinds the written JSON so the whole request is read back as the body.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string str = reader.ReadToEnd();

			// The resulting JSON text becomes the body sent to _send.
			this._send("mission", "questbuildinginvader", str, new ResponseCallback(this.callback_mission_questbuildinginvader), false);
		}
		
		/// <summary>
		/// Handles the mission.questbuildinginvader reply; a 200 body becomes
		/// MsgMissionQuestbuildinginvaderResponse.
		/// </summary>
		public void callback_mission_questbuildinginvader(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "mission.questbuildinginvader";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Only on a 200; other 2xx statuses take the msg_code branch.
						MsgMissionQuestbuildinginvaderResponse payload = new MsgMissionQuestbuildinginvaderResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Requests mission.questbuildinginvaderdone with no body, unlike
		/// mission_questbuildinginvader, which sends a request object.
		/// </summary>
		public void mission_questbuildinginvaderdone(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// The body argument is null for this action.
			this._send("mission", "questbuildinginvaderdone", null, new ResponseCallback(this.callback_mission_questbuildinginvaderdone), false);
		}
		
		/// <summary>
		/// Handles the mission.questbuildinginvaderdone reply; a 200 body becomes
		/// MsgMissionQuestbuildinginvaderdoneResponse.
		/// </summary>
		public void callback_mission_questbuildinginvaderdone(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "mission.questbuildinginvaderdone";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Built only for status 200, inside the guarded block.
						MsgMissionQuestbuildinginvaderdoneResponse payload = new MsgMissionQuestbuildinginvaderdoneResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Requests ticket.cityguards with no body.
		/// </summary>
		public void ticket_cityguards(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// The body argument is null for this action.
			this._send("ticket", "cityguards", null, new ResponseCallback(this.callback_ticket_cityguards), false);
		}
		
		/// <summary>
		/// Handles the ticket.cityguards reply; a 200 body becomes MsgTicketCityguardsResponse.
		/// </summary>
		public void callback_ticket_cityguards(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "ticket.cityguards";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// The typed result is attached only after Read succeeds.
						MsgTicketCityguardsResponse payload = new MsgTicketCityguardsResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends ticket.velrono with no body.
		/// </summary>
		public void ticket_velrono(SuccessCallback success_callback, FailCallback fail_callback)
		{
			// Stores the callbacks before sending, because the reply handler reads these fields.
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// The body argument is null for this action.
			this._send("ticket", "velrono", null, new ResponseCallback(this.callback_ticket_velrono), false);
		}
		
		/// <summary>
		/// Handles the reply to ticket.velrono; a 200 body becomes MsgTicketVelronoResponse.
		/// </summary>
		public void callback_ticket_velrono(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			// The tag matches the "ticket"/"velrono" pair sent above.
			container.tag                = "ticket.velrono";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Created only on a 200; a throw from parse or Read goes to "parse".
						MsgTicketVelronoResponse payload = new MsgTicketVelronoResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Requests ticket.thiefguild with no body.
		/// </summary>
		public void ticket_thiefguild(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// The body argument is null for this action.
			this._send("ticket", "thiefguild", null, new ResponseCallback(this.callback_ticket_thiefguild), false);
		}
		
		/// <summary>
		/// Handles the ticket.thiefguild reply; a 200 body becomes MsgTicketThiefguildResponse.
		/// </summary>
		public void callback_ticket_thiefguild(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "ticket.thiefguild";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Built only on status 200.
						MsgTicketThiefguildResponse payload = new MsgTicketThiefguildResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends package.index with a serialized MsgPackageIndexRequest; it is the only call in
		/// this class that passes true as the last argument to _send.
		/// </summary>
		public void package_index(MsgPackageIndexRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(),new MemoryStream());
 			TJSONProtocol proto = new TJSONProtocol(transport);
			
			// リクエスト
			request.Write(proto);
			
			// The rewind is required before reading, or the body would be empty.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string str = reader.ReadToEnd();

			// True here, while package_index2 and all other endpoints in this class pass false.
			this._send("package", "index", str, new ResponseCallback(this.callback_package_index), true);
		}
		
		/// <summary>
		/// Handles the package.index reply; a 200 body becomes MsgPackageIndexResponse.
		/// </summary>
		public void callback_package_index(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "package.index";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Created only for status 200.
						MsgPackageIndexResponse payload = new MsgPackageIndexResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends package.index2 with a serialized MsgPackageIndex2Request. It follows the same
		/// steps as package_index except that it passes false to _send.
		/// </summary>
		public void package_index2(MsgPackageIndex2Request request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(),new MemoryStream());
 			TJSONProtocol proto = new TJSONProtocol(transport);
			
			// リクエスト
			request.Write(proto);
			
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string str = reader.ReadToEnd();

			// The final argument is false, unlike package_index just above.
			this._send("package", "index2", str, new ResponseCallback(this.callback_package_index2), false);
		}
		
		/// <summary>
		/// Handles the package.index2 reply; a 200 body becomes MsgPackageIndex2Response.
		/// </summary>
		public void callback_package_index2(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "package.index2";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Built only on status 200, inside the guarded block.
						MsgPackageIndex2Response payload = new MsgPackageIndex2Response();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Requests trigger.index with no body.
		/// </summary>
		public void trigger_index(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			// The body argument is null for this action.
			this._send("trigger", "index", null, new ResponseCallback(this.callback_trigger_index), false);
		}
		
		/// <summary>
		/// Handles the trigger.index reply; a 200 body becomes MsgTriggerIndexResponse.
		/// </summary>
		public void callback_trigger_index(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "trigger.index";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Only reached on a 200.
						MsgTriggerIndexResponse payload = new MsgTriggerIndexResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				this._success_callback(container);
			
			// 失敗
			} else {
				this._call_fail_callback("other", http_response, container, null);
			}
		}

		/// <summary>
		/// Sends trigger.openchapter with a serialized MsgTriggerOpenchapterRequest body.
		/// </summary>
		public void trigger_openchapter(MsgTriggerOpenchapterRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback	= success_callback;
			this._fail_callback		= fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(),new MemoryStream());
 			TJSONProtocol proto = new TJSONProtocol(transport);
			
			// リクエスト
			request.Write(proto);
			
			// Without resetting the position, ReadToEnd would see no data and an empty body would
			// be sent.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string str = reader.ReadToEnd();

			// The JSON text and this class's matching handler go to _send with false as the last
			// argument.
			this._send("trigger", "openchapter", str, new ResponseCallback(this.callback_trigger_openchapter), false);
		}
		
		/// <summary>
		/// Handles the trigger.openchapter reply; a 200 body becomes MsgTriggerOpenchapterResponse.
		/// </summary>
		public void callback_trigger_openchapter(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;
			
			ResponseContainer container = new ResponseContainer();
			container.http_status_code	= http_status_code;
			container.time				= 0;
			container.app_code			= http_status_code; // 通信成功時はhttpステータスをapp_codeに
			container.payload			= null;
			container.tag                = "trigger.openchapter";

			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null) {
			
				// 通信成功
				if (http_status_code == 200) {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
						
						// Attached only after both the parse and Read complete without throwing.
						MsgTriggerOpenchapterResponse payload = new MsgTriggerOpenchapterResponse();
						payload.Read(json_data, true);
						container.payload = payload;
						
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
				// アプリケーションエラー
				} else {
					
					JsonData json_data = null;
					
					try {
						json_data = JsonMapper.ToObject(http_response.getData());
					} catch(System.Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
					
					container.msg_code	= (string)json_data["msg_code"];
					container.message	= (string)json_data["message"];
				}
				
				// Called for every 2xx that parsed. A 200 carries a payload; any other 2xx carries
				// msg_code and message.
				this._success_callback(container);
			
			// 失敗
			} else {
				// Ends here for non-2xx statuses or when no success callback is stored, reported
				// as "other".
				this._call_fail_callback("other", http_response, container, null);
			}
		}
	}
}
