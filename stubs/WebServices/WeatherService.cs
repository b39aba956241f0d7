// Stand-in for the weather service's XML location search and weather feed (see StandInServer),
// answering from data/locations.txt, converted to metric units where the request asks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace WebServicesStandIn
{
	internal class WeatherService
	{
		private readonly string file;

		public WeatherService(string dataFolder)
		{
			file = Path.Combine(dataFolder, "locations.txt");
		}

		/// <summary>
		/// The locations whose name contains the text, or whose postal code or id is the text
		/// </summary>
		public Reply Search(string where)
		{
			XElement search = new XElement("search", new XAttribute("ver", "2.0"));
			if (where.Length > 0)
				foreach (Location loc in load())
					if (loc.Get("name").IndexOf(where, StringComparison.OrdinalIgnoreCase) >= 0
						|| string.Equals(loc.Get("postal"), where, StringComparison.OrdinalIgnoreCase)
						|| string.Equals(loc.Id, where, StringComparison.OrdinalIgnoreCase))
						search.Add(new XElement("loc", new XAttribute("id", loc.Id), new XAttribute("type", "1"), loc.Get("name")));
			if (!search.HasElements)
				search.Add(new XElement("err", new XAttribute("type", "1"), "No matches for " + where));
			return xml(search);
		}

		/// <summary>
		/// The current conditions, the forecast days, the links and the severe weather alerts of a
		/// location; an error element for an unknown id
		/// </summary>
		public Reply Feed(string id, bool metric)
		{
			Location loc = load().Find(delegate(Location l) { return string.Equals(l.Id, id, StringComparison.OrdinalIgnoreCase); });
			if (loc == null)
				return xml(new XElement("error", new XElement("err", new XAttribute("type", "2"), "Invalid location provided.")));
			Converter c = new Converter(metric);
			string updated = DateTime.Now.ToString("M/d/yy h:mm tt", CultureInfo.InvariantCulture) + " Local Time";
			string[] now = loc.Fields("now"), wind = loc.Fields("wind"), bar = loc.Fields("barometer"), uv = loc.Fields("uv");
			XElement links = new XElement("lnks", new XAttribute("type", "prmo"));
			int pos = 0;
			foreach (string[] link in loc.All("link"))
				links.Add(new XElement("link", new XAttribute("pos", ++pos), new XElement("l", at(link, 1)), new XElement("t", at(link, 0))));
			XElement dayf = new XElement("dayf", new XElement("lsup", updated));
			for (int d = 0; d < 10 && loc.Get("day" + d).Length > 0; d++)
			{
				string[] day = loc.Fields("day" + d);
				DateTime date = DateTime.Today.AddDays(d);
				dayf.Add(new XElement("day", new XAttribute("d", d),
					new XAttribute("t", date.ToString("dddd", CultureInfo.InvariantCulture)),
					new XAttribute("dt", date.ToString("MMM d", CultureInfo.InvariantCulture)),
					new XElement("hi", c.Temperature(at(day, 4))), new XElement("low", c.Temperature(at(day, 5))),
					new XElement("sunr", at(day, 10)), new XElement("suns", at(day, 11)),
					part("d", at(day, 0), at(day, 1), at(day, 6), at(day, 8)),
					part("n", at(day, 2), at(day, 3), at(day, 7), at(day, 9))));
			}
			XElement swa = new XElement("swa");
			foreach (string[] alert in loc.All("alert"))
				swa.Add(new XElement("a", new XElement("t", at(alert, 0)), new XElement("d", at(alert, 1))));
			return xml(new XElement("weather", new XAttribute("ver", "2.0"),
				new XElement("head", new XElement("locale", "en_US"), new XElement("ut", metric ? "C" : "F"),
					new XElement("ud", metric ? "km" : "mi"), new XElement("us", metric ? "km/h" : "mph"),
					new XElement("up", metric ? "mb" : "in")),
				new XElement("loc", new XAttribute("id", loc.Id), new XElement("dnam", loc.Get("name")),
					new XElement("lat", loc.Get("lat")), new XElement("lon", loc.Get("lon"))),
				links,
				new XElement("cc", new XElement("lsup", updated), new XElement("obst", loc.Get("name")),
					new XElement("tmp", c.Temperature(at(now, 2))), new XElement("flik", c.Temperature(at(now, 3))),
					new XElement("t", at(now, 0)), new XElement("icon", at(now, 1)),
					new XElement("bar", new XElement("r", c.Pressure(at(bar, 0))), new XElement("d", at(bar, 1))),
					new XElement("wind", new XElement("s", c.Speed(at(wind, 2))), new XElement("gust", c.Speed(at(wind, 3))),
						new XElement("d", at(wind, 1)), new XElement("t", at(wind, 0))),
					new XElement("hmid", loc.Get("humidity")), new XElement("vis", c.Distance(loc.Get("visibility"))),
					new XElement("uv", new XElement("i", at(uv, 0)), new XElement("t", at(uv, 1))),
					new XElement("dewp", c.Temperature(loc.Get("dewpoint")))),
				dayf,
				swa));
		}

		private static XElement part(string p, string condition, string icon, string precipitation, string humidity)
		{
			return new XElement("part", new XAttribute("p", p), new XElement("icon", icon), new XElement("t", condition),
				new XElement("ppcp", precipitation), new XElement("hmid", humidity));
		}

		private static string at(string[] fields, int index)
		{
			return index < fields.Length ? fields[index] : "N/A";
		}

		private static Reply xml(XElement root)
		{
			return new Reply(200, Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + root), "text/xml; charset=utf-8");
		}

		/// <summary>
		/// Reads the [id] sections of "key = value" lines; # starts a comment line
		/// </summary>
		private List<Location> load()
		{
			List<Location> result = new List<Location>();
			foreach (string raw in File.ReadAllLines(file))
			{
				string line = raw.Trim();
				int eq = line.IndexOf('=');
				if (line.StartsWith("[") && line.EndsWith("]"))
					result.Add(new Location(line.Substring(1, line.Length - 2).Trim()));
				else if (line.Length > 0 && !line.StartsWith("#") && eq > 0 && result.Count > 0)
					result[result.Count - 1].Add(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim());
			}
			return result;
		}

		private class Location
		{
			public readonly string Id;
			private readonly List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();

			public Location(string id)
			{
				Id = id;
			}

			public void Add(string key, string value)
			{
				values.Add(new KeyValuePair<string, string>(key, value));
			}

			public string Get(string key)
			{
				foreach (KeyValuePair<string, string> pair in values)
					if (pair.Key == key)
						return pair.Value;
				return "";
			}

			public string[] Fields(string key)
			{
				return split(Get(key));
			}

			public List<string[]> All(string key)
			{
				List<string[]> result = new List<string[]>();
				foreach (KeyValuePair<string, string> pair in values)
					if (pair.Key == key)
						result.Add(split(pair.Value));
				return result;
			}

			private static string[] split(string value)
			{
				string[] fields = value.Split('|');
				for (int i = 0; i < fields.Length; i++)
					fields[i] = fields[i].Trim();
				return fields;
			}
		}

		/// <summary>
		/// Converts the stored standard units to metric; text that is no number (N/A, Unlimited)
		/// stays as it is
		/// </summary>
		private class Converter
		{
			private readonly bool metric;

			public Converter(bool metric)
			{
				this.metric = metric;
			}

			public string Temperature(string f) { return convert(f, delegate(double v) { return (v - 32) * 5 / 9; }, "0"); }
			public string Speed(string mph) { return convert(mph, delegate(double v) { return v * 1.609344; }, "0"); }
			public string Distance(string miles) { return convert(miles, delegate(double v) { return v * 1.609344; }, "0.0"); }
			public string Pressure(string inches) { return convert(inches, delegate(double v) { return v * 33.8639; }, "0.0"); }

			private string convert(string value, Func<double, double> toMetric, string format)
			{
				double v;
				if (!metric || !double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
					return value;
				return toMetric(v).ToString(format, CultureInfo.InvariantCulture);
			}
		}
	}
}
