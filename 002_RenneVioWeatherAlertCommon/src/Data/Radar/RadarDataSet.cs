using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

namespace RenneVio.WeatherAlert.Data.Radar
{
	/// <summary>
	/// The radar maps the weather service offers for a location
	/// </summary>
	public class RadarDataSet
	{
		private const string ListUrl = "http://xoap.weather.com/maps/local/{0}";
		private readonly string locationId;
		private readonly object listLock = new object();
		private RadarMap[] maps;

		/// <summary>
		/// Raised after the list was fetched again, on the updating thread
		/// </summary>
		public event EventHandler DataUpdated;

		internal RadarDataSet(string locationId)
		{
			this.locationId = locationId;
		}

		/// <summary>
		/// Whether the service listed any map for the location
		/// </summary>
		public bool ValidMaps
		{
			get { return getMaps().Length > 0; }
		}

		/// <summary>
		/// The map at the index of GetRadarList(); null outside the list
		/// </summary>
		public RadarMap this[int index]
		{
			get
			{
				RadarMap[] list = getMaps();
				return index >= 0 && index < list.Length ? list[index] : null;
			}
		}

		public RadarMap[] GetRadarList()
		{
			return (RadarMap[])getMaps().Clone();
		}

		/// <summary>
		/// Fetches the list again (new maps, nothing loaded) and raises DataUpdated
		/// </summary>
		internal void Refresh()
		{
			lock (listLock)
				maps = download();
			EventHandler handler = DataUpdated;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		private RadarMap[] getMaps()
		{
			lock (listLock)
			{
				if (maps == null)
					maps = download();
				return maps;
			}
		}

		/// <summary>
		/// The service's maps of the location; none without a location or when the list cannot be had
		/// </summary>
		private RadarMap[] download()
		{
			List<RadarMap> list = new List<RadarMap>();
			if (locationId.Length == 0)
				return list.ToArray();
			try
			{
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				document.Load(new MemoryStream(SingleRadar.Download(new Uri(string.Format(ListUrl, Uri.EscapeDataString(locationId))), null)));
				foreach (XmlElement map in document.SelectNodes("/maps/map"))
				{
					int frames;
					int.TryParse(map.GetAttribute("frames"), NumberStyles.Integer, CultureInfo.InvariantCulture, out frames);
					list.Add(new RadarMap(locationId, map.InnerText.Trim(), frames));
				}
			}
			catch (WebException) { list.Clear(); }
			catch (IOException) { list.Clear(); }
			catch (XmlException) { list.Clear(); }
			return list.ToArray();
		}
	}
}
