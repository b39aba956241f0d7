/*
 * A dialog that sends typed text to a remote search service, lists the matching places in a
 * drop-down, and hands back the one the user picks. Clicking the find button, or pressing Enter in
 * the text box, runs enumerateLocationSearch, which fills the shared locations list and the
 * NoLocations flag. The click handler then copies that list into the combo box and picks a result
 * icon. SelectedLocation maps the combo index back into locations, so both must keep the same
 * order.
 */
namespace RenneVio.WeatherAlert.Settings {
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Net;
	using System.Reflection;
	using System.Resources;
	using System.Windows.Forms;
	using System.Xml;

	using RenneVio.WeatherAlert.Data;

	public class LocationLookup : System.Windows.Forms.Form {
		/// <summary>
		/// The user's text is escaped with Uri.EscapeDataString and appended to this query string.
		/// </summary>
		private const string SearchURL = "http://xoap.weather.com/search/search?where=";

		private System.Windows.Forms.Label locationLookupLabel;
		private System.Windows.Forms.ComboBox locationChoices;
		private System.Windows.Forms.Label locationChoicesLabel;
		private System.Windows.Forms.Button FinishedButton;
		private System.Windows.Forms.Button findLocationsButton;
		private System.Windows.Forms.Label FinishedLabel;
		private System.Windows.Forms.Button TheCancelButton;
		private System.Windows.Forms.TextBox locationLookupBox;
		private System.Windows.Forms.ToolTip theToolTip;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox resultIcon;

		private System.Resources.ResourceManager localizedStrings;


		/// <summary>
		/// Holds entries in the same order as the combo items. When a search fails it holds a
		/// single message entry instead of real results.
		/// </summary>
		private System.Collections.ArrayList locations;


		/// <summary>
		/// True when locations holds only a message entry. SelectedLocation then returns null.
		/// </summary>
		private bool NoLocations;

		private void enumerateLocationSearch(string locationNameOrZip) {
			locations = new System.Collections.ArrayList();
			System.Xml.XmlTextReader locSearchReader = null;
			try {
				try {
					NoLocations = false;
					// The response stream is parsed as it arrives. For each loc element, the id
					// attribute becomes the code and the next node's value becomes the name.
					locSearchReader = new System.Xml.XmlTextReader(new WebClient().OpenRead(SearchURL + Uri.EscapeDataString(locationNameOrZip)));
					// A null resolver stops the reader from fetching external DTDs or entities
					// that the response refers to.
					locSearchReader.XmlResolver = null;
					while (locSearchReader.Read()) {
						if ((locSearchReader.NodeType == System.Xml.XmlNodeType.Element) && (locSearchReader.Name == "loc")) {
							string locCode = locSearchReader.GetAttribute("id");
							// Moves to the element's text node. An empty element yields an empty
							// Value, which the length check below skips.
							locSearchReader.Read();
							string locName = locSearchReader.Value;
							if (locName.Length > 0) {
								try {
									// Cuts the name at the first "(". For "Paris (x)", Length is 9
									// and IndexOf is 6, so Substring(0, 6) gives "Paris " with its
									// trailing space kept.
									if (locName.IndexOf("(") != -1)
										locName = locName.Substring(0, locName.Length - (locName.Length - locName.IndexOf("(")));
								} catch (ArgumentException) {}

								locations.Add(new RenneVio.WeatherAlert.Data.WeatherLocation(locName, locCode));
							}
							locSearchReader.Read();
						}
						// This is checked on every node read. An err element replaces all results
						// with the no-matches message and stops parsing.
						if (locSearchReader.Name == "err") {
							locations.Add(new RenneVio.WeatherAlert.Data.WeatherLocation(localizedStrings.GetString("NoMatchesMsg")));
							NoLocations = true;
							break;
						}
					}
				} catch (WebException) {
					locations.Add(new RenneVio.WeatherAlert.Data.WeatherLocation(localizedStrings.GetString("NoConnectionMsg")));
					NoLocations = true;
				} catch (ArgumentException) {
					locations.Add(new RenneVio.WeatherAlert.Data.WeatherLocation(localizedStrings.GetString("DownloadErrorMsg")));
					NoLocations = true;
				} catch (XmlException) {
					// no matches
					NoLocations = true;
				}
			} finally {
				if (locSearchReader != null) {
					locSearchReader.Close();
				}
			}
			// This step is also reached after an XmlException, which adds nothing to the list. It
			// guarantees at least one entry, which the click handler relies on when it reads
			// Items[0].
			if (locations.Count == 0) {
				// no locations were found to match
				locations.Add(new RenneVio.WeatherAlert.Data.WeatherLocation(localizedStrings.GetString("NoMatchesMsg")));
				NoLocations = true;
			}
		}

