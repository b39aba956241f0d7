/*
 * Recognises download failures caused by the AdMuncher ad-blocking proxy, by looking for its name
 * in the error message and, for HTTP replies, in each response header value. It then builds a
 * message telling the user how to work around it.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using RenneVio.ExceptionHandling.Client.ExceptionFilters;

namespace RenneVio.WeatherAlert.Data.ExceptionFilters
{
	/// <summary>
	/// Recognises downloads broken by the ad-blocking proxy AdMuncher: a download error whose
	/// message or reply headers name it
	/// </summary>
	public class AdMuncherExceptionFilter : IExceptionFilter
	{
		private const string AdMuncher = "AdMuncher";

		public bool IsMatch(Exception exception)
		{
			// Only web, XML and IO errors can come from a download or its parsing, so any other
			// exception never matches.
			if (!(exception is WebException || exception is XmlException || exception is IOException))
				return false;
			if (mentionsAdMuncher(exception.Message))
				return true;
			WebException web = exception as WebException;
			// Headers are checked only when the server sent an HTTP reply; a WebException with no
			// response, such as a failed connection, ends in false.
			if (web != null && web.Response is HttpWebResponse)
				foreach (string header in web.Response.Headers.AllKeys)
					if (mentionsAdMuncher(web.Response.Headers[header]))
						return true;
			return false;
		}

		public string GetUserMessage(Exception exception)
		{
			return "The ad-blocking program AdMuncher changed the weather data while it was downloaded ("
				+ exception.Message + "). Add the weather service to AdMuncher's exceptions, or close AdMuncher, and update again.";
		}

		private static bool mentionsAdMuncher(string text)
		{
			return text != null && text.IndexOf(AdMuncher, StringComparison.OrdinalIgnoreCase) >= 0;
		}
	}
}
