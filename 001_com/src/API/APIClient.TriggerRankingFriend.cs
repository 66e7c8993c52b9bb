/*
 * Sends requests to the server's trigger, ranking and friend endpoints and turns each HTTP reply
 * into a ResponseContainer for the caller. Each request method stores the caller's success and
 * fail callbacks in the shared _success_callback and _fail_callback fields, serializes its Thrift
 * request to JSON through an in-memory stream transport, and passes the text to _send with a group
 * name, an action name and its paired callback_ method. When the reply arrives, that callback
 * reads the two fields, so they hold the pair from whichever request method ran most recently. A
 * 200 reply is parsed into the endpoint's typed response message. Any other 2xx reply contributes
 * only msg_code and message. JSON failures are reported as "parse" and non-2xx replies as "other".
 */
using System;
using System.IO;
using LitJson;


namespace API
{
	public partial class APIClient
    {
        /// <summary>
        /// Queues one trigger/indexchapter request and returns straight away. The result arrives
        /// later, when _send invokes callback_trigger_indexchapter with the HTTP response, which
        /// then calls one of the two callbacks stored below.
        /// </summary>
        public void trigger_indexchapter(MsgTriggerIndexchapterRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// The callbacks go into shared fields rather than travelling with the request, so the
			// response handler uses whatever pair is stored when the reply comes back, not
			// necessarily the pair given here.
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			// The first MemoryStream (the input side) is never read here. The second one collects
			// the bytes that the protocol writes.
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			// Writes every field of the request as Thrift JSON into the output stream, which
			// leaves the stream position at the end of the written bytes.
			request.Write(protocol);
			// Rewinding is required: without it the reader would start at the end of the stream
			// and ReadToEnd would return an empty string instead of the serialized request.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			// post_data is the complete JSON text of the request, sent as the body.
			string post_data = reader.ReadToEnd();
			// Passes group "trigger" and action "indexchapter", the JSON body, and the handler for
			// this endpoint. The last flag is false here, unlike the friend followerlist, present
			// and list2 calls.
			_send("trigger", "indexchapter", post_data, new ResponseCallback(callback_trigger_indexchapter), false);
			return;
		}
		
