using System.Drawing;
using System.Xml;
using RenneVio.WeatherAlert.Common;

namespace RenneVio.WeatherAlert.Data
{
	/// <summary>
	/// The current conditions of a location, in the units of the feed
	/// </summary>
	public class NowData : BaseWeatherDataSet
	{
		private readonly string iconCode;

		internal NowData(XmlNode weather, DownloadResult? result, bool validLocation)
			: base(weather, "cc/lsup", result)
		{
			XmlNode cc = weather == null ? null : weather.SelectSingleNode("cc");
			string degrees = "°" + Text(weather, "head/ut", "");
			string speed = " " + Text(weather, "head/us", "");
			string direction = Text(cc, "wind/t", "");
			ValidLocation = validLocation;
			HasData = result.HasValue && result != DownloadResult.NoConnection && result != DownloadResult.NoData;
			Condition = Text(cc, "t", "N/A");
			iconCode = Text(cc, "icon", "");
			TemperatureNoSymbol = Number(cc, "tmp", -999);
			FeelsLikeNoSymbol = Number(cc, "flik", -999);
			TemperatureWithSymbol = Value(cc, "tmp", degrees);
			FeelsLikeWithSymbol = Value(cc, "flik", degrees);
			WindDirection = direction == "VAR" ? "variable" : direction == "CALM" ? "calm" : direction;
			WindAngle = direction == "VAR" || direction == "CALM" ? -1 : Number(cc, "wind/d", -1);
			WindSpeedNoUnits = Number(cc, "wind/s", 0);
			WindSpeedWithUnits = cc != null && WindSpeedNoUnits == 0 ? "calm" : Value(cc, "wind/s", speed);
			GustingSpeedWithUnits = Number(cc, "wind/gust", 0) > 0 ? Value(cc, "wind/gust", speed) : "";
			Visibility = Value(cc, "vis", " " + Text(weather, "head/ud", ""));
			DewPoint = Value(cc, "dewp", degrees);
			Humidity = Value(cc, "hmid", "%");
			string tendency = Text(cc, "bar/d", "N/A");
			Barometer = Value(cc, "bar/r", " " + Text(weather, "head/up", "")) + (tendency != "N/A" ? " and " + tendency : "");
			UVIndex = (Text(cc, "uv/i", "N/A") + " " + Text(cc, "uv/t", "")).Trim();
		}

		public string Condition { get; private set; }
		public bool IsInclement { get { return WeatherData.IsInclement(Condition); } }
		/// <summary>The temperature, -999 when there is none</summary>
		public int TemperatureNoSymbol { get; private set; }
		public int FeelsLikeNoSymbol { get; private set; }
		public string TemperatureWithSymbol { get; private set; }
		public string FeelsLikeWithSymbol { get; private set; }
		/// <summary>The compass direction the wind comes from, "variable", "calm" or "" without data</summary>
		public string WindDirection { get; private set; }
		/// <summary>Degrees the wind comes from, -1 when there is no direction</summary>
		public int WindAngle { get; private set; }
		/// <summary>The wind speed, 0 when calm</summary>
		public int WindSpeedNoUnits { get; private set; }
		public string WindSpeedWithUnits { get; private set; }
		/// <summary>The gust speed, "" when there are no gusts</summary>
		public string GustingSpeedWithUnits { get; private set; }
		public string Visibility { get; private set; }
		public string DewPoint { get; private set; }
		public string Humidity { get; private set; }
		public string Barometer { get; private set; }
		public string UVIndex { get; private set; }
		/// <summary>False when no location is chosen or the service does not know it</summary>
		public bool ValidLocation { get; private set; }
		/// <summary>True when the service was read, though it may not know the location</summary>
		public bool HasData { get; private set; }

		/// <summary>
		/// The picture of the current condition, null when there is none
		/// </summary>
		public Bitmap GetConditionIcon(Size size)
		{
			return iconCode.Length == 0 ? null : GetIconImage(iconCode, size);
		}

		/// <summary>
		/// An icon telling how the last update ended
		/// </summary>
		public Icon GetResultIcon(Size size)
		{
			Icon icon = !Result.HasValue ? SystemIcons.Question
				: Result == DownloadResult.Success || Result == DownloadResult.Cached ? SystemIcons.Information
				: Result == DownloadResult.NoLocation ? SystemIcons.Error : SystemIcons.Warning;
			using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
			{
				using (Graphics graphics = Graphics.FromImage(bitmap))
				using (Bitmap picture = icon.ToBitmap())
					graphics.DrawImage(picture, 0, 0, size.Width, size.Height);
				return CommonUtilities.GetIconFromBitmap(bitmap);
			}
		}
	}
}
