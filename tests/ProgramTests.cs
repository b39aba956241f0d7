/*
 * Exercises the program on Mono against a test X display and the StandIn server. One test starts
 * two separate processes to check that a second start hands over to the first. Another calls a
 * private start-up method by reflection. The rest drive a live MainForm through the Ui helpers,
 * clicking menu items and pumping until the UI reaches the expected state. ChangeView and EditData
 * check the saved view and rewrite the server's data files so the next fetch returns other values.
 * StartCopy, WriteRegistry and ShownWindows give a child process its own home and count its mapped
 * windows through libX11.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Common;
using RenneVio.WeatherAlert.UI;
using Xunit;

namespace WeatherAlert.Tests
{
	public class ProgramTests
	{
		[Fact]
		public void SecondStartHandsOverToTheRunningCopyWhichShowsItsWindow()
		{
			using (StandIn standIn = new StandIn())
			{
				// The child's HOME sits inside the StandIn folder, so its registry, data and
				// socket are all deleted when the StandIn is disposed.
				string home = Path.Combine(standIn.Folder, "user");
				// Install already counted, one location, opening in the tray, no update check
				WriteRegistry(home, "", "WeatherAlert", "WeatherAlert");
				// Locations are stored as numbered pairs of values, ID0 and Name0 for the first.
				WriteRegistry(home, "weatheralert/locations", "ID0", "USCA0982", "Name0", "San Diego");
				WriteRegistry(home, "weatheralert/program options", "StartNormal", "False", "AutoUpdate", "False");
				Process first = StartCopy(home, standIn);
				try
				{
					// Settled once its first update is saved: its window is in the tray
					Wait(() => Directory.Exists(Path.Combine(home, "data/RenneVio/WeatherAlert/USCA0982")));
					// Pause before taking the baseline, so it is not counted while the first copy
					// is still changing its windows; the later check only needs the count to grow.
					Thread.Sleep(1000);
					// The first copy opens in the tray, so its window is not expected among the
					// mapped ones here; a rise afterwards means it was shown.
					int shown = ShownWindows();
					using (Process second = StartCopy(home, standIn))
					{
						// A second copy that hands over must exit on its own with code 0 rather
						// than stay up with a window of its own.
						Assert.True(second.WaitForExit(20000), "the second copy kept running");
						Assert.Equal(0, second.ExitCode);
					}
					// By now the second copy has exited, so any extra mapped WeatherAlert window
					// belongs to the first copy.
					Wait(() => ShownWindows() > shown);
					Assert.False(first.HasExited);
				}
				finally
				{
					// Kill only a running process; the first copy may already have exited if an
					// assertion above failed for that reason.
					if (!first.HasExited)
						first.Kill();
					// Bounded wait so cleanup cannot hang, and the process is gone before the
					// StandIn deletes the folder it uses.
					first.WaitForExit(5000);
					first.Dispose();
				}
			}
		}

		[Fact]
		public void UpdatedArgumentRemovesTheUpdateFilesAndOnlyUpdateBatMarksTheRun()
		{
			// The method and both flags are private statics, so they are reached by reflection and
			// invoked with a null target.
			MethodInfo process = typeof(Program).GetMethod("ProcessPreInstantiationCommandLineArguments", BindingFlags.NonPublic | BindingFlags.Static);
			FieldInfo updated = typeof(Program).GetField("g_wasJustUpdated", BindingFlags.NonPublic | BindingFlags.Static);
			FieldInfo crashed = typeof(Program).GetField("g_justCrashed", BindingFlags.NonPublic | BindingFlags.Static);
			// A fresh folder, because the method deletes files by relative name in the current
			// directory.
			string folder = Path.Combine(Path.GetTempPath(), "updated-" + Guid.NewGuid().ToString("N"));
			string oldDirectory = Environment.CurrentDirectory;
			Directory.CreateDirectory(folder);
			try
			{
				// The current directory is process-wide, so it is restored in the finally block
				// for the tests that follow.
				Environment.CurrentDirectory = folder;
				File.WriteAllText("WeathAlert.exe.bat", "");
				// With only WeathAlert.exe.bat present the file is deleted but the run is not
				// marked as updated; the argument is matched regardless of case, as the lower-case
				// form below also works.
				process.Invoke(null, new object[] { new string[] { "-UPDATED" } });
				Assert.False(File.Exists("WeathAlert.exe.bat"));
				Assert.False((bool)updated.GetValue(null));

				File.WriteAllText("update.bat", "");
				// With update.bat present the flag is set. The crash argument sets its own flag in
				// the same call, even when it comes before -updated.
				process.Invoke(null, new object[] { new string[] { "-crashedOnLastRun", "-updated" } });
				Assert.False(File.Exists("update.bat"));
				Assert.True((bool)updated.GetValue(null));
				Assert.True((bool)crashed.GetValue(null));
			}
			finally
			{
				// Both flags are static and outlive this test, so they are cleared even when an
				// assertion fails.
				updated.SetValue(null, false);
				crashed.SetValue(null, false);
				Environment.CurrentDirectory = oldDirectory;
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void ViewMenuSwitchesTheViewAndSavesIt()
		{
			using (new StandIn())
			{
				MainForm form = Ui.Start("USCA0982");
				try
				{
					// The saved view (the forecast pane) is taken on once the first update is in
					Assert.True(Ui.Field<MenuItem>(form, "menuItemForecast").Checked);
					GroupBox pane = Ui.Field<GroupBox>(form, "ForecastGroup");
					// The summary view hides the forecast pane and shows the on-top check box.
					ChangeView(form, "menuItemSummary", MainWindowState.Summary);
					Assert.False(pane.Visible);
					CheckBox onTop = Ui.Field<CheckBox>(form, "checkBoxOnTop");
					Assert.True(onTop.Visible);
					// Under Mono the window is made anew for the taskbar and Load comes again; its
					// start work (here the toolbar toggle) runs only once.
					bool toolbar = Ui.Field<MenuItem>(form, "menuItemshowViewToolbar").Checked;
					// On top also takes the window out of the taskbar.
					onTop.Checked = true;
					Assert.True(form.TopMost && !form.ShowInTaskbar);
					onTop.Checked = false;
					// Let the window that Mono makes anew process its Load; the toolbar setting,
					// in the menu and in the registry, must come through unchanged.
					Application.DoEvents();
					Assert.Equal(toolbar, Ui.Field<MenuItem>(form, "menuItemshowViewToolbar").Checked);
					Assert.Equal(toolbar, WeatherRegistry.ShowViewToolBar);
					// The saved names cross over: Forecast is the extended view, Extended the forecast pane
					ChangeView(form, "menuItemExtended", MainWindowState.Forecast);
					Assert.False(pane.Visible);
					// The radar view uses the same pane, with the radar picture showing.
					ChangeView(form, "menuItemRadar", MainWindowState.Radar);
					Assert.True(pane.Visible && Ui.Field<PictureBox>(form, "pictureBoxRadarImage").Visible);
					// The forecast menu item saves Extended and shows the tab group.
					ChangeView(form, "menuItemForecast", MainWindowState.Extended);
					Assert.True(Ui.Field<TabControl>(form, "ForecastTabGroup").Visible);
				}
				finally
				{
					Ui.Close(form);
				}
			}
		}

		[Fact]
		public void AboutOpensTheUpdatesOwnedByTheWindowAndAnUninstallQuits()
		{
			using (new StandIn())
			{
				MainForm form = Ui.Start("USCA0982");
				try
				{
					Form owner = null;
					// The outer handler runs once About is shown by clicking its menu item. Inside
					// it, the Update button opens the settings dialog; the inner handler records
					// the dialog's owner and closes it. Then the uninstall event is raised by
					// hand.
					Ui.WhenShown<About>(about =>
						{
							Ui.WhenShown<SettingsForm>(settings =>
								{
									owner = settings.Owner;
									settings.Close();
								},
								() => Ui.Field<Button>(about, "UpdateButton").PerformClick());
							// What CommonUtilities.Uninstall raises once it has deleted the settings and data
							// (deleting Mono's registry key here would break the tests that follow)
							((EventHandler)typeof(CommonUtilities).GetField("Uninstalling", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))(null, EventArgs.Empty);
						},
						() => Ui.Field<MenuItem>(form, "menuItemAbout").PerformClick());
					// The settings dialog is owned by the main window, not by About.
					Assert.Same(form, owner);
					// The main window is disposed once the uninstall event has been raised.
					Assert.True(form.IsDisposed);
				}
				finally
				{
					Ui.Close(form);
				}
			}
		}

		[Fact]
		public void ForceUpdateFetchesAtOnceAndClearCacheRemovesTheSavedData()
		{
			using (StandIn standIn = new StandIn())
			{
				// Standard units make the label show the data file's value as it is, 75 here.
				WeatherRegistry.UseStandardUnits = true;
				MainForm form = Ui.Start("USCA0982");
				try
				{
					Label temperature = Ui.Field<Label>(form, "Temperature");
					Assert.Contains("75", temperature.Text);
					// Editing the file changes nothing on screen until a fetch; the force update
					// must fetch at once rather than wait for the timer.
					EditData(standIn, "locations.txt", "now = Sunny | 32 | 75 | 75", "now = Sunny | 32 | 91 | 91");
					Ui.Field<MenuItem>(form, "forceUpdate").PerformClick();
					Ui.Pump(() => temperature.Text.Contains("91"));

					// Each location's data is saved in a folder named by its ID under DataPath.
					Assert.True(Directory.Exists(Path.Combine(CommonUtilities.DataPath, "USCA0982")));
					Ui.Field<MenuItem>(form, "menuItemClearCache").PerformClick();
					// Clearing the cache removes DataPath itself, not just one location's folder.
					Assert.False(Directory.Exists(CommonUtilities.DataPath));
				}
				finally
				{
					Ui.Close(form);
				}
			}
		}

		[Fact]
		public void FramesThatCannotBeHadShowTheErrorRetryLoadsThemAndALocationWithNoMapsListsNone()
		{
			using (StandIn standIn = new StandIn())
			{
				// Start on the first map in the list, Local Radar for this location.
				WeatherRegistry.PreviousMapIndex = 0;
				MainForm form = Ui.Start("USCA0982", "USME0328");
				try
				{
					ComboBox maps = Ui.Field<ComboBox>(form, "mapList");
					Button retry = Ui.Field<Button>(form, "retryButton");
					ChangeView(form, "menuItemRadar", MainWindowState.Radar);
					Ui.Pump(() => maps.Enabled);
					// Edits Local Radar's entry so that animating it fails: the retry button must
					// appear and the progress bar must be hidden.
					EditData(standIn, "radar.txt", "USCA0982 | Local Radar | yes | 5", "USCA0982 | Local Radar | yes | 0");
					Ui.Field<CheckBox>(form, "checkBoxMapAnimate").Checked = true;
					Ui.Pump(() => retry.Visible);
					Assert.False(Ui.Field<ProgressBar>(form, "imageProgress").Visible);

					// Restores the entry; Retry then loads the frames, enables the list again and
					// hides itself.
					EditData(standIn, "radar.txt", "USCA0982 | Local Radar | yes | 0", "USCA0982 | Local Radar | yes | 5");
					retry.PerformClick();
					Ui.Pump(() => maps.Enabled && !retry.Visible);

					// Edit > Location: no maps there, so none listed and Retry loads no other location's map
					MenuItem locations = Ui.Field<MenuItem>(form, "menuItemLocation");
					// The second location entry, the one with no maps.
					locations.MenuItems[1].PerformClick();
					Ui.Pump(() => retry.Visible);
					Assert.Equal(0, maps.Items.Count);
					retry.PerformClick();
					// Retry finds nothing to load there, so nothing is selected.
					Assert.Null(maps.SelectedItem);
					locations.MenuItems[0].PerformClick();
					Ui.Pump(() => maps.Enabled && !retry.Visible);
					// Back on the first location, both of its maps are listed again.
					Assert.Equal(2, maps.Items.Count);
				}
				finally
				{
					Ui.Close(form);
				}
			}
		}

		/// <summary>
		/// The saved WindowState may differ from the menu item's name, so the caller passes the
		/// value that should be saved.
		/// </summary>
		private static void ChangeView(MainForm form, string menuItem, MainWindowState saved)
		{
			MenuItem item = Ui.Field<MenuItem>(form, menuItem);
			item.PerformClick();
			Assert.True(item.Checked);
			Assert.Equal(saved, WeatherRegistry.WindowState);
		}

		private static void EditData(StandIn standIn, string file, string oldText, string newText)
		{
			string path = Path.Combine(standIn.DataFolder, file);
			string data = File.ReadAllText(path);
			// Guards the replacement: Replace does nothing when the text is absent, and the test
			// would then run against unchanged data.
			Assert.Contains(oldText, data);
			File.WriteAllText(path, data.Replace(oldText, newText));
		}

		/// <summary>Waits (20 s at most) without pumping: the windows belong to other processes</summary>
		private static void Wait(Func<bool> until)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!until())
			{
				// Fails the test after 20 seconds rather than looping forever; the condition is
				// polled every 100 ms.
				Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
				Thread.Sleep(100);
			}
		}

		/// <summary>Starts the built program as its own process for a user whose home is the folder</summary>
		private static Process StartCopy(string home, StandIn standIn)
		{
			// The program runs under mono. CodeBase is a URI, so it is turned into a local path,
			// and it is quoted in case the path holds spaces.
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath + "\"");
			start.UseShellExecute = false;
			// Output is redirected and drained by empty handlers below, so a full pipe cannot
			// block the child.
			start.RedirectStandardOutput = start.RedirectStandardError = true;
			// Mono's registry lives under HOME, so the child reads the values written by
			// WriteRegistry.
			start.EnvironmentVariables["HOME"] = home;
			// The child saves its weather data under home/data, the folder the handover test waits
			// for.
			start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(home, "data");
			// The single-instance channel's socket lives in the temp folder
			start.EnvironmentVariables["TMPDIR"] = standIn.Folder;
			// The child's web requests go through the StandIn server.
			start.EnvironmentVariables["http_proxy"] = "http://127.0.0.1:" + standIn.Server.Port;
			Process copy = Process.Start(start);
			copy.OutputDataReceived += delegate { };
			copy.ErrorDataReceived += delegate { };
			copy.BeginOutputReadLine();
			copy.BeginErrorReadLine();
			return copy;
		}

		/// <summary>Values (strings) of a key under the company's key in Mono's registry of that home</summary>
		private static void WriteRegistry(string home, string key, params string[] namesAndValues)
		{
			// Mono's registry keeps each key as a folder holding values.xml; an empty key writes
			// values at the company key itself.
			string folder = Path.Combine(home, ".mono/registry/CurrentUser/software/rennevio/" + key);
			Directory.CreateDirectory(folder);
			StringBuilder xml = new StringBuilder("<values>");
			// The arguments are read as name, value pairs.
			for (int i = 0; i < namesAndValues.Length; i += 2)
				xml.AppendFormat("<value name=\"{0}\" type=\"string\">{1}</value>", namesAndValues[i], namesAndValues[i + 1]);
			File.WriteAllText(Path.Combine(folder, "values.xml"), xml.Append("</values>").ToString());
		}

		/// <summary>Top-level windows titled WeatherAlert that are mapped on the test's X display</summary>
		private static int ShownWindows()
		{
			// A null name opens the display named by the DISPLAY environment variable.
			IntPtr display = XOpenDisplay(null);
			Assert.NotEqual(IntPtr.Zero, display);
			try
			{
				IntPtr root, parent, children;
				uint count;
				// Lists only the root's direct children, the top-level windows.
				XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
				int shown = 0;
				for (int i = 0; i < count; i++)
				{
					// children is a native array of window handles, read one pointer-sized slot at
					// a time.
					IntPtr window = Marshal.ReadIntPtr(children, i * IntPtr.Size), name;
					XWindowAttributes attributes;
					// A nonzero result means a name was fetched; that string is freed with XFree
					// whether or not it matches.
					if (XFetchName(display, window, out name) != 0)
					{
						if (Marshal.PtrToStringAnsi(name) == "WeatherAlert" && XGetWindowAttributes(display, window, out attributes) != 0
							&& attributes.map_state == 2)
							shown++;
						XFree(name);
					}
				}
				// The children array is native memory and is freed here; the display is closed in
				// the finally block.
				if (children != IntPtr.Zero)
					XFree(children);
				return shown;
			}
			finally
			{
				XCloseDisplay(display);
			}
		}

		/// <summary>
		/// Mirrors Xlib's XWindowAttributes field by field. Pointer- and long-sized fields are
		/// IntPtr so the offsets match on 64-bit, and Bool and int fields are int.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct XWindowAttributes
		{
			public int x, y, width, height, border_width, depth;
			public IntPtr visual, root;
			public int c_class, bit_gravity, win_gravity, backing_store;
			public IntPtr backing_planes, backing_pixel;
			public int save_under;
			public IntPtr colormap;
			public int map_installed, map_state;
			public IntPtr all_event_masks, your_event_mask, do_not_propagate_mask;
			public int override_redirect;
			public IntPtr screen;
		}

		[DllImport("libX11")]
		private static extern IntPtr XOpenDisplay(string name);

		[DllImport("libX11")]
		private static extern int XCloseDisplay(IntPtr display);

		[DllImport("libX11")]
		private static extern IntPtr XDefaultRootWindow(IntPtr display);

		[DllImport("libX11")]
		private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);

		[DllImport("libX11")]
		private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);

		[DllImport("libX11")]
		private static extern int XGetWindowAttributes(IntPtr display, IntPtr window, out XWindowAttributes attributes);

		[DllImport("libX11")]
		private static extern int XFree(IntPtr data);
	}
}
