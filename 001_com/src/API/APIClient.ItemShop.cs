/*
 * Wraps the hero and item server calls of the API client. Each request method stores the caller's
 * success and fail callbacks in the shared _success_callback and _fail_callback fields, turns any
 * Thrift request message into a JSON string, and hands the endpoint group, action, body and
 * matching response handler to _send. Most callback_ methods turn the HttpResponse into a
 * ResponseContainer tagged "group.action", parse a typed payload on status 200, read msg_code and
 * message on other 2xx statuses, and route to the stored callbacks; two of them pass the response
 * to _empty_callback instead. Because the callback pair lives in fields, a reply is delivered to
 * whichever pair the most recent request call stored.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Assertions;
using LitJson;
using Thrift.Protocol;
using Thrift.Transport;
using System.IO;
using System.Text;

namespace API
{
	public partial class APIClient
	{
		#region derived_callbacks
		/// <summary>
		/// Handles the reply for hero masterreward and shows the routing the full callbacks here
		/// repeat. For status 200 the body becomes a MsgHeroMasterrewardResponse. For 201 to 299
		/// the body is read only for msg_code and message, and payload stays null. Any other
		/// status, or a 2xx when no success callback is stored, goes to the fail callback as
		/// "other" with no exception. Example: 204 passes the range test, fails the 200 test, and
		/// reaches _success_callback with payload null.
		/// </summary>
		public void callback_hero_masterreward( HttpResponse http_response ){

			// The HTTP status doubles as the application code: nothing is read from the body for
			// it, so app_code and http_status_code in this container hold the same value.
			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			// time is set to 0 in every container built in this file; no call duration is measured
			// here.
			container.time						= 0;
			container.app_code					= app_code;
			// payload starts null, so the non-200 success path and both failure paths hand out a
			// container with no typed body.
			container.payload					= null;
			// The tag names the call as group.action, so a shared success or fail handler can tell
			// which endpoint produced the container.
			container.tag						= "hero.masterreward";
			// Both bounds are exclusive: 199 and 300 fail the test, so the accepted range is 200
			// through 299. The null check sits in the same condition, so a 2xx reply with no
			// success callback stored falls through to the "other" failure branch instead of being
			// dropped.
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						// getData supplies the raw body text for LitJson; if that text is not
						// valid JSON, ToObject throws and the catch below reports it as a parse
						// failure.
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgHeroMasterrewardResponse payload
							= new MsgHeroMasterrewardResponse();				
						// Any exception Read raises while filling the payload is caught by the
						// same handler, so errors in filling the typed payload are reported like
						// JSON syntax errors.
						payload.Read( json, true );

						// The payload is attached only after Read returns, so a container handed
						// to the fail callback never carries a half-filled payload.
						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						// Reports category "parse" with the response, the container built so far
						// and the exception; the return keeps _success_callback from also firing
						// for the same reply.
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					// For a 2xx status other than 200 the body is read as a plain JSON object
					// holding an outcome code and text rather than a typed payload.
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						// The return here matters: without it the indexing below would run on a
						// null dictionary.
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					// The msg_code and message entries are cast to string and copied into the
					// container; the success callback then receives them with payload still null.
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				// Reached for status 200 with a parsed payload, or for 201 to 299 with msg_code
				// and message filled in; success handlers must check payload for null before using
				// it.
				_success_callback( container );
			}
			else
			{
				// Failure here carries a null exception, which tells a rejected status or a
				// missing success callback apart from the "parse" case. Example: status 404 or 500
				// lands here with container.app_code set to that status.
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_hero_masterreward */

		/// <summary>
		/// Sends hero villainpromote with a body that is the Thrift JSON encoding of the given
		/// message; every request method here that takes a message builds its body with these same
		/// steps.
		/// </summary>
		public void hero_villainpromote( MsgHeroVillainpromoteRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			// The callbacks are stored before _send is called, so they are in place whenever the
			// reply handler runs; a later request call replaces them.
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			// Two in-memory streams back the transport; only the output stream is written, and it
			// collects the serialized request.
			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			// Write emits the message through TJSONProtocol, producing Thrift's JSON wire format
			// rather than LitJson output. request must not be null, since Write is called on it
			// directly.
			request.Write( protocol );
			// Writing leaves the stream position at the end; without rewinding to 0, ReadToEnd
			// would return an empty string and an empty body would be sent.
			transport.OutputStream.Position		= 0;
			// The bytes are decoded as UTF-8, the encoding TJSONProtocol writes.
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			// The group and action strings choose the endpoint, and the handler passed here must
			// be the matching callback_ method so the reply is parsed into the right response
			// type.
			_send( "hero", "villainpromote", body, new ResponseCallback( callback_hero_villainpromote ), false );
		}/* hero_villainpromote */

		/// <summary>
		/// Same routing as callback_hero_masterreward, with MsgHeroVillainpromoteResponse as the
		/// typed payload and "hero.villainpromote" as the tag.
		/// </summary>
		public void callback_hero_villainpromote( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "hero.villainpromote";
			// Example: a 302 status reaches the fail callback as "other", because 302 is not below
			// 300.
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgHeroVillainpromoteResponse payload
							= new MsgHeroVillainpromoteResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_hero_villainpromote */

		/// <summary>
		/// Takes no request message, so the body passed to _send is null and no Thrift
		/// serialization runs.
		/// </summary>
		public void hero_scenelist( SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			_send( "hero", "scenelist", null, new ResponseCallback( callback_hero_scenelist ), false );
		}/* hero_scenelist */

		/// <summary>
		/// Parses a 200 reply into MsgHeroScenelistResponse; other 2xx statuses and failures follow
		/// the routing in callback_hero_masterreward.
		/// </summary>
		public void callback_hero_scenelist( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "hero.scenelist";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgHeroScenelistResponse payload
							= new MsgHeroScenelistResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					// The parse error path returns before the indexing below, so msg_code and
					// message are read only from a body LitJson accepted.
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_hero_scenelist */

		/// <summary>
		/// Requests the item shop listing with a null body; the reply is handled by
		/// callback_item_shop.
		/// </summary>
		public void item_shop( SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			_send( "item", "shop", null, new ResponseCallback( callback_item_shop ), false );
		}/* item_shop */

		/// <summary>
		/// Builds a container tagged "item.shop" and, on status 200, fills it with a
		/// MsgItemShopResponse.
		/// </summary>
		public void callback_item_shop( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.shop";
			// Example: a 200 reply with a valid body reaches the typed parse; a 201 reply skips
			// it; a 200 reply when success_callback was passed as null goes to the fail callback
			// as "other" even though the server answered with success.
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemShopResponse payload
							= new MsgItemShopResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_shop */

		/// <summary>
		/// Another call without a body; like the other request methods it returns void after
		/// calling _send, so results reach the caller only through the stored callbacks.
		/// </summary>
		public void item_recoverlist( SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			_send( "item", "recoverlist", null, new ResponseCallback( callback_item_recoverlist ), false );
		}/* item_recoverlist */

		/// <summary>
		/// Parses a 200 reply into MsgItemRecoverlistResponse under the tag "item.recoverlist".
		/// </summary>
		public void callback_item_recoverlist( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.recoverlist";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemRecoverlistResponse payload
							= new MsgItemRecoverlistResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_recoverlist */

		/// <summary>
		/// Serializes a MsgItemBuyRequest as the body of the item buy call.
		/// </summary>
		public void item_buy( MsgItemBuyRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			// This rewind must stay between Write and ReadToEnd; moving it after the read leaves
			// body empty.
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "buy", body, new ResponseCallback( callback_item_buy ), false );
		}/* item_buy */

		/// <summary>
		/// Delivers a MsgItemBuyResponse on 200; on another 2xx the caller gets msg_code and
		/// message instead, so handlers of this call must accept both shapes of success.
		/// </summary>
		public void callback_item_buy( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.buy";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemBuyResponse payload
							= new MsgItemBuyResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_buy */

		/// <summary>
		/// Serializes a MsgItemBuypackRequest and sends it as item buypack.
		/// </summary>
		public void item_buypack( MsgItemBuypackRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "buypack", body, new ResponseCallback( callback_item_buypack ), false );
		}/* item_buypack */

		/// <summary>
		/// Parses a 200 reply into MsgItemBuypackResponse under the tag "item.buypack".
		/// </summary>
		public void callback_item_buypack( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.buypack";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemBuypackResponse payload
							= new MsgItemBuypackResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_buypack */

		/// <summary>
		/// Sends item buyap with a null body; only the callbacks and the endpoint names are passed
		/// on.
		/// </summary>
		public void item_buyap( SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			_send( "item", "buyap", null, new ResponseCallback( callback_item_buyap ), false );
		}/* item_buyap */

		/// <summary>
		/// Parses a 200 reply into MsgItemBuyapResponse; a JSON syntax error in the body is
		/// reported as "parse" before any success callback runs.
		/// </summary>
		public void callback_item_buyap( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.buyap";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemBuyapResponse payload
							= new MsgItemBuyapResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_buyap */

		/// <summary>
		/// Sends item buymorale with a null body, replacing any callback pair stored by an earlier
		/// request.
		/// </summary>
		public void item_buymorale( SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			_send( "item", "buymorale", null, new ResponseCallback( callback_item_buymorale ), false );
		}/* item_buymorale */

		/// <summary>
		/// Parses a 200 reply into MsgItemBuymoraleResponse under the tag "item.buymorale".
		/// </summary>
		public void callback_item_buymorale( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.buymorale";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemBuymoraleResponse payload
							= new MsgItemBuymoraleResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_buymorale */

		/// <summary>
		/// Serializes a MsgItemUseRequest and sends it as item use.
		/// </summary>
		public void item_use( MsgItemUseRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "use", body, new ResponseCallback( callback_item_use ), false );
		}/* item_use */

		/// <summary>
		/// Parses a 200 reply into MsgItemUseResponse; status 299 still counts as success and
		/// yields msg_code and message with a null payload.
		/// </summary>
		public void callback_item_use( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.use";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemUseResponse payload
							= new MsgItemUseResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_use */

		/// <summary>
		/// Serializes a MsgItemUsetimereduceticketRequest and sends it as item usetimereduceticket.
		/// </summary>
		public void item_usetimereduceticket( MsgItemUsetimereduceticketRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "usetimereduceticket", body, new ResponseCallback( callback_item_usetimereduceticket ), false );
		}/* item_usetimereduceticket */

		/// <summary>
		/// Parses a 200 reply into MsgItemUsetimereduceticketResponse under the tag
		/// "item.usetimereduceticket".
		/// </summary>
		public void callback_item_usetimereduceticket( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.usetimereduceticket";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemUsetimereduceticketResponse payload
							= new MsgItemUsetimereduceticketResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_usetimereduceticket */

		/// <summary>
		/// Serializes a MsgItemHeroboxinfoRequest and sends it as item heroboxinfo.
		/// </summary>
		public void item_heroboxinfo( MsgItemHeroboxinfoRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "heroboxinfo", body, new ResponseCallback( callback_item_heroboxinfo ), false );
		}/* item_heroboxinfo */

		/// <summary>
		/// Parses a 200 reply into MsgItemHeroboxinfoResponse; statuses 200 to 299 reach the
		/// success callback, all others the fail callback.
		/// </summary>
		public void callback_item_heroboxinfo( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.heroboxinfo";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemHeroboxinfoResponse payload
							= new MsgItemHeroboxinfoResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_heroboxinfo */

		/// <summary>
		/// Serializes a MsgItemHeroboxselectRequest and sends it as item heroboxselect.
		/// </summary>
		public void item_heroboxselect( MsgItemHeroboxselectRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "heroboxselect", body, new ResponseCallback( callback_item_heroboxselect ), false );
		}/* item_heroboxselect */

		/// <summary>
		/// Parses a 200 reply into MsgItemHeroboxselectResponse under the tag "item.heroboxselect".
		/// </summary>
		public void callback_item_heroboxselect( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.heroboxselect";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemHeroboxselectResponse payload
							= new MsgItemHeroboxselectResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_heroboxselect */

		/// <summary>
		/// Serializes a MsgItemInventoryRequest and sends it as item inventory; unlike the shop and
		/// recoverlist calls, this one carries a request body.
		/// </summary>
		public void item_inventory( MsgItemInventoryRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "inventory", body, new ResponseCallback( callback_item_inventory ), false );
		}/* item_inventory */

		/// <summary>
		/// Parses a 200 reply into MsgItemInventoryResponse under the tag "item.inventory".
		/// </summary>
		public void callback_item_inventory( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.inventory";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemInventoryResponse payload
							= new MsgItemInventoryResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_inventory */

		/// <summary>
		/// Serializes a MsgItemBuytacticRequest and sends it as item buytactic.
		/// </summary>
		public void item_buytactic( MsgItemBuytacticRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "buytactic", body, new ResponseCallback( callback_item_buytactic ), false );
		}/* item_buytactic */

		/// <summary>
		/// Parses a 200 reply into MsgItemBuytacticResponse; failures pass the same container, with
		/// payload null, to the fail callback.
		/// </summary>
		public void callback_item_buytactic( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.buytactic";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemBuytacticResponse payload
							= new MsgItemBuytacticResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_buytactic */

		/// <summary>
		/// Serializes a MsgItemEquiptacticRequest and sends it as item equiptactic; the reply goes
		/// to a handler that builds no typed payload.
		/// </summary>
		public void item_equiptactic( MsgItemEquiptacticRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "equiptactic", body, new ResponseCallback( callback_item_equiptactic ), false );
		}/* item_equiptactic */

		/// <summary>
		/// Unlike the full handlers here, this one passes the response and the tag
		/// "item.equiptactic" to _empty_callback, so no response class is parsed for this call.
		/// </summary>
		public void callback_item_equiptactic( HttpResponse http_response ){
			_empty_callback( http_response, "item.equiptactic" );
		}/* callback_item_equiptactic */

		/// <summary>
		/// Serializes a MsgItemBuyruneRequest and sends it as item buyrune.
		/// </summary>
		public void item_buyrune( MsgItemBuyruneRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "buyrune", body, new ResponseCallback( callback_item_buyrune ), false );
		}/* item_buyrune */

		/// <summary>
		/// Parses a 200 reply into MsgItemBuyruneResponse under the tag "item.buyrune".
		/// </summary>
		public void callback_item_buyrune( HttpResponse http_response ){

			int		app_code	= http_response.StatusCode;

			ResponseContainer container;
			container							= new ResponseContainer();
			container.http_status_code			= app_code;
			container.time						= 0;
			container.app_code					= app_code;
			container.payload					= null;
			container.tag						= "item.buyrune";
			if( ( app_code > 199 ) && ( app_code < 300 ) &&
				( _success_callback != null ) )
			{
				if( app_code == 200 )
				{
					JsonData json				= null;
					try
					{
						json					= JsonMapper.ToObject( http_response.getData() );					
						MsgItemBuyruneResponse payload
							= new MsgItemBuyruneResponse();				
						payload.Read( json, true );

						container.payload		= payload;
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
				}
				else
				{
					JsonData dictionary			= null;
					try
					{
						dictionary				= JsonMapper.ToObject( http_response.getData() );
					}
					catch( System.Exception ex )
					{
						_call_fail_callback( "parse", http_response, container, ex);
						return;
					}
					container.msg_code			= (string)( dictionary[ "msg_code" ] );
					container.message			= (string)( dictionary[ "message" ] );
				}
				_success_callback( container );
			}
			else
			{
				_call_fail_callback( "other", http_response, container, null );
			}
		}/* callback_item_buyrune */

		/// <summary>
		/// Serializes a MsgItemCheckbuyRequest and sends it as item checkbuy; its reply is handled
		/// without a typed response class.
		/// </summary>
		public void item_checkbuy( MsgItemCheckbuyRequest request, SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			TStreamTransport transport			= new TStreamTransport( new MemoryStream(), new MemoryStream() );
			TJSONProtocol protocol				= new TJSONProtocol( transport );
			request.Write( protocol );
			transport.OutputStream.Position		= 0;
			StreamReader reader					= new StreamReader( transport.OutputStream, Encoding.UTF8 );
			string body							= reader.ReadToEnd();

			_send( "item", "checkbuy", body, new ResponseCallback( callback_item_checkbuy ), false );
		}/* item_checkbuy */

		/// <summary>
		/// Passes the response and the tag "item.checkbuy" to _empty_callback, like
		/// callback_item_equiptactic.
		/// </summary>
		public void callback_item_checkbuy( HttpResponse http_response ){
			_empty_callback( http_response, "item.checkbuy" );
		}/* callback_item_checkbuy */

		/// <summary>
		/// Sends item delivery with a null body and routes the reply to callback_item_delivery.
		/// </summary>
		public void item_delivery( SuccessCallback success_callback, FailCallback fail_callback ){
			_success_callback					= success_callback;
			_fail_callback						= fail_callback;

			_send( "item", "delivery", null, new ResponseCallback( callback_item_delivery ), false );
		}/* item_delivery */

		#endregion
	}
}
