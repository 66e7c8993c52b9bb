/*
 * Serializes request objects to JSON text and hands them to _send under the module "hero", then
 * turns each HTTP reply into a ResponseContainer for the caller. Each of the fifteen request
 * methods writes its Thrift struct through TJSONProtocol into an in-memory stream, reads it back
 * as a UTF-8 string and registers its matching callback_ method as the response handler. Every
 * request method first stores its success and fail delegates in the shared _success_callback and
 * _fail_callback fields, so a handler reports to whichever pair the most recent request stored.
 * Each handler tags the container "hero.<action>", decodes a typed payload on status 200, copies
 * msg_code and message on any other 2xx code, and sends everything else to _call_fail_callback.
 * Parse errors are reported with the kind "parse"; non-2xx statuses, or a missing success
 * delegate, are reported with "other".
 */
using System;
using System.IO;
using System.Text;

using LitJson;

using Thrift.Protocol;
using Thrift.Transport;

namespace API
{
    public partial class APIClient
    {
        /// <summary>
        /// hero.setheadhero
        /// 英雄配置头像.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_setheadhero(MsgHeroSetheadheroRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // Both delegates go into instance fields shared by every request method of this class,
            // so the handler uses whichever pair was stored last; calling another request before
            // this one answers replaces them.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            // Two fresh in-memory streams back the Thrift transport; only the output stream is
            // used here, and it collects the JSON that request.Write emits.
            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            // Writes the struct through TJSONProtocol, so the text handed to _send is Thrift's
            // JSON encoding of the request's fields.
            request.Write(protocol);
            // Writing leaves the stream position at its end; rewinding to 0 is required, or
            // ReadToEnd below would return an empty string.
            transport.OutputStream.Position = 0;
            // Decodes the buffered bytes as UTF-8, matching the encoding the JSON protocol writes.
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            string data = sr.ReadToEnd();

            // Passes the module "hero", the action "setheadhero" and the JSON text to _send,
            // binding callback_hero_setheadhero as the delegate that receives the HttpResponse.
            this._send("hero", "setheadhero", data, new ResponseCallback(callback_hero_setheadhero), false);
        }

        /// <summary>
        /// hero.setheadhero async request callback.
        /// 英雄配置头像.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_setheadhero(HttpResponse http_response)
        {
            // The status code read here decides every branch below and is also copied into the
            // container.
            int http_status_code = http_response.StatusCode;

            // The container is filled before any branch, so the success and the fail path both
            // receive the same object with its tag and status already set.
            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            // time is fixed at 0 here, and app_code just mirrors the HTTP status, for example 200
            // for a normal reply.
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // The tag lets a caller that shares delegates across requests tell which action a
            // container belongs to.
            response_container.tag = "hero.setheadhero";

            // The range test admits 200 through 299 only; 199 or 300 take the else branch. A null
            // success delegate also sends even a 200 reply to the fail path as "other".
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                // Only an exact 200 carries a typed payload; another 2xx code such as 202 goes to
                // the else branch, which keeps payload null and reads msg_code and message
                // instead.
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        // The JSON parse and the typed Read share one try, so malformed text and a
                        // body that MsgHeroSetheadheroResponse cannot read both end in the "parse"
                        // failure.
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroSetheadheroResponse data = new MsgHeroSetheadheroResponse();
                        data.Read(json_data, true);
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        // The return stops the success delegate from firing after a parse failure;
                        // the exception is passed along so the fail delegate can inspect it.
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    // A separate JsonData for the non-200 branch; here the body is expected to be
                    // a JSON object holding msg_code and message.
                    JsonData json_data = null;

                    try
                    {
                        // Only the parse is guarded here, and a failure goes to the fail delegate
                        // with kind "parse".
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // Both values are taken through LitJson's explicit string conversion and
                    // stored on the container for the caller.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                // Reached for 200 with a payload and for other 2xx codes with msg_code and
                // message; payload is null on the second path, so a handler must check it before
                // casting.
                this._success_callback(response_container);
            }
            else
            {
                // Covers non-2xx statuses and the missing-delegate case; no exception is passed
                // and payload is still null.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.unitupgradeinfo
        /// 英雄升级需求.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_unitupgradeinfo(MsgHeroUnitupgradeinfoRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // Replaces the delegates stored by any earlier request, so
            // callback_hero_unitupgradeinfo reports to these two.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            // Rewind after the Thrift write; without it the reader would start at the end and
            // produce empty text.
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            string data = sr.ReadToEnd();

            // Sends action "unitupgradeinfo" under "hero", binding the handler below as a
            // ResponseCallback.
            this._send("hero", "unitupgradeinfo", data, new ResponseCallback(callback_hero_unitupgradeinfo), false);
        }

        /// <summary>
        /// hero.unitupgradeinfo async request callback.
        /// 英雄升级需求.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_unitupgradeinfo(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // The tag names this action, since all fifteen handlers here return the same container
            // type.
            response_container.tag = "hero.unitupgradeinfo";

            // Worked case: status 204 passes this test, skips the 200 branch and is reported with
            // msg_code and message and a null payload.
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroUnitupgradeinfoResponse data = new MsgHeroUnitupgradeinfoResponse();
                        // Fills MsgHeroUnitupgradeinfoResponse from the JSON tree; if this throws,
                        // payload is never assigned and stays null for the fail call.
                        data.Read(json_data, true);
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // For a non-200 2xx body these two strings are the whole result.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // Kind "other" with a null exception separates a status problem from the "parse"
                // failures above.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.unitupgrade
        /// 英雄升级传达服务器.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_unitupgrade(MsgHeroUnitupgradeRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // Same delegate replacement as every other request method; the fields hold one pair at
            // a time.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            // The write must finish before the rewind below, so the stream holds the whole struct
            // when it is read back.
            request.Write(protocol);
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            string data = sr.ReadToEnd();

            // callback_hero_unitupgrade parses the reply into MsgHeroUnitupgradeResponse.
            this._send("hero", "unitupgrade", data, new ResponseCallback(callback_hero_unitupgrade), false);
        }

