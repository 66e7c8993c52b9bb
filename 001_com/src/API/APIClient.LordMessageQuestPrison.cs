/*
 * Turns typed request objects into JSON text, sends them to service/method pairs through the
 * shared _send helper, and turns each HTTP reply into a ResponseContainer passed to caller
 * callbacks. Each public request method first stores its two callbacks in instance fields, then
 * serializes the request (if it has one) with Thrift's JSON protocol into an in-memory stream, and
 * hands the text and a matching callback method to _send. Each matching callback method reads
 * those same fields when the reply arrives. A 200 reply is parsed into a typed response object,
 * any other 2xx reply only yields msg_code and message, and every other case goes to the fail path
 * with a kind of "parse" or "other". Some endpoints skip the typed parse and hand the reply to
 * _empty_callback with a dotted tag instead.
 */
using System;
using System.IO;
using System.Text;
using LitJson;
using Thrift.Transport;
using Thrift.Protocol;
using Thrift.Collections;

namespace API
{
  public partial class APIClient
  {
    /// <summary>
    /// Serializes the request to Thrift JSON and sends it as the body of the "legion"/"activeskill"
    /// call, with callback_legion_activeskill as the handler for the reply.
    /// </summary>
    public void legion_activeskill(
      MsgLegionActiveskillRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      // The callbacks live in instance fields shared by every request method in this class. The
      // reply handler reads them when the reply arrives, so a later call on the same client
      // replaces them before any earlier reply is handled.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      // Both streams are fresh and empty. Only the output stream is used here, because the
      // protocol only writes.
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      // Write leaves the output stream's position at the end of the JSON just written.
      request.Write(protocol);
      // Rewinding is required: without it ReadToEnd would start at the end and return an empty
      // string, so an empty body would be sent.
      transport.OutputStream.Position = 0;
      // The bytes are decoded as UTF-8, the encoding that TJSONProtocol writes its text in.
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      // The body is passed as a string. Every _send call in this file passes false as the last
      // argument.
      _send("legion", "activeskill",  request_text, callback_legion_activeskill, false);
    }

    /// <summary>
    /// Builds a ResponseContainer for the reply and takes one of three paths: typed payload,
    /// message fields, or failure.
    /// </summary>
    public void callback_legion_activeskill(HttpResponse http_response)
    {
      // The same status value feeds http_status_code, app_code and the range test below.
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      // app_code starts as the HTTP status, so handlers have a value even though no body field is
      // read into it. time stays 0 here.
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      // The tag names the endpoint as "service.method", so one shared handler can tell the replies
      // apart.
      rc.tag = "legion.activeskill";

      // Only 200 through 299 with a success callback set takes this branch. For example, 200 gives
      // a typed payload, 204 gives msg_code and message, and 199, 300 or 500 go to the "other"
      // failure. A null success callback also sends even a 200 to the failure path.
      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            // getData returns the reply body. LitJson parses it into a JsonData tree, and Read
            // with true fills the typed response from that tree.
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgLegionActiveskillResponse response = new MsgLegionActiveskillResponse();
            response.Read(json_object, true);
            // payload is set only after Read succeeds, so any failure before this point leaves
            // rc.payload null.
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            // The exception is passed on with kind "parse". The return keeps the success callback
            // from running as well.
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          // Status 201 through 299: the body is parsed only as a generic JSON object, and no typed
          // response is built.
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          // Only these two fields are copied, and payload stays null. A handler for a non-200 2xx
          // reply must therefore read msg_code and message rather than payload.
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        // Reached after a 200 with a typed payload, or another 2xx with its message fields filled
        // in.
        _success_callback(rc);
      }
      else
      {
        // Kind "other" with no exception. The body is not parsed on this path, so msg_code and
        // message stay unset.
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    // template for empty response
    public void lord_init(
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      // There is no request object, so no serialization step comes before the send.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      // A null body is sent for "lord"/"init".
      _send("lord", "init",  null, callback_lord_init, false);
    }

    /// <summary>
    /// The whole status check is handed to _empty_callback with the tag "lord.init". No typed
    /// response is read here.
    /// </summary>
    public void callback_lord_init(HttpResponse http_response)
    {
      _empty_callback(http_response, "lord.init");
    }

    /// <summary>
    /// Sends "lord"/"index" with no body. A 200 reply is read into MsgLordIndexResponse.
    /// </summary>
    public void lord_index(
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      // The callback_lord_index delegate is the only link between this call and its reply.
      _send("lord", "index",  null, callback_lord_index, false);
    }

    /// <summary>
    /// Same three-way handling as the legion reply, with MsgLordIndexResponse as the typed result.
    /// </summary>
    public void callback_lord_index(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      // As above, app_code mirrors the HTTP status, for example 200 on success.
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "lord.index";

      // For example, a 201 reply with a body holding msg_code and message fills those two fields
      // and still calls the success callback with a null payload.
      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgLordIndexResponse response = new MsgLordIndexResponse();
            // If the JSON lacks what MsgLordIndexResponse.Read expects and Read throws, the catch
            // below reports it as "parse".
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            // Parsing is the only step inside this try, so only a body that is not valid JSON is
            // reported as "parse" here.
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        // For example, a 404 reply reaches this line with rc.payload null and rc.app_code 404.
        _call_fail_callback("other", http_response, rc, null);
      }
    }

