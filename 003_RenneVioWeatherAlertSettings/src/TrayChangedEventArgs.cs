/*
 * Event data wraps a TrayIcons flag set and answers two questions: whether any icon is enabled
 * (anything but None) and whether the Temperature flag is among them.
 */
using System;

namespace RenneVio.WeatherAlert.Settings
{
	//-------------------------------------------------
	//	class TrayChangedEventArgs
	//-------------------------------------------------
	public class TrayChangedEventArgs : EventArgs
	{
		#region Private Data
		private TrayIcons icons;
		#endregion

		#region Contructor
		public TrayChangedEventArgs(TrayIcons enabledIcons)
		{
			icons = enabledIcons;
		}
		#endregion

		#region Public Properties
		public bool HasTrayIcon
		{
			get
			{
				return icons != TrayIcons.None;
			}
		}

		public bool HasTemperature
		{
			get
			{
				return (icons & TrayIcons.Temperature) != 0;
			}
		}
		#endregion
	}
}
