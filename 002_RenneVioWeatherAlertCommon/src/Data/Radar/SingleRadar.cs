using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net;

namespace RenneVio.WeatherAlert.Data.Radar
{
	/// <summary>
	/// Reports the frame downloads of every radar map; both events are raised on worker threads
	/// </summary>
	public static class SingleRadar
	{
		/// <summary>
		/// Percent (0-100) of a map's frame set downloaded; the sender is the map
		/// </summary>
		public static event ProgressChangedEventHandler ImageDownloadStepComplete;

		/// <summary>
		/// A map's frames are ready, or could not be had; the sender is the map
		/// </summary>
		public static event EventHandler<ImageDownloadCompleteEventArgs> RadarDownloadComplete;

		internal static void OnImageDownloadStepComplete(object sender, int percent)
		{
			ProgressChangedEventHandler handler = ImageDownloadStepComplete;
			if (handler != null)
				handler(sender, new ProgressChangedEventArgs(percent, null));
		}

		internal static void OnRadarDownloadComplete(object sender, Bitmap[] images)
		{
			EventHandler<ImageDownloadCompleteEventArgs> handler = RadarDownloadComplete;
			if (handler != null)
				handler(sender, new ImageDownloadCompleteEventArgs(images));
		}

		/// <summary>
		/// The reply to a GET, reporting the percent read while the length is known
		/// </summary>
		internal static byte[] Download(Uri url, Action<int> progress)
		{
			// WebRequest.DefaultWebProxy (http_proxy under Mono) carries the request.
			WebRequest request = WebRequest.Create(url);
			request.Timeout = 30000;
			using (WebResponse response = request.GetResponse())
			using (Stream stream = response.GetResponseStream())
			using (MemoryStream buffer = new MemoryStream())
			{
				byte[] block = new byte[8192];
				int read;
				while ((read = stream.Read(block, 0, block.Length)) > 0)
				{
					buffer.Write(block, 0, read);
					if (progress != null && response.ContentLength > 0)
						progress((int)Math.Min(100, buffer.Length * 100 / response.ContentLength));
				}
				if (progress != null && response.ContentLength <= 0)
					progress(100);
				return buffer.ToArray();
			}
		}

		/// <summary>
		/// A new bitmap of the image data, stretched to the size unless it is empty
		/// </summary>
		internal static Bitmap Decode(byte[] data, Size size)
		{
			using (MemoryStream stream = new MemoryStream(data))
			using (Image image = Image.FromStream(stream))
			{
				if (size.IsEmpty)
					return new Bitmap(image);
				Bitmap result = new Bitmap(size.Width, size.Height);
				using (Graphics g = Graphics.FromImage(result))
				{
					g.InterpolationMode = InterpolationMode.HighQualityBicubic;
					g.DrawImage(image, new Rectangle(Point.Empty, size));
				}
				return result;
			}
		}
	}
}
