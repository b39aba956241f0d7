using System;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Net;

namespace RenneVio.WeatherAlert.Settings
{
	#region Enumerations
	/// <summary>
	/// Values combine bitwise, and None must stay zero because HasTrayIcon compares against it.
	/// </summary>
	[Flags]
	public enum TrayIcons : int
	{
		None			= 0,
		Temperature	= 1
	}
	#endregion

	#region Event Delegates
	public delegate void UnitsChangedEventHandler(
		object  sender,
		UnitsChangedEventArgs e);
	public delegate void TrayChangedEventHandler(
		object  sender,
		TrayChangedEventArgs e);
	#endregion
}
