using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;

namespace RenneVio.WeatherAlert.Data
{
	/// <summary>
	/// A part of the weather feed, with the time the service gave it and how its update ended
	/// </summary>
	public abstract class BaseWeatherDataSet
	{
		private const string IconResource = "RenneVio.WeatherAlert.Data.Icons.";
		private readonly DownloadResult? result;
		private readonly string updateTime;

		/// <param name="weather">The feed's weather element; null without data</param>
		/// <param name="result">How the update ended; null before the first update</param>
		protected BaseWeatherDataSet(XmlNode weather, string updateTimePath, DownloadResult? result)
		{
			this.result = result;
			updateTime = Text(weather, updateTimePath, "N/A");
		}

		/// <summary>
		/// The service's update time without its date, e.g. "3:45 PM Local Time"
		/// </summary>
		public string TrimmedWeatherUpdateTime
		{
			get
			{
				int space = updateTime.IndexOf(' ');
				return space > 0 && updateTime.Substring(0, space).Contains("/") ? updateTime.Substring(space + 1) : updateTime;
			}
		}

		public string ResultMessage
		{
			get
			{
				switch (result)
				{
					case DownloadResult.Success: return "Updated";
					case DownloadResult.Cached: return "Up to date (saved copy)";
					case DownloadResult.NoConnection: return "Could not connect to the weather service";
					case DownloadResult.NoLocation: return "Location not found";
					case DownloadResult.NoData: return "No weather data available";
					default: return "Waiting for the first update";
				}
			}
		}

		internal DownloadResult? Result
		{
			get { return result; }
		}

		/// <summary>
		/// The picture of a condition icon code of the service, at the given size; an unknown
		/// code ("-1", "na") gives the unknown weather picture
		/// </summary>
		public static Bitmap GetIconImage(string iconCode, Size size)
		{
			Stream stream = typeof(BaseWeatherDataSet).Assembly.GetManifestResourceStream(IconResource + iconCode + ".png")
				?? typeof(BaseWeatherDataSet).Assembly.GetManifestResourceStream(IconResource + "-1.png");
			using (stream)
			using (Image image = Image.FromStream(stream))
				return new Bitmap(image, Math.Max(1, size.Width), Math.Max(1, size.Height));
		}

		/// <summary>
		/// The text at the path, or the given text where there is none
		/// </summary>
		internal static string Text(XmlNode node, string path, string none)
		{
			XmlNode found = node == null ? null : node.SelectSingleNode(path);
			string text = found == null ? "" : found.InnerText.Trim();
			return text.Length == 0 ? none : text;
		}

		/// <summary>
		/// A number at the path with its unit appended; other text (N/A, Unlimited) as it is
		/// </summary>
		internal static string Value(XmlNode node, string path, string unit)
		{
			string text = Text(node, path, "N/A");
			double number;
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? text + unit : text;
		}

		internal static int Number(XmlNode node, string path, int none)
		{
			int number;
			return int.TryParse(Text(node, path, ""), NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : none;
		}
	}
}
