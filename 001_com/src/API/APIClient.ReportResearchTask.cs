/*
 * Sends report, research, task and saloon requests to a server and turns each HTTP reply into a
 * ResponseContainer for caller-supplied callbacks. Each request method stores its success and fail
 * callbacks in instance fields. It then either serializes its Thrift request object to a JSON
 * string through an in-memory transport or sends a null body, and hands the module name, action
 * name, body and a matching callback_ method to _send. Each callback_ method builds a container
 * tagged "module.action", decodes a typed response on status 200, copies msg_code and message on
 * other 2xx codes, and otherwise takes the fail path. Because the callbacks live in shared fields,
 * each reply is reported through whichever callbacks the most recent request set.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

namespace API
{
	public partial class APIClient
	{
		/// <summary>
		/// Handles the reply to a report delete by handing it to the shared _empty_callback with
		/// the tag "report.delete". Unlike the other callbacks here, it builds no container of its
		/// own.
		/// </summary>
		public void callback_report_delete(HttpResponse http_response)
		{
			this._empty_callback(http_response, "report.delete");
		}

		
		/// <summary>
		/// Starts a report battle request. The callbacks are stored on the instance and not passed
		/// to _send, so callback_report_battle reads them from the fields when the reply arrives.
		/// Any request started in between replaces them.
		/// </summary>
		public void report_battle(
			MsgReportBattleRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			// Two memory streams back the Thrift transport. Write fills the output stream, and the
			// input stream is never read in this method.
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			// Write emits the request as Thrift JSON into the output stream and leaves the stream
			// position at the end of the written bytes.
			request.Write(json_protocol);
			// Rewinding to 0 is required. Without it, ReadToEnd would start after the written data
			// and return an empty string, and an empty body would be sent.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			// request_string holds the whole JSON text produced by Write, decoded as UTF-8, and
			// becomes the request body.
			string request_string = reader.ReadToEnd();

			// Module "report" and action "battle" select the endpoint, and callback_report_battle
			// is registered to receive the reply. The final false is passed to _send as is.
			this._send(
				"report",
				"battle",
				request_string,
				new ResponseCallback(this.callback_report_battle),
				false);
		}

		/// <summary>
		/// Turns the report battle reply into a ResponseContainer and routes it. A status of 200
		/// with a parsable body yields a MsgReportBattleResponse payload and a success call. A 201
		/// yields a null payload, with msg_code and message copied from the body. A 404, or any
		/// status when no success callback is set, goes to the fail callback with kind "other".
		/// </summary>
		public void callback_report_battle(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			// time is always 0 in these handlers, and app_code copies the HTTP status instead of
			// any code from the body.
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			// The tag lets one shared success or fail callback tell which endpoint a container
			// came from.
			response_container.tag = "report.battle";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					// Reached only for exactly 200, inside a range check whose bounds 199 and 300
					// are exclusive, so 200 through 299 count as success.
					JsonData json = null;
					try
					{
						// JsonMapper.ToObject parses the body text. Text that is not valid JSON
						// throws and lands in the catch below.
						json = JsonMapper.ToObject(http_response.getData());
						MsgReportBattleResponse response = new MsgReportBattleResponse();
						// Read fills the typed response from the parsed JSON. payload is assigned
						// only after Read returns, so if Read throws, the fail callback receives a
						// container whose payload is still null.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						// Returning here keeps a failed parse from also reaching the success
						// callback below.
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						// For 2xx codes other than 200, the body is parsed only as generic JSON
						// and no typed response is built.
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					// Only the parse sits inside the try. These two lookups and string casts run
					// after it, so an exception they raise does not go through
					// _call_fail_callback.
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				// Every 2xx reply that parsed reaches the success callback. Callers tell a 200
				// from another 2xx by checking payload, which is set only for 200, or msg_code.
				this._success_callback(response_container);
			}
			else
			{
				// This fail call carries kind "other" and a null exception, which separates it
				// from the "parse" case that passes the caught exception.
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a report replaybattle request by the same steps as report_battle. Only the
		/// request type, the action "replaybattle" and the registered callback differ.
		/// </summary>
		public void report_replaybattle(
			MsgReportReplaybattleRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// Rewinds the written JSON before reading it back. Skipping this would leave
			// request_string empty.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			// The reply is routed to callback_report_replaybattle, which reads the callbacks
			// stored just above.
			this._send(
				"report",
				"replaybattle",
				request_string,
				new ResponseCallback(this.callback_report_replaybattle),
				false);
		}

		/// <summary>
		/// Builds the container for report replaybattle. A 200 decodes a
		/// MsgReportReplaybattleResponse, any other 2xx copies msg_code and message, and everything
		/// else fails with kind "other".
		/// </summary>
		public void callback_report_replaybattle(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "report.replaybattle";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgReportReplaybattleResponse response = new MsgReportReplaybattleResponse();
						// The typed read happens inside the try, so a body that is valid JSON but
						// does not fit the response type is also reported as "parse".
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						// Stops after the parse failure so the success callback is not called with
						// a partial container.
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					// These reads run outside the try, so an exception from them is not passed to
					// the fail callback.
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				// Statuses outside 200–299, and any reply when _success_callback is null, end
				// here.
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a report replayconquest request. The request is serialized to Thrift JSON and
		/// sent as module "report", action "replayconquest".
		/// </summary>
		public void report_replayconquest(
			MsgReportReplayconquestRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// The position reset is what lets ReadToEnd see the bytes that Write just produced.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"report",
				"replayconquest",
				request_string,
				new ResponseCallback(this.callback_report_replayconquest),
				false);
		}

		/// <summary>
		/// Handles the replayconquest reply. A status of 200 gives a
		/// MsgReportReplayconquestResponse payload, while 202 would give a null payload plus
		/// msg_code and message from the body.
		/// </summary>
		public void callback_report_replayconquest(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "report.replayconquest";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgReportReplayconquestResponse response = new MsgReportReplayconquestResponse();
						// payload stays null unless Read finishes without throwing.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					// For non-200 success codes, the body must be a JSON object that contains
					// msg_code and message.
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a report raidhistory request by the same serialize-then-send steps, routing the
		/// reply to callback_report_raidhistory.
		/// </summary>
		public void report_raidhistory(
			MsgReportRaidhistoryRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// Rewinds the output stream so the serialized request can be read back as a string.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"report",
				"raidhistory",
				request_string,
				new ResponseCallback(this.callback_report_raidhistory),
				false);
		}

		/// <summary>
		/// Handles the raidhistory reply. The container keeps the tag "report.raidhistory" on every
		/// path, including both fail paths.
		/// </summary>
		public void callback_report_raidhistory(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "report.raidhistory";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgReportRaidhistoryResponse response = new MsgReportRaidhistoryResponse();
						// Only a fully read MsgReportRaidhistoryResponse is stored as the payload.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				// Any parsable 2xx reply reaches this success call, whether or not payload was
				// set.
				this._success_callback(response_container);
			}
			else
			{
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a report lastdefense request. It takes no request object, so nothing is
		/// serialized and _send receives a null body.
		/// </summary>
		public void report_lastdefense(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			// The null body goes to _send together with callback_report_lastdefense as the reply
			// handler.
			this._send(
				"report",
				"lastdefense",
				null,
				new ResponseCallback(this.callback_report_lastdefense),
				false);
		}

		/// <summary>
		/// Handles the lastdefense reply. Even though the request carried no body, a 200 reply is
		/// still decoded into a MsgReportLastdefenseResponse.
		/// </summary>
		public void callback_report_lastdefense(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "report.lastdefense";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgReportLastdefenseResponse response = new MsgReportLastdefenseResponse();
						// A read failure here goes to the catch and is reported as "parse".
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				// The fail path gets no exception here, because the failure comes from the status
				// code or the missing success callback rather than from parsing.
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a research index request. The callbacks are stored first so that
		/// callback_research_index can find them when the reply arrives.
		/// </summary>
		public void research_index(
			MsgResearchIndexRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// Without this rewind, the body sent for research index would be empty.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			// Uses module "research" and action "index". The handler pairing must match, or the
			// reply would be decoded as the wrong response type.
			this._send(
				"research",
				"index",
				request_string,
				new ResponseCallback(this.callback_research_index),
				false);
		}

		/// <summary>
		/// Handles the research index reply. A status of 200 decodes a MsgResearchIndexResponse,
		/// and any other 2xx yields a null payload with the message fields filled.
		/// </summary>
		public void callback_research_index(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "research.index";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgResearchIndexResponse response = new MsgResearchIndexResponse();
						// Stores the decoded response. This assignment is reached only when both
						// the parse and Read succeed.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				// A 3xx, 4xx or 5xx status all end here with kind "other".
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a research exec request by the shared serialize-then-send steps, with action
		/// "exec".
		/// </summary>
		public void research_exec(
			MsgResearchExecRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// Resets the position before reading back the JSON written by request.Write.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"research",
				"exec",
				request_string,
				new ResponseCallback(this.callback_research_exec),
				false);
		}

		/// <summary>
		/// Handles the research exec reply. If no success callback was set, even a 200 reply is
		/// sent to the fail callback as "other".
		/// </summary>
		public void callback_research_exec(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "research.exec";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgResearchExecResponse response = new MsgResearchExecResponse();
						// The payload is set only once MsgResearchExecResponse has been read
						// completely.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					// These fields are filled only on 2xx replies other than 200. On a 200, they
					// remain at whatever ResponseContainer starts with.
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a task index request. Like report_lastdefense, it has no request object and sends
		/// a null body.
		/// </summary>
		public void task_index(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			// The reply goes to callback_task_index, which reads the callbacks that were just
			// stored in the fields.
			this._send(
				"task",
				"index",
				null,
				new ResponseCallback(this.callback_task_index),
				false);
		}

		/// <summary>
		/// Handles the task index reply. A status of 200 decodes a MsgTaskIndexResponse.
		/// </summary>
		public void callback_task_index(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "task.index";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgTaskIndexResponse response = new MsgTaskIndexResponse();
						// The typed response is attached only after Read succeeds.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a task search request. The MsgTaskSearchRequest is written as Thrift JSON and
		/// sent as module "task", action "search".
		/// </summary>
		public void task_search(
			MsgTaskSearchRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// Rewinds so that ReadToEnd returns the whole serialized request.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"task",
				"search",
				request_string,
				new ResponseCallback(this.callback_task_search),
				false);
		}

		/// <summary>
		/// Handles the task search reply. A body on a 200 that cannot be parsed or read gives a
		/// "parse" failure carrying the exception.
		/// </summary>
		public void callback_task_search(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "task.search";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgTaskSearchResponse response = new MsgTaskSearchResponse();
						// payload receives the MsgTaskSearchResponse only when no exception was
						// thrown before this point.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				// A parsed 2xx reply, typed or not, goes to the success callback.
				this._success_callback(response_container);
			}
			else
			{
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a task persuade request by the shared steps, with action "persuade" and
		/// callback_task_persuade as the handler.
		/// </summary>
		public void task_persuade(
			MsgTaskPersuadeRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// The written JSON must be rewound before it is read back into request_string.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"task",
				"persuade",
				request_string,
				new ResponseCallback(this.callback_task_persuade),
				false);
		}

		/// <summary>
		/// Handles the task persuade reply. The tag "task.persuade" stays on the container for both
		/// the success and fail paths.
		/// </summary>
		public void callback_task_persuade(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "task.persuade";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgTaskPersuadeResponse response = new MsgTaskPersuadeResponse();
						// Stores the decoded MsgTaskPersuadeResponse as the container payload.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				// Non-2xx statuses, or a missing success callback, are reported as "other" with no
				// exception.
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a task train request. The serialized MsgTaskTrainRequest becomes the body for
		/// action "train".
		/// </summary>
		public void task_train(
			MsgTaskTrainRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// Rewinds the output stream so the serialized bytes can be read back.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"task",
				"train",
				request_string,
				new ResponseCallback(this.callback_task_train),
				false);
		}

		/// <summary>
		/// Handles the task train reply. A status of 200 decodes a MsgTaskTrainResponse, and a 204
		/// would still need a JSON body holding msg_code and message.
		/// </summary>
		public void callback_task_train(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "task.train";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgTaskTrainResponse response = new MsgTaskTrainResponse();
						// Assigned only after Read completes, so a failed read leaves payload
						// null.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a task develop request by the shared serialize-then-send steps.
		/// </summary>
		public void task_develop(
			MsgTaskDevelopRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// Without resetting the position here, an empty body would be sent.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"task",
				"develop",
				request_string,
				new ResponseCallback(this.callback_task_develop),
				false);
		}

		/// <summary>
		/// Handles the task develop reply and routes it by status code, as the other callbacks in
		/// this class do.
		/// </summary>
		public void callback_task_develop(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "task.develop";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgTaskDevelopResponse response = new MsgTaskDevelopResponse();
						// Attaches the decoded MsgTaskDevelopResponse to the container.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					// These lookups run outside the try, so only the JSON parse itself is guarded.
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a task pioneer request. Its callbacks replace any that an earlier pending request
		/// had stored.
		/// </summary>
		public void task_pioneer(
			MsgTaskPioneerRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// The output stream is rewound so the serialized request can be read from its start.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"task",
				"pioneer",
				request_string,
				new ResponseCallback(this.callback_task_pioneer),
				false);
		}

		/// <summary>
		/// Handles the task pioneer reply. A status of 200 decodes a MsgTaskPioneerResponse.
		/// </summary>
		public void callback_task_pioneer(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "task.pioneer";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgTaskPioneerResponse response = new MsgTaskPioneerResponse();
						// A completed Read stores the typed response as payload.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				// A parsed 2xx reply reaches the success callback here.
				this._success_callback(response_container);
			}
			else
			{
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a task mission request, sent as module "task", action "mission".
		/// </summary>
		public void task_mission(
			MsgTaskMissionRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// Rewinds the written JSON so ReadToEnd returns all of it.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"task",
				"mission",
				request_string,
				new ResponseCallback(this.callback_task_mission),
				false);
		}

		/// <summary>
		/// Handles the task mission reply. A status of 200 decodes a MsgTaskMissionResponse, any
		/// other 2xx copies the message fields, and all other statuses fail.
		/// </summary>
		public void callback_task_mission(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "task.mission";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgTaskMissionResponse response = new MsgTaskMissionResponse();
						// payload stays null unless this assignment is reached.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				// Reports a non-2xx status, or a missing success callback, as "other".
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a task saloonmission request by the shared serialize-then-send steps, with action
		/// "saloonmission".
		/// </summary>
		public void task_saloonmission(
			MsgTaskSaloonmissionRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// The rewind is needed for request_string to contain the serialized request.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"task",
				"saloonmission",
				request_string,
				new ResponseCallback(this.callback_task_saloonmission),
				false);
		}

		/// <summary>
		/// Handles the task saloonmission reply. A status of 200 decodes a
		/// MsgTaskSaloonmissionResponse.
		/// </summary>
		public void callback_task_saloonmission(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "task.saloonmission";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgTaskSaloonmissionResponse response = new MsgTaskSaloonmissionResponse();
						// Stores the typed response only after it has been read successfully.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				this._success_callback(response_container);
			}
			else
			{
				// Takes the fail path with kind "other" and no exception.
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a task research request. It differs from research_exec in its module and action,
		/// "task" and "research", and in its request type.
		/// </summary>
		public void task_research(
			MsgTaskResearchRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json_protocol = new TJSONProtocol(transport);
			request.Write(json_protocol);
			// Rewinds before reading so that the body sent is not empty.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
			string request_string = reader.ReadToEnd();

			this._send(
				"task",
				"research",
				request_string,
				new ResponseCallback(this.callback_task_research),
				false);
		}

		/// <summary>
		/// Handles the task research reply and tags the container "task.research".
		/// </summary>
		public void callback_task_research(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;

			// create return values
			ResponseContainer response_container = new ResponseContainer();
				
			response_container.http_status_code = status_code;
			response_container.time = 0;

			response_container.app_code = status_code;
			response_container.payload = null;
			response_container.tag = "task.research";

			// if http status 2xx, then success
			if(status_code > 199 && status_code < 300 && this._success_callback != null)
			{
				// 200
				if(status_code == 200)
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
						MsgTaskResearchResponse response = new MsgTaskResearchResponse();
						// Attaches the decoded MsgTaskResearchResponse as the payload.
						response.Read(json, true);
						response_container.payload = response;
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
				}
				// other
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e)
					{
						// parse error
						this._call_fail_callback(
							"parse", http_response, response_container, e);
						return;
					}
					response_container.msg_code = (string)json["msg_code"];
					response_container.message = (string)json["message"];
				}
				
				// Every 2xx reply that parsed, including codes other than 200, reaches the success
				// callback.
				this._success_callback(response_container);
			}
			else
			{
				this._call_fail_callback("other", http_response, response_container, null);
			}
		}

		/// <summary>
		/// Starts a saloon index request. It takes no request object and sends a null body with
		/// module "saloon", action "index".
		/// </summary>
		public void saloon_index(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			// The reply is routed to callback_saloon_index, which reads the callbacks stored just
			// above.
			this._send(
				"saloon",
				"index",
				null,
				new ResponseCallback(this.callback_saloon_index),
				false);
		}

	}
}
