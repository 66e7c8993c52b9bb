/*
 * Sends a set of "legion" actions to a server and turns each HTTP reply into a ResponseContainer
 * for the caller. Each request method stores the caller's success and fail callbacks in the shared
 * fields _success_callback and _fail_callback. When the method has a request object, it serializes
 * that object to Thrift JSON text through an in-memory transport, then calls _send with the module
 * "legion", an action name, the body and its matching callback_legion_* handler. Each handler tags
 * a container "legion.<action>". For 2xx replies, and only when a success callback is stored, it
 * parses a typed response on 200 or reads msg_code and message on other 2xx codes, then calls the
 * success callback; all other cases go to _call_fail_callback as "parse" or "other". The callbacks
 * sit in single shared fields, so a second request started before the first reply arrives replaces
 * the callbacks that the first reply will use.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;



using UnityEngine;
using LitJson;

using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace API
{
    public partial class APIClient
    {
		/// <summary>
		/// Handles the reply for "legion.visitorhistory". It reads _success_callback when the reply
		/// arrives, not when the request was made, so it uses whatever callbacks the most recent
		/// request method stored.
		/// </summary>
		public void callback_legion_visitorhistory(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			// The container is built before any branch, so the success path and every failure path
			// receive the same object with the status and tag already set.
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			// app_code starts as a copy of the HTTP status and nothing here changes it, so a 201
			// reply reaches the callback with app_code 201.
			container.app_code = http_code;
	        // payload stays null unless a 200 body parses, so the non-200 2xx path and every
	        // failure path hand over a null payload.
	        container.payload = null;
			// The tag joins the module and action strings that the request side passes to _send,
			// which identifies the call for whoever receives the container.
			container.tag = "legion.visitorhistory";

	        // Only 200 to 299 count, and only when a success callback is stored. For example, 302
	        // and 500 take the else branch, and so does a 200 when _success_callback is null, all
	        // with reason "other".
	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				// 200 is the one status that yields a typed payload. Other 2xx codes such as 201
				// or 204 are read as an application message instead.
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						// JsonMapper.ToObject throws on text that is not valid JSON. That
						// exception, or one thrown by Read, is caught below and reported as a
						// "parse" failure.
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionVisitorhistoryResponse response = new MsgLegionVisitorhistoryResponse();
						// Read fills the response from the parsed JSON tree. Each callback here
						// passes true as its second argument.
						response.Read(doc, true);
						// The payload is assigned only after Read returns, so a response that
						// failed partway through reading never reaches the caller.
						container.payload = response;
					}
					catch(Exception e) {
						// The early return stops the success callback from also firing for the
						// same reply.
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					// For a non-200 2xx reply, the body is expected to be a JSON object with
					// msg_code and message keys.
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					// These lookups sit outside the try block. Any exception they raise therefore
					// travels to the code that invoked this handler and is not reported through
					// _call_fail_callback.
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            // Reached on 200 with a parsed payload, or on another 2xx code with msg_code and
	            // message filled. For example, a 202 with body {"msg_code":"a","message":"b"}
	            // arrives with payload null and msg_code "a".
	            _success_callback(container);
	        }else{
	            // The exception argument is null on this path because nothing was thrown; only the
	            // status code in the container explains the failure.
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Serializes a MsgLegionUseticketRequest and sends it as the "useticket" action.
		/// callback_legion_useticket is registered to receive the reply.
		/// </summary>
		public void legion_useticket(
			MsgLegionUseticketRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			// Writing these shared fields overwrites the callbacks of any earlier call still
			// waiting for a reply, so that earlier reply would be delivered here.
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			// Two new in-memory streams serve as the transport's input and output. Only the output
			// stream is used, and it collects what the request writes.
			TStreamTransport transport = new TStreamTransport(new MemoryStream (), new MemoryStream ());
			// TJSONProtocol encodes the request in Thrift's JSON wire format, which differs in
			// shape from the plain JSON that LitJson reads back in the handlers.
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			// This rewind is required: after Write the position sits at the end of the stream, and
			// without it ReadToEnd would return an empty string.
			transport.OutputStream.Position = 0;
			var sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			// buffer holds the whole serialized request, decoded as UTF-8, and becomes the body
			// passed to _send.
			String buffer = sr.ReadToEnd();
			

			
			// The arguments are the module, the action, the body text and the reply handler. The
			// trailing false is the same in every request method here.
			_send("legion", "useticket", buffer, new ResponseCallback(callback_legion_useticket), false);
		}
		/// <summary>
		/// Follows the same status rules as the visitor-history handler, but a 200 body is read
		/// into MsgLegionUseticketResponse.
		/// </summary>
		public void callback_legion_useticket(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.useticket";

	        // For example, 404 fails the range test because it exceeds 299, so it is reported as
	        // "other" with a null exception.
	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionUseticketResponse response = new MsgLegionUseticketResponse();
						// If the JSON parses but Read throws, the catch below still reports
						// "parse" and the payload stays null.
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					// The explicit string casts require both keys to hold JSON strings.
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Takes no request object, so nothing is serialized before sending.
		/// </summary>
		public void legion_resetmovecool(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			// Even without a body, the stored callbacks replace those of any pending call.
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			

			
			// A null body is passed instead of serialized text. Whatever _send does with a null
			// body applies to every parameterless action here.
			_send("legion", "resetmovecool", null, new ResponseCallback(callback_legion_resetmovecool), false);
		}
		/// <summary>
		/// Parses a 200 body into MsgLegionResetmovecoolResponse; every other outcome follows the
		/// shared status rules.
		/// </summary>
		public void callback_legion_resetmovecool(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.resetmovecool";

	        // A 299 still passes this test, while 300 and above do not.
	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionResetmovecoolResponse response = new MsgLegionResetmovecoolResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						// The container reaching the fail callback still has http_status_code 200
						// and tag "legion.resetmovecool", which tells a handler that the failure
						// came from parsing, not from the status.
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Serializes a MsgLegionMembersRequest and sends it as the "members" action.
		/// </summary>
		public void legion_members(
			MsgLegionMembersRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			TStreamTransport transport = new TStreamTransport(new MemoryStream (), new MemoryStream ());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			// Rewinding before reading is what makes the written bytes visible to the
			// StreamReader.
			transport.OutputStream.Position = 0;
			var sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			String buffer = sr.ReadToEnd();
			

			
			// callback_legion_members is wrapped in a ResponseCallback delegate, and _send is
			// expected to invoke it with the reply.
			_send("legion", "members", buffer, new ResponseCallback(callback_legion_members), false);
		}
		/// <summary>
		/// Turns the "members" reply into a container whose payload is a MsgLegionMembersResponse
		/// on 200.
		/// </summary>
		public void callback_legion_members(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.members";

	        // When the status is 204 and a success callback is stored, the body is still parsed as
	        // JSON below. An empty body would then fail in ToObject and be reported as "parse".
	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionMembersResponse response = new MsgLegionMembersResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						// Only the parse sits in the try; the key reads that follow are unguarded.
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Serializes a MsgLegionInviteRequest and sends it as the "invite" action.
		/// </summary>
		public void legion_invite(
			MsgLegionInviteRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			TStreamTransport transport = new TStreamTransport(new MemoryStream (), new MemoryStream ());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			var sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			String buffer = sr.ReadToEnd();
			

			
			// The action string "invite" must match the suffix of the tag set in
			// callback_legion_invite.
			_send("legion", "invite", buffer, new ResponseCallback(callback_legion_invite), false);
		}
		/// <summary>
		/// Handles the "invite" reply; a 200 body is read into MsgLegionInviteResponse.
		/// </summary>
		public void callback_legion_invite(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.invite";

	        // For example, a 401 sends the container to _call_fail_callback with reason "other"
	        // and app_code 401.
	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionInviteResponse response = new MsgLegionInviteResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					// msg_code and message are filled only on this non-200 2xx path. On 200 they
					// keep whatever default ResponseContainer gives them.
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Requests the "messages" action with no body.
		/// </summary>
		public void legion_messages(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			

			
			// No serialization happens, so the only work before sending is storing the callbacks.
			_send("legion", "messages", null, new ResponseCallback(callback_legion_messages), false);
		}
		/// <summary>
		/// Reads a 200 body into MsgLegionMessagesResponse and routes the container as the other
		/// handlers do.
		/// </summary>
		public void callback_legion_messages(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.messages";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionMessagesResponse response = new MsgLegionMessagesResponse();
						response.Read(doc, true);
						// On this path msg_code and message are left unset, and the payload
						// carries the data.
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Serializes a MsgLegionMessagepostRequest and sends it as the "messagepost" action.
		/// </summary>
		public void legion_messagepost(
			MsgLegionMessagepostRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			TStreamTransport transport = new TStreamTransport(new MemoryStream (), new MemoryStream ());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			// Write must finish before the stream is rewound and read, or the buffer would miss
			// part of the request.
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			var sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			String buffer = sr.ReadToEnd();
			

			
			_send("legion", "messagepost", buffer, new ResponseCallback(callback_legion_messagepost), false);
		}
		/// <summary>
		/// Handles the "messagepost" reply with MsgLegionMessagepostResponse as the 200 payload.
		/// </summary>
		public void callback_legion_messagepost(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.messagepost";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionMessagepostResponse response = new MsgLegionMessagepostResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						// A malformed 200 body ends here, and the success callback is not called
						// for this reply.
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Serializes a MsgLegionMessagedeleteRequest and sends it as the "messagedelete" action.
		/// </summary>
		public void legion_messagedelete(
			MsgLegionMessagedeleteRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			TStreamTransport transport = new TStreamTransport(new MemoryStream (), new MemoryStream ());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			var sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			// The StreamReader wraps the output stream, so ReadToEnd consumes it from the rewound
			// position to its end.
			String buffer = sr.ReadToEnd();
			

			
			_send("legion", "messagedelete", buffer, new ResponseCallback(callback_legion_messagedelete), false);
		}
		/// <summary>
		/// Handles the "messagedelete" reply, with MsgLegionMessagedeleteResponse as the 200
		/// payload.
		/// </summary>
		public void callback_legion_messagedelete(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.messagedelete";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionMessagedeleteResponse response = new MsgLegionMessagedeleteResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						// A non-JSON body on a non-200 2xx reply is reported as "parse", just as a
						// bad 200 body is.
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Requests the "history" action with no body.
		/// </summary>
		public void legion_history(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			

			
			_send("legion", "history", null, new ResponseCallback(callback_legion_history), false);
		}
		/// <summary>
		/// Handles the "history" reply, with MsgLegionHistoryResponse as the 200 payload.
		/// </summary>
		public void callback_legion_history(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.history";

	        // The null check on _success_callback is part of the same condition, so a missing
	        // success callback reports an otherwise good reply as a failure.
	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionHistoryResponse response = new MsgLegionHistoryResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Serializes a MsgLegionNoticeRequest and sends it as the "notice" action.
		/// </summary>
		public void legion_notice(
			MsgLegionNoticeRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			TStreamTransport transport = new TStreamTransport(new MemoryStream (), new MemoryStream ());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			var sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			String buffer = sr.ReadToEnd();
			

			
			// The registered handler is callback_legion_notice. Pairing it with a different
			// handler would parse the reply into the wrong response type and give the container
			// the wrong tag.
			_send("legion", "notice", buffer, new ResponseCallback(callback_legion_notice), false);
		}
		/// <summary>
		/// Handles the "notice" reply, with MsgLegionNoticeResponse as the 200 payload.
		/// </summary>
		public void callback_legion_notice(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.notice";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionNoticeResponse response = new MsgLegionNoticeResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            // The same success callback receives both the typed-payload case and the message
	            // case; callers tell them apart by http_status_code or a null payload.
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Serializes a MsgLegionCommunitylinkRequest and sends it as the "communitylink" action.
		/// </summary>
		public void legion_communitylink(
			MsgLegionCommunitylinkRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			TStreamTransport transport = new TStreamTransport(new MemoryStream (), new MemoryStream ());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			var sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			String buffer = sr.ReadToEnd();
			

			
			_send("legion", "communitylink", buffer, new ResponseCallback(callback_legion_communitylink), false);
		}
		/// <summary>
		/// Handles the "communitylink" reply, with MsgLegionCommunitylinkResponse as the 200
		/// payload.
		/// </summary>
		public void callback_legion_communitylink(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.communitylink";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionCommunitylinkResponse response = new MsgLegionCommunitylinkResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Requests the "attend" action with no body.
		/// </summary>
		public void legion_attend(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			

			
			_send("legion", "attend", null, new ResponseCallback(callback_legion_attend), false);
		}
		/// <summary>
		/// Handles the "attend" reply, with MsgLegionAttendResponse as the 200 payload.
		/// </summary>
		public void callback_legion_attend(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.attend";

	        // For example, a 503 is outside 200 to 299 and is reported as "other" without reading
	        // the body.
	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionAttendResponse response = new MsgLegionAttendResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Requests the "raidinfo" action with no body.
		/// </summary>
		public void legion_raidinfo(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			

			
			_send("legion", "raidinfo", null, new ResponseCallback(callback_legion_raidinfo), false);
		}
		/// <summary>
		/// Handles the "raidinfo" reply, with MsgLegionRaidinfoResponse as the 200 payload.
		/// </summary>
		public void callback_legion_raidinfo(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.raidinfo";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionRaidinfoResponse response = new MsgLegionRaidinfoResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Serializes a MsgLegionRaidRequest and sends it as the "raid" action.
		/// </summary>
		public void legion_raid(
			MsgLegionRaidRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			TStreamTransport transport = new TStreamTransport(new MemoryStream (), new MemoryStream ());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			// Without this reset the read would start at the end of the written data and return
			// nothing.
			transport.OutputStream.Position = 0;
			var sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			String buffer = sr.ReadToEnd();
			

			
			_send("legion", "raid", buffer, new ResponseCallback(callback_legion_raid), false);
		}
		/// <summary>
		/// Handles the "raid" reply, with MsgLegionRaidResponse as the 200 payload.
		/// </summary>
		public void callback_legion_raid(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.raid";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionRaidResponse response = new MsgLegionRaidResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Requests the "raidreward" action with no body.
		/// </summary>
		public void legion_raidreward(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			

			
			_send("legion", "raidreward", null, new ResponseCallback(callback_legion_raidreward), false);
		}
		/// <summary>
		/// Handles the "raidreward" reply, with MsgLegionRaidrewardResponse as the 200 payload.
		/// </summary>
		public void callback_legion_raidreward(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.raidreward";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionRaidrewardResponse response = new MsgLegionRaidrewardResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Requests the "skill" action with no body.
		/// </summary>
		public void legion_skill(
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			

			
			_send("legion", "skill", null, new ResponseCallback(callback_legion_skill), false);
		}
		/// <summary>
		/// Handles the "skill" reply, with MsgLegionSkillResponse as the 200 payload.
		/// </summary>
		public void callback_legion_skill(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.skill";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionSkillResponse response = new MsgLegionSkillResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Serializes a MsgLegionSkillupRequest and sends it as the "skillup" action.
		/// </summary>
		public void legion_skillup(
			MsgLegionSkillupRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			TStreamTransport transport = new TStreamTransport(new MemoryStream (), new MemoryStream ());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			var sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			String buffer = sr.ReadToEnd();
			

			
			_send("legion", "skillup", buffer, new ResponseCallback(callback_legion_skillup), false);
		}
		/// <summary>
		/// Handles the "skillup" reply, with MsgLegionSkillupResponse as the 200 payload.
		/// </summary>
		public void callback_legion_skillup(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.skillup";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionSkillupResponse response = new MsgLegionSkillupResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
		/// <summary>
		/// Serializes a MsgLegionDonateRequest and sends it as the "donate" action, the last of the
		/// request methods here.
		/// </summary>
		public void legion_donate(
			MsgLegionDonateRequest request,
			SuccessCallback success_callback,
			FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			TStreamTransport transport = new TStreamTransport(new MemoryStream (), new MemoryStream ());
			TJSONProtocol protocol = new TJSONProtocol(transport);
			request.Write(protocol);
			transport.OutputStream.Position = 0;
			var sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			String buffer = sr.ReadToEnd();
			

			
			// As in each request method, the callbacks are stored before _send runs, so they are
			// in place if the reply handler is invoked during the send.
			_send("legion", "donate", buffer, new ResponseCallback(callback_legion_donate), false);
		}
		/// <summary>
		/// Handles the "donate" reply, with MsgLegionDonateResponse as the 200 payload.
		/// </summary>
		public void callback_legion_donate(
			HttpResponse http_response)
		{
			int http_code = http_response.StatusCode;
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_code;
			container.time = 0;
			container.app_code = http_code;
	        container.payload = null;
			container.tag = "legion.donate";

	        if (http_code > 199 && http_code < 300 && _success_callback != null)
	        {
				if (http_code == 200)
				{
					JsonData doc = null;
					try {
						doc = JsonMapper.ToObject(http_response.getData());
						MsgLegionDonateResponse response = new MsgLegionDonateResponse();
						response.Read(doc, true);
						container.payload = response;
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
				}else{
					JsonData errorDoc = null;
					try {
						errorDoc = JsonMapper.ToObject(http_response.getData());
					}
					catch(Exception e) {
						_call_fail_callback("parse", http_response, container, e);
						return;
					}
					// As in every handler here, these reads run after the try block, so a missing
					// key surfaces as an exception and does not go through the fail callback.
					container.msg_code = (string)errorDoc["msg_code"];
					container.message = (string)errorDoc["message"];
				}
	            _success_callback(container);
	        }else{
	            _call_fail_callback("other", http_response, container, null);
	        }
		}
    }
}
