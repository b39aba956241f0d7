// Stand-in for the maker's RenneVio.ExceptionHandling.Client library: error reports go to a local log file
// (the maker's report server is not rebuilt), filters name known causes and tell the user what to do.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using RenneVio.ExceptionHandling.Client.ExceptionFilters;
using RenneVio.ExceptionHandling.Client.Exceptions;

namespace RenneVio.ExceptionHandling.Client
{
	/// <summary>What the handler reads from the application; PropertyChanged ("" = all) makes it read again.</summary>
	public interface IExceptionHandledApplicationInformation : INotifyPropertyChanged
	{
		string ApplicationName { get; }

		DateTime ApplicationStartTime { get; }

		event EventHandler ApplicationCleanShutdown;

		IWin32Window ParentWindow { get; }

		IEnumerable<IExceptionFilter> GetExceptionFilters();
	}

	public abstract class ExceptionHandler
	{
		private static ExceptionHandler g_current;
		private readonly IExceptionHandledApplicationInformation m_application;
		private readonly object m_lock = new object();
		private string m_applicationName;
		private DateTime m_startTime;
		private IWin32Window m_parentWindow;

		protected ExceptionHandler(IExceptionHandledApplicationInformation application)
		{
			if (application == null)
				throw new ArgumentNullException("application");
			m_application = application;
			ReadApplicationInformation(string.Empty);
			application.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e) { ReadApplicationInformation(e.PropertyName); };
			// After a clean shutdown the parent window is closed; later messages have no owner.
			application.ApplicationCleanShutdown += delegate { m_parentWindow = null; };
			g_current = this;
		}

		/// <summary>Reports a failed condition through the last created handler, without throwing.</summary>
		public static void Assert(bool condition, string message)
		{
			if (condition)
				return;
			ExceptionHandler handler = g_current;
			if (handler != null)
				handler.HandleException("Assertion failed", new NonfatalException(message, null, false));
			else
				Trace.TraceError("Assertion failed: " + message + Environment.NewLine + Environment.StackTrace);
		}

		/// <summary>
		/// Writes a report and tells the user: always for a fatal exception, for a NonfatalException only when it
		/// asks to (ShowUser), and whenever a filter recognises a cause the user can mend. Never throws.
		/// </summary>
		public void HandleException(string context, Exception exception)
		{
			try
			{
				if (exception == null)
					exception = new ArgumentNullException("exception");
				NonfatalException nonfatal = null;
				IExceptionFilter recognisedBy = null;
				string userMessage = null;
				IEnumerable<IExceptionFilter> filters = m_application.GetExceptionFilters() ?? new IExceptionFilter[0];
				for (Exception e = exception; e != null; e = e.InnerException)
				{
					if (nonfatal == null)
						nonfatal = e as NonfatalException;
					foreach (IExceptionFilter filter in filters)
					{
						if (recognisedBy == null && filter != null && filter.IsMatch(e))
						{
							recognisedBy = filter;
							userMessage = filter.GetUserMessage(e);
						}
					}
				}

				string reportFile = WriteReport(context, exception, nonfatal != null, recognisedBy);
				if (userMessage == null && nonfatal == null)
					userMessage = string.Format("{0} ran into an unexpected problem ({1}): {2}", m_applicationName, context, exception.Message);
				else if (userMessage == null && nonfatal.ShowUser)
					userMessage = nonfatal.Message;
				if (userMessage != null)
					ShowMessage(m_parentWindow, m_applicationName, userMessage + Environment.NewLine + Environment.NewLine
						+ "Details were written to " + reportFile, nonfatal == null);
			}
			catch (Exception failure)
			{
				Trace.TraceError("Could not handle exception (" + context + "): " + exception + Environment.NewLine + failure);
			}
		}

		/// <summary>Shows a message to the user; the owner may be null.</summary>
		protected abstract void ShowMessage(IWin32Window owner, string caption, string text, bool isError);

		private void ReadApplicationInformation(string propertyName)
		{
			bool all = string.IsNullOrEmpty(propertyName);
			if (all || propertyName == "ApplicationName")
				m_applicationName = m_application.ApplicationName;
			if (all || propertyName == "ApplicationStartTime")
				m_startTime = m_application.ApplicationStartTime;
			if (all || propertyName == "ParentWindow")
				m_parentWindow = m_application.ParentWindow;
		}

