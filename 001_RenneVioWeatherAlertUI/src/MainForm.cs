/*
 * Runs the main window of a weather alert program: it shows current conditions, a tabbed multi-day
 * forecast, radar maps and severe-weather alert text, and mirrors the temperature and condition in
 * one or two notification-area icons. The constructor builds the controls and starts updateTimer.
 * Each tick disables the window, marks a download as in progress and asks WeatherData to refresh.
 * The WeatherUpdateComplete handler runs on the UI thread, fills the labels, compares the new
 * reading with the one saved before the request, raises balloons and sounds, then restarts the
 * timer for the next interval. View changes go through changeViewSetting and doResize, using sizes
 * measured once at Load, and wait for the first layout and the first update. The QuitOverride
 * flag, read under a lock, makes later handlers stand down and turns a close into a real exit
 * instead of a hide to the tray.
 */
namespace RenneVio.WeatherAlert.UI
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.Threading;
    using RenneVio.WeatherAlert.Common;
    using RenneVio.WeatherAlert.Data;
    using RenneVio.WeatherAlert.Data.Radar;
    using RenneVio.ExceptionHandling.Client;
    using RenneVio.ExceptionHandling.Client.Exceptions;
    using RenneVio.Utilities.General;
    using RenneVio.Utilities.General.LazyProperties;
    using RenneVio.Utilities.UI.WinForms;
    #endregion

    #region Main Form
    public class MainForm : BaseForm
    {
        #region Designer fields

        /// <summary>
        /// Window message numbers compared in WndProc. A theme change redraws the tray icons, and
        /// an end-of-session query saves the window position and sets the quit flag, so that
        /// Closing exits instead of hiding to the tray.
        /// </summary>
        private const int WM_THEMECHANGED = 0x031A;
        private const int WM_QUERYENDSESSION = 0x0011;
        private const int WM_SYSCOMMAND = 0x0112;
        private const int MINIMIZE = 0xF020;

        private System.Windows.Forms.StatusBarPanel ForecastStatus;
        private System.Windows.Forms.GroupBox NowGroup;
        private System.Windows.Forms.CheckBox checkBoxOnTop;
        private System.Windows.Forms.GroupBox UpdatedTime;
        private System.Windows.Forms.Label Arrow2;
        private System.Windows.Forms.Label Gusting;
        private System.Windows.Forms.Label WindSpeed;
        private System.Windows.Forms.Label Arrow;
        private System.Windows.Forms.Label Barometer;
        private System.Windows.Forms.Label Dewpoint;
        private System.Windows.Forms.Label Humidity;
        private System.Windows.Forms.Label UVindex;
        private System.Windows.Forms.Label WindDirection;
        private System.Windows.Forms.GroupBox IconBox;
        private System.Windows.Forms.Label BigCondition;
        private System.Windows.Forms.Label WindIndicatorLabel;
        private System.Windows.Forms.Label WindText;
        private System.Windows.Forms.PictureBox BigIcon;
        private System.Windows.Forms.Panel WindIcon;
        private System.Windows.Forms.Label BigTemps;
        private System.Windows.Forms.StatusBarPanel NowStatusBar;
        private System.Windows.Forms.StatusBar TheStatusBar;
        private System.Windows.Forms.ContextMenu TrayContext;
        private System.Windows.Forms.GroupBox ForecastGroup;
        private System.Windows.Forms.MenuItem ShowSettingsEntry;
        private System.Windows.Forms.MenuItem QuitMenuEntry;
        private System.Windows.Forms.MenuItem ShoworRestoreEntry;
        private System.Windows.Forms.Label FeelsLike;
        private System.Windows.Forms.Label Condition;
        private System.Windows.Forms.Timer updateTimer;
        private System.Windows.Forms.MenuItem menuItemViews;
        private System.Windows.Forms.MenuItem menuItemSummary;
        private System.Windows.Forms.MenuItem menuItemExtended;
        private System.Windows.Forms.MenuItem menuItemForecast;
        private System.Windows.Forms.MenuItem menuItemToTray;
        private System.Windows.Forms.MenuItem menuItemAbout;
        private System.Windows.Forms.MenuItem menuItemShowSettings;
        private System.Windows.Forms.MenuItem menuItemAlertSettings;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.Label HiLoLabel;
        internal System.Windows.Forms.NotifyIcon TheTray;
        private System.Windows.Forms.TabControl ForecastTabGroup;
        /// <summary>
        /// One entry per forecast day. initializeForecast allocates these parallel arrays together
        /// with the length taken from ForecastNumberOfDays, and every loop over them uses the same
        /// day index for all of them, so they must always be rebuilt together.
        /// </summary>
        private System.Windows.Forms.TabPage[] Forecasts;
        private System.Windows.Forms.Panel[] ForecastPanels;
        private System.Windows.Forms.GroupBox[] Dates;
        private System.Windows.Forms.GroupBox[] DayGroups;
        private System.Windows.Forms.GroupBox[] NightGroups;
        private System.Windows.Forms.Label[] DayConditions;
        private System.Windows.Forms.Label[] NightConditions;
        private System.Windows.Forms.PictureBox[] DayIcons;
        private System.Windows.Forms.PictureBox[] NightIcons;
        private System.Windows.Forms.Label[] Sunsets;
        private System.Windows.Forms.Label[] Sunrises;
        private System.Windows.Forms.Label[] DayPrecips;
        private System.Windows.Forms.Label[] NightPrecips;
        private System.Windows.Forms.Label[] Highs;
        private System.Windows.Forms.Label[] Lows;
        private System.Windows.Forms.Label[] DayHumids;
        private System.Windows.Forms.Label[] NightHumids;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label Arrow3;
        private System.Windows.Forms.MenuItem menuItemNextTo;
        private System.Windows.Forms.MenuItem menuItemBelow;
        private System.Windows.Forms.MenuItem menuItemLocation;
        private System.Windows.Forms.GroupBox AttributionGroup;
        private System.Windows.Forms.PictureBox TWCLogo;
        private System.Windows.Forms.GroupBox weatherLinkGroup;
        private System.Windows.Forms.LinkLabel TWCLink;
        /// <summary>
        /// Four link labels laid out in a two-by-two grid by initializeLinks. populateLinks fills
        /// them from LinkData indexes 0 to 3, and each link's data holds the target Uri that
        /// weatherLink_LinkClicked opens.
        /// </summary>
        private System.Windows.Forms.LinkLabel[] WeatherLinks;
        private System.Windows.Forms.MenuItem forceUpdate;
        private System.Windows.Forms.MenuItem menuItemHideAds;
        private System.Windows.Forms.MenuItem menuItemshowViewToolbar;
        private System.Windows.Forms.GroupBox viewBarGroup;
        private System.Windows.Forms.Button summaryViewButton;
        private System.Windows.Forms.Button extendedViewButton;
        private System.Windows.Forms.Button forecastViewButton;
        private System.Windows.Forms.Button radarViewButton;
        private System.Windows.Forms.MenuItem menuItemRadar;
        /// <summary>
        /// Shows the radar map. radarScreen drives its animation frames, and getRadarList waits
        /// until this box has a non-zero size, because the map images are requested at this size.
        /// </summary>
        private RenneVio.Utilities.UI.WinForms.Controls.InterpolatedPictureBox pictureBoxRadarImage;
        /// <summary>
        /// Switches the single tray icon between temperature and condition. It starts enabled at
        /// one second. prepTrayIcon sets the user's interval, handleSevereWeather forces one second
        /// while an alert flashes, and trayIconTimer_Tick turns the timer off in every mode that
        /// does not alternate.
        /// </summary>
        private System.Windows.Forms.Timer trayIconTimer;
        private System.Windows.Forms.ComboBox mapList;
        private System.Windows.Forms.CheckBox checkBoxMapAnimate;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar imageProgress;
        private System.Windows.Forms.LinkLabel weatherComForecastLink;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem trayMenuItemLocation;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.RichTextBox weatherAlertText;
        private System.Windows.Forms.Button weatherAlertOK;
        private System.Windows.Forms.Button retryButton;
        private System.Windows.Forms.Panel NowHolder;
        /// <summary>
        /// Used only when temperature and condition are shown side by side. It shares the tray
        /// context menu, the click handlers and the balloon handler with TheTray.
        /// </summary>
        private System.Windows.Forms.NotifyIcon SecondTrayIcon;
        private System.Windows.Forms.MenuItem menuItemMute;
        private System.Windows.Forms.MenuItem menuItemBrowseToForecast;
        private System.Windows.Forms.ContextMenu mainWindowContextMenu;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem trayMenuItemMute;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem mainMenuItemMute;
        private System.Windows.Forms.MenuItem menuItemEdit;
        private System.Windows.Forms.MenuItem menuItemWindow;
        private System.Windows.Forms.MenuItem menuItemFile;
        private System.Windows.Forms.MenuItem menuItemHelp;
        private System.Windows.Forms.MenuItem menuItemSecondPaneDisplay;
        private System.Windows.Forms.Label Temperature;
        private System.Windows.Forms.MenuItem menuItemQuit;
        private System.Windows.Forms.MenuItem ContextMenuItemShowSettings;
        private System.Windows.Forms.MenuItem ContextMenuItemMinimizeRestore;
        private System.Windows.Forms.MenuItem ContextMenuItemQuit;
        private System.Windows.Forms.Label Visibility;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.Timer timerMouseInFade;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItemClearCache;

        #endregion

        /// <summary>
        /// Holds the current location's data. It is replaced whenever the location or the units
        /// change; each replacement disposes the old object and must subscribe
        /// WeatherUpdateComplete again, or updates would never reach the window.
        /// </summary>
        private WeatherData mainWeatherData;
        /// <summary>
        /// These two flags come from the constructor arguments. Load reads them to choose between
        /// an update-succeeded balloon and a crash-recovery balloon that opens the Updates settings
        /// pane.
        /// </summary>
        private bool m_ranFromUpdate;
        private bool m_crashedOnLastRun;
        /// <summary>
        /// Counts how often the Layout handler ran the startup configuration; it stops at two.
        /// While it is zero, changeViewSetting does nothing and alert balloons are deferred,
        /// because the window has not yet been laid out.
        /// </summary>
        private int layoutCount;
        /// <summary>
        /// Set on the first Load, so that a repeated Load event does not measure the dimensions
        /// again or show the startup balloons twice.
        /// </summary>
        private bool loaded;
        /// <summary>
        /// The layout sizes from here down are measured once by initializeDimensionConstants, from
        /// the designed control sizes, and are later passed to doResize as target sizes for each
        /// view.
        /// </summary>
        private int outerPadding;
        private int titlePlusMenuPadding;
        private int widthWithForecast;
        private int widthWithoutForecast;
        private int widthWithoutExtended;
        private int viewToolbarDelta;
        private Point forecastNextTo;
        private Point forecastBelow;
        private Point forecastBelowNoAds;
        private int heightWithForecast;
        private int heightWithoutExtended;
        private int heightWithoutForecast;
        /// <summary>
        /// Set when forecast data arrives before the window handle exists. Load then runs
        /// doTabHeights, because tab row counts and parent sizes are only meaningful once the
        /// controls have been created.
        /// </summary>
        private bool deferTabHeights;
        /// <summary>
        /// These two flags keep balloons from repeating on every update. alreadyShowedConnectionTip
        /// is shared by the no-connection, no-location and no-data results, and is cleared only
        /// when an update ends with any other result.
        /// </summary>
        private bool alreadyShowedSettings;
        private bool alreadyShowedConnectionTip;
        /// <summary>
        /// True from the arrival of a severe-weather alert until its OK button is pressed. While it
        /// is set, the forecast pane shows the alert text, the forecast title is left alone, and
        /// the tray flashes if the setting for that is on.
        /// </summary>
        private bool unviewedSWA;
        /// <summary>
        /// Records an alert that arrived before the first layout. The Layout handler shows its
        /// balloon and switches to the alert view once the window exists.
        /// </summary>
        private bool deferredSWABalloon;
        /// <summary>
        /// The temperature from before the current request. It is -999 when no valid data existed,
        /// which is also the value drawIcons treats as no reading.
        /// </summary>
        private int prevTemp;
        /// <summary>
        /// Icons owned by the form and replaced through SwapDisposable in drawIcons.
        /// trayIconTimer_Tick decides which of the two each notify icon shows.
        /// </summary>
        private Icon trayTempIcon;
        private Icon trayCondIcon;
        /// <summary>
        /// Set once the first update request has been made. changeViewSetting returns early until
        /// then, so no view is sized before there is data to decide on.
        /// </summary>
        private bool firstUpdateRun;
        /// <summary>
        /// True while the condition icon is the one shown in alternating mode, so the next tick
        /// shows the temperature and then clears the flag.
        /// </summary>
        private bool trayShowingCondition;
        /// <summary>
        /// The window position to return to. It is saved by HideMe, or from RestoreBounds when the
        /// window is minimized to the tray, and ShowMe moves the window back there.
        /// </summary>
        private Point oldLoc;
        /// <summary>
        /// Counts resize animations that took longer than 1.5 seconds, against the total. doResize
        /// turns animation off once more than five have run and over 66% of them were slow.
        /// </summary>
        private int animFaultCount;
        private int totalAnimCount;
        private bool quitOverrideFlag;
        /// <summary>
        /// A mute chosen from the menus for the current session only. muteSounds combines it with
        /// the two mute settings stored in the registry.
        /// </summary>
        private bool temporaryMuteSounds;
        private RadarAnimator radarScreen;
        /// <summary>
        /// Added to the forecast-site links built by getForecastLink and by the attribution link
        /// handlers.
        /// </summary>
        private readonly string affiliateID = Program.PARTNERID;

        private System.Windows.Forms.Timer startupWindowTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Starts true, so the tray tooltip reads as retrieving until the first update completes.
        /// It is read under a lock through DataDownloadInProgress.
        /// </summary>
        private bool dataDownloadInProgressFlag = true;
        private string prevCondition = "";
        /// <summary>
        /// False reverses the mouse wheel direction used to cycle forecast tabs; applySettings
        /// copies it from the registry.
        /// </summary>
        private bool scrollNormal = true;

        #region Designer code

        /// <summary>
        /// Builds the designed controls and menus, applies the localized resources and wires the
        /// events. Several handlers are shared: showMeHideMe serves the tray double click, the
        /// Views to-tray item and both restore entries; menuItemMute_Click serves three mute items;
        /// changeViewSetting serves all four view items. Each menu item's Index sets its position
        /// among its siblings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ForecastStatus = new System.Windows.Forms.StatusBarPanel();
            this.ShowSettingsEntry = new System.Windows.Forms.MenuItem();
            this.NowGroup = new System.Windows.Forms.GroupBox();
            this.checkBoxOnTop = new System.Windows.Forms.CheckBox();
            this.NowHolder = new System.Windows.Forms.Panel();
            this.UpdatedTime = new System.Windows.Forms.GroupBox();
            this.Arrow3 = new System.Windows.Forms.Label();
            this.HiLoLabel = new System.Windows.Forms.Label();
            this.Visibility = new System.Windows.Forms.Label();
            this.Arrow2 = new System.Windows.Forms.Label();
            this.Gusting = new System.Windows.Forms.Label();
            this.WindSpeed = new System.Windows.Forms.Label();
            this.Arrow = new System.Windows.Forms.Label();
            this.Barometer = new System.Windows.Forms.Label();
            this.Dewpoint = new System.Windows.Forms.Label();
            this.FeelsLike = new System.Windows.Forms.Label();
            this.Condition = new System.Windows.Forms.Label();
            this.Humidity = new System.Windows.Forms.Label();
            this.UVindex = new System.Windows.Forms.Label();
            this.Temperature = new System.Windows.Forms.Label();
            this.WindDirection = new System.Windows.Forms.Label();
            this.IconBox = new System.Windows.Forms.GroupBox();
            this.BigCondition = new System.Windows.Forms.Label();
            this.WindIndicatorLabel = new System.Windows.Forms.Label();
            this.WindText = new System.Windows.Forms.Label();
            this.BigIcon = new System.Windows.Forms.PictureBox();
            this.WindIcon = new System.Windows.Forms.Panel();
            this.BigTemps = new System.Windows.Forms.Label();
            this.NowStatusBar = new System.Windows.Forms.StatusBarPanel();
            this.QuitMenuEntry = new System.Windows.Forms.MenuItem();
            this.TheStatusBar = new System.Windows.Forms.StatusBar();
            this.TheTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.TrayContext = new System.Windows.Forms.ContextMenu();
            this.ShoworRestoreEntry = new System.Windows.Forms.MenuItem();
            this.menuItemBrowseToForecast = new System.Windows.Forms.MenuItem();
            this.trayMenuItemMute = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.trayMenuItemLocation = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.ForecastGroup = new System.Windows.Forms.GroupBox();
            this.retryButton = new System.Windows.Forms.Button();
            this.weatherComForecastLink = new System.Windows.Forms.LinkLabel();
            this.imageProgress = new System.Windows.Forms.ProgressBar();
            this.checkBoxMapAnimate = new System.Windows.Forms.CheckBox();
            this.mapList = new System.Windows.Forms.ComboBox();
            this.weatherAlertOK = new System.Windows.Forms.Button();
            this.weatherAlertText = new System.Windows.Forms.RichTextBox();
            this.pictureBoxRadarImage = new RenneVio.Utilities.UI.WinForms.Controls.InterpolatedPictureBox();
            this.ForecastTabGroup = new System.Windows.Forms.TabControl();
            this.updateTimer = new System.Windows.Forms.Timer(this.components);
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemMute = new System.Windows.Forms.MenuItem();
            this.menuItemHideAds = new System.Windows.Forms.MenuItem();
            this.forceUpdate = new System.Windows.Forms.MenuItem();
            this.menuItemQuit = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemLocation = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItemShowSettings = new System.Windows.Forms.MenuItem();
            this.menuItemAlertSettings = new System.Windows.Forms.MenuItem();
            this.menuItemViews = new System.Windows.Forms.MenuItem();
            this.menuItemshowViewToolbar = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItemSummary = new System.Windows.Forms.MenuItem();
            this.menuItemExtended = new System.Windows.Forms.MenuItem();
            this.menuItemForecast = new System.Windows.Forms.MenuItem();
            this.menuItemRadar = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemToTray = new System.Windows.Forms.MenuItem();
            this.menuItemWindow = new System.Windows.Forms.MenuItem();
            this.menuItemSecondPaneDisplay = new System.Windows.Forms.MenuItem();
            this.menuItemNextTo = new System.Windows.Forms.MenuItem();
            this.menuItemBelow = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemClearCache = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.AttributionGroup = new System.Windows.Forms.GroupBox();
            this.TWCLink = new System.Windows.Forms.LinkLabel();
            this.TWCLogo = new System.Windows.Forms.PictureBox();
            this.weatherLinkGroup = new System.Windows.Forms.GroupBox();
            this.viewBarGroup = new System.Windows.Forms.GroupBox();
            this.summaryViewButton = new System.Windows.Forms.Button();
            this.extendedViewButton = new System.Windows.Forms.Button();
            this.forecastViewButton = new System.Windows.Forms.Button();
            this.radarViewButton = new System.Windows.Forms.Button();
            this.trayIconTimer = new System.Windows.Forms.Timer(this.components);
            this.SecondTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.mainWindowContextMenu = new System.Windows.Forms.ContextMenu();
            this.ContextMenuItemMinimizeRestore = new System.Windows.Forms.MenuItem();
            this.mainMenuItemMute = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.ContextMenuItemShowSettings = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.ContextMenuItemQuit = new System.Windows.Forms.MenuItem();
            this.timerMouseInFade = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ForecastStatus)).BeginInit();
            this.NowGroup.SuspendLayout();
            this.NowHolder.SuspendLayout();
            this.UpdatedTime.SuspendLayout();
            this.IconBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BigIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NowStatusBar)).BeginInit();
            this.ForecastGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRadarImage)).BeginInit();
            this.AttributionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TWCLogo)).BeginInit();
            this.viewBarGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // ForecastStatus
            // 
            this.ForecastStatus.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            resources.ApplyResources(this.ForecastStatus, "ForecastStatus");
            // 
            // ShowSettingsEntry
            // 
            this.ShowSettingsEntry.Index = 5;
            resources.ApplyResources(this.ShowSettingsEntry, "ShowSettingsEntry");
            this.ShowSettingsEntry.Click += new System.EventHandler(this.showSettings);
            // 
            // NowGroup
            // 
            this.NowGroup.Controls.Add(this.checkBoxOnTop);
            this.NowGroup.Controls.Add(this.NowHolder);
            resources.ApplyResources(this.NowGroup, "NowGroup");
            this.NowGroup.Name = "NowGroup";
            this.NowGroup.TabStop = false;
            // 
            // checkBoxOnTop
            // 
            resources.ApplyResources(this.checkBoxOnTop, "checkBoxOnTop");
            this.checkBoxOnTop.Name = "checkBoxOnTop";
            this.checkBoxOnTop.CheckedChanged += new System.EventHandler(this.checkBoxOnTop_CheckedChanged);
            // 
            // NowHolder
            // 
            this.NowHolder.Controls.Add(this.UpdatedTime);
            this.NowHolder.Controls.Add(this.IconBox);
            resources.ApplyResources(this.NowHolder, "NowHolder");
            this.NowHolder.Name = "NowHolder";
            // 
            // UpdatedTime
            // 
            this.UpdatedTime.Controls.Add(this.Arrow3);
            this.UpdatedTime.Controls.Add(this.HiLoLabel);
            this.UpdatedTime.Controls.Add(this.Visibility);
            this.UpdatedTime.Controls.Add(this.Arrow2);
            this.UpdatedTime.Controls.Add(this.Gusting);
            this.UpdatedTime.Controls.Add(this.WindSpeed);
            this.UpdatedTime.Controls.Add(this.Arrow);
            this.UpdatedTime.Controls.Add(this.Barometer);
            this.UpdatedTime.Controls.Add(this.Dewpoint);
            this.UpdatedTime.Controls.Add(this.FeelsLike);
            this.UpdatedTime.Controls.Add(this.Condition);
            this.UpdatedTime.Controls.Add(this.Humidity);
            this.UpdatedTime.Controls.Add(this.UVindex);
            this.UpdatedTime.Controls.Add(this.Temperature);
            this.UpdatedTime.Controls.Add(this.WindDirection);
            resources.ApplyResources(this.UpdatedTime, "UpdatedTime");
            this.UpdatedTime.Name = "UpdatedTime";
            this.UpdatedTime.TabStop = false;
            // 
            // Arrow3
            // 
            resources.ApplyResources(this.Arrow3, "Arrow3");
            this.Arrow3.Name = "Arrow3";
            // 
            // HiLoLabel
            // 
            resources.ApplyResources(this.HiLoLabel, "HiLoLabel");
            this.HiLoLabel.Name = "HiLoLabel";
            // 
            // Visibility
            // 
            resources.ApplyResources(this.Visibility, "Visibility");
            this.Visibility.Name = "Visibility";
            // 
            // Arrow2
            // 
            resources.ApplyResources(this.Arrow2, "Arrow2");
            this.Arrow2.Name = "Arrow2";
            // 
            // Gusting
            // 
            resources.ApplyResources(this.Gusting, "Gusting");
            this.Gusting.Name = "Gusting";
            // 
            // WindSpeed
            // 
            resources.ApplyResources(this.WindSpeed, "WindSpeed");
            this.WindSpeed.Name = "WindSpeed";
            // 
            // Arrow
            // 
            resources.ApplyResources(this.Arrow, "Arrow");
            this.Arrow.Name = "Arrow";
            // 
            // Barometer
            // 
            resources.ApplyResources(this.Barometer, "Barometer");
            this.Barometer.Name = "Barometer";
            // 
            // Dewpoint
            // 
            resources.ApplyResources(this.Dewpoint, "Dewpoint");
            this.Dewpoint.Name = "Dewpoint";
            // 
            // FeelsLike
            // 
            resources.ApplyResources(this.FeelsLike, "FeelsLike");
            this.FeelsLike.Name = "FeelsLike";
            // 
            // Condition
            // 
            resources.ApplyResources(this.Condition, "Condition");
            this.Condition.Name = "Condition";
            // 
            // Humidity
            // 
            resources.ApplyResources(this.Humidity, "Humidity");
            this.Humidity.Name = "Humidity";
            // 
            // UVindex
            // 
            resources.ApplyResources(this.UVindex, "UVindex");
            this.UVindex.Name = "UVindex";
            // 
            // Temperature
            // 
            resources.ApplyResources(this.Temperature, "Temperature");
            this.Temperature.Name = "Temperature";
            // 
            // WindDirection
            // 
            resources.ApplyResources(this.WindDirection, "WindDirection");
            this.WindDirection.Name = "WindDirection";
            // 
            // IconBox
            // 
            this.IconBox.Controls.Add(this.BigCondition);
            this.IconBox.Controls.Add(this.WindIndicatorLabel);
            this.IconBox.Controls.Add(this.WindText);
            this.IconBox.Controls.Add(this.BigIcon);
            this.IconBox.Controls.Add(this.WindIcon);
            this.IconBox.Controls.Add(this.BigTemps);
            resources.ApplyResources(this.IconBox, "IconBox");
            this.IconBox.Name = "IconBox";
            this.IconBox.TabStop = false;
            // 
            // BigCondition
            // 
            resources.ApplyResources(this.BigCondition, "BigCondition");
            this.BigCondition.Name = "BigCondition";
            // 
            // WindIndicatorLabel
            // 
            resources.ApplyResources(this.WindIndicatorLabel, "WindIndicatorLabel");
            this.WindIndicatorLabel.Name = "WindIndicatorLabel";
            // 
            // WindText
            // 
            resources.ApplyResources(this.WindText, "WindText");
            this.WindText.Name = "WindText";
            // 
            // BigIcon
            // 
            resources.ApplyResources(this.BigIcon, "BigIcon");
            this.BigIcon.Name = "BigIcon";
            this.BigIcon.TabStop = false;
            // 
            // WindIcon
            // 
            resources.ApplyResources(this.WindIcon, "WindIcon");
            this.WindIcon.Name = "WindIcon";
            this.WindIcon.Paint += new System.Windows.Forms.PaintEventHandler(this.WindIcon_Paint);
            // 
            // BigTemps
            // 
            resources.ApplyResources(this.BigTemps, "BigTemps");
            this.BigTemps.Name = "BigTemps";
            // 
            // NowStatusBar
            // 
            resources.ApplyResources(this.NowStatusBar, "NowStatusBar");
            // 
            // QuitMenuEntry
            // 
            this.QuitMenuEntry.Index = 7;
            resources.ApplyResources(this.QuitMenuEntry, "QuitMenuEntry");
            this.QuitMenuEntry.Click += new System.EventHandler(this.QuitMenuEntry_Click);
            // 
            // TheStatusBar
            // 
            resources.ApplyResources(this.TheStatusBar, "TheStatusBar");
            this.TheStatusBar.Name = "TheStatusBar";
            this.TheStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.NowStatusBar,
            this.ForecastStatus});
            this.TheStatusBar.ShowPanels = true;
            this.TheStatusBar.SizingGrip = false;
            // 
            // TheTray
            // 
            resources.ApplyResources(this.TheTray, "TheTray");
            this.TheTray.BalloonTipClicked += new System.EventHandler(this.TheTray_BalloonTipClicked);
            this.TheTray.Click += new System.EventHandler(this.TraySingle_Click);
            this.TheTray.DoubleClick += new System.EventHandler(this.showMeHideMe);
            // 
            // TrayContext
            // 
            this.TrayContext.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ShoworRestoreEntry,
            this.menuItemBrowseToForecast,
            this.trayMenuItemMute,
            this.menuItem1,
            this.trayMenuItemLocation,
            this.ShowSettingsEntry,
            this.menuItem5,
            this.QuitMenuEntry});
            // 
            // ShoworRestoreEntry
            // 
            this.ShoworRestoreEntry.DefaultItem = true;
            this.ShoworRestoreEntry.Index = 0;
            resources.ApplyResources(this.ShoworRestoreEntry, "ShoworRestoreEntry");
            this.ShoworRestoreEntry.Click += new System.EventHandler(this.showMeHideMe);
            // 
            // menuItemBrowseToForecast
            // 
            this.menuItemBrowseToForecast.Index = 1;
            resources.ApplyResources(this.menuItemBrowseToForecast, "menuItemBrowseToForecast");
            this.menuItemBrowseToForecast.Click += new System.EventHandler(this.menuItemBrowseToForecast_Click);
            // 
            // trayMenuItemMute
            // 
            this.trayMenuItemMute.Index = 2;
            resources.ApplyResources(this.trayMenuItemMute, "trayMenuItemMute");
            this.trayMenuItemMute.Click += new System.EventHandler(this.menuItemMute_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 3;
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // trayMenuItemLocation
            // 
            this.trayMenuItemLocation.Index = 4;
            resources.ApplyResources(this.trayMenuItemLocation, "trayMenuItemLocation");
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 6;
            resources.ApplyResources(this.menuItem5, "menuItem5");
            // 
            // ForecastGroup
            // 
            this.ForecastGroup.Controls.Add(this.retryButton);
            this.ForecastGroup.Controls.Add(this.weatherComForecastLink);
            this.ForecastGroup.Controls.Add(this.imageProgress);
            this.ForecastGroup.Controls.Add(this.checkBoxMapAnimate);
            this.ForecastGroup.Controls.Add(this.mapList);
            this.ForecastGroup.Controls.Add(this.weatherAlertOK);
            this.ForecastGroup.Controls.Add(this.weatherAlertText);
            this.ForecastGroup.Controls.Add(this.pictureBoxRadarImage);
            this.ForecastGroup.Controls.Add(this.ForecastTabGroup);
            resources.ApplyResources(this.ForecastGroup, "ForecastGroup");
            this.ForecastGroup.Name = "ForecastGroup";
            this.ForecastGroup.TabStop = false;
            // 
            // retryButton
            // 
            resources.ApplyResources(this.retryButton, "retryButton");
            this.retryButton.Name = "retryButton";
            this.retryButton.Click += new System.EventHandler(this.retryButton_Click);
            // 
            // weatherComForecastLink
            // 
            this.weatherComForecastLink.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.weatherComForecastLink, "weatherComForecastLink");
            this.weatherComForecastLink.Name = "weatherComForecastLink";
            this.weatherComForecastLink.TabStop = true;
            this.weatherComForecastLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.weatherComForecastLink_LinkClicked);
            // 
            // imageProgress
            // 
            resources.ApplyResources(this.imageProgress, "imageProgress");
            this.imageProgress.Name = "imageProgress";
            this.imageProgress.Step = 20;
            // 
            // checkBoxMapAnimate
            // 
            resources.ApplyResources(this.checkBoxMapAnimate, "checkBoxMapAnimate");
            this.checkBoxMapAnimate.Name = "checkBoxMapAnimate";
            this.checkBoxMapAnimate.CheckedChanged += new System.EventHandler(this.mapAnimateCheckbox_CheckedChanged);
            // 
            // mapList
            // 
            this.mapList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mapList, "mapList");
            this.mapList.Name = "mapList";
            this.mapList.SelectedIndexChanged += new System.EventHandler(this.mapList_SelectedIndexChanged);
            // 
            // weatherAlertOK
            // 
            resources.ApplyResources(this.weatherAlertOK, "weatherAlertOK");
            this.weatherAlertOK.Name = "weatherAlertOK";
            this.weatherAlertOK.Click += new System.EventHandler(this.weatherAlertOK_Click);
            // 
            // weatherAlertText
            // 
            resources.ApplyResources(this.weatherAlertText, "weatherAlertText");
            this.weatherAlertText.Name = "weatherAlertText";
            this.weatherAlertText.ReadOnly = true;
            this.weatherAlertText.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.weatherAlertText_LinkClicked);
            // 
            // pictureBoxRadarImage
            // 
            this.pictureBoxRadarImage.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pictureBoxRadarImage, "pictureBoxRadarImage");
            this.pictureBoxRadarImage.Interpolation = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.pictureBoxRadarImage.Name = "pictureBoxRadarImage";
            this.pictureBoxRadarImage.TabStop = false;
            this.pictureBoxRadarImage.Click += new System.EventHandler(this.RadarImage_Click);
            // 
            // ForecastTabGroup
            // 
            this.ForecastTabGroup.HotTrack = true;
            resources.ApplyResources(this.ForecastTabGroup, "ForecastTabGroup");
            this.ForecastTabGroup.Multiline = true;
            this.ForecastTabGroup.Name = "ForecastTabGroup";
            this.ForecastTabGroup.SelectedIndex = 0;
            this.ForecastTabGroup.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.ForecastTabGroup.Selected += new System.Windows.Forms.TabControlEventHandler(this.ForecastTabGroup_Selected);
            // 
            // updateTimer
            // 
            this.updateTimer.Interval = 1000;
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemViews,
            this.menuItemWindow,
            this.menuItemHelp});
            // 
            // menuItemFile
            // 
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemMute,
            this.menuItemHideAds,
            this.forceUpdate,
            this.menuItemQuit});
            resources.ApplyResources(this.menuItemFile, "menuItemFile");
            // 
            // menuItemMute
            // 
            this.menuItemMute.Index = 0;
            resources.ApplyResources(this.menuItemMute, "menuItemMute");
            this.menuItemMute.Click += new System.EventHandler(this.menuItemMute_Click);
            // 
            // menuItemHideAds
            // 
            this.menuItemHideAds.Index = 1;
            resources.ApplyResources(this.menuItemHideAds, "menuItemHideAds");
            this.menuItemHideAds.Click += new System.EventHandler(this.menuItemHideAds_Click);
            // 
            // forceUpdate
            // 
            this.forceUpdate.Index = 2;
            resources.ApplyResources(this.forceUpdate, "forceUpdate");
            this.forceUpdate.Click += new System.EventHandler(this.forceUpdate_Click);
            // 
            // menuItemQuit
            // 
            this.menuItemQuit.Index = 3;
            resources.ApplyResources(this.menuItemQuit, "menuItemQuit");
            this.menuItemQuit.Click += new System.EventHandler(this.QuitMenuEntry_Click);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.Index = 1;
            this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemLocation,
            this.menuItem4,
            this.menuItemShowSettings,
            this.menuItemAlertSettings});
            resources.ApplyResources(this.menuItemEdit, "menuItemEdit");
            // 
            // menuItemLocation
            // 
            this.menuItemLocation.Index = 0;
            resources.ApplyResources(this.menuItemLocation, "menuItemLocation");
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 1;
            resources.ApplyResources(this.menuItem4, "menuItem4");
            // 
            // menuItemShowSettings
            // 
            this.menuItemShowSettings.Index = 2;
            resources.ApplyResources(this.menuItemShowSettings, "menuItemShowSettings");
            this.menuItemShowSettings.Click += new System.EventHandler(this.showSettings);
            // 
            // menuItemAlertSettings
            // 
            this.menuItemAlertSettings.Index = 3;
            resources.ApplyResources(this.menuItemAlertSettings, "menuItemAlertSettings");
            this.menuItemAlertSettings.Click += new System.EventHandler(this.menuItemAlertSettings_Click);
            // 
            // menuItemViews
            // 
            this.menuItemViews.Index = 2;
            this.menuItemViews.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemshowViewToolbar,
            this.menuItem3,
            this.menuItemSummary,
            this.menuItemExtended,
            this.menuItemForecast,
            this.menuItemRadar,
            this.menuItem2,
            this.menuItemToTray});
            this.menuItemViews.RadioCheck = true;
            resources.ApplyResources(this.menuItemViews, "menuItemViews");
            // 
            // menuItemshowViewToolbar
            // 
            this.menuItemshowViewToolbar.Index = 0;
            resources.ApplyResources(this.menuItemshowViewToolbar, "menuItemshowViewToolbar");
            this.menuItemshowViewToolbar.Click += new System.EventHandler(this.menuItemshowViewToolBar_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 1;
            resources.ApplyResources(this.menuItem3, "menuItem3");
            // 
            // menuItemSummary
            // 
            this.menuItemSummary.Index = 2;
            this.menuItemSummary.RadioCheck = true;
            resources.ApplyResources(this.menuItemSummary, "menuItemSummary");
            this.menuItemSummary.Click += new System.EventHandler(this.changeViewSetting);
            // 
            // menuItemExtended
            // 
            this.menuItemExtended.Index = 3;
            this.menuItemExtended.RadioCheck = true;
            resources.ApplyResources(this.menuItemExtended, "menuItemExtended");
            this.menuItemExtended.Click += new System.EventHandler(this.changeViewSetting);
            // 
            // menuItemForecast
            // 
            this.menuItemForecast.Index = 4;
            this.menuItemForecast.RadioCheck = true;
            resources.ApplyResources(this.menuItemForecast, "menuItemForecast");
            this.menuItemForecast.Click += new System.EventHandler(this.changeViewSetting);
            // 
            // menuItemRadar
            // 
            this.menuItemRadar.Index = 5;
            this.menuItemRadar.RadioCheck = true;
            resources.ApplyResources(this.menuItemRadar, "menuItemRadar");
            this.menuItemRadar.Click += new System.EventHandler(this.changeViewSetting);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 6;
            resources.ApplyResources(this.menuItem2, "menuItem2");
            // 
            // menuItemToTray
            // 
            this.menuItemToTray.Index = 7;
            this.menuItemToTray.RadioCheck = true;
            resources.ApplyResources(this.menuItemToTray, "menuItemToTray");
            this.menuItemToTray.Click += new System.EventHandler(this.showMeHideMe);
            // 
            // menuItemWindow
            // 
            this.menuItemWindow.Index = 3;
            this.menuItemWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemSecondPaneDisplay});
            resources.ApplyResources(this.menuItemWindow, "menuItemWindow");
            // 
            // menuItemSecondPaneDisplay
            // 
            this.menuItemSecondPaneDisplay.Index = 0;
            this.menuItemSecondPaneDisplay.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemNextTo,
            this.menuItemBelow});
            resources.ApplyResources(this.menuItemSecondPaneDisplay, "menuItemSecondPaneDisplay");
            // 
            // menuItemNextTo
            // 
            this.menuItemNextTo.Index = 0;
            this.menuItemNextTo.RadioCheck = true;
            resources.ApplyResources(this.menuItemNextTo, "menuItemNextTo");
            this.menuItemNextTo.Click += new System.EventHandler(this.menuItemNextToBelow_Click);
            // 
            // menuItemBelow
            // 
            this.menuItemBelow.Index = 1;
            this.menuItemBelow.RadioCheck = true;
            resources.ApplyResources(this.menuItemBelow, "menuItemBelow");
            this.menuItemBelow.Click += new System.EventHandler(this.menuItemNextToBelow_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.Index = 4;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemClearCache,
            this.menuItemAbout});
            resources.ApplyResources(this.menuItemHelp, "menuItemHelp");
            // 
            // menuItemClearCache
            // 
            this.menuItemClearCache.Index = 0;
            resources.ApplyResources(this.menuItemClearCache, "menuItemClearCache");
            this.menuItemClearCache.Click += new System.EventHandler(this.menuItemClearCache_Click);
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Index = 1;
            resources.ApplyResources(this.menuItemAbout, "menuItemAbout");
            this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
            // 
            // AttributionGroup
            // 
            this.AttributionGroup.Controls.Add(this.TWCLink);
            this.AttributionGroup.Controls.Add(this.TWCLogo);
            resources.ApplyResources(this.AttributionGroup, "AttributionGroup");
            this.AttributionGroup.Name = "AttributionGroup";
            this.AttributionGroup.TabStop = false;
            // 
            // TWCLink
            // 
            resources.ApplyResources(this.TWCLink, "TWCLink");
            this.TWCLink.Name = "TWCLink";
            this.TWCLink.TabStop = true;
            this.TWCLink.UseCompatibleTextRendering = true;
            this.TWCLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.TWCLink_LinkClicked);
            // 
            // TWCLogo
            // 
            this.TWCLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TWCLogo.Image = Properties.Resources.TWCLogo;
            resources.ApplyResources(this.TWCLogo, "TWCLogo");
            this.TWCLogo.Name = "TWCLogo";
            this.TWCLogo.TabStop = false;
            this.TWCLogo.Click += new System.EventHandler(this.TWCLogo_Click);
            // 
            // weatherLinkGroup
            // 
            resources.ApplyResources(this.weatherLinkGroup, "weatherLinkGroup");
            this.weatherLinkGroup.Name = "weatherLinkGroup";
            this.weatherLinkGroup.TabStop = false;
            // 
            // viewBarGroup
            // 
            this.viewBarGroup.Controls.Add(this.summaryViewButton);
            this.viewBarGroup.Controls.Add(this.extendedViewButton);
            this.viewBarGroup.Controls.Add(this.forecastViewButton);
            this.viewBarGroup.Controls.Add(this.radarViewButton);
            resources.ApplyResources(this.viewBarGroup, "viewBarGroup");
            this.viewBarGroup.Name = "viewBarGroup";
            this.viewBarGroup.TabStop = false;
            // 
            // summaryViewButton
            // 
            resources.ApplyResources(this.summaryViewButton, "summaryViewButton");
            this.summaryViewButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.summaryViewButton.Image = Properties.Resources.SummaryIcon;
            this.summaryViewButton.Name = "summaryViewButton";
            this.summaryViewButton.Click += new System.EventHandler(this.summaryViewButton_Click);
            // 
            // extendedViewButton
            // 
            resources.ApplyResources(this.extendedViewButton, "extendedViewButton");
            this.extendedViewButton.Image = Properties.Resources.ExtendedIcon;
            this.extendedViewButton.Name = "extendedViewButton";
            this.extendedViewButton.Click += new System.EventHandler(this.extendedViewButton_Click);
            // 
            // forecastViewButton
            // 
            resources.ApplyResources(this.forecastViewButton, "forecastViewButton");
            this.forecastViewButton.Image = Properties.Resources.ForecastViewIcon;
            this.forecastViewButton.Name = "forecastViewButton";
            this.forecastViewButton.Click += new System.EventHandler(this.forecastViewButton_Click);
            // 
            // radarViewButton
            // 
            resources.ApplyResources(this.radarViewButton, "radarViewButton");
            this.radarViewButton.Image = Properties.Resources.RadarViewIcon;
            this.radarViewButton.Name = "radarViewButton";
            this.radarViewButton.Click += new System.EventHandler(this.radarViewButton_Click);
            // 
            // trayIconTimer
            // 
            this.trayIconTimer.Enabled = true;
            this.trayIconTimer.Interval = 1000;
            this.trayIconTimer.Tick += new System.EventHandler(this.trayIconTimer_Tick);
            // 
            // SecondTrayIcon
            // 
            this.SecondTrayIcon.BalloonTipClicked += new System.EventHandler(this.TheTray_BalloonTipClicked);
            this.SecondTrayIcon.Click += new System.EventHandler(this.TraySingle_Click);
            this.SecondTrayIcon.DoubleClick += new System.EventHandler(this.showMeHideMe);
            // 
            // mainWindowContextMenu
            // 
            this.mainWindowContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ContextMenuItemMinimizeRestore,
            this.mainMenuItemMute,
            this.menuItem6,
            this.ContextMenuItemShowSettings,
            this.menuItem10,
            this.ContextMenuItemQuit});
            // 
            // ContextMenuItemMinimizeRestore
            // 
            this.ContextMenuItemMinimizeRestore.DefaultItem = true;
            this.ContextMenuItemMinimizeRestore.Index = 0;
            resources.ApplyResources(this.ContextMenuItemMinimizeRestore, "ContextMenuItemMinimizeRestore");
            this.ContextMenuItemMinimizeRestore.Click += new System.EventHandler(this.showMeHideMe);
            // 
            // mainMenuItemMute
            // 
            this.mainMenuItemMute.Index = 1;
            resources.ApplyResources(this.mainMenuItemMute, "mainMenuItemMute");
            this.mainMenuItemMute.Click += new System.EventHandler(this.menuItemMute_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 2;
            resources.ApplyResources(this.menuItem6, "menuItem6");
            // 
            // ContextMenuItemShowSettings
            // 
            this.ContextMenuItemShowSettings.Index = 3;
            resources.ApplyResources(this.ContextMenuItemShowSettings, "ContextMenuItemShowSettings");
            this.ContextMenuItemShowSettings.Click += new System.EventHandler(this.showSettings);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 4;
            resources.ApplyResources(this.menuItem10, "menuItem10");
            // 
            // ContextMenuItemQuit
            // 
            this.ContextMenuItemQuit.Index = 5;
            resources.ApplyResources(this.ContextMenuItemQuit, "ContextMenuItemQuit");
            this.ContextMenuItemQuit.Click += new System.EventHandler(this.QuitMenuEntry_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.ContextMenu = this.mainWindowContextMenu;
            this.Controls.Add(this.viewBarGroup);
            this.Controls.Add(this.weatherLinkGroup);
            this.Controls.Add(this.AttributionGroup);
            this.Controls.Add(this.NowGroup);
            this.Controls.Add(this.TheStatusBar);
            this.Controls.Add(this.ForecastGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Menu = this.mainMenu;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MainForm_MouseWheel);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MainForm_Layout);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.Move += new System.EventHandler(this.MainForm_Move);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.SystemColorsChanged += new System.EventHandler(this.MainForm_SystemColorsChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ForecastStatus)).EndInit();
            this.NowGroup.ResumeLayout(false);
            this.NowGroup.PerformLayout();
            this.NowHolder.ResumeLayout(false);
            this.UpdatedTime.ResumeLayout(false);
            this.UpdatedTime.PerformLayout();
            this.IconBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BigIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NowStatusBar)).EndInit();
            this.ForecastGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRadarImage)).EndInit();
            this.AttributionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TWCLogo)).EndInit();
            this.viewBarGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The order of the setup steps matters. initializeForecast needs the tab control built by
        /// InitializeComponent, and doTabHeights needs the forecast arrays. The handlers subscribed
        /// here to the static radar and uninstall events are removed in Dispose. If the font or
        /// resources cannot be applied, an ArgumentException shows a message with the exception
        /// text and construction continues.
        /// </summary>
        public MainForm(bool updated, bool crashed)
        {
            try
            {
                this.Font = SystemFonts.DialogFont;
                this.InitializeComponent();
                this.InitializeViewBarPopupState();
            }
            catch(ArgumentException e)
            {
                MessageBox.Show(
                    String.Format(CultureInfo.CurrentCulture, 
                        Properties.Resources.BadFontMsg, 
                        "support@weather.example", 
                        e.Message, 
                        Environment.NewLine));
            }
            
            WeatherRegistry.CheckAutoStartLocation();
            this.initializeForecast();
            this.initializeLinks();

            // Sets the two placement radio items from the saved setting; exactly one of them is
            // checked.
            this.menuItemNextTo.Checked = WeatherRegistry.ForecastNextTo;
            this.menuItemBelow.Checked = !(this.menuItemNextTo.Checked);

            this.Text = Application.ProductName;
            // Registry settings decide whether the File menu offers the force-update and hide-ads
            // entries.
            this.forceUpdate.Visible = WeatherRegistry.ShowForceUpdate;
            this.menuItemHideAds.Visible = WeatherRegistry.ShowHideAds;

            this.mainWeatherData = new WeatherData(WeatherRegistry.CurrentId, WeatherRegistry.UseStandardUnits);
            this.doTabHeights();

            SingleRadar.ImageDownloadStepComplete += mainWeatherData_ImageDownloadStepComplete;
            SingleRadar.RadarDownloadComplete += RadarHandler;
            CommonUtilities.Uninstalling += CommonUtilities_Uninstalling;

            this.mainWeatherData.WeatherUpdateComplete += WeatherData_weatherUpdateComplete;
            this.m_ranFromUpdate = updated;
            this.m_crashedOnLastRun = crashed;

            // countInstall clears the counted flag again on a network or argument failure, so that
            // the next run tries again.
            if (!WeatherRegistry.AlreadyCountedInstall)
            {
                countInstall();
            }

            this.radarScreen = new RadarAnimator(this.pictureBoxRadarImage);

            // InitialUpdateDelay is in seconds and is clamped to at least one. For example, 0
            // gives 1000 ms and 30 gives 30000 ms. Later intervals are set by the update-complete
            // handler.
            this.updateTimer.Interval = Math.Max(1, WeatherRegistry.InitialUpdateDelay) * 1000;
            this.updateTimer.Start();
        }

        /// <summary>
        /// Sets the flat style of the view bar buttons according to visual style support.
        /// </summary>
        private void InitializeViewBarPopupState()
        {
            // work around for .NET bug (flat does not cause popping)
            // VisualStyleInformation.IsEnabledByUser can be true even when running an old OS
            FlatStyle popupStyle = Application.RenderWithVisualStyles ? FlatStyle.Standard : FlatStyle.Popup;
            // All four view buttons get the same style in one chained assignment, so they always
            // look alike.
            summaryViewButton.FlatStyle = extendedViewButton.FlatStyle = 
                forecastViewButton.FlatStyle = radarViewButton.FlatStyle = popupStyle;
        }

        private void MainForm_Layout(object sender, LayoutEventArgs e)
        {
            // Startup configuration runs at most twice, and only for layouts of the form itself
            // (Mono raises those with no affected control). It is skipped while quitting.
            if (this.layoutCount <= 1 && !QuitOverride && (e.AffectedControl == this || e.AffectedControl == null))
            {
                this.StartupWindowConfig();
                this.layoutCount++;

                // An alert that arrived before the window existed had its balloon deferred. The
                // tray icon is made visible so that the balloon has somewhere to appear, and the
                // view is switched so that the alert text shows.
                if (this.deferredSWABalloon)
                {
                    this.deferredSWABalloon = false;
                    this.TheTray.Visible = true;
                    CommonUtilities.ShowBalloonTip(Properties.Resources.SWATitleNonSpecific,
                        Properties.Resources.SWAMsgNonSpecific, 30000, ToolTipIcon.Warning, false, this.TheTray);
                    this.changeViewSetting();
                }
            }
        }

        /// <summary>
        /// Applies the saved view from a 100 ms timer rather than directly, so that the form
        /// finishes the layout pass that called this first.
        /// </summary>
        private void StartupWindowConfig()
        {
            this.startupWindowTimer.Tick += new EventHandler(this.startupWindowTimer_Tick);
            this.startupWindowTimer.Interval = 100;
            this.startupWindowTimer.Start();
        }

        /// <summary>
        /// When the setting says not to start normally, the window is sent to the tray. HideMe only
        /// hides when a tray icon exists; if the window is therefore still visible, the timer is
        /// restarted and the hide is tried again every 100 ms until the icon is there.
        /// </summary>
        private void startupWindowTimer_Tick(object sender, EventArgs e)
        {
            startupWindowTimer.Stop();
            this.changeViewSetting();

            if (!WeatherRegistry.StartNormal)
            {
                if (this.Visible)
                {
                    this.showMeHideMe(sender, e);
                }

                if (this.Visible)
                {
                    this.startupWindowTimer.Start();
                }
            }
        }

        /// <summary>
        /// Checks if the form placed at the supplied location would be on a screen
        /// </summary>
        /// <param name="location">location to check</param>
        /// <returns>true if the form's bounds intersect a screen's working area</returns>
        private bool IsValidLocationForForm(Point location)
        {
            // is it empty?
            if (location.IsEmpty)
            {
                // A location of 0,0 counts as nothing saved, so a window last closed exactly at
                // the top-left corner is not restored there.
                return false;
            }

            // is any part of the rectangle on screen
            Rectangle proposedBounds = new Rectangle(location, this.Size);
            // Any overlap with any screen's working area is enough. For example, a window saved at
            // x = -200 with a width of 400 still has 200 pixels on the primary screen and is
            // accepted.
            foreach (Screen currentScreen in Screen.AllScreens)
            {
                if(currentScreen.WorkingArea.IntersectsWith(proposedBounds))
                {
                    return true;
                }
            }

            // nothing found
            return false;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when a changed ShowInTaskbar recreates the window; the start
            // work runs once.
            if (this.loaded)
            {
                return;
            }

            this.loaded = true;
            // The sizes must be measured here, before changeViewSetting resizes anything, because
            // they are derived from the controls as designed.
            this.initializeDimensionConstants();

            // Restore window location only if set
            if (global::RenneVio.WeatherAlert.Settings.Properties.Settings.Default.RestoreLastFormLocation && IsValidLocationForForm(Properties.Settings.Default.LastLocation))
            {
                this.Location = Properties.Settings.Default.LastLocation;
            }

            this.changeViewSetting();
            // The current-conditions status panel is sized to reach the left edge of the forecast
            // pane, so the forecast status panel fills the rest of the bar.
            this.NowStatusBar.Width = this.forecastNextTo.X;

            if (WeatherRegistry.ShowViewToolBar)
            {
                // The toolbar item starts unchecked, so clicking it runs the toggle handler, which
                // checks it, shifts the panes and grows the window to make room.
                this.menuItemshowViewToolbar.PerformClick();
            }

            this.applySettings();
            this.TheTray.ContextMenu = TrayContext;
            this.SecondTrayIcon.ContextMenu = TrayContext;

            // Finishes the tab sizing that displayForecastData had to put off when data arrived
            // before the handle existed.
            if (this.deferTabHeights)
            {
                this.doTabHeights();
            }

            // Only one startup balloon is shown, in this order of priority: a successful update,
            // then a pending update, then recovery from a crash.
            if (m_ranFromUpdate)
            {
                this.TheTray.Visible = true;

                CommonUtilities.ShowBalloonTip(Properties.Resources.UpdateSuccessfulTitle,
                    String.Format(CultureInfo.CurrentCulture,
                        Properties.Resources.UpdateSuccessfulMsg, 
                        Application.ProductVersion, 
                        Environment.NewLine ),
                        10000, ToolTipIcon.Info, true, this.TheTray);
            }
            else if (WeatherRegistry.ReadyToUpdate && !this.Disposing)
            {
                this.TheTray.Visible = true;

                CommonUtilities.ShowBalloonTip(Properties.Resources.CheckingUpdatesTitle,
                    Properties.Resources.CheckingUpdatesMsg, 10000, ToolTipIcon.Info,
                    true, this.TheTray);
                this.showSettings(SettingsPane.Updates);
            }
            else if (m_crashedOnLastRun)
            {
                CommonUtilities.ShowBalloonTip(Properties.Resources.CheckingUpdatesTitle,
                    String.Format(CultureInfo.CurrentCulture,
                        Properties.Resources.UpdateFromErrorMsg,                     
                        Application.ProductName),
                    10000, ToolTipIcon.Info, true, this.TheTray);
                this.showSettings(SettingsPane.Updates);
            }
        }

        /// <summary>
        /// Measures each view's size from the designed layout. For example, with NowGroup 300 wide,
        /// ForecastGroup 296 wide and an outer padding of 8, widthWithForecast is 300 + 296 + 32 =
        /// 628 and widthWithoutForecast is 300 + 24 = 324.
        /// </summary>
        private void initializeDimensionConstants()
        {
            this.viewToolbarDelta = this.viewBarGroup.Width;
            this.outerPadding = this.NowGroup.Left;
            // The height of everything outside the two stacked groups: the title bar, the menu and
            // the status bar. The height formulas below add it back.
            this.titlePlusMenuPadding = this.Height - this.NowGroup.Height - this.AttributionGroup.Height - outerPadding;
            this.widthWithForecast = this.NowGroup.Width + this.ForecastGroup.Width + 4 * outerPadding;
            this.widthWithoutForecast = this.NowGroup.Width + 3 * outerPadding;
            this.widthWithoutExtended = this.IconBox.Width + 2 * this.IconBox.Left + 3 * outerPadding;
            this.forecastNextTo = this.ForecastGroup.Location;
            // The below position puts the forecast pane under the attribution group, keeping the
            // designed gap. The no-ads variant puts it straight under the conditions pane with one
            // padding.
            this.forecastBelow = new Point(this.NowGroup.Left,
                this.NowGroup.Height + this.AttributionGroup.Height + (this.AttributionGroup.Top - this.NowGroup.Bottom));
            this.forecastBelowNoAds = new Point(this.NowGroup.Left, this.NowGroup.Height + this.outerPadding);
            this.heightWithForecast = this.NowGroup.Height + this.AttributionGroup.Height +
                this.ForecastGroup.Height + this.weatherLinkGroup.Height + this.outerPadding + this.titlePlusMenuPadding;
            this.heightWithoutForecast = this.NowGroup.Height + this.AttributionGroup.Height +
                this.weatherLinkGroup.Height + this.outerPadding + this.titlePlusMenuPadding;
            // The summary height adds up the icon box, the on-top checkbox and three of the gaps
            // between them, then removes the status bar and its offset, because the summary view
            // hides that bar.
            this.heightWithoutExtended = this.IconBox.Height + this.checkBoxOnTop.Height + this.IconBox.Top + 3 *
                (this.checkBoxOnTop.Top - this.IconBox.Bottom) + this.titlePlusMenuPadding - this.TheStatusBar.Height -
                (this.TheStatusBar.Top - this.NowGroup.Height - this.AttributionGroup.Height) + this.outerPadding;
        }

        /// <summary>
        /// Counts the install.
        /// </summary>
        private static void countInstall()
        {
            // Asks a counter service for a number and parses the reply as an integer in the
            // current culture. A reply that is not a number is ignored and not retried. The
            // welcome box is shown only when the parsed count is positive, so every failure path
            // stays silent.
            System.IO.StreamReader sr = null;
            int qty = -1;

            try
            {
                string site = "http://www.installcounter.example/cgi-bin/";
                site += "progcounter.pl";
                site += "?name=";
                site += "weather";
                site += "counter";

                sr = new System.IO.StreamReader(new System.Net.WebClient().OpenRead(site));
                qty = Convert.ToInt32(sr.ReadToEnd(), CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            { }
            catch (System.Net.WebException)
            {
                // Will attempt to count install on next run.
                WeatherRegistry.AlreadyCountedInstall = false;
            }
            catch(ArgumentException)
            {
                // Will attempt to count install on next run.
                WeatherRegistry.AlreadyCountedInstall = false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            if (qty > 0)
            {
                MessageBox.Show(
                    String.Format(CultureInfo.CurrentCulture, 
                        Properties.Resources.InstallWelcomeMsg,
                        Application.ProductName, 
                        Application.ProductVersion, 
                        qty,
                        Environment.NewLine),
                    Properties.Resources.InstallWelcomeTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Lays out four links in two columns and two rows. For a group 216 pixels wide, each
        /// column is (216 - 16) / 2 = 100 wide, so the links sit at (8,16), (108,16), (8,30) and
        /// (108,30).
        /// </summary>
        private void initializeLinks()
        {
            this.weatherLinkGroup.SuspendLayout();
            this.WeatherLinks = new LinkLabel[4];

            for (int index = 0; index < 4; index++)
            {
                this.WeatherLinks[index] = new LinkLabel();

                int x = 8 + (index % 2) * ((this.weatherLinkGroup.Width - 16) / 2);
                int y = 16 + (index < 2 ? 0 : 1) * 14;

                this.WeatherLinks[index].Location = new Point(x, y);
                this.WeatherLinks[index].Name = "weatherLink" + index;
                this.WeatherLinks[index].Size = new Size((this.weatherLinkGroup.Width - 16) / 2, 14);
                this.WeatherLinks[index].TabIndex = 0;
                this.WeatherLinks[index].TextAlign = ContentAlignment.MiddleCenter;
                this.WeatherLinks[index].LinkClicked += weatherLink_LinkClicked;

                this.weatherLinkGroup.Controls.Add(this.WeatherLinks[index]);
            }

            this.weatherLinkGroup.ResumeLayout(false);
        }

        /// <summary>
        /// Builds one tab page per forecast day. Each child is added to its parent before its size
        /// is set, because the sizes are computed from Parent; setting a size before the
        /// Controls.Add would fail on a null parent.
        /// </summary>
        private void initializeForecast()
        {
            // Instantiate arrays
            int dayCount = WeatherRegistry.ForecastNumberOfDays;

            this.Forecasts = new TabPage[dayCount];
            this.Dates = new GroupBox[dayCount];
            this.ForecastPanels = new Panel[dayCount];
            this.DayGroups = new GroupBox[dayCount];
            this.NightGroups = new GroupBox[dayCount];
            this.DayConditions = new Label[dayCount];
            this.NightConditions = new Label[dayCount];
            this.DayIcons = new PictureBox[dayCount];
            this.NightIcons = new PictureBox[dayCount];
            this.Sunsets = new Label[dayCount];
            this.Sunrises = new Label[dayCount];
            this.DayPrecips = new Label[dayCount];
            this.NightPrecips = new Label[dayCount];
            this.DayHumids = new Label[dayCount];
            this.NightHumids = new Label[dayCount];
            this.Highs = new Label[dayCount];
            this.Lows = new Label[dayCount];

            // Layout forecast panels
            for (int i = 0; i < this.Forecasts.Length; i++)
            {
                // Tab initialization
                this.Forecasts[i] = new TabPage();
                this.Forecasts[i].SuspendLayout();

                this.Dates[i] = new GroupBox();
                this.Dates[i].SuspendLayout();

                this.ForecastPanels[i] = new Panel();
                this.ForecastPanels[i].SuspendLayout();

                this.DayGroups[i] = new GroupBox();
                this.DayGroups[i].SuspendLayout();

                this.NightGroups[i] = new GroupBox();
                this.NightGroups[i].SuspendLayout();

                // Adding the tab to the tab control first gives it a parent, which the child sizes
                // below rely on through their Parent lookups.
                this.ForecastTabGroup.Controls.Add(this.Forecasts[i]);
                this.Forecasts[i].Controls.Add(this.Dates[i]);
                this.Forecasts[i].Location = new Point(4, 25);
                this.Forecasts[i].Name = "Day" + (i + 1);
                this.Forecasts[i].Size = new Size(280, 179);
                this.Forecasts[i].TabIndex = i;
                this.Forecasts[i].Text = "Day" + (i + 1);
                this.Forecasts[i].UseVisualStyleBackColor = true;

                // Date group initialiation
                this.Dates[i].Controls.Add(this.ForecastPanels[i]);
                this.Dates[i].Location = new Point(8, 2);
                this.Dates[i].Name = "Date" + (i + 1);
                // Fills the tab's width less 8 on each side. For example, a 280-wide tab gives a
                // date group 264 wide.
                this.Dates[i].Size = new Size(this.Dates[i].Parent.Width - 16, 150);
                this.Dates[i].TabIndex = 3;
                this.Dates[i].TabStop = false;
                this.Dates[i].Text = "Date" + (i + 1);
                this.Dates[i].Cursor = System.Windows.Forms.Cursors.Default;

                this.ForecastPanels[i].Controls.Add(this.DayGroups[i]);
                this.ForecastPanels[i].Controls.Add(this.NightGroups[i]);
                this.ForecastPanels[i].Location = new Point(4, 16);
                this.ForecastPanels[i].Size = new Size(this.ForecastPanels[i].Parent.Width, this.ForecastPanels[i].Parent.Height);

                this.DayConditions[i] = new Label();
                this.NightConditions[i] = new Label();
                this.Sunrises[i] = new Label();
                this.Sunsets[i] = new Label();
                this.DayPrecips[i] = new Label();
                this.NightPrecips[i] = new Label();
                this.DayHumids[i] = new Label();
                this.NightHumids[i] = new Label();
                this.Highs[i] = new Label();
                this.Lows[i] = new Label();
                this.DayIcons[i] = new PictureBox();
                this.NightIcons[i] = new PictureBox();

                // Day pane
                this.DayGroups[i].Controls.Add(this.DayPrecips[i]);
                this.DayGroups[i].Controls.Add(this.DayHumids[i]);
                this.DayGroups[i].Controls.Add(this.Highs[i]);
                this.DayGroups[i].Controls.Add(this.DayIcons[i]);
                this.DayGroups[i].Controls.Add(this.Sunrises[i]);
                this.DayGroups[i].Controls.Add(this.DayConditions[i]);
                this.DayGroups[i].Location = new Point(5, 0);
                // The day group takes half the panel less 8. The night group is then placed 8
                // pixels to its right with the same size, so the two columns line up.
                this.DayGroups[i].Size = new Size(this.DayGroups[i].Parent.Width / 2 - 8, this.DayGroups[i].Parent.Height - 4);
                this.DayGroups[i].Name = "Daytime" + (i + 1);
                this.DayGroups[i].TabIndex = 19;
                this.DayGroups[i].TabStop = false;
                this.DayGroups[i].Text = "Daytime forecast:";

                this.DayPrecips[i].Location = new Point(6, 88);
                this.DayPrecips[i].Name = "DayPrecips" + (i + 1);
                this.DayPrecips[i].Size = new Size(108, 16);
                this.DayPrecips[i].TabIndex = 20;
                this.DayPrecips[i].Text = "Precipitation:";

                this.DayHumids[i].Location = new Point(6, 120);
                this.DayHumids[i].Name = "DayHumids" + (i + 1);
                this.DayHumids[i].Size = new Size(108, 16);
                this.DayHumids[i].TabIndex = 20;
                this.DayHumids[i].Text = "Humidity:";

                this.Highs[i].Location = new Point(72, 24);
                this.Highs[i].Name = "High" + (i + 1);
                this.Highs[i].Size = new Size(40, 32);
                this.Highs[i].TabIndex = 19;
                this.Highs[i].Text = "High:";

                this.DayIcons[i].Location = new Point(8, 16);
                this.DayIcons[i].Name = "DayIcons" + (i + 1);
                this.DayIcons[i].Size = new Size(54, 54);
                this.DayIcons[i].TabIndex = 1;
                this.DayIcons[i].TabStop = false;

                this.Sunrises[i].Location = new Point(6, 104);
                this.Sunrises[i].Name = "Sunrise" + (i + 1);
                this.Sunrises[i].Size = new Size(108, 16);
                this.Sunrises[i].TabIndex = 25;
                this.Sunrises[i].Text = "Sunrise:";

                this.DayConditions[i].Location = new Point(8, 72);
                this.DayConditions[i].Name = "DayConditions" + (i + 1);
                this.DayConditions[i].Size = new Size(108, 16);
                this.DayConditions[i].TabIndex = 27;
                this.DayConditions[i].Text = "Condition:";
                // Each condition label gets its own Font instance. showSettings disposes these
                // fonts when the tabs are rebuilt for a new day count.
                this.DayConditions[i].Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                // Night pane
                this.NightGroups[i].Controls.Add(this.NightConditions[i]);
                this.NightGroups[i].Controls.Add(this.Sunsets[i]);
                this.NightGroups[i].Controls.Add(this.NightPrecips[i]);
                this.NightGroups[i].Controls.Add(this.NightHumids[i]);
                this.NightGroups[i].Controls.Add(this.Lows[i]);
                this.NightGroups[i].Controls.Add(this.NightIcons[i]);

                this.NightGroups[i].Name = "NightGroups" + (i + 1);
                this.NightGroups[i].Location = new Point(
                    this.DayGroups[i].Left + this.DayGroups[i].Width + 8, 0);
                this.NightGroups[i].Size = this.DayGroups[i].Size;
                this.NightGroups[i].TabIndex = 22;
                this.NightGroups[i].TabStop = false;
                this.NightGroups[i].Text = "Nighttime forecast:";

                this.NightHumids[i].Location = new Point(6, 120);
                this.NightHumids[i].Name = "NightHumids" + (i + 1);
                this.NightHumids[i].Size = new Size(108, 16);
                this.NightHumids[i].TabIndex = 20;
                this.NightHumids[i].Text = "Humidity:";

                this.NightConditions[i].Location = new Point(6, 72);
                this.NightConditions[i].Name = "NightConditions" + (i + 1);
                this.NightConditions[i].Size = new Size(108, 16);
                this.NightConditions[i].TabIndex = 27;
                this.NightConditions[i].Text = "Condition:";
                this.NightConditions[i].Font = new Font("Trebuchet MS", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                this.Sunsets[i].Location = new Point(6, 104);
                this.Sunsets[i].Name = "Sunsets" + (i + 1);
                this.Sunsets[i].Size = new Size(108, 16);
                this.Sunsets[i].TabIndex = 26;
                this.Sunsets[i].Text = "Sunset:";

                this.NightPrecips[i].Location = new Point(6, 88);
                this.NightPrecips[i].Name = "NightPrecips" + (i + 1);
                this.NightPrecips[i].Size = new Size(108, 16);
                this.NightPrecips[i].TabIndex = 20;
                this.NightPrecips[i].Text = "Precipitation:";

                this.Lows[i].Location = new Point(72, 24);
                this.Lows[i].Name = "Lows" + (i + 1);
                this.Lows[i].Size = new Size(40, 32);
                this.Lows[i].TabIndex = 19;
                this.Lows[i].Text = "Low:";

                this.NightIcons[i].Location = new Point(8, 16);
                this.NightIcons[i].Name = "NightIcons" + (i + 1);
                this.NightIcons[i].Size = new Size(54, 54);
                this.NightIcons[i].TabIndex = 1;
                this.NightIcons[i].TabStop = false;

                // done with initialization
                this.Forecasts[i].ResumeLayout(false);
                this.Dates[i].ResumeLayout(false);
                this.ForecastPanels[i].ResumeLayout(false);
                this.DayGroups[i].ResumeLayout(false);
                this.NightGroups[i].ResumeLayout(false);
            }
        }

        /// <summary>
        /// Applies the current registry settings to menus and tray icons.
        /// </summary>
        private void applySettings()
        {
            // Nothing is applied while quitting, because the controls and icons may already be
            // going away.
            if (this.QuitOverride)
            {
                return;
            }

            // The hide-to-tray and restore entries only appear when a tray icon is shown, because
            // without one a hidden window could not be brought back.
            this.menuItemToTray.Visible = this.ShoworRestoreEntry.Visible = this.TheTray.Visible;
            this.scrollNormal = WeatherRegistry.ScrollNormal;
            this.updateLocationMenus();

            // Both location menus are built from the same name list, so index i means the same
            // location in each, and only the saved location's entry is checked.
            for (int i = 0; i < this.menuItemLocation.MenuItems.Count; i++)
            {
                this.menuItemLocation.MenuItems[i].Checked = this.trayMenuItemLocation.MenuItems[i].Checked = i == WeatherRegistry.WhichLocation;
            }

            this.prepTrayIcon();
            this.doTrayText();
            this.doMuteStatus();
        }

        /// <summary>
        /// Rebuilds the location menus from the saved location names.
        /// </summary>
        private void updateLocationMenus()
        {
            // Rebuilds both menus with separate MenuItem objects. locationMenuItem_Click uses an
            // item's Index, its position in its menu, as the location number, so the order must
            // follow LocationNames.
            this.menuItemLocation.MenuItems.Clear();
            this.trayMenuItemLocation.MenuItems.Clear();

            string[] locationNames = WeatherRegistry.LocationNames;
            for (int i = 0; i < locationNames.Length; i++)
            {
                this.menuItemLocation.MenuItems.Add(new MenuItem(locationNames[i], new EventHandler(this.locationMenuItem_Click)));
                this.trayMenuItemLocation.MenuItems.Add(new MenuItem(locationNames[i], new EventHandler(this.locationMenuItem_Click)));
            }

            // The location menus and their separator only appear when more than one location is
            // saved.
            this.trayMenuItemLocation.Visible = this.menuItem4.Visible = this.menuItemLocation.Visible = this.menuItemLocation.MenuItems.Count > 1;
        }

        /// <summary>
        /// Sets up the tray icons and their switching timer.
        /// </summary>
        private void prepTrayIcon()
        {
            this.TheTray.Visible = WeatherRegistry.ShowTempInTray || WeatherRegistry.ShowIconInTray;
            // The second icon is used only when both kinds are wanted, switching is off (-1) and
            // no alert is flashing. A flashing alert collapses the display back to one alternating
            // icon.
            this.SecondTrayIcon.Visible = WeatherRegistry.ShowTempInTray && WeatherRegistry.ShowIconInTray && WeatherRegistry.TraySwitchInterval == -1 && !this.FlashAlertInTray;

            if (WeatherRegistry.ShowTempInTray && WeatherRegistry.ShowIconInTray)
            {
                if (!this.FlashAlertInTray && WeatherRegistry.TraySwitchInterval != -1)
                {
                    // TraySwitchInterval is in seconds. For example, 5 gives 5000 ms. It is not
                    // applied while an alert flashes, because handleSevereWeather sets a 1 s flash.
                    this.trayIconTimer.Interval = WeatherRegistry.TraySwitchInterval * 1000;
                }

                this.trayIconTimer.Enabled = true;
            }
            else
            {
                // When only one kind of icon is wanted, this sets the starting phase that
                // alternation would use if both kinds are turned on later.
                this.trayShowingCondition = !WeatherRegistry.ShowIconInTray;
            }

            // drawIcons ends by running one tray tick, which assigns the fresh icons to the notify
            // icons.
            this.drawIcons();
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // The window position is saved and the quit flag set, so that Closing does not
                // cancel into the tray. A result of 1 lets the session end. The base procedure is
                // not called for this message.
                case WM_QUERYENDSESSION:
                    {
                        SaveFormLocation();
                        this.QuitOverride = true;
                        m.Result = (IntPtr)1;
                    }
                    break;
                case WM_THEMECHANGED:
                    this.drawIcons();
                    base.WndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Timers are stopped first so that no tick runs during teardown. The handlers on
            // static events are removed so that those events no longer reference a disposed form.
            if (disposing)
            {
                // Attempt to stop all timers;
                try
                {
                    this.updateTimer.Stop();
                    this.trayIconTimer.Stop();
                }
                catch (Exception e)
                {
                    throw new NonfatalException("Timer stop failure in dispose", e, false);
                }

                // Mono's NotifyIcon(IContainer) does not join the container, so the icons are
                // disposed here, while the display connection is still open.
                this.TheTray.Dispose();
                this.SecondTrayIcon.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }

                SingleRadar.ImageDownloadStepComplete -= mainWeatherData_ImageDownloadStepComplete;
                SingleRadar.RadarDownloadComplete -= RadarHandler;
                CommonUtilities.Uninstalling -= CommonUtilities_Uninstalling;

                // attempt to delete any data directories. 
                try
                {
                    // clean up for any users upgrading who did not delete directory
                    System.IO.Directory.Delete(Application.UserAppDataPath);
                }
                catch (System.IO.IOException) { }
                catch (UnauthorizedAccessException) { }
            }

            base.Dispose(disposing);
        }

        private bool DataDownloadInProgress
        {
            get
            {
                lock (this)
                {
                    return this.dataDownloadInProgressFlag;
                }
            }

            set
            {
                lock (this)
                {
                    this.dataDownloadInProgressFlag = value;
                }
            }
        }

        /// <summary>
        /// Chooses between three tooltip layouts: retrieving data, one icon showing both
        /// temperature and condition, or two icons that split them. When NotifyIcon rejects the
        /// longer text with an ArgumentException, the fallback drops the location name.
        /// </summary>
        private void doTrayText()
        {
            lock (this)
            {
                // check for any update status, otherwise just display forecast data
                if (DataDownloadInProgress)
                {
                    if (this.TheTray.Visible)
                    {
                        this.TheTray.Text = Properties.Resources.RetrievingDataMsg;
                    }

                    if (this.SecondTrayIcon.Visible)
                    {
                        this.SecondTrayIcon.Text = Properties.Resources.RetrievingDataMsg;
                    }
                }
                else if (this.TheTray.Visible)
                {
                    if (!this.SecondTrayIcon.Visible)
                    {
                        // Icon plus text
                        try
                        {
                            this.TheTray.Text = this.mainWeatherData.LocationName + Environment.NewLine + this.Condition.Text + Environment.NewLine + this.Temperature.Text + " / " + this.mainWeatherData.NowData.FeelsLikeWithSymbol;
                        }
                        catch (ArgumentException)
                        {
                            this.TheTray.Text = this.Condition.Text + Environment.NewLine + this.Temperature.Text + " / " + this.mainWeatherData.NowData.FeelsLikeWithSymbol;
                        }
                    }
                    else
                    {
                        // dual icon, don't show condition in tooltip
                        try
                        {
                            this.TheTray.Text = this.mainWeatherData.LocationName + Environment.NewLine + this.Temperature.Text + " / " + this.mainWeatherData.NowData.FeelsLikeWithSymbol;
                            this.SecondTrayIcon.Text = this.mainWeatherData.LocationName + Environment.NewLine + this.Condition.Text;
                        }
                        catch (ArgumentException)
                        {
                            this.TheTray.Text = this.Temperature.Text + " / " + this.mainWeatherData.NowData.FeelsLikeWithSymbol;
                            this.SecondTrayIcon.Text = this.Condition.Text;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resizes the forecast groups after a resize event such as a major font change.
        /// </summary>
        private void doTabHeights()
        {
            // Adapts each tab to the number of tab rows. With one row, the humidity lines are
            // shown above the sun times. With more rows, humidity is hidden and the sun times move
            // up into its slot. With three rows, the sun times are hidden as well. For example,
            // humidity at y 120 and sunrise at y 104 are swapped so that humidity sits at 104 for
            // one row.
            for (int i = 0; i < this.Forecasts.Length; i++)
            {
                this.Dates[i].Size = new Size(this.Dates[i].Parent.Width - 16, this.Dates[0].Parent.Height - 8);
                this.ForecastPanels[i].Size = new Size(this.ForecastPanels[i].Parent.Width - 10, this.ForecastPanels[i].Parent.Height - 20);
                this.DayGroups[i].Size = new Size(this.DayGroups[i].Parent.Width / 2 - 8, this.DayGroups[i].Parent.Height - 4);
                this.NightGroups[i].Location = new Point(this.DayGroups[i].Left + this.DayGroups[i].Width + 8, 0);
                this.NightGroups[i].Size = this.DayGroups[i].Size;
            
                this.Sunrises[i].Visible = this.Sunsets[i].Visible = true;
                if (this.ForecastTabGroup.RowCount == 1)
                {
                    this.DayHumids[i].Visible = true;
                    this.NightHumids[i].Visible = true;

                    //swap sunrise up if necessary
                    if (this.DayHumids[i].Top > this.Sunrises[i].Top)
                    {
                        Point temp = this.DayHumids[i].Location;
                        this.DayHumids[i].Location = this.Sunrises[i].Location;
                        this.Sunrises[i].Location = temp;
                    }

                    //swap sunset up if necessary
                    if (this.NightHumids[i].Top > this.Sunsets[i].Top)
                    {
                        Point temp = this.NightHumids[i].Location;
                        this.NightHumids[i].Location = this.Sunsets[i].Location;
                        this.Sunsets[i].Location = temp;
                    }
                }
                else
                {
                    this.DayHumids[i].Visible = false;
                    this.NightHumids[i].Visible = false;

                    //swap sunrise down if necessary
                    if (this.DayHumids[i].Top < this.Sunrises[i].Top)
                    {
                        Point temp = this.DayHumids[i].Location;
                        this.DayHumids[i].Location = this.Sunrises[i].Location;
                        this.Sunrises[i].Location = temp;
                    }

                    //swap sunset down if necessary
                    if (this.NightHumids[i].Top < this.Sunsets[i].Top)
                    {
                        Point temp = this.NightHumids[i].Location;
                        this.NightHumids[i].Location = this.Sunsets[i].Location;
                        this.Sunsets[i].Location = temp;
                    }

                    if (this.ForecastTabGroup.RowCount == 3)
                    {
                        this.Sunrises[i].Visible = this.Sunsets[i].Visible = false;
                    }
                }
            }

            // After the sizes change, the forecast link is moved back to the bottom-right corner
            // of the selected tab.
            ResetForecastLink(this.ForecastTabGroup.SelectedTab);
        }

        /// <summary>
        /// Copies the current reading into every label, then refreshes the tray text, the icons,
        /// the forecast tabs, the links and the radar list. The "N/A" location case clears
        /// everything and returns before any of that follow-up work.
        /// </summary>
        private void displayData()
        {
            // Update time header
            this.UpdatedTime.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.CurrentTimeText, this.mainWeatherData.NowData.TrimmedWeatherUpdateTime);

            if (WeatherRegistry.WindowState != MainWindowState.Forecast)
            {
                this.NowGroup.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.CurrentLocationText, this.mainWeatherData.LocationName);
            }
            else
            {
                this.NowGroup.Text = String.Empty;
            }

            // Result of retrieval
            this.NowStatusBar.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.StatusTitle, this.mainWeatherData.NowData.ResultMessage);
            // A fresh 16-pixel result icon is passed through SwapDisposable against the old status
            // icon, and the result is assigned back to the panel.
            Icon resultIcon = this.mainWeatherData.NowData.GetResultIcon(new Size(16, 16));
            Icon tempIcon = this.NowStatusBar.Icon;
            CommonUtilities.SwapDisposable(ref tempIcon, resultIcon);
            this.NowStatusBar.Icon = tempIcon;

            // Special tray text
            this.doMuteStatus();

            // Generic display
            if (this.mainWeatherData.LocationName == "N/A")
            {
                // Big Labels
                if (this.mainWeatherData.NowData.HasData)
                {
                    this.NowGroup.Text = Properties.Resources.NoLocationMsgShort;
                }
                else
                {
                    this.NowGroup.Text = Properties.Resources.NoDataMsg;
                }

                this.changeViewSetting(this.menuItemExtended, null);
                this.Condition.Text = String.Empty;
                this.Temperature.Text = String.Empty;
                this.FeelsLike.Text = String.Empty;
                this.HiLoLabel.Text = String.Empty;
                this.WindDirection.Text = String.Empty;
                this.Arrow.Hide();
                this.WindSpeed.Text = String.Empty;
                this.Gusting.Text = String.Empty;
                this.Arrow2.Hide();
                this.Arrow3.Hide();
                this.Visibility.Text = String.Empty;
                this.Dewpoint.Text = String.Empty;
                this.Humidity.Text = String.Empty;
                this.Barometer.Text = String.Empty;
                this.UVindex.Text = String.Empty;
                this.BigCondition.Text = String.Empty;
                this.BigTemps.Text = String.Empty;

                // Tray tips
                this.TheTray.Text = Application.ProductName;
                this.TheTray.Icon = this.Icon;

                CommonUtilities.SwapPictureBoxImage(this.BigIcon, BaseWeatherDataSet.GetIconImage("-1", this.BigIcon.Size));
            
                return;
            }

            // Temps
            this.Condition.Text = this.mainWeatherData.NowData.Condition;
            
            this.Temperature.Text = Properties.Resources.TemperatureTitle + " " + this.mainWeatherData.NowData.TemperatureWithSymbol;
            this.FeelsLike.Text = Properties.Resources.FeelsLikeText + " " + this.mainWeatherData.NowData.FeelsLikeWithSymbol;

            // Today's high is shown only when known. When it is "N/A", the label shows just the
            // low.
            String temptoday = this.mainWeatherData.ForecastData[0].DayHigh;
            if (temptoday != "N/A")
            {
                temptoday = String.Format(CultureInfo.CurrentCulture, Properties.Resources.HighText + " / ", temptoday);
            }
            else
            {
                temptoday = String.Empty;
            }
            temptoday += String.Format(CultureInfo.CurrentCulture, Properties.Resources.LowText, this.mainWeatherData.ForecastData[0].NightLow);
            this.Arrow3.Show();
            this.HiLoLabel.Text = temptoday;

            // Wind
            this.WindDirection.Text = this.mainWeatherData.NowData.WindDirection;
            // With no wind direction, the speed text and its arrow are hidden together, so no
            // arrow points at an empty label.
            if (this.WindDirection.Text.Length == 0)
            {
                this.WindSpeed.Text = String.Empty;
                this.Arrow.Hide();
            }
            else
            {
                this.WindSpeed.Text = Properties.Resources.WindTitle + " " + this.mainWeatherData.NowData.WindSpeedWithUnits;
                this.Arrow.Show();
            }
            
            this.Gusting.Text = this.mainWeatherData.NowData.GustingSpeedWithUnits;
            // An empty gust value hides its arrow. Otherwise the value is prefixed with the gust
            // title.
            if (this.Gusting.Text != null && this.Gusting.Text.Length == 0)
            {
                this.Arrow2.Hide();
            }
            else
            {
                this.Arrow2.Show();
                this.Gusting.Text = Properties.Resources.GustingTitle + " " + this.Gusting.Text;
            }
            
            this.Visibility.Text = Properties.Resources.VisibilityTitle + " " + this.mainWeatherData.NowData.Visibility;
            this.Dewpoint.Text = Properties.Resources.DewpointTitle + " " + this.mainWeatherData.NowData.DewPoint;
            this.Humidity.Text = Properties.Resources.HumidityTitle + " " + this.mainWeatherData.NowData.Humidity;
            this.Barometer.Text = Properties.Resources.BarometerTitle + " " + this.mainWeatherData.NowData.Barometer;
            this.UVindex.Text = Properties.Resources.UVIndexTitle + " " + this.mainWeatherData.NowData.UVIndex;

            // summary icon & weather description
            this.BigCondition.Text = this.mainWeatherData.NowData.Condition;
            this.BigTemps.Text = this.mainWeatherData.NowData.TemperatureWithSymbol + " / " + this.mainWeatherData.NowData.FeelsLikeWithSymbol;

            this.doTrayText();
            this.drawIcons();
            this.displayForecastData();
            this.populateLinks();
            this.getRadarList();

            // The location menus are rebuilt only when their item counts differ, which shows that
            // one of them is out of step with the saved names.
            if (this.menuItemLocation.MenuItems.Count != this.trayMenuItemLocation.MenuItems.Count)
            {
                this.updateLocationMenus();
            }
        }

        /// <summary>
        /// Fills every tab from ForecastData by day index, so the data must hold at least as many
        /// days as there are tabs.
        /// </summary>
        private void displayForecastData()
        {
            for (int i = 0; i < this.Forecasts.Length; i++)
            {
                this.Forecasts[i].Text = this.mainWeatherData.ForecastData[i].DayName;
                this.Dates[i].Text = this.mainWeatherData.ForecastData[i].DateName;

                this.DayConditions[i].Text = this.mainWeatherData.ForecastData[i].DayCondition;
                this.NightConditions[i].Text = this.mainWeatherData.ForecastData[i].NightCondition;

                CommonUtilities.SwapPictureBoxImage(this.DayIcons[i], this.mainWeatherData.ForecastData[i].GetDayIcon(this.DayIcons[i].Size));
                CommonUtilities.SwapPictureBoxImage(this.NightIcons[i], this.mainWeatherData.ForecastData[i].GetNightIcon(this.NightIcons[i].Size));

                this.Highs[i].Text = this.mainWeatherData.ForecastData[i].DayHigh;
                if (this.Highs[i].Text != "N/A")
                {
                    this.Highs[i].Text = Properties.Resources.ForecastHighText + Environment.NewLine + this.Highs[i].Text;
                }
                else
                {
                    this.Highs[i].Text = String.Empty;
                }

                this.Lows[i].Text = Properties.Resources.ForecastLowText + Environment.NewLine + this.mainWeatherData.ForecastData[i].NightLow;

                this.DayPrecips[i].Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.PrecipitationText, this.mainWeatherData.ForecastData[i].DayPrecipitation);
                this.NightPrecips[i].Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.PrecipitationText, this.mainWeatherData.ForecastData[i].NightPrecipitation);

                this.DayHumids[i].Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.HumidityText, this.mainWeatherData.ForecastData[i].DayHumidity);
                this.NightHumids[i].Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.HumidityText, this.mainWeatherData.ForecastData[i].NightHumidity);

                this.Sunsets[i].Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.SunsetText, this.mainWeatherData.ForecastData[i].Sunset);
                this.Sunrises[i].Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.SunriseText, this.mainWeatherData.ForecastData[i].Sunrise);

                this.Forecasts[i].ToolTipText = this.Forecasts[i].Text + ", " + this.Dates[i].Text;
            }

            // finalize with update time
            if (!this.unviewedSWA)
            {
                if (WeatherRegistry.WindowState != MainWindowState.Radar)
                {
                    this.ForecastGroup.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.ForecastCurrentTitle, this.mainWeatherData.ForecastData.TrimmedWeatherUpdateTime);
                }
                else
                {
                    this.ForecastGroup.Text = Properties.Resources.RadarTitle;
                }
            }

            // Tab sizing needs created controls. Before that, it is flagged and left for Load.
            if (this.Created)
            {
                this.doTabHeights();
            }
            else
            {
                this.deferTabHeights = true;
            }

            //update forecast tab statusbar icon message
            this.ForecastStatus.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.ForecastStatusText, this.mainWeatherData.ForecastData.ResultMessage);
        }

        /// <summary>
        /// Each link's area covers its whole text, with the Uri as the link data. A tooltip is
        /// added only when there is a Uri to show.
        /// </summary>
        private void populateLinks()
        {
            for (int i = 0; i < 4; i++)
            {
                this.WeatherLinks[i].Text = this.mainWeatherData.LinkData[i].Title;
                this.WeatherLinks[i].Links.Clear();
                this.WeatherLinks[i].Links.Add(0, this.WeatherLinks[i].Text.Length, this.mainWeatherData.LinkData[i].Url);

                Uri url = this.mainWeatherData.LinkData[i].Url;
                if (url != null)
                {
                    this.toolTip.SetToolTip(this.WeatherLinks[i], url.ToString());
                }
            }
        }

        /// <summary>
        /// Checks for alerts and notes the appropriate settings.
        /// </summary>
        /// <param name="prevCondition">The old weather condition.</param>
        /// <param name="prevTemperature">The prefious temperature.</param>
        /// <returns></returns>
        private bool doAlertCheck(string prevCondition, int prevTemperature)
        {
            // Returns whether a balloon was shown, which is the caller's cue to play a sound.
            // Alerts are skipped when no tray icon is visible. A change of condition takes
            // precedence: temperature thresholds are only checked when the condition stayed the
            // same. The first alert that matches returns.
            if (!this.TheTray.Visible)
            {
                return false;
            }

            string currentCondition = this.mainWeatherData.NowData.Condition;
            int currentTemperature;
            // The same setting chooses actual or feels-like temperature here and in updateData, so
            // that the previous and current values always measure the same thing.
            if (WeatherRegistry.UseActualTempForAlerts)
            {
                currentTemperature = this.mainWeatherData.NowData.TemperatureNoSymbol;
            }
            else
            {
                currentTemperature = this.mainWeatherData.NowData.FeelsLikeNoSymbol;
            }

            if (prevCondition != currentCondition)
            {
                if (WeatherRegistry.AlertOnInclement)
                {
                    if (this.mainWeatherData.NowData.IsInclement && !WeatherData.IsInclement(prevCondition))
                    {
                        string title = String.Format(CultureInfo.CurrentCulture,
                            Properties.Resources.InclementWeatherAlertTitle,
                            this.mainWeatherData.LocationName);
                        return CommonUtilities.ShowBalloonTip(title,
                            String.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.InclementWeatherAlertMsg, 
                                currentCondition,
                                this.mainWeatherData.NowData.TemperatureWithSymbol,
                                this.mainWeatherData.NowData.FeelsLikeWithSymbol,
                                Environment.NewLine),
                            10000, ToolTipIcon.Warning, false, this.TheTray);
                    }
                }

                if (WeatherRegistry.AlertOnInclementStop)
                {
                    if (!this.mainWeatherData.NowData.IsInclement && WeatherData.IsInclement(prevCondition))
                    {
                        string title = String.Format(CultureInfo.CurrentCulture, 
                            Properties.Resources.WeatherNotificationTitle,
                            this.mainWeatherData.LocationName);
                        return CommonUtilities.ShowBalloonTip(title, 
                            String.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.WeatherNotificationMsg, 
                                currentCondition,
                                this.mainWeatherData.NowData.TemperatureWithSymbol,
                                this.mainWeatherData.NowData.FeelsLikeWithSymbol,
                                Environment.NewLine), 
                            10000, ToolTipIcon.Info, false, this.TheTray);
                    }
                }
            }
            else if (prevTemperature != currentTemperature)
            {
                // Only a crossing counts. With a threshold of 90, going from 88 to 91 alerts, but
                // going from 91 to 93 does not. The low threshold works the other way: with 32,
                // going from 33 to 32 alerts.
                if (WeatherRegistry.AlertOnTempAbove)
                {
                    // jumped over
                    if (currentTemperature >= WeatherRegistry.TempAboveThreshold && prevTemperature < WeatherRegistry.TempAboveThreshold)
                    {
                        string title = String.Format(CultureInfo.CurrentCulture,
                            Properties.Resources.HighTemperatureTitle,
                            this.mainWeatherData.LocationName);
                        return CommonUtilities.ShowBalloonTip(title, 
                            String.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.TemperatureMsg, 
                                this.mainWeatherData.NowData.TemperatureWithSymbol,
                                this.mainWeatherData.NowData.FeelsLikeWithSymbol,
                                currentCondition, 
                                Environment.NewLine), 
                            10000, ToolTipIcon.Warning, false, this.TheTray);
                    }
                }
                
                if (WeatherRegistry.AlertOnTempBelow)
                {
                    // jumped over
                    if (currentTemperature <= WeatherRegistry.TempBelowThreshold && prevTemperature > WeatherRegistry.TempBelowThreshold)
                    {
                        {
                            string title = String.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.LowTemperatureTitle,
                                this.mainWeatherData.LocationName);
                            return CommonUtilities.ShowBalloonTip(title,
                                String.Format(CultureInfo.CurrentCulture,
                                    Properties.Resources.TemperatureMsg, 
                                    this.mainWeatherData.NowData.TemperatureWithSymbol,
                                    this.mainWeatherData.NowData.FeelsLikeWithSymbol,
                                    currentCondition, Environment.NewLine),
                                10000, ToolTipIcon.Warning, false, this.TheTray);
                        }
                    }
                }
            }

            return false;
        }

        #region Event handlers

        /// <summary>
        /// Data events can arrive on a worker thread, so the handler re-posts itself to the UI
        /// thread and returns.
        /// </summary>
        private void WeatherData_weatherUpdateComplete(object sender, WeatherUpdateCompleteEventArgs e)
        {
            if (this.InvokeRequired)
            {
                ControlUtilities.ExceptionPreservingBeginInvoke(this, delegate()
                { 
                    WeatherData_weatherUpdateComplete(sender, e); 
                });
                return;
            }

            try
            {
                if(this.QuitOverride)
                {
                    return;
                }

                // Cleared before displayData runs, so that doTrayText writes the new reading
                // instead of the retrieving message.
                this.DataDownloadInProgress = false;
                this.displayData();

                // The saved view needs data, so a shown window takes it on once an update is in.
                if (this.Visible)
                {
                    this.changeViewSetting();
                }

                // Because of the order of the checks, the alert balloon is shown by doAlertCheck
                // even when sounds are muted; mute and the sound setting only stop the sound.
                if (this.mainWeatherData.ValidData && this.doAlertCheck(prevCondition, prevTemp) && !this.muteSounds
                    && WeatherRegistry.PlayConditionSound)
                {
                    CommonUtilities.PlaySoundEvent(WeatherRegistry.ConditionSoundFile);
                }
                
                if (e.NwsAlertData != null && e.NwsAlertData.Length > 0)
                {
                    this.handleSevereWeather(e.NwsAlertData);
                }

                switch (e.UpdateResult)
                {
                    case DownloadResult.NoConnection:
                        {
                            if (!this.alreadyShowedConnectionTip)
                            {
                                CommonUtilities.ShowBalloonTip(Properties.Resources.WarningTitle,
                                    Properties.Resources.NoConnectionMsgLong, 15000, ToolTipIcon.Warning, true, this.TheTray);
                            }

                            this.alreadyShowedConnectionTip = true;
                            break;
                        }
                    case DownloadResult.NoLocation:
                        {
                            // A no-location result is only acted on when no location id is
                            // configured. The first time, the Locations settings pane opens. After
                            // that, one balloon is shown until an update ends with a different
                            // result.
                            if (WeatherRegistry.CurrentId.Length == 0)
                            {
                                if (!this.alreadyShowedSettings)
                                {
                                    CommonUtilities.ShowBalloonTip(Properties.Resources.ConfigErrorTitle,
                                        Properties.Resources.ChooseLocationMsg, 30000, ToolTipIcon.Error, true, this.TheTray);
                                    this.showSettings(SettingsPane.Locations);

                                    this.changeViewSetting();
                                    this.alreadyShowedSettings = true;
                                }
                                else
                                {
                                    if (!this.alreadyShowedConnectionTip)
                                    {
                                        CommonUtilities.ShowBalloonTip(Properties.Resources.ConfigErrorTitle,
                                            Properties.Resources.NoLocationMsgLong, 30000, ToolTipIcon.Error, true, this.TheTray);
                                    }

                                    this.alreadyShowedConnectionTip = true;
                                }
                            }

                            break;
                        }
                    case DownloadResult.NoData:
                        {
                            if (!this.alreadyShowedConnectionTip)
                            {
                                CommonUtilities.ShowBalloonTip(Properties.Resources.WarningTitle,
                                    Properties.Resources.NoDataMsg, 15000, ToolTipIcon.Warning, true, this.TheTray);
                            }

                            this.alreadyShowedConnectionTip = true;
                            break;
                        }
                    default:
                        {
                            this.alreadyShowedConnectionTip = false;
                            break;
                        }
                }
            }
            finally
            {
                // This runs even on the early return during quit: the window is enabled again and
                // the timer is restarted with the data's next interval in minutes. For example, 30
                // minutes gives 1,800,000 ms.
                this.Enabled = true;
                this.updateTimer.Interval = (int)TimeSpan.FromMinutes(this.mainWeatherData.NextUpdateInterval).TotalMilliseconds;
                this.updateTimer.Start();
            }
        }

        /// <summary>
        /// Shows NWS alert text in the forecast pane when that setting is on. A repeated alert is
        /// only appended if its text is not already there. The sound plays only for the first alert
        /// of an unviewed run.
        /// </summary>
        private void handleSevereWeather(string alertText)
        {
            if (!WeatherRegistry.ShowNwsAlerts)
            {
                return;
            }
            
            this.ForecastGroup.Text = String.Format(CultureInfo.CurrentCulture, 
                Properties.Resources.SWATitle,
                this.mainWeatherData.LocationName);

            if (!this.unviewedSWA)
            {
                this.weatherAlertText.Clear();
                this.weatherAlertText.Text = alertText;
            }
            else
            {
                if (!this.weatherAlertText.Text.Contains(alertText))
                {
                    this.weatherAlertText.AppendText(Environment.NewLine + Environment.NewLine + alertText);
                }
            }

            if (!this.unviewedSWA && WeatherRegistry.PlayNwsSound)
            {
                if (!this.muteSounds && WeatherRegistry.PlayNwsSound)
                {
                    CommonUtilities.PlaySoundEvent(WeatherRegistry.NwsSoundFile);
                }
            }

            this.unviewedSWA = true;
            this.prepTrayIcon();
            // While an alert flashes, the tray icon alternates every second, whatever the
            // configured interval.
            if (this.FlashAlertInTray)
            {
                this.trayIconTimer.Interval = 1000;
            }

            // Before the first layout, the balloon and the view switch are deferred to the Layout
            // handler, because the window cannot be resized yet.
            if (this.layoutCount > 0)
            {
                this.TheTray.Visible = true;
                this.drawIcons();

                CommonUtilities.ShowBalloonTip(Properties.Resources.SWATitleNonSpecific,
                    String.Format(CultureInfo.CurrentCulture, Properties.Resources.SWAMsg, this.mainWeatherData.LocationName),
                    30000, ToolTipIcon.Warning, false, this.TheTray);

                if (this.Visible)
                {
                    this.changeViewSetting();
                }
            }
            else
            {
                this.deferredSWABalloon = true;
            }
        }

        /// <summary>
        /// Marks the alert as seen: the tray icons stop flashing, the tooltip is rewritten, and the
        /// view goes back to the normal forecast or radar pane.
        /// </summary>
        private void weatherAlertOK_Click(object sender, EventArgs e)
        {
            this.unviewedSWA = false;
            this.prepTrayIcon();
            this.doTrayText();

            this.weatherAlertOK.Hide();
            this.weatherAlertText.Hide();
           
            this.changeViewSetting();
        }

        /// <summary>
        /// Saves the current condition and temperature as the baseline for doAlertCheck, then
        /// starts the refresh. With no valid data, the baseline is an empty condition and -999, so
        /// the next valid reading counts as a condition change.
        /// </summary>
        private void updateData(bool forceOverride)
        {
            this.prevCondition = String.Empty;
            this.prevTemp = -999;

            if (this.mainWeatherData.ValidData)
            {
                this.prevCondition = this.mainWeatherData.NowData.Condition;

                if (WeatherRegistry.UseActualTempForAlerts)
                {
                    this.prevTemp = mainWeatherData.NowData.TemperatureNoSymbol;
                }
                else
                {
                    this.prevTemp = mainWeatherData.NowData.FeelsLikeNoSymbol;
                }
            }

            // The result comes back through the WeatherUpdateComplete event, not from this call.
            this.mainWeatherData.UpdateCache(forceOverride);
        }

        /// <summary>
        /// An unviewed NWS alert flashes in the tray only when the NWS tray option is on.
        /// </summary>
        private bool FlashAlertInTray
        {
            get
            {
                return this.unviewedSWA && WeatherRegistry.ShowNwsAlertsInTray;
            }
        }

        /// <summary>
        /// Redraws the temperature icon and the condition icon. Colour priority: a flashing alert
        /// gives white on orange-red. Otherwise, with temperature alerts shown in the tray, the
        /// above threshold gives white on dark red, and the below threshold, checked second, wins
        /// if both match. A reading of -999 is kept out of the below test so that a missing reading
        /// is never coloured as cold.
        /// </summary>
        private void drawIcons()
        {
            // draw big temp icon
            Color fgColor;
            Color bgColor;

            // incase using system background with old OS
            if (WeatherRegistry.UseSystemTrayColor)
            {
                Nullable<Color> clockColor = CommonUtilities.GetSystemTrayClockColor();
                fgColor = clockColor.HasValue ? clockColor.Value : WeatherRegistry.TrayFGColor;
                bgColor = Color.Transparent;
            }
            else
            {
                fgColor = WeatherRegistry.TrayFGColor;
                bgColor = WeatherRegistry.TrayBGColor;
            }

            // The displayed icons are cleared here; the tick at the end of this method assigns the
            // newly built ones.
            this.TheTray.Icon = null;
            this.SecondTrayIcon.Icon = null;

            int trayTemp = this.mainWeatherData.NowData.TemperatureNoSymbol;

            // display any alert override
            if (this.FlashAlertInTray)
            {
                // white on orange
                fgColor = Color.White;
                bgColor = Color.OrangeRed;
            }
            else if (WeatherRegistry.ShowTempAlertsInTray)
            {
                if (WeatherRegistry.AlertOnTempAbove)
                            {
                    if (trayTemp >= WeatherRegistry.TempAboveThreshold)
                    {
                        fgColor = Color.White;
                        bgColor = Color.DarkRed;
                    }
                }

                if (WeatherRegistry.AlertOnTempBelow)
                {
                    if (trayTemp <= WeatherRegistry.TempBelowThreshold && trayTemp != -999)
                    {
                        fgColor = Color.Black;
                        
                        if (PlatformUtilities.IsXPOrBetter)
                        {
                            bgColor = Color.LightBlue;
                        }
                        else
                        {
                            bgColor = Color.Cyan;
                        }
                    }
                }
            }

            // create a new icon.
            using (Bitmap tempIcon = new Bitmap(16, 16))
            {
                using (Graphics iconGraphics = Graphics.FromImage(tempIcon))
                {
                    iconGraphics.Clear(bgColor);

                    String tempText;
                    if (trayTemp != -999)
                    {
                        tempText = trayTemp.ToString(CultureInfo.CurrentCulture);
                        if (WeatherRegistry.ShowDegreeSymbolInTray)
                        {
                            tempText += "°";
                        }
                    }
                    else
                    {
                        tempText = "N/A";
                    }

                    float fontSize;
                    // The font size is chosen by text length so the text fits in 16 pixels. "-10°"
                    // (4 characters) uses 6.5, "72" uses 9, "N/A" uses 7, and other lengths such
                    // as "72°" use 8. "N/A" is tested after length 2, and its length of 3 would
                    // otherwise fall to 8.
                    if (tempText.Length == 4)
                    {
                        fontSize = 6.5F;
                    }
                    else if (tempText.Length == 2)
                    {
                        fontSize = 9F;
                    }
                    else if (tempText == "N/A")
                    {
                        fontSize = 7F;
                    }
                    else
                    {
                        fontSize = 8F;
                    }

                    // The chosen tray font gives the family and style; the size fits the text.
                    using (Font trayFont = WeatherRegistry.TrayFont)
                    using (Font tempFont = new Font(trayFont.FontFamily, fontSize, trayFont.Style))
                    {
                        using (SolidBrush brush = new System.Drawing.SolidBrush(fgColor))
                        {
                            iconGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                            // The text starts 2 pixels left of the edge, and the vertical offset
                            // grows as the font shrinks: 9 pt gives 0 and 6.5 pt gives 2.5.
                            iconGraphics.DrawString(tempText, tempFont, brush, -2, 1 + (8 - fontSize));
                        }
                    }
                }

                CommonUtilities.SwapDisposable(ref this.trayTempIcon, CommonUtilities.GetIconFromBitmap(tempIcon));
            }

            // attempt to create a temporary big icon
            Bitmap bigIcon = this.mainWeatherData.NowData.GetConditionIcon(this.BigIcon.Size);

            // handle no image, also share for tray icon
            Bitmap trayIcon = null;
            try
            {
                // If a condition image exists, it goes to the large picture box and a separate
                // 16-pixel copy is made for the tray. Otherwise, a fallback image from the
                // embedded resources is scaled down to 16 pixels.
                if (bigIcon != null)
                {
                    CommonUtilities.SwapPictureBoxImage(this.BigIcon, bigIcon);
                    trayIcon = this.mainWeatherData.NowData.GetConditionIcon(new Size(16, 16));
                }
                else
                {
                    // attempt to create a temp tray icon
                    using(System.IO.Stream s = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                        "RenneVio.WeatherAlert.UI.WeatherIcons.-1.png"))
                    {
                        using (Bitmap tempImage = new Bitmap(s))
                        {
                            trayIcon = new Bitmap(tempImage, new Size(16, 16));
                        }
                        s.Close();
                    }
                }

                // see if overrider text should be added
                if (this.FlashAlertInTray)
                {
                    using (Bitmap bmp = new Bitmap(trayIcon))
                    {
                        using(Graphics g = Graphics.FromImage(trayIcon))
                        {
                            g.Clear(Color.Yellow);
                            
                            // remember, PNGs can be transparent
                            g.DrawImage(bmp, 0, 0);
                        }
                    }
                }

                CommonUtilities.SwapDisposable(ref this.trayCondIcon, CommonUtilities.GetIconFromBitmap(trayIcon));
            }
            finally
            {
                // The 16-pixel bitmap is only needed until it has been turned into an icon, so it
                // is disposed here whether or not that step succeeded.
                if(trayIcon != null)
                {
                    trayIcon.Dispose();
                }
            }

            // get specific tray icon and tip
            this.trayIconTimer_Tick(null, null);
        }

        /// <summary>
        /// Also called directly, with a null sender, after a change of location or units. The timer
        /// is stopped so that only the completion handler restarts it, and the window stays
        /// disabled until that handler enables it again.
        /// </summary>
        private void updateTimer_Tick(object sender, EventArgs e)
        {
            this.updateTimer.Stop();
            this.Enabled = false;

            try
            {
                this.DataDownloadInProgress = true;
                this.NowStatusBar.Text = Properties.Resources.StatusUpdatingMsg;

                try
                {
                    // A question-mark icon scaled to 16 pixels marks the status panel as updating
                    // until a result icon replaces it.
                    using (Bitmap icon = new Bitmap(16, 16))
                    {
                        // not all OS revisions support transparencies
                        using (Graphics g = Graphics.FromImage(icon))
                        {
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            using (Bitmap q = SystemIcons.Question.ToBitmap())
                            {
                                g.DrawImage(q, 0, 0, 16, 16);
                            } // bitmap
                        } // graphics

                        Icon temp = this.NowStatusBar.Icon;
                        CommonUtilities.SwapDisposable(ref temp, CommonUtilities.GetIconFromBitmap(icon));
                        this.NowStatusBar.Icon = temp;
                    } // icon
                }
                catch (ArgumentException)
                {
                    // could happen if no data has ever been downloaded and the default conditions icon is a 127.0.0.1
                    // web page that does not exist. Recovery comes in drawIcons if data has never been downloaded, so just
                    // ignore the problem here.
                }

                this.updateData(false);
                // Set once the request has been started, which lets changeViewSetting proceed from
                // then on.
                this.firstUpdateRun = true;
            }
            catch
            {
                // if any exception is thrown make sure nothing is still disabled
                this.Enabled = true;
                // The window is enabled again before the exception is rethrown, so a failed
                // request does not leave the window unusable.
                throw;
            }
        }

        #region Tray tick

        /// <summary>
        /// Assigns the icons for the current tray mode. Alternating mode keeps the timer running
        /// and swaps one icon each tick. Side-by-side mode and the single-kind modes set the icons
        /// once and stop the timer. When neither kind is wanted, the icon is hidden.
        /// </summary>
        private void trayIconTimer_Tick(object sender, EventArgs e)
        {
            if (!this.QuitOverride)
            {
                if (WeatherRegistry.ShowIconInTray && WeatherRegistry.ShowTempInTray)
                {
                    // A positive TraySwitchInterval, or an alert flashing, makes one tray icon
                    // alternate between temperature and condition. -1 means two icons side by
                    // side, which is handled below.
                    if (WeatherRegistry.TraySwitchInterval > 0 || this.FlashAlertInTray)
                    {
                        bool showTemp = this.trayShowingCondition;
                        if (showTemp)
                        {
                            this.TheTray.Icon = this.trayTempIcon;
                        }
                        else
                        {
                            this.TheTray.Icon = this.trayCondIcon;
                        }

                        this.trayShowingCondition = !showTemp;
                        this.trayIconTimer.Enabled = true;
                        return;
                    }

                    this.trayIconTimer.Enabled = false;
                    this.TheTray.Icon = this.trayTempIcon;
                    this.SecondTrayIcon.Icon = this.trayCondIcon;
                }
                else if (WeatherRegistry.ShowTempInTray)
                {
                    this.TheTray.Icon = this.trayTempIcon;
                    this.trayIconTimer.Enabled = false;
                }
                else if (WeatherRegistry.ShowIconInTray)
                {
                    this.TheTray.Icon = this.trayCondIcon;
                    this.trayIconTimer.Enabled = false;
                }
                else
                {
                    this.TheTray.Visible = false;
                    this.trayIconTimer.Enabled = false;
                }
            }
        }

        #endregion

        #region Paint

        /// <summary>
        /// Draws a compass with an arrow pointing downwind. The angle works out to the wind bearing
        /// in radians, and subtracting π/2 puts north at the top. For a bearing of 90, the tail is
        /// on the right and the head on the left, so an east wind is drawn blowing west. A
        /// "variable" direction skips the drawing but still sets the speed text.
        /// </summary>
        private void WindIcon_Paint(object sender, PaintEventArgs e)
        {
            if (this.mainWeatherData.NowData.WindAngle != -1 && this.mainWeatherData.NowData.WindSpeedNoUnits != 0)
            {
                this.WindIndicatorLabel.Text = Properties.Resources.WindTitle;

                double ang = (360 - this.mainWeatherData.NowData.WindAngle) * (1 / 360.0 * 2 * Math.PI) * -1;
                int radius;
                radius = (this.WindIcon.Width - 1) / 2;

                if (!this.WindDirection.Text.Contains("variable"))
                {
                    Graphics graph = e.Graphics;
                    {
                        // Draw new circle
                        graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        using (Pen pen = new System.Drawing.Pen(Color.Gray))
                        {
                            // The compass sits in a square at the bottom of the panel, offset by
                            // height minus width, which leaves room above it for the "N" label.
                            graph.DrawLine(pen, radius, WindIcon.Height - this.WindIcon.Width, radius, 2 * radius + WindIcon.Height - this.WindIcon.Width);
                            graph.DrawLine(pen, 0, radius + WindIcon.Height - this.WindIcon.Width, 2 * radius, radius + WindIcon.Height - this.WindIcon.Width);
                        }

                        using (Pen pen = new Pen(Color.Black))
                        {
                            graph.DrawEllipse(pen, new Rectangle(1, WindIcon.Height - this.WindIcon.Width + 1, this.WindIcon.Width - 3, this.WindIcon.Height - 3 - (this.WindIcon.Height - this.WindIcon.Width)));
                        }

                        using (Pen pen = new Pen(Color.DarkRed))
                        {
                            graph.DrawEllipse(pen, new Rectangle(0, WindIcon.Height - this.WindIcon.Width, this.WindIcon.Width - 1, WindIcon.Height - 1 - (this.WindIcon.Height - this.WindIcon.Width)));
                        }
                    
                        using (Font font = new Font("Trebuchet MS", 8F, FontStyle.Regular, GraphicsUnit.Point))
                        {
                            using (SolidBrush brush = new SolidBrush(Color.Black))
                            {
                                graph.DrawString("N", font, brush, this.WindIcon.Width / 2 - 5, 0);
                            }
                        }

                        ang -= Math.PI / 2;
                        // The shaft runs 0.8 of the radius out on each side of the centre. For a
                        // radius of 20, the ends are 16 pixels from the centre, and the head is
                        // drawn at the second end.
                        int x1 = Convert.ToInt32(Math.Round(0.8 * radius * Math.Cos(ang)) + radius);
                        int y1 = Convert.ToInt32(Math.Round(0.8 * radius * Math.Sin(ang)) + radius) + WindIcon.Height - this.WindIcon.Width;
                        int x2 = Convert.ToInt32(Math.Round(0.8 * radius * Math.Cos(ang + Math.PI)) + radius);
                        int y2 = Convert.ToInt32(Math.Round(0.8 * radius * Math.Sin(ang + Math.PI)) + radius) + WindIcon.Height - this.WindIcon.Width;
                        ang += Math.PI / 2;

                        // The two barbs are 7 pixels long at 45 degrees either side of the shaft.
                        // For a bearing of 90, they go from the left tip towards the upper right
                        // and the lower right.
                        int x3 = x2 - Convert.ToInt32(Math.Round(7 * Math.Cos(ang + Math.PI / 4)));
                        int y3 = y2 - Convert.ToInt32(Math.Round(7 * Math.Sin(ang + Math.PI / 4)));
                        int x4 = x2 + Convert.ToInt32(Math.Round(7 * Math.Cos(ang - Math.PI / 4)));
                        int y4 = y2 + Convert.ToInt32(Math.Round(7 * Math.Sin(ang - Math.PI / 4)));

                        using (Pen pen = new Pen(Color.DarkSlateBlue, 3F))
                        {
                            graph.DrawLine(pen, x1, y1, x2, y2);
                        }

                        using (Pen pen = new Pen(Color.DarkSlateBlue, 2F))
                        {
                            graph.DrawLine(pen, x2, y2, x3, y3);
                            graph.DrawLine(pen, x2, y2, x4, y4);
                        }
                    }
                }

                if (this.mainWeatherData.NowData.GustingSpeedWithUnits != null && this.mainWeatherData.NowData.GustingSpeedWithUnits.Length > 0)
                {
                    this.WindText.Text = this.mainWeatherData.NowData.WindSpeedWithUnits + Environment.NewLine + Properties.Resources.GustingText + Environment.NewLine + this.mainWeatherData.NowData.GustingSpeedWithUnits;
                }
                else
                {
                    this.WindText.Text = Environment.NewLine + this.mainWeatherData.NowData.WindSpeedWithUnits;
                }
            }
            else
            {
                this.WindIndicatorLabel.Text = String.Empty;
                this.WindText.Text = String.Empty;
            }
        }

        #endregion

        /// <summary>
        /// The item's position in its menu is the location number. Both menus are re-checked, the
        /// old data is disposed, a new data object is subscribed, and an update starts at once
        /// instead of waiting for the timer.
        /// </summary>
        private void locationMenuItem_Click(object sender, EventArgs e)
        {
            MenuItem mi = sender as MenuItem;

            if(mi == null)
            {
                return;
            }

            if (WeatherRegistry.WhichLocation != mi.Index)
            {
                WeatherRegistry.WhichLocation = mi.Index;

                foreach (MenuItem i in this.menuItemLocation.MenuItems)
                {
                    i.Checked = WeatherRegistry.WhichLocation == i.Index;
                }

                foreach (MenuItem i in this.trayMenuItemLocation.MenuItems)
                {
                    i.Checked = WeatherRegistry.WhichLocation == i.Index;
                }

                this.mainWeatherData.Dispose();
                this.mainWeatherData = new WeatherData(WeatherRegistry.CurrentId, WeatherRegistry.UseStandardUnits);
                this.mainWeatherData.WeatherUpdateComplete += WeatherData_weatherUpdateComplete;
                this.updateTimer_Tick(null, null);
            }
        }

        /// <summary>
        /// Snaps the window to a working-area edge when it comes within 20 pixels, but only along
        /// an axis where the window is at least 25 pixels smaller than the working area. If both
        /// opposite edges are near, the right or bottom edge wins because it is tested second.
        /// </summary>
        private void MainForm_Move(object sender, EventArgs e)
        {
            Screen currentScreen = Screen.FromPoint(this.Location);
            
            if(this.Width < currentScreen.WorkingArea.Width - 25)
            {
                // snap to side left
                if(Math.Abs(this.Left - currentScreen.WorkingArea.Left) < 20)
                {
                    this.Left = currentScreen.WorkingArea.Left;
                }

                // snap to side right
                if(Math.Abs(currentScreen.WorkingArea.Right - this.Right) < 20)
                {
                    this.Left = currentScreen.WorkingArea.Right - this.Width;
                }
            }

            if(this.Height < currentScreen.WorkingArea.Height - 25)
            {
                // snap to side top
                if(Math.Abs(this.Top - currentScreen.WorkingArea.Top) < 20)
                {
                    this.Top = currentScreen.WorkingArea.Top;
                }

                // snap to side bottom
                if(Math.Abs(currentScreen.WorkingArea.Bottom - this.Bottom) < 20)
                {
                    this.Top = currentScreen.WorkingArea.Bottom - this.Height;
                }
            }
        }

        /// <summary>
        /// Maps the saved state to a menu item. The states and the items are paired crosswise,
        /// Forecast with the extended item and Extended with the forecast item, matching what
        /// changeViewSetting(object, EventArgs) stores for each item.
        /// </summary>
        private void changeViewSetting()
        {
            if (this.layoutCount > 0)
            {
                switch (WeatherRegistry.WindowState)
                {
                    case MainWindowState.Summary:
                        this.changeViewSetting(this.menuItemSummary, null);
                        break;
                    case MainWindowState.Forecast:
                        this.changeViewSetting(this.menuItemExtended, null);
                        break;
                    case MainWindowState.Extended:
                        this.changeViewSetting(this.menuItemForecast, null);
                        break;
                    case MainWindowState.Radar:
                        this.changeViewSetting(this.menuItemRadar, null);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Changes the view.
        /// </summary>
        private void changeViewSetting(object sender, EventArgs e)
        {
            if (this.layoutCount < 1 || !this.firstUpdateRun)
            {
                return;
            }

            // Stays true unless doResize returns false, which happens when the user declines the
            // oversize prompt. Everything after the resize is skipped in that case.
            bool doneResize = true;

            //lacking data or location
            if (sender != this.menuItemExtended)
            {
                if (!this.mainWeatherData.ValidLocation || !this.mainWeatherData.ValidData)
                {
                    sender = this.menuItemExtended;
                }
            }

            // alert override
            if (this.unviewedSWA)
            {
                sender = this.menuItemForecast;
            }

            foreach (MenuItem mi in this.menuItemViews.MenuItems)
            {
                if (mi != this.menuItemshowViewToolbar)
                {
                    mi.Checked = mi == sender;
                }
            }

            if (sender == this.menuItemSummary)
            {
                doneResize = this.doSummaryWindowMod();
                WeatherRegistry.WindowState = MainWindowState.Summary;
            }
            else
            {
                if (WeatherRegistry.WindowState == MainWindowState.Summary)
                {
                    if (sender == this.menuItemForecast)
                    {
                        WeatherRegistry.WindowState = MainWindowState.Extended;
                    }
                    else if (sender == this.menuItemRadar)
                    {
                        WeatherRegistry.WindowState = MainWindowState.Radar;
                    }
                    else
                    {
                        WeatherRegistry.WindowState = MainWindowState.Forecast;
                    }

                    this.undoSummaryWindowMod(sender);
                }
                else if (sender == this.menuItemExtended)
                {
                    // hide ads
                    if (this.menuItemHideAds.Checked)
                    {
                        doneResize = this.doResize(this.widthWithoutForecast, this.heightWithoutForecast - this.weatherLinkGroup.Height - this.AttributionGroup.Height);
                    }
                    else
                    {
                        doneResize = this.doResize(this.widthWithoutForecast, this.heightWithoutForecast);
                    }

                    if (doneResize)
                    {
                        this.weatherLinkGroup.Location = new Point(this.AttributionGroup.Left, this.AttributionGroup.Bottom);
                        WeatherRegistry.WindowState = MainWindowState.Forecast;
                    }
                }
                else if (sender == this.menuItemForecast || sender == this.menuItemRadar)
                {
                    // If the user declines the oversize prompt for one placement, the other is
                    // tried by clicking its menu item, which saves that choice and applies the
                    // view again.
                    if (WeatherRegistry.ForecastNextTo)
                    {
                        this.ForecastGroup.Location = this.forecastNextTo;
                        this.weatherLinkGroup.Location = new Point(this.ForecastGroup.Left, this.ForecastGroup.Bottom);
                        
                        // hide ads
                        if (this.menuItemHideAds.Checked)
                        {
                            doneResize = this.doResize(this.widthWithForecast, this.heightWithoutForecast - this.weatherLinkGroup.Height - this.AttributionGroup.Height);
                        }
                        else
                        {
                            doneResize = this.doResize(this.widthWithForecast, this.heightWithoutForecast - this.weatherLinkGroup.Height);
                        }

                        //too small to fit forecast left, place on bottom            
                        if (!doneResize)
                        {
                            this.menuItemBelow.PerformClick();
                        }
                    }
                    else
                    {
                        this.ForecastGroup.Location = this.forecastBelow;
                        this.weatherLinkGroup.Location = new Point(this.ForecastGroup.Left, this.ForecastGroup.Bottom);

                        if (this.menuItemHideAds.Checked)
                        {
                            this.ForecastGroup.Location = this.forecastBelowNoAds;
                            doneResize = this.doResize(this.widthWithoutForecast, this.heightWithForecast - this.weatherLinkGroup.Height - this.AttributionGroup.Height + this.outerPadding);
                        }
                        else
                        {
                            doneResize = this.doResize(this.widthWithoutForecast, this.heightWithForecast);
                        }

                        //not enough res for display below, try left
                        if (!doneResize)
                        {
                            this.menuItemNextTo.PerformClick();
                        }
                    }

                    if (doneResize)
                    {
                        // An unviewed alert replaces the tabs and the radar controls with the
                        // alert text and its OK button.
                        if (this.unviewedSWA)
                        {
                            this.ForecastTabGroup.Hide();
                            this.pictureBoxRadarImage.Hide();
                            this.retryButton.Hide();
                            this.mapList.Hide();
                            this.checkBoxMapAnimate.Hide();
                            this.weatherComForecastLink.Hide();
                            this.weatherAlertText.Show();
                            this.weatherAlertOK.Show();
                        }
                        else if (sender == this.menuItemForecast)
                        {
                            this.ForecastGroup.Text = String.Format(CultureInfo.CurrentCulture,
                                Properties.Resources.ForecastCurrentTitle, 
                                this.mainWeatherData.ForecastData.TrimmedWeatherUpdateTime);
                            this.weatherComForecastLink.Show();
                            this.ForecastTabGroup.Show();
                            this.pictureBoxRadarImage.Hide();
                            this.mapList.Hide();
                            this.retryButton.Hide();
                            this.checkBoxMapAnimate.Hide();
                            WeatherRegistry.WindowState = MainWindowState.Extended;
                            this.menuItemSecondPaneDisplay.Text = Properties.Resources.ForecastMenuText;
                        }
                        else if (sender == this.menuItemRadar)
                        {
                            this.weatherComForecastLink.Hide();
                            this.ForecastGroup.Text = Properties.Resources.RadarTitle;

                            this.pictureBoxRadarImage.Show();
                            this.mapList.Show();
                            this.checkBoxMapAnimate.Show();

                            this.ForecastTabGroup.Hide();
                            WeatherRegistry.WindowState = MainWindowState.Radar;
                            this.menuItemSecondPaneDisplay.Text = Properties.Resources.RadarMenuText;
                        }
                    }
                }
            }

            // do visibility of elements
            if (doneResize)
            {
                // Sets what each view shows. The forecast pane and the placement menu appear only
                // for the forecast and radar views. Attribution and links are hidden in summary
                // view and when ads are hidden. The Edit menu stays visible in summary view only
                // if the toolbar is on or the location menu is hidden.
                this.ForecastGroup.Visible = sender == this.menuItemForecast || sender == this.menuItemRadar;
                this.menuItemAbout.Visible = sender != this.menuItemSummary;
                this.menuItemEdit.Visible = sender != this.menuItemSummary || this.menuItemshowViewToolbar.Checked || !this.menuItemLocation.Visible;
                this.AttributionGroup.Visible = sender != this.menuItemSummary && !this.menuItemHideAds.Checked;
                this.weatherLinkGroup.Visible = sender != this.menuItemSummary && !this.menuItemHideAds.Checked;
                this.menuItemSecondPaneDisplay.Visible = sender == this.menuItemForecast || sender == this.menuItemRadar;
                // A topmost or hidden window is kept off the taskbar.
                this.ShowInTaskbar = !this.TopMost && this.Visible;

                // Animation runs only while the radar picture is visible with animation checked,
                // so switching away stops it.
                if (this.pictureBoxRadarImage.Visible && this.checkBoxMapAnimate.Checked)
                {
                    this.radarScreen.StartAnimation();
                }
                else
                {
                    if (this.radarScreen.AnimateMaps)
                    {
                        this.radarScreen.StopAnimation();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the placement, sets the pair of radio items so that exactly one is checked, and
        /// applies the view again.
        /// </summary>
        private void menuItemNextToBelow_Click(object sender, EventArgs e)
        {
            WeatherRegistry.ForecastNextTo = sender == this.menuItemNextTo;
            this.menuItemBelow.Checked = !(this.menuItemNextTo.Checked = sender == this.menuItemNextTo);
            this.changeViewSetting();
        }

        /// <summary>
        /// Hides a visible, non-minimized window; otherwise shows or restores it.
        /// </summary>
        private void showMeHideMe(object sender, EventArgs e)
        {
            if (this.Visible && this.WindowState != FormWindowState.Minimized)
            {
                this.HideMe();
            }
            else
            {
                this.ShowMe();
            }
        }

        /// <summary>
        /// When the window is already visible it is only brought forward. Otherwise it is shown at
        /// the remembered position and forced back to normal state, and the view is applied without
        /// animation, which is restored afterwards. It is then clamped to the working area's
        /// top-left, and stays disabled while a download is in progress, because the completion
        /// handler enables it again.
        /// </summary>
        public void ShowMe()
        {
            if (this.Visible)
            {
                this.BringToFront();
                this.Activate();
                return;
            }

            this.ShoworRestoreEntry.Text = Properties.Resources.MinimizeMenuText;

            base.Show();
            this.ShowInTaskbar = !TopMost && Visible;
            this.Activate();
            this.WindowState = FormWindowState.Normal;
            this.Refresh();

            if (this.Location != this.oldLoc)
            {
                this.Location = this.oldLoc;
            }
            
            while (this.WindowState != FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Normal;
            }
            
            // momentarily disable animations
            bool doResizeAnimation = WeatherRegistry.DoResizeAnimation;
            WeatherRegistry.DoResizeAnimation = false;
            this.changeViewSetting();
            WeatherRegistry.DoResizeAnimation = doResizeAnimation;

            // Prevent weird resize errors that are system resolution-specific by keeping ourselves on screen
            Screen currentScreen = Screen.FromPoint(this.Location);
            if (this.Left < currentScreen.WorkingArea.Left)
            {
                this.Left = currentScreen.WorkingArea.Left;
            }

            if (this.Top < currentScreen.WorkingArea.Top)
            {
                this.Top = currentScreen.WorkingArea.Top;
            }

            if (this.DataDownloadInProgress)
            {
                this.Enabled = false;
            }

            if (this.pictureBoxRadarImage.Visible && this.checkBoxMapAnimate.Checked)
            {
                this.radarScreen.StartAnimation();
            }
        }

        /// <summary>
        /// Hides the form to the tray.
        /// </summary>
        private void HideMe()
        {
            if (this.radarScreen.AnimateMaps)
            {
                this.radarScreen.StopAnimation();
            }

            if (this.WindowState != FormWindowState.Minimized)
            {
                this.oldLoc = this.Location;
            }

            if (this.TheTray.Icon != null && this.TheTray.Visible)
            {
                this.Hide();
                this.ShoworRestoreEntry.Text = Properties.Resources.RestoreMenuText;
            }
        }

        /// <summary>
        /// The assignment inside the condition flips the check mark and tests its new value. Only
        /// hiding is done here; showing the groups again is left to the visibility pass in
        /// changeViewSetting.
        /// </summary>
        private void menuItemHideAds_Click(object sender, EventArgs e)
        {
            MenuItem mi = sender as MenuItem;

            // makes sure nested = is done properly
            if (mi.Checked = !mi.Checked)
            {
                this.AttributionGroup.Visible = false;
                this.weatherLinkGroup.Visible = false;
            }

            this.changeViewSetting();
        }

        /// <summary>
        /// Makes major additions to the main window to make it a summary view window.
        /// </summary>
        private bool doSummaryWindowMod()
        {
            // resize
            this.ForecastGroup.Hide();
            this.TheStatusBar.Hide();
            this.checkBoxOnTop.Show();
            
            this.TopMost = this.checkBoxOnTop.Checked;

            this.NowGroup.Width = this.widthWithoutExtended - 3 * this.outerPadding;
            this.NowGroup.Height = this.IconBox.Height + this.checkBoxOnTop.Height + this.IconBox.Top + 2 *
                (this.checkBoxOnTop.Top - this.IconBox.Bottom) - this.TheStatusBar.Height;

            if (this.mainWeatherData.LocationName != "N/A")
            {
                this.NowGroup.Text = this.mainWeatherData.LocationName;
            }
            else 
            {
                if (!this.mainWeatherData.NowData.ValidLocation)
                {
                    this.NowGroup.Text = Properties.Resources.NoLocationMsgShort;
                }
                else
                {
                    this.NowGroup.Text = Properties.Resources.NoConnectionMsgShort;
                }
            }

            return doResize(this.widthWithoutExtended, this.heightWithoutExtended - 2 * this.TheStatusBar.Height);
        }

        /// <summary>
        /// Resets form back to normal from summary view.
        /// </summary>
        /// <param name="whichView">view we should go back to</param>
        private void undoSummaryWindowMod(object whichView)
        {
            this.TopMost = false;

            this.TheStatusBar.Show();
            this.ForecastGroup.Show();
            this.checkBoxOnTop.Hide();
            this.NowGroup.Width = this.ForecastGroup.Width;
            this.NowGroup.Height = this.ForecastGroup.Height;

            if (this.mainWeatherData.LocationName != "N/A")
            {
                this.NowGroup.Text = String.Format(CultureInfo.CurrentCulture,
                    Properties.Resources.CurrentLocationText, 
                    this.mainWeatherData.LocationName);
            }
            else 
            {
                if (!this.mainWeatherData.NowData.ValidLocation)
                {
                    this.NowGroup.Text = Properties.Resources.NoLocationMsgShort;
                }
                else
                {
                    this.NowGroup.Text = Properties.Resources.NoConnectionMsgShort;
                }
            }

            this.changeViewSetting(whichView, null);
        }

        /// <summary>
        /// Resizes display with animation.
        /// </summary>
        /// <param name="newWidth">The new width.</param>
        /// <param name="newHeight">The new height.</param>
        private bool doResize(int newWidth, int newHeight)
        {
            bool isOnTopView = false, isBottomView = false;
            isOnTopView = this.menuItemshowViewToolbar.Checked;
            isBottomView = (this.menuItemForecast.Checked || this.menuItemRadar.Checked) && this.menuItemBelow.Checked;

            if (isOnTopView)
            {
                if (isBottomView)
                {
                    newHeight += this.viewToolbarDelta;
                }
                else
                {
                    newWidth += this.viewToolbarDelta;
                }
            }

            Screen currentScreen = Screen.FromPoint(this.Location);
            if (newWidth > currentScreen.WorkingArea.Width || newHeight > currentScreen.WorkingArea.Height)
            {
                DialogResult resDialogResult = MessageBox.Show(this, 
                    Properties.Resources.ResolutionWarningMsg, 
                    Properties.Resources.ResolutionWarningTitle, 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question);
                if (resDialogResult != DialogResult.Yes)
                {
                    this.Enabled = true;
                    return false;
                }
            }
            
            if (this.Width != newWidth || this.Height != newHeight)
            {
                try
                {
                    this.Enabled = false;

                    if (WeatherRegistry.DoResizeAnimation)
                    {
                        int initHeight = this.Height;
                        int initWidth = this.Width;
                        DateTime animStartTime = DateTime.Now;
                        for (double i = 0; i < 1; i += 0.075)
                        {
                            double tempWidth;
                            tempWidth = initWidth + i * (newWidth - initWidth);
                            this.Width = Convert.ToInt32(tempWidth);

                            if (this.Right > currentScreen.WorkingArea.Right)
                            {
                                this.Left = this.Left + (currentScreen.WorkingArea.Right - this.Right - 25);
                            }

                            double tempHeight;
                            tempHeight = initHeight + i * (newHeight - initHeight);
                            this.Height = Convert.ToInt32(tempHeight);

                            if (this.Bottom > currentScreen.WorkingArea.Bottom)
                            {
                                this.Top = this.Top + (currentScreen.WorkingArea.Bottom - this.Bottom - 25);
                            }

                            this.Update();
                            Thread.Sleep(15);
                        }

                        ++this.totalAnimCount;
                        // A slow animation counts only after the first layout. For example, after
                        // 6 animations with 4 of them slow, 4/6 is about 0.667, which is above
                        // 0.66, so a balloon is shown and animation is turned off.
                        if (animStartTime.AddSeconds(1.5).CompareTo(DateTime.Now) < 0 && this.layoutCount > 0)
                        {
                            ++this.animFaultCount;
                            if (this.totalAnimCount > 5 && ((double)this.animFaultCount / (double)this.totalAnimCount) > 0.66D)
                            {
                                CommonUtilities.ShowBalloonTip(Properties.Resources.PerformanceTitle,
                                    Properties.Resources.PerformanceMsg, 30000, ToolTipIcon.Warning, true, this.TheTray);
                                WeatherRegistry.DoResizeAnimation = false;
                            }
                        }
                    }

                    // finish incase animation did not arrive at target
                    this.Width = newWidth;

                    if (this.Right > currentScreen.WorkingArea.Right)
                    {
                        this.Left = this.Left + (currentScreen.WorkingArea.Right - this.Right - 25);
                    }

                    this.Height = newHeight;

                    if (this.Bottom > currentScreen.WorkingArea.Bottom)
                    {
                        this.Top = this.Top + (currentScreen.WorkingArea.Bottom - this.Bottom - 25);
                    }
                }
                finally
                {
                    this.Enabled = true;
                }
            }

            // Makes room for the toolbar, at the top for the below placement and at the left
            // otherwise. Each pane is moved only while it still overlaps the bar's area, so
            // repeated calls do not shift it twice.
            if (isOnTopView)
            {
                if (isBottomView)
                {
                    // make some elements move
                    if (this.NowGroup.Left >= this.viewToolbarDelta)
                    {
                        this.NowGroup.Left -= this.viewToolbarDelta;
                    }

                    if (this.NowGroup.Top < this.viewToolbarDelta)
                    {
                        this.NowGroup.Top += this.viewToolbarDelta;
                    }

                    this.AttributionGroup.Left = this.NowGroup.Left;

                    if (this.AttributionGroup.Top < this.NowGroup.Bottom)
                    {
                        this.AttributionGroup.Top += this.viewToolbarDelta;
                    }

                    if (isBottomView)
                    {
                        if (this.ForecastGroup.Top < this.AttributionGroup.Bottom)
                        {
                            this.ForecastGroup.Top += this.viewToolbarDelta;
                        }

                        if (this.weatherLinkGroup.Top < this.ForecastGroup.Bottom)
                        {
                            this.weatherLinkGroup.Top += this.viewToolbarDelta;
                        }
                    }
                    else
                    {
                        if (this.ForecastGroup.Left < this.NowGroup.Right)
                        {
                            this.ForecastGroup.Left += this.viewToolbarDelta;
                            this.weatherLinkGroup.Left += this.viewToolbarDelta;
                        }
                    }

                    this.doViewBarLayout();
                }
                else
                {
                    //adjust the locations for top mode
                    if (this.NowGroup.Top >= this.viewToolbarDelta)
                    {
                        this.NowGroup.Top -= this.viewToolbarDelta;
                    }

                    if (this.NowGroup.Left < this.viewToolbarDelta)
                    {
                        this.NowGroup.Left += this.viewToolbarDelta;
                    }

                    this.AttributionGroup.Left = this.NowGroup.Left;
                    if (this.AttributionGroup.Top < this.NowGroup.Bottom)
                    {
                        this.AttributionGroup.Top += this.viewToolbarDelta;
                    }

                    if (isBottomView)
                    {
                        if (this.ForecastGroup.Top < this.AttributionGroup.Bottom)
                        {
                            this.ForecastGroup.Top += this.viewToolbarDelta;
                        }

                        if (this.weatherLinkGroup.Top < this.ForecastGroup.Bottom)
                        {
                            this.weatherLinkGroup.Top += this.viewToolbarDelta;
                        }
                    }
                    else
                    {
                        if (this.ForecastGroup.Left < this.NowGroup.Right)
                        {
                            this.ForecastGroup.Left += this.viewToolbarDelta;
                            this.weatherLinkGroup.Left += this.viewToolbarDelta;
                        }
                    }

                    this.doViewBarLayout();
                }
            }

            // Closes a gap of a full toolbar height that is left between the conditions pane and
            // the attribution group.
            if (this.AttributionGroup.Top - this.NowGroup.Bottom >= this.viewToolbarDelta)
            {
                this.AttributionGroup.Top -= this.viewToolbarDelta;
            }

            return true;
        }

        /// <summary>
        /// Shows or hides the view toolbox
        /// </summary>
        private void menuItemshowViewToolBar_Click(object sender, EventArgs e)
        {
            MenuItem miSender = sender as MenuItem;

            bool showViewToolBar = miSender.Checked = !miSender.Checked;
            WeatherRegistry.ShowViewToolBar = showViewToolBar;

            if (!showViewToolBar)
            {
                this.viewBarGroup.Hide();
            }

            this.menuItemEdit.Visible = WeatherRegistry.WindowState != MainWindowState.Summary || this.menuItemshowViewToolbar.Checked || !this.menuItemLocation.Visible;

            int deltaWidth = 0;
            int deltaHeight = 0;

            if (this.menuItemForecast.Checked || this.menuItemRadar.Checked)
            {
                if (this.menuItemBelow.Checked)
                {
                    deltaHeight = this.viewToolbarDelta;
                }
                else
                {
                    deltaWidth = this.viewToolbarDelta;
                }
            }
            else
            {
                deltaWidth = this.viewToolbarDelta;
            }
            
            if (!miSender.Checked)
            {
                deltaWidth *= -1;
                deltaHeight *= -1;
            }

            NowStatusBar.Width += deltaWidth;
            this.NowGroup.Location = new Point(this.NowGroup.Location.X + deltaWidth, this.NowGroup.Location.Y + deltaHeight);
            this.ForecastGroup.Location = new Point(this.ForecastGroup.Location.X + deltaWidth, this.ForecastGroup.Location.Y + deltaHeight);
            this.AttributionGroup.Location = new Point(this.AttributionGroup.Location.X + deltaWidth, this.AttributionGroup.Location.Y + deltaHeight);
            this.weatherLinkGroup.Location = new Point(this.weatherLinkGroup.Location.X + deltaWidth, this.weatherLinkGroup.Location.Y + deltaHeight);

            int resizeWidth;
            if (deltaWidth > 0)
            {
                resizeWidth = 0;
            }
            else
            {
                resizeWidth = deltaWidth;
            }

            int resizeHeight;
            if (deltaHeight > 0)
            {
                resizeHeight = 0;
            }
            else
            {
                resizeHeight = deltaHeight;
            }

            if (!doResize(this.Width + resizeWidth, this.Height + resizeHeight))
            {
                if (deltaWidth > 0)
                {
                    this.NowGroup.Left -= deltaWidth;
                    this.ForecastGroup.Left -= deltaWidth;
                    this.AttributionGroup.Left -= deltaWidth;
                    this.weatherLinkGroup.Left -= deltaWidth;
                    NowStatusBar.Width -= deltaWidth;
                }
                else if (deltaHeight > 0)
                {
                    this.NowGroup.Top -= deltaHeight;
                    this.ForecastGroup.Top -= deltaHeight;
                    this.AttributionGroup.Top -= deltaHeight;
                    this.weatherLinkGroup.Top -= deltaHeight;
                }

                WeatherRegistry.ShowViewToolBar = miSender.Checked = !miSender.Checked;
            }
            else
            {
                this.doViewBarLayout();

                if (showViewToolBar)
                {
                    this.viewBarGroup.Show();
                }
            }
        }

        /// <summary>
        /// Layouts the view bar.
        /// </summary>
        private void doViewBarLayout()
        {
            if ((this.menuItemForecast.Checked || this.menuItemRadar.Checked) && this.menuItemBelow.Checked)
            {
                this.viewBarGroup.Size = new Size(this.NowGroup.Width, this.viewToolbarDelta);
                this.viewBarGroup.Left = this.NowGroup.Left;
                for (int i = 0; i < this.viewBarGroup.Controls.Count; i++)
                {
                    this.viewBarGroup.Controls[i].Location = new Point(
                        i * (this.viewBarGroup.Width / this.viewBarGroup.Controls.Count) + (this.viewBarGroup.Width - ((this.viewBarGroup.Controls.Count - 1) * (this.viewBarGroup.Width / this.viewBarGroup.Controls.Count) + this.viewBarGroup.Controls[viewBarGroup.Controls.Count - 1].Width)) / 2, 16);
                }
            }
            else
            {
                this.viewBarGroup.Left = 4;
            
                if (this.TheStatusBar.Visible)
                {
                    this.viewBarGroup.Size = new Size(this.viewToolbarDelta - 4, this.Height - this.titlePlusMenuPadding - this.outerPadding);
                }
                else
                {
                    this.viewBarGroup.Size = new Size(this.viewToolbarDelta - 4, this.NowGroup.Height);
                }

                for (int i = 0; i < this.viewBarGroup.Controls.Count; i++)
                {
                    this.viewBarGroup.Controls[i].Location = new Point(
                        6, 
                        i * ((this.viewBarGroup.Height - 12) / this.viewBarGroup.Controls.Count) + 
                        (this.viewBarGroup.Height - 12 - ((this.viewBarGroup.Controls.Count - 1) * ((this.viewBarGroup.Height - 12) / this.viewBarGroup.Controls.Count) + this.viewBarGroup.Controls[this.viewBarGroup.Controls.Count - 1].Height)) / 2 + 12);
                }
            }

            if (this.menuItemBelow.Checked)
            {
                this.radarViewButton.Image = Properties.Resources.RadarBelowIcon;
                this.forecastViewButton.Image = Properties.Resources.ForecastBelowIcon;
            }
            else
            {
                this.radarViewButton.Image = Properties.Resources.RadarViewIcon;
                this.forecastViewButton.Image = Properties.Resources.ForecastViewIcon;
            }

            // While a view is active, its button shows the icon of the other placement, because
            // clicking it again switches to that placement.
            if (this.menuItemForecast.Checked)
            {
                if (this.menuItemBelow.Checked)
                {
                    this.forecastViewButton.Image = Properties.Resources.ForecastViewIcon;
                }
                else
                {
                    this.forecastViewButton.Image = Properties.Resources.ForecastBelowIcon;
                }
            }
            else if (this.menuItemRadar.Checked)
            {
                if (this.menuItemBelow.Checked)
                {
                    this.radarViewButton.Image = Properties.Resources.RadarViewIcon;
                }
                else
                {
                    this.radarViewButton.Image = Properties.Resources.RadarBelowIcon;
                }
            }
        }

        private void summaryViewButton_Click(object sender, EventArgs e)
        {
            this.menuItemSummary.PerformClick();
        }

        private void extendedViewButton_Click(object sender, EventArgs e)
        {
            this.menuItemExtended.PerformClick();
        }
 
        /// <summary>
        /// The first click selects the forecast view. Further clicks switch between the next-to and
        /// below placements.
        /// </summary>
        private void forecastViewButton_Click(object sender, EventArgs e)
        {
            if (!this.menuItemForecast.Checked)
            {
                this.menuItemForecast.PerformClick();
            }
            else
            {
                if (this.menuItemBelow.Checked)
                {
                    this.menuItemNextTo.PerformClick();
                }
                else
                {
                    this.menuItemBelow.PerformClick();
                }
            }
        }

        private void radarViewButton_Click(object sender, EventArgs e)
        {
            if(!this.menuItemRadar.Checked)
            {
                this.menuItemRadar.PerformClick();
            }
            else
            {
                if(this.menuItemBelow.Checked)
                {
                    this.menuItemNextTo.PerformClick();
                }
                else
                {
                    this.menuItemBelow.PerformClick();
                }
            }
        }

        /// <summary>
        /// Summary view lets the window stay on top. A topmost window is taken off the taskbar.
        /// </summary>
        private void checkBoxOnTop_CheckedChanged(object sender, EventArgs e)
        {
            this.TopMost = this.checkBoxOnTop.Checked;
            this.ShowInTaskbar = !TopMost && this.Visible;
        }

        /// <summary>
        /// Handle forecast tab scrolling
        /// </summary>
        private void MainForm_MouseWheel(object sender, MouseEventArgs e)
        {
            int mouseDir = e.Delta;

            if (!this.scrollNormal)
            {
                mouseDir = -mouseDir;
            }

            if (mouseDir > 0)
            {
                if (this.ForecastTabGroup.SelectedIndex + 1 < this.ForecastTabGroup.TabCount)
                {
                    this.ForecastTabGroup.SelectedIndex += 1;
                }
                else
                {
                    this.ForecastTabGroup.SelectedIndex = 0;
                }
            }
            else
            {
                if (this.ForecastTabGroup.SelectedIndex > 0)
                {
                    this.ForecastTabGroup.SelectedIndex -= 1;
                }
                else
                {
                    this.ForecastTabGroup.SelectedIndex = this.ForecastTabGroup.TabCount - 1;
                }
            }
        }
        #endregion

        #region Quit code

        /// <summary>
        /// Scales a percentage to the bar's maximum, multiplying before dividing so that integer
        /// division keeps precision. For example, 33% of a maximum of 50 gives 1650 / 100 = 16.
        /// </summary>
        private void mainWeatherData_ImageDownloadStepComplete(object sender, ProgressChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                ControlUtilities.ExceptionPreservingBeginInvoke(this, delegate()
                { 
                    mainWeatherData_ImageDownloadStepComplete(sender, e);
                });
                return;
            }

            this.imageProgress.Value = e.ProgressPercentage * this.imageProgress.Maximum / 100;
        }
        /// <summary>
        /// Gets or sets a value indicating whether [quit override].
        /// </summary>
        /// <value><c>true</c> if [quit override]; otherwise, <c>false</c>.</value>
        internal bool QuitOverride
        {
            get
            {
                lock(this)
                {
                    return this.quitOverrideFlag;
                }
            }

            set
            {
                lock(this)
                {
                    this.quitOverrideFlag = value;
                }
            }
        }

        /// <summary>
        /// When exiting to the tray is configured and a tray icon is shown, the close is cancelled
        /// and the window is hidden instead. A real close fades the window out in about ten steps
        /// of a tenth of the starting opacity, 75 ms apart.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // don't quit just minimize to tray
            if (!this.QuitOverride && WeatherRegistry.ExitToTray && this.TheTray.Icon != null && this.TheTray.Visible)
            {
                e.Cancel = true;

                //we're not closing just sending to tray
                if (this.Visible)
                {
                    this.showMeHideMe(sender, e);
                }
            }
            else
            {
                if (this.Visible && WeatherRegistry.DoExitFade)
                {
                    float opacity = (float)this.Opacity;
                    float orig = opacity;
                    while (opacity >= 0)
                    {
                        this.Opacity = opacity;
                        this.Update();
                        Thread.Sleep(75);
                        opacity -= orig / 10;
                    }
                }
            }
        }

        #endregion QuitCode

        #region Context Menu & Tray Icon

        private void showSettings(object sender, EventArgs e)
        {
            this.showSettings(SettingsPane.Main);
        }

        /// <summary>
        /// The tray timer is paused while the modal dialog is open. Afterwards, a quit flag set
        /// during the dialog closes the window. Otherwise, a window with no tray icon that is
        /// hidden is shown again; the data is rebuilt if the units or the location changed; and the
        /// tabs are rebuilt if the number of days changed.
        /// </summary>
        internal void showSettings(SettingsPane whichPage)
        {
            bool isStandardUnits = WeatherRegistry.UseStandardUnits;

            this.TopMost = false;
            this.trayIconTimer.Enabled = false;

            using(SettingsForm settings = new SettingsForm(whichPage, this.TheTray))
            {
                this.AddOwnedForm(settings);
                settings.ShowDialog(this);
            }
            
            if (!this.QuitOverride)
            {
                // Topmost is restored only for a visible summary window whose on-top box is
                // checked.
                this.TopMost = this.Visible && this.checkBoxOnTop.Checked && WeatherRegistry.WindowState == MainWindowState.Summary;

                if (!this.TheTray.Visible && !this.Visible)
                {
                    this.showMeHideMe(null, null);
                }

                if (isStandardUnits != WeatherRegistry.UseStandardUnits || WeatherRegistry.CurrentId != this.mainWeatherData.LocationId)
                {
                    this.mainWeatherData.Dispose();
                    this.mainWeatherData = new WeatherData(WeatherRegistry.CurrentId, WeatherRegistry.UseStandardUnits);
                    this.mainWeatherData.WeatherUpdateComplete += WeatherData_weatherUpdateComplete;
                    this.updateTimer_Tick(null, null);
                }

                this.applySettings();
            
                bool forecastDaysChanged = (this.Forecasts.Length != WeatherRegistry.ForecastNumberOfDays);
                if (forecastDaysChanged)
                {
                    // The old tabs are disposed with their controls and the labels' own fonts; they
                    // leave the tab group first, so that no tab is selected while they go, and the
                    // forecast link is taken out of them, as it moves to the new tabs.
                    this.ForecastTabGroup.Controls.Clear();
                    this.weatherComForecastLink.Parent = null;
                    for (int i = 0; i < this.Forecasts.Length; i++)
                    {
                        this.Forecasts[i].Dispose();
                        this.DayConditions[i].Font.Dispose();
                        this.NightConditions[i].Font.Dispose();
                    }
                    this.initializeForecast();
                    this.displayForecastData();
                }
            }
            else
            {
                this.Close();
            }
        }

        private void menuItemAlertSettings_Click(object sender, EventArgs e)
        {
            this.showSettings(SettingsPane.ConditionNotifications);
            this.drawIcons();
        }

        /// <summary>
        /// The getter combines the session mute with both registry mutes. The setter changes only
        /// the session mute, so flipping it while a registry mute is on just stores false; the menu
        /// items are disabled in that case anyway.
        /// </summary>
        private bool muteSounds
        {
            get
            {
                return this.temporaryMuteSounds || WeatherRegistry.MuteAllSounds || WeatherRegistry.MuteByRange;
            }

            set
            {
                this.temporaryMuteSounds = value;
                this.doMuteStatus();
            }
        }

        /// <summary>
        /// Changes all the sound mute checkboxes.
        /// </summary>
        private void doMuteStatus()
        {
            // Keeps the File, tray and context mute items in step. They are disabled when the
            // settings force a mute, and their text names the reason, with mute-all taking
            // priority over the time range.
            this.mainMenuItemMute.Checked = this.trayMenuItemMute.Checked = this.menuItemMute.Checked = this.muteSounds;
            this.mainMenuItemMute.Enabled = this.trayMenuItemMute.Enabled = this.menuItemMute.Enabled = !WeatherRegistry.MuteAllSounds && !WeatherRegistry.MuteByRange;

            if (WeatherRegistry.MuteAllSounds)
            {
                this.mainMenuItemMute.Text = this.trayMenuItemMute.Text = this.menuItemMute.Text = Properties.Resources.MutedBySettingsText;
            }
            else if (WeatherRegistry.MuteByRange)
            {
                this.mainMenuItemMute.Text = this.trayMenuItemMute.Text = this.menuItemMute.Text = Properties.Resources.MutedByTimeText;
            }
            else
            {
                this.mainMenuItemMute.Text = this.trayMenuItemMute.Text = this.menuItemMute.Text = Properties.Resources.MuteMenuText;
            }
        }

        private void menuItemMute_Click(object sender, EventArgs e)
        {
            this.muteSounds = !this.muteSounds;
        }

        /// <summary>
        /// An uninstall started from the About box sets the quit flag, so the window closes once
        /// the dialog returns.
        /// </summary>
        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            using (About about = new About(this.TheTray))
            {
                this.AddOwnedForm(about);
                about.ShowDialog();
            }

            if (this.QuitOverride)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Forces an update retrieval.
        /// </summary>
        private void forceUpdate_Click(object sender, EventArgs e)
        {
            this.updateData(true);
        }

        /// <summary>
        /// An uninstall, asked in About or Settings, closes that dialog, and the window then quits
        /// rather than going to the tray. (Under Mono a window closed inside a dialog's loop leaves
        /// the program running.)
        /// </summary>
        private void CommonUtilities_Uninstalling(object sender, EventArgs e)
        {
            this.QuitOverride = true;
            foreach (Form owned in this.OwnedForms)
            {
                owned.Close();
            }
        }

        private void QuitMenuEntry_Click(object sender, EventArgs e)
        {
            this.QuitOverride = true;
            this.Close();
        }

        /// <summary>
        /// Restores the window if minimized, otherwise activates it.
        /// </summary>
        private void TraySingle_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.Activate();
            }
        }

        #endregion Context Menu & Tray Icon

        #region Links Click

        /// <summary>
        /// Only absolute http or https addresses are opened. Anything else, or a failure to launch,
        /// shows an error balloon instead.
        /// </summary>
        private void followLink(string link)
        {
            Uri target;
            if (!Uri.TryCreate(link, UriKind.Absolute, out target) ||
                (target.Scheme != Uri.UriSchemeHttp && target.Scheme != Uri.UriSchemeHttps))
            {
                CommonUtilities.ShowBalloonTip(Properties.Resources.ErrorTitle,
                    Properties.Resources.ErrorOpeningPageMsg, 10000, ToolTipIcon.Warning, true, this.TheTray);
                return;
            }

            try
            {
                System.Diagnostics.Process.Start(link);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                CommonUtilities.ShowBalloonTip(Properties.Resources.ErrorTitle,
                    Properties.Resources.ErrorOpeningPageMsg, 10000, ToolTipIcon.Warning, true, this.TheTray);
            }
            catch (ArgumentException)
            {
                CommonUtilities.ShowBalloonTip(Properties.Resources.ErrorTitle,
                    Properties.Resources.ErrorOpeningPageMsg, 10000, ToolTipIcon.Warning, true, this.TheTray);
            }
        }

        private void weatherLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Link == null || e.Link.LinkData == null)
            {
                return;
            }
            
            e.Link.Visited = true;
            this.followLink(e.Link.LinkData.ToString());
        }

        private void weatherComForecastLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            e.Link.Visited = true;
            this.followLink(this.getForecastLink(this.mainWeatherData.LocationId));
        }

        /// <summary>
        /// Builds the ten-day forecast page link for a location.
        /// </summary>
        private string getForecastLink(string locationId)
        {
            return "http://www.weather.com/activities/other/other/weather/tenday.html?locid=" + locationId + "&prod=xoap&par=" + this.affiliateID;
        }

        private void menuItemBrowseToForecast_Click(object sender, EventArgs e)
        {
            this.followLink(this.getForecastLink(this.mainWeatherData.LocationId));
        }

        private void TWCLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            e.Link.Visited = true;
            this.followLink("http://www.weather.com/?prod=xoap&par=" + this.affiliateID);
        }

        private void weatherAlertText_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            this.followLink(e.LinkText.ToString());
        }

        private void TWCLogo_Click(object sender, EventArgs e)
        {
            this.followLink("http://www.weather.com/?prod=xoap&par=" + this.affiliateID);
        }

        /// <summary>
        /// Opens the large radar dialog. The small view's radar handlers are detached while it is
        /// open, so that the dialog's downloads do not drive the small view. After it closes, the
        /// map chosen in the dialog is selected here; if the index is unchanged, the map is
        /// reloaded directly, because no selection event would fire. If the form was disposed
        /// meanwhile, it returns without reattaching.
        /// </summary>
        private void RadarImage_Click(object sender, EventArgs e)
        {
            SingleRadar.ImageDownloadStepComplete -= mainWeatherData_ImageDownloadStepComplete;
            SingleRadar.RadarDownloadComplete -= RadarHandler;

            this.mapList.Enabled = false;

            if (this.radarScreen.AnimateMaps)
            {
                this.radarScreen.StopAnimation();
            }

            int itemIndex = mapList.SelectedIndex;

            using (LargeRadar largeRadar = new LargeRadar(this.mainWeatherData.RadarData, this.mapList.SelectedItem as RadarMap, this.checkBoxMapAnimate.Checked))
            {
                this.AddOwnedForm(largeRadar);
                largeRadar.ShowDialog(this);
                if (Disposing || IsDisposed)
                {
                    return;
                }

                itemIndex = largeRadar.largeMapList.SelectedIndex;
            }

            SingleRadar.ImageDownloadStepComplete += mainWeatherData_ImageDownloadStepComplete;
            SingleRadar.RadarDownloadComplete += RadarHandler;

            if (this.mapList.SelectedIndex != itemIndex && itemIndex < this.mapList.Items.Count)
            {
                this.mapList.SelectedIndex = itemIndex;
            }
            else
            {
                this.mapList_SelectedIndexChanged(null, null);
            }
        }
        #endregion

        #region Radar

        /// <summary>
        /// Waits for the radar box to get a size, sleeping 200 ms up to about 52 times, which is
        /// roughly ten seconds, before giving up. It then reloads the map list and selects the
        /// saved index if it is in range, otherwise the first map. Setting SelectedIndex raises the
        /// selection event, which starts loading the image.
        /// </summary>
        private void getRadarList()
        {
            // Make sure the radar form size has been initialized or startup will fail.
            int failCount = 0;
            while (this.pictureBoxRadarImage.Width < 1 || this.pictureBoxRadarImage.Height < 1)
            {
                Thread.Sleep(200);
                if (failCount++ > 50)
                {
                    throw new NonfatalException(Properties.Resources.BadRadarSizeMsg, null, false);
                }
            }

            try
            {
                LargeRadar.ClearAndSetRadarMessage(this.pictureBoxRadarImage, Properties.Resources.RetrievingMapsMsg, 15);
                this.mapList.Items.Clear();

                if (this.mainWeatherData.RadarData.ValidMaps)
                {
                    this.mapList.Items.AddRange(this.mainWeatherData.RadarData.GetRadarList());
                    this.mapList.Enabled = true;
                    this.mapList.Focus();

                    if (this.mapList.Items.Count > 0)
                    {
                        if (WeatherRegistry.PreviousMapIndex < this.mapList.Items.Count && WeatherRegistry.PreviousMapIndex >= 0)
                        {
                            mapList.SelectedIndex = WeatherRegistry.PreviousMapIndex;
                        }
                        else
                        {
                            this.mapList.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        this.mapList.SelectedIndex = -1;
                    }
                }
                else
                {
                    this.DisplayRadarError("No maps to display.", true);
                }
            }
            catch 
            {
                // The message is drawn before the exception is rethrown, so the pane does not stay
                // on its retrieving message.
                this.DisplayRadarError("Cannot display maps.", true);
                throw;
            }
        }

        /// <summary>
        /// Displays the radar error.
        /// </summary>
        /// <param name="message">Text to display.</param>
        /// <param name="disableList">if set to <c>true</c> [disable list].</param>
        private void DisplayRadarError(string message, bool disableList)
        {
            LargeRadar.DrawRadarMessage(this.pictureBoxRadarImage, message, 15);
            if (disableList)
            {
                this.mapList.Enabled = false;                
            }
            this.checkBoxMapAnimate.Enabled = false;
            this.imageProgress.Hide();
            // The first map shown hid the button; it comes back in the radar view.
            this.retryButton.Visible = this.pictureBoxRadarImage.Visible;
            this.retryButton.BringToFront();
            this.Refresh();
        }

        /// <summary>
        /// The list and the animation box are disabled until the load completes; the completion
        /// handlers enable them again. The progress bar appears only when the radar pane is
        /// visible.
        /// </summary>
        private void mapList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.checkBoxMapAnimate.Enabled = false;
            this.mapList.Enabled = false;

            if (this.radarScreen != null && this.radarScreen.AnimateMaps)
            {
                this.radarScreen.StopAnimation();
            }

            try
            {
                LargeRadar.ClearAndSetRadarMessage(this.pictureBoxRadarImage, Properties.Resources.RetrievingSingleMapMsg, 15);

                if (this.pictureBoxRadarImage.Visible)
                {
                    this.imageProgress.Value = 0;
                    this.imageProgress.Show();
                    this.imageProgress.BringToFront();
                    this.pictureBoxRadarImage.Refresh();
                }
                
                RadarMap selectedRadar = this.mapList.SelectedItem as RadarMap;

                this.LoadRadarAsync(selectedRadar);
            }
            catch (ArgumentException)
            {
                // The user is offered Retry; clicking it here would fail the same way again.
                this.retryButton.Visible = this.pictureBoxRadarImage.Visible;
                this.retryButton.BringToFront();
            }
        }

        /// <summary>
        /// An animated request needs the box checked and a map that can animate, and its frames
        /// come back through the static RadarDownloadComplete event to RadarHandler. A still image
        /// instead subscribes to that map's lazy image events for this load only;
        /// radarAvailableEventHandler removes them.
        /// </summary>
        private void LoadRadarAsync(RadarMap selectedRadar)
        {
            if (selectedRadar != null)
            {
                if (this.checkBoxMapAnimate.Checked && selectedRadar.CanAnimate)
                {
                    this.mainWeatherData.RadarData[this.mapList.SelectedIndex].GetAnimatedRadarImages(this.pictureBoxRadarImage.Size);
                }
                else
                {
                    selectedRadar.StaticImage.ValueAvailable += this.radarAvailableEventHandler;
                    selectedRadar.StaticImage.ProgressChanged += this.radarProgressEventHandler;

                    selectedRadar.StaticImage.LoadValue();
                }
            }
            else
            {
                LargeRadar.ClearAndSetRadarMessage(this.pictureBoxRadarImage, "Map unavailable.", 15);
            }
        }

        /// <summary>
        /// Progress from a map that is no longer selected is ignored, so a slow earlier download
        /// cannot move the bar.
        /// </summary>
        private void radarProgressEventHandler(object senderInner, ProgressChangedEventArgs eInner)
        {
            if (this.InvokeRequired)
            {
                ControlUtilities.ExceptionPreservingBeginInvoke(this, delegate()
                { 
                    this.radarProgressEventHandler(senderInner, eInner);
                });
                return;
            }

            RadarMap selectedMap = this.mapList.SelectedItem as RadarMap;

            if (selectedMap != null && senderInner == selectedMap.StaticImage)
            {
                this.imageProgress.Value = eInner.ProgressPercentage;
            }
        }

        /// <summary>
        /// Shows the loaded still image only if it belongs to the map still selected. A clone is
        /// handed to the picture box so it owns its own copy. The events are unsubscribed in every
        /// case, including for stale results.
        /// </summary>
        private void radarAvailableEventHandler(object senderInner, RunWorkerCompletedEventArgs<Image> eInner)
        {
            if (this.InvokeRequired)
            {
                ControlUtilities.ExceptionPreservingBeginInvoke(this, delegate()
                { 
                    this.radarAvailableEventHandler(senderInner, eInner);
                });
                return;
            }

            RadarMap selectedMap = this.mapList.SelectedItem as RadarMap;
            ILazyProperty<Image> senderProperty = (ILazyProperty<Image>)senderInner;

            try
            {
                if (selectedMap != null && (object)senderProperty == (object)selectedMap.StaticImage)
                {
                    if (senderProperty.GetValue() == null)
                    {
                        this.DisplayRadarError("Could not display map.", false);
                    }
                    else
                    {
                        CommonUtilities.SwapPictureBoxImage(this.pictureBoxRadarImage, (Image)senderProperty.GetValue().Clone());
                        this.checkBoxMapAnimate.Enabled = selectedMap.CanAnimate;
                        this.checkBoxMapAnimate.Checked = false;
                        this.mapList.Enabled = true;
                        this.imageProgress.Hide();
                        this.retryButton.Hide();

                        WeatherRegistry.PreviousMapIndex = this.mapList.SelectedIndex;
                        this.mapList.Focus();
                    }
                }
            }
            catch (ObjectDisposedException e) // Unmediated non-user generated race condition
            {
                throw new NonfatalException("Radar was disposed", e, false);
            }
            finally
            {
                senderProperty.ProgressChanged-= this.radarProgressEventHandler;
                senderProperty.ValueAvailable -= this.radarAvailableEventHandler;
            }
        }

        /// <summary>
        /// Retry repeats the selection handler for the current map.
        /// </summary>
        private void retryButton_Click(object sender, EventArgs e)
        {
            this.mapList_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Checking the box requests animation frames at the picture box's size and locks the list
        /// until they arrive. Unchecking it loads the still image again.
        /// </summary>
        private void mapAnimateCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radarScreen.AnimateMaps)
            {
                this.radarScreen.StopAnimation();
            }

            RadarMap selectedRadar = this.mapList.SelectedItem as RadarMap;

            if (this.checkBoxMapAnimate.Checked)
            {
                LargeRadar.ClearAndSetRadarMessage(this.pictureBoxRadarImage, Properties.Resources.RetrievingSingleMapMsg, 15);
                this.pictureBoxRadarImage.Refresh();
                this.imageProgress.Value = 0;

                if (this.pictureBoxRadarImage.Visible)
                {
                    this.imageProgress.Show();
                }

                // Disable other items on the radar so the user doesn't switch to another image against their desire.
                this.checkBoxMapAnimate.Enabled = false;
                this.mapList.Enabled = false;
                this.mainWeatherData.RadarData[this.mapList.SelectedIndex].GetAnimatedRadarImages(this.pictureBoxRadarImage.Size);
            }
            else
            {
                this.LoadRadarAsync(selectedRadar);
            }
        }

        /// <summary>
        /// Frames for a map other than the one selected, or sized for a different box such as the
        /// large radar dialog, are ignored. Several frames start the animation at frame 0. A single
        /// frame unchecks the animation box and shows that frame.
        /// </summary>
        private void RadarHandler(object sender, ImageDownloadCompleteEventArgs e)
        {
            if (this.InvokeRequired)
            {
                ControlUtilities.ExceptionPreservingBeginInvoke(this, delegate()
                { 
                    this.RadarHandler(sender, e);
                });
                return;
            }

            // Frames of the selected map that could not be had are shown as a still map that could
            // not be had.
            if (e != null && e.GetImages() == null && sender == this.mapList.SelectedItem)
            {
                this.DisplayRadarError("Could not display map.", false);
                return;
            }

            if (e == null || e.GetImages() == null || e.GetImages()[0] == null || e.GetImages()[0].Size != this.pictureBoxRadarImage.Size)
            {
                return;
            }

            if (this.mainWeatherData.RadarData != null && this.mainWeatherData.RadarData[this.mapList.SelectedIndex] != null)
            {
                this.checkBoxMapAnimate.Enabled = this.mainWeatherData.RadarData[this.mapList.SelectedIndex].CanAnimate;
            }

            this.mapList.Enabled = true;
            this.imageProgress.Hide();
            this.retryButton.Hide();

            WeatherRegistry.PreviousMapIndex = this.mapList.SelectedIndex;

            this.radarScreen.UpdateImages(e.GetImages());

            if (e.GetImages().Length > 1)
            {
                this.radarScreen.SetImageIndex(0);
                this.radarScreen.StartAnimation();
            }
            else
            {
                // gif, bmp set checkbox state badly
                if (this.checkBoxMapAnimate.Checked)
                {
                    this.checkBoxMapAnimate.Checked = false;
                }

                this.radarScreen.SetImageIndex(0);
                this.mapList.Focus();
            }
        }

        #endregion

        private void TheTray_BalloonTipClicked(object sender, EventArgs e)
        {
            this.ShowMe();
        }

        /// <summary>
        /// RestoreBounds gives the position the window had before it was minimized, which ShowMe
        /// returns to.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Minimizing sends the window to the tray when the setting asks for it. HideMe keeps
            // it on screen while no tray icon is shown, and ShowMe brings it back where it was.
            if (this.WindowState == FormWindowState.Minimized && WeatherRegistry.MinToTray && this.Visible)
            {
                this.oldLoc = this.RestoreBounds.Location;
                this.HideMe();

                // Under Mono a hidden minimized window stays on the taskbar until the window is
                // recreated, which this does; ShowMe sets it back.
                if (!this.Visible)
                {
                    this.ShowInTaskbar = false;
                }
            }
        }

        private void MainForm_SystemColorsChanged(object sender, EventArgs e)
        {
            // don't assume it colors have changed, but reset all values.
            this.InitializeViewBarPopupState();
        }

        private void ForecastTabGroup_Selected(object sender, TabControlEventArgs e)
        {
            this.ResetForecastLink(e.TabPage);
        }

        /// <summary>
        /// Moves the forecast link to the bottom-right corner of the new parent. For a 280 by 179
        /// tab and a 100 by 14 link, that gives top 165 and left 180.
        /// </summary>
        private void ResetForecastLink(Control newParent)
        {
            ExceptionHandler.Assert(this.weatherComForecastLink != null, "Weather.com forecast link was null.");
            ExceptionHandler.Assert(newParent != null, "Forecast link new parent was null.");

            this.weatherComForecastLink.Parent = newParent;
            this.weatherComForecastLink.Top = this.weatherComForecastLink.Parent.Height - this.weatherComForecastLink.Height;
            this.weatherComForecastLink.Left = this.weatherComForecastLink.Parent.Width - this.weatherComForecastLink.Width;
            this.weatherComForecastLink.BringToFront();
        }

        private void MainForm_MouseEnter(object sender, EventArgs e)
        {
        }

        private void MainForm_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Character 27 is Escape, which hides a shown window or shows a hidden one.
        /// </summary>
        private void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ESC key
            if (e.KeyChar == 27)
            {
                this.showMeHideMe(sender, e);
            }
        }

        /// <summary>
        /// Every close, including the one at end of session, stores the current position for the
        /// next start.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SaveFormLocation();
        }

        private void SaveFormLocation()
        {
            Properties.Settings.Default.LastLocation = this.Location;
        } 

        /// <summary>
        /// Removes all cached weather data through WeatherData.
        /// </summary>
        private void menuItemClearCache_Click(object sender, EventArgs e)
        {
            WeatherData.DeleteAllData();
        }
    }
    #endregion
}
