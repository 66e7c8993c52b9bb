// Replacement for the BestHTTP client: sends real HTTP through System.Net.Http on a worker task
// and hands the finished request back on the engine's frame loop (HTTPUpdateDelegator's Update),
// so the callback runs on the main thread like the library's.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace BestHTTP
{
	public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

	public enum HTTPMethods
	{
		Get,
		Head,
		Post,
		Put,
		Delete,
		Patch
	}

	public enum HTTPRequestStates
	{
		Initial,
		Queued,
		Processing,
		Finished,
		Error,
		/// <summary>
		/// No code in this stub sets Aborted, and there is no Abort method, unlike BestHTTP, whose
		/// Abort ends a request in this state.
		/// </summary>
		Aborted,
		ConnectionTimedOut,
		TimedOut
	}

	public class HTTPRequest
	{
		public Uri Uri { get; private set; }
		public HTTPMethods MethodType { get; private set; }
		public OnRequestFinishedDelegate Callback { get; set; }
		public TimeSpan ConnectTimeout { get; set; }
		public TimeSpan Timeout { get; set; }
		public HTTPRequestStates State { get; internal set; }
		public HTTPResponse Response { get; internal set; }
		public Exception Exception { get; internal set; }

		readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public HTTPRequest(Uri uri, HTTPMethods methodType, OnRequestFinishedDelegate callback) {
			Uri = uri;
			MethodType = methodType;
			Callback = callback;
			ConnectTimeout = TimeSpan.FromSeconds(20);
			Timeout = TimeSpan.FromSeconds(60);
			State = HTTPRequestStates.Initial;
		}

		/// <summary>Sets a header, replacing an earlier value of the same name.</summary>
		public void SetHeader(string name, string value) {
			headers.RemoveAll(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase));
			headers.Add(new KeyValuePair<string, string>(name, value));
		}

		/// <summary>Adds a form field; the fields go out url-encoded as the body.</summary>
		public void AddField(string fieldName, string value) {
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public HTTPRequest Send() {
			State = HTTPRequestStates.Queued;
			HTTPUpdateDelegator.CheckInstance();
			// Every send starts at once on a thread-pool task with no per-server connection limit,
			// unlike BestHTTP, which queues requests through HTTPManager under
			// MaxConnectionPerServer.
			Task.Run(() => Process());
			return this;
		}

		async Task Process() {
			State = HTTPRequestStates.Processing;
			using (var cts = new CancellationTokenSource(Timeout)) {
				try {
					using (HttpRequestMessage message = BuildMessage())
					using (HttpResponseMessage answer = await HTTPClients.Get(ConnectTimeout).SendAsync(message, cts.Token)) {
						byte[] data = await answer.Content.ReadAsByteArrayAsync(cts.Token);
						Response = new HTTPResponse((int)answer.StatusCode, answer.ReasonPhrase, data);
						State = HTTPRequestStates.Finished;
					}
				} catch (Exception e) {
					Exception = e;
					if (IsConnectTimeout(e)) {
						State = HTTPRequestStates.ConnectionTimedOut;
					} else if (e is OperationCanceledException && cts.IsCancellationRequested) {
						State = HTTPRequestStates.TimedOut;
					} else {
						State = HTTPRequestStates.Error;
					}
				}
			}
			HTTPUpdateDelegator.Finished(this);
		}

		HttpRequestMessage BuildMessage() {
			var message = new HttpRequestMessage(ToHttpMethod(MethodType), Uri);
			if (fields.Count > 0) {
				message.Content = new FormUrlEncodedContent(fields);
			}
			foreach (KeyValuePair<string, string> h in headers) {
				if (!message.Headers.TryAddWithoutValidation(h.Key, h.Value) && message.Content != null) {
					message.Content.Headers.Remove(h.Key);
					message.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
				}
			}
			return message;
		}

		static HttpMethod ToHttpMethod(HTTPMethods method) {
			switch (method) {
			case HTTPMethods.Head: return HttpMethod.Head;
			case HTTPMethods.Post: return HttpMethod.Post;
			case HTTPMethods.Put: return HttpMethod.Put;
			case HTTPMethods.Delete: return HttpMethod.Delete;
			case HTTPMethods.Patch: return HttpMethod.Patch;
			default: return HttpMethod.Get;
			}
		}

		static bool IsConnectTimeout(Exception e) {
			for (; e != null; e = e.InnerException) {
				if (e is ConnectTimeoutException) {
					return true;
				}
			}
			return false;
		}

		/// <summary>Calls back from the frame loop once the request is done.</summary>
		internal void CallCallback() {
			if (Callback != null) {
				Callback(this, Response);
			}
		}
	}

	public class HTTPResponse
	{
		public int StatusCode { get; private set; }
		public string Message { get; private set; }
		public byte[] Data { get; private set; }

		internal HTTPResponse(int statusCode, string message, byte[] data) {
			StatusCode = statusCode;
			Message = message;
			Data = data;
		}

		public string DataAsText {
			get { return Data == null ? null : System.Text.Encoding.UTF8.GetString(Data); }
		}
	}

	/// <summary>Thrown by the connect step when the connect timeout passes first.</summary>
	class ConnectTimeoutException : TimeoutException
	{
		public ConnectTimeoutException(string host) : base("Connection to " + host + " timed out") {
		}
	}

	/// <summary>One HttpClient per connect timeout, each connecting with that limit.</summary>
	static class HTTPClients
	{
		static readonly Dictionary<TimeSpan, HttpClient> clients = new Dictionary<TimeSpan, HttpClient>();

		public static HttpClient Get(TimeSpan connectTimeout) {
			lock (clients) {
				HttpClient client;
				if (!clients.TryGetValue(connectTimeout, out client)) {
					var handler = new SocketsHttpHandler();
					handler.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
					handler.ConnectCallback = (context, token) => Connect(context.DnsEndPoint, connectTimeout, token);
					client = new HttpClient(handler);
					client.Timeout = System.Threading.Timeout.InfiniteTimeSpan;
					clients[connectTimeout] = client;
				}
				return client;
			}
		}

		static async ValueTask<System.IO.Stream> Connect(DnsEndPoint endPoint, TimeSpan connectTimeout, CancellationToken token) {
			var socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
			socket.NoDelay = true;
			using (var cts = CancellationTokenSource.CreateLinkedTokenSource(token)) {
				cts.CancelAfter(connectTimeout);
				try {
					await socket.ConnectAsync(endPoint, cts.Token);
				} catch (OperationCanceledException) when (!token.IsCancellationRequested) {
					socket.Dispose();
					throw new ConnectTimeoutException(endPoint.Host);
				} catch {
					socket.Dispose();
					throw;
				}
			}
			return new NetworkStream(socket, true);
		}
	}
}
