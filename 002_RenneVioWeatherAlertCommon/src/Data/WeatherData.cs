using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using RenneVio.WeatherAlert.Common;

namespace RenneVio.WeatherAlert.Data
{
	/// <summary>
	/// The weather of a location: downloaded from the weather service's feed and kept in
	/// CommonUtilities.DataPath/&lt;id&gt; until it is stale
	/// </summary>
	public partial class WeatherData : IDisposable
	{
		private const string FeedUrl = "http://xoap.weather.com/weather/local/{0}?cc=*&dayf=10&link=xoap&prod=xoap&unit={1}";
		private const int CacheMinutes = 30;
		private const int RetryMinutes = 5;
		private static readonly string[] inclementConditions = {
			"Thunder", "Storm", "Tornado", "Hurricane", "Rain", "Shower", "Drizzle",
			"Snow", "Flurries", "Blizzard", "Sleet", "Hail", "Freezing", "Ice", "Fog" };

		private readonly string locationId;
		private readonly bool useStandardUnits;
		private readonly object updateLock = new object();
		private volatile bool disposed;
		private XmlDocument feed;
		private bool validLocation;
		private int nextUpdateInterval;
		private NowData nowData;
		private ForecastData forecastData;
		private LinkData linkData;

		/// <summary>
		/// Raised when an update ends, on a worker thread
		/// </summary>
		public event EventHandler<WeatherUpdateCompleteEventArgs> WeatherUpdateComplete;

		public WeatherData(string locationId, bool useStandardUnits)
		{
			this.locationId = locationId ?? string.Empty;
			this.useStandardUnits = useStandardUnits;
			setData(null, null);
		}

		public string LocationId
		{
			get { return locationId; }
		}

		/// <summary>
		/// The name the service gives the location, "N/A" without location or data
		/// </summary>
		public string LocationName
		{
			get { return BaseWeatherDataSet.Text(Feed, "/weather/loc/dnam", "N/A"); }
		}

		public bool ValidLocation
		{
			get { return validLocation; }
		}

		public bool ValidData
		{
			get { return Feed != null; }
		}

		/// <summary>
		/// Minutes until the data should be fetched again
		/// </summary>
		public int NextUpdateInterval
		{
			get { return nextUpdateInterval; }
		}

		public NowData NowData
		{
			get { return nowData; }
		}

		public ForecastData ForecastData
		{
			get { return forecastData; }
		}

		public LinkData LinkData
		{
			get { return linkData; }
		}

		/// <summary>
		/// The last feed read, null without data
		/// </summary>
		internal XmlDocument Feed
		{
			get { return feed; }
		}

		/// <summary>
		/// Updates on a worker thread: from the saved copy while it is fresh (unless forced),
		/// else from the service; then raises WeatherUpdateComplete
		/// </summary>
		public void UpdateCache(bool forceOverride)
		{
			ThreadPool.QueueUserWorkItem(delegate
			{
				WeatherUpdateCompleteEventArgs args;
				lock (updateLock)
				{
					DownloadResult result = load(forceOverride);
					OnFeedChanged();
					args = new WeatherUpdateCompleteEventArgs(result, getNwsAlerts());
				}
				EventHandler<WeatherUpdateCompleteEventArgs> handler = WeatherUpdateComplete;
				if (!disposed && handler != null)
					handler(this, args);
			});
		}

		/// <summary>
		/// Called on the worker thread after each update, with Feed set (extension point)
		/// </summary>
		partial void OnFeedChanged();

		private DownloadResult load(bool forceOverride)
		{
			// The id names a folder and goes into the URL, so it must be letters and digits.
			if (locationId.Length == 0 || !Array.TrueForAll(locationId.ToCharArray(), char.IsLetterOrDigit))
				return setData(null, DownloadResult.NoLocation);
			string file = Path.Combine(Path.Combine(CommonUtilities.DataPath, locationId), useStandardUnits ? "weather-s.xml" : "weather-m.xml");
			try
			{
				FileInfo cached = new FileInfo(file);
				double age = cached.Exists ? (DateTime.UtcNow - cached.LastWriteTimeUtc).TotalMinutes : CacheMinutes;
				bool useCache = !forceOverride && age >= 0 && age < CacheMinutes;
				byte[] reply = useCache ? File.ReadAllBytes(file) : Radar.SingleRadar.Download(new Uri(string.Format(FeedUrl, locationId, useStandardUnits ? "s" : "m")), null);
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				document.Load(new MemoryStream(reply));
				if (document.SelectSingleNode("/error") != null)
					return setData(null, DownloadResult.NoLocation);
				if (document.SelectSingleNode("/weather/cc") == null)
					return setData(null, DownloadResult.NoData);
				if (!useCache)
					save(file, reply);
				nextUpdateInterval = Math.Max(1, (int)Math.Ceiling(CacheMinutes - (useCache ? age : 0)));
				return setData(document, useCache ? DownloadResult.Cached : DownloadResult.Success);
			}
			catch (WebException e)
			{
				return setData(null, e.Status == WebExceptionStatus.ProtocolError ? DownloadResult.NoData : DownloadResult.NoConnection);
			}
			catch (IOException)
			{
				return setData(null, DownloadResult.NoConnection);
			}
			catch (XmlException)
			{
				return setData(null, DownloadResult.NoData);
			}
		}

		private static void save(string file, byte[] reply)
		{
			// A copy that cannot be saved only means the next update downloads again.
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllBytes(file, reply);
			}
			catch (IOException) { }
			catch (UnauthorizedAccessException) { }
		}

		private DownloadResult setData(XmlDocument document, DownloadResult? result)
		{
			XmlNode weather = document == null ? null : document.DocumentElement;
			if (document == null)
				nextUpdateInterval = RetryMinutes;
			validLocation = locationId.Length > 0 && result != DownloadResult.NoLocation;
			feed = document;
			nowData = new NowData(weather, result, validLocation);
			forecastData = new ForecastData(weather, result);
			linkData = new LinkData(weather);
			return result.GetValueOrDefault();
		}

		/// <summary>
		/// The title and text of each severe weather alert in the feed; "" when there are none
		/// </summary>
		private string getNwsAlerts()
		{
			StringBuilder text = new StringBuilder();
			if (Feed != null)
				foreach (XmlNode alert in Feed.SelectNodes("/weather/swa/a"))
				{
					if (text.Length > 0)
						text.Append(Environment.NewLine).Append(Environment.NewLine);
					text.Append(BaseWeatherDataSet.Text(alert, "t", "")).Append(Environment.NewLine).Append(BaseWeatherDataSet.Text(alert, "d", ""));
				}
			return text.ToString();
		}

		/// <summary>
		/// Whether the condition is inclement: it contains one of GetInclementConditions()
		/// </summary>
		public static bool IsInclement(string condition)
		{
			if (condition != null)
				foreach (string inclement in inclementConditions)
					if (condition.IndexOf(inclement, StringComparison.OrdinalIgnoreCase) >= 0)
						return true;
			return false;
		}

		public static string[] GetInclementConditions()
		{
			return (string[])inclementConditions.Clone();
		}

		/// <summary>
		/// Deletes the saved data of every location
		/// </summary>
		public static void DeleteAllData()
		{
			try
			{
				if (Directory.Exists(CommonUtilities.DataPath))
					Directory.Delete(CommonUtilities.DataPath, true);
			}
			catch (IOException) { }
		}

		public void Dispose()
		{
			disposed = true;
			WeatherUpdateComplete = null;
		}
	}
}
