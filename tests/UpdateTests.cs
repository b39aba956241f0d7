/*
 * Checks update offers and the first-start install count against files written into StandIn's
 * DataFolder. The first test writes an update list and reads the status that SettingsForm shows on
 * its Updates pane. It then runs the private ApplyUpdate through reflection, while a Recorder
 * proxy notes every address requested. The second test constructs and disposes MainForm several
 * times, first with the server stopped and then running, and reads the counter file it leaves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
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
				// The offered version is one major above the running one; for example, 2.3.1 gives
				// 3.0.0.
				Version newer = new Version(current.Major + 1, 0, 0);
				// The list gives the latest version, then change notes under a heading for each
				// version; only notes newer than the running version should appear.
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

				// A list whose latest version equals the running one offers nothing.
				File.WriteAllText(Path.Combine(standIn.DataFolder, "updates", "Weather.txt"), "Updates\n" + current + "\n");
				using (SettingsForm settings = new SettingsForm(SettingsPane.Updates))
					Assert.Equal("You have the latest version.", Ui.Field<TextBox>(settings, "statusTextBox").Text);

				// Apply Update fetches the new version over https only (the stand-in answers it inside
				// TLS after CONNECT), saves it beside the program, then can't start update.bat under Mono.
				File.WriteAllText(Path.Combine(standIn.DataFolder, "updates", "WeatherAlertZipped.exe"), "new version");
				string saved = Application.StartupPath + "\\WeatherAlertZipped.exe";
				Recorder proxy = new Recorder(WebRequest.DefaultWebProxy);
				// Recorder wraps the existing default proxy, so requests still take the same route
				// while their addresses are noted. DefaultWebProxy is read by every WebRequest
				// made after this.
				WebRequest.DefaultWebProxy = proxy;
				WeatherRegistry.LocationIds = new[] { "USCA0982" };
				WeatherRegistry.AlreadyCountedInstall = true;
				try
				{
					using (MainForm main = new MainForm(false, false))
					using (SettingsForm settings = new SettingsForm(SettingsPane.Updates))
					{
						// Stopping updateTimer keeps the main window's own timed work from running
						// while the box pumps messages.
						Ui.Field<Timer>(main, "updateTimer").Stop();
						settings.Owner = main;
						// Neither main nor settings has been shown, so the first visible form is
						// the box that ApplyUpdate opens.
						Ui.WhenShown<Form>(box => box.Close(),
							() => typeof(SettingsForm).GetMethod("ApplyUpdate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(settings, null));
						Assert.StartsWith("Error applying update: Could not update program.", Ui.Field<TextBox>(settings, "statusTextBox").Text);
					}
					Assert.Equal("new version", File.ReadAllText(saved));
					Assert.Contains(new Uri("https://www.weather-updates.example/weatheralertupdates/WeatherAlertZipped.exe"), proxy.Asked);
					Assert.DoesNotContain(new Uri("http://www.weather-updates.example/weatheralertupdates/WeatherAlertZipped.exe"), proxy.Asked);
				}
				finally
				{
					// File.Delete does not throw for a missing file, so cleanup works whether or
					// not the files were written.
					File.Delete(saved);
					File.Delete(Path.Combine(Application.StartupPath, "update.bat"));
				}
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
				// Constructing MainForm with the install not yet counted runs the first-start
				// count.
				new MainForm(false, false).Dispose();
			}
			using (StandIn standIn = new StandIn())
			{
				string welcome = null;
				// The server is reachable now, so this start counts the install and shows the
				// welcome box, whose title is captured.
				Ui.WhenShown<Form>(box =>
					{
						welcome = box.Text;
						box.Close();
					},
					() => new MainForm(false, false).Dispose());
				Assert.Equal(RenneVio.WeatherAlert.UI.Properties.Resources.InstallWelcomeTitle, welcome);

				// Counted: a later start neither counts nor welcomes.
				new MainForm(false, false).Dispose();
				// Three starts leave a single count.
				Assert.Equal("weathercounter=1", File.ReadAllText(Path.Combine(standIn.DataFolder, "counters.txt")).Trim());
			}
		}

		/// <summary>A proxy that notes the addresses it is asked for</summary>
		private class Recorder : IWebProxy
		{
			private readonly IWebProxy proxy;
			public readonly List<Uri> Asked = new List<Uri>();

			public Recorder(IWebProxy proxy)
			{
				this.proxy = proxy;
			}

			public ICredentials Credentials { get; set; }

			/// <summary>
			/// Asked is locked because requests may ask for a proxy from other threads; the wrapped
			/// proxy still chooses the route.
			/// </summary>
			public Uri GetProxy(Uri destination)
			{
				lock (Asked)
					Asked.Add(destination);
				return proxy.GetProxy(destination);
			}

			/// <summary>
			/// Never bypassing means every destination passes through GetProxy and is recorded.
			/// </summary>
			public bool IsBypassed(Uri host)
			{
				return false;
			}
		}
	}
}
