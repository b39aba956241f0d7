// Stand-in for the outside web services the program calls (the weather service's location search
// and feed, the user counters, the update site): one small HTTP server on 127.0.0.1 that the
// program reaches as its HTTP proxy, answering from the plain files of its data folder. The update
// host is reached over TLS too (CONNECT host:443) with the certificate in certs/: stand-in.pfx (no
// password), signed by a test CA whose key was thrown away, 2c5d054b.0 (named by its OpenSSL
// subject hash, as Mono's store of trusted roots wants; README says how to trust it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace WebServicesStandIn
{
	/// <summary>
	/// Answers proxy-style requests (GET http://host/path?query) and plain ones (GET /path with a
	/// Host header) by host and path, and CONNECT www.weather-updates.example:443 with a request
	/// inside TLS.
	/// </summary>
	public class StandInServer
	{
		private readonly string dataFolder;
		private readonly WeatherService weather;
		private readonly object counterLock = new object();
		private readonly X509Certificate2 certificate = new X509Certificate2(Path.Combine(folder(), "certs", "stand-in.pfx"), "");
		private TcpListener listener;
		private int port;

		/// <param name="port">The port on 127.0.0.1; 0 takes a free one (see Port after Start)</param>
		public StandInServer(int port, string dataFolder)
		{
			this.port = port;
			this.dataFolder = dataFolder;
			weather = new WeatherService(dataFolder);
		}

		/// <summary>
		/// The data folder beside the stand-in's assembly (where it was copied from, if shadow copied)
		/// </summary>
		public static string DefaultDataFolder
		{
			get { return Path.Combine(folder(), "data"); }
		}

		/// <summary>
		/// The test CA that signed the update host's certificate (in certs/ beside the assembly)
		/// </summary>
		public static string CaFile
		{
			get { return Path.Combine(folder(), "certs", "2c5d054b.0"); }
		}

		public int Port
		{
			get { return port; }
		}

		public void Start()
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			port = ((IPEndPoint)listener.LocalEndpoint).Port;
			TcpListener running = listener;
			Thread acceptor = new Thread(delegate() { accept(running); });
			acceptor.IsBackground = true;
			acceptor.Start();
		}

		public void Stop()
		{
			if (listener != null)
				listener.Stop();
			listener = null;
		}

		private void accept(TcpListener running)
		{
			try
			{
				while (true)
				{
					TcpClient client = running.AcceptTcpClient();
					ThreadPool.QueueUserWorkItem(delegate { serve(client); });
				}
			}
			catch (SocketException) { }
			catch (ObjectDisposedException) { }
		}

		private void serve(TcpClient client)
		{
			using (client)
			{
				try
				{
					Stream stream = client.GetStream();
					stream.ReadTimeout = 10000;
					string host;
					string[] request = readRequest(stream, out host);
					if (request.Length == 3 && request[0] == "CONNECT" && request[1] == "www.weather-updates.example:443")
					{
						byte[] established = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
						stream.Write(established, 0, established.Length);
						SslStream tls = new SslStream(stream);
						tls.AuthenticateAsServer(certificate);
						stream = tls;
						request = readRequest(stream, out host);
					}
					Reply reply;
					Uri uri;
					if (request.Length < 3 || (request[0] != "GET" && request[0] != "HEAD"))
						reply = new Reply(400, "Bad Request");
					else if (!Uri.TryCreate(request[1].StartsWith("/") ? "http://" + host + request[1] : request[1], UriKind.Absolute, out uri))
						reply = new Reply(400, "Bad Request");
					else
						reply = route(uri.Host.ToLowerInvariant(), uri.AbsolutePath, parseQuery(uri.Query));
					reply.Write(stream, request[0] == "HEAD");
				}
				catch (IOException) { }
				catch (SocketException) { }
				catch (AuthenticationException) { }
				catch (Exception e)
				{
					// A broken data file: the tester sees why.
					try { new Reply(500, e.Message).Write(client.GetStream(), false); }
					catch (IOException) { }
					catch (InvalidOperationException) { }
				}
			}
		}

		/// <summary>
		/// The request line's words, and the Host header (empty if none)
		/// </summary>
		private static string[] readRequest(Stream stream, out string host)
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			string line;
			host = "";
			while ((line = reader.ReadLine()) != null && line.Length > 0)
				if (line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase))
					host = line.Substring(5).Trim();
			return request;
		}

		private Reply route(string host, string path, Dictionary<string, string> query)
		{
			switch (host)
			{
				case "xoap.weather.com":
					if (path == "/search/search")
						return weather.Search(value(query, "where"));
					if (path.StartsWith("/weather/local/"))
						return weather.Feed(path.Substring("/weather/local/".Length), value(query, "unit") == "m");
					if (path.StartsWith("/maps/local/"))
						return RadarMaps.Serve(dataFolder, path.Substring("/maps/local/".Length));
					break;
				case "www.installcounter.example":
				case "www.programhome.example":
					if (path == "/cgi-bin/progcounter.pl")
						return count(value(query, "name"), value(query, "inc") != "0");
					break;
				case "www.weather-updates.example":
					if (path.StartsWith("/weatheralertupdates/"))
						return serveFile(Path.Combine(dataFolder, "updates"), path.Substring("/weatheralertupdates/".Length));
					break;
			}
			return new Reply(404, "Not Found");
		}

		/// <summary>
		/// Counts in data/counters.txt, one "name=count" line a counter
		/// </summary>
		private Reply count(string name, bool increment)
		{
			if (name.Length == 0 || name.Contains("="))
				return new Reply(400, "Bad Request");
			string file = Path.Combine(dataFolder, "counters.txt");
			lock (counterLock)
			{
				Dictionary<string, int> counts = new Dictionary<string, int>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file))
					{
						string[] pair = line.Split('=');
						int n;
						if (pair.Length == 2 && int.TryParse(pair[1], out n))
							counts[pair[0]] = n;
					}
				int result;
				counts.TryGetValue(name, out result);
				if (increment)
				{
					counts[name] = ++result;
					List<string> lines = new List<string>();
					foreach (KeyValuePair<string, int> pair in counts)
						lines.Add(pair.Key + "=" + pair.Value);
					File.WriteAllLines(file, lines.ToArray());
				}
				return new Reply(200, result.ToString());
			}
		}

		private static Reply serveFile(string folder, string name)
		{
			string file = Path.Combine(folder, Uri.UnescapeDataString(name));
			if (name.Length == 0 || Path.GetFileName(file) != Uri.UnescapeDataString(name) || !File.Exists(file))
				return new Reply(404, "Not Found");
			return new Reply(200, File.ReadAllBytes(file),
				file.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) ? "text/plain" : "application/octet-stream");
		}

		private static Dictionary<string, string> parseQuery(string query)
		{
			Dictionary<string, string> result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string part in query.TrimStart('?').Split('&'))
			{
				int eq = part.IndexOf('=');
				if (eq > 0)
					result[Uri.UnescapeDataString(part.Substring(0, eq))] = Uri.UnescapeDataString(part.Substring(eq + 1).Replace('+', ' '));
			}
			return result;
		}

		private static string value(Dictionary<string, string> query, string key)
		{
			string result;
			return query.TryGetValue(key, out result) ? result.Trim() : "";
		}

		/// <summary>
		/// The folder of the stand-in's assembly (where it was copied from, if shadow copied)
		/// </summary>
		private static string folder()
		{
			return Path.GetDirectoryName(new Uri(typeof(StandInServer).Assembly.CodeBase).LocalPath);
		}
	}

	/// <summary>
	/// An HTTP reply
	/// </summary>
	internal class Reply
	{
		private readonly int status;
		private readonly byte[] body;
		private readonly string contentType;

		public Reply(int status, byte[] body, string contentType)
		{
			this.status = status;
			this.body = body;
			this.contentType = contentType;
		}

		public Reply(int status, string text)
			: this(status, Encoding.UTF8.GetBytes(text), "text/plain; charset=utf-8")
		{
		}

		public void Write(Stream stream, bool headOnly)
		{
			string reason = status == 200 ? "OK" : status == 404 ? "Not Found" : status == 400 ? "Bad Request" : "Error";
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: " + contentType
				+ "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			if (!headOnly)
				stream.Write(body, 0, body.Length);
			stream.Flush();
		}
	}
}
