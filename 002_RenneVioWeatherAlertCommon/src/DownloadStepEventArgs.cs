using System;

namespace RenneVio.WeatherAlert.Common
{
	/// <summary>
	/// Event that updates during download of a file dependant on a step-by-step downloader
	/// </summary>
	public class DownloadStepEventArgs : EventArgs
	{
		private float percent;

		/// <summary>
		/// Create a new DownloadStepEventArgs
		/// </summary>
		/// <param name="percentComplete">The percent complete</param>
		public DownloadStepEventArgs(float percentComplete)
		{
			// Zero or negative input leaves the percent at 0.
			if (percentComplete > 0)
				percent = percentComplete;
		}

		/// <summary>
		/// The percent complete
		/// </summary>
		public float PercentCompleted
		{
			get { return percent; }
		}
	}
}