		private string WriteReport(string context, Exception exception, bool nonfatal, IExceptionFilter recognisedBy)
		{
			StringBuilder report = new StringBuilder();
			report.AppendLine("==== " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			report.AppendLine("Application: " + m_applicationName + ", started " + m_startTime.ToString("yyyy-MM-dd HH:mm:ss"));
			report.AppendLine("Context: " + context + (nonfatal ? " (nonfatal)" : " (fatal)"));
			if (recognisedBy != null)
				report.AppendLine("Recognised by: " + recognisedBy.GetType().Name);
			report.AppendLine(exception.ToString());
			// An exception that was never thrown (an assertion) carries no stack trace of its own.
			if (exception.StackTrace == null)
				report.AppendLine("Reported at:" + Environment.NewLine + Environment.StackTrace);

			string name = string.IsNullOrEmpty(m_applicationName) ? "Application" : m_applicationName;
			foreach (char invalid in Path.GetInvalidFileNameChars())
				name = name.Replace(invalid, '_');
			string[] folders = { Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Path.GetTempPath() };
			lock (m_lock)
			{
				foreach (string root in folders)
				{
					try
					{
						string folder = Path.Combine(root, name);
						Directory.CreateDirectory(folder);
						string file = Path.Combine(folder, "ErrorReports.log");
						File.AppendAllText(file, report.ToString());
						return file;
					}
					catch (Exception e)
					{
						if (!(e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException))
							throw;
					}
				}
			}
			Trace.TraceError(report.ToString());
			return "the trace log";
		}
	}
}

namespace RenneVio.ExceptionHandling.Client.Exceptions
{
	/// <summary>A failure that is reported while the program goes on; ShowUser says whether the user sees Message.</summary>
	[Serializable]
	public class NonfatalException : Exception
	{
		public NonfatalException(string message, Exception innerException, bool showUser)
			: base(message, innerException)
		{
			ShowUser = showUser;
		}

		protected NonfatalException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			ShowUser = info.GetBoolean("ShowUser");
		}

		public bool ShowUser { get; private set; }

		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("ShowUser", ShowUser);
		}
	}
}

namespace RenneVio.ExceptionHandling.Client.ExceptionFilters
{
	/// <summary>Names a known cause. The handler offers each exception of the InnerException chain, outermost first.</summary>
	public interface IExceptionFilter
	{
		/// <summary>Whether this filter recognises the exception (the exception itself; not its inner ones).</summary>
		bool IsMatch(Exception exception);

		/// <summary>What the user is told about an exception this filter recognised.</summary>
		string GetUserMessage(Exception exception);
	}
}

namespace RenneVio.ExceptionHandling.Client.ExceptionFilters.DefaultFilters
{
	/// <summary>Files blocked by antivirus software: "virus infected/deleted" errors and files locked by another program.</summary>
	public class AntivirusExceptionFilter : IExceptionFilter
	{
		private const int ErrorSharingViolation = 32, ErrorVirusInfected = 225, ErrorVirusDeleted = 226;

		public bool IsMatch(Exception exception)
		{
			int code = GetWin32Error(exception);
			return code == ErrorVirusInfected || code == ErrorVirusDeleted || (code == ErrorSharingViolation && exception is IOException);
		}

		public string GetUserMessage(Exception exception)
		{
			return "Antivirus or other security software blocked a file the program needs (" + exception.Message
				+ "). Allow the program in that software and start it again.";
		}

		private static int GetWin32Error(Exception exception)
		{
			Win32Exception win32 = exception as Win32Exception;
			if (win32 != null)
				return win32.NativeErrorCode;
			// HRESULTs 0x8007xxxx carry a Win32 error code.
			return (exception.HResult & 0xFFFF0000) == 0x80070000 ? exception.HResult & 0xFFFF : 0;
		}
	}

	/// <summary>Missing or damaged program files: assemblies and native libraries that cannot be loaded.</summary>
	public class MissingFilesExceptionFilter : IExceptionFilter
	{
		public bool IsMatch(Exception exception)
		{
			FileNotFoundException missing = exception as FileNotFoundException;
			if (missing != null)
				return IsProgramFile(missing.FileName);
			return exception is FileLoadException || exception is BadImageFormatException || exception is DllNotFoundException;
		}

		public string GetUserMessage(Exception exception)
		{
			FileNotFoundException missing = exception as FileNotFoundException;
			string file = missing != null ? missing.FileName : exception.Message;
			return "A file the program needs is missing or damaged (" + file + "). Please reinstall the program.";
		}

		/// <summary>An assembly name, a .dll or .exe, or a file in the program's folder (not a missing data file).</summary>
		private static bool IsProgramFile(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
				return false;
			string extension = Path.GetExtension(fileName).ToLowerInvariant();
			return fileName.Contains(", Version=") || extension == ".dll" || extension == ".exe"
				|| (extension.Length == 0 && fileName.IndexOfAny(new char[] { '/', '\\' }) < 0)
				|| fileName.StartsWith(AppDomain.CurrentDomain.BaseDirectory, StringComparison.OrdinalIgnoreCase);
		}
	}

	/// <summary>A damaged configuration file, usually the user's user.config.</summary>
	public class ConfigurationErrorsExceptionFilter : IExceptionFilter
	{
		public bool IsMatch(Exception exception)
		{
			return exception is ConfigurationErrorsException;
		}

		public string GetUserMessage(Exception exception)
		{
			string file = null;
			for (Exception e = exception; e != null && file == null; e = e.InnerException)
			{
				ConfigurationErrorsException configuration = e as ConfigurationErrorsException;
				if (configuration != null)
					file = configuration.Filename;
			}
			return "The program's settings file" + (file != null ? " (" + file + ")" : "")
				+ " is damaged. Delete it and start the program again; the settings will return to their defaults.";
		}
	}
}
