// Stand-in for the game's SmartFoxServer 2X: the command line that starts the server stand-in.
using System;
using System.IO;
using System.Threading;

namespace SmartFoxServer
{
	public static class Program
	{
		/// <summary>
		/// dotnet run --project stubs/SmartFoxServer -- [--port N] [--replies FILE]
		/// </summary>
		public static void Main(string[] args)
		{
			int port = 9933;
			string replies = Path.Combine(AppContext.BaseDirectory, "replies.json");
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port")
				{
					port = int.Parse(args[i + 1]);
				}
				else if (args[i] == "--replies")
				{
					replies = args[i + 1];
				}
			}
			Server server = new Server(port, replies);
			server.Start();
			Console.WriteLine("SmartFoxServer stand-in on 127.0.0.1:" + server.Port + ", replies from " + replies);
			using (ManualResetEventSlim stopped = new ManualResetEventSlim())
			{
				Console.CancelKeyPress += (sender, e) =>
				{
					e.Cancel = true;
					stopped.Set();
				};
				while (!stopped.Wait(2))
				{
					server.Poll();
				}
			}
			server.Stop();
		}
	}
}
