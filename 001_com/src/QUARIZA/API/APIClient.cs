/*
 * Turns Thrift request structs into JSON text, sends each one as an HTTP request to a
 * control/action path on a server, and hands the reply to caller-supplied callbacks as a
 * ResponseContainer. The constructor parses an address string into plain and SSL base URLs once.
 * Each public request method stores its success and fail callbacks in shared fields, writes the
 * request through TJSONProtocol into a string, and passes that string to _send together with a
 * matching callback_ method. That callback_ method receives the HttpResponse and sorts it by
 * status code: 200 fills a typed payload, other 2xx codes read a "message" field, and everything
 * else goes through _call_fail_callback. Because the callback fields are shared, a reply reports
 * to whichever callbacks the most recent request call stored.
 */
using Thrift.Transport;
using Thrift.Protocol;
using System.IO;
using System.Text;
using System;
using LitJson;
using UnityEngine;
using System.Collections.Generic;
using API;

namespace QUARIZA.API
{
	/// <summary>
	/// An instance holds a single HttpClient and a single success/fail pair. Requests in flight on
	/// the same instance therefore share those callbacks.
	/// </summary>
	public class APIClient
	{
		/// <summary>
		/// Raw "host:port:sslport" string given to the constructor. Only _apply_address_str reads
		/// it.
		/// </summary>
		string _address_str;
		/// <summary>
		/// Base URL with scheme and port, used by _send when use_ssl is false. It stays null if
		/// both ports in the address are "0".
		/// </summary>
		string _host;
		/// <summary>
		/// Base URL for use_ssl requests. It equals _host when only one of the two ports is
		/// non-zero.
		/// </summary>
		string _host_ssl;
		/// <summary>
		/// Passed unchanged to HttpClient.send on every request. It starts at -1 and can be changed
		/// through TimeoutInMillisecs.
		/// </summary>
		int    _timeout_in_millisecs;
		HttpClient _http_client;
		/// <summary>
		/// Overwritten by every public request method before sending. The callback_ methods read it
		/// when the reply arrives, and they take the failure path if it is null.
		/// </summary>
		SuccessCallback _success_callback;
		/// <summary>
		/// Invoked only through _call_fail_callback. It has the same overwrite-on-each-request
		/// lifetime as _success_callback.
		/// </summary>
		FailCallback _fail_callback;

		/// <summary>
		/// Parses the address at once. An address with fewer than three colon-separated parts
		/// throws here from the array indexing, not at send time.
		/// </summary>
		public APIClient(string address_str)
		{
			_http_client = new HttpClient();
			_address_str = address_str;
			_apply_address_str();
			_timeout_in_millisecs = -1;
		}

		/// <summary>
		/// A new value applies to requests sent after it is set, because _send reads the field on
		/// each call.
		/// </summary>
		public int TimeoutInMillisecs
		{
			set { _timeout_in_millisecs = value; }
			get { return _timeout_in_millisecs; }
		}

		/// <summary>
		/// Returns whole seconds since 1970-01-01 UTC; the int cast drops the fractional part.
		/// </summary>
		private static int _time()
		{
			return (int) (DateTime.UtcNow - new DateTime(1970,1,1)).TotalSeconds; 
		}

		private void _apply_address_str()
		{
			// Positions in the split array: the host is at kSplit, the plain port at kPort and the
			// SSL port at kPortSSL.
			const int kPort = 1;
			const int kPortSSL = 2;
			const int kSplit = 0;

			var components = _address_str.Split(new char[1]{':'});

			if (components[kPort] != "0" && components[kPortSSL] == "0") {
				_host = "http://" + components[kSplit] + ":" + components[kPort];
				_host_ssl = _host;
			}
			else if (components[kPort] == "0" && components[kPortSSL] != "0") {
				_host_ssl = "https://" + components[kSplit] + ":" + components[kPortSSL];
				_host = _host_ssl;
			}
			else if (components[kPort] != "0" && components[kPortSSL] != "0") {
				_host = "http://" + components[kSplit] + ":" + components[kPort];
				_host_ssl = "https://" + components[kSplit] + ":" + components[kPortSSL];
			}
		}

		/// <summary>
		/// Returns the whole file as one string, read by a StreamReader with its default encoding
		/// handling.
		/// </summary>
		private string _read_text_from_file(string file_path)
		{
			StreamReader sr_message = new StreamReader(file_path);
			string ret = sr_message.ReadToEnd();
			sr_message.Close();
			return ret;
		}

