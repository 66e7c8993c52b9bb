/*
 * Sends a set of land-dungeon and tower requests to the server and turns each HTTP reply into a
 * ResponseContainer for the caller. Each request method first stores the caller's two callbacks in
 * the shared _success_callback and _fail_callback fields. It then writes its Thrift request as
 * JSON text through an in-memory transport and passes that text to _send, along with a group name,
 * an action name and the matching callback_ method. The handler later reads the status code: codes
 * outside 200–299 go to the fail path, 200 is parsed into a typed response, and other 2xx codes
 * yield msg_code and message. Because the callbacks live in instance fields, a reply is delivered
 * to whichever callbacks were stored last.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using LitJson;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace API
{
public partial class APIClient
{
    /// <summary>
    /// Entry point for the dungeonrecall action. The request is serialized inside this call, so it
    /// must be fully populated before the call is made. Nothing is returned; the outcome arrives
    /// only through the callbacks.
    /// </summary>
    public void land_dungeonrecall(MsgLandDungeonrecallRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        // The callbacks are kept in instance fields instead of travelling with the request.
        // callback_land_dungeonrecall reads these fields when the reply arrives, so if another
        // request method on this client runs before then, its callbacks replace these.
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        // Two in-memory streams back the transport. Only the output stream is used, as the
        // destination of the serialized request.
        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        // TJSONProtocol selects Thrift's JSON encoding, so the payload sent is text rather than
        // Thrift binary.
        TProtocol protocol = new TJSONProtocol(transport);

        // Writes the request's fields through the protocol into the output MemoryStream, which
        // leaves the stream position at the end of the written bytes.
        request.Write(protocol);

        // Rewinding is required. Without it ReadToEnd would start after the written data, return
        // an empty string, and an empty payload would be sent.
        transport.OutputStream.Position = 0;
        // Decoded as UTF-8, which is the encoding the Thrift JSON protocol writes, so the text
        // matches the bytes produced above.
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        // The group and action strings name the endpoint, and the handler's tag joins them with a
        // dot, giving "land.dungeonrecall"; renaming an endpoint means changing both places
        // together. The last argument is false in every _send call in this file.
        _send("land", "dungeonrecall", payload, callback_land_dungeonrecall, false);
    }

    /// <summary>
    /// Handles the dungeonrecall reply. It builds the container before any checks, so both the fail
    /// path and the success path receive the status code and tag.
    /// </summary>
    public void callback_land_dungeonrecall(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        // time stays 0; nothing in this handler reads a time from the reply.
        response_container.time = 0;
        // app_code starts as a copy of the HTTP status, and no branch below replaces it. A 200
        // reply therefore reports app_code 200, and a 201 reply reports 201.
        response_container.app_code = http_status_code;
        // Stays null unless the 200 branch parses completely, so containers for other statuses or
        // for failures carry no payload.
        response_container.payload = null;
        // The tag lets a shared success or fail handler tell which endpoint a container came from.
        response_container.tag = "land.dungeonrecall";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            // Taken for any status below 200 or at or above 300, for example 199, 300, 404 or 500.
            // It is also taken when no success callback was stored, even for a 200 reply. The kind
            // is "other" and no exception is passed.
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        // Only exactly 200 counts as a normal reply. Any other code from 201 to 299 takes the else
        // branch, which reads msg_code and message instead of a typed response.
        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                // A body that is not valid JSON throws here and is reported below as a "parse"
                // failure rather than "other".
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeonrecallResponse response_object = new MsgLandDungeonrecallResponse();
                // Read fills the typed response from the parsed JsonData. An exception raised
                // during this mapping is caught by the same handler as a JSON syntax error.
                response_object.Read(response_json, true);
                // Assigned only after Read returns, so a fail callback never sees a partly filled
                // response object in the container.
                response_container.payload = response_object;

            } catch (Exception e) {
                // Passes the caught exception on. The container still holds the status code and
                // tag, but its payload is null.
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                // On this path only the JSON parse is guarded; the body is never mapped to
                // MsgLandDungeonrecallResponse.
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            // These reads run after the try block. Anything they throw, such as for an absent key
            // or a value that is not a string, is not routed to _call_fail_callback and leaves
            // this method as an exception.
            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        // Reached in two cases: a 200 reply with a parsed payload, and any other 2xx reply with
        // msg_code and message. The success callback must check http_status_code, or whether
        // payload is null, to tell them apart.
        _success_callback(response_container);
    }

    /// <summary>
    /// Same flow as land_dungeonrecall, here for the dungeonspawns action, with the reply routed to
    /// callback_land_dungeonspawns.
    /// </summary>
    public void land_dungeonspawns(MsgLandDungeonspawnsRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        // Overwrites any callbacks stored by an earlier request, even if that earlier reply has
        // not yet arrived.
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        // Reset before reading for the same reason as in every request method here: writing leaves
        // the stream positioned at its end.
        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("land", "dungeonspawns", payload, callback_land_dungeonspawns, false);
    }

    /// <summary>
    /// Follows the same steps as the other handlers; only the tag and the
    /// MsgLandDungeonspawnsResponse type differ.
    /// </summary>
    public void callback_land_dungeonspawns(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeonspawns";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            // Example: a 503 reply is reported as "other", with http_status_code and app_code both
            // 503, and the success callback is not called.
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeonspawnsResponse response_object = new MsgLandDungeonspawnsResponse();
                // The second argument to Read is true in every handler in this file.
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            // Example: a 202 reply whose JSON body has string fields msg_code and message fills
            // both fields, keeps payload null, and then goes to the success callback rather than
            // the fail callback.
            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the dungeonproceed action. Its reply is handled by
    /// callback_land_dungeonproceed.
    /// </summary>
    public void land_dungeonproceed(MsgLandDungeonproceedRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        // Serialization finishes before _send is called, so changing the request object afterwards
        // does not alter the payload string already built.
        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("land", "dungeonproceed", payload, callback_land_dungeonproceed, false);
    }

    /// <summary>
    /// Handler for the dungeonproceed reply. It produces a MsgLandDungeonproceedResponse on a 200
    /// status.
    /// </summary>
    public void callback_land_dungeonproceed(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeonproceed";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            // Because a null _success_callback also leads here, a caller that passes only a fail
            // callback receives every reply as "other", including a 200.
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeonproceedResponse response_object = new MsgLandDungeonproceedResponse();
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                // The "parse" kind here covers both invalid JSON and a failure inside Read.
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                // An error body on a 2xx status that is not JSON, such as an HTML page, fails here
                // and is reported as "parse", not "other".
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the dungeonpioneer action. It uses the same in-memory JSON serialization
    /// as the methods above.
    /// </summary>
    public void land_dungeonpioneer(MsgLandDungeonpioneerRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        // The payload passed here is the complete JSON text of MsgLandDungeonpioneerRequest.
        _send("land", "dungeonpioneer", payload, callback_land_dungeonpioneer, false);
    }

    /// <summary>
    /// Handler for the dungeonpioneer reply. The tag "land.dungeonpioneer" identifies it in both
    /// callbacks.
    /// </summary>
    public void callback_land_dungeonpioneer(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeonpioneer";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeonpioneerResponse response_object = new MsgLandDungeonpioneerResponse();
                response_object.Read(response_json, true);
                // The payload is typed as MsgLandDungeonpioneerResponse, so the success callback
                // has to cast it back to that type to use its fields.
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the dungeoninvader action. It replaces the stored callbacks before
    /// sending.
    /// </summary>
    public void land_dungeoninvader(MsgLandDungeoninvaderRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("land", "dungeoninvader", payload, callback_land_dungeoninvader, false);
    }

    /// <summary>
    /// Handler for the dungeoninvader reply. Only a 200 status yields a
    /// MsgLandDungeoninvaderResponse payload.
    /// </summary>
    public void callback_land_dungeoninvader(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeoninvader";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            // Example: status 302 is at or above 300, so it is reported as "other" without any
            // attempt to read the body.
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeoninvaderResponse response_object = new MsgLandDungeoninvaderResponse();
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            // msg_code and message are set only on this 2xx non-200 path. On the 200 path they
            // keep whatever default ResponseContainer gives them.
            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the dungeonboss action, answered through callback_land_dungeonboss.
    /// </summary>
    public void land_dungeonboss(MsgLandDungeonbossRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("land", "dungeonboss", payload, callback_land_dungeonboss, false);
    }

    /// <summary>
    /// Handler for the dungeonboss reply, built the same way as the other handlers.
    /// </summary>
    public void callback_land_dungeonboss(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeonboss";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeonbossResponse response_object = new MsgLandDungeonbossResponse();
                // Read works from the JsonData tree parsed from the body, not from the raw string.
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the dungeonchoice action. Its payload is the JSON form of
    /// MsgLandDungeonchoiceRequest.
    /// </summary>
    public void land_dungeonchoice(MsgLandDungeonchoiceRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("land", "dungeonchoice", payload, callback_land_dungeonchoice, false);
    }

    /// <summary>
    /// Handler for the dungeonchoice reply. It delivers either a typed response, msg_code and
    /// message, or a failure.
    /// </summary>
    public void callback_land_dungeonchoice(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeonchoice";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            // The status check runs before the body is touched, so a non-2xx reply never reaches
            // JsonMapper.
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeonchoiceResponse response_object = new MsgLandDungeonchoiceResponse();
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the dungeonretry action. The callbacks stored here are the ones
    /// callback_land_dungeonretry uses.
    /// </summary>
    public void land_dungeonretry(MsgLandDungeonretryRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("land", "dungeonretry", payload, callback_land_dungeonretry, false);
    }

    /// <summary>
    /// Handler for the dungeonretry reply, tagged "land.dungeonretry".
    /// </summary>
    public void callback_land_dungeonretry(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeonretry";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeonretryResponse response_object = new MsgLandDungeonretryResponse();
                response_object.Read(response_json, true);
                // Set only when both parsing and Read succeed.
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the dungeonreceive action, sent with the same group "land" as the other
    /// dungeon calls.
    /// </summary>
    public void land_dungeonreceive(MsgLandDungeonreceiveRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("land", "dungeonreceive", payload, callback_land_dungeonreceive, false);
    }

    /// <summary>
    /// Handler for the dungeonreceive reply. On status 200 it produces a
    /// MsgLandDungeonreceiveResponse.
    /// </summary>
    public void callback_land_dungeonreceive(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeonreceive";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeonreceiveResponse response_object = new MsgLandDungeonreceiveResponse();
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                // After this call the method returns, so the success callback is not also invoked
                // for the same reply.
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the dungeonskip action. Its reply is routed to callback_land_dungeonskip.
    /// </summary>
    public void land_dungeonskip(MsgLandDungeonskipRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("land", "dungeonskip", payload, callback_land_dungeonskip, false);
    }

    /// <summary>
    /// Handler for the dungeonskip reply. It splits replies by status in the same three ways as the
    /// other handlers.
    /// </summary>
    public void callback_land_dungeonskip(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeonskip";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeonskipResponse response_object = new MsgLandDungeonskipResponse();
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            // Both fields are read with explicit string casts, so the body must hold these two
            // keys as JSON strings.
            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the dungeontradelist action. The serialized
    /// MsgLandDungeontradelistRequest becomes the payload.
    /// </summary>
    public void land_dungeontradelist(MsgLandDungeontradelistRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("land", "dungeontradelist", payload, callback_land_dungeontradelist, false);
    }

    /// <summary>
    /// Handler for the dungeontradelist reply, tagged "land.dungeontradelist".
    /// </summary>
    public void callback_land_dungeontradelist(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeontradelist";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeontradelistResponse response_object = new MsgLandDungeontradelistResponse();
                response_object.Read(response_json, true);
                // On success the container's payload holds the MsgLandDungeontradelistResponse
                // filled by Read.
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Unlike the other request methods, this one takes no request object. It passes null as the
    /// payload, so no Thrift serialization is done.
    /// </summary>
    public void land_dungeondismantlelist(SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        // The null payload is handed to _send unchanged; callback_land_dungeondismantlelist still
        // receives the reply.
        _send("land", "dungeondismantlelist", null, callback_land_dungeondismantlelist, false);
    }

    /// <summary>
    /// Handler for the dungeondismantlelist reply. Although the request carried no payload, the
    /// reply is parsed like the others, into MsgLandDungeondismantlelistResponse.
    /// </summary>
    public void callback_land_dungeondismantlelist(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeondismantlelist";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeondismantlelistResponse response_object = new MsgLandDungeondismantlelistResponse();
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the dungeonplayadd action. The request is written through a fresh
    /// transport on each call.
    /// </summary>
    public void land_dungeonplayadd(MsgLandDungeonplayaddRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("land", "dungeonplayadd", payload, callback_land_dungeonplayadd, false);
    }

    /// <summary>
    /// Handler for the dungeonplayadd reply, tagged "land.dungeonplayadd".
    /// </summary>
    public void callback_land_dungeonplayadd(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "land.dungeonplayadd";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgLandDungeonplayaddResponse response_object = new MsgLandDungeonplayaddResponse();
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            // After both fields are set, control falls through to the success callback shared with
            // the 200 path.
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Switches to the "tower" group. The request flow is the same as for the land actions, and the
    /// handler's tag becomes "tower.index".
    /// </summary>
    public void tower_index(MsgTowerIndexRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("tower", "index", payload, callback_tower_index, false);
    }

    /// <summary>
    /// Handler for the tower index reply. On status 200 it produces a MsgTowerIndexResponse.
    /// </summary>
    public void callback_tower_index(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "tower.index";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgTowerIndexResponse response_object = new MsgTowerIndexResponse();
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the tower reset action. Like every request method here, it stores the
    /// callbacks before building the payload.
    /// </summary>
    public void tower_reset(MsgTowerResetRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        _send("tower", "reset", payload, callback_tower_reset, false);
    }

    /// <summary>
    /// Handler for the tower reset reply, tagged "tower.reset". It follows the same status split as
    /// the land handlers.
    /// </summary>
    public void callback_tower_reset(HttpResponse http_response)
    {
        int http_status_code = http_response.StatusCode;

        ResponseContainer response_container = new ResponseContainer();
        response_container.http_status_code = http_status_code;
        response_container.time = 0;
        response_container.app_code = http_status_code;
        response_container.payload = null;
        response_container.tag = "tower.reset";

        // 200系番台以外の時は即にかえす
        if (http_status_code <= 199 || http_status_code >= 300 || _success_callback == null) {
            _call_fail_callback("other", http_response, response_container, null);
            return;
        }

        if (http_status_code == 200) {
            // 正常ステータス
            // パースに失敗時
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
                MsgTowerResetResponse response_object = new MsgTowerResetResponse();
                response_object.Read(response_json, true);
                response_container.payload = response_object;

            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }
        } else {
            // エラーステータス
            JsonData response_json = null;
            try {
                response_json = JsonMapper.ToObject(http_response.getData());
            } catch (Exception e) {
                _call_fail_callback("parse", http_response, response_container, e);
                return;
            }

            response_container.msg_code = (string)response_json["msg_code"];
            response_container.message = (string)response_json["message"];
        }

        _success_callback(response_container);
    }

    /// <summary>
    /// Request method for the tower floorindex action. It stores the callbacks, serializes the
    /// request to JSON text, and names callback_tower_floorindex as the reply handler.
    /// </summary>
    public void tower_floorindex(MsgTowerFloorindexRequest request, SuccessCallback success_callback, FailCallback fail_callback)
    {
        this._success_callback = success_callback;
        this._fail_callback = fail_callback;

        TStreamTransport transport = new TStreamTransport (new MemoryStream(), new MemoryStream());
        TProtocol protocol = new TJSONProtocol(transport);

        request.Write(protocol);

        transport.OutputStream.Position = 0;
        StreamReader reader = new StreamReader(transport.OutputStream, Encoding.UTF8);
        string payload = reader.ReadToEnd();

        // The "tower" group with action "floorindex" picks the endpoint, following the same group
        // and action pattern as every other _send call here.
        _send("tower", "floorindex", payload, callback_tower_floorindex, false);
    }
}
}
