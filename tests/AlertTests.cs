using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Common;
using RenneVio.WeatherAlert.Data;
using RenneVio.WeatherAlert.UI;
using RenneVio.WeatherAlert.UI.Properties;
using Xunit;

namespace WeatherAlert.Tests
{
	public class AlertTests
	{
		private const string SanDiego = "USCA0982";

		[Fact]
		public void InclementWeatherStartingAndStoppingRaisesABalloonUnlessTurnedOff()
		{
			using (StandIn s = new StandIn())
			{
				Weather.AlertSettings();
				MainForm form = Ui.Start(SanDiego);
				try
				{
					List<string> balloons = Weather.Balloons(form);
					Weather.Update(s, form, SanDiego, "Thunderstorms | 4 | 75 | 75");
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 75 | 75");
					Assert.Equal(new[] { String.Format(Resources.InclementWeatherAlertTitle, "San Diego, CA"),
						String.Format(Resources.WeatherNotificationTitle, "San Diego, CA") }, balloons);

					WeatherRegistry.AlertOnInclement = WeatherRegistry.AlertOnInclementStop = false;
					Weather.Update(s, form, SanDiego, "Thunderstorms | 4 | 75 | 75");
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 75 | 75");
					Assert.Equal(2, balloons.Count);
				}
				finally
				{
					Weather.Close(form);
				}
			}
		}

		[Fact]
		public void CrossingATemperatureThresholdRaisesABalloonUnlessTurnedOff()
		{
			using (StandIn s = new StandIn())
			{
				Weather.AlertSettings();
				MainForm form = Ui.Start(SanDiego);
				try
				{
					List<string> balloons = Weather.Balloons(form);
					// Falling below the above-threshold (70) is no alert.
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 60 | 60");
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 75 | 75");
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 20 | 20");
					// With feels-like chosen, only the feels-like temperature crosses.
					WeatherRegistry.UseActualTempForAlerts = false;
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 20 | 75");
					string high = String.Format(Resources.HighTemperatureTitle, "San Diego, CA");
					Assert.Equal(new[] { high, String.Format(Resources.LowTemperatureTitle, "San Diego, CA"), high }, balloons);

					WeatherRegistry.AlertOnTempAbove = WeatherRegistry.AlertOnTempBelow = false;
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 20 | 20");
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 20 | 75");
					Assert.Equal(3, balloons.Count);
				}
				finally
				{
					Weather.Close(form);
				}
			}
		}

		[Fact]
		public void SevereWeatherAlertIsShownAndFlashesUntilOkUnlessTurnedOff()
		{
			using (StandIn s = new StandIn())
			{
				Weather.AlertSettings();
				WeatherRegistry.ShowIconInTray = true;
				WeatherRegistry.TraySwitchInterval = -1;
				WeatherRegistry.ShowNwsAlertsInTray = true;
				MainForm form = Ui.Start(SanDiego);
				try
				{
					List<string> balloons = Weather.Balloons(form);
					GroupBox pane = Ui.Field<GroupBox>(form, "ForecastGroup");
					System.Windows.Forms.Timer flash = Ui.Field<System.Windows.Forms.Timer>(form, "trayIconTimer");
					string file = Path.Combine(s.DataFolder, "locations.txt");
					File.WriteAllText(file, File.ReadAllText(file).Replace("[" + SanDiego + "]\n",
						"[" + SanDiego + "]\nalert = Coastal Flood Warning | Minor flooding is expected along the bay.\n"));
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 75 | 75");
					Assert.Equal(new[] { Resources.SWATitleNonSpecific }, balloons);
					Assert.Equal(String.Format(Resources.SWATitle, "San Diego, CA"), pane.Text);
					Assert.Contains("Coastal Flood Warning", Ui.Field<RichTextBox>(form, "weatherAlertText").Text);
					Assert.Contains("Minor flooding is expected along the bay.", Ui.Field<RichTextBox>(form, "weatherAlertText").Text);
					// Two tray icons become one that alternates every second.
					Assert.False(Ui.Field<NotifyIcon>(form, "SecondTrayIcon").Visible);
					Assert.True(flash.Enabled && flash.Interval == 1000);

					Ui.Field<Button>(form, "weatherAlertOK").PerformClick();
					Assert.NotEqual(String.Format(Resources.SWATitle, "San Diego, CA"), pane.Text);
					Assert.True(Ui.Field<NotifyIcon>(form, "SecondTrayIcon").Visible);
					Assert.False(flash.Enabled);

					// With the tray option off the alert is shown, but the two icons stay.
					WeatherRegistry.ShowNwsAlertsInTray = false;
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 75 | 75");
					Assert.Equal(2, balloons.Count);
					Assert.True(Ui.Field<NotifyIcon>(form, "SecondTrayIcon").Visible);
					Assert.False(flash.Enabled);
					Ui.Field<Button>(form, "weatherAlertOK").PerformClick();

					WeatherRegistry.ShowNwsAlerts = false;
					Weather.Update(s, form, SanDiego, "Sunny | 32 | 75 | 75");
					Assert.Equal(2, balloons.Count);
					Assert.NotEqual(String.Format(Resources.SWATitle, "San Diego, CA"), pane.Text);
				}
				finally
				{
					Weather.Close(form);
				}
			}
		}
	}