		/// <summary>
		/// Writes the diagnostic text into rc.message and hands rc to _fail_callback. The type is
		/// "parse" when the body could not be read as JSON or as the typed payload. It is "other"
		/// for a non-2xx status or a missing success callback.
		/// </summary>
		void _call_fail_callback(string type, HttpResponse http_response, ResponseContainer rc, System.Exception e)
		{
			// The exception message and stack trace are added only in a Unity debug build, and
			// only when an exception was caught. Otherwise the text holds just the type, the
			// status code and the response's error string, for example "type:other,
			// status_code:404, error:" followed by that string.
			if (Debug.isDebugBuild && e != null) {
				rc.message = string.Format("type:{0}, status_code:{1}, error:{2}, err_msg:{3}, err_tb:{4}", type, http_response.StatusCode, http_response.getError(), e.Message, e.StackTrace);
			}
			else {
				rc.message = string.Format("type:{0}, status_code:{1}, error:{2}", type, http_response.StatusCode, http_response.getError());
			}
			_fail_callback(rc);
		}

		/// <summary>
		/// Returns the Base64 of the SHA-1 hash of the UTF-8 bytes of message. The 20-byte hash
		/// always encodes to 28 characters ending in one '=' pad.
		/// </summary>
		private string _sign(string message)
		{
			UTF8Encoding encoding = new UTF8Encoding();
			var messageBytes = encoding.GetBytes(message);
			var sha1 = System.Security.Cryptography.SHA1.Create();
			var computedHash = sha1.ComputeHash(messageBytes);
			var base64Encoded = Convert.ToBase64String(computedHash);
			return base64Encoded;
		}

		/// <summary>
		/// Shared reply handler for endpoints whose success carries no typed payload. A 200 reaches
		/// the success callback with payload and message left null. Any other 2xx status must have
		/// a JSON body, whose "message" field is copied into rc.message; a body that fails to parse
		/// reports "parse". A non-2xx status, or a null success callback, reports "other".
		/// </summary>
		void _empty_callback(HttpResponse http_response, string tag)
		{
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();

			// time is always 0 here, and app_code holds the HTTP status rather than a
			// server-defined code.
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = tag;

			// A 2xx status with no stored success callback falls to the failure branch, which then
			// calls _fail_callback.
			if (status_code >= 200 && status_code <300 && _success_callback != null) {
				if (status_code != 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}
		}

		private void _send(string control, string action, string _params, ResponseCallback response_callback, bool use_ssl = false)
		{			
			string url;
			if (use_ssl) {
				url = _host_ssl + "/" + control + "/" + action;
			}
			else {
				url = _host + "/" + control + "/" + action;
			}

			Dictionary<string,string> query_params = new Dictionary<string,string>();
			query_params.Add("proto", "json");
			query_params.Add("protocol_ver", "2014-12-19");
			// A null _params leaves the "params" key out entirely rather than sending an empty
			// value.
			if (_params != null)
				query_params.Add("params", _params);

			// Converts the callback to global::API.ResponseCallback for HttpRequest. The global::
			// prefix stops API from resolving to the enclosing QUARIZA.API namespace.
			var http_request = new HttpRequest(url, query_params, new global::API.ResponseCallback(response_callback));

			// The timeout is read at this point, once per request.
			_http_client.send(http_request, _timeout_in_millisecs);
		}
		
		/// <summary>
		/// Stores the callbacks, serializes request with Thrift's JSON protocol and sends it to
		/// auth/prepare. The reply is handled in callback_auth_prepare.
		/// </summary>
		public void auth_prepare(MsgAuthPrepareRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			// The transport gets separate input and output streams. Only the output stream is
			// used, as the buffer that TJSONProtocol writes into.
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			// Rewinds the output buffer after writing. Without this the reader would start at the
			// end, and the params string would be empty.
			transport.OutputStream.Position = 0;
			
			// Decodes the buffer as UTF-8 into the text sent as the "params" parameter.
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "prepare", params_set_str, new ResponseCallback(callback_auth_prepare));
}

		/// <summary>
		/// Turns the auth/prepare reply into a ResponseContainer tagged "auth.prepare". A 200 body
		/// is parsed into MsgAuthPrepareResponse through its Read(JsonData). Other 2xx bodies
		/// supply only a "message" string. JSON or Read errors report "parse", and a non-2xx status
		/// or a missing success callback reports "other".
		/// </summary>
		public void callback_auth_prepare(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "auth.prepare";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				// Only a status of exactly 200 carries a typed payload. A reply with 201 through
				// 299 reaches the success callback with payload null and message set.
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						// An exception from Read lands in the same catch as a JSON syntax error,
						// so both report "parse" and the success callback is skipped.
						MsgAuthPrepareResponse payload = new MsgAuthPrepareResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					// For a non-200 success, the server's "message" text is the only result passed
					// on.
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				// No exception is passed here, so even debug builds get only the type, status and
				// error in the message.
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		/// <summary>
		/// Same serialize-rewind-read sequence as auth_prepare, sent to auth/signup with
		/// callback_auth_signup as the reply handler.
		/// </summary>
		public void auth_signup(MsgAuthSignupRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "signup", params_set_str, new ResponseCallback(callback_auth_signup));
}

