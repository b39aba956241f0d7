// Stand-in for the weather service's radar maps (see StandInServer): each location's map list
// from data/radar.txt, and plain placeholder pictures of the still map and of each frame.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace WebServicesStandIn
{
	internal static class RadarMaps
	{
		private const int Width = 720, Height = 486, FrameMinutes = 10;

		/// <summary>
		/// The path after /maps/local/: "id" lists the maps, "id/map.png" is the still map and
		/// "id/map/n.png" frame n (0 = oldest); a map or frame not in the data is not found
		/// </summary>
		public static Reply Serve(string dataFolder, string path)
		{
			string[] parts = path.Split('/');
			for (int i = 0; i < parts.Length; i++)
				parts[i] = Uri.UnescapeDataString(parts[i]);
			List<string[]> maps = load(dataFolder, parts[0]);
			if (parts.Length == 1)
			{
				XElement list = new XElement("maps", new XAttribute("id", parts[0]));
				foreach (string[] map in maps)
					list.Add(new XElement("map", new XAttribute("frames", frames(map)), map[1]));
				return new Reply(200, Encoding.UTF8.GetBytes(list.ToString()), "text/xml; charset=utf-8");
			}
			bool still = parts.Length == 2 && parts[1].EndsWith(".png");
			string name = still ? parts[1].Substring(0, parts[1].Length - 4) : parts[1];
			string[] found = maps.Find(delegate(string[] map) { return map[1] == name; });
			int frame;
			if (found == null)
				return new Reply(404, "Not Found");
			if (still)
				return draw(parts[0], name, DateTime.Now, "Current map");
			if (parts.Length != 3 || !parts[2].EndsWith(".png")
				|| !int.TryParse(parts[2].Substring(0, parts[2].Length - 4), NumberStyles.None, CultureInfo.InvariantCulture, out frame)
				|| frame >= frames(found))
				return new Reply(404, "Not Found");
			// Frames are FrameMinutes apart, the newest at the last whole step before now.
			long now = DateTime.Now.Ticks;
			DateTime newest = new DateTime(now - now % TimeSpan.FromMinutes(FrameMinutes).Ticks);
			return draw(parts[0], name, newest.AddMinutes((frame + 1 - frames(found)) * FrameMinutes),
				"Frame " + (frame + 1) + " of " + frames(found));
		}

		/// <summary>
		/// The location's lines of data/radar.txt: id, name, animates, frames
		/// </summary>
		private static List<string[]> load(string dataFolder, string id)
		{
			List<string[]> maps = new List<string[]>();
			foreach (string line in File.ReadAllLines(Path.Combine(dataFolder, "radar.txt")))
			{
				string[] fields = line.Split('|');
				for (int i = 0; i < fields.Length; i++)
					fields[i] = fields[i].Trim();
				if (!line.TrimStart().StartsWith("#") && fields.Length == 4 && string.Equals(fields[0], id, StringComparison.OrdinalIgnoreCase))
					maps.Add(fields);
			}
			return maps;
		}

		private static int frames(string[] map)
		{
			return string.Equals(map[2], "yes", StringComparison.OrdinalIgnoreCase) ? int.Parse(map[3], CultureInfo.InvariantCulture) : 0;
		}

		/// <summary>
		/// A PNG with the map's name, the location, the time and what it shows; a dot crosses
		/// the picture with the time, so frames differ
		/// </summary>
		private static Reply draw(string id, string name, DateTime time, string what)
		{
			using (Bitmap picture = new Bitmap(Width, Height))
			using (Graphics g = Graphics.FromImage(picture))
			using (Font big = new Font(FontFamily.GenericSansSerif, 28, FontStyle.Bold))
			using (Font small = new Font(FontFamily.GenericSansSerif, 16))
			using (MemoryStream png = new MemoryStream())
			{
				g.Clear(Color.FromArgb(220, 230, 240));
				int step = (int)(time.TimeOfDay.TotalMinutes / FrameMinutes);
				g.FillEllipse(Brushes.ForestGreen, 40 + step * 37 % (Width - 120), Height - 140, 60, 60);
				g.DrawString(name, big, Brushes.Black, 30, 30);
				g.DrawString(id, small, Brushes.DimGray, 30, 90);
				g.DrawString(what + "  " + time.ToString("h:mm tt", CultureInfo.InvariantCulture), small, Brushes.Black, 30, 130);
				picture.Save(png, ImageFormat.Png);
				return new Reply(200, png.ToArray(), "image/png");
			}
		}
	}
}
