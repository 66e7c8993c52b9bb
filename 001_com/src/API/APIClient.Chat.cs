/*
 * Sends client requests to server endpoints grouped as chat, question, auth, ads and throw, then
 * turns each HTTP reply into a ResponseContainer for the caller. Each request method first stores
 * the caller's success and fail callbacks in instance fields that every method here shares. It
 * then, when it has a request object, writes that object to JSON text through an in-memory Thrift
 * transport and passes the text to _send along with the group, the action and a response method.
 * Some response methods hand the reply to _empty_callback. The rest parse the body themselves,
 * decode a typed payload on status 200, read msg_code and message on other 2xx codes, and report
 * parse errors and other statuses through _call_fail_callback. Because the callbacks live in
 * shared fields, a later request made before an earlier reply arrives decides which handlers that
 * earlier reply reaches.
 */
using System;
using System.IO;
using BestHTTP;
using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

namespace API {
  public partial class APIClient {

    /// <summary>
    /// Sends the leave request. The reply carries no typed payload, so it goes through
    /// _empty_callback with the tag "chat.leave".
    /// </summary>
    public void chat_leave(MsgChatLeaveRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // The callbacks are stored in fields rather than passed along with the request, so they must
      // be set before _send. A second call on this client before the reply arrives overwrites
      // them, and the reply then reaches the newer handlers.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      // Thrift needs a transport to write into. Two fresh in-memory streams serve, and only the
      // output stream receives data in this method.
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      // TJSONProtocol writes the request in Thrift's JSON encoding, and that text becomes the HTTP
      // body.
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      // After Write, the stream position sits at the end of the written bytes. Without rewinding
      // to 0, ReadToEnd would return an empty string and an empty body would be sent.
      transport.OutputStream.Position = 0;
      // The bytes are decoded as UTF-8, which is the encoding TJSONProtocol uses for its text.
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      // The arguments are the group name, the action name, the serialized body, the method to run
      // on the response, and a flag that is passed through unchanged.
      _send("chat", "leave", request_body, callback_chat_leave, false);
    }

    /// <summary>
    /// The tag travels with the reply so that the shared callbacks can tell which call they are
    /// answering.
    /// </summary>
    public void callback_chat_leave(HttpResponse http_response) {
      _empty_callback(http_response, "chat.leave");
    }

    /// <summary>
    /// Uses the same serialize-and-send steps as chat_leave, but callback_chat_push decodes the
    /// reply into MsgChatPushResponse.
    /// </summary>
    public void chat_push(MsgChatPushRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "push", request_body, callback_chat_push, false);
    }

    public void callback_chat_push(HttpResponse http_response) {
      // The container is filled from the HTTP status before any body is read. Even the failure
      // paths therefore hand the fail callback a container with the status and tag already set.
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      // In this method, time is always 0 and app_code only mirrors the HTTP status. No value from
      // the body replaces either field.
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "chat.push";
      // Success needs a status from 200 to 299 inclusive and a non-null success callback. For
      // example, 201 passes while 199 and 300 do not. If _success_callback is null, even a 200
      // reply drops to the "other" branch below.
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        // Only exactly 200 yields a typed payload. Other 2xx codes are read as a message reply
        // instead.
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            // getData() returns the raw body, which LitJson parses into a JsonData tree. Malformed
            // JSON throws and is caught below.
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgChatPushResponse payload = new MsgChatPushResponse();
            // The payload fills itself from the parsed tree. An exception while it reads fields is
            // caught by the same handler as a JSON syntax error.
            payload.Read(response_body, true);
            response.payload = payload;
          }
          catch (Exception ex) {
            // The early return on a "parse" failure keeps the success callback from receiving a
            // container whose payload was never set.
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          // For a 2xx code other than 200, such as 202, the body is still parsed as JSON, but
          // payload stays null.
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          // These two lookups sit outside the try block. An exception from them, for example from
          // a missing key, leaves this method instead of reaching the fail callback.
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        // Reached on 200 with the payload set, or on another 2xx code with msg_code and message
        // set. The container goes to whichever success callback the latest request stored.
        _success_callback(response);
      }
      else {
        // Handles every status outside 200 to 299, plus any 2xx reply when no success callback is
        // set. No exception is passed here because the body was never parsed.
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Serializes the pull request the same way as chat_push. The reply is decoded as
    /// MsgChatPullResponse.
    /// </summary>
    public void chat_pull(MsgChatPullRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "pull", request_body, callback_chat_pull, false);
    }