		/// <summary>
		/// Handles auth/signup replies under the tag "auth.signup". A 200 body becomes
		/// MsgAuthSignupResponse, and other statuses are routed as in callback_auth_prepare.
		/// </summary>
		public void callback_auth_signup(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "auth.signup";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgAuthSignupResponse payload = new MsgAuthSignupResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		public void auth_login(MsgAuthLoginRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "login", params_set_str, new ResponseCallback(callback_auth_login));
}

		/// <summary>
		/// Handles auth/login replies tagged "auth.login". The success callback receives a
		/// MsgAuthLoginResponse only for a 200.
		/// </summary>
		public void callback_auth_login(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "auth.login";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgAuthLoginResponse payload = new MsgAuthLoginResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		/// <summary>
		/// Sends to auth/logout. That reply has no typed payload, so its handler delegates to
		/// _empty_callback.
		/// </summary>
		public void auth_logout(MsgAuthLogoutRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "logout", params_set_str, new ResponseCallback(callback_auth_logout));
}

		/// <summary>
		/// A 200 reaches the success callback with payload null under the tag "auth.logout". Other
		/// 2xx statuses carry the parsed "message".
		/// </summary>
		public void callback_auth_logout(HttpResponse http_response)
{		
			_empty_callback(http_response, "auth.logout");
		
}

		/// <summary>
		/// Sends to auth/pushupdate, whose reply, like logout's, carries no payload.
		/// </summary>
		public void auth_pushupdate(MsgAuthPushupdateRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "pushupdate", params_set_str, new ResponseCallback(callback_auth_pushupdate));
}

		/// <summary>
		/// Routed through _empty_callback with the tag "auth.pushupdate", so the success result
		/// never has a payload.
		/// </summary>
		public void callback_auth_pushupdate(HttpResponse http_response)
{		
			_empty_callback(http_response, "auth.pushupdate");
		
}

