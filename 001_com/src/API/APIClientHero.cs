/*
 * Sends hero requests through the shared _send method and turns each HTTP reply into a
 * ResponseContainer for the caller's callbacks. A request method stores the caller's success and
 * fail callbacks in instance fields. It then sends either no body or its Thrift request object
 * written as JSON text, naming a matching callback_hero_* handler. Each handler reads the
 * callbacks back from those same fields, so a second request sent before the first reply arrives
 * replaces the callbacks that reply will reach. Handlers deliver 2xx replies to the success
 * callback and send parse errors and all other cases to _call_fail_callback.
 */
using System;
using System.IO;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;

namespace API
{
	public partial class APIClient
	{
		/// <summary>
		/// Turns a hero.select reply into a ResponseContainer. A 200 body becomes a
		/// MsgHeroSelectResponse payload, any other 2xx body only fills msg_code and message, and
		/// everything else goes to the fail path.
		/// </summary>
		public void callback_hero_select(HttpResponse http_response)
		{
			// The status code picks the branch. A 200 parses a payload, 201 to 299 read only the
			// message fields, and any other value fails with reason "other".
			int http_status_code = http_response.StatusCode;

			// The container is filled before any branch, so the fail callback also receives the
			// status code and tag, even when parsing never starts.
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			// No time value is read from the reply, so time stays 0 on every path.
			container.time = (int)0;
			// app_code copies the HTTP status, so a 200 reply carries app_code 200. Nothing in
			// this handler sets it from the body.
			container.app_code = container.http_status_code;
			container.payload = null;
			// The tag names the module and action, so one shared success or fail callback can tell
			// which request a reply belongs to.
			container.tag = "hero.select";
			
			// The test 199 < code < 300 accepts 200 through 299. Because of the null check, a
			// client with no success callback stored sends even a 200 reply to the "other" fail
			// path below, unparsed.
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				// Only exactly 200 carries a typed payload. A 204, for example, falls to the else
				// branch, and its body is still parsed as JSON.
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						// getData supplies the raw body, and LitJson builds a JsonData tree from
						// it. An invalid body throws here and is caught below.
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroSelectResponse payload = new MsgHeroSelectResponse();
						// Read fills the payload from the JSON tree, and every handler here passes
						// true as the second argument. An exception thrown inside Read is caught
						// by the same catch as a JSON syntax error.
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    // On a parse failure the container still has payload null, and the caught
					    // exception is passed on with reason "parse". Returning here keeps the
					    // success callback from also firing.
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						// Non-200 success replies are also parsed as JSON, so a body that is not
						// valid JSON ends in the "parse" fail path.
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					// msg_code and message are cast to strings from the top level of the object.
					// Payload stays null for these replies.
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				// Reached only with a 2xx status and a stored success callback, after either the
				// payload or the message fields were filled.
				this._success_callback(container);
				return;
			}	

