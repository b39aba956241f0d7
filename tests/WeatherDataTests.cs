/*
 * Checks that WeatherData reads conditions, forecasts, links and alerts, converts units, handles
 * bad location ids and falls back to its saved copy. The update helper subscribes to
 * WeatherUpdateComplete and calls UpdateCache. It then blocks until the event hands back the
 * result and the alert text. The second constructor argument picks the units: true reads Tulsa in
 * °F, mph and inches, and false converts San Diego to °C, km/h and mb. The last two tests call the
 * static IsInclement and the AdMuncher exception filter directly.
 */
using System;
using System.Net;
using System.Threading;
using RenneVio.WeatherAlert.Data;
using RenneVio.WeatherAlert.Data.ExceptionFilters;
using Xunit;

namespace WeatherAlert.Tests
{
	public class WeatherDataTests
	{
		// The stand-in's data/locations.txt: Tulsa has a storm and an alert, San Diego fine weather.
		private const string Tulsa = "USOK0555", SanDiego = "USCA0982";

		/// <summary>
		/// Waits up to 20 s for the completion event; a timeout fails the assertion before result
		/// is read, so result is never null past that point. The handler is removed so a later call
		/// on the same data does not fire it.
		/// </summary>
		private static DownloadResult update(WeatherData data, bool force, out string alerts)
		{
			WeatherUpdateCompleteEventArgs result = null;
			using (ManualResetEvent done = new ManualResetEvent(false))
			{
				EventHandler<WeatherUpdateCompleteEventArgs> handler = delegate(object sender, WeatherUpdateCompleteEventArgs e) { result = e; done.Set(); };
				data.WeatherUpdateComplete += handler;
				data.UpdateCache(force);
				Assert.True(done.WaitOne(20000), "no WeatherUpdateComplete");
				data.WeatherUpdateComplete -= handler;
			}
			alerts = result.NwsAlertData;
			return result.UpdateResult;
		}

		[Fact]
		public void StormAndAlertAreReadInStandardUnits()
		{
			using (new StandIn())
			using (WeatherData data = new WeatherData(Tulsa, true))
			{
				string alerts;
				Assert.Equal(DownloadResult.Success, update(data, true, out alerts));
				Assert.Equal("Tulsa, OK", data.LocationName);
				Assert.Equal("Thunderstorms and Heavy Rain", data.NowData.Condition);
				Assert.True(data.NowData.IsInclement);
				Assert.Equal(72, data.NowData.TemperatureNoSymbol);
				Assert.Equal("75°F", data.NowData.FeelsLikeWithSymbol);
				Assert.Equal("32 mph", data.NowData.GustingSpeedWithUnits);
				Assert.Equal("29.71 in and falling", data.NowData.Barometer);
				Assert.Equal("79°F", data.ForecastData[0].DayHigh);
				Assert.Equal("Sunny", data.ForecastData[9].DayCondition);
				Assert.Equal(new Uri("http://www.weather.com/travel/"), data.LinkData[3].Url);
				Assert.StartsWith("Severe Thunderstorm Warning", alerts);
			}
		}

		[Fact]
		public void FineWeatherIsConvertedToMetricUnits()
		{
			using (new StandIn())
			using (WeatherData data = new WeatherData(SanDiego, false))
			{
				string alerts;
				Assert.Equal(DownloadResult.Success, update(data, true, out alerts));
				Assert.Equal("", alerts);
				Assert.False(data.NowData.IsInclement);
				// 75°F becomes (75 - 32) × 5 / 9 = 23.9, shown rounded as 24°C.
				Assert.Equal("24°C", data.NowData.TemperatureWithSymbol);
				Assert.Equal("13 km/h", data.NowData.WindSpeedWithUnits);
				// Fine weather has no gusts, so the gust text is empty rather than a zero speed.
				Assert.Equal("", data.NowData.GustingSpeedWithUnits);
				Assert.Equal("16.1 km", data.NowData.Visibility);
				Assert.Equal("1016.6 mb and steady", data.NowData.Barometer);
				// The service gives no high for the rest of today.
				Assert.Equal("N/A", data.ForecastData[0].DayHigh);
				Assert.Equal("17°C", data.ForecastData[9].NightLow);
			}
		}

		[Fact]
		public void UnknownOrMissingLocationGivesNoLocation()
		{
			using (new StandIn())
				foreach (string id in new[] { "USXX9999", "", "../x" })
					using (WeatherData data = new WeatherData(id, true))
					{
						string alerts;
						Assert.Equal(DownloadResult.NoLocation, update(data, true, out alerts));
						Assert.Equal("N/A", data.LocationName);
						Assert.False(data.ValidLocation);
						Assert.False(data.ValidData);
					}
		}

		[Fact]
		public void SavedCopyIsUsedUnlessForcedWhenTheServiceIsDown()
		{
			using (StandIn standIn = new StandIn())
			using (WeatherData data = new WeatherData(Tulsa, true))
			{
				string alerts;
				// The first unforced update downloads the data and saves a copy. Once the server
				// stops, an unforced update returns Cached with the saved name and alerts.
				Assert.Equal(DownloadResult.Success, update(data, false, out alerts));
				standIn.Server.Stop();
				Assert.Equal(DownloadResult.Cached, update(data, false, out alerts));
				Assert.Equal("Tulsa, OK", data.LocationName);
				Assert.StartsWith("Severe Thunderstorm Warning", alerts);

				// Forcing skips the saved copy, so the failed download gives NoConnection and
				// clears the data.
				Assert.Equal(DownloadResult.NoConnection, update(data, true, out alerts));
				Assert.Equal("N/A", data.LocationName);
				Assert.False(data.NowData.HasData);

				WeatherData.DeleteAllData();
				// After DeleteAllData there is no saved copy, so even an unforced update fails
				// with NoConnection.
				Assert.Equal(DownloadResult.NoConnection, update(data, false, out alerts));
			}
		}

		[Fact]
		public void ConditionIsInclementWhenItNamesAnInclementCondition()
		{
			// The match ignores case and finds the condition inside a longer phrase; null gives
			// false instead of throwing.
			Assert.True(WeatherData.IsInclement("Light SNOW Showers"));
			Assert.True(WeatherData.IsInclement("Foggy"));
			Assert.False(WeatherData.IsInclement("Mostly Sunny"));
			Assert.False(WeatherData.IsInclement(null));
			Assert.Contains("Hail", WeatherData.GetInclementConditions());
		}

		[Fact]
		public void AdMuncherFilterRecognisesOnlyDownloadErrorsNamingIt()
		{
			AdMuncherExceptionFilter filter = new AdMuncherExceptionFilter();
			// A match needs both a WebException and the name in its message.
			Assert.True(filter.IsMatch(new WebException("The server committed a protocol violation. Section=ResponseStatusLine (AdMuncher)")));
			Assert.False(filter.IsMatch(new WebException("The remote name could not be resolved")));
			Assert.False(filter.IsMatch(new InvalidOperationException("AdMuncher")));
		}
	}
}
