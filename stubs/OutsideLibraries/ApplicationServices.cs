// Stand-in for the Windows API Code Pack's Microsoft.WindowsAPICodePack.ApplicationServices (Windows'
// restart manager): it only keeps the registered restart settings.
using System;

namespace Microsoft.WindowsAPICodePack.ApplicationServices
{
	/// <summary>Cases in which the application is not restarted (values of Windows' RESTART_NO_* flags).</summary>
	[Flags]
	public enum RestartRestrictions
	{
		None = 0,
		NotOnReboot = 8
	}

	public class RestartSettings
	{
		public RestartSettings(string command, RestartRestrictions restrictions)
		{
			Command = command;
			Restrictions = restrictions;
		}

		internal string Command { get; private set; }

		internal RestartRestrictions Restrictions { get; private set; }
	}

	public static class ApplicationRestartRecoveryManager
	{
		internal static RestartSettings RestartSettings { get; private set; }

		public static void RegisterForApplicationRestart(RestartSettings settings)
		{
			if (settings == null)
				throw new ArgumentNullException("settings");
			RestartSettings = settings;
		}
	}
}