			// Covers status codes below 200 or above 299, and any status when no success callback
			// is stored. No exception exists on this path, so null is passed.
			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles hero.pickpack replies, the response callback named by hero_pickpack. A 200 body
		/// is read into MsgHeroPickpackResponse, and otherwise the flow matches the hero.select
		/// handler.
		/// </summary>
		public void callback_hero_pickpack(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.pickpack";
			
			// A 500 reply, for example, fails this test and reaches the "other" fail call with
			// payload null and app_code 500.
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroPickpackResponse payload = new MsgHeroPickpackResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_search. On 200 the body is read into MsgHeroSearchResponse.
		/// </summary>
		public void callback_hero_search(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.search";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroSearchResponse payload = new MsgHeroSearchResponse();
						// If Read throws, this assignment never runs, so the fail callback sees
						// payload null rather than a partly filled object.
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_traininfo. On 200 the payload type is MsgHeroTraininfoResponse.
		/// </summary>
		public void callback_hero_traininfo(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.traininfo";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroTraininfoResponse payload = new MsgHeroTraininfoResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						// For a 202 reply this parse runs, msg_code and message are filled, and
						// success is then reported with no payload.
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_train, reading a 200 body into MsgHeroTrainResponse.
		/// </summary>
		public void callback_hero_train(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.train";
			
			// A 299 reply still counts as success here, while a 300 reply goes to the fail path.
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroTrainResponse payload = new MsgHeroTrainResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_sellinfo, reading a 200 body into MsgHeroSellinfoResponse.
		/// </summary>
		public void callback_hero_sellinfo(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			// A new container per reply keeps fields from earlier replies out of this one.
			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.sellinfo";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroSellinfoResponse payload = new MsgHeroSellinfoResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_sell, reading a 200 body into MsgHeroSellResponse.
		/// </summary>
		public void callback_hero_sell(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.sell";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroSellResponse payload = new MsgHeroSellResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				// The success callback receives the container itself. It has to check payload for
				// null, because non-200 success replies carry none.
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_protect, reading a 200 body into MsgHeroProtectResponse.
		/// </summary>
		public void callback_hero_protect(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.protect";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroProtectResponse payload = new MsgHeroProtectResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to the bodyless hero_defendinfo request, reading a 200 body into
		/// MsgHeroDefendinfoResponse.
		/// </summary>
		public void callback_hero_defendinfo(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.defendinfo";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroDefendinfoResponse payload = new MsgHeroDefendinfoResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Hands hero.defend replies to _empty_callback with just the response and the tag. No
		/// payload type is parsed in this file for this action.
		/// </summary>
		public void callback_hero_defend(HttpResponse http_response)
		{
			this._empty_callback(http_response, "hero.defend");
			return;
		}


		/// <summary>
		/// Handles replies to hero_rename, reading a 200 body into MsgHeroRenameResponse.
		/// </summary>
		public void callback_hero_rename(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.rename";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroRenameResponse payload = new MsgHeroRenameResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					// These two fields are the only data a 201 to 299 rename reply passes to the
					// success callback.
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_trait, reading a 200 body into MsgHeroTraitResponse.
		/// </summary>
		public void callback_hero_trait(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.trait";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroTraitResponse payload = new MsgHeroTraitResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_resetoption, reading a 200 body into MsgHeroResetoptionResponse.
		/// </summary>
		public void callback_hero_resetoption(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.resetoption";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroResetoptionResponse payload = new MsgHeroResetoptionResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Like the hero.defend handler, passes hero.dismiss replies to _empty_callback with only
		/// the response and its tag.
		/// </summary>
		public void callback_hero_dismiss(HttpResponse http_response)
		{
			this._empty_callback(http_response, "hero.dismiss");
			return;
		}


		/// <summary>
		/// Handles replies to hero_traitpoint, reading a 200 body into MsgHeroTraitpointResponse.
		/// </summary>
		public void callback_hero_traitpoint(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.traitpoint";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroTraitpointResponse payload = new MsgHeroTraitpointResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_newoption, reading a 200 body into MsgHeroNewoptionResponse.
		/// </summary>
		public void callback_hero_newoption(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.newoption";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroNewoptionResponse payload = new MsgHeroNewoptionResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_recoverinfo, reading a 200 body into MsgHeroRecoverinfoResponse.
		/// </summary>
		public void callback_hero_recoverinfo(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.recoverinfo";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroRecoverinfoResponse payload = new MsgHeroRecoverinfoResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Handles replies to hero_recover, reading a 200 body into MsgHeroRecoverResponse.
		/// </summary>
		public void callback_hero_recover(HttpResponse http_response)
		{
			int http_status_code = http_response.StatusCode;

			ResponseContainer container = new ResponseContainer ();
			container.http_status_code = http_status_code;
			container.time = (int)0;
			container.app_code = container.http_status_code;
			container.payload = null;
			container.tag = "hero.recover";
			
			if (http_status_code > 199 && http_status_code < 300 && this._success_callback != null)
			{
				if(http_status_code == 200)
				{
					LitJson.JsonData root = null;
					try {
						root = LitJson.JsonMapper.ToObject(http_response.getData());
						MsgHeroRecoverResponse payload = new MsgHeroRecoverResponse();
						payload.Read(root, true);
						container.payload = payload;
					}catch(Exception e) {
					    this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				}
				else
				{
					LitJson.JsonData json = null;
					try {
						json = LitJson.JsonMapper.ToObject(http_response.getData());
					}catch(Exception e) {
						this._call_fail_callback("parse", http_response, container, e);
						return;
					}
				
					container.msg_code = (string)json["msg_code"];
					container.message = (string)json["message"];
				}
				this._success_callback(container);
				return;
			}	

			this._call_fail_callback("other", http_response, container, null);
		}


		/// <summary>
		/// Sends the bodyless hero.pickpack request. The callbacks stored here are the ones
		/// callback_hero_pickpack reads when the reply arrives.
		/// </summary>
		public void hero_pickpack(SuccessCallback success_callback, FailCallback fail_callback)
		{
			// These are stored in shared fields rather than passed along, so a later request on
			// this client replaces them for any reply still pending.
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			// A null body is passed because this action takes no request object. Every call in
			// this file passes false as the final argument.
			this._send("hero", "pickpack", null, new ResponseCallback(this.callback_hero_pickpack), false);
		}


		/// <summary>
		/// Sends hero.search with the given request serialized as Thrift JSON text in the body.
		/// </summary>
		public void hero_search(MsgHeroSearchRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			// The transport wraps two new memory streams, and only the output stream receives what
			// the protocol writes.
			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			// Write encodes the request in Thrift's JSON form into the output stream, leaving the
			// stream position at its end.
			request.Write (proto);
			// Rewinding is required. Without it the reader would start at the end of the stream,
			// and ReadToEnd would return an empty string.
			ms.OutputStream.Position = 0;
			// UTF-8 decoding turns the written bytes back into text for the request body.
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			// The action name and callback_hero_search are paired here. Changing one without the
			// other sends replies to a handler with the wrong tag and payload type.
			this._send("hero", "search", body, new ResponseCallback(this.callback_hero_search), false);
		}


		/// <summary>
		/// Sends hero.traininfo with its request serialized as Thrift JSON, by the same steps as
		/// hero_search.
		/// </summary>
		public void hero_traininfo(MsgHeroTraininfoRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "traininfo", body, new ResponseCallback(this.callback_hero_traininfo), false);
		}


		/// <summary>
		/// Sends hero.train with its request serialized as Thrift JSON. The reply goes to
		/// callback_hero_train.
		/// </summary>
		public void hero_train(MsgHeroTrainRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "train", body, new ResponseCallback(this.callback_hero_train), false);
		}


		/// <summary>
		/// Sends hero.sellinfo with no body. The reply goes to callback_hero_sellinfo.
		/// </summary>
		public void hero_sellinfo(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			this._send("hero", "sellinfo", null, new ResponseCallback(this.callback_hero_sellinfo), false);
		}


		/// <summary>
		/// Sends hero.sell with its request serialized as Thrift JSON. The reply goes to
		/// callback_hero_sell.
		/// </summary>
		public void hero_sell(MsgHeroSellRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "sell", body, new ResponseCallback(this.callback_hero_sell), false);
		}


		/// <summary>
		/// Sends hero.protect with its request serialized as Thrift JSON. The reply goes to
		/// callback_hero_protect.
		/// </summary>
		public void hero_protect(MsgHeroProtectRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "protect", body, new ResponseCallback(this.callback_hero_protect), false);
		}


		/// <summary>
		/// Sends hero.defendinfo with no body. The reply goes to callback_hero_defendinfo.
		/// </summary>
		public void hero_defendinfo(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			this._send("hero", "defendinfo", null, new ResponseCallback(this.callback_hero_defendinfo), false);
		}


		/// <summary>
		/// Sends hero.defend with a serialized request. Its reply is handled by
		/// callback_hero_defend, which hands off to _empty_callback instead of parsing a payload
		/// here.
		/// </summary>
		public void hero_defend(MsgHeroDefendRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "defend", body, new ResponseCallback(this.callback_hero_defend), false);
		}


		/// <summary>
		/// Sends hero.rename with its request serialized as Thrift JSON. The reply goes to
		/// callback_hero_rename.
		/// </summary>
		public void hero_rename(MsgHeroRenameRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "rename", body, new ResponseCallback(this.callback_hero_rename), false);
		}


		/// <summary>
		/// Sends hero.trait with its request serialized as Thrift JSON. The reply goes to
		/// callback_hero_trait.
		/// </summary>
		public void hero_trait(MsgHeroTraitRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "trait", body, new ResponseCallback(this.callback_hero_trait), false);
		}


		/// <summary>
		/// Sends hero.resetoption with its request serialized as Thrift JSON. The reply goes to
		/// callback_hero_resetoption.
		/// </summary>
		public void hero_resetoption(MsgHeroResetoptionRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "resetoption", body, new ResponseCallback(this.callback_hero_resetoption), false);
		}


		/// <summary>
		/// Sends hero.dismiss with no body. The reply goes through callback_hero_dismiss to
		/// _empty_callback.
		/// </summary>
		public void hero_dismiss(SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			this._send("hero", "dismiss", null, new ResponseCallback(this.callback_hero_dismiss), false);
		}


		/// <summary>
		/// Sends hero.traitpoint with its request serialized as Thrift JSON. The reply goes to
		/// callback_hero_traitpoint.
		/// </summary>
		public void hero_traitpoint(MsgHeroTraitpointRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "traitpoint", body, new ResponseCallback(this.callback_hero_traitpoint), false);
		}


		/// <summary>
		/// Sends hero.newoption with its request serialized as Thrift JSON. The reply goes to
		/// callback_hero_newoption.
		/// </summary>
		public void hero_newoption(MsgHeroNewoptionRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "newoption", body, new ResponseCallback(this.callback_hero_newoption), false);
		}


		/// <summary>
		/// Sends hero.recoverinfo. Unlike the other info actions defendinfo and sellinfo, it
		/// carries a serialized request object in the body.
		/// </summary>
		public void hero_recoverinfo(MsgHeroRecoverinfoRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			String body = sr.ReadToEnd();
			this._send("hero", "recoverinfo", body, new ResponseCallback(this.callback_hero_recoverinfo), false);
		}


		/// <summary>
		/// Sends hero.recover with its request serialized as Thrift JSON. The reply goes to
		/// callback_hero_recover.
		/// </summary>
		public void hero_recover(MsgHeroRecoverRequest request, SuccessCallback success_callback, FailCallback fail_callback)
		{
			this._success_callback = success_callback;
			this._fail_callback = fail_callback;

			var ms = new TStreamTransport(new System.IO.MemoryStream(),new System.IO.MemoryStream());
			var proto = new TJSONProtocol(ms);

			request.Write (proto);
			ms.OutputStream.Position = 0;
			StreamReader sr = new StreamReader(ms.OutputStream, System.Text.Encoding.UTF8);

			// The whole serialized request is read into one string, since _send takes the body as
			// text.
			String body = sr.ReadToEnd();
			this._send("hero", "recover", body, new ResponseCallback(this.callback_hero_recover), false);
		}


	}
}
