/*
 * Wraps the endpoints of one server as request methods, each paired with a response callback, on a
 * single partial class instance. Each public request method stores the caller's success and fail
 * callbacks in shared fields. It may serialize a Thrift request to a JSON string, then hands
 * control to _send, which builds signed headers and dispatches through HttpClient. The matching
 * callback_ method maps the HTTP status into a ResponseContainer, parses the body with LitJson
 * into a typed TTypes response on 200, and calls whichever callbacks are stored at that moment.
 * The access and secret keys are loaded from PlayerPrefs at construction, replaced and saved when
 * a signup-style response arrives, and used by _send for the access_key header and the signature.
 * Callbacks and the last request each live in a single field, so a new request overwrites what an
 * earlier pending one reports to, and retry resends only the most recent request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Security.Cryptography;

using LitJson;
using Thrift.Protocol;
using Thrift.Transport;
using BestHTTP;

using UnityEngine;

namespace API {
    public partial class APIClient
    {
        /// <summary>
        /// Expected as three colon-separated tokens, host, plain port and secure port, which
        /// _apply_address_str splits into the two base URLs below.
        /// </summary>
        private string _address_str;
        private string _host;
        /// <summary>
        /// Base URL for requests sent with use_ssl; it equals _host when the third address token is
        /// "0".
        /// </summary>
        private string _host_ssl;
        
        /// <summary>
        /// Empty or null until a signup-style callback stores keys or PlayerPrefs already holds
        /// them; has_signed_up and the access_key header both depend on it being non-empty.
        /// </summary>
        private string _access_key;
        /// <summary>
        /// Never sent as a header; it only prefixes the string that _sign hashes, so the server can
        /// check the signature against its own copy.
        /// </summary>
        private string _secret_key;

        /// <summary>
        /// Sent on every request as the "lang" header.
        /// </summary>
        private string _lang;
        /// <summary>
        /// Passed unchanged to HttpClient.send on every send and retry; the constructor sets it to
        /// -1.
        /// </summary>
        private int _timeout_in_millisecs;

        /// <summary>
        /// Extra headers copied into every request by _send. Its keys must differ from every header
        /// name _send adds itself, because Dictionary.Add throws ArgumentException on a duplicate
        /// key.
        /// </summary>
        public Dictionary<string, string> _infos;

        private HttpClient _http_client;
        /// <summary>
        /// Holds only the most recently sent request, so retry can resend it; each _send replaces
        /// it.
        /// </summary>
        private HttpRequest _http_request;

        /// <summary>
        /// Shared by every endpoint: each request method overwrites both callback fields, and each
        /// response callback reads them when the response arrives, not when the request was made.
        /// </summary>
        private SuccessCallback _success_callback;
        private FailCallback _fail_callback;

        /// <summary>
        /// PlayerPrefs keys under which _store_keys persists the credentials and _try_load_keys
        /// reads them back across app restarts.
        /// </summary>
        const string PREF_ACCESS_KEY = "YV.AccessKey";
        const string PREF_SECRET_KEY = "YV.SecretKey";

        /// <summary>
        /// The address must be assigned before _apply_address_str runs, since that method reads the
        /// field. Keys are loaded here so a device that signed up in an earlier session is
        /// recognised without a new signup.
        /// </summary>
        public APIClient(string address_str)
        {
        	_http_client = new HttpClient();
            _address_str = address_str;
            _apply_address_str();

            _try_load_keys();

            _lang = "kr";
            _timeout_in_millisecs = -1;
            _infos = new Dictionary<string, string>();
        }

        /// <summary>
        /// Read at every send and retry, so a change takes effect on the next request, including a
        /// retry of an earlier one.
        /// </summary>
        public int TimeoutInMillisecs { get { return _timeout_in_millisecs; } set { _timeout_in_millisecs = value; } }
        public string Lang { get { return _lang; } set { _lang = value; } }

        // ACCESS_KEY and SECRET_KEY are set together when API.auth_signup is called.
        public string access_key { get { return _access_key; } }

        /// <summary>
        /// True once any non-empty access key is held in memory, whether it came from PlayerPrefs
        /// at construction or from a signup response.
        /// </summary>
        public bool has_signed_up()
        {
            if (string.IsNullOrEmpty(_access_key))
                return false;
            return true;
        }

        /// <summary>
        /// Whole seconds since the Unix epoch in UTC, truncated by the int cast; it becomes the
        /// "ctime" header and part of the signed message.
        /// </summary>
        private static int _time()
        {
            return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        }

        private void _apply_address_str()
        {
            var tokens = _address_str.Split(':');
            _host = "http://" + tokens[0] + ":" + tokens[1];
            if (tokens[2] == "0")
                _host_ssl = _host;
            else
                _host_ssl = "https://" + tokens[0] + ":" + tokens[2];
        }

        /// <summary>
        /// Reads the whole file at file_path into one string.
        /// </summary>
        private string _read_text_from_file(string file_path)
        {
            var sr = new StreamReader(file_path);
            string text = sr.ReadToEnd();
            sr.Close();

            return text;
        }

        /// <summary>
        /// Builds rc.message from the failure type ("parse" or "other"), the HTTP status and the
        /// response error, then hands rc to the stored fail callback, which must have been set by
        /// the request method.
        /// </summary>
        private void _call_fail_callback(string type, HttpResponse http_response, ResponseContainer rc, Exception e = null)
        {
            // Exception text and stack trace are added only in a debug build and only when an
            // exception was passed; release builds and plain status failures get the short form.
            if (!Debug.isDebugBuild || e == null)
                rc.message = string.Format("type:{0}, status_code:{1}, error:{2}", type, http_response.StatusCode, http_response.getError());
            else
                rc.message = string.Format("type:{0}, status_code:{1}, error:{2}, err_msg:{3}, err_tb:{4}", type, http_response.StatusCode, http_response.getError(), e.Message, e.StackTrace);
            _fail_callback(rc);
        }

        /// <summary>
        /// Reloads from PlayerPrefs only while no access key is held, so keys stored in memory by
        /// _store_keys are never overwritten by this path.
        /// </summary>
        private void _ensure_load_keys()
        {
            if (string.IsNullOrEmpty(_access_key))
                _try_load_keys();
        }

        /// <summary>
        /// Any exception from PlayerPrefs is swallowed and the fields keep their previous values.
        /// Unity's GetString returns an empty string for a missing key, so on a fresh install both
        /// keys end up empty and has_signed_up reports false.
        /// </summary>
        private void _try_load_keys()
        {
            try
            {
                _access_key = PlayerPrefs.GetString(PREF_ACCESS_KEY);
                _secret_key = PlayerPrefs.GetString(PREF_SECRET_KEY);
            }
            catch
            {
            }
        }

        /// <summary>
        /// SHA-1 over the UTF-8 bytes of the message, returned as Base64; the 20-byte digest always
        /// encodes to a 28-character string ending in "=". No key is mixed in beyond the secret key
        /// text that _send places at the start of the message.
        /// </summary>
        private string _sign(string message)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] bytes = encoding.GetBytes(message);

            var sha1 = SHA1.Create();
            byte[] bytes_sha1 = sha1.ComputeHash(bytes);

            return Convert.ToBase64String(bytes_sha1);
        }

        /// <summary>
        /// Shared response handler for endpoints whose 200 response has no body to map: rc.payload
        /// stays null and the tag names the endpoint. A 2xx status with no success callback stored
        /// falls through to the fail path as well.
        /// </summary>
        private void _empty_callback(HttpResponse http_response, string tag)
        {
            int code = http_response.StatusCode;
            var rc = new ResponseContainer(); rc.http_status_code = code; rc.time = 0; rc.app_code = code; rc.payload = null; rc.tag = tag;
            // Status 200 to 299 counts as success; app_code simply mirrors the HTTP status.
            if (code > 199 && code < 300 && _success_callback != null)
            {
                // A 2xx status other than 200 is treated as an application-level message, read
                // from the JSON fields msg_code and message, but is still reported through the
                // success callback.
                if (code != 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    // These reads sit outside the try, so an exception here, such as from a body
                    // without these fields, propagates out of the callback instead of reaching the
                    // fail callback.
                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                // For a plain 200 this reports success with a null payload and no msg_code.
                _success_callback(rc);
            }
            else
            {
                // Any status outside 200 to 299 goes here without an exception, so the message
                // carries only type, status and error.
                _call_fail_callback("other", http_response, rc, null);
            }
        }

        /// <summary>
        /// Sets the in-memory keys first so the very next request is signed with them, then
        /// persists both so a later session loads them in the constructor.
        /// </summary>
        private void _store_keys(string access_key, string secret_key)
        {
            _access_key = access_key;
            _secret_key = secret_key;

            PlayerPrefs.SetString(PREF_ACCESS_KEY, _access_key);
            PlayerPrefs.SetString(PREF_SECRET_KEY, _secret_key);
            // Writes PlayerPrefs to storage now rather than waiting for Unity to do it at
            // application exit.
            PlayerPrefs.Save();
        }

        /// <summary>
        /// Builds the URL, the header set and the signature, then sends asynchronously; the reply
        /// arrives in response_callback. The request body carries nothing, as the serialized
        /// parameters travel in the "params" header.
        /// </summary>
        private void _send(string control, string action, string _params, ResponseCallback response_callback, bool use_ssl = false)
        {
            string url;
            // Secure requests skip _ensure_load_keys; these are the signup calls, which run before
            // keys exist and whose callbacks store fresh ones.
            if (use_ssl)
                url = _host_ssl + "/" + control + "/" + action;
            else
            {
                // Picks up keys that another instance or an earlier session saved to PlayerPrefs
                // after this client was constructed.
                _ensure_load_keys();
                url = _host + "/" + control + "/" + action;
            }

            var headers = new Dictionary<string, string>();
            headers.Add("proto", "json");

            // Left out entirely while no key is held, so signup requests reach the server without
            // an access_key header.
            if (!string.IsNullOrEmpty(_access_key))
                headers.Add("access_key", _access_key);
            
            headers.Add("protocol_ver", "2016-10-25");
			// Added before params, lang, ctime, utc_offset, salt and signature, so a duplicate of
			// any of those names makes the later Add throw instead of the loop.
			foreach (var pair in _infos)
			{
				headers.Add(pair.Key, pair.Value);
			}

            // Requests without a Thrift body pass null and send no "params" header; the signed
            // message then omits the parameter part too.
            if (_params != null)
                headers.Add("params", _params);
            headers.Add("lang", _lang);

            // The same ctime string goes into the header and the signed message, so the server can
            // rebuild the exact input to _sign.
            string ctime = _time().ToString();
            headers.Add("ctime", ctime);
            // Local offset from UTC in whole seconds, for example 32400 for UTC+9 and -18000 for
            // UTC-5.
            string utc_offset = Convert.ToInt32(TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalSeconds).ToString();
            headers.Add("utc_offset", utc_offset);

            // Four random bytes from the system cryptographic generator, so two requests with the
            // same ctime and params still get different signatures.
            var salt_bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt_bytes);
            // The 32-bit value is scaled into the range 0 to 1 and narrowed to float before
            // formatting. Bytes giving 2147483648 yield about 0.5000000001, which as a float
            // prints "0.5". float.ToString uses the current culture, so the decimal separator can
            // vary, but the header and the signed message use this same string.
            string salt = ((float)(BitConverter.ToUInt32(salt_bytes, 0) / (double)uint.MaxValue)).ToString();
            headers.Add("salt", salt);
            
            // Signed input is the secret key, ctime, salt and params concatenated with no
            // separators; a null secret key contributes nothing, as C# concatenation treats null
            // as empty.
            string message;
            if (_params != null)
                message = _secret_key + ctime + salt + _params;
            else
                message = _secret_key + ctime + salt;
            // Only the hash is sent, never the secret key itself.
            headers.Add("signature", _sign(message));

            // Stored in the field before sending so retry can reuse this exact request, headers,
            // ctime and salt included.
            _http_request = new HttpRequest(url, headers, response_callback);
            _http_client.send(_http_request, _timeout_in_millisecs);
        }

        /// <summary>
        /// Resends the last request after marking it as a retry, with its original signature and
        /// ctime; its response goes to the callback fields as they are now. Calling it before any
        /// request has been sent throws NullReferenceException on the null field.
        /// </summary>
        public void retry()
        {
            _http_request.set_retry();
            _http_client.send(_http_request, _timeout_in_millisecs);
        }

        /// <summary>
        /// Serializes the Thrift request with TJSONProtocol into an in-memory stream, reads the
        /// JSON text back and sends it as the "params" header over the secure host.
        /// </summary>
        public void auth_signup(TTypes.MsgAuthSignupRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            
            // The input stream is never read; only the output stream collects what request.Write
            // produces.
            TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol proto = new TJSONProtocol(trans);
            request.Write(proto);
            // Writing leaves the position at the end of the stream; without rewinding, ReadToEnd
            // would return an empty string and an empty params header would be sent and signed.
            trans.OutputStream.Position = 0;
            var sr = new StreamReader(trans.OutputStream, Encoding.UTF8);
            string _params = sr.ReadToEnd();

            _send("auth", "signup", _params, new ResponseCallback(callback_auth_signup), true);
        }

        /// <summary>
        /// On 200 the body becomes a MsgAuthSignupResponse payload and its keys replace the stored
        /// ones, so later calls carry the new access_key and signature.
        /// </summary>
        public void callback_auth_signup(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.signup";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthSignupResponse();
                        response.Read (rdata, true);
                        rc.payload = response;
                        // Runs inside the try, so an exception while reading the response or
                        // storing keys is reported as a "parse" failure and the success callback
                        // is not called.
                        _store_keys(response.Access_key, response.Secret_key);
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                // Unlike most endpoints, this failure path formats its own message with an "Error"
                // prefix and no type, and calls the fail callback directly.
                rc.message = string.Format("Error, status_code:{0}, error:{1}", code, http_response.getError());
                _fail_callback(rc);
            }
        }



        /// <summary>
        /// Sends no parameters, so the message to sign is only secret key, ctime and salt, and the
        /// non-secure path reloads keys first if none are held.
        /// </summary>
        public void auth_signoutinfo(SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;

            _send("auth", "signoutinfo", null, new ResponseCallback(callback_auth_signoutinfo));
        }

        /// <summary>
        /// Maps a 200 body to MsgAuthSignoutinfoResponse; other 2xx codes carry msg_code and
        /// message, and non-2xx codes go to the "other" failure path.
        /// </summary>
        public void callback_auth_signoutinfo(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.signoutinfo";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthSignoutinfoResponse();
                        response.Read (rdata, true);
                        rc.payload = response;
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                _call_fail_callback("other", http_response, rc, null);
            }
        }


        /// <summary>
        /// Same parameterless, non-secure pattern as the signout info request; only the endpoint
        /// and the callback differ.
        /// </summary>
        public void auth_signoutrequest(SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;

            _send("auth", "signoutrequest", null, new ResponseCallback(callback_auth_signoutrequest));
        }

        /// <summary>
        /// On 200 the payload is a MsgAuthSignoutrequestResponse; stored keys are left untouched.
        /// </summary>
        public void callback_auth_signoutrequest(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.signoutrequest";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthSignoutrequestResponse();
                        response.Read (rdata, true);
                        rc.payload = response;
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                _call_fail_callback("other", http_response, rc, null);
            }
        }


        /// <summary>
        /// Parameterless request whose response carries no payload, handled by _empty_callback.
        /// </summary>
        public void auth_signoutcancel(SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;

            _send("auth", "signoutcancel", null, new ResponseCallback(callback_auth_signoutcancel));
        }

        /// <summary>
        /// Delegates to the shared no-payload handler with the tag "auth.signoutcancel".
        /// </summary>
        public void callback_auth_signoutcancel(HttpResponse http_response)
        {
          _empty_callback(http_response, "auth.signoutcancel");
        }

        /// <summary>
        /// Parameterless request handled by _empty_callback on return.
        /// </summary>
        public void auth_signoutcomplete(SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;

            _send("auth", "signoutcomplete", null, new ResponseCallback(callback_auth_signoutcomplete));
        }

        /// <summary>
        /// Success is reported with a null payload on 200, tagged "auth.signoutcomplete".
        /// </summary>
        public void callback_auth_signoutcomplete(HttpResponse http_response)
        {
          _empty_callback(http_response, "auth.signoutcomplete");
        }


        /// <summary>
        /// Sends no parameters; it relies entirely on the stored access key and the signature for
        /// identity, so it needs keys from a prior signup.
        /// </summary>
        public void auth_login(SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;

            _send("auth", "login", null, new ResponseCallback(callback_auth_login));
        }

        /// <summary>
        /// On 200 the payload is a MsgAuthLoginResponse.
        /// </summary>
        public void callback_auth_login(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.login";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthLoginResponse();
                        response.Read (rdata, true);
                        rc.payload = response;
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                _call_fail_callback("other", http_response, rc, null);
            }
        }


        /// <summary>
        /// Serializes its Thrift request the same way as the signup methods.
        /// </summary>
        public void auth_login2(TTypes.MsgAuthLogin2Request request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            
            TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol proto = new TJSONProtocol(trans);
            request.Write(proto);
            trans.OutputStream.Position = 0;
            var sr = new StreamReader(trans.OutputStream, Encoding.UTF8);
            string _params = sr.ReadToEnd();

            // Sent on the plain host even though it carries parameters, so _ensure_load_keys runs
            // before the headers are built.
            _send("auth", "login2", _params, new ResponseCallback(callback_auth_login2));
        }

        /// <summary>
        /// On 200 the payload is a MsgAuthLogin2Response; keys are not changed by this endpoint.
        /// </summary>
        public void callback_auth_login2(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.login2";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthLogin2Response();
                        response.Read (rdata, true);
                        rc.payload = response;
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                _call_fail_callback("other", http_response, rc, null);
            }
        }


        /// <summary>
        /// Another signup-style request: Thrift parameters, secure host, and keys stored from the
        /// response.
        /// </summary>
        public void auth_signuphsp(TTypes.MsgAuthSignuphspRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            
            TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol proto = new TJSONProtocol(trans);
            request.Write(proto);
            trans.OutputStream.Position = 0;
            var sr = new StreamReader(trans.OutputStream, Encoding.UTF8);
            string _params = sr.ReadToEnd();

            // use_ssl is true, so this goes to _host_ssl and skips loading stored keys first.
            _send("auth", "signuphsp", _params, new ResponseCallback(callback_auth_signuphsp), true);
        }

        /// <summary>
        /// Mirrors the first signup callback with MsgAuthSignuphspResponse in place of
        /// MsgAuthSignupResponse.
        /// </summary>
        public void callback_auth_signuphsp(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.signuphsp";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthSignuphspResponse();
                        response.Read (rdata, true);
                        rc.payload = response;
                        // Replaces and persists both keys; if they are empty strings,
                        // has_signed_up turns false again.
                        _store_keys(response.Access_key, response.Secret_key);
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                // Formats its own "Error" message and calls the fail callback directly, like the
                // first signup callback.
                rc.message = string.Format("Error, status_code:{0}, error:{1}", code, http_response.getError());
                _fail_callback(rc);
            }
        }



        /// <summary>
        /// Parameterless request answered through the shared no-payload handler.
        /// </summary>
        public void auth_checkhspdeliver(SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;

            _send("auth", "checkhspdeliver", null, new ResponseCallback(callback_auth_checkhspdeliver));
        }

        /// <summary>
        /// Reports success with a null payload on 200, tagged "auth.checkhspdeliver".
        /// </summary>
        public void callback_auth_checkhspdeliver(HttpResponse http_response)
        {
          _empty_callback(http_response, "auth.checkhspdeliver");
        }


        /// <summary>
        /// Thrift parameters sent over the plain host with the stored keys.
        /// </summary>
        public void auth_accountinfohsp(TTypes.MsgAuthAccountinfohspRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            
            TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol proto = new TJSONProtocol(trans);
            request.Write(proto);
            trans.OutputStream.Position = 0;
            var sr = new StreamReader(trans.OutputStream, Encoding.UTF8);
            string _params = sr.ReadToEnd();

            // Not a secure request, so the signature uses whatever keys are loaded at this point.
            _send("auth", "accountinfohsp", _params, new ResponseCallback(callback_auth_accountinfohsp));
        }

        /// <summary>
        /// On 200 the payload is a MsgAuthAccountinfohspResponse.
        /// </summary>
        public void callback_auth_accountinfohsp(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.accountinfohsp";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthAccountinfohspResponse();
                        response.Read (rdata, true);
                        rc.payload = response;
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                _call_fail_callback("other", http_response, rc, null);
            }
        }


        /// <summary>
        /// Third signup-style request; like the others it is secure and its callback stores new
        /// keys.
        /// </summary>
        public void auth_signupdp(TTypes.MsgAuthSignupdpRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            
            TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol proto = new TJSONProtocol(trans);
            request.Write(proto);
            trans.OutputStream.Position = 0;
            var sr = new StreamReader(trans.OutputStream, Encoding.UTF8);
            string _params = sr.ReadToEnd();

            // Goes to _host_ssl, which is the plain host too when the address's third token is
            // "0".
            _send("auth", "signupdp", _params, new ResponseCallback(callback_auth_signupdp), true);
        }

        /// <summary>
        /// On 200 parses MsgAuthSignupdpResponse and stores its keys before the success callback
        /// runs.
        /// </summary>
        public void callback_auth_signupdp(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.signupdp";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthSignupdpResponse();
                        response.Read (rdata, true);
                        rc.payload = response;
                        // If storing throws, the catch reports a "parse" failure even though the
                        // response itself parsed.
                        _store_keys(response.Access_key, response.Secret_key);
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                // Failure message here uses the "Error" prefix form rather than
                // _call_fail_callback.
                rc.message = string.Format("Error, status_code:{0}, error:{1}", code, http_response.getError());
                _fail_callback(rc);
            }
        }


        /// <summary>
        /// Sends Thrift parameters on the plain host.
        /// </summary>
        public void auth_planetlist(TTypes.MsgAuthPlanetlistRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            
            TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol proto = new TJSONProtocol(trans);
            request.Write(proto);
            trans.OutputStream.Position = 0;
            var sr = new StreamReader(trans.OutputStream, Encoding.UTF8);
            string _params = sr.ReadToEnd();

            // Params are signed along with ctime and salt, so the server checks them against the
            // signature.
            _send("auth", "planetlist", _params, new ResponseCallback(callback_auth_planetlist));
        }

        /// <summary>
        /// On 200 the payload is a MsgAuthPlanetlistResponse.
        /// </summary>
        public void callback_auth_planetlist(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.planetlist";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthPlanetlistResponse();
                        response.Read (rdata, true);
                        rc.payload = response;
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                _call_fail_callback("other", http_response, rc, null);
            }
        }


        /// <summary>
        /// Thrift parameters are sent, but the response is treated as carrying no payload.
        /// </summary>
        public void auth_planetchange(TTypes.MsgAuthPlanetchangeRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            
            TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol proto = new TJSONProtocol(trans);
            request.Write(proto);
            trans.OutputStream.Position = 0;
            var sr = new StreamReader(trans.OutputStream, Encoding.UTF8);
            string _params = sr.ReadToEnd();

            _send("auth", "planetchange", _params, new ResponseCallback(callback_auth_planetchange));
        }

        /// <summary>
        /// Success on 200 carries a null payload, tagged "auth.planetchange".
        /// </summary>
        public void callback_auth_planetchange(HttpResponse http_response)
        {
          _empty_callback(http_response, "auth.planetchange");
        }


        /// <summary>
        /// Thrift parameters are sent; the response is handled by the shared no-payload callback.
        /// </summary>
        public void auth_setuserid(TTypes.MsgAuthSetuseridRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            
            TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol proto = new TJSONProtocol(trans);
            request.Write(proto);
            trans.OutputStream.Position = 0;
            var sr = new StreamReader(trans.OutputStream, Encoding.UTF8);
            string _params = sr.ReadToEnd();

            _send("auth", "setuserid", _params, new ResponseCallback(callback_auth_setuserid));
        }

        /// <summary>
        /// Success on 200 carries a null payload, tagged "auth.setuserid".
        /// </summary>
        public void callback_auth_setuserid(HttpResponse http_response)
        {
          _empty_callback(http_response, "auth.setuserid");
        }


        /// <summary>
        /// Parameterless request whose 200 response carries a typed payload.
        /// </summary>
        public void auth_ping(SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;

            _send("auth", "ping", null, new ResponseCallback(callback_auth_ping));
        }

        /// <summary>
        /// On 200 the payload is a MsgAuthPingResponse; other 2xx codes are reported with msg_code
        /// and message.
        /// </summary>
        public void callback_auth_ping(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.ping";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthPingResponse();
                        response.Read (rdata, true);
                        rc.payload = response;
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                _call_fail_callback("other", http_response, rc, null);
            }
        }


        /// <summary>
        /// Parameterless request; it does not clear the stored keys, which stay in memory and
        /// PlayerPrefs.
        /// </summary>
        public void auth_delete(SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;

            _send("auth", "delete", null, new ResponseCallback(callback_auth_delete));
        }

        /// <summary>
        /// Success on 200 carries a null payload, tagged "auth.delete".
        /// </summary>
        public void callback_auth_delete(HttpResponse http_response)
        {
          _empty_callback(http_response, "auth.delete");
        }


        /// <summary>
        /// Serializes the Thrift request and sends it on the plain host.
        /// </summary>
        public void auth_changename(TTypes.MsgAuthChangenameRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            
            TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol proto = new TJSONProtocol(trans);
            request.Write(proto);
            trans.OutputStream.Position = 0;
            var sr = new StreamReader(trans.OutputStream, Encoding.UTF8);
            string _params = sr.ReadToEnd();

            _send("auth", "changename", _params, new ResponseCallback(callback_auth_changename));
        }

        /// <summary>
        /// On 200 the payload is a MsgAuthChangenameResponse; non-2xx codes take the "other"
        /// failure path.
        /// </summary>
        public void callback_auth_changename(HttpResponse http_response)
        {
            int code = http_response.StatusCode;

            var rc = new ResponseContainer();
            rc.http_status_code = code;
            rc.time = 0;
            rc.app_code = code;
            rc.payload = null;
            rc.tag = "auth.changename";

            if (code > 199 && code < 300 && _success_callback != null)
            {
                if (code == 200)
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());

                        var response = new TTypes.MsgAuthChangenameResponse();
                        response.Read (rdata, true);
                        rc.payload = response;
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }
                }
                else
                {
                    JsonData rdata = null;
                    try
                    {
                        rdata = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception e)
                    {
                        _call_fail_callback("parse", http_response, rc, e);
                        return;
                    }

                    rc.msg_code = (string)rdata["msg_code"];
                    rc.message = (string)rdata["message"];
                }

                _success_callback(rc);
            }
            else
            {
                _call_fail_callback("other", http_response, rc, null);
            }
        }


        /// <summary>
        /// Serializes the Thrift request to JSON and sends it on the plain host, with the response
        /// routed to callback_auth_changedesc.
        /// </summary>
        public void auth_changedesc(TTypes.MsgAuthChangedescRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            
            TStreamTransport trans = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol proto = new TJSONProtocol(trans);
            request.Write(proto);
            trans.OutputStream.Position = 0;
            var sr = new StreamReader(trans.OutputStream, Encoding.UTF8);
            string _params = sr.ReadToEnd();

            _send("auth", "changedesc", _params, new ResponseCallback(callback_auth_changedesc));
        }

    }
}