    /// <summary>
    /// Applies the same status rules as callback_chat_push, and only the tag and the payload type
    /// differ. A change to those rules has to be repeated in each of these copies.
    /// </summary>
    public void callback_chat_pull(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "chat.pull";
      // Example: a 204 reply with a success callback set passes this test and skips the 200 block.
      // The body is then parsed for msg_code and message, so an empty body would throw during
      // parsing and be reported as "parse".
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgChatPullResponse payload = new MsgChatPullResponse();
            // On a 200 reply, the payload is stored only if both JSON parsing and Read complete.
            // Otherwise payload keeps the null set above.
            payload.Read(response_body, true);
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          // The explicit string cast comes from LitJson's JsonData conversion. A value that is not
          // a JSON string is not converted here.
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Takes no request object, so nothing is serialized and null is passed to _send as the body.
    /// </summary>
    public void chat_joinlegion(SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      _send("chat", "joinlegion", null, callback_chat_joinlegion, false);
    }

    /// <summary>
    /// A bodyless request with a payload-free reply leaves all status handling to _empty_callback.
    /// </summary>
    public void callback_chat_joinlegion(HttpResponse http_response) {
      _empty_callback(http_response, "chat.joinlegion");
    }

    /// <summary>
    /// Like chat_joinlegion, it sends no body and expects no typed payload.
    /// </summary>
    public void chat_leavelegion(SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      _send("chat", "leavelegion", null, callback_chat_leavelegion, false);
    }

    public void callback_chat_leavelegion(HttpResponse http_response) {
      _empty_callback(http_response, "chat.leavelegion");
    }

    /// <summary>
    /// Writes a MsgChatPushlegionRequest as the body, using the same in-memory transport and rewind
    /// steps as the other request methods.
    /// </summary>
    public void chat_pushlegion(MsgChatPushlegionRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "pushlegion", request_body, callback_chat_pushlegion, false);
    }

    /// <summary>
    /// Decodes a 200 reply into MsgChatPushlegionResponse. Every other outcome follows the shared
    /// status rules, tagged "chat.pushlegion".
    /// </summary>
    public void callback_chat_pushlegion(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "chat.pushlegion";
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgChatPushlegionResponse payload = new MsgChatPushlegionResponse();
            // If Read throws partway through, the partly filled payload is discarded, because the
            // assignment below never runs.
            payload.Read(response_body, true);
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          // A 2xx reply other than 200 keeps payload null. Callers must therefore check msg_code
          // or http_status_code before casting payload.
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Sends no body but, unlike the other bodyless calls, expects a typed reply that
    /// callback_chat_pulllegion decodes into MsgChatPulllegionResponse.
    /// </summary>
    public void chat_pulllegion(SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      _send("chat", "pulllegion", null, callback_chat_pulllegion, false);
    }

    /// <summary>
    /// Example: status 200 with valid JSON produces a container with tag "chat.pulllegion" and
    /// payload set. Status 500 goes to the "other" failure with payload null.
    /// </summary>
    public void callback_chat_pulllegion(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "chat.pulllegion";
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgChatPulllegionResponse payload = new MsgChatPulllegionResponse();
            payload.Read(response_body, true);
            // Assigning the payload only after Read returns keeps a half-read object out of the
            // container.
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          // No check is made that these fields exist before they are read. Any exception they
          // raise escapes this method.
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Sends a serialized battle report request but expects no typed payload back, so the reply
    /// goes to _empty_callback.
    /// </summary>
    public void chat_pushbattlereport(MsgChatPushbattlereportRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "pushbattlereport", request_body, callback_chat_pushbattlereport, false);
    }

    public void callback_chat_pushbattlereport(HttpResponse http_response) {
      // The tag "chat.pushbattlereport" is the only thing that sets this reply apart from the
      // other empty replies.
      _empty_callback(http_response, "chat.pushbattlereport");
    }

    /// <summary>
    /// Serializes MsgChatChrecentRequest into the body. The typed reply is handled by
    /// callback_chat_chrecent.
    /// </summary>
    public void chat_chrecent(MsgChatChrecentRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "chrecent", request_body, callback_chat_chrecent, false);
    }

