/*
 * Fixed integer ids for settings panes, 0 to 11; About requests Updates.
 */
namespace RenneVio.WeatherAlert.UI
{
	public enum SettingsPane
	{
		Main = 0,
		Locations = 1,
		Appearance = 2,
		Sounds = 3,
		NWSAlerts = 4,
		ConditionNotifications = 5,
		InclementAlerts = 6,
		TemperatureAlerts = 7,
		Forecast = 8,
		TrayOptions = 9,
		TrayAppearance = 10,
		Updates = 11,
	}
}
