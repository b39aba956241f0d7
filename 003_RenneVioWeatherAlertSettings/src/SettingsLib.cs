using System;
using System.Windows.Forms;

namespace RenneVio.WeatherAlert.Settings
{
	/// <summary>
	/// Flags available for configuring real-time icon information.
	/// Values combine bitwise, and None must stay zero because HasTrayIcon compares against it.
	/// </summary>
	[Flags]
	public enum TrayIcons
	{
		/// <summary>
		/// Shown no real-time icons.
		/// </summary>
		None = 0,
		/// <summary>
		/// Shown temperature-based tray icon.
		/// </summary>
		Temperature = 1,
		/// <summary>
		/// Show condition-based tray icon.
		/// </summary>
		Condition = 2
	}

	/// <summary>
	/// Delegate used to handle UnitsChange events.
	/// </summary>
	public delegate void UnitsChangedEventHandler( object sender, UnitsChangedEventArgs e );

	/// <summary>
	/// Delegate used to handle tray events.
	/// </summary>
	public delegate void TrayChangedEventHandler( object sender, TrayChangedEventArgs e );

	/// <summary>
	/// Delegate used to handle condition events.
	/// </summary>
	public delegate void ConditionOptionsEventHandler( object sender, ConditionOptionsEventArgs e );
}
