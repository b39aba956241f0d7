using System;
using System.IO;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Common;
using RenneVio.WeatherAlert.UI;
using Xunit;

namespace WeatherAlert.Tests
{
	public class UpdateTests
	{
		[Fact]
		public void ANewerVersionIsOfferedWithItsChangesAndAnEqualOneIsNot()
		{
			using (StandIn standIn = new StandIn())
			{
				Version current = new Version(Application.ProductVersion);
				Version newer = new Version(current.Major + 1, 0, 0);
				File.WriteAllText(Path.Combine(standIn.DataFolder, "updates", "Weather.txt"),
					"Updates\n" + newer + "\nWeatherAlert " + newer + "\n- Something new\nWeatherAlert " + current + "\n- Something old\n");
				using (SettingsForm settings = new SettingsForm(SettingsPane.Updates))
				{
					string status = Ui.Field<TextBox>(settings, "statusTextBox").Text;
					Assert.Contains("Current Version: " + newer, status);
					Assert.Contains("- Something new", status);
					Assert.DoesNotContain("Something old", status);
					Assert.Equal("Apply Update", Ui.Field<Button>(settings, "CheckForUpdatesButton").Text);
				}

				File.WriteAllText(Path.Combine(standIn.DataFolder, "updates", "Weather.txt"), "Updates\n" + current + "\n");
				using (SettingsForm settings = new SettingsForm(SettingsPane.Updates))
					Assert.Equal("You have the latest version.", Ui.Field<TextBox>(settings, "statusTextBox").Text);
			}
		}

		[Fact]
		public void TheFirstStartCountsTheInstallOnceAndAFailedCountIsTriedAgain()
		{
			WeatherRegistry.LocationIds = new[] { "USCA0982" };
			WeatherRegistry.AlreadyCountedInstall = false;
			using (StandIn standIn = new StandIn())
			{
				// The counter can't be reached: nothing is counted, so the next start tries again.
				standIn.Server.Stop();
				new MainForm(false, false).Dispose();
			}
			using (StandIn standIn = new StandIn())
			{
				string welcome = null;
				Ui.WhenShown<Form>(box =>
					{
						welcome = box.Text;
						box.Close();
					},
					() => new MainForm(false, false).Dispose());
				Assert.Equal(RenneVio.WeatherAlert.UI.Properties.Resources.InstallWelcomeTitle, welcome);

				// Counted: a later start neither counts nor welcomes.
				new MainForm(false, false).Dispose();
				Assert.Equal("weathercounter=1", File.ReadAllText(Path.Combine(standIn.DataFolder, "counters.txt")).Trim());
			}
		}
	}
}
