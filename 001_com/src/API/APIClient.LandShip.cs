/*
 * Sends the "land" group of requests and turns their HTTP replies into ResponseContainer values
 * for the caller's callbacks. Each request method stores the caller's success and fail callbacks
 * in the shared _success_callback and _fail_callback fields. It then serializes its Thrift request
 * to a JSON string through an in-memory transport and hands that string to _send, naming the
 * matching callback_land_* method as the response handler. Each callback_land_* method builds a
 * container tagged with the dotted action name, decodes a 200 body into the action's typed
 * response, and reads only msg_code and message from any other 2xx body. Every other outcome is
 * reported through _call_fail_callback. Because the handlers read the shared fields only when a
 * reply arrives, a reply goes to whichever callback pair the most recent request stored.
 */
using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using System;
using System.Text;
using System.IO;
using API;

namespace API
{
  public partial class APIClient
  {
    /// <summary>
    /// Handles a reply tagged "land.trampshop". The HTTP status alone picks the path. Exactly 200
    /// decodes the body into a MsgLandTrampshopResponse. Any other status from 200 to 299 decodes
    /// only msg_code and message. Every remaining status, or a missing success callback, goes to
    /// _call_fail_callback with the label "other".
    /// </summary>
    public void callback_land_trampshop(HttpResponse http_response)
    {
      // The status is read once and reused for the container fields and for every branch test
      // below.
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      // time is fixed at 0; nothing in this handler derives it from the response.
      container.time = 0;
      // app_code mirrors the HTTP status, so a 204 reply reaches the success callback with
      // app_code 204.
      container.app_code = status_code;
      // payload starts null and is replaced only when a 200 body decodes fully, so the fail
      // handler always receives a container whose payload is null.
      container.payload = null;
      // The tag has the form "group.action", like every handler here, so a single success callback
      // shared across actions can tell which request a container answers.
      container.tag = "land.trampshop";

      // Both bounds are exclusive, so the accepted range is 200 through 299: 200 and 299 pass,
      // while 199 and 300 do not. If _success_callback is null the whole test fails even for 200,
      // and the reply takes the fail path instead.
      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        // Only exactly 200 carries a typed payload; 201 to 299 fall to the else branch.
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            // Parsing and payload decoding share one try block, so an exception from either is
            // reported the same way.
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandTrampshopResponse payload = new MsgLandTrampshopResponse ();
            // The payload fills its fields from the parsed JSON tree; every handler in this file
            // passes true as the second argument.
            payload.Read ((JsonData)json, true);
            // Assigned only after Read returns, so a Read that throws leaves container.payload
            // null.
            container.payload = payload;
          }
          catch (Exception ex)
          {
            // The "parse" label and the caught exception go to the fail handler. The return keeps
            // the success callback from also running for the same reply.
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            // A 2xx reply other than 200 must still be valid JSON; an unparsable body gets the
            // same "parse" failure as a bad 200 body.
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          // These two reads sit outside the try block, so an exception raised while reading
          // msg_code or message is not turned into a "parse" failure by this method.
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        // Reached for 200 with payload set, or for another 2xx status with msg_code and message
        // set; each path fills only its own fields.
        _success_callback(container);
      } else {
        // The exception argument is null because nothing failed to parse; "other" covers a status
        // outside 200–299 or an absent success callback.
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// Handler that land_rescueaccept passes to _send. It uses the same status routing as the
    /// trampshop handler, turning a 200 body into a MsgLandRescueacceptResponse under the tag
    /// "land.rescueaccept".
    /// </summary>
    public void callback_land_rescueaccept(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.rescueaccept";

      // Example: status 201 with a success callback set passes this test and fails the 200 check.
      // The container then carries msg_code and message but no payload.
      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandRescueacceptResponse payload = new MsgLandRescueacceptResponse ();
            payload.Read ((JsonData)json, true);
            // Set only on a fully decoded 200 reply; the success callback casts this object back
            // to MsgLandRescueacceptResponse to use it.
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          // The body is read here as a JSON object, so the non-200 2xx reply is expected to hold
          // msg_code and message entries that cast to string.
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// レスキュー受ける
    /// </summary>
    public void land_rescueaccept(MsgLandRescueacceptRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Overwrites any callbacks stored by an earlier request on this client.
      // callback_land_rescueaccept reads these fields when the reply arrives, not the arguments
      // passed here.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      // Input and output are separate memory streams; only the output stream is used, as the
      // target the serialized request is written into.
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      // Writes the request through the Thrift JSON protocol into the output stream, leaving the
      // stream position at its end.
      request.Write(tprot);
      // Rewinding is required: without it the reader would start after the written bytes and
      // ReadToEnd would return an empty string.
      transport.OutputStream.Position = 0;
      // Reads the written bytes back as UTF-8 text, the encoding the Thrift JSON protocol
      // produces.
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Route "land"/"rescueaccept" is paired with its own handler. Every request method here
      // passes false as the last argument.
      _send("land","rescueaccept", serialized, new ResponseCallback(callback_land_rescueaccept), false);
    }
    /// <summary>
    /// Handler for "land.rescueignore" replies; a 200 body becomes a MsgLandRescueignoreResponse.
    /// Its steps match the other handlers line for line, so a change to the status rules has to be
    /// repeated in each one.
    /// </summary>
    public void callback_land_rescueignore(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.rescueignore";

      // Example: a 500 reply fails this test and reaches _call_fail_callback("other", ...) with a
      // null exception and payload still null.
      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandRescueignoreResponse payload = new MsgLandRescueignoreResponse ();
            payload.Read ((JsonData)json, true);
            // Reached only when both ToObject and Read succeeded for a 200 reply.
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// レスキュー断る
    /// </summary>
    public void land_rescueignore(MsgLandRescueignoreRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Stores the pair that callback_land_rescueignore will read. If another land_* request is
      // sent before this reply is handled, that request's callbacks replace these.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      // Rewind after writing, as in every request method here, so the whole serialized request is
      // read back.
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // The JSON string becomes the body argument of _send for route "land"/"rescueignore".
      _send("land","rescueignore", serialized, new ResponseCallback(callback_land_rescueignore), false);
    }
    /// <summary>
    /// Handler for "land.recover" replies, producing a MsgLandRecoverResponse when the status is
    /// exactly 200.
    /// </summary>
    public void callback_land_recover(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.recover";

      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            // A 200 body that is not valid JSON makes ToObject throw. The exception lands in the
            // catch and yields a "parse" failure with payload still null.
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandRecoverResponse payload = new MsgLandRecoverResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// 帰還完了
    /// </summary>
    public void land_recover(MsgLandRecoverRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Same order as the other request methods: callbacks are stored first, then the request is
      // serialized, so both fields are set before _send is called.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      // An exception thrown while writing the request leaves this method before _send runs, so
      // this call sends nothing.
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Pairs route "land"/"recover" with callback_land_recover.
      _send("land","recover", serialized, new ResponseCallback(callback_land_recover), false);
    }
    /// <summary>
    /// Handler for "land.recall" replies; decodes a MsgLandRecallResponse on 200.
    /// </summary>
    public void callback_land_recall(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.recall";

      // Example: status 299 passes this range test and is handled like 204, reading only msg_code
      // and message.
      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandRecallResponse payload = new MsgLandRecallResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          // msg_code is copied as the server sent it; this handler does not inspect or compare its
          // value.
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// 帰還
    /// </summary>
    public void land_recall(MsgLandRecallRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Replaces the stored callbacks; the previous pair is no longer reachable through these
      // fields after this line.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      // serialized holds the complete JSON text of the request, because the stream was rewound to
      // position 0.
      string serialized = reader.ReadToEnd();

      // Sends on route "land"/"recall" with callback_land_recall as the handler.
      _send("land","recall", serialized, new ResponseCallback(callback_land_recall), false);
    }
    /// <summary>
    /// Handler for "land.supporterlist" replies; a 200 body becomes a MsgLandSupporterlistResponse.
    /// </summary>
    public void callback_land_supporterlist(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.supporterlist";

      // A 3xx status such as 302 is outside the accepted range and takes the "other" fail path
      // without its body being parsed.
      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandSupporterlistResponse payload = new MsgLandSupporterlistResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            // Reports the exception with the container as built so far: tag and status set,
            // payload null.
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// 支援リスト
    /// </summary>
    public void land_supporterlist(MsgLandSupporterlistRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // The handler invoked for this request reads these fields, so they must be assigned before
      // _send.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      // The reader is built on the output stream, the one the protocol wrote into, not the unused
      // input stream.
      string serialized = reader.ReadToEnd();

      // Route "land"/"supporterlist" with callback_land_supporterlist.
      _send("land","supporterlist", serialized, new ResponseCallback(callback_land_supporterlist), false);
    }
    /// <summary>
    /// Handler for "land.wormhole" replies; a 200 body becomes a MsgLandWormholeResponse.
    /// </summary>
    public void callback_land_wormhole(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.wormhole";

      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        // The exact-200 test is what separates a typed payload from a message-only reply within
        // the accepted range.
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandWormholeResponse payload = new MsgLandWormholeResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        // Called once per reply on the success path; for a 200 reply msg_code and message keep
        // whatever values a new ResponseContainer starts with.
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// ワームホール
    /// </summary>
    public void land_wormhole(MsgLandWormholeRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Stores the callbacks consumed later by callback_land_wormhole.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Route "land"/"wormhole" with callback_land_wormhole.
      _send("land","wormhole", serialized, new ResponseCallback(callback_land_wormhole), false);
    }
    /// <summary>
    /// Handler for "land.blackhole" replies; a 200 body becomes a MsgLandBlackholeResponse.
    /// </summary>
    public void callback_land_blackhole(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.blackhole";

      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandBlackholeResponse payload = new MsgLandBlackholeResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            // Both a JSON syntax error and a failure inside payload.Read end here with the label
            // "parse".
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// ブラックホール
    /// </summary>
    public void land_blackhole(MsgLandBlackholeRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Stores the callbacks consumed later by callback_land_blackhole.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Route "land"/"blackhole" with callback_land_blackhole.
      _send("land","blackhole", serialized, new ResponseCallback(callback_land_blackhole), false);
    }
    /// <summary>
    /// Handler for "land.shipleave" replies; a 200 body becomes a MsgLandShipleaveResponse.
    /// </summary>
    public void callback_land_shipleave(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.shipleave";

      // An absent success callback sends even a well-formed 200 reply to the "other" fail path,
      // without parsing the body.
      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandShipleaveResponse payload = new MsgLandShipleaveResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// 航行一覧
    /// </summary>
    public void land_shipleave(MsgLandShipleaveRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Stores the callbacks consumed later by callback_land_shipleave.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Route "land"/"shipleave" with callback_land_shipleave.
      _send("land","shipleave", serialized, new ResponseCallback(callback_land_shipleave), false);
    }
    /// <summary>
    /// Handler for "land.shipfriend" replies; a 200 body becomes a MsgLandShipfriendResponse.
    /// </summary>
    public void callback_land_shipfriend(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.shipfriend";

      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandShipfriendResponse payload = new MsgLandShipfriendResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          // Like every handler here, this path fills msg_code and message only for 201 to 299,
          // never for 200.
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// 仲間出航
    /// </summary>
    public void land_shipfriend(MsgLandShipfriendRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Stores the callbacks consumed later by callback_land_shipfriend.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Route "land"/"shipfriend" with callback_land_shipfriend.
      _send("land","shipfriend", serialized, new ResponseCallback(callback_land_shipfriend), false);
    }
    /// <summary>
    /// Handler for "land.shipfollow" replies; a 200 body becomes a MsgLandShipfollowResponse.
    /// </summary>
    public void callback_land_shipfollow(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.shipfollow";

      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandShipfollowResponse payload = new MsgLandShipfollowResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            // Returning here is what keeps a reply that failed to parse from reaching
            // _success_callback.
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// フォロー出航
    /// </summary>
    public void land_shipfollow(MsgLandShipfollowRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Stores the callbacks consumed later by callback_land_shipfollow.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Route "land"/"shipfollow" with callback_land_shipfollow.
      _send("land","shipfollow", serialized, new ResponseCallback(callback_land_shipfollow), false);
    }
    /// <summary>
    /// Handler for "land.shipexchange" replies; a 200 body becomes a MsgLandShipexchangeResponse.
    /// </summary>
    public void callback_land_shipexchange(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.shipexchange";

      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandShipexchangeResponse payload = new MsgLandShipexchangeResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        // Statuses from 300 upward and below 200 all arrive here with the same "other" label; the
        // fail handler can tell them apart only by container.http_status_code.
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// 他部隊
    /// </summary>
    public void land_shipexchange(MsgLandShipexchangeRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Stores the callbacks consumed later by callback_land_shipexchange.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Route "land"/"shipexchange" with callback_land_shipexchange.
      _send("land","shipexchange", serialized, new ResponseCallback(callback_land_shipexchange), false);
    }
    /// <summary>
    /// Handler for "land.shipfight" replies; a 200 body becomes a MsgLandShipfightResponse.
    /// </summary>
    public void callback_land_shipfight(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.shipfight";

      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandShipfightResponse payload = new MsgLandShipfightResponse ();
            payload.Read ((JsonData)json, true);
            // The container's payload is typed as a general object here, so consumers must know
            // from the tag "land.shipfight" which response type to cast to.
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// 戦闘
    /// </summary>
    public void land_shipfight(MsgLandShipfightRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Stores the callbacks consumed later by callback_land_shipfight.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Route "land"/"shipfight" with callback_land_shipfight.
      _send("land","shipfight", serialized, new ResponseCallback(callback_land_shipfight), false);
    }
    /// <summary>
    /// Handler for "land.shipfightdone" replies; a 200 body becomes a MsgLandShipfightdoneResponse.
    /// </summary>
    public void callback_land_shipfightdone(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      // This tag differs from "land.shipfight" only by its suffix, so code that dispatches on tags
      // must compare whole strings.
      container.tag = "land.shipfightdone";

      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandShipfightdoneResponse payload = new MsgLandShipfightdoneResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// 戦闘完了
    /// </summary>
    public void land_shipfightdone(MsgLandShipfightdoneRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Stores the callbacks consumed later by callback_land_shipfightdone.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Route "land"/"shipfightdone" with callback_land_shipfightdone.
      _send("land","shipfightdone", serialized, new ResponseCallback(callback_land_shipfightdone), false);
    }
    /// <summary>
    /// Handler for "land.dungeon" replies; a 200 body becomes a MsgLandDungeonResponse, with the
    /// same routing as the handlers above.
    /// </summary>
    public void callback_land_dungeon(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.dungeon";

      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandDungeonResponse payload = new MsgLandDungeonResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// 遺跡
    /// </summary>
    public void land_dungeon(SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Even without a request object, this overwrites the shared callbacks just as the other
      // request methods do.
      _success_callback = success_callback;
      _fail_callback = fail_callback;

      // Takes no request object, so there is no serialization step and null is passed as the body
      // argument.
      _send("land","dungeon",null, new ResponseCallback(callback_land_dungeon), false);
    }
    /// <summary>
    /// Handler for "land.dungeonparty" replies; a 200 body becomes a MsgLandDungeonpartyResponse.
    /// </summary>
    public void callback_land_dungeonparty(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer container = new ResponseContainer ();
      container.http_status_code = status_code;
      container.time = 0;
      container.app_code = status_code;
      container.payload = null;
      container.tag = "land.dungeonparty";

      if (status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if (status_code == 200)
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
            MsgLandDungeonpartyResponse payload = new MsgLandDungeonpartyResponse ();
            payload.Read ((JsonData)json, true);
            container.payload = payload;
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
        }
        else
        {
          JsonData json = null;
          try
          {
            json = JsonMapper.ToObject(http_response.getData ());
          }
          catch (Exception ex)
          {
            _call_fail_callback("parse", http_response, container, ex);
            return;
          }
          // As in each handler here, a non-200 2xx body missing these entries fails outside the
          // try block rather than through _call_fail_callback.
          container.msg_code = (string)json ["msg_code"];
          container.message = (string)json ["message"];
        }
        _success_callback(container);
      } else {
        _call_fail_callback("other", http_response, container, null);
      }
    }

    /// <summary>
    /// 遺跡編成
    /// </summary>
    public void land_dungeonparty(MsgLandDungeonpartyRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
      // Stores the callbacks consumed later by callback_land_dungeonparty.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol tprot = new TJSONProtocol(transport);
      request.Write(tprot);
      // Without this rewind, serialized would be empty and the route would receive no request
      // fields.
      transport.OutputStream.Position = 0;
      StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string serialized = reader.ReadToEnd();

      // Route "land"/"dungeonparty" with callback_land_dungeonparty, the last request method in
      // this group.
      _send("land","dungeonparty", serialized, new ResponseCallback(callback_land_dungeonparty), false);
    }
  }
}