        /// <summary>
        /// hero.unitupgrade async request callback.
        /// 英雄升级传达服务器.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_unitupgrade(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            // Worked value: a 500 reply sets both http_status_code and app_code to 500 and then
            // goes to the fail path.
            response_container.app_code = http_status_code;
            response_container.payload = null;
            response_container.tag = "hero.unitupgrade";

            // The lower bound is written as > 199, so 200 is the first accepted code.
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroUnitupgradeResponse data = new MsgHeroUnitupgradeResponse();
                        data.Read(json_data, true);
                        // payload is assigned only after Read returns, so a partly read object
                        // never reaches the caller.
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        // A non-JSON body on a non-200 2xx status still yields kind "parse", even
                        // though the HTTP status was a success code.
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                // One success call serves both 2xx branches.
                this._success_callback(response_container);
            }
            else
            {
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.unitreset
        /// 英雄重置.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_unitreset(MsgHeroUnitresetRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            // Every call builds its own transport and streams, so no serialization state carries
            // over between requests.
            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            string data = sr.ReadToEnd();

            // Action "unitreset"; hero_unitreset2 below uses its own request, response and tag.
            this._send("hero", "unitreset", data, new ResponseCallback(callback_hero_unitreset), false);
        }

        /// <summary>
        /// hero.unitreset async request callback.
        /// 英雄重置.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_unitreset(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // Tag "hero.unitreset" keeps this result apart from "hero.unitreset2".
            response_container.tag = "hero.unitreset";

            // A reply of 299 still counts as success; 300 and above do not.
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        // A 200 reply whose body is not valid JSON throws here and ends in the
                        // "parse" failure.
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroUnitresetResponse data = new MsgHeroUnitresetResponse();
                        data.Read(json_data, true);
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        // After this return the success delegate sees nothing for this reply.
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // The keys are looked up by the exact names "msg_code" and "message".
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // The fail delegate also receives the HttpResponse itself, so it can read the raw
                // status or body.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.unitreset2
        /// 英雄重置.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_unitreset2(MsgHeroUnitreset2Request request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            // The transport's input stream is never read in this method; only the output side
            // carries data.
            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            // Field encoding follows MsgHeroUnitreset2Request's own Write method.
            request.Write(protocol);
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            string data = sr.ReadToEnd();

            // The handler bound here is callback_hero_unitreset2, matching action "unitreset2".
            this._send("hero", "unitreset2", data, new ResponseCallback(callback_hero_unitreset2), false);
        }

        /// <summary>
        /// hero.unitreset2 async request callback.
        /// 英雄重置.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_unitreset2(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            // In this handler app_code is never taken from the body; it always equals the HTTP
            // status.
            response_container.app_code = http_status_code;
            response_container.payload = null;
            response_container.tag = "hero.unitreset2";

            // Example: 200 with a stored success delegate enters here; 200 with a null one goes
            // straight to "other".
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        // LitJson parses the raw data into a JsonData tree, which the next lines
                        // read into the typed response.
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroUnitreset2Response data = new MsgHeroUnitreset2Response();
                        data.Read(json_data, true);
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // These strings are read only on the non-200 success path; the 200 path leaves
                    // msg_code and message unset.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // Passing null as the exception tells the fail delegate that no parse was
                // attempted.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.assignequip
        /// 穿装备.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_assignequip(MsgHeroAssignequipRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // Stores this call's delegates in the shared fields before sending, so they are in
            // place when the response handler runs.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            // ReadToEnd returns the full JSON encoding of MsgHeroAssignequipRequest as one string.
            string data = sr.ReadToEnd();

            // Action "assignequip" under "hero", answered through callback_hero_assignequip.
            this._send("hero", "assignequip", data, new ResponseCallback(callback_hero_assignequip), false);
        }

        /// <summary>
        /// hero.assignequip async request callback.
        /// 穿装备.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_assignequip(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // Tag "hero.assignequip" travels on the container to whichever delegate is called.
            response_container.tag = "hero.assignequip";

            // Worked case: a 201 reply enters here, fails the == 200 test below, and is reported
            // with the body's msg_code and message.
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroAssignequipResponse data = new MsgHeroAssignequipResponse();
                        data.Read(json_data, true);
                        // On success the typed MsgHeroAssignequipResponse becomes the payload
                        // handed to the success delegate.
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        // The early return keeps a failed parse from also reaching the success
                        // call below.
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // msg_code and message carry the body's own result for a 2xx status other than
                    // 200.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // Kind "other" is used both for non-2xx codes and for a 2xx reply with no success
                // delegate stored.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.disarmequip
        /// 脱装备.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_disarmequip(MsgHeroDisarmequipRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // The fields set here are the same ones every other request method writes.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            // Resetting Position to 0 lets the reader start at the first byte the Thrift write
            // produced.
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            string data = sr.ReadToEnd();

            // Action "disarmequip"; hero_disarmequip2 further down sends "disarmequip2" with its
            // own request type.
            this._send("hero", "disarmequip", data, new ResponseCallback(callback_hero_disarmequip), false);
        }

        /// <summary>
        /// hero.disarmequip async request callback.
        /// 脱装备.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_disarmequip(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // Tag "hero.disarmequip" keeps this reply apart from the "disarmequip2" one.
            response_container.tag = "hero.disarmequip";

            // Worked case: status 404 fails the range test and the fail delegate gets kind
            // "other".
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroDisarmequipResponse data = new MsgHeroDisarmequipResponse();
                        // Any exception from Read lands in the catch below together with parse
                        // errors.
                        data.Read(json_data, true);
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // Payload stays null here; only the two strings describe the result.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                // Both 2xx paths converge here once parsing has succeeded.
                this._success_callback(response_container);
            }
            else
            {
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.disarmequip2
        /// 脱装备.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_disarmequip2(MsgHeroDisarmequip2Request request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // Overwrites the stored delegates, so an earlier request still waiting would report to
            // these instead.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            // MsgHeroDisarmequip2Request serializes itself onto the JSON protocol.
            request.Write(protocol);
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            string data = sr.ReadToEnd();

            // callback_hero_disarmequip2 is bound as the handler for action "disarmequip2".
            this._send("hero", "disarmequip2", data, new ResponseCallback(callback_hero_disarmequip2), false);
        }

        /// <summary>
        /// hero.disarmequip2 async request callback.
        /// 脱装备.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_disarmequip2(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            // Worked value: a 204 reply gives app_code 204, the same as http_status_code.
            response_container.app_code = http_status_code;
            response_container.payload = null;
            response_container.tag = "hero.disarmequip2";

            // 200 through 299 with a stored success delegate enter here; anything else goes to
            // "other".
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroDisarmequip2Response data = new MsgHeroDisarmequip2Response();
                        data.Read(json_data, true);
                        // payload holds a MsgHeroDisarmequip2Response only when the status was
                        // exactly 200 and parsing succeeded.
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        // A body that is not JSON on a non-200 2xx reply ends here with kind
                        // "parse".
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // The fail path keeps the container's payload null.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.opentrait
        /// 打开特性.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_opentrait(MsgHeroOpentraitRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // Delegates are stored before the send, so the response handler always finds the pair
            // from this call or a later one.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            // Without this rewind ReadToEnd would read nothing after the write.
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            string data = sr.ReadToEnd();

            // Action "opentrait" under "hero", answered through callback_hero_opentrait.
            this._send("hero", "opentrait", data, new ResponseCallback(callback_hero_opentrait), false);
        }

        /// <summary>
        /// hero.opentrait async request callback.
        /// 打开特性.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_opentrait(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // The tag names the action for whichever delegate runs.
            response_container.tag = "hero.opentrait";

            // Worked case: status 200 with a stored delegate leads to a typed
            // MsgHeroOpentraitResponse payload.
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroOpentraitResponse data = new MsgHeroOpentraitResponse();
                        // Reads the parsed tree into the typed response; a failure here is caught
                        // with the parse error.
                        data.Read(json_data, true);
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // The two strings are copied as given, with payload left null.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // No exception object exists on this path, so null is passed.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.resettraitinfo
        /// 英雄洗特性信息.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_resettraitinfo(MsgHeroResettraitinfoRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // The pair stored here is what callback_hero_resettraitinfo invokes.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            // The JSON text of MsgHeroResettraitinfoRequest is produced here.
            string data = sr.ReadToEnd();

            // Action "resettraitinfo"; hero_resettraitpoint below uses a separate request and tag.
            this._send("hero", "resettraitinfo", data, new ResponseCallback(callback_hero_resettraitinfo), false);
        }

        /// <summary>
        /// hero.resettraitinfo async request callback.
        /// 英雄洗特性信息.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_resettraitinfo(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // Tag "hero.resettraitinfo" separates this reply from "hero.resettraitpoint".
            response_container.tag = "hero.resettraitinfo";

            // Worked case: 302 is outside 200 to 299 and goes to the fail path as "other".
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroResettraitinfoResponse data = new MsgHeroResettraitinfoResponse();
                        data.Read(json_data, true);
                        // Set only on a clean parse of a status-200 body.
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // Used when the status is 2xx but not 200.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // The fail delegate receives the HttpResponse together with the container.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.resettraitpoint
        /// 英雄洗特性传达服务器.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_resettraitpoint(MsgHeroResettraitpointRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // Stores the delegates in the shared fields, replacing any set before.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            // The resulting string is exactly what request.Write produced, decoded as UTF-8.
            string data = sr.ReadToEnd();

            // Action "resettraitpoint" with callback_hero_resettraitpoint as the handler.
            this._send("hero", "resettraitpoint", data, new ResponseCallback(callback_hero_resettraitpoint), false);
        }

        /// <summary>
        /// hero.resettraitpoint async request callback.
        /// 英雄洗特性传达服务器.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_resettraitpoint(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // Tag "hero.resettraitpoint" marks which action produced this container.
            response_container.tag = "hero.resettraitpoint";

            // Worked case: status 250 passes here and takes the non-200 branch.
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroResettraitpointResponse data = new MsgHeroResettraitpointResponse();
                        data.Read(json_data, true);
                        // MsgHeroResettraitpointResponse becomes the payload on a clean parse.
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        // Kind "parse" with the caught exception; the success delegate is skipped.
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // Reads the two keys from the parsed object for a non-200 success code.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // Statuses outside 200 to 299 end here.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.equiplist
        /// 装备列表.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_equiplist(MsgHeroEquiplistRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // Delegates stored here serve callback_hero_equiplist.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            // Produces the JSON text of MsgHeroEquiplistRequest.
            string data = sr.ReadToEnd();

            // Action "equiplist" under "hero".
            this._send("hero", "equiplist", data, new ResponseCallback(callback_hero_equiplist), false);
        }

        /// <summary>
        /// hero.equiplist async request callback.
        /// 装备列表.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_equiplist(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // Tag "hero.equiplist" is set before the status check, so the fail delegate sees it
            // too.
            response_container.tag = "hero.equiplist";

            // Worked case: 200 with a stored delegate yields a typed MsgHeroEquiplistResponse
            // payload.
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroEquiplistResponse data = new MsgHeroEquiplistResponse();
                        data.Read(json_data, true);
                        // Assigned only once Read has finished without an exception.
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // For a 2xx code other than 200, these strings stand in for a typed payload.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // Kind "other" with no exception, for status codes outside the success range.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.enchantequip
        /// 装备强化.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_enchantequip(MsgHeroEnchantequipRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // Replaces the delegates left by any previous request.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            // The rewind lets the reader see the bytes the write just produced.
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            string data = sr.ReadToEnd();

            // Action "enchantequip" answered through callback_hero_enchantequip.
            this._send("hero", "enchantequip", data, new ResponseCallback(callback_hero_enchantequip), false);
        }

        /// <summary>
        /// hero.enchantequip async request callback.
        /// 装备强化.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_enchantequip(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // The tag is set before the status check.
            response_container.tag = "hero.enchantequip";

            // Worked case: status 201 takes the non-200 branch and reads msg_code and message.
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroEnchantequipResponse data = new MsgHeroEnchantequipResponse();
                        data.Read(json_data, true);
                        // MsgHeroEnchantequipResponse is exposed as the payload on a clean parse.
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    response_container.msg_code = (string)json_data["msg_code"];
                    // Stored alongside msg_code for the caller.
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // Every non-2xx status ends here with kind "other".
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.evoluteequip
        /// 装备进化.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_evoluteequip(MsgHeroEvoluteequipRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // Stores the delegates that callback_hero_evoluteequip will call.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            // Reads the JSON encoding of MsgHeroEvoluteequipRequest into a string.
            string data = sr.ReadToEnd();

            // Action "evoluteequip" under "hero".
            this._send("hero", "evoluteequip", data, new ResponseCallback(callback_hero_evoluteequip), false);
        }

        /// <summary>
        /// hero.evoluteequip async request callback.
        /// 装备进化.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_evoluteequip(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // Tag "hero.evoluteequip" travels with the container.
            response_container.tag = "hero.evoluteequip";

            // Worked case: status 503 fails this test and reaches the fail path as "other".
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroEvoluteequipResponse data = new MsgHeroEvoluteequipResponse();
                        data.Read(json_data, true);
                        // Assigned only after a full, successful read.
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // The body's own result fields for a non-200 success code.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // The exception argument is null because nothing was parsed.
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }

        /// <summary>
        /// hero.protectequip
        /// 装备保护.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <param name="success_callback">Callback.</param>
        /// <param name="fail_callback">Callback.</param>
        public void hero_protectequip(MsgHeroProtectequipRequest request, SuccessCallback success_callback, FailCallback fail_callback)
        {
            // The last request method of this class also writes to the shared delegate fields.
            this._success_callback = success_callback;
            this._fail_callback = fail_callback;

            TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
            TJSONProtocol protocol = new TJSONProtocol(transport);
            request.Write(protocol);
            transport.OutputStream.Position = 0;
            StreamReader sr = new StreamReader(transport.OutputStream, Encoding.UTF8);
            // Yields the JSON text of MsgHeroProtectequipRequest.
            string data = sr.ReadToEnd();

            // Action "protectequip" with callback_hero_protectequip as the handler.
            this._send("hero", "protectequip", data, new ResponseCallback(callback_hero_protectequip), false);
        }

        /// <summary>
        /// hero.protectequip async request callback.
        /// 装备保护.
        /// </summary>
        /// <param name="http_response">http response</param>
        public void callback_hero_protectequip(HttpResponse http_response)
        {
            int http_status_code = http_response.StatusCode;

            ResponseContainer response_container = new ResponseContainer();
            response_container.http_status_code = http_status_code;
            response_container.time = 0;
            response_container.app_code = http_status_code;
            response_container.payload = null;
            // Tag "hero.protectequip" names this action on the container.
            response_container.tag = "hero.protectequip";

            // Worked case: 200 with no stored success delegate skips this block and reports
            // "other".
            if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
            {
                if (http_status_code == 200)
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                        MsgHeroProtectequipResponse data = new MsgHeroProtectequipResponse();
                        data.Read(json_data, true);
                        // MsgHeroProtectequipResponse is the payload only for a clean status-200
                        // parse.
                        response_container.payload = data;
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }
                }
                else
                {
                    JsonData json_data = null;

                    try
                    {
                        json_data = JsonMapper.ToObject(http_response.getData());
                    }
                    catch (Exception ex)
                    {
                        this._call_fail_callback("parse", http_response, response_container, ex);
                        return;
                    }

                    // Reached for a 2xx code other than 200, with payload left null.
                    response_container.msg_code = (string)json_data["msg_code"];
                    response_container.message = (string)json_data["message"];
                }

                this._success_callback(response_container);
            }
            else
            {
                // Any non-2xx status, or a missing success delegate, is reported here as "other".
                this._call_fail_callback("other", http_response, response_container, null);
            }
        }
    }
}
