/*
 * A Windows Forms user control lets the user keep a list of weather locations and choose imperial
 * or metric units. The Add button opens a LocationLookup dialog and appends the chosen location,
 * Remove deletes the selected entry, and Help shows a localized message. The owner reads and
 * replaces the list through GetLocations and SetLocations, and listens on UnitsChanged, which both
 * radio buttons raise with the current imperial flag. Layout and control text come from the
 * designer resources, while help text comes from a separate resource set loaded in the
 * constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;
using System.Globalization;
using System.Reflection;
using RenneVio.WeatherAlert.Data;

namespace RenneVio.WeatherAlert.Settings
{
	public class LocationsControl : System.Windows.Forms.UserControl
	{
		#region Components
		private System.Windows.Forms.GroupBox TitleGroup;
		private System.Windows.Forms.Panel LocationPanel;
		private System.Windows.Forms.ListBox LocationList;
		private System.Windows.Forms.GroupBox UnitsGroup;
		private System.Windows.Forms.Button HelpButton;
		private System.Windows.Forms.Button RemoveLocationButton;
		private System.Windows.Forms.Button AddLocationButton;
		private System.Windows.Forms.RadioButton ImperialUnitsButton;
		private System.Windows.Forms.RadioButton MetricUnitsButton;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip TheToolTip;
		#endregion
		#region Private Data
		private ResourceManager		localizedStrings;
		#endregion

		#region Constructor
		public LocationsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// This must be set before LocationsHelp_Click runs, which reads HelpMsg and HelpTitle
			// from it.
			localizedStrings = new ResourceManager("RenneVio.WeatherAlert.Settings.LocationsControlStrings", Assembly.GetExecutingAssembly());

			// The setter checks one radio button and clears the other, so the control starts in
			// metric with exactly one button checked.
			ImperialUnits = false;
		}
		#endregion

		#region Destructor
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocationsControl));
			this.TitleGroup = new System.Windows.Forms.GroupBox();
			this.LocationPanel = new System.Windows.Forms.Panel();
			this.HelpButton = new System.Windows.Forms.Button();
			this.RemoveLocationButton = new System.Windows.Forms.Button();
			this.AddLocationButton = new System.Windows.Forms.Button();
			this.LocationList = new System.Windows.Forms.ListBox();
			this.UnitsGroup = new System.Windows.Forms.GroupBox();
			this.ImperialUnitsButton = new System.Windows.Forms.RadioButton();
			this.MetricUnitsButton = new System.Windows.Forms.RadioButton();
			this.TheToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.TitleGroup.SuspendLayout();
			this.LocationPanel.SuspendLayout();
			this.UnitsGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// TitleGroup
			// 
			this.TitleGroup.AccessibleDescription = ((string)(resources.GetObject("TitleGroup.AccessibleDescription")));
			this.TitleGroup.AccessibleName = ((string)(resources.GetObject("TitleGroup.AccessibleName")));
			this.TitleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TitleGroup.Anchor")));
			this.TitleGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TitleGroup.BackgroundImage")));
			this.TitleGroup.Controls.Add(this.LocationPanel);
			this.TitleGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TitleGroup.Dock")));
			this.TitleGroup.Enabled = ((bool)(resources.GetObject("TitleGroup.Enabled")));
			this.TitleGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.TitleGroup.Font = ((System.Drawing.Font)(resources.GetObject("TitleGroup.Font")));
			this.TitleGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TitleGroup.ImeMode")));
			this.TitleGroup.Location = ((System.Drawing.Point)(resources.GetObject("TitleGroup.Location")));
			this.TitleGroup.Name = "TitleGroup";
			this.TitleGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TitleGroup.RightToLeft")));
			this.TitleGroup.Size = ((System.Drawing.Size)(resources.GetObject("TitleGroup.Size")));
			this.TitleGroup.TabIndex = ((int)(resources.GetObject("TitleGroup.TabIndex")));
			this.TitleGroup.TabStop = false;
			this.TitleGroup.Text = resources.GetString("TitleGroup.Text");
			this.TheToolTip.SetToolTip(this.TitleGroup, resources.GetString("TitleGroup.ToolTip"));
			this.TitleGroup.Visible = ((bool)(resources.GetObject("TitleGroup.Visible")));
			// 
			// LocationPanel
			// 
			this.LocationPanel.AccessibleDescription = ((string)(resources.GetObject("LocationPanel.AccessibleDescription")));
			this.LocationPanel.AccessibleName = ((string)(resources.GetObject("LocationPanel.AccessibleName")));
			this.LocationPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LocationPanel.Anchor")));
			this.LocationPanel.AutoScroll = ((bool)(resources.GetObject("LocationPanel.AutoScroll")));
			this.LocationPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("LocationPanel.AutoScrollMargin")));
			this.LocationPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("LocationPanel.AutoScrollMinSize")));
			this.LocationPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LocationPanel.BackgroundImage")));
			this.LocationPanel.Controls.Add(this.HelpButton);
			this.LocationPanel.Controls.Add(this.RemoveLocationButton);
			this.LocationPanel.Controls.Add(this.AddLocationButton);
			this.LocationPanel.Controls.Add(this.LocationList);
			this.LocationPanel.Controls.Add(this.UnitsGroup);
			this.LocationPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LocationPanel.Dock")));
			this.LocationPanel.Enabled = ((bool)(resources.GetObject("LocationPanel.Enabled")));
			this.LocationPanel.Font = ((System.Drawing.Font)(resources.GetObject("LocationPanel.Font")));
			this.LocationPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LocationPanel.ImeMode")));
			this.LocationPanel.Location = ((System.Drawing.Point)(resources.GetObject("LocationPanel.Location")));
			this.LocationPanel.Name = "LocationPanel";
			this.LocationPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LocationPanel.RightToLeft")));
			this.LocationPanel.Size = ((System.Drawing.Size)(resources.GetObject("LocationPanel.Size")));
			this.LocationPanel.TabIndex = ((int)(resources.GetObject("LocationPanel.TabIndex")));
			this.LocationPanel.Text = resources.GetString("LocationPanel.Text");
			this.TheToolTip.SetToolTip(this.LocationPanel, resources.GetString("LocationPanel.ToolTip"));
			this.LocationPanel.Visible = ((bool)(resources.GetObject("LocationPanel.Visible")));
			// 
			// HelpButton
			// 
			this.HelpButton.AccessibleDescription = ((string)(resources.GetObject("HelpButton.AccessibleDescription")));
			this.HelpButton.AccessibleName = ((string)(resources.GetObject("HelpButton.AccessibleName")));
			this.HelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HelpButton.Anchor")));
			this.HelpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HelpButton.BackgroundImage")));
			this.HelpButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HelpButton.Dock")));
			this.HelpButton.Enabled = ((bool)(resources.GetObject("HelpButton.Enabled")));
			this.HelpButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("HelpButton.FlatStyle")));
			this.HelpButton.Font = ((System.Drawing.Font)(resources.GetObject("HelpButton.Font")));
			this.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("HelpButton.Image")));
			this.HelpButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HelpButton.ImageAlign")));
			this.HelpButton.ImageIndex = ((int)(resources.GetObject("HelpButton.ImageIndex")));
			this.HelpButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HelpButton.ImeMode")));
			this.HelpButton.Location = ((System.Drawing.Point)(resources.GetObject("HelpButton.Location")));
			this.HelpButton.Name = "HelpButton";
			this.HelpButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HelpButton.RightToLeft")));
			this.HelpButton.Size = ((System.Drawing.Size)(resources.GetObject("HelpButton.Size")));
			this.HelpButton.TabIndex = ((int)(resources.GetObject("HelpButton.TabIndex")));
			this.HelpButton.Text = resources.GetString("HelpButton.Text");
			this.HelpButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HelpButton.TextAlign")));
			this.TheToolTip.SetToolTip(this.HelpButton, resources.GetString("HelpButton.ToolTip"));
			this.HelpButton.Visible = ((bool)(resources.GetObject("HelpButton.Visible")));
			this.HelpButton.Click += new System.EventHandler(this.LocationsHelp_Click);
			// 
			// RemoveLocationButton
			// 
			this.RemoveLocationButton.AccessibleDescription = ((string)(resources.GetObject("RemoveLocationButton.AccessibleDescription")));
			this.RemoveLocationButton.AccessibleName = ((string)(resources.GetObject("RemoveLocationButton.AccessibleName")));
			this.RemoveLocationButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RemoveLocationButton.Anchor")));
			this.RemoveLocationButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RemoveLocationButton.BackgroundImage")));
			this.RemoveLocationButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RemoveLocationButton.Dock")));
			this.RemoveLocationButton.Enabled = ((bool)(resources.GetObject("RemoveLocationButton.Enabled")));
			this.RemoveLocationButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("RemoveLocationButton.FlatStyle")));
			this.RemoveLocationButton.Font = ((System.Drawing.Font)(resources.GetObject("RemoveLocationButton.Font")));
			this.RemoveLocationButton.Image = ((System.Drawing.Image)(resources.GetObject("RemoveLocationButton.Image")));
			this.RemoveLocationButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RemoveLocationButton.ImageAlign")));
			this.RemoveLocationButton.ImageIndex = ((int)(resources.GetObject("RemoveLocationButton.ImageIndex")));
			this.RemoveLocationButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RemoveLocationButton.ImeMode")));
			this.RemoveLocationButton.Location = ((System.Drawing.Point)(resources.GetObject("RemoveLocationButton.Location")));
			this.RemoveLocationButton.Name = "RemoveLocationButton";
			this.RemoveLocationButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RemoveLocationButton.RightToLeft")));
			this.RemoveLocationButton.Size = ((System.Drawing.Size)(resources.GetObject("RemoveLocationButton.Size")));
			this.RemoveLocationButton.TabIndex = ((int)(resources.GetObject("RemoveLocationButton.TabIndex")));
			this.RemoveLocationButton.Text = resources.GetString("RemoveLocationButton.Text");
			this.RemoveLocationButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("RemoveLocationButton.TextAlign")));
			this.TheToolTip.SetToolTip(this.RemoveLocationButton, resources.GetString("RemoveLocationButton.ToolTip"));
			this.RemoveLocationButton.Visible = ((bool)(resources.GetObject("RemoveLocationButton.Visible")));
			this.RemoveLocationButton.Click += new System.EventHandler(this.RemoveLocation_Click);
			// 
			// AddLocationButton
			// 
			this.AddLocationButton.AccessibleDescription = ((string)(resources.GetObject("AddLocationButton.AccessibleDescription")));
			this.AddLocationButton.AccessibleName = ((string)(resources.GetObject("AddLocationButton.AccessibleName")));
			this.AddLocationButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AddLocationButton.Anchor")));
			this.AddLocationButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AddLocationButton.BackgroundImage")));
			this.AddLocationButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AddLocationButton.Dock")));
			this.AddLocationButton.Enabled = ((bool)(resources.GetObject("AddLocationButton.Enabled")));
			this.AddLocationButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AddLocationButton.FlatStyle")));
			this.AddLocationButton.Font = ((System.Drawing.Font)(resources.GetObject("AddLocationButton.Font")));
			this.AddLocationButton.Image = ((System.Drawing.Image)(resources.GetObject("AddLocationButton.Image")));
			this.AddLocationButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddLocationButton.ImageAlign")));
			this.AddLocationButton.ImageIndex = ((int)(resources.GetObject("AddLocationButton.ImageIndex")));
			this.AddLocationButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AddLocationButton.ImeMode")));
			this.AddLocationButton.Location = ((System.Drawing.Point)(resources.GetObject("AddLocationButton.Location")));
			this.AddLocationButton.Name = "AddLocationButton";
			this.AddLocationButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AddLocationButton.RightToLeft")));
			this.AddLocationButton.Size = ((System.Drawing.Size)(resources.GetObject("AddLocationButton.Size")));
			this.AddLocationButton.TabIndex = ((int)(resources.GetObject("AddLocationButton.TabIndex")));
			this.AddLocationButton.Text = resources.GetString("AddLocationButton.Text");
			this.AddLocationButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AddLocationButton.TextAlign")));
			this.TheToolTip.SetToolTip(this.AddLocationButton, resources.GetString("AddLocationButton.ToolTip"));
			this.AddLocationButton.Visible = ((bool)(resources.GetObject("AddLocationButton.Visible")));
			this.AddLocationButton.Click += new System.EventHandler(this.AddLocation_Click);
			// 
			// LocationList
			// 
			this.LocationList.AccessibleDescription = ((string)(resources.GetObject("LocationList.AccessibleDescription")));
			this.LocationList.AccessibleName = ((string)(resources.GetObject("LocationList.AccessibleName")));
			this.LocationList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LocationList.Anchor")));
			this.LocationList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LocationList.BackgroundImage")));
			this.LocationList.ColumnWidth = ((int)(resources.GetObject("LocationList.ColumnWidth")));
			this.LocationList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LocationList.Dock")));
			this.LocationList.Enabled = ((bool)(resources.GetObject("LocationList.Enabled")));
			this.LocationList.Font = ((System.Drawing.Font)(resources.GetObject("LocationList.Font")));
			this.LocationList.HorizontalExtent = ((int)(resources.GetObject("LocationList.HorizontalExtent")));
			this.LocationList.HorizontalScrollbar = ((bool)(resources.GetObject("LocationList.HorizontalScrollbar")));
			this.LocationList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LocationList.ImeMode")));
			this.LocationList.IntegralHeight = ((bool)(resources.GetObject("LocationList.IntegralHeight")));
			this.LocationList.ItemHeight = ((int)(resources.GetObject("LocationList.ItemHeight")));
			this.LocationList.Location = ((System.Drawing.Point)(resources.GetObject("LocationList.Location")));
			this.LocationList.Name = "LocationList";
			this.LocationList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LocationList.RightToLeft")));
			this.LocationList.ScrollAlwaysVisible = ((bool)(resources.GetObject("LocationList.ScrollAlwaysVisible")));
			this.LocationList.Size = ((System.Drawing.Size)(resources.GetObject("LocationList.Size")));
			this.LocationList.TabIndex = ((int)(resources.GetObject("LocationList.TabIndex")));
			this.TheToolTip.SetToolTip(this.LocationList, resources.GetString("LocationList.ToolTip"));
			this.LocationList.Visible = ((bool)(resources.GetObject("LocationList.Visible")));
			// 
			// UnitsGroup
			// 
			this.UnitsGroup.AccessibleDescription = ((string)(resources.GetObject("UnitsGroup.AccessibleDescription")));
			this.UnitsGroup.AccessibleName = ((string)(resources.GetObject("UnitsGroup.AccessibleName")));
			this.UnitsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("UnitsGroup.Anchor")));
			this.UnitsGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UnitsGroup.BackgroundImage")));
			this.UnitsGroup.Controls.Add(this.ImperialUnitsButton);
			this.UnitsGroup.Controls.Add(this.MetricUnitsButton);
			this.UnitsGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("UnitsGroup.Dock")));
			this.UnitsGroup.Enabled = ((bool)(resources.GetObject("UnitsGroup.Enabled")));
			this.UnitsGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.UnitsGroup.Font = ((System.Drawing.Font)(resources.GetObject("UnitsGroup.Font")));
			this.UnitsGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("UnitsGroup.ImeMode")));
			this.UnitsGroup.Location = ((System.Drawing.Point)(resources.GetObject("UnitsGroup.Location")));
			this.UnitsGroup.Name = "UnitsGroup";
			this.UnitsGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("UnitsGroup.RightToLeft")));
			this.UnitsGroup.Size = ((System.Drawing.Size)(resources.GetObject("UnitsGroup.Size")));
			this.UnitsGroup.TabIndex = ((int)(resources.GetObject("UnitsGroup.TabIndex")));
			this.UnitsGroup.TabStop = false;
			this.UnitsGroup.Text = resources.GetString("UnitsGroup.Text");
			this.TheToolTip.SetToolTip(this.UnitsGroup, resources.GetString("UnitsGroup.ToolTip"));
			this.UnitsGroup.Visible = ((bool)(resources.GetObject("UnitsGroup.Visible")));
			// 
			// ImperialUnitsButton
			// 
			this.ImperialUnitsButton.AccessibleDescription = ((string)(resources.GetObject("ImperialUnitsButton.AccessibleDescription")));
			this.ImperialUnitsButton.AccessibleName = ((string)(resources.GetObject("ImperialUnitsButton.AccessibleName")));
			this.ImperialUnitsButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ImperialUnitsButton.Anchor")));
			this.ImperialUnitsButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ImperialUnitsButton.Appearance")));
			this.ImperialUnitsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImperialUnitsButton.BackgroundImage")));
			this.ImperialUnitsButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ImperialUnitsButton.CheckAlign")));
			this.ImperialUnitsButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ImperialUnitsButton.Dock")));
			this.ImperialUnitsButton.Enabled = ((bool)(resources.GetObject("ImperialUnitsButton.Enabled")));
			this.ImperialUnitsButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ImperialUnitsButton.FlatStyle")));
			this.ImperialUnitsButton.Font = ((System.Drawing.Font)(resources.GetObject("ImperialUnitsButton.Font")));
			this.ImperialUnitsButton.Image = ((System.Drawing.Image)(resources.GetObject("ImperialUnitsButton.Image")));
			this.ImperialUnitsButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ImperialUnitsButton.ImageAlign")));
			this.ImperialUnitsButton.ImageIndex = ((int)(resources.GetObject("ImperialUnitsButton.ImageIndex")));
			this.ImperialUnitsButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ImperialUnitsButton.ImeMode")));
			this.ImperialUnitsButton.Location = ((System.Drawing.Point)(resources.GetObject("ImperialUnitsButton.Location")));
			this.ImperialUnitsButton.Name = "ImperialUnitsButton";
			this.ImperialUnitsButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ImperialUnitsButton.RightToLeft")));
			this.ImperialUnitsButton.Size = ((System.Drawing.Size)(resources.GetObject("ImperialUnitsButton.Size")));
			this.ImperialUnitsButton.TabIndex = ((int)(resources.GetObject("ImperialUnitsButton.TabIndex")));
			this.ImperialUnitsButton.Text = resources.GetString("ImperialUnitsButton.Text");
			this.ImperialUnitsButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ImperialUnitsButton.TextAlign")));
			this.TheToolTip.SetToolTip(this.ImperialUnitsButton, resources.GetString("ImperialUnitsButton.ToolTip"));
			this.ImperialUnitsButton.Visible = ((bool)(resources.GetObject("ImperialUnitsButton.Visible")));
			this.ImperialUnitsButton.Click += new System.EventHandler(this.UnitsButton_Click);
			// 
			// MetricUnitsButton
			// 
			this.MetricUnitsButton.AccessibleDescription = ((string)(resources.GetObject("MetricUnitsButton.AccessibleDescription")));
			this.MetricUnitsButton.AccessibleName = ((string)(resources.GetObject("MetricUnitsButton.AccessibleName")));
			this.MetricUnitsButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MetricUnitsButton.Anchor")));
			this.MetricUnitsButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("MetricUnitsButton.Appearance")));
			this.MetricUnitsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MetricUnitsButton.BackgroundImage")));
			this.MetricUnitsButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("MetricUnitsButton.CheckAlign")));
			this.MetricUnitsButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MetricUnitsButton.Dock")));
			this.MetricUnitsButton.Enabled = ((bool)(resources.GetObject("MetricUnitsButton.Enabled")));
			this.MetricUnitsButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("MetricUnitsButton.FlatStyle")));
			this.MetricUnitsButton.Font = ((System.Drawing.Font)(resources.GetObject("MetricUnitsButton.Font")));
			this.MetricUnitsButton.Image = ((System.Drawing.Image)(resources.GetObject("MetricUnitsButton.Image")));
			this.MetricUnitsButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("MetricUnitsButton.ImageAlign")));
			this.MetricUnitsButton.ImageIndex = ((int)(resources.GetObject("MetricUnitsButton.ImageIndex")));
			this.MetricUnitsButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MetricUnitsButton.ImeMode")));
			this.MetricUnitsButton.Location = ((System.Drawing.Point)(resources.GetObject("MetricUnitsButton.Location")));
			this.MetricUnitsButton.Name = "MetricUnitsButton";
			this.MetricUnitsButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MetricUnitsButton.RightToLeft")));
			this.MetricUnitsButton.Size = ((System.Drawing.Size)(resources.GetObject("MetricUnitsButton.Size")));
			this.MetricUnitsButton.TabIndex = ((int)(resources.GetObject("MetricUnitsButton.TabIndex")));
			this.MetricUnitsButton.Text = resources.GetString("MetricUnitsButton.Text");
			this.MetricUnitsButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("MetricUnitsButton.TextAlign")));
			this.TheToolTip.SetToolTip(this.MetricUnitsButton, resources.GetString("MetricUnitsButton.ToolTip"));
			this.MetricUnitsButton.Visible = ((bool)(resources.GetObject("MetricUnitsButton.Visible")));
			this.MetricUnitsButton.Click += new System.EventHandler(this.UnitsButton_Click);
			// 
			// LocationsControl
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.TitleGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "LocationsControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TheToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.TitleGroup.ResumeLayout(false);
			this.LocationPanel.ResumeLayout(false);
			this.UnitsGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Processing
		#region LocationsHelp_Click
		/// <summary>
		/// HelpMsg is used as a format string, so any {0} in it becomes Environment.NewLine and the
		/// resource text can carry line breaks.
		/// </summary>
		private void LocationsHelp_Click(object sender, System.EventArgs e)
		{
			CultureInfo currentCultureInfo = CultureInfo.CurrentCulture;
			string message      = localizedStrings.GetString("HelpMsg");
			string messageText  =
				string.Format(
					currentCultureInfo,
					message,
					Environment.NewLine);

			string messageTitle = localizedStrings.GetString("HelpTitle");

			MessageBox.Show(
				messageText,
				messageTitle,
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
		}
		#endregion
		#region AddLocation_Click
		private void AddLocation_Click(object sender, System.EventArgs e)
		{
			// Start and show the locations dialog
			WeatherLocation newLocation = null;
			// The selection is copied out inside the using block, so nothing touches the dialog
			// after it is disposed.
			using (LocationLookup dialog = new LocationLookup())
			{
				if (dialog.ShowDialog().Equals(DialogResult.OK))
				{
					newLocation = dialog.SelectedLocation;
				}
			}
			// Cancel or a null selection adds nothing, and duplicates are not checked.
			if (newLocation != null)
			{
				LocationList.Items.Add(newLocation);
			}
		}
		#endregion
		#region RemoveLocation_Click
		private void RemoveLocation_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With nothing selected, IndexOf(null) gives -1 and RemoveAt(-1) throws
				// ArgumentOutOfRangeException, an ArgumentException, so the catch makes this a
				// no-op.
				int itemIndex   = LocationList.Items.IndexOf(LocationList.SelectedItem);
				LocationList.Items.RemoveAt(itemIndex);
			}
			catch (ArgumentException)
			{
			}
		}
		#endregion
		#region UnitsButton_Click
		private void UnitsButton_Click(object sender, System.EventArgs e)
		{
			// Both buttons share this handler and report the state after the click. Clicking an
			// already checked button raises the event again.
			this.OnUnitsChanged(new UnitsChangedEventArgs(this.ImperialUnits));
		}
		#endregion
		#endregion

		#region Public Methods
		public WeatherLocation[] GetLocations()
		{
			WeatherLocation[] results = new WeatherLocation[LocationList.Items.Count];
			LocationList.Items.CopyTo(results, 0);
			return results;
		}

		public void SetLocations(WeatherLocation[] newLocations)
		{
			LocationList.Items.Clear();
			LocationList.Items.AddRange(newLocations);
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// The getter reads only the imperial button, so false means metric. Assigning this does
		/// not raise UnitsChanged.
		/// </summary>
		public bool ImperialUnits
		{
			get
			{
				return this.ImperialUnitsButton.Checked;
			}
			set
			{
				this.ImperialUnitsButton.Checked = value;
				this.MetricUnitsButton.Checked = !value;
			}
		}
		#endregion

		#region Events
		public event UnitsChangedEventHandler UnitsChanged;

		private void OnUnitsChanged(UnitsChangedEventArgs e)
		{
			if (this.UnitsChanged != null)
			{
				this.UnitsChanged(this, e);
			}
		}
		#endregion
	}
	//-------------------------------------------------
	//	class UnitsChangedEventArgs
	//-------------------------------------------------
	public class UnitsChangedEventArgs : EventArgs
	{
		#region Private Data
		private bool usesImperialUnits;
		#endregion

		#region Contructor
		public UnitsChangedEventArgs(bool selectedImperialUnits)
		{
			this.usesImperialUnits = selectedImperialUnits;
		}
		#endregion

		#region Public Properties
		public bool ImperialUnits
		{
			get
			{
				return this.usesImperialUnits;
			}
		}
		#endregion
	}
}
