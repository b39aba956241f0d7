/*
 * Tests listing and loading radar maps against the StandIn's server, which xUnit gives each test
 * fresh through the field and Dispose. loadStill and loadFrames subscribe to a map's events, start
 * a load, block on a ManualResetEvent for up to Wait and then unsubscribe. The frame events are
 * static on SingleRadar, so their handlers keep only events whose sender is the map under test.
 * Some tests rewrite radar.txt in the copied data folder to change what the server reports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using RenneVio.Utilities.General.LazyProperties;
using RenneVio.WeatherAlert.Data;
using RenneVio.WeatherAlert.Data.Radar;
using Xunit;

namespace WeatherAlert.Tests
{
	public class RadarTests : IDisposable
	{
		private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);
		/// <summary>
		/// xUnit makes a new instance for each test and disposes it afterwards, so each test gets
		/// its own server and data copy.
		/// </summary>
		private readonly StandIn standIn = new StandIn();

		public void Dispose()
		{
			standIn.Dispose();
		}

		[Fact]
		public void LocationMapsAreListedInOrder()
		{
			RadarDataSet maps = new WeatherData("USOK0555", true).RadarData;
			Assert.True(maps.ValidMaps);
			RadarMap[] list = maps.GetRadarList();
			// Names come from ToString, in the order the service lists them; the third map cannot
			// be animated.
			Assert.Equal(new[] { "Local Radar", "Regional Satellite", "Severe Weather Alerts" }, list.Select(m => m.ToString()));
			Assert.Equal(new[] { true, true, false }, list.Select(m => m.CanAnimate));
			// The indexer returns the same objects as the list, and null rather than an exception
			// past the end.
			Assert.Same(list[2], maps[2]);
			Assert.Null(maps[3]);
			// A location the service has no maps for: MainForm shows "No maps to display."
			Assert.False(new WeatherData("USME0328", true).RadarData.ValidMaps);
		}

		[Fact]
		public void StillMapLoadsWithProgress()
		{
			RadarMap map = new WeatherData("USCA0982", true).RadarData[1];
			// StaticImage returns one property object, so handlers attached to it see the load
			// that LoadValue starts.
			Assert.Same(map.StaticImage, map.StaticImage);
			List<int> progress = new List<int>();
			RunWorkerCompletedEventArgs<Image> loaded = loadStill(map, progress);
			Assert.Null(loaded.Error);
			Assert.True(loaded.Result.Width > 0);
			// The loaded image is kept as the property's value.
			Assert.Same(loaded.Result, map.StaticImage.GetValue());
			Assert.Equal(100, progress.Last());
		}

		[Fact]
		public void FramesArriveAtTheAskedSize()
		{
			RadarMap map = new WeatherData("USOK0555", true).RadarData[0];
			List<int> progress = new List<int>();
			Bitmap[] frames = loadFrames(map, new Size(300, 200), progress);
			Assert.Equal(6, frames.Length);
			Assert.All(frames, frame => Assert.Equal(new Size(300, 200), frame.Size));
			// Progress never goes down and ends at 100.
			Assert.Equal(progress.OrderBy(p => p), progress);
			Assert.Equal(100, progress.Last());
			Assert.NotEqual(pixels(frames[0]), pixels(frames[5]));
			// Another view asks at its size: new bitmaps from the frames already downloaded
			Bitmap[] large = loadFrames(map, new Size(720, 486), new List<int>());
			Assert.All(large, frame => Assert.Equal(new Size(720, 486), frame.Size));
			Assert.DoesNotContain(large[0], frames);
		}

		[Fact]
		public void MapTheServiceLacksTakesTheErrorPathOnceReinitialized()
		{
			RadarMap map = new WeatherData("USOR0275", true).RadarData[1];
			Assert.NotNull(loadStill(map, new List<int>()).Result);
			Assert.NotNull(loadFrames(map, new Size(200, 150), new List<int>()));
			// Removes the map's line, so the server no longer has it.
			File.WriteAllLines(Path.Combine(standIn.DataFolder, "radar.txt"),
				File.ReadAllLines(Path.Combine(standIn.DataFolder, "radar.txt")).Where(line => !line.Contains("Regional Radar")));

			// What was loaded stays until a retry reinitializes the map
			Assert.NotNull(loadStill(map, new List<int>()).Result);
			Assert.NotNull(loadFrames(map, new Size(200, 150), new List<int>()));
			// Drops what was loaded, so the next load goes to the server and fails with a
			// WebException.
			map.Reinitialize();
			RunWorkerCompletedEventArgs<Image> still = loadStill(map, new List<int>());
			Assert.IsType<WebException>(still.Error);
			Assert.Null(map.StaticImage.GetValue());
			Assert.Null(loadFrames(map, new Size(200, 150), new List<int>()));
		}

		[Fact]
		public void UpdateListsTheMapsAnew()
		{
			WeatherData data = new WeatherData("USOR0275", true);
			RadarMap before = data.RadarData[0];
			// Adds a third map for the location before the update.
			File.AppendAllText(Path.Combine(standIn.DataFolder, "radar.txt"), "USOR0275 | Coastal Radar | no | 0" + Environment.NewLine);
			using (ManualResetEvent updated = new ManualResetEvent(false))
			{
				data.RadarData.DataUpdated += delegate { updated.Set(); };
				data.UpdateCache(true);
				Assert.True(updated.WaitOne(Wait));
			}
			RadarMap[] list = data.RadarData.GetRadarList();
			Assert.Equal("Coastal Radar", list[2].ToString());
			// A new map object, nothing loaded, that a list still selects as the old one
			Assert.NotSame(before, list[0]);
			Assert.Equal(before, list[0]);
		}

		private static RunWorkerCompletedEventArgs<Image> loadStill(RadarMap map, List<int> progress)
		{
			RunWorkerCompletedEventArgs<Image> result = null;
			object from = null;
			using (ManualResetEvent done = new ManualResetEvent(false))
			{
				EventHandler<RunWorkerCompletedEventArgs<Image>> available = (sender, e) => { from = sender; result = e; done.Set(); };
				// Progress may be reported from another thread, so the list is locked.
				System.ComponentModel.ProgressChangedEventHandler changed = (sender, e) => { lock (progress) progress.Add(e.ProgressPercentage); };
				map.StaticImage.ValueAvailable += available;
				map.StaticImage.ProgressChanged += changed;
				map.StaticImage.LoadValue();
				Assert.True(done.WaitOne(Wait));
				map.StaticImage.ValueAvailable -= available;
				map.StaticImage.ProgressChanged -= changed;
			}
			// The UI keeps a result only when its sender is the selected map's property
			Assert.Same(map.StaticImage, from);
			return result;
		}

		private static Bitmap[] loadFrames(RadarMap map, Size size, List<int> progress)
		{
			Bitmap[] result = null;
			using (ManualResetEvent done = new ManualResetEvent(false))
			{
				// These events are static and fire for every map, so only the map under test
				// counts.
				EventHandler<ImageDownloadCompleteEventArgs> complete = (sender, e) => { if (sender == map) { result = e.GetImages(); done.Set(); } };
				System.ComponentModel.ProgressChangedEventHandler step = (sender, e) => { if (sender == map) lock (progress) progress.Add(e.ProgressPercentage); };
				SingleRadar.RadarDownloadComplete += complete;
				SingleRadar.ImageDownloadStepComplete += step;
				map.GetAnimatedRadarImages(size);
				Assert.True(done.WaitOne(Wait));
				SingleRadar.RadarDownloadComplete -= complete;
				// Unsubscribing keeps handlers of finished tests from running on later downloads.
				SingleRadar.ImageDownloadStepComplete -= step;
			}
			return result;
		}

		/// <summary>
		/// Bitmaps are compared by their BMP encoding, pixel for pixel.
		/// </summary>
		private static byte[] pixels(Bitmap bitmap)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				bitmap.Save(stream, ImageFormat.Bmp);
				return stream.ToArray();
			}
		}
	}
}
