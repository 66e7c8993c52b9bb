/*
 * Client calls for the "land" group of server actions: each request method serializes a Thrift
 * request object to JSON text with TJSONProtocol and hands it to _send. It passes the module name
 * "land", the action name and its matching callback_land_ handler. The handler builds a
 * ResponseContainer tagged "land.<action>" from the HTTP reply and passes it to either the success
 * or the fail callback. Both callbacks are kept in the class fields _success_callback and
 * _fail_callback, which every request method overwrites. So a handler always reports to whatever
 * callbacks were stored most recently, and a request method must run before its handler can report
 * anywhere.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;
using BestHTTP;
using LitJson;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;
using System.IO;
using System.Text;

namespace API {
	public partial class APIClient {

		/// <summary>
		/// Sends a land/index2 request and returns nothing. The result reaches the caller only
		/// through the two callbacks stored here, once callback_land_index2 handles the reply.
		/// </summary>
		public void land_index2( MsgLandIndex2Request request, SuccessCallback success_callback, FailCallback fail_callback ) {
			// These are fields shared by every request method in this class, not values tied to
			// this request. Calling another land_ method before this reply is handled replaces
			// them, and this reply then goes to the newer callbacks.
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			// Only the output stream is used, as the buffer the protocol writes the serialized
			// request into; the input stream is never read here.
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			// TJSONProtocol gives Thrift's JSON encoding, so the request body is text rather than
			// binary Thrift.
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			// Writing leaves the stream positioned at its end. Without rewinding to 0, ReadToEnd
			// would return an empty string and an empty body would be sent.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			// data now holds the whole serialized request, decoded as UTF-8.
			string data = reader.ReadToEnd();
						
			// The first two arguments pick the module and action. The handler passed here is what
			// later receives the HttpResponse, and the final false is interpreted inside _send.
			_send( "land", "index2", data, callback_land_index2, false);
		}
		/// <summary>
		/// Converts the reply into exactly one success or fail call. A 2xx reply with a success
		/// callback set goes to success, a parse error goes to fail as "parse", and any other
		/// outcome goes to fail as "other".
		/// </summary>
		public void callback_land_index2( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			// The container is filled before branching so that the fail path also receives the
			// status code and tag.
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			// time is fixed at 0, and app_code just copies the HTTP status, so a 200 reply yields
			// app_code 200.
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			// The tag "module.action" lets one shared callback tell which call produced the
			// container.
			res.tag = "land.index2";
			// Accepts 200 through 299 only. If _success_callback is null, even a 200 reply falls
			// to the else branch and is reported as an "other" failure; 404 or 500 replies always
			// take that branch.
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				// Only 200 is decoded into a typed response. Other 2xx codes such as 201 or 204
				// take the else branch, which reads msg_code and message and leaves payload null.
				if ( status_code == 200 ) {
					try {
						// A body that is not valid JSON makes ToObject throw, and the catch below
						// reports it as "parse".
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandIndex2Response result = new MsgLandIndex2Response();
						
						// An exception from Read is caught as well; payload is assigned only after
						// Read returns, so it stays null on failure.
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						// The return stops the success callback from also firing after a failure
						// has been reported.
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					// These casts sit outside the try, so any exception they raise leaves this
					// method instead of reaching _call_fail_callback.
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				// Reached either for a 200 reply with a typed payload, or for another 2xx reply
				// carrying only msg_code and message.
				_success_callback(res);
			} else {
				// No exception exists on this path, so null is passed; res still carries the
				// status code and tag.
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Same serialize-and-send sequence as land_index2, aimed at the "setparty" action and
		/// handled by callback_land_setparty.
		/// </summary>
		public void land_setparty( MsgLandSetpartyRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			// Overwrites the shared callback fields, so a still-pending reply from an earlier
			// land_ call will also report to these callbacks.
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			// Rewind is required before reading back the serialized request, for the same reason
			// as in land_index2.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "setparty", data, callback_land_setparty, false);
		}
		/// <summary>
		/// Handles the setparty reply with the same routing as callback_land_index2; only the tag
		/// and the response type differ.
		/// </summary>
		public void callback_land_setparty( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.setparty";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandSetpartyResponse result = new MsgLandSetpartyResponse();
						
						// Fills a MsgLandSetpartyResponse; a throw here is reported as "parse" and
						// success is not called.
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "area" action; the reply is routed by callback_land_area.
		/// </summary>
		public void land_area( MsgLandAreaRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "area", data, callback_land_area, false);
		}
		/// <summary>
		/// For a 200 reply, payload becomes a MsgLandAreaResponse; a 204 reply gives payload null
		/// plus msg_code and message.
		/// </summary>
		public void callback_land_area( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.area";
			// With no success callback stored, this reply is reported through _fail_callback as
			// "other", whatever its status.
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandAreaResponse result = new MsgLandAreaResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "areaclearreward" action with the same JSON serialization;
		/// callback_land_areaclearreward handles the reply.
		/// </summary>
		public void land_areaclearreward( MsgLandAreaclearrewardRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "areaclearreward", data, callback_land_areaclearreward, false);
		}
		/// <summary>
		/// Tags the container "land.areaclearreward" and routes it with the same status rules as
		/// the other handlers.
		/// </summary>
		public void callback_land_areaclearreward( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.areaclearreward";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandAreaclearrewardResponse result = new MsgLandAreaclearrewardResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					// Both values come from the error-style body; payload stays null on this
					// branch.
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "fieldproceed" action; callback_land_fieldproceed handles the reply.
		/// </summary>
		public void land_fieldproceed( MsgLandFieldproceedRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "fieldproceed", data, callback_land_fieldproceed, false);
		}
		/// <summary>
		/// A 200 reply yields a MsgLandFieldproceedResponse payload; a non-JSON body ends in a
		/// "parse" failure.
		/// </summary>
		public void callback_land_fieldproceed( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.fieldproceed";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandFieldproceedResponse result = new MsgLandFieldproceedResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "fieldsweep" action and replaces the shared callbacks like every other request
		/// method here.
		/// </summary>
		public void land_fieldsweep( MsgLandFieldsweepRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "fieldsweep", data, callback_land_fieldsweep, false);
		}
		/// <summary>
		/// Same routing as the other handlers, tagged "land.fieldsweep".
		/// </summary>
		public void callback_land_fieldsweep( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.fieldsweep";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandFieldsweepResponse result = new MsgLandFieldsweepResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "refresh" action; callback_land_refresh handles the reply.
		/// </summary>
		public void land_refresh( MsgLandRefreshRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "refresh", data, callback_land_refresh, false);
		}
		/// <summary>
		/// The tag is "land.refresh"; a status such as 500 goes to the fail callback as "other"
		/// with app_code 500.
		/// </summary>
		public void callback_land_refresh( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.refresh";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandRefreshResponse result = new MsgLandRefreshResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "spawns" action; callback_land_spawns handles the reply.
		/// </summary>
		public void land_spawns( MsgLandSpawnsRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "spawns", data, callback_land_spawns, false);
		}
		/// <summary>
		/// For 200, payload is a MsgLandSpawnsResponse; exactly one of the two stored callbacks is
		/// invoked unless the msg_code or message cast throws.
		/// </summary>
		public void callback_land_spawns( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.spawns";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandSpawnsResponse result = new MsgLandSpawnsResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "pioneer" action; the reply is routed by callback_land_pioneer.
		/// </summary>
		public void land_pioneer( MsgLandPioneerRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "pioneer", data, callback_land_pioneer, false);
		}
		/// <summary>
		/// Same status routing as the other handlers, tagged "land.pioneer".
		/// </summary>
		public void callback_land_pioneer( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.pioneer";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandPioneerResponse result = new MsgLandPioneerResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "boss" action; callback_land_boss handles the reply.
		/// </summary>
		public void land_boss( MsgLandBossRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "boss", data, callback_land_boss, false);
		}
		/// <summary>
		/// Tags the container "land.boss"; a 200 reply becomes a MsgLandBossResponse payload.
		/// </summary>
		public void callback_land_boss( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.boss";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandBossResponse result = new MsgLandBossResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "bossdone" action; callback_land_bossdone handles the reply.
		/// </summary>
		public void land_bossdone( MsgLandBossdoneRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "bossdone", data, callback_land_bossdone, false);
		}
		/// <summary>
		/// Same routing, tagged "land.bossdone"; a parse failure returns before the success
		/// callback runs.
		/// </summary>
		public void callback_land_bossdone( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.bossdone";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandBossdoneResponse result = new MsgLandBossdoneResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "invader" action; callback_land_invader handles the reply.
		/// </summary>
		public void land_invader( MsgLandInvaderRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "invader", data, callback_land_invader, false);
		}
		/// <summary>
		/// For 200, payload is a MsgLandInvaderResponse; other 2xx codes carry only msg_code and
		/// message.
		/// </summary>
		public void callback_land_invader( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.invader";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandInvaderResponse result = new MsgLandInvaderResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "invaderdone" action; callback_land_invaderdone handles the reply.
		/// </summary>
		public void land_invaderdone( MsgLandInvaderdoneRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "invaderdone", data, callback_land_invaderdone, false);
		}
		/// <summary>
		/// Same routing, tagged "land.invaderdone".
		/// </summary>
		public void callback_land_invaderdone( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.invaderdone";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandInvaderdoneResponse result = new MsgLandInvaderdoneResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "battleinfo" action; callback_land_battleinfo handles the reply.
		/// </summary>
		public void land_battleinfo( MsgLandBattleinfoRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "battleinfo", data, callback_land_battleinfo, false);
		}
		/// <summary>
		/// A 200 reply yields a MsgLandBattleinfoResponse; a reply with status 199 or 300 is
		/// outside the accepted range and goes to fail as "other".
		/// </summary>
		public void callback_land_battleinfo( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.battleinfo";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandBattleinfoResponse result = new MsgLandBattleinfoResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "battletarget" action; callback_land_battletarget handles the reply.
		/// </summary>
		public void land_battletarget( MsgLandBattletargetRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			_send( "land", "battletarget", data, callback_land_battletarget, false);
		}
		/// <summary>
		/// Same routing, tagged "land.battletarget".
		/// </summary>
		public void callback_land_battletarget( HttpResponse http_response ) {
			int status_code = http_response.StatusCode;
			ResponseContainer res = new ResponseContainer ();
			res.http_status_code = status_code;
			res.time = 0;
			res.app_code = status_code;
			res.payload = null;
			res.tag = "land.battletarget";
			if ( status_code > 199 && status_code < 300 && _success_callback != null) {
				if ( status_code == 200 ) {
					try {
						JsonData json = JsonMapper.ToObject( http_response.getData() );
						MsgLandBattletargetResponse result = new MsgLandBattletargetResponse();
						
						result.Read( json, true );
						res.payload = result;
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
				} else {
					JsonData json = null;
					try {
						json = JsonMapper.ToObject( http_response.getData() );
					} catch ( Exception e ) {
						_call_fail_callback( "parse", http_response, res, e );
						return;
					}
					res.msg_code = (string)json["msg_code"];
					res.message = (string)json["message"];
				}
				_success_callback(res);
			} else {
				_call_fail_callback( "other", http_response, res, null );
			}
		}
		/// <summary>
		/// Sends the "trampshop" action with the same serialization steps and stores the callbacks
		/// in the shared fields.
		/// </summary>
		public void land_trampshop( MsgLandTrampshopRequest request, SuccessCallback success_callback, FailCallback fail_callback ) {
			_success_callback = success_callback;
			_fail_callback = fail_callback;
			
			TStreamTransport transport = new TStreamTransport( new MemoryStream (), new MemoryStream () );
			TJSONProtocol oprot = new TJSONProtocol (transport);
			request.Write( oprot );
			// Rewinds the output stream so the whole serialized request is read back.
			transport.OutputStream.Position = 0;
			StreamReader reader = new StreamReader ( transport.OutputStream , Encoding.UTF8);
			string data = reader.ReadToEnd();
						
			// callback_land_trampshop is the handler _send is given for this reply.
			_send( "land", "trampshop", data, callback_land_trampshop, false);
		}
	}
}
