/*
 * Checks the main window end to end: each test sets the WeatherRegistry values it depends on,
 * starts the window for zero, one or two location ids, then reads the window's controls by field
 * name and asserts on their text or state. Every test holds a StandIn through a using block for
 * its whole body and closes the window in a finally, so a failed assertion still closes it before
 * the StandIn is disposed. The settings tests hand Ui.WhenShown two delegates: the second opens
 * the SettingsForm, the first edits it and presses OK or Cancel, and the assertions after it check
 * what reached WeatherRegistry.
 */
using System.Windows.Forms;
using RenneVio.WeatherAlert.Common;
using RenneVio.WeatherAlert.Settings;
using RenneVio.WeatherAlert.UI;
using Xunit;

namespace WeatherAlert.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void AfterAnUpdateTheWindowShowsTheConditionsAndForecast()
		{
			using (new StandIn())
			{
				// Set before the window starts, so the first update already uses standard units
				// for the numbers asserted below.
				WeatherRegistry.UseStandardUnits = true;
				MainForm form = Ui.Start("USOK0555");
				try
				{
					Assert.Contains("Tulsa, OK", Ui.Field<GroupBox>(form, "NowGroup").Text);
					Assert.Contains("72", Ui.Field<Label>(form, "Temperature").Text);
					Assert.Contains("Thunderstorms", Ui.Field<Label>(form, "Condition").Text);
					Label[] highs = Ui.Field<Label[]>(form, "Highs");
					Assert.Contains("79", highs[0].Text);
				}
				finally
				{
					Ui.Close(form);
				}
			}
		}

		[Fact]
		public void ChangingTheForecastDaysWithALaterTabSelectedRebuildsTheTabs()
		{
			using (new StandIn())
			{
				// Starting at five days means the ten tabs checked below can only come from a
				// rebuild after OK.
				WeatherRegistry.ForecastNumberOfDays = 5;
				MainForm form = Ui.Start("USOK0555");
				try
				{
					TabControl tabs = Ui.Field<TabControl>(form, "ForecastTabGroup");
					// A tab other than the first is selected before the change, so the link checks
					// below show that the rebuild kept the link alive and on the selected tab.
					tabs.SelectedIndex = 3;
					Ui.WhenShown<SettingsForm>(settings =>
						{
							Ui.Field<ForecastControl>(settings, "ForecastSettings").DaysToShow = 10;
							Ui.Field<Button>(settings, "OKButton").PerformClick();
						},
						() => form.showSettings(SettingsPane.Forecast));
					Assert.Equal(10, tabs.TabPages.Count);
					Assert.Contains("Sunny", Ui.Field<Label[]>(form, "DayConditions")[9].Text);
					LinkLabel link = Ui.Field<LinkLabel>(form, "weatherComForecastLink");
					Assert.False(link.IsDisposed);
					Assert.Same(tabs.SelectedTab, link.Parent);
				}
				finally
				{
					Ui.Close(form);
				}
			}
		}

		[Fact]
		public void WithNoLocationTheProgramAsksForOne()
		{
			using (new StandIn())
			{
				// Filled inside the callback and checked after WhenShown returns.
				string pane = null;
				Ui.WhenShown<SettingsForm>(settings =>
					{
						pane = Ui.Field<TreeView>(settings, "SettingsTree").SelectedNode.Text;
						settings.Close();
					},
					() => Ui.Close(Ui.Start()));
				Assert.Equal("Locations", pane);
			}
		}

		[Fact]
		public void TheLocationMenuSwitchesLocation()
		{
			using (new StandIn())
			{
				// Menu item 1 is the second location, San Diego, so WhichLocation is expected to
				// be 1.
				MainForm form = Ui.Start("USOK0555", "USCA0982");
				try
				{
					GroupBox now = Ui.Field<GroupBox>(form, "NowGroup");
					Ui.Field<MenuItem>(form, "menuItemLocation").MenuItems[1].PerformClick();
					Ui.Pump(() => now.Text.Contains("San Diego"));
					Assert.Equal(1, WeatherRegistry.WhichLocation);
				}
				finally
				{
					Ui.Close(form);
				}
			}
		}

		[Fact]
		public void SettingsOkWritesTheRegistryAndCancelDoesNot()
		{
			using (new StandIn())
			{
				MainForm form = Ui.Start("USOK0555");
				try
				{
					// Starting from true lets Cancel (still true) and OK (now false) be told
					// apart.
					WeatherRegistry.ExitToTray = true;
					Ui.WhenShown<SettingsForm>(settings =>
						{
							Ui.Field<CheckBox>(settings, "TrayOnClose").Checked = false;
							Ui.Field<Button>(settings, "Cancel").PerformClick();
						},
						() => form.showSettings(SettingsPane.TrayOptions));
					Assert.True(WeatherRegistry.ExitToTray);
					Ui.WhenShown<SettingsForm>(settings =>
						{
							Ui.Field<CheckBox>(settings, "TrayOnClose").Checked = false;
							Ui.Field<Button>(settings, "OKButton").PerformClick();
						},
						() => form.showSettings(SettingsPane.TrayOptions));
					Assert.False(WeatherRegistry.ExitToTray);

					WeatherRegistry.UseSystemTrayColor = true;
					// Records the box's state as loaded, to show the dialog read the registry's
					// true before the test unticks it.
					bool shownTicked = false;
					Ui.WhenShown<SettingsForm>(settings =>
						{
							TrayAppearanceControl appearance = Ui.Field<TrayAppearanceControl>(settings, "TrayAppearanceSettings");
							shownTicked = appearance.UseSystemTrayTextColor;
							appearance.UseSystemTrayTextColor = false;
							Ui.Field<Button>(settings, "OKButton").PerformClick();
						},
						() => form.showSettings(SettingsPane.TrayAppearance));
					Assert.True(shownTicked);
					Assert.False(WeatherRegistry.UseSystemTrayColor);
				}
				finally
				{
					Ui.Close(form);
				}
			}
		}
	}
}
