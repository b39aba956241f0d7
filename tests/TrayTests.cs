/*
 * Checks the main window's tray icons, tray menu and mute entries. Each test opens a StandIn
 * scope, calls Weather.AlertSettings, starts the main window with Ui.Start and reads its private
 * controls through Ui.Field. It then changes WeatherRegistry values and calls ApplySettings, which
 * opens Settings and cancels it so the window picks up the new values. Pixel and Pixels read the
 * tray's temperature icon as a bitmap to check its colours. The finally blocks pass the window to
 * Weather.Close whether or not the assertions passed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Common;
using RenneVio.WeatherAlert.UI;
using RenneVio.WeatherAlert.UI.Properties;
using Xunit;

namespace WeatherAlert.Tests
{
	public class TrayTests
	{
		/// <summary>
		/// Walks the tray through its display modes: temperature icon with the full tooltip,
		/// condition icon only, both icons at once, then one icon alternating.
		/// </summary>
		[Fact]
		public void TheTrayShowsTheTemperatureTheConditionBothOrAlternating()
		{
			using (new StandIn())
			{
				Weather.AlertSettings();
				MainForm form = Ui.Start("USCA0982");
				try
				{
					NotifyIcon tray = Ui.Field<NotifyIcon>(form, "TheTray");
					NotifyIcon second = Ui.Field<NotifyIcon>(form, "SecondTrayIcon");
					string nl = Environment.NewLine;
					Assert.Same(Ui.Field<Icon>(form, "trayTempIcon"), tray.Icon);
					Assert.Equal("San Diego, CA" + nl + "Sunny" + nl + "Temperature: 75°F / 75°F", tray.Text);

					WeatherRegistry.ShowTempInTray = false;
					WeatherRegistry.ShowIconInTray = true;
					ApplySettings(form);
					Assert.Same(Ui.Field<Icon>(form, "trayCondIcon"), tray.Icon);

					WeatherRegistry.ShowTempInTray = true;
					// A negative switch interval shows both icons together, with the temperature
					// on TheTray and the condition on SecondTrayIcon, and each tooltip carries
					// only its own half of the text.
					WeatherRegistry.TraySwitchInterval = -1;
					ApplySettings(form);
					Assert.True(second.Visible);
					Assert.Same(Ui.Field<Icon>(form, "trayTempIcon"), tray.Icon);
					Assert.Same(Ui.Field<Icon>(form, "trayCondIcon"), second.Icon);
					Assert.Equal("San Diego, CA" + nl + "Temperature: 75°F / 75°F", tray.Text);
					Assert.Equal("San Diego, CA" + nl + "Sunny", second.Text);

					// A positive interval hides the second icon and swaps TheTray's icon over
					// time. Each Pump call waits up to 60 s, so the swap must be seen once in each
					// direction.
					WeatherRegistry.TraySwitchInterval = 1;
					ApplySettings(form);
					Assert.False(second.Visible);
					Ui.Pump(() => tray.Icon == Ui.Field<Icon>(form, "trayCondIcon"));
					Ui.Pump(() => tray.Icon == Ui.Field<Icon>(form, "trayTempIcon"));
				}
				finally
				{
					Weather.Close(form);
				}
			}
		}

		[Fact]
		public void TheTemperatureIconTakesTheSetColoursOrTheAlertColours()
		{
			using (new StandIn())
			{
				Weather.AlertSettings();
				WeatherRegistry.ShowTempAlertsInTray = false;
				WeatherRegistry.UseSystemTrayColor = false;
				WeatherRegistry.TrayBGColor = Color.Blue;
				WeatherRegistry.TrayFGColor = Color.Yellow;
				WeatherRegistry.TrayFont = new Font("Arial", 7, FontStyle.Bold);
				MainForm form = Ui.Start("USCA0982");
				try
				{
					// The background is the chosen blue because temperature alerts in the tray are
					// off.
					Assert.Equal(Color.Blue.ToArgb(), Pixel(form));
					Assert.True(Pixels(form, Color.Yellow) > 0);

					// The chosen font's style is drawn: regular strokes cover less of the icon.
					int bold = 256 - Pixels(form, Color.Blue);
					// The stroke count treats the icon as 256 pixels, that is 16 by 16, minus the
					// background pixels.
					WeatherRegistry.TrayFont = new Font("Arial", 7, FontStyle.Regular);
					ApplySettings(form);
					// A regular face must leave at least one drawn pixel and fewer than the bold
					// one. For example, bold 60 allows 1 to 59.
					Assert.InRange(256 - Pixels(form, Color.Blue), 1, bold - 1);

					// 75 is above the threshold of 70.
					WeatherRegistry.ShowTempAlertsInTray = true;
					ApplySettings(form);
					// The alert background replaces the chosen blue even though UseSystemTrayColor
					// is still false.
					Assert.Equal(Color.DarkRed.ToArgb(), Pixel(form));
				}
				finally
				{
					Weather.Close(form);
				}
			}
		}

		[Fact]
		public void TrayClicksAndMenuHideShowAndQuit()
		{
			using (new StandIn())
			{
				Weather.AlertSettings();
				MainForm form = Ui.Start("USCA0982");
				try
				{
					NotifyIcon tray = Ui.Field<NotifyIcon>(form, "TheTray");
					MenuItem showOrRestore = Ui.Field<MenuItem>(form, "ShoworRestoreEntry");
					// Double-clicking a shown window hides it and turns the shared menu entry into
					// its restore text. Clicking that entry shows the window again and restores
					// the minimize text.
					Raise(tray, "OnDoubleClick");
					Assert.False(form.Visible);
					Assert.Equal(Resources.RestoreMenuText, showOrRestore.Text);
					showOrRestore.PerformClick();
					Assert.True(form.Visible);
					Assert.Equal(Resources.MinimizeMenuText, showOrRestore.Text);

					Raise(tray, "OnDoubleClick");
					// The double-click hides the window again and the balloon click brings it
					// back, so it ends visible.
					Raise(tray, "OnBalloonTipClicked");
					Assert.True(form.Visible);

					// The Settings entry opens SettingsForm modally; WhenShown closes it from a
					// timer tick so PerformClick can return.
					Ui.WhenShown<SettingsForm>(settings => settings.Close(), () => Ui.Field<MenuItem>(form, "ShowSettingsEntry").PerformClick());
					Ui.Field<MenuItem>(form, "QuitMenuEntry").PerformClick();
					Assert.True(form.IsDisposed);
					// Disposed with the window (Mono's NotifyIcon drops its icon), not finalized later
					Assert.Null(tray.Icon);
				}
				finally
				{
					Weather.Close(form);
				}
			}
		}

		[Fact]
		public void MuteFollowsTheMenuAndTheSoundSettings()
		{
			using (new StandIn())
			{
				Weather.AlertSettings();
				WeatherRegistry.MuteAllSounds = false;
				MainForm form = Ui.Start("USCA0982");
				try
				{
					// The three mute entries live in different menus but are expected to stay in
					// step.
					MenuItem[] mutes = { Ui.Field<MenuItem>(form, "menuItemMute"), Ui.Field<MenuItem>(form, "trayMenuItemMute"), Ui.Field<MenuItem>(form, "mainMenuItemMute") };
					// Clicking the tray's entry mutes all three; clicking the first entry unmutes
					// all three.
					mutes[1].PerformClick();
					Assert.All(mutes, item => Assert.True(item.Checked && item.Enabled));
					mutes[0].PerformClick();
					Assert.All(mutes, item => Assert.False(item.Checked));

					WeatherRegistry.MuteAllSounds = true;
					ApplySettings(form);
					Assert.All(mutes, item => Assert.True(item.Checked && !item.Enabled && item.Text == Resources.MutedBySettingsText));

					WeatherRegistry.MuteAllSounds = false;
					WeatherRegistry.MuteBetweenHours = true;
					WeatherRegistry.MuteBeginHour = DateTime.Now.Hour;
					// The range starts this hour and ends two hours on, wrapping past midnight;
					// for example, at hour 23 it ends at 1.
					WeatherRegistry.MuteEndHour = (DateTime.Now.Hour + 2) % 24;
					ApplySettings(form);
					Assert.All(mutes, item => Assert.True(item.Checked && !item.Enabled && item.Text == Resources.MutedByTimeText));

					WeatherRegistry.MuteBetweenHours = false;
					ApplySettings(form);
					// With neither setting on, the entries are unlocked, unchecked and show the
					// plain mute text again.
					Assert.All(mutes, item => Assert.True(!item.Checked && item.Enabled && item.Text == Resources.MuteMenuText));
				}
				finally
				{
					Weather.Close(form);
				}
			}
		}

		/// <summary>Opens Settings and cancels it: the window then applies the registry's settings</summary>
		private static void ApplySettings(MainForm form)
		{
			// The Cancel click comes from a timer tick while the dialog's modal loop runs, so
			// showSettings returns. If the dialog never opens, WhenShown fails the test.
			Ui.WhenShown<SettingsForm>(settings => Ui.Field<Button>(settings, "Cancel").PerformClick(), () => form.showSettings(SettingsPane.TrayOptions));
		}

		/// <summary>The colour of the temperature icon's bottom left pixel (background)</summary>
		private static int Pixel(MainForm form)
		{
			// ToBitmap gives a new bitmap, which is disposed after the read; (0, Height - 1) is
			// the bottom-left corner.
			using (Bitmap icon = Ui.Field<Icon>(form, "trayTempIcon").ToBitmap())
			{
				return icon.GetPixel(0, icon.Height - 1).ToArgb();
			}
		}

		/// <summary>
		/// Counts the pixels of the temperature icon whose ARGB equals the colour exactly, so
		/// blended edge shades are not counted.
		/// </summary>
		private static int Pixels(MainForm form, Color color)
		{
			int count = 0;
			using (Bitmap icon = Ui.Field<Icon>(form, "trayTempIcon").ToBitmap())
			{
				for (int x = 0; x < icon.Width; x++)
				{
					for (int y = 0; y < icon.Height; y++)
					{
						count += icon.GetPixel(x, y).ToArgb() == color.ToArgb() ? 1 : 0;
					}
				}
			}
			return count;
		}

		/// <summary>Raises a NotifyIcon event as a click on the icon or its balloon does</summary>
		private static void Raise(NotifyIcon tray, string method)
		{
			// Finds the non-public instance method that takes one EventArgs, so the control's
			// subscribed handlers run as for a real click. With a wrong name, GetMethod returns
			// null and Invoke throws.
			typeof(NotifyIcon).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null).Invoke(tray, new object[] { EventArgs.Empty });
		}
	}
}
