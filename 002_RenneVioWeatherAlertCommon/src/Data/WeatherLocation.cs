namespace RenneVio.WeatherAlert.Data
{
	/// <summary>
	/// A place the weather service knows, by name and id; or a message in its place
	/// </summary>
	public class WeatherLocation
	{
		private readonly string name;
		private readonly string id;

		public WeatherLocation(string name, string id)
		{
			this.name = name;
			this.id = id;
		}

		/// <summary>
		/// A placeholder showing a message, with no id
		/// </summary>
		public WeatherLocation(string message)
			: this(message, string.Empty)
		{
		}

		public string Name
		{
			get { return name; }
		}

		public string Id
		{
			get { return id; }
		}

		public override string ToString()
		{
			return name;
		}

		/// <summary>
		/// The locations of parallel lists of names and ids; a missing name shows the id
		/// </summary>
		/// <param name="standardUnits">The units in use, which do not change a location</param>
		public static WeatherLocation[] CreateLocations(string[] names, string[] ids, bool standardUnits)
		{
			WeatherLocation[] locations = new WeatherLocation[ids.Length];
			for (int i = 0; i < ids.Length; i++)
			{
				string name = i < names.Length ? names[i] : null;
				locations[i] = new WeatherLocation(string.IsNullOrEmpty(name) ? ids[i] : name, ids[i]);
			}
			return locations;
		}
	}
}
