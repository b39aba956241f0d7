// Starts the stand-in for the outside web services (see StandInServer).
using System;
using System.Threading;

namespace WebServicesStandIn
{
	internal static class Program
	{
		/// <summary>
		/// WebServicesStandIn.exe [port (default 8580)] [data folder (default: data beside the exe)]
		/// </summary>
		private static int Main(string[] args)
		{
			int port = 8580;
			if (args.Length > 0 && !int.TryParse(args[0], out port))
			{
				Console.Error.WriteLine("usage: WebServicesStandIn.exe [port] [datafolder]");
				return 2;
			}
			StandInServer server = new StandInServer(port, args.Length > 1 ? args[1] : StandInServer.DefaultDataFolder);
			server.Start();
			Console.WriteLine("Web services stand-in on http://127.0.0.1:" + server.Port + "/ (use it as http_proxy); Ctrl+C stops it.");
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