    /// <summary>
    /// Builds the container and applies the 2xx and null-callback checks before touching the body,
    /// as the other typed callbacks do.
    /// </summary>
    public void callback_chat_chrecent(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "chat.chrecent";
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgChatChrecentResponse payload = new MsgChatChrecentResponse();
            // The payload type has to match the action name sent by chat_chrecent. A mismatch
            // would surface here as a "parse" failure or as wrongly filled fields.
            payload.Read(response_body, true);
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Sends a serialized MsgChatChpostRequest. Only a 200 reply yields a MsgChatChpostResponse
    /// payload.
    /// </summary>
    public void chat_chpost(MsgChatChpostRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "chpost", request_body, callback_chat_chpost, false);
    }

    /// <summary>
    /// Status handling matches callback_chat_push, and the tag "chat.chpost" identifies the reply
    /// to the shared callbacks.
    /// </summary>
    public void callback_chat_chpost(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "chat.chpost";
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgChatChpostResponse payload = new MsgChatChpostResponse();
            payload.Read(response_body, true);
            // Reached only when both parsing and Read succeed, so a stored payload is always fully
            // read.
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Serializes MsgChatRecentRequest and routes its reply to callback_chat_recent.
    /// </summary>
    public void chat_recent(MsgChatRecentRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "recent", request_body, callback_chat_recent, false);
    }

    /// <summary>
    /// Example: with no success callback stored, a 200 reply skips parsing entirely and is reported
    /// as an "other" failure tagged "chat.recent".
    /// </summary>
    public void callback_chat_recent(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "chat.recent";
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgChatRecentResponse payload = new MsgChatRecentResponse();
            // Read's second argument is passed as true in every typed callback in this class.
            payload.Read(response_body, true);
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Serializes MsgChatTlhistoryRequest. A 200 reply is decoded into MsgChatTlhistoryResponse.
    /// </summary>
    public void chat_tlhistory(MsgChatTlhistoryRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "tlhistory", request_body, callback_chat_tlhistory, false);
    }

    /// <summary>
    /// Uses the same container and status rules as the other typed callbacks, with the tag
    /// "chat.tlhistory".
    /// </summary>
    public void callback_chat_tlhistory(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "chat.tlhistory";
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgChatTlhistoryResponse payload = new MsgChatTlhistoryResponse();
            // An exception from Read for this type is reported with the "parse" reason together
            // with the exception object.
            payload.Read(response_body, true);
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Serializes MsgChatTlrecentRequest and sends it under the "chat" group with the action
    /// "tlrecent".
    /// </summary>
    public void chat_tlrecent(MsgChatTlrecentRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "tlrecent", request_body, callback_chat_tlrecent, false);
    }

    /// <summary>
    /// Typed reply handling for "chat.tlrecent". Statuses 200 to 299 succeed only while a success
    /// callback is stored.
    /// </summary>
    public void callback_chat_tlrecent(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "chat.tlrecent";
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgChatTlrecentResponse payload = new MsgChatTlrecentResponse();
            payload.Read(response_body, true);
            // Assigning the payload is the last step inside the try, so the container gains a
            // payload only if nothing before it threw.
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Serializes MsgChatTlpostRequest. Its typed reply is handled by callback_chat_tlpost.
    /// </summary>
    public void chat_tlpost(MsgChatTlpostRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "tlpost", request_body, callback_chat_tlpost, false);
    }

