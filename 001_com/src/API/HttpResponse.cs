/*
 * Reads the outcome and body of a finished BestHTTP request. StatusCode and getData fall back to 0
 * and null when no response arrived, and getError turns the request's final state into a message.
 */
using System;
using BestHTTP;

namespace API
{
	public class HttpResponse
	{
		public static string ERROR_MSG_FINISHED				= "Finished";
		public static string ERROR_MSG_CONNECTION_TIMED_OUT	= "ConnectionTimedOut";
		public static string ERROR_MSG_TIMED_OUT			= "TimedOut";
		public static string ERROR_MSG_REQUEST_ABORTED		= "RequestAborted";
		public static string ERROR_MSG_UNKNOWN				= "UnknownError";
		
		private HTTPRequest _bh_http_request;
		
		public HttpResponse(HTTPRequest __bh_http_request)
		{
			_bh_http_request = __bh_http_request;
		}

		public int StatusCode {
			get {
				if (_bh_http_request.Response != null) {
					return _bh_http_request.Response.StatusCode;
				}
				return 0;
			}
		}

		public string getError()
		{
			// Finished yields the server's status message, and Error yields the exception text
			// plus its stack trace on a new line. Aborted and the two timeout states yield fixed
			// constants, and any other state yields UnknownError.
			switch(_bh_http_request.State)
			{
			case HTTPRequestStates.Finished:
				return _bh_http_request.Response.Message;
			case HTTPRequestStates.Error:
				return _bh_http_request.Exception.Message + "\n" + _bh_http_request.Exception.StackTrace;
			case HTTPRequestStates.Aborted:
				return ERROR_MSG_REQUEST_ABORTED;
			case HTTPRequestStates.ConnectionTimedOut:
				return ERROR_MSG_CONNECTION_TIMED_OUT;
			case HTTPRequestStates.TimedOut:
				return ERROR_MSG_TIMED_OUT;
				
			default:
				return ERROR_MSG_UNKNOWN;
			}
		}

		public string getData()
		{
			if (_bh_http_request.Response != null) {
				return _bh_http_request.Response.DataAsText;
			} else {
				return null;
			}
		}
	}
}