		public LocationLookup() {
			// Required for Windows Form Designer support
			InitializeComponent();

			// The NoMatchesMsg string from these resources is also compared against the combo text
			// in the click handler.
			localizedStrings = new System.Resources.ResourceManager("RenneVio.WeatherAlert.Settings.LocationLookupStrings", System.Reflection.Assembly.GetExecutingAssembly());
			
			using (System.Drawing.Icon i = System.Drawing.SystemIcons.Question) {
				drawResultIcon(resultIcon, i);
			}
		}

		/// <summary>
		/// Returns null if only a message is listed or nothing is selected.
		/// </summary>
		public RenneVio.WeatherAlert.Data.WeatherLocation SelectedLocation {
			get {
				if (NoLocations) { return null; }
				if (locationChoices.SelectedIndex == -1) { return null; }

				return (RenneVio.WeatherAlert.Data.WeatherLocation) locations[locationChoices.SelectedIndex];
			}
		}


		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LocationLookup));
			this.locationLookupLabel = new System.Windows.Forms.Label();
			this.locationChoices = new System.Windows.Forms.ComboBox();
			this.locationChoicesLabel = new System.Windows.Forms.Label();
			this.FinishedButton = new System.Windows.Forms.Button();
			this.findLocationsButton = new System.Windows.Forms.Button();
			this.FinishedLabel = new System.Windows.Forms.Label();
			this.TheCancelButton = new System.Windows.Forms.Button();
			this.locationLookupBox = new System.Windows.Forms.TextBox();
			this.theToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.resultIcon = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// locationLookupLabel
			// 
			this.locationLookupLabel.AccessibleDescription = resources.GetString("locationLookupLabel.AccessibleDescription");
			this.locationLookupLabel.AccessibleName = resources.GetString("locationLookupLabel.AccessibleName");
			this.locationLookupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("locationLookupLabel.Anchor")));
			this.locationLookupLabel.AutoSize = ((bool)(resources.GetObject("locationLookupLabel.AutoSize")));
			this.locationLookupLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("locationLookupLabel.Dock")));
			this.locationLookupLabel.Enabled = ((bool)(resources.GetObject("locationLookupLabel.Enabled")));
			this.locationLookupLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.locationLookupLabel.Font = ((System.Drawing.Font)(resources.GetObject("locationLookupLabel.Font")));
			this.locationLookupLabel.Image = ((System.Drawing.Image)(resources.GetObject("locationLookupLabel.Image")));
			this.locationLookupLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("locationLookupLabel.ImageAlign")));
			this.locationLookupLabel.ImageIndex = ((int)(resources.GetObject("locationLookupLabel.ImageIndex")));
			this.locationLookupLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("locationLookupLabel.ImeMode")));
			this.locationLookupLabel.Location = ((System.Drawing.Point)(resources.GetObject("locationLookupLabel.Location")));
			this.locationLookupLabel.Name = "locationLookupLabel";
			this.locationLookupLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("locationLookupLabel.RightToLeft")));
			this.locationLookupLabel.Size = ((System.Drawing.Size)(resources.GetObject("locationLookupLabel.Size")));
			this.locationLookupLabel.TabIndex = ((int)(resources.GetObject("locationLookupLabel.TabIndex")));
			this.locationLookupLabel.Text = resources.GetString("locationLookupLabel.Text");
			this.locationLookupLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("locationLookupLabel.TextAlign")));
			this.theToolTip.SetToolTip(this.locationLookupLabel, resources.GetString("locationLookupLabel.ToolTip"));
			this.locationLookupLabel.Visible = ((bool)(resources.GetObject("locationLookupLabel.Visible")));
			// 
			// locationChoices
			// 
			this.locationChoices.AccessibleDescription = resources.GetString("locationChoices.AccessibleDescription");
			this.locationChoices.AccessibleName = resources.GetString("locationChoices.AccessibleName");
			this.locationChoices.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("locationChoices.Anchor")));
			this.locationChoices.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("locationChoices.BackgroundImage")));
			this.locationChoices.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("locationChoices.Dock")));
			this.locationChoices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.locationChoices.Enabled = ((bool)(resources.GetObject("locationChoices.Enabled")));
			this.locationChoices.Font = ((System.Drawing.Font)(resources.GetObject("locationChoices.Font")));
			this.locationChoices.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("locationChoices.ImeMode")));
			this.locationChoices.IntegralHeight = ((bool)(resources.GetObject("locationChoices.IntegralHeight")));
			this.locationChoices.ItemHeight = ((int)(resources.GetObject("locationChoices.ItemHeight")));
			this.locationChoices.Location = ((System.Drawing.Point)(resources.GetObject("locationChoices.Location")));
			this.locationChoices.MaxDropDownItems = ((int)(resources.GetObject("locationChoices.MaxDropDownItems")));
			this.locationChoices.MaxLength = ((int)(resources.GetObject("locationChoices.MaxLength")));
			this.locationChoices.Name = "locationChoices";
			this.locationChoices.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("locationChoices.RightToLeft")));
			this.locationChoices.Size = ((System.Drawing.Size)(resources.GetObject("locationChoices.Size")));
			this.locationChoices.TabIndex = ((int)(resources.GetObject("locationChoices.TabIndex")));
			this.locationChoices.Text = resources.GetString("locationChoices.Text");
			this.theToolTip.SetToolTip(this.locationChoices, resources.GetString("locationChoices.ToolTip"));
			this.locationChoices.Visible = ((bool)(resources.GetObject("locationChoices.Visible")));
			this.locationChoices.TextChanged += new System.EventHandler(this.locationChoices_SelectionChangeCommitted);
			this.locationChoices.SelectionChangeCommitted += new System.EventHandler(this.locationChoices_SelectionChangeCommitted);
			this.locationChoices.SelectedIndexChanged += new System.EventHandler(this.locationChoices_SelectionChangeCommitted);
			// 
			// locationChoicesLabel
			// 
			this.locationChoicesLabel.AccessibleDescription = resources.GetString("locationChoicesLabel.AccessibleDescription");
			this.locationChoicesLabel.AccessibleName = resources.GetString("locationChoicesLabel.AccessibleName");
			this.locationChoicesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("locationChoicesLabel.Anchor")));
			this.locationChoicesLabel.AutoSize = ((bool)(resources.GetObject("locationChoicesLabel.AutoSize")));
			this.locationChoicesLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("locationChoicesLabel.Dock")));
			this.locationChoicesLabel.Enabled = ((bool)(resources.GetObject("locationChoicesLabel.Enabled")));
			this.locationChoicesLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.locationChoicesLabel.Font = ((System.Drawing.Font)(resources.GetObject("locationChoicesLabel.Font")));
			this.locationChoicesLabel.Image = ((System.Drawing.Image)(resources.GetObject("locationChoicesLabel.Image")));
			this.locationChoicesLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("locationChoicesLabel.ImageAlign")));
			this.locationChoicesLabel.ImageIndex = ((int)(resources.GetObject("locationChoicesLabel.ImageIndex")));
			this.locationChoicesLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("locationChoicesLabel.ImeMode")));
			this.locationChoicesLabel.Location = ((System.Drawing.Point)(resources.GetObject("locationChoicesLabel.Location")));
			this.locationChoicesLabel.Name = "locationChoicesLabel";
			this.locationChoicesLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("locationChoicesLabel.RightToLeft")));
			this.locationChoicesLabel.Size = ((System.Drawing.Size)(resources.GetObject("locationChoicesLabel.Size")));
			this.locationChoicesLabel.TabIndex = ((int)(resources.GetObject("locationChoicesLabel.TabIndex")));
			this.locationChoicesLabel.Text = resources.GetString("locationChoicesLabel.Text");
			this.locationChoicesLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("locationChoicesLabel.TextAlign")));
			this.theToolTip.SetToolTip(this.locationChoicesLabel, resources.GetString("locationChoicesLabel.ToolTip"));
			this.locationChoicesLabel.Visible = ((bool)(resources.GetObject("locationChoicesLabel.Visible")));
			// 
			// FinishedButton
			// 
			this.FinishedButton.AccessibleDescription = resources.GetString("FinishedButton.AccessibleDescription");
			this.FinishedButton.AccessibleName = resources.GetString("FinishedButton.AccessibleName");
			this.FinishedButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FinishedButton.Anchor")));
			this.FinishedButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FinishedButton.BackgroundImage")));
			this.FinishedButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.FinishedButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FinishedButton.Dock")));
			this.FinishedButton.Enabled = ((bool)(resources.GetObject("FinishedButton.Enabled")));
			this.FinishedButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("FinishedButton.FlatStyle")));
			this.FinishedButton.Font = ((System.Drawing.Font)(resources.GetObject("FinishedButton.Font")));
			this.FinishedButton.Image = ((System.Drawing.Image)(resources.GetObject("FinishedButton.Image")));
			this.FinishedButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FinishedButton.ImageAlign")));
			this.FinishedButton.ImageIndex = ((int)(resources.GetObject("FinishedButton.ImageIndex")));
			this.FinishedButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FinishedButton.ImeMode")));
			this.FinishedButton.Location = ((System.Drawing.Point)(resources.GetObject("FinishedButton.Location")));
			this.FinishedButton.Name = "FinishedButton";
			this.FinishedButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FinishedButton.RightToLeft")));
			this.FinishedButton.Size = ((System.Drawing.Size)(resources.GetObject("FinishedButton.Size")));
			this.FinishedButton.TabIndex = ((int)(resources.GetObject("FinishedButton.TabIndex")));
			this.FinishedButton.Text = resources.GetString("FinishedButton.Text");
			this.FinishedButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FinishedButton.TextAlign")));
			this.theToolTip.SetToolTip(this.FinishedButton, resources.GetString("FinishedButton.ToolTip"));
			this.FinishedButton.Visible = ((bool)(resources.GetObject("FinishedButton.Visible")));
			// 
			// findLocationsButton
			// 
			this.findLocationsButton.AccessibleDescription = resources.GetString("findLocationsButton.AccessibleDescription");
			this.findLocationsButton.AccessibleName = resources.GetString("findLocationsButton.AccessibleName");
			this.findLocationsButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("findLocationsButton.Anchor")));
			this.findLocationsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("findLocationsButton.BackgroundImage")));
			this.findLocationsButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("findLocationsButton.Dock")));
			this.findLocationsButton.Enabled = ((bool)(resources.GetObject("findLocationsButton.Enabled")));
			this.findLocationsButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("findLocationsButton.FlatStyle")));
			this.findLocationsButton.Font = ((System.Drawing.Font)(resources.GetObject("findLocationsButton.Font")));
			this.findLocationsButton.Image = ((System.Drawing.Image)(resources.GetObject("findLocationsButton.Image")));
			this.findLocationsButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("findLocationsButton.ImageAlign")));
			this.findLocationsButton.ImageIndex = ((int)(resources.GetObject("findLocationsButton.ImageIndex")));
			this.findLocationsButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("findLocationsButton.ImeMode")));
			this.findLocationsButton.Location = ((System.Drawing.Point)(resources.GetObject("findLocationsButton.Location")));
			this.findLocationsButton.Name = "findLocationsButton";
			this.findLocationsButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("findLocationsButton.RightToLeft")));
			this.findLocationsButton.Size = ((System.Drawing.Size)(resources.GetObject("findLocationsButton.Size")));
			this.findLocationsButton.TabIndex = ((int)(resources.GetObject("findLocationsButton.TabIndex")));
			this.findLocationsButton.Text = resources.GetString("findLocationsButton.Text");
			this.findLocationsButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("findLocationsButton.TextAlign")));
			this.theToolTip.SetToolTip(this.findLocationsButton, resources.GetString("findLocationsButton.ToolTip"));
			this.findLocationsButton.Visible = ((bool)(resources.GetObject("findLocationsButton.Visible")));
			this.findLocationsButton.Click += new System.EventHandler(this.findLocationsButton_Click);
			// 
			// FinishedLabel
			// 
			this.FinishedLabel.AccessibleDescription = resources.GetString("FinishedLabel.AccessibleDescription");
			this.FinishedLabel.AccessibleName = resources.GetString("FinishedLabel.AccessibleName");
			this.FinishedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FinishedLabel.Anchor")));
			this.FinishedLabel.AutoSize = ((bool)(resources.GetObject("FinishedLabel.AutoSize")));
			this.FinishedLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FinishedLabel.Dock")));
			this.FinishedLabel.Enabled = ((bool)(resources.GetObject("FinishedLabel.Enabled")));
			this.FinishedLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.FinishedLabel.Font = ((System.Drawing.Font)(resources.GetObject("FinishedLabel.Font")));
			this.FinishedLabel.Image = ((System.Drawing.Image)(resources.GetObject("FinishedLabel.Image")));
			this.FinishedLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FinishedLabel.ImageAlign")));
			this.FinishedLabel.ImageIndex = ((int)(resources.GetObject("FinishedLabel.ImageIndex")));
			this.FinishedLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FinishedLabel.ImeMode")));
			this.FinishedLabel.Location = ((System.Drawing.Point)(resources.GetObject("FinishedLabel.Location")));
			this.FinishedLabel.Name = "FinishedLabel";
			this.FinishedLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FinishedLabel.RightToLeft")));
			this.FinishedLabel.Size = ((System.Drawing.Size)(resources.GetObject("FinishedLabel.Size")));
			this.FinishedLabel.TabIndex = ((int)(resources.GetObject("FinishedLabel.TabIndex")));
			this.FinishedLabel.Text = resources.GetString("FinishedLabel.Text");
			this.FinishedLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FinishedLabel.TextAlign")));
			this.theToolTip.SetToolTip(this.FinishedLabel, resources.GetString("FinishedLabel.ToolTip"));
			this.FinishedLabel.Visible = ((bool)(resources.GetObject("FinishedLabel.Visible")));
			// 
			// TheCancelButton
			// 
			this.TheCancelButton.AccessibleDescription = resources.GetString("TheCancelButton.AccessibleDescription");
			this.TheCancelButton.AccessibleName = resources.GetString("TheCancelButton.AccessibleName");
			this.TheCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TheCancelButton.Anchor")));
			this.TheCancelButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TheCancelButton.BackgroundImage")));
			this.TheCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.TheCancelButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TheCancelButton.Dock")));
			this.TheCancelButton.Enabled = ((bool)(resources.GetObject("TheCancelButton.Enabled")));
			this.TheCancelButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("TheCancelButton.FlatStyle")));
			this.TheCancelButton.Font = ((System.Drawing.Font)(resources.GetObject("TheCancelButton.Font")));
			this.TheCancelButton.Image = ((System.Drawing.Image)(resources.GetObject("TheCancelButton.Image")));
			this.TheCancelButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TheCancelButton.ImageAlign")));
			this.TheCancelButton.ImageIndex = ((int)(resources.GetObject("TheCancelButton.ImageIndex")));
			this.TheCancelButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TheCancelButton.ImeMode")));
			this.TheCancelButton.Location = ((System.Drawing.Point)(resources.GetObject("TheCancelButton.Location")));
			this.TheCancelButton.Name = "TheCancelButton";
			this.TheCancelButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TheCancelButton.RightToLeft")));
			this.TheCancelButton.Size = ((System.Drawing.Size)(resources.GetObject("TheCancelButton.Size")));
			this.TheCancelButton.TabIndex = ((int)(resources.GetObject("TheCancelButton.TabIndex")));
			this.TheCancelButton.Text = resources.GetString("TheCancelButton.Text");
			this.TheCancelButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TheCancelButton.TextAlign")));
			this.theToolTip.SetToolTip(this.TheCancelButton, resources.GetString("TheCancelButton.ToolTip"));
			this.TheCancelButton.Visible = ((bool)(resources.GetObject("TheCancelButton.Visible")));
			// 
			// locationLookupBox
			// 
			this.locationLookupBox.AccessibleDescription = resources.GetString("locationLookupBox.AccessibleDescription");
			this.locationLookupBox.AccessibleName = resources.GetString("locationLookupBox.AccessibleName");
			this.locationLookupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("locationLookupBox.Anchor")));
			this.locationLookupBox.AutoSize = ((bool)(resources.GetObject("locationLookupBox.AutoSize")));
			this.locationLookupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("locationLookupBox.BackgroundImage")));
			this.locationLookupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("locationLookupBox.Dock")));
			this.locationLookupBox.Enabled = ((bool)(resources.GetObject("locationLookupBox.Enabled")));
			this.locationLookupBox.Font = ((System.Drawing.Font)(resources.GetObject("locationLookupBox.Font")));
			this.locationLookupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("locationLookupBox.ImeMode")));
			this.locationLookupBox.Location = ((System.Drawing.Point)(resources.GetObject("locationLookupBox.Location")));
			this.locationLookupBox.MaxLength = ((int)(resources.GetObject("locationLookupBox.MaxLength")));
			this.locationLookupBox.Multiline = ((bool)(resources.GetObject("locationLookupBox.Multiline")));
			this.locationLookupBox.Name = "locationLookupBox";
			this.locationLookupBox.PasswordChar = ((char)(resources.GetObject("locationLookupBox.PasswordChar")));
			this.locationLookupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("locationLookupBox.RightToLeft")));
			this.locationLookupBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("locationLookupBox.ScrollBars")));
			this.locationLookupBox.Size = ((System.Drawing.Size)(resources.GetObject("locationLookupBox.Size")));
			this.locationLookupBox.TabIndex = ((int)(resources.GetObject("locationLookupBox.TabIndex")));
			this.locationLookupBox.Text = resources.GetString("locationLookupBox.Text");
			this.locationLookupBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("locationLookupBox.TextAlign")));
			this.theToolTip.SetToolTip(this.locationLookupBox, resources.GetString("locationLookupBox.ToolTip"));
			this.locationLookupBox.Visible = ((bool)(resources.GetObject("locationLookupBox.Visible")));
			this.locationLookupBox.WordWrap = ((bool)(resources.GetObject("locationLookupBox.WordWrap")));
			this.locationLookupBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.locationLookupBox_KeyDown);
			this.locationLookupBox.TextChanged += new System.EventHandler(this.locationLookupBox_TextChanged);
			// 
			// resultIcon
			// 
			this.resultIcon.AccessibleDescription = resources.GetString("resultIcon.AccessibleDescription");
			this.resultIcon.AccessibleName = resources.GetString("resultIcon.AccessibleName");
			this.resultIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("resultIcon.Anchor")));
			this.resultIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resultIcon.BackgroundImage")));
			this.resultIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("resultIcon.Dock")));
			this.resultIcon.Enabled = ((bool)(resources.GetObject("resultIcon.Enabled")));
			this.resultIcon.Font = ((System.Drawing.Font)(resources.GetObject("resultIcon.Font")));
			this.resultIcon.Image = ((System.Drawing.Image)(resources.GetObject("resultIcon.Image")));
			this.resultIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resultIcon.ImeMode")));
			this.resultIcon.Location = ((System.Drawing.Point)(resources.GetObject("resultIcon.Location")));
			this.resultIcon.Name = "resultIcon";
			this.resultIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("resultIcon.RightToLeft")));
			this.resultIcon.Size = ((System.Drawing.Size)(resources.GetObject("resultIcon.Size")));
			this.resultIcon.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("resultIcon.SizeMode")));
			this.resultIcon.TabIndex = ((int)(resources.GetObject("resultIcon.TabIndex")));
			this.resultIcon.TabStop = false;
			this.resultIcon.Text = resources.GetString("resultIcon.Text");
			this.theToolTip.SetToolTip(this.resultIcon, resources.GetString("resultIcon.ToolTip"));
			this.resultIcon.Visible = ((bool)(resources.GetObject("resultIcon.Visible")));
			// 
			// LocationLookup
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.TheCancelButton;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.resultIcon);
			this.Controls.Add(this.TheCancelButton);
			this.Controls.Add(this.FinishedLabel);
			this.Controls.Add(this.findLocationsButton);
			this.Controls.Add(this.FinishedButton);
			this.Controls.Add(this.locationChoicesLabel);
			this.Controls.Add(this.locationChoices);
			this.Controls.Add(this.locationLookupBox);
			this.Controls.Add(this.locationLookupLabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "LocationLookup";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.theToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion

		private void findLocationsButton_Click(object sender, System.EventArgs e) {
			locationChoices.Enabled = true;
			locationChoices.Items.Clear();
			enumerateLocationSearch(locationLookupBox.Text);
			locationChoices.Items.AddRange(locations.ToArray());
			// With several entries the list opens for choosing. A single entry, whether a real
			// place or a message, is shown directly and focus moves to the finish button.
			if (locationChoices.Items.Count > 1) {
				locationChoices.Focus();
				locationChoices.DroppedDown = true;
			} else {
				locationChoices.Text = locationChoices.Items[0].ToString();
				FinishedButton.Focus();
			}

			// Shows an error icon for failures. Otherwise it shows an exclamation icon when the
			// shown text equals the no-matches message, and an information icon in every other
			// case.
			if (NoLocations) {
				using (System.Drawing.Icon i = System.Drawing.SystemIcons.Error) {
					drawResultIcon(resultIcon, i);
				}
			} else {
				if (locationChoices.Text.Equals(localizedStrings.GetString("NoMatchesMsg"))){
					using (System.Drawing.Icon i = System.Drawing.SystemIcons.Exclamation) {
						drawResultIcon(resultIcon, i);
					}
				} else {
					using (System.Drawing.Icon i = System.Drawing.SystemIcons.Information) {
						drawResultIcon(resultIcon, i);
					}
				}
			}
		}

		/// <summary>
		/// Wired to TextChanged, SelectionChangeCommitted and SelectedIndexChanged, so any change
		/// of choice enables the finish button.
		/// </summary>
		private void locationChoices_SelectionChangeCommitted(object sender, System.EventArgs e) {
			FinishedButton.Enabled = true;
		}

		private void locationLookupBox_TextChanged(object sender, System.EventArgs e) {
			findLocationsButton.Enabled = true;
		}

		/// <summary>
		/// Enter runs the search and makes the finish button the accept button, so a second Enter
		/// confirms. Any other key clears the accept button, so pressing Enter while typing
		/// searches rather than closing the dialog.
		/// </summary>
		private void locationLookupBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			if (e.KeyCode == System.Windows.Forms.Keys.Return) {
				e.Handled = true;
				findLocationsButton_Click(sender, e);
				this.AcceptButton = this.FinishedButton;
			} else {
				this.AcceptButton = null;
			}
		}

		/// <summary>
		/// Passes a new bitmap the size of the box to SwapPictureBoxImage, then draws the icon
		/// scaled to the box's full size onto the box's Image.
		/// </summary>
		private static void drawResultIcon(System.Windows.Forms.PictureBox imageForSurface, System.Drawing.Icon iconToDraw) {
			RenneVio.WeatherAlert.Common.CommonUtilities.SwapPictureBoxImage(imageForSurface, new System.Drawing.Bitmap(imageForSurface.Width, imageForSurface.Height));

			using (System.Drawing.Graphics graph = System.Drawing.Graphics.FromImage(imageForSurface.Image)) {
				graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				using (System.Drawing.Bitmap iconAsBitmap = iconToDraw.ToBitmap()) {
					graph.DrawImage(iconAsBitmap, 0, 0, imageForSurface.Width, imageForSurface.Height);
				}
			}
		}
	}
}
