/*
 * Holds a connection timeout, 20 s unless changed, and hands it with a per-call response timeout
 * to an HttpRequest, which performs the send.
 */
namespace API
{
	public class HttpClient
	{
		private static int CONNECTION_TIMEOUT_IN_MILLISECS				= 20 * 1000;
		private static int TIMEOUT_IN_MILLISECS							= 60 * 1000;

		private int _connection_timeout_in_millisecs;

		public HttpClient()
		{
			_connection_timeout_in_millisecs = CONNECTION_TIMEOUT_IN_MILLISECS;
		}

		public int ConnectionTimeoutInMillisecs {
			set {
				_connection_timeout_in_millisecs = value;
			}
		}

		public void set_connection_timeout(int connection_timeout_in_millisecs) {
			_connection_timeout_in_millisecs = connection_timeout_in_millisecs;
		}

		public void send(HttpRequest http_request, int timeout_in_millisecs) {
			// Zero or negative means the 60 s default; for example send(req, 0) sends with 60000
			// ms.
			if (timeout_in_millisecs <= 0) {
				timeout_in_millisecs = TIMEOUT_IN_MILLISECS;
			}
			
			http_request.send(_connection_timeout_in_millisecs, timeout_in_millisecs);
		}
	}
}
