using System;

namespace RenneVio.WeatherAlert.Data
{
	/// <summary>
	/// Tells how an update of the weather data ended
	/// </summary>
	public class WeatherUpdateCompleteEventArgs : EventArgs
	{
		private readonly DownloadResult updateResult;
		private readonly string nwsAlertData;

		public WeatherUpdateCompleteEventArgs(DownloadResult updateResult, string nwsAlertData)
		{
			this.updateResult = updateResult;
			this.nwsAlertData = nwsAlertData;
		}

		public DownloadResult UpdateResult
		{
			get { return updateResult; }
		}

		/// <summary>
		/// The text of the location's severe weather alerts; "" when there are none
		/// </summary>
		public string NwsAlertData
		{
			get { return nwsAlertData; }
		}
	}
}
