/*
 * Builds a ten-day forecast from the feed's weather element. ForecastData picks the dayf/day nodes
 * and hands each one, with the feed's degree unit, to a ForecastDay. ForecastDay reads the day's
 * attributes and its day and night parts, and keeps each value as display text. Missing nodes or
 * values become "N/A", or "-1" for icons, so indexes 0 to 9 always hold a day even when the feed
 * gives fewer days or none.
 */
using System.Drawing;
using System.Xml;

namespace RenneVio.WeatherAlert.Data
{
	/// <summary>
	/// The forecast of a location: always ten days, those the feed lacks filled with "N/A"
	/// </summary>
	public class ForecastData : BaseWeatherDataSet
	{
		private readonly ForecastDay[] days = new ForecastDay[10];

		internal ForecastData(XmlNode weather, DownloadResult? result)
			: base(weather, "dayf/lsup", result)
		{
			XmlNodeList nodes = weather == null ? null : weather.SelectNodes("dayf/day");
			// The unit added to highs and lows: "°F" when head/ut is "F", or a bare "°" when the
			// feed gives no unit.
			string degrees = "°" + Text(weather, "head/ut", "");
			// Feed days past the tenth are ignored. Missing days get a null node, so every value
			// of that day falls back to its default.
			for (int i = 0; i < days.Length; i++)
				days[i] = new ForecastDay(nodes != null && i < nodes.Count ? nodes[i] : null, degrees);
		}

		/// <summary>
		/// A day, 0 = today
		/// </summary>
		public ForecastDay this[int index]
		{
			// An index outside 0 to 9 throws IndexOutOfRangeException, as the array does.
			get { return days[index]; }
		}
	}

	/// <summary>
	/// A forecast day and night
	/// </summary>
	public class ForecastDay
	{
		private readonly string dayIcon;
		private readonly string nightIcon;

		internal ForecastDay(XmlNode day, string degrees)
		{
			XmlNode dayPart = day == null ? null : day.SelectSingleNode("part[@p='d']");
			XmlNode nightPart = day == null ? null : day.SelectSingleNode("part[@p='n']");
			DayName = BaseWeatherDataSet.Text(day, "@t", "N/A");
			DateName = BaseWeatherDataSet.Text(day, "@dt", "N/A");
			DayCondition = BaseWeatherDataSet.Text(dayPart, "t", "N/A");
			NightCondition = BaseWeatherDataSet.Text(nightPart, "t", "N/A");
			// "-1" makes GetIconImage fall back to the unknown-weather picture.
			dayIcon = BaseWeatherDataSet.Text(dayPart, "icon", "-1");
			nightIcon = BaseWeatherDataSet.Text(nightPart, "icon", "-1");
			// Value adds the unit only to numeric text, so "32" becomes "32°F" while "N/A" stays
			// as it is.
			DayHigh = BaseWeatherDataSet.Value(day, "hi", degrees);
			NightLow = BaseWeatherDataSet.Value(day, "low", degrees);
			DayPrecipitation = BaseWeatherDataSet.Value(dayPart, "ppcp", "%");
			NightPrecipitation = BaseWeatherDataSet.Value(nightPart, "ppcp", "%");
			DayHumidity = BaseWeatherDataSet.Value(dayPart, "hmid", "%");
			NightHumidity = BaseWeatherDataSet.Value(nightPart, "hmid", "%");
			Sunrise = BaseWeatherDataSet.Text(day, "sunr", "N/A");
			Sunset = BaseWeatherDataSet.Text(day, "suns", "N/A");
		}

		public string DayName { get; private set; }
		public string DateName { get; private set; }
		public string DayCondition { get; private set; }
		public string NightCondition { get; private set; }
		/// <summary>The high with its unit, "N/A" when there is none</summary>
		public string DayHigh { get; private set; }
		public string NightLow { get; private set; }
		public string DayPrecipitation { get; private set; }
		public string NightPrecipitation { get; private set; }
		public string DayHumidity { get; private set; }
		public string NightHumidity { get; private set; }
		public string Sunrise { get; private set; }
		public string Sunset { get; private set; }

		public Image GetDayIcon(Size size)
		{
			return BaseWeatherDataSet.GetIconImage(dayIcon, size);
		}

		public Image GetNightIcon(Size size)
		{
			return BaseWeatherDataSet.GetIconImage(nightIcon, size);
		}
	}
}
