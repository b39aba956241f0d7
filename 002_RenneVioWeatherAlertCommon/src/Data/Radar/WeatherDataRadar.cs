using RenneVio.WeatherAlert.Data.Radar;

namespace RenneVio.WeatherAlert.Data
{
	public partial class WeatherData
	{
		private readonly object radarLock = new object();
		private RadarDataSet radarData;

		/// <summary>
		/// The location's radar maps: listed when first needed, and listed anew on each update
		/// </summary>
		public RadarDataSet RadarData
		{
			get
			{
				lock (radarLock)
				{
					if (radarData == null)
						radarData = new RadarDataSet(LocationId);
					return radarData;
				}
			}
		}

		partial void OnFeedChanged()
		{
			RadarData.Refresh();
		}
	}
}
