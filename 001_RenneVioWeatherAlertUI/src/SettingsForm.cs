/*
 * Runs a settings dialog that shows one page at a time, chosen from a tree. It loads every page
 * from WeatherRegistry when it is built and writes them back when OK is pressed. The constructor
 * puts the pages in an array indexed by SettingsPane and numbers the tree nodes depth-first, so
 * each node's Tag is the index of its page, then selects the requested page. The update button
 * swaps its Click handler between a check step and an apply step; the apply step downloads a file,
 * writes a batch script, starts it and exits the application.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using RenneVio.Utilities.General;
using RenneVio.Utilities.UI;
using RenneVio.WeatherAlert.Common;
using RenneVio.WeatherAlert.Settings;
using RenneVio.WeatherAlert.Settings.Properties;
using WeatherData = RenneVio.WeatherAlert.Data.WeatherData;
using WeatherLocation = RenneVio.WeatherAlert.Data.WeatherLocation;

namespace RenneVio.WeatherAlert.UI
{
	public partial class SettingsForm : Form
	{
		#region Variables
		private LocationsControl LocationsSettings;
		private AppearanceEffectControl AppearanceEffectSettings;
		private ForecastControl ForecastSettings;
		private NwsAlertControl NwsAlertSettings;
		private InclementAlertControl InclementAlertSettings;
		private TemperatureAlertControl TemperatureAlertSettings;
		private GlobalSoundControl GlobalSoundSettings;
		private ConditionNotificationsControl ConditionNotificationSettings;
		private TrayAppearanceControl TrayAppearanceSettings;
		/// <summary>
		/// True only when the dialog was opened on the Updates pane; a "latest version" result then
		/// closes the dialog by clicking Cancel.
		/// </summary>
		private bool calledUpdate = false;
		/// <summary>
		/// Raised through OnDownloadStepComplete during ApplyUpdate; the constructor subscribes
		/// UpdateGUI_DownloadStepComplete, which moves the progress bar.
		/// </summary>
		private event ProgressChangedEventHandler DownloadStepComplete;
		/// <summary>
		/// Location ids copied when the dialog loads; saveOptions compares them with the new ids to
		/// find locations whose data folders should be deleted.
		/// </summary>
		private List<String> oldLocations;
		/// <summary>
		/// Indexed by (int)SettingsPane; each index must equal the depth-first number that
		/// associateNodes gives the matching tree node, or selecting a node shows the wrong page.
		/// </summary>
		private Control[] settingsPages;
		/// <summary>
		/// Holds whichever update-button handler is attached at the moment, so it can be detached
		/// by reference before the next one is attached.
		/// </summary>
		private EventHandler CheckForUpdatesButtonHandler;
		/// <summary>
		/// Stays null unless the three-argument constructor supplies an icon; ApplyUpdate passes it
		/// to ShowBalloonTip.
		/// </summary>
		private NotifyIcon forBalloon = null;
		#endregion

		/// <summary>
		/// Opens on the Main page.
		/// </summary>
		public SettingsForm()
			: this(SettingsPane.Main)
		{ }

		public SettingsForm(SettingsPane whichPage)
		{
			// Set before InitializeComponent so the controls created there inherit the system
			// dialog font.
			this.Font = SystemFonts.DialogFont;

			InitializeComponent();

			this.LocationsSettings = new LocationsControl();
			this.AppearanceEffectSettings = new AppearanceEffectControl();
			this.ForecastSettings = new ForecastControl();
			this.NwsAlertSettings = new NwsAlertControl();
			this.ConditionNotificationSettings = new ConditionNotificationsControl();
			this.InclementAlertSettings = new InclementAlertControl();
			this.TemperatureAlertSettings = new TemperatureAlertControl();
			this.GlobalSoundSettings = new GlobalSoundControl();
			this.TrayAppearanceSettings = new TrayAppearanceControl();

			LargeSettingsGroup.Text = Application.ProductName + " Settings:";

			SettingsTree.ExpandAll();
			SettingsTree.ShowPlusMinus = false;
			SettingsTree.ShowRootLines = false;

			// The size matches the twelve assignments below; the loop after them reads every slot,
			// so each one must be filled.
			settingsPages = new Control[12];

			settingsPages[(int)SettingsPane.Main] = mainOptionsControl1;
			settingsPages[(int)SettingsPane.Appearance] = AppearanceEffectSettings;
			settingsPages[(int)SettingsPane.Sounds] = GlobalSoundSettings;
			settingsPages[(int)SettingsPane.Locations] = LocationsSettings;
			settingsPages[(int)SettingsPane.NWSAlerts] = NwsAlertSettings;
			settingsPages[(int)SettingsPane.ConditionNotifications] = ConditionNotificationSettings;
			settingsPages[(int)SettingsPane.InclementAlerts] = InclementAlertSettings;
			settingsPages[(int)SettingsPane.TemperatureAlerts] = TemperatureAlertSettings;
			settingsPages[(int)SettingsPane.Forecast] = ForecastSettings;
			settingsPages[(int)SettingsPane.TrayOptions] = TrayOptionsGroup;
			settingsPages[(int)SettingsPane.TrayAppearance] = TrayAppearanceSettings;
			settingsPages[(int)SettingsPane.Updates] = updatesGroup;

			// Controls.Add makes OptionPanel the parent, so c.Parent gives the panel's size for
			// centring. For example, a 400-wide panel and a 300-wide page give x = 200 − 150 = 50.
			// Only the page in slot 0 starts visible.
			for (int i = 0; i < settingsPages.Length; i++)
			{
				Control c = settingsPages[i];
				OptionPanel.Controls.Add(c);
				c.Visible = (i == 0);
				c.Location = new Point((c.Parent.Width / 2) - (c.Width / 2), (c.Parent.Height / 2) - (c.Height / 2));
			}

			// Numbering starts at 0 on the root node and runs in preorder, matching the indexes of
			// settingsPages.
			int number = 0;
			associateNodes(SettingsTree.Nodes[0], ref number);

			#region Options
			initializeOptions();
			#endregion

			// Setting SelectedNode raises AfterSelect, which shows the matching page; getNode
			// returns null when no node carries that number.
			SettingsTree.SelectedNode = getNode(SettingsTree.Nodes[0], (int)whichPage);

			DownloadStepComplete += new ProgressChangedEventHandler(UpdateGUI_DownloadStepComplete);

			// Opening straight on Updates runs the check at once. CheckForUpdatesButton_1stClick
			// then attaches the apply handler itself. Any other page only wires the check to the
			// button.
			if (whichPage == SettingsPane.Updates)
			{
				this.calledUpdate = true;
				// Sender and args are not read by the handler, so nulls are passed.
				CheckForUpdatesButton_1stClick(null, null);
			}
			else
			{
				CheckForUpdatesButtonHandler = new EventHandler(CheckForUpdatesButton_1stClick);
				CheckForUpdatesButton.Click += CheckForUpdatesButtonHandler;
			}
		}

		/// <summary>
		/// The chained constructor builds the whole dialog first; the icon is stored afterwards.
		/// </summary>
		public SettingsForm(SettingsPane whichPage, NotifyIcon balloonTipIcon)
			: this(whichPage)
		{
			forBalloon = balloonTipIcon;
			this.ConditionNotificationSettings.setBalloonTipIcon(balloonTipIcon);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
				// Drops the references to the pages; they are also child controls of OptionPanel.
				settingsPages = null;
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Calls the subscribers synchronously on the calling thread, which here is the UI thread
		/// running ApplyUpdate.
		/// </summary>
		private void OnDownloadStepComplete(ProgressChangedEventArgs e)
		{
			if (DownloadStepComplete != null)
			{
				DownloadStepComplete(this, e);
			}
		}

		#region Event Handlers
		/// <summary>
		/// Gives each node the current counter value, then recurses into its children. Because the
		/// counter is passed by ref, numbering continues across siblings: root 0, first child 1,
		/// that child's child 2, next sibling 3.
		/// </summary>
		private void associateNodes(TreeNode currentNode, ref int i)
		{
			currentNode.Tag = i++;

			foreach (TreeNode node in currentNode.Nodes)
			{
				associateNodes(node, ref i);
			}
		}

		/// <summary>
		/// Searches depth-first and returns the first node whose boxed Tag equals i, or null. Every
		/// node must already have a Tag from associateNodes, since Tag.Equals is called on it.
		/// </summary>
		private TreeNode getNode(TreeNode currentNode, int i)
		{
			if (currentNode.Tag.Equals(i))
				return currentNode;

			foreach (TreeNode node in currentNode.Nodes)
			{
				TreeNode tempNode;
				if ((tempNode = getNode(node, i)) != null)
				{
					return tempNode;
				}
			}

			return null;
		}

		/// <summary>
		/// Copies stored values into each page's properties. The Locations units must be set before
		/// the Temperature Alerts page reads them.
		/// </summary>
		private void initializeOptions()
		{
			#region Main
			// The list is a separate copy, so the later writes to LocationIds in saveOptions do
			// not change it.
			oldLocations = new List<String>(WeatherRegistry.LocationIds);

			mainOptionsControl1.StartNormal = WeatherRegistry.StartNormal;
			mainOptionsControl1.AutoStart = WeatherRegistry.AutoStart;
			mainOptionsControl1.InitialUpdateDelay = WeatherRegistry.InitialUpdateDelay;
			#endregion

			#region Locations
			LocationsSettings.SetLocations(
				WeatherLocation.CreateLocations(
				WeatherRegistry.LocationNames, 
				WeatherRegistry.LocationIds,
				WeatherRegistry.UseStandardUnits));
			LocationsSettings.ImperialUnits = WeatherRegistry.UseStandardUnits;
			// Subscribed after the initial units are assigned; later changes on the Locations page
			// are passed on to the Temperature Alerts page.
			LocationsSettings.UnitsChanged += LocationsSettings_UnitsChanged;
			#endregion

			#region Appearance
			AppearanceEffectSettings.AnimateResize = WeatherRegistry.DoResizeAnimation;
			AppearanceEffectSettings.AnimateExit = WeatherRegistry.DoExitFade;
			#endregion

			#region Sounds
			GlobalSoundSettings.MuteAllSounds = WeatherRegistry.MuteAllSounds;
			GlobalSoundSettings.TimedMute = WeatherRegistry.MuteBetweenHours;
			GlobalSoundSettings.MuteBeginHour = WeatherRegistry.MuteBeginHour;
			GlobalSoundSettings.MuteEndHour = WeatherRegistry.MuteEndHour;
			#endregion

			#region NWS Alerts
			NwsAlertSettings.AlertsEnabled = WeatherRegistry.ShowNwsAlerts;
			NwsAlertSettings.FlashingEnabled = WeatherRegistry.ShowNwsAlertsInTray;
			NwsAlertSettings.SoundsEnabled = WeatherRegistry.PlayNwsSound;
			NwsAlertSettings.SetWindowsSoundFileName(WeatherRegistry.DefaultWindowsSound);
			NwsAlertSettings.SelectedSoundFileName = WeatherRegistry.NwsSoundFile;
			#endregion

			#region Inclement Alerts
			InclementAlertSettings.SetInclementConditions(WeatherData.GetInclementConditions());
			InclementAlertSettings.AlertOnInclementBegin = WeatherRegistry.AlertOnInclement;
			InclementAlertSettings.AlertOnInclementStop = WeatherRegistry.AlertOnInclementStop;
			#endregion

			#region Temperature Alerts
			// Reads the Locations page's value, which was set just above from UseStandardUnits.
			TemperatureAlertSettings.ImperialUnits = LocationsSettings.ImperialUnits;
			TemperatureAlertSettings.AlertOnHighTemperature = WeatherRegistry.AlertOnTempAbove;
			TemperatureAlertSettings.HighTemperatureThreshold = WeatherRegistry.TempAboveThreshold;
			TemperatureAlertSettings.AlertOnLowTemperature = WeatherRegistry.AlertOnTempBelow;
			TemperatureAlertSettings.LowTemperatureThreshold = WeatherRegistry.TempBelowThreshold;
			TemperatureAlertSettings.UseActualTemperatureForAlerts = WeatherRegistry.UseActualTempForAlerts;
			TemperatureAlertSettings.ShowAlertsOnIcon = WeatherRegistry.ShowTempAlertsInTray;
			#endregion

			#region Forecast
			ForecastSettings.DaysToShow = WeatherRegistry.ForecastNumberOfDays;
			ForecastSettings.ScrollNormal = WeatherRegistry.ScrollNormal;
			#endregion

			#region Condition Notifications
			ConditionNotificationSettings.SoundsEnabled = WeatherRegistry.PlayConditionSound;
			ConditionNotificationSettings.SetWindowsSoundFileName(WeatherRegistry.DefaultWindowsSound);
			ConditionNotificationSettings.SelectedSoundFileName = WeatherRegistry.ConditionSoundFile;
			ConditionNotificationSettings.ConditionOptionsSelected += ConditionNotificationSettings_ConditionOptionsSelected;
			#endregion

			#region Tray Options
			TemperatureCheckbox.Checked = WeatherRegistry.ShowTempInTray;
			ConditionIconCheckbox.Checked = WeatherRegistry.ShowIconInTray;
			TrayOnMinCheckbox.Checked = WeatherRegistry.MinToTray;
			TrayOnClose.Checked = WeatherRegistry.ExitToTray;
			// A chained assignment. An interval of -1 means both icons are shown: SingleIconRadio
			// and the delay box become false and disabled, and BothIconsRadio becomes checked. An
			// interval of 5 gives the opposite.
			BothIconsRadio.Checked = !(TraySwitchDelay.Enabled = SingleIconRadio.Checked = WeatherRegistry.TraySwitchInterval != -1);
			// Math.Max maps the -1 marker to 1, so the delay box receives a value inside its 1–10
			// range.
			TraySwitchDelay.Value = Math.Max(1, WeatherRegistry.TraySwitchInterval);
			// Sets which tray-related controls are enabled from the two icon checkboxes just
			// loaded.
			validateTrayDependencies();
			#endregion

			#region Tray Appearance
			TrayAppearanceSettings.TextColor = WeatherRegistry.TrayFGColor;
			TrayAppearanceSettings.BackgroundColor = WeatherRegistry.TrayBGColor;
			TrayAppearanceSettings.DisplayFont = WeatherRegistry.TrayFont;
			TrayAppearanceSettings.ShowDegreeSymbol = WeatherRegistry.ShowDegreeSymbolInTray;
			TrayAppearanceSettings.UseSystemTrayTextColor = WeatherRegistry.UseSystemTrayColor;
			#endregion

			#region Updates
			// The box starts unchecked, so loading false raises no CheckedChanged and shows no
			// warning; loading true only enables the interval box.
			autoUpdateCheckbox.Checked = WeatherRegistry.AutoUpdate;
			// Stored intervals outside the box's 1–30 range make the Value setter throw an
			// ArgumentException; the fallback 7 is the designer default.
			try
			{
				autoUpdateCheckInterval.Value = WeatherRegistry.AutoUpdateInterval;
			}
			catch (ArgumentException)
			{
				autoUpdateCheckInterval.Value = 7;
			}
			#endregion
		}

		/// <summary>
		/// Writes each page's current values back to WeatherRegistry, the reverse of
		/// initializeOptions. It also deletes the data folders of locations that were removed.
		/// </summary>
		private void saveOptions()
		{
			#region Main
			WeatherRegistry.StartNormal = mainOptionsControl1.StartNormal;
			WeatherRegistry.AutoStart = mainOptionsControl1.AutoStart;
			WeatherRegistry.InitialUpdateDelay = mainOptionsControl1.InitialUpdateDelay;
			#endregion

			#region Appearance
			WeatherRegistry.DoResizeAnimation = AppearanceEffectSettings.AnimateResize;
			WeatherRegistry.DoExitFade = AppearanceEffectSettings.AnimateExit;
			#endregion

			#region Locations
			WeatherRegistry.UseStandardUnits = LocationsSettings.ImperialUnits;

			// Names and ids go into parallel arrays in the page's order, so index i of each refers
			// to the same location.
			WeatherLocation[] locs = LocationsSettings.GetLocations();
			String[] names = new String[locs.Length];
			String[] ids = new String[locs.Length];
			for (int i = 0; i < locs.Length; i++)
			{
				names[i] = locs[i].Name;
				ids[i] = locs[i].Id;
			}
			WeatherRegistry.LocationNames = names;
			WeatherRegistry.LocationIds = ids;
			List<string> newLocations = new List<String>(ids);
			// Ids from the snapshot that are no longer present have their data folders deleted
			// recursively. Null and empty ids are skipped, so Path.Combine never returns the data
			// root itself. Failures are swallowed per folder, so one locked folder does not stop
			// the rest.
			foreach (string s in oldLocations)
			{
				try
				{
					if (s != null && s.Length > 0 && !newLocations.Contains(s))
						Directory.Delete(Path.Combine(CommonUtilities.DataPath, s), true);
				}
				catch (ArgumentException) { }
				catch (IOException) { }
				catch (UnauthorizedAccessException) { }
			}
			#endregion

			#region NWS Alerts
			WeatherRegistry.ShowNwsAlerts = NwsAlertSettings.AlertsEnabled;
			WeatherRegistry.ShowNwsAlertsInTray = NwsAlertSettings.FlashingEnabled;
			WeatherRegistry.PlayNwsSound = NwsAlertSettings.SoundsEnabled;
			WeatherRegistry.NwsSoundFile = NwsAlertSettings.SelectedSoundFileName;
            #endregion

            #region Condition Notifications
            WeatherRegistry.PlayConditionSound = ConditionNotificationSettings.SoundsEnabled;
			WeatherRegistry.ConditionSoundFile = ConditionNotificationSettings.SelectedSoundFileName;
			#endregion

			#region Sounds
			WeatherRegistry.MuteAllSounds = GlobalSoundSettings.MuteAllSounds;
			WeatherRegistry.MuteBetweenHours = GlobalSoundSettings.TimedMute;
			WeatherRegistry.MuteBeginHour = GlobalSoundSettings.MuteBeginHour;
			WeatherRegistry.MuteEndHour = GlobalSoundSettings.MuteEndHour;
			#endregion

			#region Inclement Alerts
			WeatherRegistry.AlertOnInclement = InclementAlertSettings.AlertOnInclementBegin;
			WeatherRegistry.AlertOnInclementStop = InclementAlertSettings.AlertOnInclementStop;
			#endregion

			#region Temperature Alerts
			WeatherRegistry.AlertOnTempAbove = TemperatureAlertSettings.AlertOnHighTemperature;
			WeatherRegistry.AlertOnTempBelow = TemperatureAlertSettings.AlertOnLowTemperature;
			WeatherRegistry.TempAboveThreshold = TemperatureAlertSettings.HighTemperatureThreshold;
			WeatherRegistry.TempBelowThreshold = TemperatureAlertSettings.LowTemperatureThreshold;
			WeatherRegistry.UseActualTempForAlerts = TemperatureAlertSettings.UseActualTemperatureForAlerts;
			WeatherRegistry.ShowTempAlertsInTray = TemperatureAlertSettings.ShowAlertsOnIcon;
			#endregion

			#region Forecast
			WeatherRegistry.ForecastNumberOfDays = ForecastSettings.DaysToShow;
			WeatherRegistry.ScrollNormal = ForecastSettings.ScrollNormal;
			#endregion

			#region Tray Options
			WeatherRegistry.ShowTempInTray = TemperatureCheckbox.Checked;
			WeatherRegistry.ShowIconInTray = ConditionIconCheckbox.Checked;
			WeatherRegistry.MinToTray = TrayOnMinCheckbox.Checked;
			WeatherRegistry.ExitToTray = TrayOnClose.Checked;
			// -1 is the stored marker for showing both icons; otherwise the switch delay in
			// seconds is stored.
			if (BothIconsRadio.Checked)
				WeatherRegistry.TraySwitchInterval = -1;
			else
				WeatherRegistry.TraySwitchInterval = (int)TraySwitchDelay.Value;
			#endregion

			#region Tray Appearance
			WeatherRegistry.TrayFGColor = TrayAppearanceSettings.TextColor;
			WeatherRegistry.TrayBGColor = TrayAppearanceSettings.BackgroundColor;
			WeatherRegistry.TrayFont = TrayAppearanceSettings.DisplayFont;
			WeatherRegistry.ShowDegreeSymbolInTray = TrayAppearanceSettings.ShowDegreeSymbol;
			WeatherRegistry.UseSystemTrayColor = TrayAppearanceSettings.UseSystemTrayTextColor;
			#endregion

			#region Updates
			WeatherRegistry.AutoUpdate = autoUpdateCheckbox.Checked;
			WeatherRegistry.AutoUpdateInterval = (int)autoUpdateCheckInterval.Value;
			#endregion
		}

		/// <summary>
		/// Shows the page whose index equals the node's Tag and hides every other page.
		/// </summary>
		private void SettingsTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			for (int i = 0; i < settingsPages.Length; i++)
			{
				settingsPages[i].Visible = e.Node.Tag.Equals(i);
			}
		}

		private void TrayHelpButton_Click(object sender, EventArgs e)
		{
			MessageBox.Show(
				"Help for Tray Icon options:" +
				"\n------------------------------------------------------------------" +
				"\n\nThe tray is the small area next to the clock with icons in it." +
				"\n\nYou can choose to have " + Application.ProductName + " display icons in this area.  You can have it display the temperature, an icon to represent the current conditions, or both." +
				"\nIf you choose to show both, you can either display them simultaneous, using two icons, or as one icon that switches back and forth between each." +
				"\n\nYou can send the program to this (or these) icon(s) when you minimize the program, or when you close it." +
				"\nIf you do this, you can right click the icon to restore the window or quit the program.",
				"Help with Tray Icon options",
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
		}

		/// <summary>
		/// Also runs on the Load path, because initializeOptions changes these checkboxes.
		/// </summary>
		private void IconCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			// The radios, delay box and label are enabled only when both icon checkboxes are
			// checked.
			BothIconsRadio.Enabled = SingleIconRadio.Enabled = TraySwitchDelay.Enabled = SecondsLabel.Enabled = TemperatureCheckbox.Checked && ConditionIconCheckbox.Checked;
			// The delay box and label are then set again from the single-icon radio alone.
			SecondsLabel.Enabled = TraySwitchDelay.Enabled = SingleIconRadio.Checked;
			validateTrayDependencies();
		}

		private void validateTrayDependencies()
		{
			// The tray counts as enabled when at least one of the temperature or condition icons
			// is shown. That flag is then copied to the main page and four alert pages, and it
			// also enables the send-to-tray group.
			if ((!TemperatureCheckbox.Checked) && (!ConditionIconCheckbox.Checked))
			{
				mainOptionsControl1.TrayEnabled = false;
			}
			else
			{
				mainOptionsControl1.TrayEnabled = true;
			}
			NwsAlertSettings.TrayEnabled = ConditionNotificationSettings.TrayEnabled = InclementAlertSettings.TrayEnabled = TemperatureAlertSettings.TrayEnabled = mainOptionsControl1.TrayEnabled;

			SendToTrayGroup.Enabled = TemperatureCheckbox.Checked || ConditionIconCheckbox.Checked;
		}

		/// <summary>
		/// Discards changes held in Settings.Default; saveOptions is not called, so no
		/// WeatherRegistry values are written.
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
			RenneVio.WeatherAlert.Settings.Properties.Settings.Default.Reload();
		}

		/// <summary>
		/// The designer gives this button DialogResult.OK, so the dialog closes after this handler
		/// returns.
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			RenneVio.WeatherAlert.Settings.Properties.Settings.Default.Save();
			saveOptions();
		}

		private void IconsRadio_CheckedChanged(object sender, EventArgs e)
		{
			SecondsLabel.Enabled = TraySwitchDelay.Enabled = SingleIconRadio.Checked;
		}

		/// <summary>
		/// Scales a 0–100 percentage onto the bar's Maximum with integer division: at 55%, Maximum
		/// 100 gives 55 and Maximum 200 gives 110.
		/// </summary>
		private void UpdateGUI_DownloadStepComplete(object sender, ProgressChangedEventArgs e)
		{
			genericProgressBar.Value = (e.ProgressPercentage * genericProgressBar.Maximum) / 100;
		}
		#endregion

		#region updates
		/// <summary>
		/// Runs on the UI thread. Refresh repaints the dialog before the blocking download. The
		/// file's first line is skipped, the second is parsed as the latest version, and the rest
		/// is used as release notes.
		/// </summary>
		private void checkForUpdates()
		{
			this.Refresh();
			CheckForUpdatesButton.Enabled = false;
			TextReader text = null;
			try
			{
				statusTextBox.Text = "Checking for updates...please wait.";
				text = new StreamReader(new WebClient().OpenRead("http://www.weather-updates.example/weatheralertupdates/Weather.txt"));
				text.ReadLine();
				Version newVersion = new Version(text.ReadLine());
				Version oldVersion = new Version(Application.ProductVersion);

				string update = text.ReadToEnd();

				if (newVersion > oldVersion)
				{
					string newLine = Environment.NewLine;
					// When the marker text is absent, IndexOf returns -1; Substring(0, -1) then
					// throws, and the catch keeps the full notes.
					int updateStart = update.IndexOf("WeatherAlert", StringComparison.OrdinalIgnoreCase);
					try
					{
						update = update.Replace("\n", newLine);
						// Cuts the notes just before "WeatherAlert " that precedes the installed
						// version. If the version appears at index 50, i = 50 − 13 = 37, and only
						// text for newer versions remains.
						int i = update.IndexOf(Application.ProductVersion, 0, StringComparison.OrdinalIgnoreCase) - ("WeatherAlert".Length + 1);
						if (i > 0)
						{
							updateStart = i;
						}
						update = update.Substring(0, updateStart);
					}
					catch (ArgumentException) { }

					statusTextBox.Text = "Your version: " + Application.ProductVersion + newLine + "Current Version: " + newVersion + newLine +
						update + newLine + newLine + "Would you like to update?";
					// Re-enabled for the second click, which CheckForUpdatesButton_1stClick has
					// already wired to ApplyUpdate.
					CheckForUpdatesButton.Enabled = true;
				}
				else
				{
					statusTextBox.Text = "You have the latest version.";
					// Detaches the apply handler, so later clicks do nothing.
					CheckForUpdatesButton.Click -= CheckForUpdatesButtonHandler;
					if (calledUpdate)
					{
						// PerformClick runs Cancel_Click and closes the dialog with
						// DialogResult.Cancel.
						this.Cancel.PerformClick();
					}
				}

			}
			catch (WebException)
			{
				statusTextBox.Text = "Error checking for updates.  Could not download version data.";
				CheckForUpdatesButton.Click -= CheckForUpdatesButtonHandler;
			}
			catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is OverflowException)
			{
				statusTextBox.Text = "Error checking for updates.  Could not read version data.";
				CheckForUpdatesButton.Click -= CheckForUpdatesButtonHandler;
			}
			finally
			{
				// Runs on every path, including the early failures.
				if (text != null) text.Close();
			}
		}

		/// <summary>
		/// Reads the download in chunks of a tenth of the reported length, then reads the remainder
		/// that Math.Floor left over. Progress starts at 10 and each chunk reports completed × 90 +
		/// 10: 10, 19, 28 and so on. The file is written next to the executable, and the batch
		/// script started afterwards replaces the program.
		/// </summary>
		private void ApplyUpdate()
		{
			statusTextBox.Text = "Now downloading the current version." + Environment.NewLine + "The program will apply the update once it is complete.";
			CheckForUpdatesButton.Enabled = false;
			this.Refresh();

			Single step = .1f;

			BinaryReader fileReader = null;
			WebResponse response = null;
			Stream responseStream = null;
			byte[] tempBytes = null;
			BinaryWriter fileWriter = null;
			try
			{
				response = WebRequest.Create("https://www.weather-updates.example/weatheralertupdates/WeatherAlertZipped.exe").GetResponse();

				responseStream = response.GetResponseStream();
				fileReader = new BinaryReader(responseStream);
				int fileSize = Convert.ToInt32(response.ContentLength);
				tempBytes = new byte[fileSize];

				OnDownloadStepComplete(new ProgressChangedEventArgs(10, null));
				// For a 1005-byte file, readBytes is floor(0.1 × 1005) = 100.
				Int32 count = 0, readBytes = (Int32)Math.Floor(step * fileSize);
				Single completed = 0;
				while (completed < 1)
				{
					fileReader.ReadBytes(readBytes).CopyTo(tempBytes, count);
					count += readBytes;
					OnDownloadStepComplete(new ProgressChangedEventArgs((int)((completed * 90) + 10), null));
					completed += step;
				}
				fileReader.ReadBytes(fileSize - count).CopyTo(tempBytes, count);

				// Saved in the program folder, where the batch script below expects to find it.
				fileWriter = new BinaryWriter(File.Create(Application.StartupPath + "\\WeatherAlertZipped.exe"));
				fileWriter.Write(tempBytes);
				statusTextBox.Text = "Download complete.  Applying update...";
				CommonUtilities.ShowBalloonTip("Download complete", "Applying Update Now...", 10000, ToolTipIcon.Info, true, forBalloon);
				Thread.Sleep(2500);	//so people can reply to the prompt
			}
			catch (Exception ex) when (ex is NullReferenceException || ex is OverflowException)
			{
				// An OverflowException means the server sent no length (-1), so there is no buffer
				// to read the file into.
				statusTextBox.Text = "Could not download updated file.";
				return;
			}
			catch (WebException wex)
			{
				statusTextBox.Text = "Could not download updated file.\n" + wex.Message;
				return;
			}
			catch (IOException ioe)
			{
				statusTextBox.Text = "Could not download updated file.\n" + ioe.Message;
				return;
			}
			catch (UnauthorizedAccessException uaeex)
			{
				statusTextBox.Text = "Could not write to program directory.\nTry restarting WeatherAlert with Administrator privileges if you have placed WeatherAlert in the Program Files directory.\n" + uaeex.Message;
				return;
			}
			finally
			{
				// Runs on every path, including the early returns from the catch blocks above.
				if (response != null) response.Close();
				if (fileReader != null) fileReader.Close();
				if (responseStream != null) responseStream.Close();
				if (fileWriter != null) fileWriter.Close();
			}

			string updateFilename = Path.Combine(Application.StartupPath, "update.bat");
			string programFiles = Application.StartupPath;
			// The ping to the local host acts as a delay of a few seconds, so the program can exit
			// before its executable is deleted. The script then runs the downloaded package and
			// waits for it, deletes the package, and restarts the program with -updated.
			string update = "@echo off\ncd \"" + programFiles + "\"" +
							"\necho Applying update..." +
							"\nping 127.0.0.1 -n 5 -w 1000 >nul" +
							"\ndel WeatherAlert.exe" +
							"\nstart /wait WeatherAlertZipped.exe" +
							"\ndel WeatherAlertZipped.exe" +
							"\nstart WeatherAlert.exe -updated";
			StreamWriter batFile = null;
			try
			{
				// A failure to write the script returns before anything is started, so the running
				// program is left in place.
				batFile = File.CreateText(updateFilename);
				batFile.Write(update);
			}
			catch (Exception ex) when (ex is IOException || ex is NullReferenceException)
			{
				statusTextBox.Text = "Error applying update: Could not write update file.";
				return;
			}
			finally
			{
				if (batFile != null) batFile.Close();
			}
			try
			{
				((MainForm)Owner).QuitOverride = true;

				// The Owner must be a MainForm; QuitOverride is set on it before the prompt and
				// the exit.
				if (MessageBox.Show(
					"The program must now close to apply the update.\nWould you like to save your settings?",
					"Save before exit?",
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
					saveOptions();

				// The script is started before the exit; a Win32Exception from starting it keeps
				// the program open and shows the error.
				Process.Start(updateFilename);
				System.Windows.Forms.Application.Exit();
			}
			catch (Win32Exception w32ex)
			{
				statusTextBox.Text = "Error applying update: Could not update program.\n" + w32ex.ToString();
				return;
			}
		}

		/// <summary>
		/// ApplyUpdate returns normally on failure, and the handler is then detached, so the button
		/// does nothing afterwards.
		/// </summary>
		private void CheckForUpdatesButton_2ndClick(object sender, EventArgs e)
		{
			ApplyUpdate();
			CheckForUpdatesButton.Click -= CheckForUpdatesButtonHandler;
		}

		/// <summary>
		/// The apply handler is attached before the check runs. checkForUpdates detaches it again
		/// on any result except "newer version found".
		/// </summary>
		private void CheckForUpdatesButton_1stClick(object sender, EventArgs e)
		{
			CheckForUpdatesButton.Text = "Apply Update";
			CheckForUpdatesButton.Click -= CheckForUpdatesButtonHandler;
			CheckForUpdatesButtonHandler = new EventHandler(CheckForUpdatesButton_2ndClick);
			CheckForUpdatesButton.Click += CheckForUpdatesButtonHandler;
			checkForUpdates();
		}

		private void UpdatesHelp_Click(object sender, EventArgs e)
		{
			MessageBox.Show(
				"Help for Automatic Updates:" +
				"\n------------------------------------------------------------------" +
				"\n\nThis keeps your program up-to-date by checking the internet for updates." +
				"\n\nNo personal information is sent; the program merely downloads version information from the website." +
				"\nIf an update is available, you will see what changes are in the new version in the message window above." +
				"\n\nIf you choose to update, the program will download the update, and then close so that the update can be applied." +
				"\nIf any problems occur, you should first attempt to update again, and if that doesn't work, please click 'About' in the menu and email the author for help.\n",
				"Help with Updates",
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
		}

		private void SettingsForm_Load(object sender, EventArgs e)
		{
			// Requires a non-null Owner. When the owner is minimized, the dialog is centred on the
			// primary screen's working area; for example, a width of 1920 and a dialog width of
			// 400 give Left = 960 − 200 = 760.
			if (this.Owner.WindowState == FormWindowState.Minimized)
			{
				this.Left = (Screen.PrimaryScreen.WorkingArea.Width / 2) - (this.Width / 2);
				this.Top = (Screen.PrimaryScreen.WorkingArea.Height / 2) - (this.Height / 2);
			}
		}
		#endregion updates

		#region rarely used settings
		/// <summary>
		/// Deletes stored settings and all weather data, marks the owner form with QuitOverride,
		/// then exits.
		/// </summary>
		private void UninstallButton_Click(object sender, EventArgs e)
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
				((MainForm)this.Owner).QuitOverride = true;
				Application.Exit();
			}
		}

		private void autoUpdateCheckbox_CheckedChanged(object sender, EventArgs e)
		{
			// Warns each time the box is unchecked; the interval box is enabled only while the box
			// is checked.
			if (!autoUpdateCheckbox.Checked)
				MessageBox.Show("If you choose to disable automatic updates, please remember to check manually every so often.",
					"Warning!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			autoUpdateCheckInterval.Enabled = autoUpdateCheckbox.Checked;
		}

		/// <summary>
		/// Keeps the Temperature Alerts page in step with the units chosen on the Locations page.
		/// </summary>
		private void LocationsSettings_UnitsChanged(object sender, UnitsChangedEventArgs e)
		{
			if (e != null)
			{
				TemperatureAlertSettings.ImperialUnits = e.ImperialUnits;
			}
		}

		private void ConditionNotificationSettings_ConditionOptionsSelected(object sender, ConditionOptionsEventArgs e)
		{
			if (e != null)
			{
				try
				{
					// Moves to the child of the currently selected node whose position is given by
					// e.WhichSettings.
					SettingsTree.SelectedNode = SettingsTree.SelectedNode.Nodes[(int)e.WhichSettings];
				}
				catch (IndexOutOfRangeException) { }
			}

		}
		#endregion rarely used settings
	}
}
