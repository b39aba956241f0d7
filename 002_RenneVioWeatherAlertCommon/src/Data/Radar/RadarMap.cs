using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using RenneVio.Utilities.General.LazyProperties;

namespace RenneVio.WeatherAlert.Data.Radar
{
	/// <summary>
	/// A radar map of a location: a still image, and for an animated map a set of frames
	/// </summary>
	public class RadarMap
	{
		private const string StillUrl = "http://xoap.weather.com/maps/local/{0}/{1}.png";
		private const string FrameUrl = "http://xoap.weather.com/maps/local/{0}/{1}/{2}.png";
		private readonly string locationId;
		private readonly string name;
		private readonly int frameCount;
		private readonly LazyProperty<Image> staticImage;
		// The frames' image data as downloaded; every request decodes its own bitmaps from it.
		private volatile byte[][] frames;

		internal RadarMap(string locationId, string name, int frameCount)
		{
			this.locationId = locationId;
			this.name = name;
			this.frameCount = frameCount;
			staticImage = new LazyProperty<Image>(delegate(Action<int> progress)
			{
				return SingleRadar.Decode(SingleRadar.Download(url(StillUrl, ""), progress), Size.Empty);
			});
		}

		/// <summary>
		/// Whether the map has frames to animate
		/// </summary>
		public bool CanAnimate
		{
			get { return frameCount > 0; }
		}

		/// <summary>
		/// The still map; the same property on every call
		/// </summary>
		public ILazyProperty<Image> StaticImage
		{
			get { return staticImage; }
		}

		/// <summary>
		/// Downloads the frames (once) on a worker thread and reports them, made at the size,
		/// through SingleRadar
		/// </summary>
		public void GetAnimatedRadarImages(Size size)
		{
			ThreadPool.QueueUserWorkItem(delegate
			{
				Bitmap[] images = null;
				try
				{
					byte[][] data = frames;
					if (data == null)
						data = downloadFrames();
					else
						SingleRadar.OnImageDownloadStepComplete(this, 100);
					if (data.Length > 0)
					{
						images = new Bitmap[data.Length];
						for (int index = 0; index < data.Length; index++)
							images[index] = SingleRadar.Decode(data[index], size);
					}
				}
				catch (WebException) { images = null; }
				catch (IOException) { images = null; }
				catch (ArgumentException) { images = null; }
				catch (ExternalException) { images = null; }
				SingleRadar.OnRadarDownloadComplete(this, images);
			});
		}

		/// <summary>
		/// Drops the loaded still map and frames, so the next request downloads them again
		/// </summary>
		public void Reinitialize()
		{
			staticImage.Reset();
			frames = null;
		}

		public override string ToString()
		{
			return name;
		}

		// The same map of a newer list equals this one, so a list keeps its selection.
		public override bool Equals(object obj)
		{
			RadarMap other = obj as RadarMap;
			return other != null && other.locationId == locationId && other.name == name;
		}

		public override int GetHashCode()
		{
			return (locationId + "/" + name).GetHashCode();
		}

		private byte[][] downloadFrames()
		{
			byte[][] data = new byte[frameCount][];
			for (int index = 0; index < frameCount; index++)
			{
				int done = index;
				data[index] = SingleRadar.Download(url(FrameUrl, index.ToString()), delegate(int percent)
				{
					SingleRadar.OnImageDownloadStepComplete(this, (done * 100 + percent) / frameCount);
				});
			}
			frames = data;
			return data;
		}

		private Uri url(string format, string frame)
		{
			return new Uri(string.Format(format, Uri.EscapeDataString(locationId), Uri.EscapeDataString(name), frame));
		}
	}
}
