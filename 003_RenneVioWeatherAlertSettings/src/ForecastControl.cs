/*
 * Keeps a forecast length and a scroll direction in a slider and two radio buttons. DaysToShow
 * writes to the slider and refreshes the label; the slider's Scroll handler calls the same setter.
 */
using System;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Settings.Properties;

namespace RenneVio.WeatherAlert.Settings
{
    public partial class ForecastControl : UserControl
    {
        public ForecastControl()
        {
            InitializeComponent();
            // Calling the setter, not just keeping the designer's slider value, also formats the
            // label text.
            DaysToShow = 7;
        }

        private void ForecastDaysSlider_Scroll(object sender, EventArgs e)
        {
            DaysToShow = ForecastDaysSlider.Value;
        }

        // Number of days shown in the forecast.
        public int DaysToShow
        {
            get { return ForecastDaysSlider.Value; }
            set
            {
                if (value < ForecastDaysSlider.Minimum || value > ForecastDaysSlider.Maximum)
                {
                    // Values outside the slider's range are ignored, so the previous value stays.
                    return;
                }
                ForecastDaysSlider.Value = value;
                ForecastDaysLabel.Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.DaysInForecastText, ForecastDaysSlider.Value);
                // The scroll choice is enabled only above one day; at 1 it is disabled.
                ScrollGroup.Enabled = (ForecastDaysSlider.Value > 1);
            }
        }

        public bool ScrollNormal
        {
            get { return NormalScrolling.Checked; }
            set
            {
                NormalScrolling.Checked = value;
                // Both buttons are set so exactly one is checked for either value.
                ReverseScrolling.Checked = !value;
            }
        }
    }
}
