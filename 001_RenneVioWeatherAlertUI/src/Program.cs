/*
 * Runs a WinForms tray-style application as a single instance, with central exception reporting.
 * Main builds the Program object, which installs the exception handler and the global exception
 * hooks, then reads the startup flags and registers with a single-instance manager. The first
 * instance upgrades settings, shows the main form and any daily end-of-life notice, then runs the
 * message loop and saves settings on clean exit. A later launch instead calls Activate on the
 * running instance, which is a MarshalByRefObject, so the existing window is brought forward.
 * CreateNewInstance is the only place the main form is created, so Activate and ParentWindow
 * depend on it having run first.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RenneVio.ExceptionHandling.Client;
using RenneVio.ExceptionHandling.Client.ExceptionFilters;
using RenneVio.ExceptionHandling.Client.ExceptionFilters.DefaultFilters;
using RenneVio.Utilities.General;
using RenneVio.Utilities.General.SingleInstance;
using RenneVio.Utilities.UI.WinForms;
using RenneVio.Utilities.UI.WinForms.ExceptionHandling;
using RenneVio.WeatherAlert.Data.ExceptionFilters;
using RenneVio.WeatherAlert.UI.Properties;
using Microsoft.WindowsAPICodePack.ApplicationServices;
using System.Runtime.Remoting;
using System.Threading;
using RenneVio.ExceptionHandling.Client.Exceptions;
using System.Reflection;

namespace RenneVio.WeatherAlert.UI
{
    using Settings = Properties.Settings;

    class Program
        : MarshalByRefObject
        , IExceptionHandledApplicationInformation
        , INotifyPropertyChanged
        , ISingleInstanceApplication<Program>
        , IDisposable
    {
        /// <summary>
        /// Created before anything else in Main, so the outer catch there can always reach its
        /// exception handler.
        /// </summary>
        private static Program g_instance;
        private ExceptionHandler m_exceptionHandler;
        private MainForm m_mainForm = null;
        /// <summary>
        /// Captured at construction so the null-form assertion in Activate can show where this
        /// object was created.
        /// </summary>
        private string m_creatorStackTrace;
        /// <summary>
        /// Set when the type is first initialised, which is at the start of Main, so it serves as
        /// the process start time.
        /// </summary>
        internal static readonly DateTime g_startTime = DateTime.Now;
        /// <summary>
        /// Static because both flags are read from the command line before any main form exists,
        /// and are handed to MainForm later in CreateNewInstance.
        /// </summary>
        private static bool g_wasJustUpdated = false;
        private static bool g_justCrashed = false;
        internal const string PARTNERID = "YOUR_PARTNER_ID";

        /// <summary>
        /// When the call arrives off the GUI thread, it re-posts itself to the form's thread and
        /// returns at once; on the GUI thread it shows the form. Any failure shows a message box
        /// and rethrows as a NonfatalException.
        /// </summary>
        public void Activate()
        {
            try
            {
                if (m_mainForm == null)
                {
                    ExceptionHandler.Assert(false, "Main form instance is null.  Program creation stack trace: " + m_creatorStackTrace);
                    return;
                }

                if (m_mainForm.InvokeRequired)
                    m_mainForm.ExceptionPreservingBeginInvoke((MethodInvoker)(Activate));
                else
                    m_mainForm.ShowMe();
            }
            catch (Exception e)
            {
                MessageBox.Show("The application is already running", Application.ProductName, MessageBoxButtons.OK);
                throw new NonfatalException("Could not activate first instance", e, false);
            }
        }

        [STAThread]
        static void Main(string[] args)
        {
            g_instance = new Program();

            try
            {
                ProcessPreInstantiationCommandLineArguments(args);

                Thread.CurrentThread.Name = "GUI Thread";

                using (SingleInstanceApplicationManager<Program> sim = new SingleInstanceApplicationManager<Program>(g_instance))
                {
                    // A successful registration keeps the local object; otherwise the object comes
                    // from the manager, which for a second launch is the running instance.
                    Program instance = sim.RegisterInstance() ? g_instance : sim.GetApplicationInstance();

                    if (sim.IsRunningInstance)
                    {
                        // A new build starts with empty settings, so the previous values are
                        // upgraded once and the flag is cleared so this is not repeated.
                        if (Settings.Default.IsNewVersion)
                        {
                            Settings.Default.Upgrade();
                            Settings.Default.IsNewVersion = false;
                        }

                        // An empty property name tells listeners that every property may have
                        // changed.
                        instance.PropertyChanged.Raise(instance, new PropertyChangedEventArgs(string.Empty));
                        instance.m_mainForm.Show();

                        try
                        {
                            // Compares calendar days, so the notice appears at most once per day:
                            // last shown yesterday means today is later and it shows; already
                            // shown today means it is skipped.
                            if (DateTime.Today > Settings.Default.EOLMessageLastShown.Date)
                            {
                                using (Demise demiseMessage = new Demise())
                                {
                                    demiseMessage.ShowDialog(instance.m_mainForm);
                                }
                                Settings.Default.EOLMessageLastShown = DateTime.Today;
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure here is reported as nonfatal and startup carries on to the
                            // message loop.
                            instance.m_exceptionHandler.HandleException("eol message",
                                new NonfatalException("Weather.com is ending their data feed, and WeatherAlert will stop working 2011-10-31.  Email support@vendor.example for more details", e, true));
                        }

                        Application.Run(instance.m_mainForm);

                        // Raised only after Application.Run returns normally; a crash out of the
                        // loop skips it and the settings save.
                        instance.ApplicationCleanShutdown.Raise(instance, EventArgs.Empty);
                        Settings.Default.Save();
                    }
                    else
                    {
                        try
                        {
                            // Runs in the first instance through the remoting proxy, so a busy
                            // first process can make it throw a RemotingException.
                            instance.Activate();
                        }
                        catch (RemotingException)
                        {
                            //The other instance may be busy doing some large late-init thing
                            Thread.Sleep(TimeSpan.FromSeconds(2.5));
                            try
                            {
                                // One retry after the pause; a second remoting failure becomes a
                                // NonfatalException handled by the outer catch.
                                instance.Activate();
                            }
                            catch (RemotingException r)
                            {
                                throw new NonfatalException("Could not activate first instance", r, false);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                g_instance.m_exceptionHandler.HandleException("Unhandled exception in main", e);
            }
        }

        private Program()
        {
            m_exceptionFilters = new IExceptionFilter[]
                    {
                    new AntivirusExceptionFilter(),
                    new MissingFilesExceptionFilter(),
                    new ConfigurationErrorsExceptionFilter(),
                    new AdMuncherExceptionFilter()
                    };

            // If the handler cannot be built there is nothing to report through, so the user sees
            // a box and the process ends immediately.
            try
            {
                m_exceptionHandler = new WinFormsExceptionHandler(this);
            }
            catch (Exception e)
            {
                MessageBox.Show(
                    "WeatherAlert cannot start.  Make sure all application files are present.  Details:\n"
                    + e.ToString(),
                    "Cannot start application.");

                Environment.FailFast(e.ToString());
            }

            // Covers the CLR-wide hook, the WinForms thread hook and the BaseForm hook so every
            // path funnels into the same handler.
            try
            {
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
                Application.ThreadException += OnGuiUnhandledException;
                BaseForm.ThreadException += OnGuiUnhandledException;
            }
            catch (Exception e)
            {
                m_exceptionHandler.HandleException("Unhandled exception caught while setting up exception handler", e);
                throw;
            }

            m_creatorStackTrace = Environment.StackTrace;
        }

        /// <summary>
        /// Runs before the single-instance check, so a second launch also deletes the batch files
        /// and sets the flags.
        /// </summary>
        static void ProcessPreInstantiationCommandLineArguments(string[] args)
        {
            if (args.Length > 0)
            {
                if (Array.Exists(args, (string toCheck) => toCheck.Equals("-updated", StringComparison.InvariantCultureIgnoreCase)))
                {
                    try
                    {
                        // Paths are relative, so they resolve against the current working
                        // directory.
                        if (File.Exists("WeathAlert.exe.bat"))
                        {
                            File.Delete("WeathAlert.exe.bat");
                        }

                        if (File.Exists("update.bat"))
                        {
                            File.Delete("update.bat");
                            // The just-updated flag is set only when update.bat existed and was
                            // removed; the leftover exe batch file alone does not set it.
                            g_wasJustUpdated = true;
                        }
                    }
                    catch (IOException)
                    {
                        //nop
                    }
                    catch (UnauthorizedAccessException)
                    {
                        //nop
                    }
                }

                // Matches the argument registered for restart in CreateNewInstance, so an
                // automatic restart after a crash arrives with this flag.
                if (Array.Exists(args, (string toCheck) => toCheck.Equals("-crashedOnLastRun", StringComparison.InvariantCultureIgnoreCase)))
                {
                    g_justCrashed = true;
                }
            }
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            object exceptionObject = e.ExceptionObject;
            // The thrown object need not be an Exception, so a non-exception is wrapped in one
            // whose message holds its type and text.
            m_exceptionHandler.HandleException("Unhandled CLR Exception", exceptionObject as Exception ?? new Exception(exceptionObject.GetType() + "\n" + exceptionObject.ToString()));
        }

        private void OnGuiUnhandledException(object sender, ThreadExceptionEventArgs e)
        {
            m_exceptionHandler.HandleException("Unhandled WinForms Exception", e.Exception);
        }

        #region IExceptionHandledApplicationInformation Members

        public string ApplicationName
        {
            get { return Application.ProductName; }
        }

        public DateTime ApplicationStartTime
        {
            get { return g_startTime; }
        }

        public event EventHandler ApplicationCleanShutdown;

        public IWin32Window ParentWindow
        {
            get { return m_mainForm; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        private IExceptionFilter[] m_exceptionFilters;

        public System.Collections.Generic.IEnumerable<IExceptionFilter> GetExceptionFilters()
        {
            return m_exceptionFilters;
        }

        public void Dispose()
        {
            if (m_mainForm != null && !m_mainForm.IsDisposed)
            {
                m_mainForm.Dispose();
            }
        }

        #region ISingleInstanceApplication<Program> Members

        public string ApplicationId
        {
            get
            {
                return Application.ProductName + Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            }
        }

        public Program CreateNewInstance()
        {
            // Text rendering and visual styles must be set before the first form is created, which
            // is the MainForm below.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.EnableVisualStyles();

            if (PlatformUtilities.IsVistaOrBetter)
            {
                try
                {
                    // Windows Vista and later restart the app after a crash with
                    // -crashedOnLastRun, but not after a reboot.
                    RestartSettings appRestartSettings = new RestartSettings("-crashedOnLastRun", RestartRestrictions.NotOnReboot);
                    ApplicationRestartRecoveryManager.RegisterForApplicationRestart(appRestartSettings);
                }
                catch (Exception e)
                {
                    throw new NonfatalException("Could not register for recovery", e, false);
                }
            }

            m_mainForm = new MainForm(g_wasJustUpdated, g_justCrashed);

            return this;
        }

        /// <summary>
        /// If the instances cannot talk to each other, another copy is allowed to start.
        /// </summary>
        public bool AllowOtherInstancesOnCommunicationFault { get { return true; } }

        #endregion

        /// <summary>
        /// Returning null gives the remoted object an unlimited lease, so the running instance's
        /// proxy target is never collected while later launches may still call Activate.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
