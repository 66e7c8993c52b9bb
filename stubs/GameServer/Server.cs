// Server stand-in: the HTTP side. On 127.0.0.1 it answers
//  - GET /res/... : the CDN, files of the repo's res/ folder;
//  - POST /control/action with protocol_ver 2014-12-19: the platform API (QUARIZA), answers keyed by field names;
//  - POST /control/action otherwise: the game API, answers keyed by field ids.
// The client posts its fields (proto, access_key, params, ctime, salt, signature...) as a form; they
// are also taken from headers of the same names. 200 carries the response message, 250 an error
// of the game ({"msg_code", "message"}), as the clients' callbacks read them.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Thrift.Protocol;

namespace GameServer
{
	public class Server : IDisposable
	{
		public const string PLATFORM_PROTOCOL = "2014-12-19";
		const int ERROR_STATUS = 250;

		readonly HttpListener listener = new HttpListener();
		readonly string resFolder;
		readonly object gate = new object();
		Task loop;

		public readonly Account Account;
		public int Port { get; private set; }

		/// <summary>resFolder is the folder served under /res/ (the repo's res/).</summary>
		public Server(int port, string resFolder)
		{
			this.resFolder = resFolder;
			Port = port > 0 ? port : FreePort();
			Account = new Account(resFolder);
			Account.ServerAddress = "127.0.0.1:" + Port + ":0";
			Account.CdnAddress = "http://127.0.0.1:" + Port;
		}

		/// <summary>The address in the clients' "host:port:sslport" form.</summary>
		public string Address { get { return Account.ServerAddress; } }

		public static int FreePort()
		{
			var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public void Start()
		{
			listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
			listener.Start();
			loop = Task.Run(Serve);
		}

		async Task Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = await listener.GetContextAsync();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Handle(context);
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(e);
					Reply(context, 500, e.Message);
				}
			}
		}

		void Handle(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			string path = request.Url.AbsolutePath;
			if (request.HttpMethod == "GET" && path.StartsWith("/res/", StringComparison.Ordinal))
			{
				Cdn(context, path.Substring(1));
				return;
			}
			string[] parts = path.Trim('/').Split('/');
			if (parts.Length != 2)
			{
				Reply(context, 404, "");
				return;
			}
			NameValueCollection fields = Fields(request);
			Console.WriteLine("{0} {1}/{2}", fields["protocol_ver"] == PLATFORM_PROTOCOL ? "platform" : "game", parts[0], parts[1]);
			try
			{
				TBase answer;
				bool byName = fields["protocol_ver"] == PLATFORM_PROTOCOL;
				lock (gate)
				{
					answer = byName ? Account.Platform(parts[0], parts[1], fields["params"]) : Game(parts[0], parts[1], fields);
				}
				Reply(context, 200, answer == null ? "{}" : MessageJson.Write(answer, byName));
			}
			catch (GameError e)
			{
				var error = new LitJson.JsonData();
				error["msg_code"] = e.MsgCode;
				error["message"] = e.Message;
				Reply(context, ERROR_STATUS, error.ToJson());
			}
		}

		TBase Game(string control, string action, NameValueCollection fields)
		{
			string accessKey = fields["access_key"];
			if (!string.IsNullOrEmpty(accessKey) && accessKey == Account.AccessKey)
			{
				// signature = base64(sha1(secret_key + ctime + salt + params)), as the client signs.
				string message = Account.SecretKey + fields["ctime"] + fields["salt"] + fields["params"];
				string signature = Convert.ToBase64String(SHA1.HashData(Encoding.UTF8.GetBytes(message)));
				if (signature != fields["signature"])
				{
					throw new GameError("EC_SIGNATURE", "Wrong signature");
				}
			}
			else if (!(control == "auth" && (action == "signup" || action == "signupdp" || action == "planetlist") || control == "package"))
			{
				throw new GameError("EC_ACCESS_KEY", "Unknown access key");
			}
			TBase request = null;
			Type requestType = Account.RequestType(control, action);
			if (requestType != null && fields["params"] != null)
			{
				request = (TBase)Activator.CreateInstance(requestType);
				MessageJson.Read(request, fields["params"]);
			}
			return Account.Answer(control, action, request);
		}

		static NameValueCollection Fields(HttpListenerRequest request)
		{
			var fields = new NameValueCollection(request.Headers);
			if (request.HasEntityBody)
			{
				using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
				{
					NameValueCollection form = HttpUtility.ParseQueryString(reader.ReadToEnd());
					foreach (string key in form.AllKeys)
					{
						fields[key] = form[key];
					}
				}
			}
			return fields;
		}

		void Cdn(HttpListenerContext context, string relative)
		{
			string root = Path.GetFullPath(Path.Combine(resFolder, ".."));
			string file = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(relative)));
			if (!file.StartsWith(Path.GetFullPath(resFolder) + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !File.Exists(file))
			{
				Reply(context, 404, "");
				return;
			}
			Reply(context, 200, File.ReadAllBytes(file));
		}

		static void Reply(HttpListenerContext context, int status, string body)
		{
			Reply(context, status, Encoding.UTF8.GetBytes(body));
		}

		static void Reply(HttpListenerContext context, int status, byte[] body)
		{
			try
			{
				context.Response.StatusCode = status;
				context.Response.StatusDescription = status == ERROR_STATUS ? "Game Error" : status == 200 ? "OK" : "Error";
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
			catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
			{
				// The client went, or the server stopped while answering.
			}
		}

		public void Dispose()
		{
			if (listener.IsListening)
			{
				listener.Stop();
			}
			listener.Close();
			if (loop != null)
			{
				loop.Wait(1000);
			}
		}
	}
}
