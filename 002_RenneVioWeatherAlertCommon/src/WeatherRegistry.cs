using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RenneVio.WeatherAlert.Common
{
	/// <summary>
	/// The registry key for storing program settings
	/// </summary>
	public sealed class WeatherRegistry
	{
		//no need to instantiate this class
		public WeatherRegistry()
		{
		}

		/// <summary>
		/// Delete all saved program data
		/// </summary>
		public static void DeleteData()
		{
			// Removes the whole program key. Start-with-Windows is then cleared separately,
			// because the Run entry lives outside the program key. The flag is set last; from then
			// on every program getter returns its default and every program setter does nothing,
			// so the deleted key is not recreated.
			Registry.CurrentUser.DeleteSubKeyTree(regPath);
			AutoStart = false;
			DeletionInProgress = true;
		}

		/// <summary>
		/// The IDs of all locations being monitored
		/// </summary>
		public static string[] LocationIds
		{
			get
			{
				// The count comes from the contiguous ID0, ID1, ... values. A gap ends the list,
				// so ID0, ID1 and ID3 give two locations.
				string[] locids = new string[locationCount];
				for (int index = 0; index < locids.Length; index++)
					locids[index] = getRegistryValue("Locations", "ID" + index.ToString());
				return locids;
			}
			set
			{
				// Writes value[i] as ID{i}, then deletes the trailing IDs left over from a longer
				// old list. Going from 4 to 2 locations removes ID2 and ID3. An empty string
				// written for an index makes locationCount stop at that index.
				for (int index = 0; index < value.Length; index++)
					setRegistryValue("Locations", "ID" + index.ToString(), value[index]);
				// Stops at the first missing or empty value, which is the same rule locationCount
				// uses.
				for (int index = value.Length; 
					getRegistryValue("Locations", "ID" + index.ToString()).Length > 0; 
					index++)
					using (RegistryKey locationsKey = programKey.OpenSubKey("Locations", true))
						locationsKey.DeleteValue("ID" + index.ToString(), false);
			}
		}

		/// <summary>
		/// The names of all locations being monitored
		/// </summary>
		public static string[] LocationNames
		{
			get
			{
				// The array is sized by the ID count, not the name count. Extra names are ignored,
				// and a missing name comes back as "".
				string[] names = new string[locationCount];
				for (int index = 0; index < names.Length; index++)
					names[index] = getRegistryValue("Locations", "Name" + index.ToString());
				return names;
			}
			set
			{
				// Trailing Name values past the new length are deleted the same way as the IDs.
				for (int index = 0; index < value.Length; index++)
					setRegistryValue("Locations", "Name" + index.ToString(), value[index]);
				for (int index = value.Length; 
					getRegistryValue("Locations", "Name" + index.ToString()).Length > 0; 
					index++)
					using (RegistryKey locationsKey = programKey.OpenSubKey("Locations", true))
						locationsKey.DeleteValue("Name" + index.ToString(), false);
			}
		}

		/// <summary>
		/// The index of the location whose forecast is being viewed
		/// </summary>
		public static int WhichLocation
		{
			get 
			{
				int currentLocation = getRegistryValue("Locations", "Current", 0);
				// An out-of-range saved index is reset to 0 and written back. With no locations
				// this also yields 0.
				if (currentLocation >= locationCount)
					WhichLocation = currentLocation = 0;
				return currentLocation;
			}
			set {setRegistryValue("Locations", "Current", value);}
		}

		/// <summary>
		/// The ID of the location whose forecast is being viewed.
		/// </summary>
		public static string CurrentId
		{
			get
			{
				try
				{
					// The index is already clamped, so this check mainly covers an empty list,
					// which returns "".
					if (WhichLocation < locationCount)
						return LocationIds[WhichLocation];
					else
						return "";
				}
				catch (IndexOutOfRangeException)
				{
					return "";
				}
			}
		}

		/// <summary>
		/// The number of locations being monitored
		/// </summary>
		public static int locationCount
		{
			get
			{
				int count = 0;
				// The loop body is empty; the counter advances until the first empty ID value.
				for (; getRegistryValue("Locations", "ID" + count.ToString()).Length > 0; count++);
				return count;
			}
		}

		/// <summary>
		/// Display standard or metric units?
		/// </summary>
		public static bool UseStandardUnits
		{
			get 
			{
				// A missing value falls back to the current region's metric setting, and nothing
				// is saved.
				string units = getRegistryValue("Program Options", "Units");
				//Default to based on locale, don't save change, the user can change this option anyway
				if (units == null || units.Length == 0)
					return !RegionInfo.CurrentRegion.IsMetric;
				else
					return units != "m"; 
			}
			set 
			{ 
				if (value)
					setRegistryValue("Program Options", "Units", "s");
				else
					setRegistryValue("Program Options", "Units", "m");
			}
		}

		/// <summary>
		/// NWS Weather Alerts
		/// </summary>
		public static bool ShowNwsAlerts
		{
			get { return getRegistryValue("Program Options","ShowNwsAlerts",true); }
			set { setRegistryValue("Program Options","ShowNwsAlerts",value); }
		}

		/// <summary>
		/// Alert on inclement weather?
		/// </summary>
		public static bool AlertOnInclement
		{
			get {return getRegistryValue("Alert Options","AlertOnInclement",true);}
			set {setRegistryValue("Alert Options","AlertOnInclement",value);}
		}

		/// <summary>
		/// Alert on inclement weather ending?
		/// </summary>
		public static bool AlertOnInclementStop
		{
			get {return getRegistryValue("Alert Options","AlertOnInclementStop",true);}
			set {setRegistryValue("Alert Options","AlertOnInclementStop",value);}
		}

		/// <summary>
		/// Alert on temp above a threshold?
		/// </summary>
		public static bool AlertOnTempAbove
		{
			get {return getRegistryValue("Alert Options","AlertOnTempAbove",true);}
			set {setRegistryValue("Alert Options","AlertOnTempAbove",value);}
		}

		/// <summary>
		/// Alert on temp below a threshold?
		/// </summary>
		public static bool AlertOnTempBelow
		{
			get {return getRegistryValue("Alert Options","AlertOnTempBelow",true);}
			set {setRegistryValue("Alert Options","AlertOnTempBelow",value);}
		}

		/// <summary>
		/// Temp must be higher than this to alert.  In F if UseStandardUnits true, else in C.
		/// </summary>
		public static int TempAboveThreshold
		{
			get 
			{
				// The threshold is always stored in Fahrenheit and converted on read and write for
				// the current units, so switching units keeps the same threshold. The default is
				// 70 F.
				int above = getRegistryValue("Alert Options","TempAboveThreshold",70);
				if (!UseStandardUnits)
					return CommonUtilities.FToC(above);
				else
					return above;
			}
			set
			{
				// Input in Celsius is converted to Fahrenheit before it is stored.
				int val = value;
                if (!UseStandardUnits)
                    val = CommonUtilities.CToF(val);
                setRegistryValue("Alert Options", "TempAboveThreshold", val);
            }
		}

		/// <summary>
		/// Temp must be lower than this to alert.  In F if UseStandardUnits true, else in C.
		/// </summary>
		public static int TempBelowThreshold
		{
			get 
			{
				// Stored in Fahrenheit like the above-threshold value; the default is 32 F.
				int below = getRegistryValue("Alert Options","TempBelowThreshold",32);
				if (!UseStandardUnits)
					return CommonUtilities.FToC(below);
				else
					return below;
			}
			set
			{
				int val = value;
				if (!UseStandardUnits)
					val = CommonUtilities.CToF(val);
				setRegistryValue("Alert Options","TempBelowThreshold",val);
			}
		}

		/// <summary>
		/// Use Actual Temperature:  
		/// 	False = use the "feels like" temp
		/// 	True = use the actual temp
		/// </summary>
		public static bool UseActualTempForAlerts
		{
			get {return getRegistryValue("Alert Options","UseActualTemp",true);}
			set {setRegistryValue("Alert Options","UseActualTemp",value);}
		}

		/// <summary>
		/// Show various alerts in tray?
		/// </summary>
		public static bool ShowTempAlertsInTray
		{
			get {return getRegistryValue("Alert Options","ShowTempAlertsInTray",true);}
			set {setRegistryValue("Alert Options","ShowTempAlertsInTray",value);}
		}
		public static bool ShowNwsAlertsInTray
		{
			get {return getRegistryValue("Alert Options","ShowNwsAlertsInTray",true);}
			set {setRegistryValue("Alert Options","ShowNwsAlertsInTray",value);}
		}

		/// <summary>
		/// Display a degree symbol after the temp in the tray?
		/// </summary>
		public static bool ShowDegreeSymbolInTray
		{
			get {return getRegistryValue("Program Options","DegreeSymbolInTray",true);}
			set {setRegistryValue("Program Options","DegreeSymbolInTray",value);}
		}

		/// <summary>
		/// Play a sound on a weather alert?
		/// </summary>
		public static bool PlayNwsSound
		{
			get { return getRegistryValue("Alert Options","EnableNwsSound",true); }
			set { setRegistryValue("Alert Options","EnableNwsSound",value); }
		}
		public static string NwsSoundFile
		{
			get { return getRegistryValue("Alert Options","NwsSoundfile"); }
			set { setRegistryValue("Alert Options","NwsSoundfile",value); }
		}

		/// <summary>
		/// Play a sound on a change in weather conditions?
		/// </summary>
		public static bool PlayConditionSound
		{
			get { return getRegistryValue("Alert Options","EnableConditionSound",true); }
			set { setRegistryValue("Alert Options","EnableConditionSound",value); }
		}
		public static string ConditionSoundFile
		{
			get { return getRegistryValue("Alert Options","ConditionSoundfile"); }
			set { setRegistryValue("Alert Options","ConditionSoundfile",value); }
		}

		public static string DefaultWindowsSound
		{
			// An empty value name reads the key's default value.
			get { return getUserNonProgramRegistryValue(
					  @"AppEvents\Schemes\Apps\.Default\.Default\.Current", "", ""); }
		}

		/// <summary>
		/// Mute all alert sounds
		/// </summary>
		public static bool MuteAllSounds
		{
			get { return getRegistryValue("Alert Options",
											 "MuteAllSounds",false); }
			set { setRegistryValue("Alert Options",
									  "MuteAllSounds",value); }
		}

		/// <summary>
		/// Mute alert sounds between two hours (inclusive)
		/// </summary>
		public static bool MuteBetweenHours
		{
			get { return getRegistryValue("Alert Options",
											 "RangedMute",false); }
			set { setRegistryValue("Alert Options",
									  "RangedMute",value); }
		}

		public static bool MuteByRange
		{
			get
			{
				if (MuteBetweenHours)
				{
					// This branch handles a range that wraps past midnight by shifting hours so
					// the range starts at 0. With begin 22 and end 8 the offset is 2: at 23h
					// current is 1, which is below 10, so sounds are muted; at 9h current is 11,
					// so they are not.
					if (MuteBeginHour > MuteEndHour && MuteBeginHour < 24 && MuteEndHour >= 0)
					{
						int offset = 24 - MuteBeginHour;
						int current = DateTime.Now.Hour + offset;
						if (current >= 24)
							current -= 24;
						return (DateTime.Now.Hour + offset >= 0 && current < MuteEndHour + offset);
                    }
					else
						return (MuteBeginHour <= DateTime.Now.Hour && MuteEndHour > DateTime.Now.Hour);
				}
				return false;
			}
		}

		/// <summary>
		/// Start muting here
		/// </summary>
		public static int MuteBeginHour
		{
			get { return getRegistryValue("Alert Options",
											 "MuteBegin",22); }
			set { setRegistryValue("Alert Options",
									  "MuteBegin",value); }
		}

		/// <summary>
		/// End muting at the start of this hour
		/// </summary>
		public static int MuteEndHour
		{
			get { return getRegistryValue("Alert Options",
											 "MuteEnd",8); }
			set { setRegistryValue("Alert Options",
									  "MuteEnd",value); }
		}


		/// <summary>
		/// Window states:
		///		True = Full
		///		False = Mini
		///		Null = Closed
		/// </summary>
		public static MainWindowState WindowState
		{
			// Stored as an int; a missing value gives Full.
			get {return (MainWindowState)getRegistryValue("Program Options","WhichWindowState",(int)MainWindowState.Full);}
			set {setRegistryValue("Program Options","WhichWindowState",Convert.ToInt32(value, CultureInfo.InvariantCulture));}
		}

		/// <summary>
		/// Which map do we last use?
		/// </summary>
		public static int PreviousMapIndex
		{
			get {return getRegistryValue("Program Options","LastUsedRadar",0);}
			set {setRegistryValue("Program Options","LastUsedRadar",value);}
		}

		public static bool ShowViewToolBar
		{
			get { return getRegistryValue("Program Options","ShowViewToolbar",true);}
			set { setRegistryValue("Program Options","ShowViewToolbar",value);}
		}

		/// <summary>
		/// Place forecast window directly underneath the current location?
		/// </summary>
		public static bool ForecastNextTo
		{
			get {return getRegistryValue("Program Options","ForecastLocation",true);}
			set {setRegistryValue("Program Options","ForecastLocation",value);}
		}

		/// <summary>
		/// How many day to show the forecast:
		///      2 = see two days
		///      5 = see five days
		///      10 = see ten days
		/// </summary>
		public static int ForecastNumberOfDays
		{
			get 
			{
				return getRegistryValue("Program Options","NumForecastDays",5);
			}
			set {setRegistryValue("Program Options","NumForecastDays",value);}
		}

		/// <summary>
		/// Use standard (vs. natural) scrolling
		///		Artifact of how MouseRoller was written
		/// </summary>
		public static bool ScrollNormal
		{
			get {return getRegistryValue("Program Options","ScrollNormal",true);}
			set {setRegistryValue("Program Options","ScrollNormal",value);}
		}

		/// <summary>
		/// Do the cool animation when resizing the program window
		/// </summary>
		public static bool DoResizeAnimation
		{
			get {return getRegistryValue("Program Options","ResizeAnim",true);}
			set {setRegistryValue("Program Options","ResizeAnim",value);}
		}

		/// <summary>
		/// Do the cool fade-out animation when exiting
		/// </summary>
		public static bool DoExitFade
		{
			get {return getRegistryValue("Program Options","ExitFade",true);}
			set {setRegistryValue("Program Options","ExitFade",value);}
		}

		/// <summary>
		/// Color of tray background
		/// </summary>
		public static Color TrayBGColor
		{
			// Colors are stored as their ARGB int.
			get { return Color.FromArgb(getRegistryValue("Program Options","TrayTempBG",Color.Black.ToArgb())); }
			set { setRegistryValue("Program Options","TrayTempBG",value.ToArgb()); }
		}
		
		/// <summary>
		/// Color of tray foreground
		/// </summary>
		public static Color TrayFGColor
		{
			get { return Color.FromArgb(getRegistryValue("Program Options","TrayTempFG",Color.White.ToArgb()));	}
			set { setRegistryValue("Program Options","TrayTempFG",value.ToArgb()); }
		}

		/// <summary>
		/// Use system color for tray background?
		/// </summary>
		public static bool UseSystemTrayColor
		{
			get { return getRegistryValue("Program Options","TrayTempSysColor",false); }
			set { setRegistryValue("Program Options","TrayTempSysColor",value);	}
		}

		/// <summary>
		/// The font to use in the tray temp icon
		/// </summary>
		public static Font TrayFont
		{
			get
			{
				// The font is stored as a string; an empty or missing value gives 7pt bold Arial.
				string fTest = getRegistryValue("Program Options","TrayFont");
				if (fTest == null || fTest.Length == 0)
					return new Font("Arial",7, FontStyle.Bold,GraphicsUnit.Point);
				else
					return (Font)new FontConverter().ConvertFromInvariantString(fTest);
			}
			set
			{
				string fontSerial = new FontConverter().ConvertToInvariantString(value);
				setRegistryValue("Program Options","TrayFont",fontSerial);
			}
		}

		/// <summary>
		/// Display temp in tray?
		/// </summary>
		public static bool ShowTempInTray
		{
			get {return getRegistryValue("Program Options","TrayTemperature",true);}
			set {setRegistryValue("Program Options","TrayTemperature",value);}
		}

		/// <summary>
		/// Display the condition icon in the tray?
		/// </summary>
		public static bool ShowIconInTray
		{
			get {return getRegistryValue("Program Options","TrayCondition",false);}
			set {setRegistryValue("Program Options","TrayCondition",value);}
		}

		/// <summary>
		/// Update Interval:
		///      0 = 5m
		///      2 = 30m
		///      3 = 1h
		///      4 = 2h
		///      1 = 3h
		///      5 = 4h
		///      6 = 6h
		///      7 = 12h
		///      8 = 24h
		/// </summary>
		public static int TraySwitchInterval
		{
			get {return getRegistryValue("Program Options","TraySwitchInterval",3);}
			set {setRegistryValue("Program Options","TraySwitchInterval",value);}
		}

		/// <summary>
		/// Exit to System Tray?
		/// </summary>
		public static bool ExitToTray
		{
			get {return getRegistryValue("Program Options","ExitToTray",true);}
			set {setRegistryValue("Program Options","ExitToTray",value);}
		}

		/// <summary>
		/// Minimize to System Tray?
		/// </summary>
		public static bool MinToTray
		{
			get {return getRegistryValue("Program Options","MinimizeToTray",true);}
			set {setRegistryValue("Program Options","MinimizeToTray",value);}
		}

		/// <summary>
		/// Has this user already counted in usage stats?
		/// </summary>
		public static bool AlreadyCountedInstall
		{
			get { 
				// This marker lives in the parent key of regPath, outside the program key, so
				// DeleteData leaves it in place. Reading has a side effect: the first read writes
				// the marker and returns false, and later reads return true.
				string val = getUserNonProgramRegistryValue(
					regPath.Replace(@"\" + Application.ProductName, ""),
					Application.ProductName,
					"");
				if (val == null || val.Length == 0)
				{
					setUserNonProgramRegistryValue(
						regPath.Replace(@"\" + Application.ProductName, ""),
						Application.ProductName,
						Application.ProductName);
					return false;
				}
				else if (val != Application.ProductName)
				{
					setUserNonProgramRegistryValue(
						regPath.Replace(@"\" + Application.ProductName, ""),
						Application.ProductName,
						Application.ProductName);
					return false;
				}
				else
					return true;
			}
			set 
			{
				if (value)
					setUserNonProgramRegistryValue(
						regPath.Replace(@"\" + Application.ProductName, ""),
						Application.ProductName,
						Application.ProductName);
				else
					setUserNonProgramRegistryValue(
						regPath.Replace(@"\" + Application.ProductName, ""),
						Application.ProductName,
						"");
			}
		}

		/// <summary>
		/// Start with Windows?
		/// </summary>
		public static bool AutoStart
		{
			// Any non-empty Run entry under this product name counts as enabled.
			get { return HKCURun.GetValue(Application.ProductName,"").ToString().Length > 0; }
			set 
			{
				if (value)
				{
					// Stores the path of the running executable.
					HKCURun.SetValue(Application.ProductName,Application.ExecutablePath);
				}
				else
					HKCURun.DeleteValue(Application.ProductName,false);
			}
		}

		/// <summary>
		/// Ensure that the path in AutoStart is correct
		/// </summary>
		public static void CheckAutoStartLocation()
		{
			// Rewriting the value refreshes the Run entry to the current executable path when
			// autostart is on. When it is off, the delete is a no-op.
			AutoStart = AutoStart;
		}

		/// <summary>
		/// Start with Windows in Normal state?
		/// </summary>
		public static bool StartNormal
		{
			get { return getRegistryValue("Program Options","StartNormal",true);}
			set { setRegistryValue("Program Options","StartNormal",value);}
		}


		/// <summary>
		/// Wait this many seconds before downloading when the program starts
		/// </summary>
		public static int InitialUpdateDelay
		{
			get {return getRegistryValue("Program Options","InitialDownloadDelay",0);}
			set {setRegistryValue("Program Options","InitialDownloadDelay",value);}
		}

		/// <summary>
		/// Simply notify the user there are updates, or download automatically?
		/// </summary>
		public static bool autoNotifyUpdate
		{
			get {return getRegistryValue("Program Options","AutoNotifyUpdate",false);}
			set {setRegistryValue("Program Options","AutoNotifyUpdate",value);}
		}

		/// <summary>
		/// After downloading updates, install automatically?
		/// </summary>
		public static bool autoInstallUpdate
		{
			get {return getRegistryValue("Program Options","AutoInstallUpdate",true);}
			set {setRegistryValue("Program Options","AutoInstallUpdate",value);}
		}

		/// <summary>
		/// Automatically check for updates every x days, where x is:
		///		28 = Month
		///		 1 = Day
		///		 7 = Week
		/// </summary>
		public static int AutoUpdateInterval
		{
			get {return getRegistryValue("Program Options","AutoUpdateInterval",28);}
			set {setRegistryValue("Program Options","AutoUpdateInterval",value);}
		}

		/// <summary>
		/// Automatically check for updates every x days
		/// </summary>
		public static bool AutoUpdate
		{
			get {return getRegistryValue("Program Options","AutoUpdate",true);}
			set {setRegistryValue("Program Options","AutoUpdate",value);}
		}

		/// <summary>
		/// Ready to update?
		///		Here because it includes other settings
		/// </summary>
		public static bool ReadyToUpdate
		{
			get 
			{
				// Requires a monitored location. Reading has a side effect: when an update is due,
				// it records now as the last update, so an immediate second read returns false
				// until the interval passes again.
				if (AutoUpdate && CurrentId.Length != 0)
				{
					string lastUpdate = getRegistryValue("Program Options","LastAutoUpdate");
					bool dUp = true;
					if (lastUpdate != null && lastUpdate.Length > 0)
					{
						try
						{
							// Dates are written and parsed with the invariant culture so they read
							// back the same under any locale. Unparsable text leaves dUp true.
							DateTime last = DateTime.Parse(lastUpdate, 
								CultureInfo.InvariantCulture);
							// The next check is the last check plus the interval in days, 28 by
							// default.
							DateTime next = last.AddDays(AutoUpdateInterval);
							dUp = next.CompareTo(DateTime.Now) < 0;
						}
						catch (ArgumentException)
						{}
						catch (FormatException)
						{}
					}
					if (dUp)
						setRegistryValue("Program Options","LastAutoUpdate",
							DateTime.Now.ToString(CultureInfo.InvariantCulture));
					return dUp;
				}
				return false;
			} 
		}

		/// <summary>
		/// The program crashed last time
		/// </summary>
		public static bool tryUpdateFromCrash
		{
			get {return getRegistryValue("Program Options","CrashedOnLastRun",false);}
			set {setRegistryValue("Program Options","CrashedOnLastRun",value);}
		}

		// The following 2 properties are not stored in the registry, 
		// but I still like having smart properties when I can.
		public static bool ShowForceUpdate
		{
			get {return true;}
		}
		public static bool ShowHideAds
		{
			get {return true;}
		}

		#region Private Methods

		/// <summary>
		/// Retrieves a bool value from the registry for the program
		/// </summary>
		/// <param name="regSubkey">The subkey to pull the value from (under the program key)</param>
		/// <param name="regValue">The value to retrieve</param>
		/// <param name="defaultSetting">The default value to return if the value is not stored</param>
		/// <returns>The requested value from the registry, or the default value</returns>
		private static bool getRegistryValue(string regSubkey, string regValue, bool defaultSetting)
		{
			// Once data has been deleted, the default is returned without touching the registry.
			if (!DeletionInProgress)
			{
				RegistryKey regKey = null;
				try
				{
					// CreateSubKey opens or creates the subkey, so reading also creates it.
					regKey = programKey.CreateSubKey(regSubkey);									
					// A missing value becomes "" and yields the default. Text that is not a bool
					// raises FormatException and also yields the default.
					string value = regKey.GetValue(regValue,"").ToString();
					if (value.Length > 0)
						return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
					else
						return defaultSetting;
				}
				catch (FormatException)
				{}
				catch (ArgumentException)
				{}
				finally
				{
					if (regKey != null)
						regKey.Close();
				}
			}
			return defaultSetting;
		}

		/// <summary>
		/// Retrieves an integer value from the registry for the program
		/// </summary>
		/// <param name="regSubkey">The subkey to pull the value from (under the program key)</param>
		/// <param name="regValue">The value to retrieve</param>
		/// <param name="defaultValue">The default value to return if the value is not stored</param>
		/// <returns>The requested value from the registry, or the default value</returns>
		private static int getRegistryValue(string regSubkey, string regValue, int defaultValue)
		{
			if (!DeletionInProgress)
			{
				RegistryKey regKey = null;
				try
				{
					regKey = programKey.CreateSubKey(regSubkey);
					// Numbers are parsed with the invariant culture. Non-numeric text yields the
					// default.
					string value = regKey.GetValue(regValue,"").ToString();
					if (value.Length > 0)
						return Convert.ToInt32(value, CultureInfo.InvariantCulture);
					else
						return defaultValue;
				}
				catch (FormatException)
				{}
				catch (ArgumentException)
				{}
				finally
				{
					if (regKey != null)
						regKey.Close();
				}
			}
			return defaultValue;
		}

		/// <summary>
		/// Retrieves a string value from the registry for the program
		/// </summary>
		/// <param name="regSubkey">The subkey to pull the value from (under the program key)</param>
		/// <param name="regValue">The value to retrieve</param>
		/// <returns>The requested value from the registry, or the default value</returns>
		private static string getRegistryValue(string regSubkey, string regValue)
		{
			if (!DeletionInProgress)
			{
				RegistryKey regKey = null;
				try
				{
					regKey = programKey.CreateSubKey(regSubkey);
					// There is no catch here, so registry errors reach the caller. After deletion
					// "" is returned.
					return regKey.GetValue(regValue,"").ToString();
				}
				finally
				{
					if (regKey != null)
						regKey.Close();
				}
			}
			return "";
		}

		public static string getUserNonProgramRegistryValue(
			string Key, string Value, string defaultValue)
		{
			try
			{
				RegistryKey regKey = null;
				try
				{
					regKey = Registry.CurrentUser.CreateSubKey(Key);
					// defaultValue is returned when the value is absent.
					return regKey.GetValue(Value, defaultValue).ToString();
				}
				finally
				{
					if (regKey != null)
						regKey.Close();
				}
			}
			catch (ArgumentException)
			{
				return defaultValue;
			}
		}

		public static void setUserNonProgramRegistryValue(string regKey, string regValue, string data)
		{
			// Writes are skipped after deletion.
			if (!DeletionInProgress)
			{
				RegistryKey key = null;
				try
				{
					key = Registry.CurrentUser.CreateSubKey(regKey);
					key.SetValue(regValue, data);
				}
				finally
				{
					if (key != null)
						key.Close();
				}
			}
		}

		/// <summary>
		/// Assigns a string value into the user's registry for the program
		/// </summary>
		/// <param name="regSubkey">The subkey to put the value into (under the program key)</param>
		/// <param name="regValue">The name of the value to set</param>
		/// <param name="data">The data to assign to the registry value</param>
		private static void setRegistryValue(string regSubkey, string regValue, string data)
		{
			if (!DeletionInProgress)
			{
				RegistryKey regKey = null;
				try
				{
					regKey = programKey.CreateSubKey(regSubkey);
					regKey.SetValue(regValue,data);
				}
				finally
				{
					if (regKey != null)
						regKey.Close();
				}
			}
		}

		/// <summary>
		/// Assigns a bool value into the user's registry for the program
		/// </summary>
		/// <param name="regSubkey">The subkey to put the value into (under the program key)</param>
		/// <param name="regValue">The name of the value to set</param>
		/// <param name="data">The data to assign to the registry value</param>
		private static void setRegistryValue(string regSubkey, string regValue, bool data)
		{
			if (!DeletionInProgress)
			{
				RegistryKey regKey = null;
				try
				{
					regKey = programKey.CreateSubKey(regSubkey);
					// Bools are stored as the text "True" or "False" and read back with
					// Convert.ToBoolean.
					regKey.SetValue(regValue,data.ToString());
				}
				finally
				{
					if (regKey != null)
						regKey.Close();
				}
			}
		}

		/// <summary>
		/// Assigns an int value into the user's registry for the program
		/// </summary>
		/// <param name="regSubkey">The subkey to put the value into (under the program key)</param>
		/// <param name="regValue">The name of the value to set</param>
		/// <param name="data">The data to assign to the registry value</param>
		private static void setRegistryValue(string regSubkey, string regValue, int data)
		{
			if (!DeletionInProgress)
			{
				RegistryKey regKey = null;
				try
				{
					regKey = programKey.CreateSubKey(regSubkey);
					// Ints are stored as DWORD values and read back by parsing their text.
					regKey.SetValue(regValue,data);
				}
				finally
				{
					if (regKey != null)
						regKey.Close();
				}
			}
		}

		/// <summary>
		/// Registry path to the program's key
		/// </summary>
		private static string regPath = @"SOFTWARE\"+Application.CompanyName+@"\"+Application.ProductName;

		/// <summary>
		/// The root folder for the program
		/// </summary>
		private static RegistryKey programKey = Registry.CurrentUser.CreateSubKey(regPath);

		/// <summary>
		/// Registry key to mess with the programs that start with Windows
		/// </summary>
		private static RegistryKey HKCURun = Registry.CurrentUser.CreateSubKey(
			@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");

		/// <summary>
		/// Only DeleteData sets this flag, and nothing here resets it, so it stays set for the rest
		/// of the process.
		/// </summary>
		private static bool DeletionInProgress = false;

		#endregion

	}
}
