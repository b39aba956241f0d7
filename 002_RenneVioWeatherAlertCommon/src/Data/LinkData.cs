using System;
using System.Xml;

namespace RenneVio.WeatherAlert.Data
{
	/// <summary>
	/// The four links of the weather feed; those it lacks have an empty title and no Url
	/// </summary>
	public class LinkData
	{
		private readonly WeatherLink[] links = new WeatherLink[4];

		internal LinkData(XmlNode weather)
		{
			XmlNodeList nodes = weather == null ? null : weather.SelectNodes("lnks/link");
			for (int i = 0; i < links.Length; i++)
			{
				XmlNode link = nodes != null && i < nodes.Count ? nodes[i] : null;
				XmlNode title = link == null ? null : link.SelectSingleNode("t");
				XmlNode url = link == null ? null : link.SelectSingleNode("l");
				Uri uri;
				links[i] = new WeatherLink(title == null ? "" : title.InnerText.Trim(),
					url != null && Uri.TryCreate(url.InnerText.Trim(), UriKind.Absolute, out uri) ? uri : null);
			}
		}

		public WeatherLink this[int index]
		{
			get { return links[index]; }
		}
	}

	/// <summary>
	/// A link of the weather feed
	/// </summary>
	public class WeatherLink
	{
		internal WeatherLink(string title, Uri url)
		{
			Title = title;
			Url = url;
		}

		public string Title { get; private set; }
		/// <summary>The address, null when the feed gave none</summary>
		public Uri Url { get; private set; }
	}
}