		/// <summary>
		/// Sends to auth/link and replaces the stored callbacks with this call's pair.
		/// </summary>
		public void auth_link(MsgAuthLinkRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "link", params_set_str, new ResponseCallback(callback_auth_link));
}

		/// <summary>
		/// Handles auth/link replies tagged "auth.link". A 200 body is read into
		/// MsgAuthLinkResponse, and a Read failure reports "parse".
		/// </summary>
		public void callback_auth_link(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "auth.link";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgAuthLinkResponse payload = new MsgAuthLinkResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		/// <summary>
		/// Sends to auth/codecreate; its reply is handled by callback_auth_codecreate.
		/// </summary>
		public void auth_codecreate(MsgAuthCodecreateRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "codecreate", params_set_str, new ResponseCallback(callback_auth_codecreate));
}

		/// <summary>
		/// Handles auth/codecreate replies tagged "auth.codecreate". A 200 yields a
		/// MsgAuthCodecreateResponse payload, while other 2xx codes yield only rc.message.
		/// </summary>
		public void callback_auth_codecreate(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "auth.codecreate";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgAuthCodecreateResponse payload = new MsgAuthCodecreateResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		/// <summary>
		/// Sends to auth/codepoke, using the same JSON serialization as the other auth methods.
		/// </summary>
		public void auth_codepoke(MsgAuthCodepokeRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "codepoke", params_set_str, new ResponseCallback(callback_auth_codepoke));
}

		/// <summary>
		/// Handles auth/codepoke replies tagged "auth.codepoke". A 200 body is parsed into
		/// MsgAuthCodepokeResponse.
		/// </summary>
		public void callback_auth_codepoke(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "auth.codepoke";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgAuthCodepokeResponse payload = new MsgAuthCodepokeResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		/// <summary>
		/// Sends to auth/codelink with callback_auth_codelink as the handler.
		/// </summary>
		public void auth_codelink(MsgAuthCodelinkRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "codelink", params_set_str, new ResponseCallback(callback_auth_codelink));
}

		/// <summary>
		/// Handles auth/codelink replies tagged "auth.codelink". A 200 fills a
		/// MsgAuthCodelinkResponse payload.
		/// </summary>
		public void callback_auth_codelink(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "auth.codelink";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgAuthCodelinkResponse payload = new MsgAuthCodelinkResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		/// <summary>
		/// Sends to auth/ping. Unlike logout, its reply has a typed payload.
		/// </summary>
		public void auth_ping(MsgAuthPingRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "ping", params_set_str, new ResponseCallback(callback_auth_ping));
}

		/// <summary>
		/// Handles auth/ping replies tagged "auth.ping". A 200 body becomes MsgAuthPingResponse.
		/// </summary>
		public void callback_auth_ping(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "auth.ping";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgAuthPingResponse payload = new MsgAuthPingResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		/// <summary>
		/// Sends to auth/agreement and stores this call's success and fail callbacks.
		/// </summary>
		public void auth_agreement(MsgAuthAgreementRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("auth", "agreement", params_set_str, new ResponseCallback(callback_auth_agreement));
}

		/// <summary>
		/// Handles auth/agreement replies tagged "auth.agreement". A 200 body is read into
		/// MsgAuthAgreementResponse.
		/// </summary>
		public void callback_auth_agreement(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "auth.agreement";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgAuthAgreementResponse payload = new MsgAuthAgreementResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}
		
		/// <summary>
		/// Uses the "social" control, so the URL becomes base + "/social/link"; the rest follows
		/// the auth methods.
		/// </summary>
		public void social_link(MsgSocialLinkRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("social", "link", params_set_str, new ResponseCallback(callback_social_link));
}

		/// <summary>
		/// Handles social/link replies tagged "social.link". A 200 body becomes
		/// MsgSocialLinkResponse.
		/// </summary>
		public void callback_social_link(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "social.link";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgSocialLinkResponse payload = new MsgSocialLinkResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		/// <summary>
		/// Sends to social/unlink with callback_social_unlink as the handler.
		/// </summary>
		public void social_unlink(MsgSocialUnlinkRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("social", "unlink", params_set_str, new ResponseCallback(callback_social_unlink));
}

		/// <summary>
		/// Handles social/unlink replies tagged "social.unlink". A 200 body is read into
		/// MsgSocialUnlinkResponse.
		/// </summary>
		public void callback_social_unlink(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "social.unlink";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgSocialUnlinkResponse payload = new MsgSocialUnlinkResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}
		
		/// <summary>
		/// Uses the "payment" control, giving base + "/payment/reserve". Like every request here,
		/// it goes to _host, not _host_ssl.
		/// </summary>
		public void payment_reserve(MsgPaymentReserveRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("payment", "reserve", params_set_str, new ResponseCallback(callback_payment_reserve));
}

		/// <summary>
		/// Handles payment/reserve replies tagged "payment.reserve". A 200 body becomes
		/// MsgPaymentReserveResponse.
		/// </summary>
		public void callback_payment_reserve(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "payment.reserve";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgPaymentReserveResponse payload = new MsgPaymentReserveResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		/// <summary>
		/// Sends to payment/purchase and replaces the stored callbacks.
		/// </summary>
		public void payment_purchase(MsgPaymentPurchaseRequest request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("payment", "purchase", params_set_str, new ResponseCallback(callback_payment_purchase));
}

		/// <summary>
		/// Handles payment/purchase replies tagged "payment.purchase". A 200 body is read into
		/// MsgPaymentPurchaseResponse.
		/// </summary>
		public void callback_payment_purchase(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "payment.purchase";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgPaymentPurchaseResponse payload = new MsgPaymentPurchaseResponse();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}

		/// <summary>
		/// Sends MsgPaymentPurchase2Request to the separate action payment/purchase2.
		/// </summary>
		public void payment_purchase2(MsgPaymentPurchase2Request request, SuccessCallback success_callback, FailCallback fail_callback)
{
			_success_callback = success_callback;
			_fail_callback = fail_callback;		
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol JSONprot = new TJSONProtocol(transport);
			request.Write(JSONprot);
			transport.OutputStream.Position = 0;
			
			StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
			var params_set_str = sr.ReadToEnd();

			_send("payment", "purchase2", params_set_str, new ResponseCallback(callback_payment_purchase2));
}

		/// <summary>
		/// Handles payment/purchase2 replies tagged "payment.purchase2". A 200 body is read into
		/// MsgPaymentPurchase2Response.
		/// </summary>
		public void callback_payment_purchase2(HttpResponse http_response)
{		
			int status_code = http_response.StatusCode;
			string error = http_response.getError();
			ResponseContainer rc = new ResponseContainer();
			
			rc.time = 0;
			rc.app_code = status_code;
			rc.payload = null;
			rc.tag = "payment.purchase2";
			
			if (status_code >= 200 && status_code < 300 && _success_callback != null) {
				
				if (status_code == 200) {
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
						
						MsgPaymentPurchase2Response payload = new MsgPaymentPurchase2Response();
						payload.Read(unpacked_message);					
						rc.payload = payload;					
					}
					catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
				}
				else {
					
					JsonData unpacked_message = null;
					try {
						unpacked_message = LitJson.JsonMapper.ToObject(http_response.getData());
					} catch (System.Exception e) {
						_call_fail_callback("parse", http_response, rc, e);
						return;
					}
					rc.message = (string) unpacked_message["message"];
					
				}
				// Reached either for a 200 with the payload set or for another 2xx with the
				// message set.
				_success_callback(rc);
			}
			else {
				_call_fail_callback("other", http_response, rc, null);
			}	
			
}		
}
}
