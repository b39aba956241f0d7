namespace RenneVio.WeatherAlert.Common
{
	/// <summary>
	/// The view of the main window, stored in the registry as an int.
	/// Full is the full window with the forecast pane, the same as Extended.
	/// </summary>
	public enum MainWindowState
	{
		Summary,
		Forecast,
		Extended,
		Radar,
		Full = Extended
	}
}
