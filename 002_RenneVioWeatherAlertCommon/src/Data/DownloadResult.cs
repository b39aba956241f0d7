namespace RenneVio.WeatherAlert.Data
{
	/// <summary>
	/// How an update of the weather data ended
	/// </summary>
	public enum DownloadResult
	{
		/// <summary>Downloaded from the weather service</summary>
		Success,
		/// <summary>Read from the saved copy, which was still fresh</summary>
		Cached,
		/// <summary>The weather service could not be reached</summary>
		NoConnection,
		/// <summary>No location chosen, or the service does not know it</summary>
		NoLocation,
		/// <summary>The reply held no usable data</summary>
		NoData
	}
}
