/*
 * Wraps the item, gem and land server actions as pairs of methods: a request method that stores
 * the caller's success and fail callbacks in the shared _success_callback and _fail_callback
 * fields and passes a module name, action name, optional body and response delegate to _send, and
 * a callback that turns the HttpResponse into a ResponseContainer. Request bodies are Thrift
 * structs serialized with TJSONProtocol into a UTF-8 string, and requests without arguments send
 * null. Every callback except callback_item_noticepurchase treats status 200 as a typed payload
 * read from LitJson data and any other 2xx status as msg_code and message only. Those callbacks
 * report parse errors, statuses outside 200–299 and a missing success callback through
 * _call_fail_callback. Because the callback fields are shared, a response is delivered to
 * whichever pair the most recent request method stored.
 */
using System;
using LitJson;
using UnityEngine;
using Thrift.Protocol;
using Thrift.Transport;
using System.IO;

namespace API
{
	public partial class APIClient
	{

		/// <summary>
		/// Handles a reply tagged item.delivery. A response ends either in _success_callback or in
		/// _call_fail_callback with reason "parse" or "other".
		/// </summary>
		public void callback_item_delivery(HttpResponse http_response)
		{
			// The HTTP status drives every branch below and is also copied into both status fields
			// of the container.
			int status = http_response.StatusCode;

			// The container is filled before any branch so that the fail callback, which also
			// receives it, sees the tag and status even when parsing fails. Payload starts null
			// and only the 200 path replaces it.
			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			// app_code simply mirrors the HTTP status here. No separate application code is read
			// from the body, so a caller comparing app_code sees values such as 200 or 404.
			response.app_code = status;
			response.payload = null;
			response.tag = "item.delivery";
			
			// Accepts 200 through 299 inclusive, so 199 and 300 both fall to the else branch. A
			// null _success_callback also sends a successful response to the fail path, because
			// there is no handler to deliver it to.
			if (status >199 && status < 300 && _success_callback != null)
			{
				// Only an exact 200 carries a typed body. A status such as 201 is treated as a
				// message-only reply.
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						// LitJson builds a JsonData tree from the body text returned by getData.
						// Malformed JSON throws into the catch below.
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemDeliveryResponse res = new MsgItemDeliveryResponse ();
						// The typed response fills itself from the JSON tree. Payload is assigned
						// only after Read returns, so a throw here leaves payload null when the
						// container reaches the fail callback.
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						// Reports the exception with reason "parse". The return keeps
						// _success_callback from also running.
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					// Non-200 2xx replies are still parsed as JSON, but only to lift out the
					// server's message fields.
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					// Both keys are cast to string. For a 201 reply the container reaches the
					// success callback with payload still null and only msg_code and message set,
					// so callers must check payload or http_status_code before using the result.
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				// Reached from both the 200 branch and the other-2xx branch. The tag tells a
				// shared handler which action answered.
				_success_callback (response);
				
			}else{
				// Reason "other" with a null exception separates status-level or missing-callback
				// failures from the "parse" failures above, which carry the exception.
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends the item/noticepurchase action with no body. The callbacks are stored before
		/// _send, so callback_item_noticepurchase reads this pair when it runs, unless another
		/// request method replaces them first.
		/// </summary>
		public void item_noticepurchase(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send ("item", "noticepurchase", null, new ResponseCallback (callback_item_noticepurchase));
		}

		/// <summary>
		/// Unlike the other callbacks here, this one delegates to _empty_callback with the tag, so
		/// no typed response class is read for this action.
		/// </summary>
		public void callback_item_noticepurchase(HttpResponse http_response)
		{
			_empty_callback (http_response, "item.noticepurchase");
		}

		/// <summary>
		/// Serializes the bag request and sends it as item/bag. The result arrives through
		/// callback_item_bag.
		/// </summary>
		public void item_bag(MsgItemBagRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			// The transport's input stream is never read here. Only the output stream collects
			// what the protocol writes.
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			// Thrift writes the struct as JSON text into the output MemoryStream, leaving its
			// position at the end of the written data.
			request.Write(jprotocol);
			// Rewinding is required. Without it the reader would start at the end and read
			// nothing, and no request data would be sent.
			transport.OutputStream.Position = 0;
			// Reads the bytes back as UTF-8, and ReadToEnd yields the whole serialized request as
			// one string.
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			// The module and action names select the server endpoint. The ResponseCallback wraps
			// callback_item_bag so _send can hand it the HttpResponse.
			_send ("item", "bag", rawRequest, new ResponseCallback (callback_item_bag));
		}

		/// <summary>
		/// Follows the same branches as callback_item_delivery and yields a MsgItemBagResponse
		/// payload on 200 under tag item.bag.
		/// </summary>
		public void callback_item_bag(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.bag";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				// For example, 200 builds the typed payload here, while 202 skips to the else
				// branch and the container keeps payload null.
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemBagResponse res = new MsgItemBagResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// The action takes no arguments, so null is passed as the body. The reply comes back
		/// through callback_item_bagstatus.
		/// </summary>
		public void item_bagstatus(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send ("item", "bagstatus", null, new ResponseCallback (callback_item_bagstatus));
		}

		/// <summary>
		/// On 200 this fills a MsgItemBagstatusResponse as payload. Tag item.bagstatus lets a
		/// shared success handler tell this reply apart from item.bag.
		/// </summary>
		public void callback_item_bagstatus(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.bagstatus";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemBagstatusResponse res = new MsgItemBagstatusResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Serializes MsgItemSellRequest with the same rewind-and-read steps as item_bag before
		/// sending item/sell. Calling it while another request is pending replaces that request's
		/// stored callbacks.
		/// </summary>
		public void item_sell(MsgItemSellRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			request.Write(jprotocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			_send ("item", "sell", rawRequest, new ResponseCallback (callback_item_sell));
		}

		/// <summary>
		/// Payload on 200 is a MsgItemSellResponse. A 2xx other than 200 delivers only msg_code and
		/// message under tag item.sell.
		/// </summary>
		public void callback_item_sell(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.sell";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemSellResponse res = new MsgItemSellResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends item/chaoscubeinfo with no body. Callbacks are stored first so
		/// callback_item_chaoscubeinfo reads this pair.
		/// </summary>
		public void item_chaoscubeinfo(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send ("item", "chaoscubeinfo", null, new ResponseCallback (callback_item_chaoscubeinfo));
		}

		/// <summary>
		/// Reads a MsgItemChaoscubeinfoResponse on 200. A JSON parse failure calls the fail
		/// callback with reason "parse" and the container tagged item.chaoscubeinfo.
		/// </summary>
		public void callback_item_chaoscubeinfo(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.chaoscubeinfo";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemChaoscubeinfoResponse res = new MsgItemChaoscubeinfoResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends a serialized MsgItemChaoscubeRequest as item/chaoscube. If Write throws, the
		/// exception leaves this method before _send runs, but the callback fields have already
		/// been replaced.
		/// </summary>
		public void item_chaoscube(MsgItemChaoscubeRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			request.Write(jprotocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			_send ("item", "chaoscube", rawRequest, new ResponseCallback (callback_item_chaoscube));
		}

		/// <summary>
		/// On 200 the payload is a MsgItemChaoscubeResponse. Statuses such as 404 or 500 go to the
		/// fail callback with reason "other" and payload null.
		/// </summary>
		public void callback_item_chaoscube(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.chaoscube";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemChaoscubeResponse res = new MsgItemChaoscubeResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Builds the whole item/chaoscubehistory body in memory from
		/// MsgItemChaoscubehistoryRequest before _send is called.
		/// </summary>
		public void item_chaoscubehistory(MsgItemChaoscubehistoryRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			request.Write(jprotocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			_send ("item", "chaoscubehistory", rawRequest, new ResponseCallback (callback_item_chaoscubehistory));
		}

		/// <summary>
		/// Produces a MsgItemChaoscubehistoryResponse on 200 under tag item.chaoscubehistory. The
		/// time field is always 0 in containers built here.
		/// </summary>
		public void callback_item_chaoscubehistory(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.chaoscubehistory";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemChaoscubehistoryResponse res = new MsgItemChaoscubehistoryResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends a serialized MsgItemTrampbuyRequest as item/trampbuy, using the same stream round
		/// trip as item_bag.
		/// </summary>
		public void item_trampbuy(MsgItemTrampbuyRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			request.Write(jprotocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			_send ("item", "trampbuy", rawRequest, new ResponseCallback (callback_item_trampbuy));
		}

		/// <summary>
		/// Yields a MsgItemTrampbuyResponse on 200. If _success_callback is null when the reply
		/// arrives, even a 200 is reported to the fail callback as "other".
		/// </summary>
		public void callback_item_trampbuy(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.trampbuy";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemTrampbuyResponse res = new MsgItemTrampbuyResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends a MsgItemExpansionbuyRequest body as item/expansionbuy. The reply is routed to
		/// callback_item_expansionbuy.
		/// </summary>
		public void item_expansionbuy(MsgItemExpansionbuyRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			request.Write(jprotocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			_send ("item", "expansionbuy", rawRequest, new ResponseCallback (callback_item_expansionbuy));
		}

		/// <summary>
		/// Yields a MsgItemExpansionbuyResponse on 200 under tag item.expansionbuy. For other 2xx
		/// codes the server's msg_code and message are passed on instead.
		/// </summary>
		public void callback_item_expansionbuy(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.expansionbuy";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemExpansionbuyResponse res = new MsgItemExpansionbuyResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends item/expansionrefresh without a body. The action needs no request struct, so no
		/// Thrift serialization happens.
		/// </summary>
		public void item_expansionrefresh(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send ("item", "expansionrefresh", null, new ResponseCallback (callback_item_expansionrefresh));
		}

		/// <summary>
		/// Yields a MsgItemExpansionrefreshResponse on 200. The exception from a failed Read is
		/// passed to the fail callback together with the partly filled container.
		/// </summary>
		public void callback_item_expansionrefresh(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.expansionrefresh";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemExpansionrefreshResponse res = new MsgItemExpansionrefreshResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends a serialized MsgItemSwayitemRequest as item/swayitem.
		/// </summary>
		public void item_swayitem(MsgItemSwayitemRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			request.Write(jprotocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			_send ("item", "swayitem", rawRequest, new ResponseCallback (callback_item_swayitem));
		}

		/// <summary>
		/// Yields a MsgItemSwayitemResponse on 200 under tag item.swayitem. http_status_code and
		/// app_code hold the same value.
		/// </summary>
		public void callback_item_swayitem(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.swayitem";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemSwayitemResponse res = new MsgItemSwayitemResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends item/unityadlimit with a null body. Its reply is handled by
		/// callback_item_unityadlimit.
		/// </summary>
		public void item_unityadlimit(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send ("item", "unityadlimit", null, new ResponseCallback (callback_item_unityadlimit));
		}

		/// <summary>
		/// Yields a MsgItemUnityadlimitResponse on 200. Non-2xx replies are not parsed at all, so
		/// no msg_code or message reaches the fail callback from the body.
		/// </summary>
		public void callback_item_unityadlimit(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "item.unityadlimit";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgItemUnityadlimitResponse res = new MsgItemUnityadlimitResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Switches to the gem module. It uses the same serialization steps, with "gem" as module
		/// and "assign" as action.
		/// </summary>
		public void gem_assign(MsgGemAssignRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			request.Write(jprotocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			_send ("gem", "assign", rawRequest, new ResponseCallback (callback_gem_assign));
		}

		/// <summary>
		/// Yields a MsgGemAssignResponse on 200 under tag gem.assign, with the same status range
		/// and parse handling as the item callbacks.
		/// </summary>
		public void callback_gem_assign(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "gem.assign";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgGemAssignResponse res = new MsgGemAssignResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends a serialized MsgGemDisarmRequest as gem/disarm.
		/// </summary>
		public void gem_disarm(MsgGemDisarmRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			request.Write(jprotocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			_send ("gem", "disarm", rawRequest, new ResponseCallback (callback_gem_disarm));
		}

		/// <summary>
		/// Yields a MsgGemDisarmResponse on 200. A failed JSON parse in either 2xx branch ends in
		/// reason "parse".
		/// </summary>
		public void callback_gem_disarm(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "gem.disarm";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgGemDisarmResponse res = new MsgGemDisarmResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends a serialized MsgGemCombineRequest as gem/combine.
		/// </summary>
		public void gem_combine(MsgGemCombineRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			request.Write(jprotocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			_send ("gem", "combine", rawRequest, new ResponseCallback (callback_gem_combine));
		}

		/// <summary>
		/// Yields a MsgGemCombineResponse on 200 under tag gem.combine. Other 2xx statuses give a
		/// payload-less container to the success callback.
		/// </summary>
		public void callback_gem_combine(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "gem.combine";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgGemCombineResponse res = new MsgGemCombineResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends a serialized MsgGemDivideRequest as gem/divide.
		/// </summary>
		public void gem_divide(MsgGemDivideRequest request ,SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport(new MemoryStream(), new MemoryStream());
			TJSONProtocol jprotocol = new TJSONProtocol(transport);
			request.Write(jprotocol);
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader(transport.OutputStream, System.Text.Encoding.UTF8);
			string rawRequest = reader.ReadToEnd();

			_send ("gem", "divide", rawRequest, new ResponseCallback (callback_gem_divide));
		}

		/// <summary>
		/// Yields a MsgGemDivideResponse on 200 under tag gem.divide.
		/// </summary>
		public void callback_gem_divide(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "gem.divide";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgGemDivideResponse res = new MsgGemDivideResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
		/// <summary>
		/// Sends the land module's index action with no body. It still replaces the shared callback
		/// fields like every other request method here.
		/// </summary>
		public void land_index(SuccessCallback success_callback, FailCallback fail_callback)
		{
			_success_callback = success_callback;
			_fail_callback = fail_callback;

			_send ("land", "index", null, new ResponseCallback (callback_land_index));
		}

		/// <summary>
		/// Yields a MsgLandIndexResponse on 200 under tag land.index. Statuses outside 200–299 are
		/// reported as "other".
		/// </summary>
		public void callback_land_index(HttpResponse http_response)
		{
			int status = http_response.StatusCode;

			ResponseContainer response = new ResponseContainer ();
			response.http_status_code = status;
			response.time = 0;
			response.app_code = status;
			response.payload = null;
			response.tag = "land.index";
			
			if (status >199 && status < 300 && _success_callback != null)
			{
				if(status == 200){
					
					JsonData jdata = null;
					
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
						MsgLandIndexResponse res = new MsgLandIndexResponse ();
						res.Read(jdata, true);
						response.payload = res;
						
					} catch(Exception e){
						_call_fail_callback ("parse", http_response, response, e);
						return;
					}
					
				}else{
					
					JsonData jdata = null;
					try {
						jdata = JsonMapper.ToObject (http_response.getData ());
					} catch(Exception e){
						this._call_fail_callback("parse", http_response, response, e);
						return;
					}
					
					// As in the other callbacks, these two strings are the only body data kept for
					// a non-200 2xx reply.
					response.msg_code = (string) jdata[ "msg_code"];
					response.message = (string) jdata[ "message"];
					
					
					
				}
				
				_success_callback (response);
				
			}else{
				_call_fail_callback ("other", http_response, response, null);
				
			}
		}
		
		
		
	}
}
