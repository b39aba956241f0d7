/*
 * Tests the settings dialogs and option controls in-process. Each test creates a control, sets its
 * properties or its children found by name, and checks how one option constrains the others. find
 * looks up a named child at any depth, and search drives LocationLookup's text box and Search
 * button and returns the choices shown. Modal dialogs are answered by a WinForms Timer polling
 * Application.OpenForms, because PerformClick on the button that opens one returns only once it is
 * closed. Only the tests that reach the weather service create a StandIn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Data;
using RenneVio.WeatherAlert.Settings;
using Xunit;

namespace WeatherAlert.Tests
{
	public class SettingsTests
	{
		private static T find<T>(Control parent, string name) where T : Control
		{
			// Searching with true covers all descendants; if no control has the name, indexing the
			// empty result throws and the test fails.
			return (T)parent.Controls.Find(name, true)[0];
		}

		// Types the text and clicks Search, as a user would; returns the shown choices.
		private static string[] search(LocationLookup dialog, string text)
		{
			find<TextBox>(dialog, "locationLookupBox").Text = text;
			find<Button>(dialog, "findLocationsButton").PerformClick();
			ComboBox choices = find<ComboBox>(dialog, "locationChoices");
			// Closes the choices list if the search left it dropped down, before the items are
			// read.
			choices.DroppedDown = false;
			string[] shown = new string[choices.Items.Count];
			for (int i = 0; i < shown.Length; i++)
				shown[i] = choices.Items[i].ToString();
			return shown;
		}

		[Fact]
		public void SearchListsTheMatchesAndReturnsTheChosenOne()
		{
			using (new StandIn())
			using (LocationLookup dialog = new LocationLookup())
			{
				dialog.Show();
				Assert.Equal(new[] { "Portland, OR", "Portland, ME" }, search(dialog, "portland"));
				Assert.Null(dialog.SelectedLocation);
				// Choosing the second entry selects Portland, ME.
				find<ComboBox>(dialog, "locationChoices").SelectedIndex = 1;
				Assert.Equal("USME0328", dialog.SelectedLocation.Id);
				Assert.Equal("Portland, ME", dialog.SelectedLocation.Name);

				// A single match (here by postal code) is chosen at once.
				Assert.Equal(new[] { "Tulsa, OK" }, search(dialog, "74103"));
				Assert.Equal("USOK0555", dialog.SelectedLocation.Id);
			}
		}

		[Fact]
		public void SearchWithoutMatchOrServiceReturnsNoLocation()
		{
			using (StandIn standIn = new StandIn())
			using (LocationLookup dialog = new LocationLookup())
			{
				dialog.Show();
				Assert.Equal(new[] { "No locations match your search" }, search(dialog, "Atlantis"));
				Assert.Null(dialog.SelectedLocation);

				// With the server stopped, the lookup reports the failure as a choice instead of a
				// match.
				standIn.Server.Stop();
				Assert.Equal(new[] { "Cannot reach the weather service" }, search(dialog, "portland"));
				Assert.Null(dialog.SelectedLocation);
			}
		}

		[Fact]
		public void LocationsAreAddedThroughTheSearchAndRemoved()
		{
			using (new StandIn())
			using (Form host = new Form())
			{
				LocationsControl locations = new LocationsControl();
				host.Controls.Add(locations);
				host.Show();
				locations.SetLocations(new[] { new WeatherLocation("San Diego, CA", "USCA0982") });
				// The timer ticks on the UI thread, and the modal dialog's message loop keeps it
				// ticking while PerformClick below waits.
				Timer answer = new Timer();
				answer.Interval = 200;
				// The Add button opens the search modally; the timer answers it like a user.
				answer.Tick += delegate
				{
					for (int i = 0; i < Application.OpenForms.Count; i++)
					{
						LocationLookup dialog = Application.OpenForms[i] as LocationLookup;
						// Only a visible LocationLookup is the one the Add button opened.
						if (dialog == null || !dialog.Visible)
							continue;
						// Stopped first, so the tick does not run again while the dialog is being
						// answered.
						answer.Stop();
						search(dialog, "tulsa");
						find<Button>(dialog, "FinishedButton").PerformClick();
						// Closes the dialog if Finished did not end it with OK, so PerformClick
						// can return.
						if (dialog.DialogResult != DialogResult.OK)
							dialog.Close();
						break;
					}
				};
				answer.Start();
				find<Button>(locations, "AddLocationButton").PerformClick();
				answer.Dispose();
				Assert.Equal(new[] { "USCA0982", "USOK0555" }, Array.ConvertAll(locations.GetLocations(), l => l.Id));

				// Remove takes the selected entry; with none selected it does nothing.
				ListBox list = find<ListBox>(locations, "LocationList");
				list.SelectedIndex = 0;
				find<Button>(locations, "RemoveLocationButton").PerformClick();
				find<Button>(locations, "RemoveLocationButton").PerformClick();
				Assert.Equal("Tulsa, OK", locations.GetLocations()[0].Name);
				Assert.Single(locations.GetLocations());
			}
		}

		[Fact]
		public void TemperatureThresholdsFollowTheUnits()
		{
			using (TemperatureAlertControl temps = new TemperatureAlertControl())
			{
				temps.ImperialUnits = true;
				temps.HighTemperatureThreshold = 90;
				temps.LowTemperatureThreshold = 14;
				temps.ImperialUnits = false;
				// 90°F gives 32.2°C, shown as 32, and 14°F gives -10°C; converting back gives
				// 89.6°F, shown as 90, and 14°F.
				Assert.Equal(32, temps.HighTemperatureThreshold);
				Assert.Equal(-10, temps.LowTemperatureThreshold);
				Assert.Equal("\u00b0C", find<Label>(temps, "UnitLabelAbove").Text);
				temps.ImperialUnits = true;
				Assert.Equal(90, temps.HighTemperatureThreshold);
				Assert.Equal(14, temps.LowTemperatureThreshold);

				// Converted values beyond -50..100 fall back to the new unit's defaults.
				temps.ImperialUnits = false;
				temps.HighTemperatureThreshold = 45;
				temps.LowTemperatureThreshold = -48;
				temps.ImperialUnits = true;
				// 45°C is 113°F and -48°C is about -54°F; both fall outside -50..100, so the
				// Fahrenheit defaults of 70 and 30 are taken.
				Assert.Equal(70, temps.HighTemperatureThreshold);
				Assert.Equal(30, temps.LowTemperatureThreshold);
			}
		}

		[Fact]
		public void AlertsReadOffWithoutATrayIcon()
		{
			using (TemperatureAlertControl temps = new TemperatureAlertControl())
			using (InclementAlertControl inclement = new InclementAlertControl())
			using (NwsAlertControl nws = new NwsAlertControl())
			{
				Assert.True(find<RadioButton>(temps, "ActualButton").Enabled);
				inclement.AlertOnInclementBegin = true;
				nws.FlashingEnabled = true;
				nws.TrayEnabled = true;
				Assert.True(temps.AlertOnHighTemperature && inclement.AlertOnInclementBegin && nws.FlashingEnabled);
				// With no tray icon each control reads its alert options as off.
				temps.TrayEnabled = inclement.TrayEnabled = nws.TrayEnabled = false;
				Assert.False(temps.AlertOnHighTemperature || inclement.AlertOnInclementBegin || nws.FlashingEnabled);
				// The choices are kept for when the tray icon comes back.
				temps.TrayEnabled = inclement.TrayEnabled = nws.TrayEnabled = true;
				Assert.True(temps.AlertOnHighTemperature && inclement.AlertOnInclementBegin && nws.FlashingEnabled);
				Assert.True(find<RadioButton>(temps, "ActualButton").Enabled);
			}
		}

		[Fact]
		public void ConditionHelpWithoutATrayIconSaysTheTestBalloonCannotShow()
		{
			using (ConditionNotificationsControl condition = new ConditionNotificationsControl())
			{
				System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();
				Timer answer = new Timer();
				answer.Interval = 200;
				// Closes the first visible form on each tick and records its title. The help box
				// comes first, then the box saying there is no tray icon.
				answer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
						if (open.Visible)
						{
							shown.Add(open.Text);
							open.Close();
							break;
						}
				};
				answer.Start();
				find<Button>(condition, "ConditionHelpButton").PerformClick();
				answer.Dispose();
				Assert.Equal(new[] { "Help with weather condition alerts", "No tray icon" }, shown);
			}
		}

		[Fact]
		public void ForecastDaysStayInTheSlidersRange()
		{
			using (ForecastControl forecast = new ForecastControl())
			{
				forecast.DaysToShow = 3;
				Assert.Equal("Days in the forecast: 3", find<Label>(forecast, "ForecastDaysLabel").Text);
				forecast.DaysToShow = 0;
				forecast.DaysToShow = 11;
				// 0 and 11 are both rejected, leaving 3.
				Assert.Equal(3, forecast.DaysToShow);
				// Scrolling through one day means nothing.
				Assert.True(find<GroupBox>(forecast, "ScrollGroup").Enabled);
				forecast.DaysToShow = 1;
				Assert.False(find<GroupBox>(forecast, "ScrollGroup").Enabled);
			}
		}

		[Fact]
		public void SoundFileNamesTheChosenOption()
		{
			// With the file equal to the Windows sound, that option is the one checked.
			using (SoundOptionsControl sound = new SoundOptionsControl("windows.wav", "windows.wav"))
			{
				Assert.True(find<RadioButton>(sound, "WindowsSoundButton").Checked);
				sound.SoundFile = "storm.wav";
				Assert.True(find<RadioButton>(sound, "CustomSoundButton").Checked);
				Assert.Equal("storm.wav", sound.SoundFile);
				sound.SoundFile = null;
				Assert.True(find<RadioButton>(sound, "DefaultSoundButton").Checked);
				// A null file chooses the default sound, read back as an empty string.
				Assert.Equal("", sound.SoundFile);
				// The custom file is kept while another option is chosen.
				find<RadioButton>(sound, "CustomSoundButton").Checked = true;
				Assert.Equal("storm.wav", sound.SoundFile);
			}
		}

		[Fact]
		public void MainOptionsDelayAndStartWithoutTray()
		{
			using (MainOptionsControl main = new MainOptionsControl())
			{
				main.InitialUpdateDelay = 1;
				// For a one-second delay the label reads in the singular.
				Assert.Equal("second", find<Label>(main, "InitialDelaySecondsLabel").Text);
				main.InitialUpdateDelay = 30;
				Assert.Equal(30, main.InitialUpdateDelay);
				find<CheckBox>(main, "InitialUpdateDelayCheckbox").Checked = false;
				// Unchecking the delay makes it read 0.
				Assert.Equal(0, main.InitialUpdateDelay);

				main.TrayEnabled = true;
				main.StartNormal = false;
				Assert.False(main.StartNormal);
				main.TrayEnabled = false;
				// Without a tray the window must start normally, whatever was set before.
				Assert.True(main.StartNormal);
			}
		}

		[Fact]
		public void MutingAllAndByTimeExcludeEachOther()
		{
			using (GlobalSoundControl sounds = new GlobalSoundControl(true, true, 23, 6))
			{
				// With these constructor values, timed mute reads on and mute-all off; turning
				// mute-all on then clears timed mute.
				Assert.True(sounds.TimedMute);
				Assert.False(sounds.MuteAllSounds);
				Assert.Equal(23, sounds.MuteBeginHour);
				Assert.Equal(6, sounds.MuteEndHour);
				sounds.MuteAllSounds = true;
				Assert.False(sounds.TimedMute);
			}
		}

		[Fact]
		public void TrayIconChoicesSetIntervalAndTrayBehaviour()
		{
			using (TrayDisplayControl tray = new TrayDisplayControl())
			{
				TrayChangedEventArgs last = null;
				tray.TrayChanged += delegate(object sender, TrayChangedEventArgs e) { last = e; };
				tray.TraySwitchInterval = 5;
				Assert.Equal(5, tray.TraySwitchInterval);
				// -1 is kept as it is.
				tray.TraySwitchInterval = -1;
				Assert.Equal(-1, tray.TraySwitchInterval);

				tray.TrayOnMinimize = tray.TrayOnClose = true;
				tray.ShowConditionIcon = false;
				// Hiding the condition icon still leaves the temperature icon, so the tray icon
				// stays.
				Assert.True(last.HasTrayIcon && last.HasTemperature);
				tray.ShowTemperatureIcon = false;
				Assert.False(last.HasTrayIcon);
				// With no icon the window is never sent to the tray.
				Assert.False(tray.TrayOnMinimize || tray.TrayOnClose);
			}
		}

		[Fact]
		public void TrayBackgroundIsClearWhileTransparentOrSystemColored()
		{
			using (TrayAppearanceControl look = new TrayAppearanceControl())
			{
				look.BackgroundColor = Color.FromArgb(128, 0, 0, 255);
				Assert.Equal(Color.FromArgb(128, 0, 0, 255), look.BackgroundColor);
				look.UseSystemTrayTextColor = true;
				// A system text color keeps the color but clears its alpha.
				Assert.Equal(Color.FromArgb(0, 0, 0, 255), look.BackgroundColor);
				look.UseSystemTrayTextColor = false;
				look.BackgroundColor = Color.FromArgb(0, 255, 0, 0);
				// A fully transparent color ticks the transparent box and disables the color
				// button.
				Assert.True(find<CheckBox>(look, "BGTransparentCheckbox").Checked);
				Assert.False(find<Button>(look, "BGColorButton").Enabled);
			}
		}
	}
}
