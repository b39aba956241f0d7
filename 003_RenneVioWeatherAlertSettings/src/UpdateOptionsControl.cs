//*****************************************************
// Weather Alert! 2.x
//
// UpdateOptionsControl.cs
//
// This class is highly modified from the Weather Alert! original code.  There was actually
// any new code for Weather Alert, it just contained more functionality then was really required.
//
// 
// This control is used to allow selection of all of the general options (or AppSettings) for Weather Alert!
// It is currently not being used.
//      
//*****************************************************
using System.Windows.Forms;

namespace RenneVio.WeatherAlert.Settings
{
	/// <summary>
	/// Summary description for UpdateOptionsControl.
	/// </summary>
	internal class UpdateOptionsControl
	{
        /// <summary>
        /// This class holds no state and has an empty constructor. Instances can be created, but
        /// they configure no update options and expose no members beyond the constructor.
        /// </summary>
        public UpdateOptionsControl()
        {
        }
	}
}