	/// <summary>Changes the stand-in's weather between the window's updates and records its balloons</summary>
	internal static class Weather
	{
		/// <summary>
		/// Every alert on, standard units, thresholds 70 and 32, actual temperature, the temperature
		/// in the tray; sounds muted, as Mono's beep can stall for seconds on a machine with no sound card
		/// </summary>
		public static void AlertSettings()
		{
			WeatherRegistry.UseStandardUnits = true;
			WeatherRegistry.AlertOnInclement = WeatherRegistry.AlertOnInclementStop = true;
			WeatherRegistry.AlertOnTempAbove = WeatherRegistry.AlertOnTempBelow = true;
			WeatherRegistry.TempAboveThreshold = 70;
			WeatherRegistry.TempBelowThreshold = 32;
			WeatherRegistry.UseActualTempForAlerts = true;
			WeatherRegistry.ShowNwsAlerts = true;
			WeatherRegistry.MuteAllSounds = true;
			WeatherRegistry.MuteBetweenHours = false;
			WeatherRegistry.ShowTempInTray = true;
			WeatherRegistry.ShowIconInTray = false;
			WeatherRegistry.TraySwitchInterval = 3;
			WeatherRegistry.DoExitFade = false;
		}

		/// <summary>
		/// The titles of the balloons the main tray icon shows from now on. Mono shows a balloon as a
		/// window of its own (NotifyIcon.BalloonWindow) with the title in its Title property.
		/// </summary>
		public static List<string> Balloons(MainForm form)
		{
			List<string> titles = new List<string>();
			Ui.Field<NotifyIcon>(form, "TheTray").BalloonTipShown += delegate
			{
				Form balloon = null;
				foreach (Form open in Application.OpenForms)
				{
					if (open.GetType().Name == "BalloonWindow" && !open.IsDisposed)
					{
						balloon = open;
					}
				}
				titles.Add((string)balloon.GetType().GetProperty("Title").GetValue(balloon, null));
			};
			return titles;
		}

		/// <summary>Closes the window and any balloon it left (a balloon is a form, which a later test's dialog wait could take)</summary>
		public static void Close(MainForm form)
		{
			Ui.Close(form);
			foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>()))
			{
				if (open.GetType().Name == "BalloonWindow")
				{
					open.Close();
				}
			}
		}

		/// <summary>
		/// Sets the location's "now" line (condition | icon | temperature | feels like) in the
		/// stand-in's data, forces an update and returns once the window has handled it
		/// </summary>
		public static void Update(StandIn s, MainForm form, string locationId, string now)
		{
			string file = Path.Combine(s.DataFolder, "locations.txt");
			string text = File.ReadAllText(file);
			int section = text.IndexOf("[" + locationId + "]");
			File.WriteAllText(file, text.Substring(0, section) + new Regex("(?m)^now = .*$").Replace(text.Substring(section), "now = " + now, 1));

			// The window handles the update in a call it posts to itself; this one is posted after it.
			bool handled = false;
			WeatherData data = Ui.Field<WeatherData>(form, "mainWeatherData");
			EventHandler<WeatherUpdateCompleteEventArgs> done = delegate { form.BeginInvoke((MethodInvoker)delegate { handled = true; }); };
			data.WeatherUpdateComplete += done;
			try
			{
				Ui.Field<MenuItem>(form, "forceUpdate").PerformClick();
				Ui.Pump(() => handled);
			}
			finally
			{
				data.WeatherUpdateComplete -= done;
			}
		}
	}
}
