using System;
using System.IO;
using System.Net;
using WebServicesStandIn;

namespace WeatherAlert.Tests
{
	/// <summary>
	/// Hosts the web services stand-in for a test (using (var standIn = new StandIn()) ...): a
	/// copy of its data folder in a new temp folder, a free port on 127.0.0.1, and
	/// WebRequest.DefaultWebProxy pointed at it, so the program's fixed URLs reach it. Mono's
	/// LocalApplicationData (XDG_DATA_HOME, where the weather data is saved) moves into the temp
	/// folder too. Its test CA is trusted as README's Start says (kept in the user's Mono store of
	/// trusted roots). Dispose stops the server, puts both back and deletes the folder.
	/// </summary>
	public sealed class StandIn : IDisposable
	{
		private readonly IWebProxy oldProxy = WebRequest.DefaultWebProxy;
		private readonly string oldDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

		public StandIn()
		{
			Folder = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
			DataFolder = Path.Combine(Folder, "data");
			foreach (string file in Directory.GetFiles(StandInServer.DefaultDataFolder, "*", SearchOption.AllDirectories))
			{
				string copy = Path.Combine(DataFolder, file.Substring(StandInServer.DefaultDataFolder.Length + 1));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
			string trusted = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono/new-certs/Trust", Path.GetFileName(StandInServer.CaFile));
			if (!File.Exists(trusted))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(trusted));
				File.Copy(StandInServer.CaFile, trusted);
			}
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Folder, "home"));
			Server = new StandInServer(0, DataFolder);
			Server.Start();
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Server.Port);
		}

		/// <summary>The temp folder holding data/ (the server's) and home/ (LocalApplicationData)</summary>
		public string Folder { get; private set; }

		/// <summary>The server's data folder, a copy a test may change</summary>
		public string DataFolder { get; private set; }

		/// <summary>The running server (Stop() it to test a service that can't be reached)</summary>
		public StandInServer Server { get; private set; }

		public void Dispose()
		{
			Server.Stop();
			WebRequest.DefaultWebProxy = oldProxy;
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", oldDataHome);
			Directory.Delete(Folder, true);
		}
	}
}
