using System;
using System.Drawing;

namespace RenneVio.WeatherAlert.Data.Radar
{
	/// <summary>
	/// The frames of a radar map, made for one request
	/// </summary>
	public class ImageDownloadCompleteEventArgs : EventArgs
	{
		private readonly Bitmap[] images;

		internal ImageDownloadCompleteEventArgs(Bitmap[] images)
		{
			this.images = images;
		}

		/// <summary>
		/// New frames at the requested size, oldest first; null when the frames could not be had
		/// </summary>
		public Bitmap[] GetImages()
		{
			return images;
		}
	}
}
