using System;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using RenneVio.Utilities.General;
using RenneVio.WeatherAlert.Data;

namespace RenneVio.WeatherAlert.Common
{
	/// <summary>
	/// Helpers shared by the program and its settings controls
	/// </summary>
	public static class CommonUtilities
	{
		/// <summary>
		/// Fahrenheit to Celsius, rounded to the nearest degree
		/// </summary>
		public static int FToC(int fahrenheit)
		{
			return (int)Math.Round((fahrenheit - 32) * 5 / 9.0, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Celsius to Fahrenheit, rounded to the nearest degree
		/// </summary>
		public static int CToF(int celsius)
		{
			return (int)Math.Round(celsius * 9 / 5.0 + 32, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Shows a balloon on the tray icon.
		/// </summary>
		/// <param name="showTrayIfHidden">true for program messages, which make a hidden tray icon
		/// visible; false for weather alerts, which are only shown on a visible icon</param>
		/// <returns>Whether the balloon was shown</returns>
		public static bool ShowBalloonTip(string title, string text, int timeoutMs, ToolTipIcon icon,
			bool showTrayIfHidden, NotifyIcon tray)
		{
			if (tray == null || tray.Icon == null)
				return false;
			if (!tray.Visible)
			{
				if (!showTrayIfHidden)
					return false;
				tray.Visible = true;
			}
			tray.ShowBalloonTip(timeoutMs, title, text, icon);
			return true;
		}

		/// <summary>
		/// Stores the new value in the slot and disposes the old one
		/// </summary>
		public static void SwapDisposable<T>(ref T slot, T value) where T : class, IDisposable
		{
			T old = slot;
			slot = value;
			if (old != null && !ReferenceEquals(old, value))
				old.Dispose();
		}

		/// <summary>
		/// Shows the new image in the picture box and disposes the old one
		/// </summary>
		public static void SwapPictureBoxImage(PictureBox box, Image image)
		{
			Image old = box.Image;
			box.Image = image;
			if (old != null && !ReferenceEquals(old, image))
				old.Dispose();
		}

		/// <summary>
		/// Plays a .wav file; "" plays the default sound
		/// </summary>
		public static void PlaySoundEvent(string file)
		{
			if (file == null || file.Length == 0)
				file = WeatherRegistry.DefaultWindowsSound;
			if (file == null || file.Length == 0 || !File.Exists(file))
			{
				SystemSounds.Beep.Play();
				return;
			}
			try
			{
				using (SoundPlayer player = new SoundPlayer(file))
					player.Play();
			}
			catch (InvalidOperationException)
			{
				SystemSounds.Beep.Play();
			}
		}

		/// <summary>
		/// The text colour of the taskbar clock, or null where the theme does not say
		/// </summary>
		public static Color? GetSystemTrayClockColor()
		{
			try
			{
				VisualStyleElement clock = VisualStyleElement.TaskbarClock.Time.Normal;
				if (VisualStyleRenderer.IsSupported && VisualStyleRenderer.IsElementDefined(clock))
					return new VisualStyleRenderer(clock).GetColor(ColorProperty.TextColor);
			}
			catch (InvalidOperationException)
			{ }
			return null;
		}

		/// <summary>
		/// The text colour of the taskbar clock for a window, the window text colour where the
		/// theme does not say
		/// </summary>
		public static Color GetSystemTrayClockColor(IntPtr handle)
		{
			return GetSystemTrayClockColor() ?? SystemColors.WindowText;
		}

		/// <summary>
		/// Makes an icon of the bitmap
		/// </summary>
		public static Icon GetIconFromBitmap(Bitmap bitmap)
		{
			IntPtr hIcon = bitmap.GetHicon();
			using (Icon temp = Icon.FromHandle(hIcon))
				return (Icon)temp.Clone();
		}

		/// <summary>
		/// Raised after an uninstall deleted the settings and data: the main window quits
		/// </summary>
		public static event EventHandler Uninstalling;

		/// <summary>
		/// Asks, then deletes the settings and the weather data and quits
		/// </summary>
		public static void Uninstall()
		{
			if (MessageBox.Show(
				"Are you sure you would like to uninstall this program and delete all of its settings?",
				"Are you sure?",
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				WeatherRegistry.DeleteData();
				WeatherData.DeleteAllData();
				Uninstalling.Raise(null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The folder holding a folder of downloaded data for each location id
		/// </summary>
		public static string DataPath
		{
			get
			{
				return Path.Combine(Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
					Application.CompanyName), Application.ProductName);
			}
		}
	}
}
