/*
 * Wraps a BestHTTP POST: the constructor builds the request at once from the URL and form fields,
 * set_retry adds a header to that same request, and send applies both timeouts and starts it. On
 * completion the callback receives an HttpResponse that reads the same underlying request.
 */
using System;
using System.Collections.Generic;
using BestHTTP;

namespace API
{
	public class HttpRequest
	{
		private HTTPRequest _bh_http_request;
		
		private string _url;
		private Dictionary<string, string> _request_data;

		private ResponseCallback _response_callback;

		public HttpRequest(string url, Dictionary<string, string> request_data, ResponseCallback response_callback) 
		{
			_url = url;
			_request_data = request_data;
			_response_callback = response_callback;

			_init_bh_http_request();
		}

		private void _init_bh_http_request() {
			// The completion lambda ignores its arguments, and FinishWebRequest reads results from
			// the stored request instead.
			_bh_http_request = new HTTPRequest(new Uri(_url), HTTPMethods.Post, (req, res) => FinishWebRequest());

			_bh_http_request.SetHeader("Accep-Encoding", "gzip");

			foreach (KeyValuePair<string, string> data in _request_data) {
				_bh_http_request.AddField(data.Key, data.Value);
			}
		}
		
		public void FinishWebRequest()
		{
			_response_callback(new HttpResponse(_bh_http_request));
		}
		
		public string Url {
			get {
				return _url;
			}
		}

		public void set_retry() {
			_bh_http_request.SetHeader("X-Retry-Request", "true");
		}

		public void send(int connection_timeout_in_millisecs, int timeout_in_millisecs) {
			// BestHTTP takes a TimeSpan, so milliseconds become fractional seconds: 20000 gives
			// 20.0 s and 1500 gives 1.5 s.
			_bh_http_request.ConnectTimeout = TimeSpan.FromSeconds(connection_timeout_in_millisecs / 1000.0d);
			_bh_http_request.Timeout        = TimeSpan.FromSeconds(timeout_in_millisecs / 1000.0d);
			_bh_http_request.Send();
		}

		void OnRequestFinished(HTTPRequest req, HTTPResponse res) { FinishWebRequest(); }
	}
}
