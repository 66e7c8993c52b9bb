// Server stand-in: the console start. `dotnet run --project stubs/GameServer -- --port N [--res FOLDER]`
// answers on 127.0.0.1:N (a free port when none is given) until Enter or Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = 0;
			string res = null;
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "--port")
				{
					port = int.Parse(args[++i]);
				}
				else if (args[i] == "--res")
				{
					res = args[++i];
				}
			}
			using (var server = new Server(port, res ?? FindRes()))
			{
				server.Start();
				Console.WriteLine("Game server stand-in on {0} (CDN {1})", server.Address, server.Account.CdnAddress);
				var stop = new ManualResetEventSlim();
				Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
				if (!Console.IsInputRedirected)
				{
					new Thread(() => { Console.ReadLine(); stop.Set(); }) { IsBackground = true }.Start();
				}
				stop.Wait();
			}
		}

		/// <summary>The repo's res/ folder: the first res/ above the working folder or the program.</summary>
		public static string FindRes()
		{
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
			{
				for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
				{
					string res = Path.Combine(dir.FullName, "res");
					if (Directory.Exists(Path.Combine(res, "table")))
					{
						return res;
					}
				}
			}
			return Path.Combine(Directory.GetCurrentDirectory(), "res");
		}
	}
}