    /// <summary>
    /// Example: a 200 reply whose body is not valid JSON throws in ToObject, so the fail callback
    /// receives "parse" and the success callback is not run.
    /// </summary>
    public void callback_chat_tlpost(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "chat.tlpost";
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgChatTlpostResponse payload = new MsgChatTlpostResponse();
            payload.Read(response_body, true);
            // The payload reaches the success callback through the container, not as a separate
            // argument.
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Sends a serialized share request. The reply has no typed payload and is handed to
    /// _empty_callback.
    /// </summary>
    public void chat_tlshare(MsgChatTlshareRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("chat", "tlshare", request_body, callback_chat_tlshare, false);
    }

    public void callback_chat_tlshare(HttpResponse http_response) {
      _empty_callback(http_response, "chat.tlshare");
    }

    /// <summary>
    /// Uses the same serialize-and-send steps, but under the "question" group rather than "chat".
    /// </summary>
    public void question_cbt(MsgQuestionCbtRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("question", "cbt", request_body, callback_question_cbt, false);
    }

    /// <summary>
    /// Empty reply handling, tagged "question.cbt".
    /// </summary>
    public void callback_question_cbt(HttpResponse http_response) {
      _empty_callback(http_response, "question.cbt");
    }

    /// <summary>
    /// Sends a serialized request under the "auth" group. Its reply is handled as an empty reply.
    /// </summary>
    public void auth_bannerprevent(MsgAuthBannerpreventRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("auth", "bannerprevent", request_body, callback_auth_bannerprevent, false);
    }

    /// <summary>
    /// The tag "auth.bannerprevent" is what the shared callbacks see for this reply.
    /// </summary>
    public void callback_auth_bannerprevent(HttpResponse http_response) {
      _empty_callback(http_response, "auth.bannerprevent");
    }

    /// <summary>
    /// Serializes MsgAdsTapjoyRequest for the "ads" group. A 200 reply is decoded into
    /// MsgAdsTapjoyResponse.
    /// </summary>
    public void ads_tapjoy(MsgAdsTapjoyRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("ads", "tapjoy", request_body, callback_ads_tapjoy, false);
    }

    /// <summary>
    /// Typed reply handling identical in shape to the chat callbacks, tagged "ads.tapjoy".
    /// </summary>
    public void callback_ads_tapjoy(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "ads.tapjoy";
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgAdsTapjoyResponse payload = new MsgAdsTapjoyResponse();
            // Read fills the payload from the JsonData tree produced by LitJson, not from the
            // Thrift protocol used to send the request.
            payload.Read(response_body, true);
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Serializes MsgAdsUnityRequest for the "ads" group. Its typed reply is handled by
    /// callback_ads_unity.
    /// </summary>
    public void ads_unity(MsgAdsUnityRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
      string request_body = reader.ReadToEnd();
      _send("ads", "unity", request_body, callback_ads_unity, false);
    }

    /// <summary>
    /// Example: a 203 reply is parsed only for msg_code and message, so the container reaches the
    /// success callback with payload still null.
    /// </summary>
    public void callback_ads_unity(HttpResponse http_response) {
      int http_status_code = http_response.StatusCode;
      ResponseContainer response = new ResponseContainer();
      response.http_status_code = http_status_code;
      response.time = 0;
      response.app_code = http_status_code;
      response.payload = null;
      response.tag = "ads.unity";
      if (http_status_code > 199 && http_status_code < 300 && _success_callback != null) {
        if (http_status_code == 200) {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
            MsgAdsUnityResponse payload = new MsgAdsUnityResponse();
            // A successfully read MsgAdsUnityResponse becomes the container's payload.
            payload.Read(response_body, true);
            response.payload = payload;
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
        }
        else {
          JsonData response_body = null;
          try {
            response_body = JsonMapper.ToObject(http_response.getData());
          }
          catch (Exception ex) {
            _call_fail_callback("parse", http_response, response, ex);
            return;
          }
          response.msg_code = (string) response_body["msg_code"];
          response.message = (string) response_body["message"];
        }
        _success_callback(response);
      }
      else {
        _call_fail_callback("other", http_response, response, null);
      }
    }

    /// <summary>
    /// Sends a bodyless request to the "throw" group. The reply goes through _empty_callback.
    /// </summary>
    public void throw_assertfalse(SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      _send("throw", "assertfalse", null, callback_throw_assertfalse, false);
    }

    public void callback_throw_assertfalse(HttpResponse http_response) {
      _empty_callback(http_response, "throw.assertfalse");
    }

    /// <summary>
    /// Another bodyless "throw" group request, with the same callback storage and empty-reply
    /// handling as throw_assertfalse.
    /// </summary>
    public void throw_txworthtryagain(SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      _send("throw", "txworthtryagain", null, callback_throw_txworthtryagain, false);
    }

    public void callback_throw_txworthtryagain(HttpResponse http_response) {
      _empty_callback(http_response, "throw.txworthtryagain");
    }

    /// <summary>
    /// Bodyless "throw" request whose reply is tagged "throw.unregistered" for the shared
    /// callbacks.
    /// </summary>
    public void throw_unregistered(SuccessCallback success_callback, FailCallback fail_callback) {
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      _send("throw", "unregistered", null, callback_throw_unregistered, false);
    }

    public void callback_throw_unregistered(HttpResponse http_response) {
      _empty_callback(http_response, "throw.unregistered");
    }
  }
}
