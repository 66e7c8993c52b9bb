/*
 * Sends typed requests to the tower, den and legion server endpoints and turns each HTTP reply
 * into a ResponseContainer for the caller. Each request method stores the caller's success and
 * fail callbacks in the shared _success_callback and _fail_callback fields. If it has a request
 * message, it serializes that message to a JSON string through an in-memory Thrift transport. It
 * then passes the module name, action name, body and a matching callback_ method to _send. Each
 * callback_ method checks the status code, parses the body with LitJson, and reports through
 * _success_callback or _call_fail_callback. Because the callbacks live in shared fields, a request
 * started before an earlier reply arrives replaces the callbacks that reply will reach.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using LitJson;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace API {
  public partial class APIClient {

    /// <summary>
    /// Handles the reply for tower.floorindex in one of three ways. Status 200 with a success
    /// callback set parses a MsgTowerFloorindexResponse into payload. Any other 2xx status parses
    /// only msg_code and message. Any other status, or a missing success callback, goes to
    /// _call_fail_callback with kind "other".
    /// </summary>
    public void callback_tower_floorindex(HttpResponse http_response)
    {
      // The status code is read once and drives every branch below, as well as the container's
      // http_status_code and its starting app_code.
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      // time starts at 0, and nothing in this method changes it on any path.
      ret.time = 0;
      // app_code starts as a copy of the HTTP status, so a 200 reply gives app_code 200; this
      // method never assigns it again.
      ret.app_code = http_status_code;
      // payload stays null on every path except a 200 reply whose body parses and reads without an
      // exception. Failure handlers and non-200 successes therefore see null here.
      ret.payload = null;
      // The tag names the endpoint as module.action, so a handler shared by several calls can tell
      // which call a container belongs to.
      ret.tag = "tower.floorindex";
      // Both bounds are strict, so the accepted range is 200 through 299: 199 gives false, 200 and
      // 299 give true, and 300 gives false.
      bool status = http_status_code > 199 && http_status_code < 300;
      // The null check is combined with the status test, so a missing success callback sends even
      // a 200 reply down the "other" failure branch instead of being skipped.
      if(status && _success_callback != null) {
        // Only exactly 200 is read as a full typed response. Other 2xx codes, such as 201 or 202,
        // go to the else branch below.
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          // getData() is first parsed into a LitJson tree. If the body is not valid JSON, ToObject
          // throws, and the catch reports a "parse" failure and returns, so the success callback
          // is never reached.
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgTowerFloorindexResponse call_ret = new MsgTowerFloorindexResponse();
          // Read fills the message from the JSON tree; it gets true as its second argument, as in
          // every callback here. An exception from Read lands in the same catch as a JSON syntax
          // error, so both are reported as "parse".
          call_ret.Read(json_obj, true);
          // The payload is attached only after Read returns. If Read throws, the container handed
          // to the fail callback still has a null payload.
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          // Reached for 201 through 299. The body is still parsed as JSON, but only for two named
          // fields, and a parse exception is reported as "parse" just as in the 200 branch.
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          // msg_code and message are looked up by name on the top-level object and cast to string.
          // For a 202 reply, the success callback then gets these two fields with payload still
          // null.
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        // Both 2xx branches end here. For a 200 the success callback sees a typed payload; for 201
        // through 299 it sees the msg_code and message set in this method instead.
        _success_callback(ret);
      } else {
        // Covers non-2xx codes such as 404 or 500, plus any reply that arrives while no success
        // callback is stored. No exception exists on this path, so null is passed in its place.
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // buyticket
    public void tower_buyticket(MsgTowerBuyticketRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // The callbacks go into instance fields rather than into _send. callback_tower_buyticket
      // reads _success_callback when the reply arrives, so it uses whatever was stored most
      // recently by any request method of this class.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      // The transport gets two fresh in-memory streams. Only the output stream is used in this
      // method, and it receives the serialized request.
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      // TJSONProtocol writes Thrift's JSON encoding, so the body handed to _send is JSON text
      // rather than binary Thrift.
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      // After Write returns, the output stream's position sits just past the last written byte.
      request.Write(json_proto);
      // The rewind must come before reading. Without it, ReadToEnd would start at the end of the
      // stream and return an empty string as the request body.
      transport.OutputStream.Position = 0;
      // The reader decodes the whole buffer as UTF-8, matching the text the JSON protocol wrote,
      // and ReadToEnd turns it into the body string.
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // "tower" and "buyticket" select the endpoint, the serialized request is the body, and the
      // delegate wraps callback_tower_buyticket so _send can route the reply to it. The last
      // argument is false, as in every _send call in this file.
      _send("tower", "buyticket", ss, new ResponseCallback(callback_tower_buyticket), false);
    }

    /// <summary>
    /// Uses the same status rules as callback_tower_floorindex, but with the tag tower.buyticket
    /// and a MsgTowerBuyticketResponse as the typed payload on a 200 reply.
    /// </summary>
    public void callback_tower_buyticket(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "tower.buyticket";
      // Worked cases: 200 fills a MsgTowerBuyticketResponse, 204 reads msg_code and message, and
      // 400 goes straight to the "other" failure with payload null.
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgTowerBuyticketResponse call_ret = new MsgTowerBuyticketResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // battle
    public void tower_battle(MsgTowerBattleRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // The caller's callbacks overwrite the shared fields here. If a tower_buyticket reply is
      // still outstanding, that reply will be delivered to these newer callbacks.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      // Nothing here catches errors from Write, so an exception while serializing
      // MsgTowerBattleRequest reaches the caller and _send is never called.
      request.Write(json_proto);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // The body sent to tower/battle is the JSON text read back from the rewound output stream.
      // The reply goes to callback_tower_battle through the ResponseCallback delegate.
      _send("tower", "battle", ss, new ResponseCallback(callback_tower_battle), false);
    }

    /// <summary>
    /// Reply handler for tower.battle. For example, 200 gives a MsgTowerBattleResponse payload, 206
    /// gives msg_code and message, and 302 lies outside 200 through 299 and so reports "other".
    /// </summary>
    public void callback_tower_battle(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      // tower.battle and legion.battle share an action name, and only the module part of the tag
      // tells their containers apart.
      ret.tag = "tower.battle";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgTowerBattleResponse call_ret = new MsgTowerBattleResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // battledone
    public void tower_battledone(MsgTowerBattledoneRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // The callbacks are stored before serialization starts. Even if Write below throws, the
      // fields already hold these callbacks.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      request.Write(json_proto);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // The endpoint is tower/battledone. Its reply is parsed by callback_tower_battledone into a
      // MsgTowerBattledoneResponse.
      _send("tower", "battledone", ss, new ResponseCallback(callback_tower_battledone), false);
    }

    /// <summary>
    /// Reply handler for tower.battledone, with the same three-way split: typed payload on 200,
    /// msg_code and message on other 2xx, and "other" failure for the rest.
    /// </summary>
    public void callback_tower_battledone(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "tower.battledone";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgTowerBattledoneResponse call_ret = new MsgTowerBattledoneResponse();
          call_ret.Read(json_obj, true);
          // The payload is set only after both JSON parsing and Read have succeeded, so the
          // success callback never gets a half-built MsgTowerBattledoneResponse from this branch.
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // index
    public void den_index(SuccessCallback success_callback, FailCallback fail_callback) {
      // den_index takes no request message, so it skips the Thrift step and only records the
      // callbacks before sending.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;

      // A null body is passed for this parameterless call, in place of the serialized string that
      // the request-taking methods send.
      _send("den", "index", null, new ResponseCallback(callback_den_index), false);
    }

    /// <summary>
    /// Handles den.index replies. The typed result is MsgDenIndexResponse, and the tag is
    /// den.index, the value a shared handler would compare against.
    /// </summary>
    public void callback_den_index(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "den.index";
      // Even with no request body sent, the reply is judged the same way: any status from 200 to
      // 299 counts as success, provided a success callback is stored.
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgDenIndexResponse call_ret = new MsgDenIndexResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // attackslot
    public void den_attackslot(MsgDenAttackslotRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // Stores the callbacks, then serializes MsgDenAttackslotRequest through the same
      // stream-and-rewind sequence as the tower calls.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      request.Write(json_proto);
      // The output stream is rewound so the reader sees the attackslot request from its first
      // byte.
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // Sends to den/attackslot and routes the reply to callback_den_attackslot.
      _send("den", "attackslot", ss, new ResponseCallback(callback_den_attackslot), false);
    }

    /// <summary>
    /// Reply handler for den.attackslot. On a 200 whose JSON parses, payload holds a
    /// MsgDenAttackslotResponse; on 201 through 299, only msg_code and message are filled.
    /// </summary>
    public void callback_den_attackslot(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "den.attackslot";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgDenAttackslotResponse call_ret = new MsgDenAttackslotResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // retreat
    public void den_retreat(MsgDenRetreatRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // Callbacks for den_retreat replace those of any earlier den, tower or legion call, because
      // all of these methods write the same two fields.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      request.Write(json_proto);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // The endpoint is den/retreat, and the body is the JSON form of MsgDenRetreatRequest.
      _send("den", "retreat", ss, new ResponseCallback(callback_den_retreat), false);
    }

    /// <summary>
    /// Reply handler for den.retreat. A status of 199 or 300 falls outside the strict bounds and
    /// reports "other" with a null exception.
    /// </summary>
    public void callback_den_retreat(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "den.retreat";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgDenRetreatResponse call_ret = new MsgDenRetreatResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // history
    public void den_history(MsgDenHistoryRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // Serializes MsgDenHistoryRequest to JSON after storing the callbacks, so the history
      // request carries its parameters in the body.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      request.Write(json_proto);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // Sends to den/history, with callback_den_history as the reply target.
      _send("den", "history", ss, new ResponseCallback(callback_den_history), false);
    }

    /// <summary>
    /// Reply handler for den.history. A malformed body on any 2xx status triggers a "parse" failure
    /// and returns before the success callback.
    /// </summary>
    public void callback_den_history(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "den.history";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgDenHistoryResponse call_ret = new MsgDenHistoryResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // index
    public void legion_index(SuccessCallback success_callback, FailCallback fail_callback) {
      // legion_index has no request message, so it only records the callbacks and sends with no
      // body.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;

      // A null body goes to legion/index. The reply is routed to callback_legion_index.
      _send("legion", "index", null, new ResponseCallback(callback_legion_index), false);
    }

    /// <summary>
    /// Reply handler for legion.index. On a 200 it builds a MsgLegionIndexResponse; otherwise it
    /// follows the same status rules as every callback here.
    /// </summary>
    public void callback_legion_index(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "legion.index";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgLegionIndexResponse call_ret = new MsgLegionIndexResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // info
    public void legion_info(MsgLegionInfoRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // Serializes MsgLegionInfoRequest with the Thrift JSON protocol after storing the callbacks.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      request.Write(json_proto);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // The endpoint is legion/info, and the reply goes to callback_legion_info.
      _send("legion", "info", ss, new ResponseCallback(callback_legion_info), false);
    }

    /// <summary>
    /// Reply handler for legion.info. app_code is left equal to the HTTP status, for example 200,
    /// on every path through this method.
    /// </summary>
    public void callback_legion_info(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "legion.info";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgLegionInfoResponse call_ret = new MsgLegionInfoResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // mylegion
    public void legion_mylegion(SuccessCallback success_callback, FailCallback fail_callback) {
      // legion_mylegion sends no request message, so there is no serialization step.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;

      // A null body goes to legion/mylegion, and callback_legion_mylegion receives the reply.
      _send("legion", "mylegion", null, new ResponseCallback(callback_legion_mylegion), false);
    }

    /// <summary>
    /// Reply handler for legion.mylegion. A 200 parses into MsgLegionMylegionResponse, and a 201
    /// through 299 keeps payload null but sets msg_code and message.
    /// </summary>
    public void callback_legion_mylegion(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "legion.mylegion";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgLegionMylegionResponse call_ret = new MsgLegionMylegionResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // scout
    public void legion_scout(MsgLegionScoutRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // Serializes MsgLegionScoutRequest after storing the callbacks. A later request made before
      // the scout reply arrives would take over these callbacks.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      request.Write(json_proto);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // The endpoint is legion/scout, and the reply target is callback_legion_scout.
      _send("legion", "scout", ss, new ResponseCallback(callback_legion_scout), false);
    }

    /// <summary>
    /// Reply handler for legion.scout. Status 500, like any code outside 200 through 299, goes to
    /// "other" without parsing the body.
    /// </summary>
    public void callback_legion_scout(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "legion.scout";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgLegionScoutResponse call_ret = new MsgLegionScoutResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // check
    public void legion_check(MsgLegionCheckRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // Serializes MsgLegionCheckRequest into the output stream, then rewinds and decodes it as
      // the body.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      request.Write(json_proto);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // Sends to legion/check and routes the reply to callback_legion_check.
      _send("legion", "check", ss, new ResponseCallback(callback_legion_check), false);
    }

    /// <summary>
    /// Reply handler for legion.check. The typed payload on a 200 reply is MsgLegionCheckResponse,
    /// and the tag is legion.check.
    /// </summary>
    public void callback_legion_check(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "legion.check";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgLegionCheckResponse call_ret = new MsgLegionCheckResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // battlelist
    public void legion_battlelist(SuccessCallback success_callback, FailCallback fail_callback) {
      // legion_battlelist is parameterless, so only the callbacks are recorded before sending.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;

      // A null body goes to legion/battlelist, and the reply is handled by
      // callback_legion_battlelist.
      _send("legion", "battlelist", null, new ResponseCallback(callback_legion_battlelist), false);
    }

    /// <summary>
    /// Reply handler for legion.battlelist. It parses into MsgLegionBattlelistResponse on a 200;
    /// any exception while parsing or reading becomes a "parse" failure.
    /// </summary>
    public void callback_legion_battlelist(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "legion.battlelist";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgLegionBattlelistResponse call_ret = new MsgLegionBattlelistResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // battle
    public void legion_battle(MsgLegionBattleRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // Serializes MsgLegionBattleRequest. The module here is legion, which keeps this call
      // separate from tower_battle even though the action names match.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      request.Write(json_proto);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // Sends to legion/battle, so the reply is tagged legion.battle rather than tower.battle.
      _send("legion", "battle", ss, new ResponseCallback(callback_legion_battle), false);
    }

    /// <summary>
    /// Reply handler for legion.battle. On a 200 it builds MsgLegionBattleResponse, a different
    /// type from the one tower.battle uses.
    /// </summary>
    public void callback_legion_battle(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "legion.battle";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgLegionBattleResponse call_ret = new MsgLegionBattleResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // revenge
    public void legion_revenge(MsgLegionRevengeRequest request, SuccessCallback success_callback, FailCallback fail_callback) {
      // Serializes MsgLegionRevengeRequest after storing the callbacks in the shared fields.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      request.Write(json_proto);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // The endpoint is legion/revenge, and callback_legion_revenge handles the reply.
      _send("legion", "revenge", ss, new ResponseCallback(callback_legion_revenge), false);
    }

    /// <summary>
    /// Reply handler for legion.revenge. A 200 gives a MsgLegionRevengeResponse payload, a 203
    /// gives msg_code and message, and a 401 gives an "other" failure.
    /// </summary>
    public void callback_legion_revenge(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "legion.revenge";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgLegionRevengeResponse call_ret = new MsgLegionRevengeResponse();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // revenge2
    public void legion_revenge2(MsgLegionRevenge2Request request, SuccessCallback success_callback, FailCallback fail_callback) {
      // legion_revenge2 uses its own request type, MsgLegionRevenge2Request, and its own action
      // name, separate from legion_revenge.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol json_proto = new TJSONProtocol(transport);
      request.Write(json_proto);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader( transport.OutputStream, System.Text.Encoding.UTF8 );
      string ss = sr.ReadToEnd();

      // Sends to legion/revenge2. The reply goes to callback_legion_revenge2, not to
      // callback_legion_revenge.
      _send("legion", "revenge2", ss, new ResponseCallback(callback_legion_revenge2), false);
    }

    /// <summary>
    /// Reply handler for legion.revenge2. On a 200 it parses into MsgLegionRevenge2Response under
    /// the tag legion.revenge2.
    /// </summary>
    public void callback_legion_revenge2(HttpResponse http_response)
    {
      int http_status_code = http_response.StatusCode;
      ResponseContainer ret = new ResponseContainer();
      ret.http_status_code = http_status_code;
      ret.time = 0;
      ret.app_code = http_status_code;
      ret.payload = null;
      ret.tag = "legion.revenge2";
      bool status = http_status_code > 199 && http_status_code < 300;
      if(status && _success_callback != null) {
        if(http_status_code == 200) {
          JsonData json_obj = null;
        try {
          json_obj = JsonMapper.ToObject(http_response.getData());
          MsgLegionRevenge2Response call_ret = new MsgLegionRevenge2Response();
          call_ret.Read(json_obj, true);
          ret.payload = call_ret;
        }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
        } else {
          JsonData json_obj = null;
        try { json_obj = JsonMapper.ToObject(http_response.getData()); }
				catch(Exception e) { _call_fail_callback("parse", http_response, ret, e); return; }
          ret.msg_code = (string)json_obj["msg_code"];
          ret.message = (string)json_obj["message"];
        }
        _success_callback(ret);
      } else {
        _call_fail_callback("other", http_response, ret, null);
      }
    }

    // recommend
    public void legion_recommend(SuccessCallback success_callback, FailCallback fail_callback) {
      // legion_recommend takes no request message, so it only replaces the stored callbacks before
      // sending.
      this._success_callback = success_callback;
      this._fail_callback = fail_callback;

      // A null body goes to legion/recommend, and the ResponseCallback delegate names
      // callback_legion_recommend as the reply target.
      _send("legion", "recommend", null, new ResponseCallback(callback_legion_recommend), false);
    }
  }
}