        /// <summary>
        /// Converts the HTTP response for trigger/indexchapter into a ResponseContainer. It calls
        /// exactly one of the stored callbacks: success, or fail with the reason "parse" or
        /// "other".
        /// </summary>
        public void callback_trigger_indexchapter(HttpResponse http_response)
		{
			// The HTTP status code serves as both http_status_code and app_code. Nothing in this
			// handler reads a separate application code from the body.
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			// time is always 0 from this handler. payload stays null unless a 200 body parses
			// fully, so a fail callback always receives a null payload.
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			// The tag joins the group and action that the request passed to _send with a dot.
			response_container.tag = "trigger.indexchapter";
			
			// Enters only for a status from 200 to 299 when a success callback is stored. For
			// example, 201 enters this branch and 404 goes to the "other" failure. A 200 reply
			// with no success callback stored also goes to "other", without its body being parsed.
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				// Only status 200 produces a typed payload. Other 2xx codes such as 204 take the
				// else branch.
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						// JsonMapper.ToObject throws on text that is not valid JSON. Because Read
						// sits in the same try, an error while filling the message is also
						// reported as "parse".
						json_data = JsonMapper.ToObject(http_response.getData());
						MsgTriggerIndexchapterResponse msg = new MsgTriggerIndexchapterResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						// Reports "parse" with the container, whose payload is still null, and the
						// caught exception. The return prevents the success callback from also
						// running.
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					// Handles 2xx codes other than 200. The body is still expected to be JSON, and
					// a parse error here is reported the same way as for 200.
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					// These two reads sit outside the try, so only the JSON parse itself is
					// reported as "parse". The container leaves this branch with payload null.
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				// Reached after a 200 with a parsed payload, or after another 2xx once msg_code
				// and message have been copied.
				_success_callback(response_container);
			}
			else
			{
				// Reason "other" with a null exception marks a status outside 200–299, or a
				// missing success callback. A parse failure always carries an exception instead.
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Follows the same serialize-and-send sequence as trigger_indexchapter, for the "trigger"
        /// group's "closechapter" action, and also overwrites the stored callbacks.
        /// </summary>
        public void trigger_closechapter(MsgTriggerClosechapterRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// Routes the reply to callback_trigger_closechapter, with the last flag false.
			_send("trigger", "closechapter", post_data, new ResponseCallback(callback_trigger_closechapter), false);
			return;
		}
		
        /// <summary>
        /// Handles trigger/closechapter replies. A 200 yields a MsgTriggerClosechapterResponse
        /// payload, and the failure rules match the indexchapter handler.
        /// </summary>
        public void callback_trigger_closechapter(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			// For example, a 500 reply reaches the fail callback as "other" with the tag
			// "trigger.closechapter", status 500 and a null payload.
			response_container.tag = "trigger.closechapter";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						MsgTriggerClosechapterResponse msg = new MsgTriggerClosechapterResponse();
						// Read fills the new message from the parsed JSON tree. Only after it
						// returns is the message attached as payload, so a throwing Read leaves
						// the payload null.
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Sends a trigger/unlockbutton request using the same JSON serialization steps as the
        /// other request methods.
        /// </summary>
        public void trigger_unlockbutton(MsgTriggerUnlockbuttonRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// The reply goes to callback_trigger_unlockbutton, which does not build a typed
			// payload in this file.
			_send("trigger", "unlockbutton", post_data, new ResponseCallback(callback_trigger_unlockbutton), false);
			return;
		}
		
        /// <summary>
        /// Hands the whole reply to the shared _empty_callback with the tag "trigger.unlockbutton"
        /// instead of parsing it here.
        /// </summary>
        public void callback_trigger_unlockbutton(HttpResponse http_response)
		{
			// The tag string must stay "group.action" in the same form that the other handlers in
			// this file build by hand.
			_empty_callback(http_response, "trigger.unlockbutton");
		}
						
        /// <summary>
        /// Serializes a MsgTriggerSetsaveRequest and sends it as trigger/setsave. Like every
        /// request method here, it sets both callback fields before sending.
        /// </summary>
        public void trigger_setsave(MsgTriggerSetsaveRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// The flag is false, and the reply goes to callback_trigger_setsave.
			_send("trigger", "setsave", post_data, new ResponseCallback(callback_trigger_setsave), false);
			return;
		}
		
        public void callback_trigger_setsave(HttpResponse http_response)
		{
			// Like unlockbutton, setsave replies go through _empty_callback with the tag
			// "trigger.setsave".
			_empty_callback(http_response, "trigger.setsave");
		}
						
        /// <summary>
        /// Sends trigger/getsave. The typed result comes back in MsgTriggerGetsaveResponse through
        /// callback_trigger_getsave.
        /// </summary>
        public void trigger_getsave(MsgTriggerGetsaveRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			_send("trigger", "getsave", post_data, new ResponseCallback(callback_trigger_getsave), false);
			return;
		}
		
        /// <summary>
        /// Same status handling as the other typed handlers, with the tag "trigger.getsave".
        /// </summary>
        public void callback_trigger_getsave(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			response_container.tag = "trigger.getsave";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						// A fresh response object is created for each reply, so a payload
						// delivered to an earlier callback is never refilled by a later reply.
						MsgTriggerGetsaveResponse msg = new MsgTriggerGetsaveResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					// For example, a 202 reply whose body holds msg_code and message delivers
					// those two strings with a null payload to the success callback.
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Starts the "ranking" group: serializes a MsgRankingLordRequest and sends it as
        /// ranking/lord.
        /// </summary>
        public void ranking_lord(MsgRankingLordRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// The reply goes to callback_ranking_lord, with the last flag false.
			_send("ranking", "lord", post_data, new ResponseCallback(callback_ranking_lord), false);
			return;
		}
		
        /// <summary>
        /// Parses ranking/lord replies. On 200 the payload is a MsgRankingLordResponse, and on a
        /// parse failure the fail callback receives the exception.
        /// </summary>
        public void callback_ranking_lord(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			response_container.tag = "ranking.lord";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						// Only the 200 path creates this type. Callers that cast payload to it
						// must first check for null, which every non-200 outcome leaves in place.
						MsgRankingLordResponse msg = new MsgRankingLordResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Sends ranking/legion with the same serialization steps and callback-field overwrite as
        /// the lord request.
        /// </summary>
        public void ranking_legion(MsgRankingLegionRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// The reply goes to callback_ranking_legion, with the last flag false.
			_send("ranking", "legion", post_data, new ResponseCallback(callback_ranking_legion), false);
			return;
		}
		
        public void callback_ranking_legion(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			response_container.tag = "ranking.legion";
			
			// Gate: a status of 200–299 plus a stored success callback. For example, a 301
			// redirect status goes to "other".
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						MsgRankingLegionResponse msg = new MsgRankingLegionResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Sends ranking/dungeon. Its callbacks replace any still-pending pair from an earlier
        /// call.
        /// </summary>
        public void ranking_dungeon(MsgRankingDungeonRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// The reply goes to callback_ranking_dungeon, with the last flag false.
			_send("ranking", "dungeon", post_data, new ResponseCallback(callback_ranking_dungeon), false);
			return;
		}
		
        public void callback_ranking_dungeon(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			response_container.tag = "ranking.dungeon";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				// Only 200 builds a MsgRankingDungeonResponse. Codes 201–299 take the
				// msg_code/message path instead.
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						MsgRankingDungeonResponse msg = new MsgRankingDungeonResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Sends ranking/worldboss built from a MsgRankingWorldbossRequest.
        /// </summary>
        public void ranking_worldboss(MsgRankingWorldbossRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// The reply goes to callback_ranking_worldboss, with the last flag false.
			_send("ranking", "worldboss", post_data, new ResponseCallback(callback_ranking_worldboss), false);
			return;
		}
		
        public void callback_ranking_worldboss(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			// The tag "ranking.worldboss" is the only field that tells this container apart from
			// those of the other ranking handlers.
			response_container.tag = "ranking.worldboss";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						MsgRankingWorldbossResponse msg = new MsgRankingWorldbossResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						// A body that parses as JSON but that Read rejects also ends here as
						// "parse", because both calls share one try.
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Sends ranking/worldbosslegion, the last of the ranking requests in this file.
        /// </summary>
        public void ranking_worldbosslegion(MsgRankingWorldbosslegionRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// The reply goes to callback_ranking_worldbosslegion, with the last flag false.
			_send("ranking", "worldbosslegion", post_data, new ResponseCallback(callback_ranking_worldbosslegion), false);
			return;
		}
		
        public void callback_ranking_worldbosslegion(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			// The tag "ranking.worldbosslegion" is built by hand and must match the action name
			// passed to _send.
			response_container.tag = "ranking.worldbosslegion";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						MsgRankingWorldbosslegionResponse msg = new MsgRankingWorldbosslegionResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				// The success callback receives the container only after every field this branch
				// sets has been filled.
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Starts the "friend" group: serializes a MsgFriendInfoRequest and sends it as
        /// friend/info.
        /// </summary>
        public void friend_info(MsgFriendInfoRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// The reply goes to callback_friend_info, with the last flag false.
			_send("friend", "info", post_data, new ResponseCallback(callback_friend_info), false);
			return;
		}
		
        public void callback_friend_info(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			response_container.tag = "friend.info";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						// For example, a 200 reply with a body that is not JSON throws here, so
						// the fail callback gets "parse" and the tag "friend.info".
						json_data = JsonMapper.ToObject(http_response.getData());
						MsgFriendInfoResponse msg = new MsgFriendInfoResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Sends friend/followerlist. It is one of the three requests in this file that pass true
        /// as the last argument to _send.
        /// </summary>
        public void friend_followerlist(MsgFriendFollowerlistRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// true here, compared with false for friend/info, follow and unfollow. What the flag
			// changes is decided inside _send.
			_send("friend", "followerlist", post_data, new ResponseCallback(callback_friend_followerlist), true);
			return;
		}
		
        public void callback_friend_followerlist(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			response_container.tag = "friend.followerlist";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				// On 200 the payload is a MsgFriendFollowerlistResponse. The status rules are
				// otherwise the same as for every typed handler here.
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						MsgFriendFollowerlistResponse msg = new MsgFriendFollowerlistResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Sends friend/follow built from a MsgFriendFollowRequest, with the last flag false.
        /// </summary>
        public void friend_follow(MsgFriendFollowRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			_send("friend", "follow", post_data, new ResponseCallback(callback_friend_follow), false);
			return;
		}
		
        public void callback_friend_follow(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			response_container.tag = "friend.follow";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						// Even an action that changes state on the server gets a typed response
						// object here, and a 200 always carries one.
						MsgFriendFollowResponse msg = new MsgFriendFollowResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				// A non-2xx status from friend/follow is reported as "other" with the status in
				// both http_status_code and app_code.
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Sends friend/unfollow, mirroring friend_follow apart from the request type, the action
        /// name and the handler.
        /// </summary>
        public void friend_unfollow(MsgFriendUnfollowRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			_send("friend", "unfollow", post_data, new ResponseCallback(callback_friend_unfollow), false);
			return;
		}
		
        public void callback_friend_unfollow(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			// The tag "friend.unfollow" lets a shared fail callback tell this reply from a
			// friend.follow reply.
			response_container.tag = "friend.unfollow";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						MsgFriendUnfollowResponse msg = new MsgFriendUnfollowResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// Sends friend/present, with true as the last argument to _send, like followerlist and
        /// list2.
        /// </summary>
        public void friend_present(MsgFriendPresentRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// The reply goes to callback_friend_present.
			_send("friend", "present", post_data, new ResponseCallback(callback_friend_present), true);
			return;
		}
		
        public void callback_friend_present(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			response_container.tag = "friend.present";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						MsgFriendPresentResponse msg = new MsgFriendPresentResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					// Both values are cast from the parsed JSON and stored as they are, without
					// any check in this handler.
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// The only request method here that takes no request object. It still overwrites both
        /// callback fields before sending.
        /// </summary>
        public void friend_list(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			// With no request to serialize, null is passed as the post data in place of a JSON
			// body.
			_send("friend", "list", null, new ResponseCallback(callback_friend_list), false);
			return;
		}
		
        /// <summary>
        /// Handles friend/list replies with the same 200 / other 2xx / failure split as the other
        /// typed handlers.
        /// </summary>
        public void callback_friend_list(HttpResponse http_response)
		{
			int app_code = http_response.StatusCode;
			
			ResponseContainer response_container = new ResponseContainer();
			response_container.http_status_code = app_code;
			response_container.time = 0;
			response_container.app_code = app_code;
			response_container.payload = null;
			response_container.tag = "friend.list";
			
			if (app_code >= 200 && app_code < 300 && _success_callback != null)
			{
				if (app_code == 200)
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
						// On 200 the payload is a MsgFriendListResponse. Anything else leaves the
						// payload null.
						MsgFriendListResponse msg = new MsgFriendListResponse();
						msg.Read(json_data, true);
						response_container.payload = msg;
					} 
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
				}
				else
				{
					JsonData json_data = null;
					try
					{
						json_data = JsonMapper.ToObject(http_response.getData());
					}
					catch (Exception e)
					{
						_call_fail_callback("parse", http_response, response_container, e);
						return;
					}
					
					response_container.msg_code = (string)json_data["msg_code"];
					response_container.message  = (string)json_data["message"];
				}
				
				_success_callback(response_container);
			}
			else
			{
				_call_fail_callback("other", http_response, response_container, null);
			}
		}
						
        /// <summary>
        /// A variant of friend_list that does serialize a MsgFriendList2Request and sends it as
        /// friend/list2.
        /// </summary>
        public void friend_list2(MsgFriendList2Request request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback    = fail_callback;
			Thrift.Transport.TStreamTransport transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
			Thrift.Protocol.TJSONProtocol protocol = new Thrift.Protocol.TJSONProtocol(transport);
			// The same steps as the other request methods: write, rewind the output stream, then
			// read it back as UTF-8 text.
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string post_data = reader.ReadToEnd();
			// Passes true as the last argument and routes the reply to callback_friend_list2.
			_send("friend", "list2", post_data, new ResponseCallback(callback_friend_list2), true);
			return;
		}
		
    }
}
