/*
 * Sends "auth" API requests and turns their HTTP replies into ResponseContainer objects for
 * callbacks supplied by the caller. Each request method stores its success and fail callbacks in
 * the shared fields _success_callback and _fail_callback. If the action takes a Thrift request,
 * the method serializes it to a JSON string through an in-memory transport. It then passes the
 * module name, action name, body and a matching callback_ method to _send. When a reply arrives,
 * that callback method sorts it by status code: 200 builds a typed response object, other 2xx
 * codes copy msg_code and message from the body, and anything else goes to the fail path. Because
 * the callback fields are shared, a reply reaches whichever callbacks the most recent request call
 * stored.
 */
using System;
using System.IO;

namespace API {
    public partial class APIClient {
        /// <summary>
        /// Handles the "auth.changedesc" reply using only the reply and the two shared callback
        /// fields. Whatever starts this action must store _success_callback and _fail_callback
        /// before the response arrives, or a stale or null callback is used.
        /// </summary>
        public void callback_auth_changedesc(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            // A new container is built for every reply. Callers never get a container that was
            // shared with an earlier response.
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            // time is always 0 here, and app_code repeats the HTTP status. For a 200 reply both
            // http_status_code and app_code are 200.
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            // The tag is the only field that names the endpoint. It lets a success or fail handler
            // shared by several actions tell "auth.changedesc" apart from the others.
            tmp_arg_rsp.tag = "auth.changedesc";
            // The range test accepts 200 through 299 inclusive, so 199 and 300 fall to the else
            // branch. The null check also sends a perfectly good 200 reply to the fail path as
            // "other" when no success callback is stored.
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                // Only exactly 200 gets a typed payload. Codes 201 through 299 take the else
                // branch and leave payload null.
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        // Parsing and Read sit in the same try. A malformed body or a JSON tree
                        // that Read rejects both end up as a "parse" failure carrying the
                        // exception.
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthChangedescResponse tmp_payload = new MsgAuthChangedescResponse ();
                        tmp_payload.Read (tmp_json, true);
                        // payload is assigned only after Read returns. If Read throws, the
                        // container handed to the fail callback still has payload null.
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        // Returning here stops the success callback from also running after a
                        // parse failure. Each reply therefore produces exactly one of the two
                        // callbacks.
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        // Non-200 success codes still need a JSON body. For example, a 202 reply
                        // whose body is not JSON is reported as "parse", not as success.
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    // These two lookups are not covered by the try above. Anything they throw
                    // propagates out of this callback instead of reaching the fail callback. For a
                    // 202 body {"msg_code":"A1","message":"done"} they set msg_code "A1" and
                    // message "done".
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                // The handler tells the two success shapes apart by payload. A 200 reply has a
                // filled payload, while other 2xx replies have payload null and msg_code and
                // message set.
                _success_callback (tmp_arg_rsp);
            } else {
                // Covers 1xx, 3xx, 4xx and 5xx codes and a missing success callback. The exception
                // argument is null, so the fail handler must rely on the container's status code
                // and tag.
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Stores the callbacks and serializes the MsgAuthExpandRequest to a JSON string. It then
        /// sends the string as the body of the "auth"/"expand" call, whose reply is handled by
        /// callback_auth_expand.
        /// </summary>
        public void auth_expand(MsgAuthExpandRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            // Overwrites any callbacks stored by an earlier call. If an earlier request is still
            // waiting, its reply will be delivered to these new callbacks.
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            // Two fresh MemoryStreams back the transport. Only the output stream is written and
            // read back here, and the input stream stays empty.
            var transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
            // The Thrift JSON protocol writes the request's fields in Thrift's JSON encoding onto
            // the transport's output stream.
            var tjsonOut = new Thrift.Protocol.TJSONProtocol(transport);
            request.Write(tjsonOut);
            // Writing leaves the stream position at the end. Without this rewind, ReadToEnd would
            // start there and return an empty body.
            transport.OutputStream.Position = 0;
            var reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
            // The body is the full serialized request decoded as UTF-8 text, read from the start
            // of the output stream.
            string body = reader.ReadToEnd();
            // The module and action are passed separately from the body. The delegate binds the
            // reply to callback_auth_expand. The final argument is false, as in most calls here;
            // only inviteinfo and invitereward pass true.
            _send("auth", "expand", body, new ResponseCallback(callback_auth_expand), false);
        }
        /// <summary>
        /// Sorts the "auth.expand" reply by status in the same way as callback_auth_changedesc. A
        /// valid 200 body becomes a MsgAuthExpandResponse payload.
        /// </summary>
        public void callback_auth_expand(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.expand";
            // A 204 or 206 reply passes this test and takes the else branch. A 304 reply does not
            // pass and ends up as "other".
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthExpandResponse tmp_payload = new MsgAuthExpandResponse ();
                        // The parsed tree fills a fresh MsgAuthExpandResponse. The object reaches
                        // the container only if this call completes without throwing.
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                // Reached only when the payload was built, or when msg_code and message were read
                // for a non-200 2xx code.
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Serializes MsgAuthPushsettingRequest the same way as auth_expand and routes the reply to
        /// callback_auth_pushsetting. The callbacks passed here replace any that are still stored.
        /// </summary>
        public void auth_pushsetting(MsgAuthPushsettingRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
            var tjsonOut = new Thrift.Protocol.TJSONProtocol(transport);
            request.Write(tjsonOut);
            // Rewinding is what lets the reader below see the JSON just written, because the write
            // leaves the position after the last byte.
            transport.OutputStream.Position = 0;
            var reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
            string body = reader.ReadToEnd();
            // Sent as action "pushsetting" with the flag false. The reply is handled by the short
            // callback that follows.
            _send("auth", "pushsetting", body, new ResponseCallback(callback_auth_pushsetting), false);
        }
        /// <summary>
        /// Unlike the other callbacks in this class, this one builds no ResponseContainer itself.
        /// It passes the raw reply and the tag "auth.pushsetting" to _empty_callback, so any status
        /// handling for this action happens there.
        /// </summary>
        public void callback_auth_pushsetting(HttpResponse http_response) {
            _empty_callback(http_response, "auth.pushsetting");
        }

        /// <summary>
        /// Serializes MsgAuthRecommenderRequest to JSON and sends it as "auth"/"recommender". The
        /// reply is decoded by callback_auth_recommender.
        /// </summary>
        public void auth_recommender(MsgAuthRecommenderRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
            var tjsonOut = new Thrift.Protocol.TJSONProtocol(transport);
            // Write must finish before the rewind and read that follow. The body string is taken
            // from whatever the protocol has placed in the output stream at that moment.
            request.Write(tjsonOut);
            transport.OutputStream.Position = 0;
            var reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
            string body = reader.ReadToEnd();
            // Passes the serialized body and a delegate bound to callback_auth_recommender. The
            // final flag is false.
            _send("auth", "recommender", body, new ResponseCallback(callback_auth_recommender), false);
        }
        /// <summary>
        /// Decodes the "auth.recommender" reply. For example, a 200 reply with a valid body yields
        /// a MsgAuthRecommenderResponse payload, while a 200 reply with a non-JSON body yields a
        /// "parse" failure.
        /// </summary>
        public void callback_auth_recommender(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.recommender";
            // A 401 or 403 reply fails this range test and goes to the fail callback as "other",
            // with status and app_code both set to that code.
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthRecommenderResponse tmp_payload = new MsgAuthRecommenderResponse ();
                        // If Read throws on a well-formed JSON tree, for example because of an
                        // unexpected shape, the catch below still reports it as "parse".
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Serializes MsgAuthRecommendrewardreceiveRequest and sends it under action
        /// "recommendrewardreceive". The callbacks stored here are read later by
        /// callback_auth_recommendrewardreceive.
        /// </summary>
        public void auth_recommendrewardreceive(MsgAuthRecommendrewardreceiveRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
            var tjsonOut = new Thrift.Protocol.TJSONProtocol(transport);
            request.Write(tjsonOut);
            // Rewinds the output stream so that the UTF-8 reader starts at the first byte the
            // protocol wrote.
            transport.OutputStream.Position = 0;
            var reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
            string body = reader.ReadToEnd();
            // Same pattern as the other body-carrying calls. The final flag is false.
            _send("auth", "recommendrewardreceive", body, new ResponseCallback(callback_auth_recommendrewardreceive), false);
        }
        /// <summary>
        /// Decodes the "auth.recommendrewardreceive" reply. A 500 reply reaches the fail callback
        /// as "other" with a null exception, and both http_status_code and app_code are 500.
        /// </summary>
        public void callback_auth_recommendrewardreceive(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.recommendrewardreceive";
            // Both conditions must hold for the success path. A 2xx reply alone is not enough if
            // _success_callback was stored as null.
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthRecommendrewardreceiveResponse tmp_payload = new MsgAuthRecommendrewardreceiveResponse ();
                        // Fills a MsgAuthRecommendrewardreceiveResponse from the parsed tree. The
                        // tree is not kept after this point, only the typed object.
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Takes no request object, so nothing is serialized. It stores the callbacks and calls
        /// _send with a null body for action "recommendrewardinfo".
        /// </summary>
        public void auth_recommendrewardinfo(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            // A null body is passed deliberately for this body-less call. What _send does with
            // null is decided inside _send.
            _send("auth", "recommendrewardinfo", null, new ResponseCallback(callback_auth_recommendrewardinfo), false);
        }
        /// <summary>
        /// Decodes the "auth.recommendrewardinfo" reply into a MsgAuthRecommendrewardinfoResponse
        /// on 200. A 201 reply instead yields msg_code and message with payload null.
        /// </summary>
        public void callback_auth_recommendrewardinfo(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.recommendrewardinfo";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthRecommendrewardinfoResponse tmp_payload = new MsgAuthRecommendrewardinfoResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    // A 201 reply whose JSON lacks msg_code or message fails at these casts.
                    // Because they sit outside the try, that failure does not become a "parse"
                    // report.
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Requests "auth"/"alert" with no body. Its reply goes to callback_auth_alert, which reads
        /// the callbacks stored just above.
        /// </summary>
        public void auth_alert(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            // Same call shape as auth_recommendrewardinfo: null body and flag false.
            _send("auth", "alert", null, new ResponseCallback(callback_auth_alert), false);
        }
        /// <summary>
        /// Decodes the "auth.alert" reply into a MsgAuthAlertResponse on 200. Like every container
        /// built in this class, it reports time as 0.
        /// </summary>
        public void callback_auth_alert(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.alert";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthAlertResponse tmp_payload = new MsgAuthAlertResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        // On a parse failure, the container passed to the fail handler still
                        // carries the tag "auth.alert" and the real status code.
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }
        /// <summary>
        /// Requests "auth"/"city" with no body and records the callbacks used by
        /// callback_auth_city.
        /// </summary>
        public void auth_city(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("auth", "city", null, new ResponseCallback(callback_auth_city), false);
        }
        /// <summary>
        /// Decodes the "auth.city" reply. A 301 or 302 status lies outside 200–299, so it is
        /// reported as "other" rather than followed or parsed.
        /// </summary>
        public void callback_auth_city(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.city";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthCityResponse tmp_payload = new MsgAuthCityResponse ();
                        // Builds the MsgAuthCityResponse only for an exact 200. Other 2xx codes
                        // never create this type.
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Serializes a MsgAuthCouponRequest into the JSON body for "auth"/"coupon". The reply is
        /// handled by callback_auth_coupon.
        /// </summary>
        public void auth_coupon(MsgAuthCouponRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
            var tjsonOut = new Thrift.Protocol.TJSONProtocol(transport);
            request.Write(tjsonOut);
            // Without this rewind the body would be empty, because the output stream's position
            // sits at the end after the write.
            transport.OutputStream.Position = 0;
            var reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
            string body = reader.ReadToEnd();
            _send("auth", "coupon", body, new ResponseCallback(callback_auth_coupon), false);
        }
        /// <summary>
        /// Decodes the "auth.coupon" reply. If Read throws on a 200 reply, the fail callback gets
        /// "parse", the exception, and a container whose payload is still null.
        /// </summary>
        public void callback_auth_coupon(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.coupon";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthCouponResponse tmp_payload = new MsgAuthCouponResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                // One call per reply. The success callback here is whichever one the latest
                // request method stored, not necessarily the one passed to auth_coupon.
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Serializes MsgAuthCouponwebRequest and posts it as action "couponweb". The flag is
        /// false, and the reply goes to callback_auth_couponweb.
        /// </summary>
        public void auth_couponweb(MsgAuthCouponwebRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
            var tjsonOut = new Thrift.Protocol.TJSONProtocol(transport);
            request.Write(tjsonOut);
            transport.OutputStream.Position = 0;
            var reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
            string body = reader.ReadToEnd();
            // The body is the UTF-8 text read back from the rewound output stream.
            _send("auth", "couponweb", body, new ResponseCallback(callback_auth_couponweb), false);
        }
        /// <summary>
        /// Decodes the "auth.couponweb" reply into a MsgAuthCouponwebResponse on 200. The error
        /// path for other 2xx codes and the "other" path for the rest are the same as in the
        /// earlier callbacks.
        /// </summary>
        public void callback_auth_couponweb(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.couponweb";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthCouponwebResponse tmp_payload = new MsgAuthCouponwebResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    // Both fields are cast straight to string from the parsed tree. The container
                    // keeps whatever text the server returned.
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Requests "auth"/"notice" with no body. The callbacks it stores are read when
        /// callback_auth_notice runs.
        /// </summary>
        public void auth_notice(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("auth", "notice", null, new ResponseCallback(callback_auth_notice), false);
        }
        /// <summary>
        /// Decodes the "auth.notice" reply. On an exact 200 it attaches a MsgAuthNoticeResponse,
        /// and on any code outside 200–299 it reports "other".
        /// </summary>
        public void callback_auth_notice(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.notice";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthNoticeResponse tmp_payload = new MsgAuthNoticeResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                // The exception argument is null on this path. That is how a fail handler can tell
                // a bad status from a "parse" failure besides the string.
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Requests "auth"/"attendinfo" with a null body and flag false. The reply goes to
        /// callback_auth_attendinfo.
        /// </summary>
        public void auth_attendinfo(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("auth", "attendinfo", null, new ResponseCallback(callback_auth_attendinfo), false);
        }
        /// <summary>
        /// Decodes the "auth.attendinfo" reply into a MsgAuthAttendinfoResponse on 200. A 503 reply
        /// reaches the fail callback as "other" with status 503.
        /// </summary>
        public void callback_auth_attendinfo(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.attendinfo";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthAttendinfoResponse tmp_payload = new MsgAuthAttendinfoResponse ();
                        // Only a Read that completes lets the payload be attached on the next
                        // line.
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Requests "auth"/"attendreward" with no body. The callbacks stored here are shared with
        /// every other request method in this class.
        /// </summary>
        public void auth_attendreward(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("auth", "attendreward", null, new ResponseCallback(callback_auth_attendreward), false);
        }
        /// <summary>
        /// Decodes the "auth.attendreward" reply. On 200 the payload is a
        /// MsgAuthAttendrewardResponse, and on other 2xx codes only msg_code and message are
        /// filled.
        /// </summary>
        public void callback_auth_attendreward(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.attendreward";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthAttendrewardResponse tmp_payload = new MsgAuthAttendrewardResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                // Like every success call in this class, this runs on whatever thread invokes the
                // callback_ method.
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Requests "auth"/"attendnewbieinfo" without a body. The reply is decoded by
        /// callback_auth_attendnewbieinfo.
        /// </summary>
        public void auth_attendnewbieinfo(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("auth", "attendnewbieinfo", null, new ResponseCallback(callback_auth_attendnewbieinfo), false);
        }
        /// <summary>
        /// Decodes the "auth.attendnewbieinfo" reply. A valid 200 body yields a
        /// MsgAuthAttendnewbieinfoResponse, and a malformed one yields "parse" with the exception.
        /// </summary>
        public void callback_auth_attendnewbieinfo(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.attendnewbieinfo";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthAttendnewbieinfoResponse tmp_payload = new MsgAuthAttendnewbieinfoResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        // The "parse" string is the same for a JSON syntax error and a Read
                        // failure. The exception object is what tells them apart.
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Requests "auth"/"attendnewbiereward" with a null body. The reply goes to
        /// callback_auth_attendnewbiereward.
        /// </summary>
        public void auth_attendnewbiereward(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("auth", "attendnewbiereward", null, new ResponseCallback(callback_auth_attendnewbiereward), false);
        }
        /// <summary>
        /// Decodes the "auth.attendnewbiereward" reply into a MsgAuthAttendnewbierewardResponse on
        /// 200. A 400 reply is reported as "other".
        /// </summary>
        public void callback_auth_attendnewbiereward(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.attendnewbiereward";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthAttendnewbierewardResponse tmp_payload = new MsgAuthAttendnewbierewardResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Requests "auth"/"inviteinfo" with no body. Unlike most calls here, it passes true as the
        /// final argument to _send.
        /// </summary>
        public void auth_inviteinfo(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            // The final true is one of only two in this class; the other is auth_invitereward. Any
            // behavior tied to that flag lives in _send.
            _send("auth", "inviteinfo", null, new ResponseCallback(callback_auth_inviteinfo), true);
        }
        /// <summary>
        /// Decodes the "auth.inviteinfo" reply into a MsgAuthInviteinfoResponse on 200. Status
        /// handling is the same as for the calls that pass false.
        /// </summary>
        public void callback_auth_inviteinfo(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.inviteinfo";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthInviteinfoResponse tmp_payload = new MsgAuthInviteinfoResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Serializes MsgAuthInviterewardRequest to JSON and sends it as "auth"/"invitereward". It
        /// is the only call here that has both a request body and a true final flag.
        /// </summary>
        public void auth_invitereward(MsgAuthInviterewardRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
            var tjsonOut = new Thrift.Protocol.TJSONProtocol(transport);
            request.Write(tjsonOut);
            // Resets the output stream to its start so that the reader returns the whole
            // serialized request rather than nothing.
            transport.OutputStream.Position = 0;
            var reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
            string body = reader.ReadToEnd();
            // Sends the body with flag true. The reply is bound to callback_auth_invitereward.
            _send("auth", "invitereward", body, new ResponseCallback(callback_auth_invitereward), true);
        }
        /// <summary>
        /// Decodes the "auth.invitereward" reply. On 200 the payload is a
        /// MsgAuthInviterewardResponse, and on a 2xx code other than 200 the payload stays null.
        /// </summary>
        public void callback_auth_invitereward(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.invitereward";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthInviterewardResponse tmp_payload = new MsgAuthInviterewardResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Serializes MsgAuthCgpRequest and sends it under action "cgp" with flag false. The reply
        /// goes to callback_auth_cgp.
        /// </summary>
        public void auth_cgp(MsgAuthCgpRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            var transport = new Thrift.Transport.TStreamTransport(new MemoryStream(), new MemoryStream());
            var tjsonOut = new Thrift.Protocol.TJSONProtocol(transport);
            request.Write(tjsonOut);
            // Rewinding after the write is needed before the read below, exactly as in the other
            // body-building methods.
            transport.OutputStream.Position = 0;
            var reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
            string body = reader.ReadToEnd();
            _send("auth", "cgp", body, new ResponseCallback(callback_auth_cgp), false);
        }
        /// <summary>
        /// Decodes the "auth.cgp" reply into a MsgAuthCgpResponse on 200. A reply outside 200–299
        /// goes to the fail callback as "other".
        /// </summary>
        public void callback_auth_cgp(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.cgp";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthCgpResponse tmp_payload = new MsgAuthCgpResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                _success_callback (tmp_arg_rsp);
            } else {
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }

        /// <summary>
        /// Requests "auth"/"gettimebox" with a null body. Its reply is decoded by
        /// callback_auth_gettimebox.
        /// </summary>
        public void auth_gettimebox(SuccessCallback success_callback, FailCallback fail_callback) {
            _success_callback = success_callback;
            _fail_callback = fail_callback;
            _send("auth", "gettimebox", null, new ResponseCallback(callback_auth_gettimebox), false);
        }
        /// <summary>
        /// Decodes the "auth.gettimebox" reply. On 200 it attaches a MsgAuthGettimeboxResponse, and
        /// on other 2xx codes only msg_code and message are set.
        /// </summary>
        public void callback_auth_gettimebox(HttpResponse http_response) {
            int status_code = http_response.StatusCode;
            ResponseContainer tmp_arg_rsp = new ResponseContainer();
            tmp_arg_rsp.http_status_code = status_code;
            tmp_arg_rsp.time = 0;
            tmp_arg_rsp.app_code = status_code;
            tmp_arg_rsp.payload = null;
            tmp_arg_rsp.tag = "auth.gettimebox";
            if (status_code > 199 && status_code < 300 && _success_callback != null) {
                if (status_code == 200) {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                        MsgAuthGettimeboxResponse tmp_payload = new MsgAuthGettimeboxResponse ();
                        tmp_payload.Read (tmp_json, true);
                        tmp_arg_rsp.payload = tmp_payload;
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                } else {
                    LitJson.JsonData tmp_json = null;
                    try {
                        tmp_json = LitJson.JsonMapper.ToObject (http_response.getData ());
                    } catch (Exception e) {
                        _call_fail_callback ("parse", http_response, tmp_arg_rsp, e);
                        return;
                    }
                    tmp_arg_rsp.msg_code = (string)tmp_json ["msg_code"];
                    tmp_arg_rsp.message = (string)tmp_json ["message"];
                }
                // Reached only after a 2xx reply has been parsed without an exception.
                _success_callback (tmp_arg_rsp);
            } else {
                // Used for every status outside 200–299 and for a missing success callback. The
                // fail handler receives the original reply along with the container.
                _call_fail_callback ("other", http_response, tmp_arg_rsp, null);
            }
        }
    }
}
