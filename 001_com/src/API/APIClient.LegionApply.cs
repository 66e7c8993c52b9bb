/*
 * Sends legion-related requests to a server and turns each HTTP reply into a ResponseContainer for
 * caller-supplied callbacks. Each request method stores its success and fail callbacks in fields
 * shared across the class. If it has a request object, it encodes that object as Thrift JSON in
 * memory and hands the text, or null, to _send along with the matching callback_legion_* handler.
 * Each handler checks the status code, parses the body with LitJson, and ends in exactly one call
 * to either _success_callback or _call_fail_callback. Because the callback fields are shared,
 * whichever request method ran most recently decides which callbacks a handler invokes.
 */
using System;
using System.IO;
using LitJson;
using Thrift.Protocol;
using Thrift.Transport;

namespace API
{
	public partial class APIClient
	{
		/// <summary>
		/// Handles the reply for the "legion.recommend" call. A 200 reply becomes a
		/// MsgLegionRecommendResponse in payload.payload. Any other 2xx reply yields only the
		/// msg_code and message strings. A body that fails to parse, a non-2xx status, or a missing
		/// success callback goes to the fail path. Every other handler in this class with a typed
		/// response follows the same steps and differs only in the tag and the response type.
		/// </summary>
		public void callback_legion_recommend(HttpResponse http_response)
		{
			// The status is read once and copied into both http_status_code and app_code, so
			// callers see the HTTP code in both fields.
			int status_code = http_response.StatusCode;
			// The container is built before any branching so that even the failure paths pass a
			// filled-in status and tag to _call_fail_callback; payload.payload stays null unless a
			// 200 body parses.
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			// time is always 0 here; nothing in this handler takes a value from the reply for it.
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			// The tag names the module and action joined by a dot, matching the two strings the
			// request method passes to _send, so one pair of callbacks can tell replies apart.
			payload.tag        = "legion.recommend";

			// Accepts 200 through 299 inclusive, and only when a success callback is set. For
			// example, 404 or 500 fails the range test, and a 204 with a null _success_callback
			// also falls to the "other" branch.
			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				// Only an exact 200 is read as a typed response; 201 to 299 are read as a status
				// message without a typed payload.
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						// The whole body is parsed into a JsonData tree first; a syntax error
						// throws here and is caught below.
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionRecommendResponse response = new MsgLegionRecommendResponse();
						// The response object fills its fields from the tree. An exception raised
						// while reading it is caught by the same handler as a JSON syntax error,
						// so both are reported as "parse".
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						// Reports the failure with kind "parse" and the exception. The return is
						// needed: without it, execution would continue to _success_callback with a
						// null payload after the fail callback had already run.
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						// In the non-200 2xx branch, only the JSON parse is inside the try; the
						// field reads below run after it.
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					// Both fields are cast to string from the parsed body, and payload.payload
					// stays null. A caller can therefore tell this case from a 200 by the null
					// payload and the filled msg_code.
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				// Reached once, either after a typed 200 parse or after the message fields were
				// copied from another 2xx reply.
				_success_callback(payload);
			}
			else
			{
				// Covers every status outside 200 to 299 and any reply that arrives with no
				// success callback; the exception is null, which separates it from a "parse"
				// failure.
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Handles the reply for legion_search below, using tag "legion.search" and building a
		/// MsgLegionSearchResponse on a 200.
		/// </summary>
		public void callback_legion_search(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.search";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						// If the body is not valid JSON, the failure reaches the fail callback
						// with kind "parse", and success is not called.
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionSearchResponse response = new MsgLegionSearchResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					// Set only for non-200 2xx replies; on a 200 these fields stay unset, and the
					// result is in payload.payload.
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Encodes the request as Thrift JSON and posts it as the "legion"/"search" action, and
		/// callback_legion_search handles the reply. Every request method with a request object
		/// below builds its body in the same way.
		/// </summary>
		public void legion_search(MsgLegionSearchRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			// These fields are shared with every other request method, so calling another legion
			// method on the same client replaces the callbacks that this call's handler will use.
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			// Both streams are in memory. The protocol writes only to the output stream, and the
			// input stream is never read here.
			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			// TJSONProtocol is Thrift's JSON encoding, so the body holds Thrift's JSON form of the
			// request rather than a plain object map.
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			// Writing leaves the stream position at the end. Rewinding to 0 is required, or
			// ReadToEnd would return an empty string and an empty body would be sent.
			out_stream.OutputStream.Position = 0;

			// Decodes the written bytes as UTF-8 into the body string passed to _send.
			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			// The module and action strings must match the tag set in callback_legion_search,
			// because that tag is how callers identify the reply.
			_send("legion", "search", body, callback_legion_search, false);
		}

		/// <summary>
		/// Reply handler for legion_create: tag "legion.create", and a 200 body becomes a
		/// MsgLegionCreateResponse.
		/// </summary>
		public void callback_legion_create(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.create";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionCreateResponse response = new MsgLegionCreateResponse();
						response.Read(json, true);
						// Assigned only after Read finishes without throwing, so a partly read
						// response never reaches the success callback.
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				// One success call per reply, with either the typed response or the status message
				// fields.
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"create" action with the request encoded as Thrift JSON. The reply
		/// goes to callback_legion_create, which invokes the callbacks stored here.
		/// </summary>
		public void legion_create(MsgLegionCreateRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			// Rewinds before reading back, for the same reason as in legion_search.
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "create", body, callback_legion_create, false);
		}

		/// <summary>
		/// Reply handler for legion_rename: tag "legion.rename", and a 200 body becomes a
		/// MsgLegionRenameResponse.
		/// </summary>
		public void callback_legion_rename(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.rename";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionRenameResponse response = new MsgLegionRenameResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				// A non-2xx rename reply reaches the fail callback with kind "other" and no
				// exception.
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"rename" action with the request encoded as Thrift JSON, and
		/// callback_legion_rename handles the reply.
		/// </summary>
		public void legion_rename(MsgLegionRenameRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "rename", body, callback_legion_rename, false);
		}

		/// <summary>
		/// Reply handler for legion_edit: tag "legion.edit", and a 200 body becomes a
		/// MsgLegionEditResponse.
		/// </summary>
		public void callback_legion_edit(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.edit";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionEditResponse response = new MsgLegionEditResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"edit" action with the request encoded as Thrift JSON, and
		/// callback_legion_edit handles the reply.
		/// </summary>
		public void legion_edit(MsgLegionEditRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "edit", body, callback_legion_edit, false);
		}

		/// <summary>
		/// Reply handler for legion_apply: tag "legion.apply", and a 200 body becomes a
		/// MsgLegionApplyResponse.
		/// </summary>
		public void callback_legion_apply(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.apply";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionApplyResponse response = new MsgLegionApplyResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					// A 2xx reply other than 200 for apply carries only these two strings to the
					// success callback.
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"apply" action with the request encoded as Thrift JSON, and
		/// callback_legion_apply handles the reply.
		/// </summary>
		public void legion_apply(MsgLegionApplyRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "apply", body, callback_legion_apply, false);
		}

		/// <summary>
		/// Reply handler for legion_applynewbie: tag "legion.applynewbie", and a 200 body becomes a
		/// MsgLegionApplynewbieResponse, even though the request itself carries no body.
		/// </summary>
		public void callback_legion_applynewbie(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.applynewbie";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionApplynewbieResponse response = new MsgLegionApplynewbieResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Takes no request object, so nothing is encoded and _send receives a null body. The
		/// callbacks are still stored for callback_legion_applynewbie.
		/// </summary>
		public void legion_applynewbie(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			// The null third argument is the body; compare the encoded string that legion_apply
			// passes in the same position.
			_send("legion", "applynewbie", null, callback_legion_applynewbie, false);
		}

		/// <summary>
		/// Does not parse a typed response; it passes the reply and the tag "legion.cancel" to the
		/// shared _empty_callback helper.
		/// </summary>
		public void callback_legion_cancel(HttpResponse http_response)
		{
			_empty_callback(http_response, "legion.cancel");
		}

		/// <summary>
		/// Sends "legion"/"cancel" with a null body. The callbacks stored here are the ones
		/// _empty_callback will see through the shared fields.
		/// </summary>
		public void legion_cancel(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send("legion", "cancel", null, callback_legion_cancel, false);
		}

		/// <summary>
		/// Reply handler for legion_applylist: tag "legion.applylist", and a 200 body becomes a
		/// MsgLegionApplylistResponse.
		/// </summary>
		public void callback_legion_applylist(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.applylist";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionApplylistResponse response = new MsgLegionApplylistResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Sends "legion"/"applylist" with a null body, since there is no request object, and
		/// routes the reply to callback_legion_applylist.
		/// </summary>
		public void legion_applylist(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send("legion", "applylist", null, callback_legion_applylist, false);
		}

		/// <summary>
		/// Reply handler for legion_accept: tag "legion.accept", and a 200 body becomes a
		/// MsgLegionAcceptResponse.
		/// </summary>
		public void callback_legion_accept(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.accept";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionAcceptResponse response = new MsgLegionAcceptResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"accept" action with the request encoded as Thrift JSON, and
		/// callback_legion_accept handles the reply.
		/// </summary>
		public void legion_accept(MsgLegionAcceptRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "accept", body, callback_legion_accept, false);
		}

		/// <summary>
		/// Reply handler for legion_reject: tag "legion.reject", and a 200 body becomes a
		/// MsgLegionRejectResponse.
		/// </summary>
		public void callback_legion_reject(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.reject";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionRejectResponse response = new MsgLegionRejectResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"reject" action with the request encoded as Thrift JSON, and
		/// callback_legion_reject handles the reply.
		/// </summary>
		public void legion_reject(MsgLegionRejectRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "reject", body, callback_legion_reject, false);
		}

		/// <summary>
		/// Reply handler for legion_leave: tag "legion.leave", and a 200 body becomes a
		/// MsgLegionLeaveResponse.
		/// </summary>
		public void callback_legion_leave(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.leave";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionLeaveResponse response = new MsgLegionLeaveResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"leave" action with the request encoded as Thrift JSON, and
		/// callback_legion_leave handles the reply.
		/// </summary>
		public void legion_leave(MsgLegionLeaveRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "leave", body, callback_legion_leave, false);
		}

		/// <summary>
		/// Reply handler for legion_kick: tag "legion.kick", and a 200 body becomes a
		/// MsgLegionKickResponse.
		/// </summary>
		public void callback_legion_kick(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.kick";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionKickResponse response = new MsgLegionKickResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"kick" action with the request encoded as Thrift JSON, and
		/// callback_legion_kick handles the reply.
		/// </summary>
		public void legion_kick(MsgLegionKickRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "kick", body, callback_legion_kick, false);
		}

		/// <summary>
		/// Reply handler for legion_appointleader: tag "legion.appointleader", and a 200 body
		/// becomes a MsgLegionAppointleaderResponse.
		/// </summary>
		public void callback_legion_appointleader(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.appointleader";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionAppointleaderResponse response = new MsgLegionAppointleaderResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"appointleader" action with the request encoded as Thrift JSON, and
		/// callback_legion_appointleader handles the reply.
		/// </summary>
		public void legion_appointleader(MsgLegionAppointleaderRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "appointleader", body, callback_legion_appointleader, false);
		}

		/// <summary>
		/// Reply handler for legion_viceleader: tag "legion.viceleader", and a 200 body becomes a
		/// MsgLegionViceleaderResponse.
		/// </summary>
		public void callback_legion_viceleader(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.viceleader";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionViceleaderResponse response = new MsgLegionViceleaderResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"viceleader" action with the request encoded as Thrift JSON, and
		/// callback_legion_viceleader handles the reply.
		/// </summary>
		public void legion_viceleader(MsgLegionViceleaderRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "viceleader", body, callback_legion_viceleader, false);
		}

		/// <summary>
		/// Reply handler for legion_invest: tag "legion.invest", and a 200 body becomes a
		/// MsgLegionInvestResponse.
		/// </summary>
		public void callback_legion_invest(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.invest";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionInvestResponse response = new MsgLegionInvestResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Posts the "legion"/"invest" action with the request encoded as Thrift JSON, and
		/// callback_legion_invest handles the reply.
		/// </summary>
		public void legion_invest(MsgLegionInvestRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			_send("legion", "invest", body, callback_legion_invest, false);
		}

		/// <summary>
		/// Reply handler for legion_visitor: tag "legion.visitor", and a 200 body becomes a
		/// MsgLegionVisitorResponse.
		/// </summary>
		public void callback_legion_visitor(HttpResponse http_response)
		{
			int status_code = http_response.StatusCode;
			ResponseContainer payload = new ResponseContainer();
			payload.http_status_code  = status_code;
			payload.time       = 0;
			payload.app_code   = status_code;
			payload.payload    = null;
			payload.tag        = "legion.visitor";

			if ( status_code > 199 && status_code < 300 && _success_callback != null )
			{
				if ( status_code == 200 )
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());

						MsgLegionVisitorResponse response = new MsgLegionVisitorResponse();
						response.Read(json, true);
						payload.payload = response;
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
				}
				else
				{
					JsonData json = null;
					try
					{
						json = JsonMapper.ToObject(http_response.getData());
					}
					catch ( Exception exception )
					{
						_call_fail_callback("parse", http_response, payload, exception);
						return;
					}
					payload.msg_code = (string)json["msg_code"];
					payload.message = (string)json["message"];
				}
				_success_callback(payload);
			}
			else
			{
				// As in every handler here, this fail call carries the tag, so a caller sharing
				// one fail callback across actions can still tell which call failed.
				_call_fail_callback("other", http_response, payload, null);
			}
		}

		/// <summary>
		/// Sends "legion"/"visitor" with a null body, since there is no request object, and routes
		/// the reply to callback_legion_visitor.
		/// </summary>
		public void legion_visitor(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send("legion", "visitor", null, callback_legion_visitor, false);
		}

		/// <summary>
		/// Encodes a MsgLegionVisitorhistoryRequest as Thrift JSON and posts it as the
		/// "legion"/"visitorhistory" action. The reply is passed to callback_legion_visitorhistory.
		/// </summary>
		public void legion_visitorhistory(MsgLegionVisitorhistoryRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			TStreamTransport out_stream = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol json = new TJSONProtocol(out_stream);
			request.Write(json);
			// Rewinds the written stream so that ReadToEnd returns the whole encoded request
			// instead of an empty string.
			out_stream.OutputStream.Position = 0;

			StreamReader sr = new System.IO.StreamReader(out_stream.OutputStream, System.Text.Encoding.UTF8);
			string body = sr.ReadToEnd();

			// The handler passed here receives the reply and the callbacks stored at the top of
			// this method, unless another legion call replaces them first.
			_send("legion", "visitorhistory", body, callback_legion_visitorhistory, false);
		}
	}
}
