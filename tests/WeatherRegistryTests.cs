using System;
using RenneVio.WeatherAlert.Common;
using Xunit;

// The program's settings live in one registry key, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeatherAlert.Tests
{
	public class WeatherRegistryTests
	{
		[Fact]
		public void LocationListIsWrittenAndShortened()
		{
			WeatherRegistry.LocationNames = new[] { "A", "B", "C", "D" };
			WeatherRegistry.LocationIds = new[] { "1", "2", "3", "4" };
			WeatherRegistry.WhichLocation = 3;
			Assert.Equal("4", WeatherRegistry.CurrentId);

			WeatherRegistry.LocationNames = new[] { "A", "B" };
			WeatherRegistry.LocationIds = new[] { "1", "2" };
			Assert.Equal(new[] { "1", "2" }, WeatherRegistry.LocationIds);
			Assert.Equal(new[] { "A", "B" }, WeatherRegistry.LocationNames);
			// The saved index is past the shorter list, so the first location is current again.
			Assert.Equal("1", WeatherRegistry.CurrentId);
			Assert.Equal(0, WeatherRegistry.WhichLocation);
		}

		[Fact]
		public void ThresholdsAreStoredInFahrenheitAndReadInTheChosenUnits()
		{
			WeatherRegistry.UseStandardUnits = false;
			WeatherRegistry.TempAboveThreshold = 30;
			WeatherRegistry.TempBelowThreshold = -10;
			WeatherRegistry.UseStandardUnits = true;
			Assert.Equal(86, WeatherRegistry.TempAboveThreshold);
			Assert.Equal(14, WeatherRegistry.TempBelowThreshold);
			WeatherRegistry.UseStandardUnits = false;
			Assert.Equal(30, WeatherRegistry.TempAboveThreshold);
			Assert.Equal(-10, WeatherRegistry.TempBelowThreshold);
		}

		[Fact]
		public void TemperatureConversionsRoundToTheNearestDegree()
		{
			Assert.Equal(0, CommonUtilities.FToC(32));
			Assert.Equal(-40, CommonUtilities.FToC(-40));
			Assert.Equal(21, CommonUtilities.FToC(70));
			Assert.Equal(212, CommonUtilities.CToF(100));
			Assert.Equal(-2, CommonUtilities.FToC(28));
		}

		[Fact]
		public void TrayFontIsKept()
		{
			WeatherRegistry.TrayFont = new System.Drawing.Font("Courier New", 9, System.Drawing.FontStyle.Italic);
			Assert.Equal(9, WeatherRegistry.TrayFont.Size);
			Assert.Equal(System.Drawing.FontStyle.Italic, WeatherRegistry.TrayFont.Style);
		}

		[Fact]
		public void MuteByRangeFollowsTheHoursAcrossMidnight()
		{
			int hour = DateTime.Now.Hour;
			WeatherRegistry.MuteBetweenHours = true;
			// A range from two hours before now to two hours after, wrapping past midnight
			// where the hours do.
			WeatherRegistry.MuteBeginHour = (hour + 22) % 24;
			WeatherRegistry.MuteEndHour = (hour + 2) % 24;
			Assert.True(WeatherRegistry.MuteByRange);
			// The opposite range, which leaves out the current hour.
			WeatherRegistry.MuteBeginHour = (hour + 2) % 24;
			WeatherRegistry.MuteEndHour = (hour + 22) % 24;
			Assert.False(WeatherRegistry.MuteByRange);
			// Muted from now until midnight: the end hour 0 is the start of the next day.
			WeatherRegistry.MuteBeginHour = hour;
			WeatherRegistry.MuteEndHour = 0;
			Assert.Equal(hour != 0, WeatherRegistry.MuteByRange);
			WeatherRegistry.MuteBetweenHours = false;
			WeatherRegistry.MuteBeginHour = (hour + 22) % 24;
			WeatherRegistry.MuteEndHour = (hour + 2) % 24;
			Assert.False(WeatherRegistry.MuteByRange);
		}

		[Fact]
		public void ReadyToUpdateOnceAnInterval()
		{
			WeatherRegistry.LocationNames = new[] { "A" };
			WeatherRegistry.LocationIds = new[] { "1" };
			WeatherRegistry.AutoUpdate = true;
			WeatherRegistry.AutoUpdateInterval = 0;
			// An interval of 0 days has always passed.
			Assert.True(WeatherRegistry.ReadyToUpdate);
			WeatherRegistry.AutoUpdateInterval = 1;
			Assert.False(WeatherRegistry.ReadyToUpdate);
			WeatherRegistry.AutoUpdate = false;
			WeatherRegistry.AutoUpdateInterval = 0;
			Assert.False(WeatherRegistry.ReadyToUpdate);
		}

		[Fact]
		public void DeleteDataGivesDefaultsAndWritesNothingAfter()
		{
			// Deleting is final for the process, so it runs in an application domain of its own.
			AppDomain domain = AppDomain.CreateDomain("delete", null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				domain.DoCallBack(DeleteAndCheck);
			}
			finally
			{
				AppDomain.Unload(domain);
			}
			Assert.Empty(WeatherRegistry.LocationIds);
			Assert.True(WeatherRegistry.ShowNwsAlerts);
		}

		private static void DeleteAndCheck()
		{
			WeatherRegistry.LocationNames = new[] { "A" };
			WeatherRegistry.LocationIds = new[] { "1" };
			WeatherRegistry.ShowNwsAlerts = false;
			WeatherRegistry.DeleteData();
			Assert.Empty(WeatherRegistry.LocationIds);
			Assert.True(WeatherRegistry.ShowNwsAlerts);
			WeatherRegistry.ShowNwsAlerts = false;
			WeatherRegistry.LocationIds = new[] { "2" };
			Assert.True(WeatherRegistry.ShowNwsAlerts);
			Assert.Equal("", WeatherRegistry.CurrentId);
		}
	}
}
