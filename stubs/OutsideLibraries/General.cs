// Stand-in for the maker's RenneVio.Utilities.General library: null-safe event raising and
// Windows version checks.
using System;
using System.ComponentModel;

namespace RenneVio.Utilities.General
{
	public static class EventHandlerExtensions
	{
		public static void Raise(this EventHandler handler, object sender, EventArgs e)
		{
			if (handler != null)
				handler(sender, e);
		}

		public static void Raise(this PropertyChangedEventHandler handler, object sender, PropertyChangedEventArgs e)
		{
			if (handler != null)
				handler(sender, e);
		}
	}

	public static class PlatformUtilities
	{
		/// <summary>Windows XP is NT 5.1; any other platform (Unix under Mono) is not Windows.</summary>
		public static bool IsXPOrBetter
		{
			get { return IsWindowsNT(new Version(5, 1)); }
		}

		/// <summary>Windows Vista is NT 6.0.</summary>
		public static bool IsVistaOrBetter
		{
			get { return IsWindowsNT(new Version(6, 0)); }
		}

		private static bool IsWindowsNT(Version minimum)
		{
			OperatingSystem os = Environment.OSVersion;
			return os.Platform == PlatformID.Win32NT && os.Version >= minimum;
		}
	}
}