    /// <summary>
    /// Sends "lord"/"city" with no body. A 200 reply is read into MsgLordCityResponse.
    /// </summary>
    public void lord_city(
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      // The reply is routed to callback_lord_city.
      _send("lord", "city",  null, callback_lord_city, false);
    }

    /// <summary>
    /// Same three-way handling, tagged "lord.city".
    /// </summary>
    public void callback_lord_city(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "lord.city";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgLordCityResponse response = new MsgLordCityResponse();
            // Read fills the typed object from the parsed tree, and rc keeps this object as its
            // payload.
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          // The JSON values are cast to string, so msg_code and message are handed over as plain
          // strings.
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        // Both a non-2xx status and a missing success callback end here.
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Serializes MsgMessageIndexRequest and sends it to "message"/"index". The reply is read into
    /// MsgMessageIndexResponse.
    /// </summary>
    public void message_index(
      MsgMessageIndexRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      // As in the other request methods, the stream is rewound before reading, or the body would
      // be empty.
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      _send("message", "index",  request_text, callback_message_index, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "message.index".
    /// </summary>
    public void callback_message_index(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "message.index";

      // A 299 reply still counts as success, because the test is strictly below 300.
      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgMessageIndexResponse response = new MsgMessageIndexResponse();
            response.Read(json_object, true);
            // rc.payload holds a MsgMessageIndexResponse only on this branch, so handlers can tell
            // 200 from other 2xx by checking it for null.
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        // The fail callback gets the container with its tag, so handlers can see which endpoint
        // failed.
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    // template for empty response
    public void message_read(
      MsgMessageReadRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      // The request is serialized as in the other request methods. The reply, though, goes through
      // _empty_callback rather than a typed parse.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      // The body text goes to "message"/"read".
      _send("message", "read",  request_text, callback_message_read, false);
    }

    /// <summary>
    /// Hands the reply to _empty_callback tagged "message.read", so no typed payload is built in
    /// this file.
    /// </summary>
    public void callback_message_read(HttpResponse http_response)
    {
      _empty_callback(http_response, "message.read");
    }


    // template for empty response
    public void message_delete(
      MsgMessageDeleteRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      // The callbacks are replaced before serializing, so they are already stored if Write throws.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      // The body text goes to "message"/"delete".
      _send("message", "delete",  request_text, callback_message_delete, false);
    }

    /// <summary>
    /// Hands the reply to _empty_callback tagged "message.delete".
    /// </summary>
    public void callback_message_delete(HttpResponse http_response)
    {
      _empty_callback(http_response, "message.delete");
    }


    // template for empty response
    public void message_send(
      MsgMessageSendRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      // The callbacks are stored first here as well, and read later by _empty_callback through
      // callback_message_send.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      // The body text goes to "message"/"send".
      _send("message", "send",  request_text, callback_message_send, false);
    }

    /// <summary>
    /// Hands the reply to _empty_callback tagged "message.send".
    /// </summary>
    public void callback_message_send(HttpResponse http_response)
    {
      _empty_callback(http_response, "message.send");
    }


    /// <summary>
    /// Sends "quest"/"list" with no body. A 200 reply is read into MsgQuestListResponse.
    /// </summary>
    public void quest_list(
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      _send("quest", "list",  null, callback_quest_list, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "quest.list".
    /// </summary>
    public void callback_quest_list(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "quest.list";

      // The range test and the callback test are joined with &&. A null success callback therefore
      // routes even a 200 to the "other" failure, and its body is never parsed.
      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgQuestListResponse response = new MsgQuestListResponse();
            // The second argument to Read is true in every typed parse in this file.
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        // Kind "other" with a null exception. Handlers should not expect an exception object on
        // this path.
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Sends "quest"/"event" with no body. A 200 reply is read into MsgQuestEventResponse.
    /// </summary>
    public void quest_event(
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      _send("quest", "event",  null, callback_quest_event, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "quest.event".
    /// </summary>
    public void callback_quest_event(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "quest.event";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            // Parsing and typed reading share one try, so an error in either step ends in the same
            // "parse" failure.
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgQuestEventResponse response = new MsgQuestEventResponse();
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          // This is reached only for 201 through 299 after the JSON parsed.
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Serializes MsgQuestCompleteRequest and sends it to "quest"/"complete". The reply is read
    /// into MsgQuestCompleteResponse.
    /// </summary>
    public void quest_complete(
      MsgQuestCompleteRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      // The callback_quest_complete delegate handles the reply.
      _send("quest", "complete",  request_text, callback_quest_complete, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "quest.complete".
    /// </summary>
    public void callback_quest_complete(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "quest.complete";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgQuestCompleteResponse response = new MsgQuestCompleteResponse();
            response.Read(json_object, true);
            // For example, a 200 with a valid body reaches the success callback with this payload
            // and msg_code left unset.
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Serializes MsgQuestTriggerRequest and sends it to "quest"/"trigger". The reply is read into
    /// MsgQuestTriggerResponse.
    /// </summary>
    public void quest_trigger(
      MsgQuestTriggerRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      _send("quest", "trigger",  request_text, callback_quest_trigger, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "quest.trigger".
    /// </summary>
    public void callback_quest_trigger(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "quest.trigger";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgQuestTriggerResponse response = new MsgQuestTriggerResponse();
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            // The return ends the handler, so the fail callback is the only one called for this
            // reply.
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Serializes MsgQuestConductRequest and sends it to "quest"/"conduct". The reply is read into
    /// MsgQuestConductResponse.
    /// </summary>
    public void quest_conduct(
      MsgQuestConductRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      _send("quest", "conduct",  request_text, callback_quest_conduct, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "quest.conduct".
    /// </summary>
    public void callback_quest_conduct(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "quest.conduct";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgQuestConductResponse response = new MsgQuestConductResponse();
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        // The success callback receives the same rc that was built before the branch, with
        // whichever fields that branch set.
        _success_callback(rc);
      }
      else
      {
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Sends "prison"/"list" with no body. A 200 reply is read into MsgPrisonListResponse.
    /// </summary>
    public void prison_list(
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      _send("prison", "list",  null, callback_prison_list, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "prison.list".
    /// </summary>
    public void callback_prison_list(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "prison.list";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgPrisonListResponse response = new MsgPrisonListResponse();
            response.Read(json_object, true);
            // rc.payload is typed as a general slot, so handlers must cast it back to
            // MsgPrisonListResponse.
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Serializes MsgPrisonPersuadeRequest and sends it to "prison"/"persuade". The reply is read
    /// into MsgPrisonPersuadeResponse.
    /// </summary>
    public void prison_persuade(
      MsgPrisonPersuadeRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      _send("prison", "persuade",  request_text, callback_prison_persuade, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "prison.persuade".
    /// </summary>
    public void callback_prison_persuade(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "prison.persuade";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgPrisonPersuadeResponse response = new MsgPrisonPersuadeResponse();
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Serializes MsgPrisonDismissRequest and sends it to "prison"/"dismiss". The reply is read
    /// into MsgPrisonDismissResponse.
    /// </summary>
    public void prison_dismiss(
      MsgPrisonDismissRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      _send("prison", "dismiss",  request_text, callback_prison_dismiss, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "prison.dismiss".
    /// </summary>
    public void callback_prison_dismiss(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "prison.dismiss";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgPrisonDismissResponse response = new MsgPrisonDismissResponse();
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Serializes MsgPrisonRunepersuadeRequest and sends it to "prison"/"runepersuade". The reply
    /// is read into MsgPrisonRunepersuadeResponse.
    /// </summary>
    public void prison_runepersuade(
      MsgPrisonRunepersuadeRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      _send("prison", "runepersuade",  request_text, callback_prison_runepersuade, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "prison.runepersuade".
    /// </summary>
    public void callback_prison_runepersuade(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "prison.runepersuade";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgPrisonRunepersuadeResponse response = new MsgPrisonRunepersuadeResponse();
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Serializes MsgPrisonExtensionRequest and sends it to "prison"/"extension". The reply is read
    /// into MsgPrisonExtensionResponse.
    /// </summary>
    public void prison_extension(
      MsgPrisonExtensionRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      _send("prison", "extension",  request_text, callback_prison_extension, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "prison.extension".
    /// </summary>
    public void callback_prison_extension(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "prison.extension";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgPrisonExtensionResponse response = new MsgPrisonExtensionResponse();
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    /// <summary>
    /// Sends "report"/"index" with no body. A 200 reply is read into MsgReportIndexResponse.
    /// </summary>
    public void report_index(
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      _send("report", "index",  null, callback_report_index, false);
    }

    /// <summary>
    /// Three-way reply handling, tagged "report.index".
    /// </summary>
    public void callback_report_index(HttpResponse http_response)
    {
      int status_code = http_response.StatusCode;
      ResponseContainer rc = new ResponseContainer();

      // let sure to assign 'null' to payload
      rc.http_status_code = status_code;
      rc.time = 0;
      rc.app_code = status_code;
      rc.payload = null;
      rc.tag = "report.index";

      if(status_code > 199 && status_code < 300 && _success_callback != null)
      {
        if(status_code == 200) // success
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
            MsgReportIndexResponse response = new MsgReportIndexResponse();
            response.Read(json_object, true);
            rc.payload = response;
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
        }
        else
        {
          JsonData json_object = null;
          try
          {
            json_object = JsonMapper.ToObject(http_response.getData());
          }
          catch(System.Exception e)
          {
            _call_fail_callback("parse", http_response, rc, e);
            return;
          }
          rc.msg_code = (string)json_object["msg_code"];
          rc.message  = (string)json_object["message"];
        }
        _success_callback(rc);
      }
      else
      {
        // As in the other handlers, the "other" path passes rc with payload null and app_code
        // equal to the HTTP status.
        _call_fail_callback("other", http_response, rc, null);
      }
    }


    // template for empty response
    public void report_read(
      MsgReportReadRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      // The request is serialized as usual, but the reply goes to _empty_callback through
      // callback_report_read.
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      _send("report", "read",  request_text, callback_report_read, false);
    }

    /// <summary>
    /// Hands the reply to _empty_callback tagged "report.read".
    /// </summary>
    public void callback_report_read(HttpResponse http_response)
    {
      _empty_callback(http_response, "report.read");
    }


    /// <summary>
    /// Serializes MsgReportDeleteRequest and sends it to "report"/"delete", with
    /// callback_report_delete as the reply handler.
    /// </summary>
    public void report_delete(
      MsgReportDeleteRequest request,
      SuccessCallback success_callback,
      FailCallback fail_callback
    )
    {
      _success_callback = success_callback;
      _fail_callback = fail_callback;
      TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
      TJSONProtocol protocol = new TJSONProtocol(transport);
      request.Write(protocol);
      transport.OutputStream.Position = 0;
      StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
      string request_text = sr.ReadToEnd();
      // The body text goes to "report"/"delete", with the same trailing false as every other send
      // in this file.
      _send("report", "delete",  request_text, callback_report_delete, false);
    }
  }
}
