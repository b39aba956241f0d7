/*
 * A Windows Forms settings panel where the user picks which weather icons appear in the tray,
 * whether two icons show together or alternate on a timer, and whether the window goes to the tray
 * on minimize or close. Every checkbox and radio change, and each icon property setter, runs
 * CheckTrayOptionDependencies. That pass enables or disables the dependent controls by how many
 * icons are ticked, then raises TrayChanged with the chosen icons. Properties let a host load and
 * read the saved values.
 */
namespace RenneVio.WeatherAlert.Settings
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Reflection;
	using System.Resources;
	using System.Xml.XPath;

	public class TrayDisplayControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button TrayHelpButton;
		private System.Windows.Forms.RadioButton BothIconsRadio;
		private System.Windows.Forms.RadioButton SingleIconRadio;
		private System.Windows.Forms.Label SecondsLabel;
		private System.Windows.Forms.NumericUpDown TraySwitchDelay;
		private System.Windows.Forms.CheckBox TemperatureCheckbox;
		private System.Windows.Forms.CheckBox ConditionIconCheckbox;
		/// <summary> 
		///		Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel sendToTrayPanel;
		private System.Windows.Forms.GroupBox SendToTrayGroup;
		private System.Windows.Forms.CheckBox TrayOnMinCheckbox;
		private System.Windows.Forms.GroupBox TitleGroup;
		private System.Windows.Forms.CheckBox TrayOnCloseCheckbox;
		private ResourceManager localizedStrings;

		public TrayDisplayControl()
		{
			InitializeComponent();
			// The help strings come from a resource set separate from the designer layout
			// resources.
			localizedStrings = new ResourceManager("RenneVio.WeatherAlert.Settings.TrayDisplayControlStrings",
				Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		///		Required method for Designer support - do not modify 
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TrayDisplayControl));
			this.TitleGroup = new System.Windows.Forms.GroupBox();
			this.TrayHelpButton = new System.Windows.Forms.Button();
			this.BothIconsRadio = new System.Windows.Forms.RadioButton();
			this.SingleIconRadio = new System.Windows.Forms.RadioButton();
			this.SecondsLabel = new System.Windows.Forms.Label();
			this.TraySwitchDelay = new System.Windows.Forms.NumericUpDown();
			this.TemperatureCheckbox = new System.Windows.Forms.CheckBox();
			this.ConditionIconCheckbox = new System.Windows.Forms.CheckBox();
			this.sendToTrayPanel = new System.Windows.Forms.Panel();
			this.SendToTrayGroup = new System.Windows.Forms.GroupBox();
			this.TrayOnMinCheckbox = new System.Windows.Forms.CheckBox();
			this.TrayOnCloseCheckbox = new System.Windows.Forms.CheckBox();
			this.TitleGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TraySwitchDelay)).BeginInit();
			this.sendToTrayPanel.SuspendLayout();
			this.SendToTrayGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// TitleGroup
			// 
			this.TitleGroup.AccessibleDescription = resources.GetString("TitleGroup.AccessibleDescription");
			this.TitleGroup.AccessibleName = resources.GetString("TitleGroup.AccessibleName");
			this.TitleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TitleGroup.Anchor")));
			this.TitleGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TitleGroup.BackgroundImage")));
			this.TitleGroup.Controls.Add(this.TrayHelpButton);
			this.TitleGroup.Controls.Add(this.BothIconsRadio);
			this.TitleGroup.Controls.Add(this.SingleIconRadio);
			this.TitleGroup.Controls.Add(this.SecondsLabel);
			this.TitleGroup.Controls.Add(this.TraySwitchDelay);
			this.TitleGroup.Controls.Add(this.TemperatureCheckbox);
			this.TitleGroup.Controls.Add(this.ConditionIconCheckbox);
			this.TitleGroup.Controls.Add(this.sendToTrayPanel);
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
			this.TitleGroup.Visible = ((bool)(resources.GetObject("TitleGroup.Visible")));
			// 
			// TrayHelpButton
			// 
			this.TrayHelpButton.AccessibleDescription = resources.GetString("TrayHelpButton.AccessibleDescription");
			this.TrayHelpButton.AccessibleName = resources.GetString("TrayHelpButton.AccessibleName");
			this.TrayHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrayHelpButton.Anchor")));
			this.TrayHelpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrayHelpButton.BackgroundImage")));
			this.TrayHelpButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrayHelpButton.Dock")));
			this.TrayHelpButton.Enabled = ((bool)(resources.GetObject("TrayHelpButton.Enabled")));
			this.TrayHelpButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("TrayHelpButton.FlatStyle")));
			this.TrayHelpButton.Font = ((System.Drawing.Font)(resources.GetObject("TrayHelpButton.Font")));
			this.TrayHelpButton.Image = ((System.Drawing.Image)(resources.GetObject("TrayHelpButton.Image")));
			this.TrayHelpButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TrayHelpButton.ImageAlign")));
			this.TrayHelpButton.ImageIndex = ((int)(resources.GetObject("TrayHelpButton.ImageIndex")));
			this.TrayHelpButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrayHelpButton.ImeMode")));
			this.TrayHelpButton.Location = ((System.Drawing.Point)(resources.GetObject("TrayHelpButton.Location")));
			this.TrayHelpButton.Name = "TrayHelpButton";
			this.TrayHelpButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrayHelpButton.RightToLeft")));
			this.TrayHelpButton.Size = ((System.Drawing.Size)(resources.GetObject("TrayHelpButton.Size")));
			this.TrayHelpButton.TabIndex = ((int)(resources.GetObject("TrayHelpButton.TabIndex")));
			this.TrayHelpButton.Text = resources.GetString("TrayHelpButton.Text");
			this.TrayHelpButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TrayHelpButton.TextAlign")));
			this.TrayHelpButton.Visible = ((bool)(resources.GetObject("TrayHelpButton.Visible")));
			this.TrayHelpButton.Click += new System.EventHandler(this.TrayHelpButton_Click);
			// 
			// BothIconsRadio
			// 
			this.BothIconsRadio.AccessibleDescription = resources.GetString("BothIconsRadio.AccessibleDescription");
			this.BothIconsRadio.AccessibleName = resources.GetString("BothIconsRadio.AccessibleName");
			this.BothIconsRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BothIconsRadio.Anchor")));
			this.BothIconsRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("BothIconsRadio.Appearance")));
			this.BothIconsRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BothIconsRadio.BackgroundImage")));
			this.BothIconsRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BothIconsRadio.CheckAlign")));
			this.BothIconsRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BothIconsRadio.Dock")));
			this.BothIconsRadio.Enabled = ((bool)(resources.GetObject("BothIconsRadio.Enabled")));
			this.BothIconsRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BothIconsRadio.FlatStyle")));
			this.BothIconsRadio.Font = ((System.Drawing.Font)(resources.GetObject("BothIconsRadio.Font")));
			this.BothIconsRadio.Image = ((System.Drawing.Image)(resources.GetObject("BothIconsRadio.Image")));
			this.BothIconsRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BothIconsRadio.ImageAlign")));
			this.BothIconsRadio.ImageIndex = ((int)(resources.GetObject("BothIconsRadio.ImageIndex")));
			this.BothIconsRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BothIconsRadio.ImeMode")));
			this.BothIconsRadio.Location = ((System.Drawing.Point)(resources.GetObject("BothIconsRadio.Location")));
			this.BothIconsRadio.Name = "BothIconsRadio";
			this.BothIconsRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BothIconsRadio.RightToLeft")));
			this.BothIconsRadio.Size = ((System.Drawing.Size)(resources.GetObject("BothIconsRadio.Size")));
			this.BothIconsRadio.TabIndex = ((int)(resources.GetObject("BothIconsRadio.TabIndex")));
			this.BothIconsRadio.Text = resources.GetString("BothIconsRadio.Text");
			this.BothIconsRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BothIconsRadio.TextAlign")));
			this.BothIconsRadio.Visible = ((bool)(resources.GetObject("BothIconsRadio.Visible")));
			this.BothIconsRadio.CheckedChanged += new System.EventHandler(this.IconsRadio_CheckedChanged);
			// 
			// SingleIconRadio
			// 
			this.SingleIconRadio.AccessibleDescription = resources.GetString("SingleIconRadio.AccessibleDescription");
			this.SingleIconRadio.AccessibleName = resources.GetString("SingleIconRadio.AccessibleName");
			this.SingleIconRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SingleIconRadio.Anchor")));
			this.SingleIconRadio.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("SingleIconRadio.Appearance")));
			this.SingleIconRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SingleIconRadio.BackgroundImage")));
			this.SingleIconRadio.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SingleIconRadio.CheckAlign")));
			this.SingleIconRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SingleIconRadio.Dock")));
			this.SingleIconRadio.Enabled = ((bool)(resources.GetObject("SingleIconRadio.Enabled")));
			this.SingleIconRadio.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("SingleIconRadio.FlatStyle")));
			this.SingleIconRadio.Font = ((System.Drawing.Font)(resources.GetObject("SingleIconRadio.Font")));
			this.SingleIconRadio.Image = ((System.Drawing.Image)(resources.GetObject("SingleIconRadio.Image")));
			this.SingleIconRadio.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SingleIconRadio.ImageAlign")));
			this.SingleIconRadio.ImageIndex = ((int)(resources.GetObject("SingleIconRadio.ImageIndex")));
			this.SingleIconRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SingleIconRadio.ImeMode")));
			this.SingleIconRadio.Location = ((System.Drawing.Point)(resources.GetObject("SingleIconRadio.Location")));
			this.SingleIconRadio.Name = "SingleIconRadio";
			this.SingleIconRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SingleIconRadio.RightToLeft")));
			this.SingleIconRadio.Size = ((System.Drawing.Size)(resources.GetObject("SingleIconRadio.Size")));
			this.SingleIconRadio.TabIndex = ((int)(resources.GetObject("SingleIconRadio.TabIndex")));
			this.SingleIconRadio.Text = resources.GetString("SingleIconRadio.Text");
			this.SingleIconRadio.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SingleIconRadio.TextAlign")));
			this.SingleIconRadio.Visible = ((bool)(resources.GetObject("SingleIconRadio.Visible")));
			this.SingleIconRadio.CheckedChanged += new System.EventHandler(this.IconsRadio_CheckedChanged);
			// 
			// SecondsLabel
			// 
			this.SecondsLabel.AccessibleDescription = resources.GetString("SecondsLabel.AccessibleDescription");
			this.SecondsLabel.AccessibleName = resources.GetString("SecondsLabel.AccessibleName");
			this.SecondsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SecondsLabel.Anchor")));
			this.SecondsLabel.AutoSize = ((bool)(resources.GetObject("SecondsLabel.AutoSize")));
			this.SecondsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SecondsLabel.Dock")));
			this.SecondsLabel.Enabled = ((bool)(resources.GetObject("SecondsLabel.Enabled")));
			this.SecondsLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.SecondsLabel.Font = ((System.Drawing.Font)(resources.GetObject("SecondsLabel.Font")));
			this.SecondsLabel.Image = ((System.Drawing.Image)(resources.GetObject("SecondsLabel.Image")));
			this.SecondsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SecondsLabel.ImageAlign")));
			this.SecondsLabel.ImageIndex = ((int)(resources.GetObject("SecondsLabel.ImageIndex")));
			this.SecondsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SecondsLabel.ImeMode")));
			this.SecondsLabel.Location = ((System.Drawing.Point)(resources.GetObject("SecondsLabel.Location")));
			this.SecondsLabel.Name = "SecondsLabel";
			this.SecondsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SecondsLabel.RightToLeft")));
			this.SecondsLabel.Size = ((System.Drawing.Size)(resources.GetObject("SecondsLabel.Size")));
			this.SecondsLabel.TabIndex = ((int)(resources.GetObject("SecondsLabel.TabIndex")));
			this.SecondsLabel.Text = resources.GetString("SecondsLabel.Text");
			this.SecondsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SecondsLabel.TextAlign")));
			this.SecondsLabel.Visible = ((bool)(resources.GetObject("SecondsLabel.Visible")));
			// 
			// TraySwitchDelay
			// 
			this.TraySwitchDelay.AccessibleDescription = resources.GetString("TraySwitchDelay.AccessibleDescription");
			this.TraySwitchDelay.AccessibleName = resources.GetString("TraySwitchDelay.AccessibleName");
			this.TraySwitchDelay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TraySwitchDelay.Anchor")));
			this.TraySwitchDelay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TraySwitchDelay.Dock")));
			this.TraySwitchDelay.Enabled = ((bool)(resources.GetObject("TraySwitchDelay.Enabled")));
			this.TraySwitchDelay.Font = ((System.Drawing.Font)(resources.GetObject("TraySwitchDelay.Font")));
			this.TraySwitchDelay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TraySwitchDelay.ImeMode")));
			this.TraySwitchDelay.Location = ((System.Drawing.Point)(resources.GetObject("TraySwitchDelay.Location")));
			this.TraySwitchDelay.Maximum = new System.Decimal(new int[] {
																			10,
																			0,
																			0,
																			0});
			this.TraySwitchDelay.Minimum = new System.Decimal(new int[] {
																			1,
																			0,
																			0,
																			0});
			this.TraySwitchDelay.Name = "TraySwitchDelay";
			this.TraySwitchDelay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TraySwitchDelay.RightToLeft")));
			this.TraySwitchDelay.Size = ((System.Drawing.Size)(resources.GetObject("TraySwitchDelay.Size")));
			this.TraySwitchDelay.TabIndex = ((int)(resources.GetObject("TraySwitchDelay.TabIndex")));
			this.TraySwitchDelay.Tag = "";
			this.TraySwitchDelay.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("TraySwitchDelay.TextAlign")));
			this.TraySwitchDelay.ThousandsSeparator = ((bool)(resources.GetObject("TraySwitchDelay.ThousandsSeparator")));
			this.TraySwitchDelay.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("TraySwitchDelay.UpDownAlign")));
			this.TraySwitchDelay.Value = new System.Decimal(new int[] {
																		  3,
																		  0,
																		  0,
																		  0});
			this.TraySwitchDelay.Visible = ((bool)(resources.GetObject("TraySwitchDelay.Visible")));
			// 
			// TemperatureCheckbox
			// 
			this.TemperatureCheckbox.AccessibleDescription = resources.GetString("TemperatureCheckbox.AccessibleDescription");
			this.TemperatureCheckbox.AccessibleName = resources.GetString("TemperatureCheckbox.AccessibleName");
			this.TemperatureCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TemperatureCheckbox.Anchor")));
			this.TemperatureCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("TemperatureCheckbox.Appearance")));
			this.TemperatureCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TemperatureCheckbox.BackgroundImage")));
			this.TemperatureCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TemperatureCheckbox.CheckAlign")));
			this.TemperatureCheckbox.Checked = true;
			this.TemperatureCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TemperatureCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TemperatureCheckbox.Dock")));
			this.TemperatureCheckbox.Enabled = ((bool)(resources.GetObject("TemperatureCheckbox.Enabled")));
			this.TemperatureCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("TemperatureCheckbox.FlatStyle")));
			this.TemperatureCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("TemperatureCheckbox.Font")));
			this.TemperatureCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("TemperatureCheckbox.Image")));
			this.TemperatureCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TemperatureCheckbox.ImageAlign")));
			this.TemperatureCheckbox.ImageIndex = ((int)(resources.GetObject("TemperatureCheckbox.ImageIndex")));
			this.TemperatureCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TemperatureCheckbox.ImeMode")));
			this.TemperatureCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("TemperatureCheckbox.Location")));
			this.TemperatureCheckbox.Name = "TemperatureCheckbox";
			this.TemperatureCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TemperatureCheckbox.RightToLeft")));
			this.TemperatureCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("TemperatureCheckbox.Size")));
			this.TemperatureCheckbox.TabIndex = ((int)(resources.GetObject("TemperatureCheckbox.TabIndex")));
			this.TemperatureCheckbox.Text = resources.GetString("TemperatureCheckbox.Text");
			this.TemperatureCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TemperatureCheckbox.TextAlign")));
			this.TemperatureCheckbox.Visible = ((bool)(resources.GetObject("TemperatureCheckbox.Visible")));
			this.TemperatureCheckbox.CheckedChanged += new System.EventHandler(this.TrayCheckbox_CheckedChanged);
			// 
			// ConditionIconCheckbox
			// 
			this.ConditionIconCheckbox.AccessibleDescription = resources.GetString("ConditionIconCheckbox.AccessibleDescription");
			this.ConditionIconCheckbox.AccessibleName = resources.GetString("ConditionIconCheckbox.AccessibleName");
			this.ConditionIconCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ConditionIconCheckbox.Anchor")));
			this.ConditionIconCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ConditionIconCheckbox.Appearance")));
			this.ConditionIconCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ConditionIconCheckbox.BackgroundImage")));
			this.ConditionIconCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ConditionIconCheckbox.CheckAlign")));
			this.ConditionIconCheckbox.Checked = true;
			this.ConditionIconCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ConditionIconCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ConditionIconCheckbox.Dock")));
			this.ConditionIconCheckbox.Enabled = ((bool)(resources.GetObject("ConditionIconCheckbox.Enabled")));
			this.ConditionIconCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ConditionIconCheckbox.FlatStyle")));
			this.ConditionIconCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("ConditionIconCheckbox.Font")));
			this.ConditionIconCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("ConditionIconCheckbox.Image")));
			this.ConditionIconCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ConditionIconCheckbox.ImageAlign")));
			this.ConditionIconCheckbox.ImageIndex = ((int)(resources.GetObject("ConditionIconCheckbox.ImageIndex")));
			this.ConditionIconCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ConditionIconCheckbox.ImeMode")));
			this.ConditionIconCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("ConditionIconCheckbox.Location")));
			this.ConditionIconCheckbox.Name = "ConditionIconCheckbox";
			this.ConditionIconCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ConditionIconCheckbox.RightToLeft")));
			this.ConditionIconCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("ConditionIconCheckbox.Size")));
			this.ConditionIconCheckbox.TabIndex = ((int)(resources.GetObject("ConditionIconCheckbox.TabIndex")));
			this.ConditionIconCheckbox.Text = resources.GetString("ConditionIconCheckbox.Text");
			this.ConditionIconCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ConditionIconCheckbox.TextAlign")));
			this.ConditionIconCheckbox.Visible = ((bool)(resources.GetObject("ConditionIconCheckbox.Visible")));
			this.ConditionIconCheckbox.CheckedChanged += new System.EventHandler(this.TrayCheckbox_CheckedChanged);
			// 
			// sendToTrayPanel
			// 
			this.sendToTrayPanel.AccessibleDescription = resources.GetString("sendToTrayPanel.AccessibleDescription");
			this.sendToTrayPanel.AccessibleName = resources.GetString("sendToTrayPanel.AccessibleName");
			this.sendToTrayPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sendToTrayPanel.Anchor")));
			this.sendToTrayPanel.AutoScroll = ((bool)(resources.GetObject("sendToTrayPanel.AutoScroll")));
			this.sendToTrayPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("sendToTrayPanel.AutoScrollMargin")));
			this.sendToTrayPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("sendToTrayPanel.AutoScrollMinSize")));
			this.sendToTrayPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sendToTrayPanel.BackgroundImage")));
			this.sendToTrayPanel.Controls.Add(this.SendToTrayGroup);
			this.sendToTrayPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sendToTrayPanel.Dock")));
			this.sendToTrayPanel.Enabled = ((bool)(resources.GetObject("sendToTrayPanel.Enabled")));
			this.sendToTrayPanel.Font = ((System.Drawing.Font)(resources.GetObject("sendToTrayPanel.Font")));
			this.sendToTrayPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sendToTrayPanel.ImeMode")));
			this.sendToTrayPanel.Location = ((System.Drawing.Point)(resources.GetObject("sendToTrayPanel.Location")));
			this.sendToTrayPanel.Name = "sendToTrayPanel";
			this.sendToTrayPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sendToTrayPanel.RightToLeft")));
			this.sendToTrayPanel.Size = ((System.Drawing.Size)(resources.GetObject("sendToTrayPanel.Size")));
			this.sendToTrayPanel.TabIndex = ((int)(resources.GetObject("sendToTrayPanel.TabIndex")));
			this.sendToTrayPanel.Text = resources.GetString("sendToTrayPanel.Text");
			this.sendToTrayPanel.Visible = ((bool)(resources.GetObject("sendToTrayPanel.Visible")));
			// 
			// SendToTrayGroup
			// 
			this.SendToTrayGroup.AccessibleDescription = resources.GetString("SendToTrayGroup.AccessibleDescription");
			this.SendToTrayGroup.AccessibleName = resources.GetString("SendToTrayGroup.AccessibleName");
			this.SendToTrayGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SendToTrayGroup.Anchor")));
			this.SendToTrayGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SendToTrayGroup.BackgroundImage")));
			this.SendToTrayGroup.Controls.Add(this.TrayOnMinCheckbox);
			this.SendToTrayGroup.Controls.Add(this.TrayOnCloseCheckbox);
			this.SendToTrayGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SendToTrayGroup.Dock")));
			this.SendToTrayGroup.Enabled = ((bool)(resources.GetObject("SendToTrayGroup.Enabled")));
			this.SendToTrayGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.SendToTrayGroup.Font = ((System.Drawing.Font)(resources.GetObject("SendToTrayGroup.Font")));
			this.SendToTrayGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SendToTrayGroup.ImeMode")));
			this.SendToTrayGroup.Location = ((System.Drawing.Point)(resources.GetObject("SendToTrayGroup.Location")));
			this.SendToTrayGroup.Name = "SendToTrayGroup";
			this.SendToTrayGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SendToTrayGroup.RightToLeft")));
			this.SendToTrayGroup.Size = ((System.Drawing.Size)(resources.GetObject("SendToTrayGroup.Size")));
			this.SendToTrayGroup.TabIndex = ((int)(resources.GetObject("SendToTrayGroup.TabIndex")));
			this.SendToTrayGroup.TabStop = false;
			this.SendToTrayGroup.Text = resources.GetString("SendToTrayGroup.Text");
			this.SendToTrayGroup.Visible = ((bool)(resources.GetObject("SendToTrayGroup.Visible")));
			// 
			// TrayOnMinCheckbox
			// 
			this.TrayOnMinCheckbox.AccessibleDescription = resources.GetString("TrayOnMinCheckbox.AccessibleDescription");
			this.TrayOnMinCheckbox.AccessibleName = resources.GetString("TrayOnMinCheckbox.AccessibleName");
			this.TrayOnMinCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrayOnMinCheckbox.Anchor")));
			this.TrayOnMinCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("TrayOnMinCheckbox.Appearance")));
			this.TrayOnMinCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrayOnMinCheckbox.BackgroundImage")));
			this.TrayOnMinCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TrayOnMinCheckbox.CheckAlign")));
			this.TrayOnMinCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrayOnMinCheckbox.Dock")));
			this.TrayOnMinCheckbox.Enabled = ((bool)(resources.GetObject("TrayOnMinCheckbox.Enabled")));
			this.TrayOnMinCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("TrayOnMinCheckbox.FlatStyle")));
			this.TrayOnMinCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("TrayOnMinCheckbox.Font")));
			this.TrayOnMinCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("TrayOnMinCheckbox.Image")));
			this.TrayOnMinCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TrayOnMinCheckbox.ImageAlign")));
			this.TrayOnMinCheckbox.ImageIndex = ((int)(resources.GetObject("TrayOnMinCheckbox.ImageIndex")));
			this.TrayOnMinCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrayOnMinCheckbox.ImeMode")));
			this.TrayOnMinCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("TrayOnMinCheckbox.Location")));
			this.TrayOnMinCheckbox.Name = "TrayOnMinCheckbox";
			this.TrayOnMinCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrayOnMinCheckbox.RightToLeft")));
			this.TrayOnMinCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("TrayOnMinCheckbox.Size")));
			this.TrayOnMinCheckbox.TabIndex = ((int)(resources.GetObject("TrayOnMinCheckbox.TabIndex")));
			this.TrayOnMinCheckbox.Text = resources.GetString("TrayOnMinCheckbox.Text");
			this.TrayOnMinCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TrayOnMinCheckbox.TextAlign")));
			this.TrayOnMinCheckbox.Visible = ((bool)(resources.GetObject("TrayOnMinCheckbox.Visible")));
			// 
			// TrayOnCloseCheckbox
			// 
			this.TrayOnCloseCheckbox.AccessibleDescription = resources.GetString("TrayOnCloseCheckbox.AccessibleDescription");
			this.TrayOnCloseCheckbox.AccessibleName = resources.GetString("TrayOnCloseCheckbox.AccessibleName");
			this.TrayOnCloseCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TrayOnCloseCheckbox.Anchor")));
			this.TrayOnCloseCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("TrayOnCloseCheckbox.Appearance")));
			this.TrayOnCloseCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TrayOnCloseCheckbox.BackgroundImage")));
			this.TrayOnCloseCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TrayOnCloseCheckbox.CheckAlign")));
			this.TrayOnCloseCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TrayOnCloseCheckbox.Dock")));
			this.TrayOnCloseCheckbox.Enabled = ((bool)(resources.GetObject("TrayOnCloseCheckbox.Enabled")));
			this.TrayOnCloseCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("TrayOnCloseCheckbox.FlatStyle")));
			this.TrayOnCloseCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("TrayOnCloseCheckbox.Font")));
			this.TrayOnCloseCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("TrayOnCloseCheckbox.Image")));
			this.TrayOnCloseCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TrayOnCloseCheckbox.ImageAlign")));
			this.TrayOnCloseCheckbox.ImageIndex = ((int)(resources.GetObject("TrayOnCloseCheckbox.ImageIndex")));
			this.TrayOnCloseCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TrayOnCloseCheckbox.ImeMode")));
			this.TrayOnCloseCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("TrayOnCloseCheckbox.Location")));
			this.TrayOnCloseCheckbox.Name = "TrayOnCloseCheckbox";
			this.TrayOnCloseCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TrayOnCloseCheckbox.RightToLeft")));
			this.TrayOnCloseCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("TrayOnCloseCheckbox.Size")));
			this.TrayOnCloseCheckbox.TabIndex = ((int)(resources.GetObject("TrayOnCloseCheckbox.TabIndex")));
			this.TrayOnCloseCheckbox.Text = resources.GetString("TrayOnCloseCheckbox.Text");
			this.TrayOnCloseCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TrayOnCloseCheckbox.TextAlign")));
			this.TrayOnCloseCheckbox.Visible = ((bool)(resources.GetObject("TrayOnCloseCheckbox.Visible")));
			// 
			// TrayDisplayControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.TitleGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TrayDisplayControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TitleGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TraySwitchDelay)).EndInit();
			this.sendToTrayPanel.ResumeLayout(false);
			this.SendToTrayGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public bool ShowTemperatureIcon
		{
			get
			{
				return TemperatureCheckbox.Checked;
			}
			set
			{
				TemperatureCheckbox.Checked = value;
				// CheckedChanged fires only when the value actually changes, so this call makes
				// the dependency pass run even when the same value is set again.
				CheckTrayOptionDependencies();
			}
		}

		public bool ShowConditionIcon
		{
			get
			{
				return ConditionIconCheckbox.Checked;
			}
			set
			{
				ConditionIconCheckbox.Checked = value;
				CheckTrayOptionDependencies();
			}
		}

		/// <summary>
		/// Counts ticked icon checkboxes, from 0 to 2.
		/// </summary>
		private int NumIcons
		{
			get
			{
				int count = 0;
				if (TemperatureCheckbox.Checked) count++;
				if (ConditionIconCheckbox.Checked) count++;
				return count;
			}
		}

		private void CheckTrayOptionDependencies()
		{
			SendToTrayGroup.Enabled = NumIcons > 0;
			BothIconsRadio.Enabled = SingleIconRadio.Enabled = NumIcons > 1;
			// The delay matters only when two icons alternate. For example, both boxes ticked with
			// SingleIconRadio checked enables it, while a single ticked icon keeps it disabled
			// whatever the radio says.
			TraySwitchDelay.Enabled = SecondsLabel.Enabled = NumIcons > 1 && SingleIconRadio.Checked;
			CheckTrayEnabled();
		}

		public int TraySwitchInterval
		{
			get
			{
				// Returns -1 when both icons show together, otherwise whole seconds from the 1 to
				// 10 spinner.
				return	BothIconsRadio.Checked ? -1 : Convert.ToInt32(TraySwitchDelay.Value);
			}
			set
			{
				// Clamped to at least 1 to match the spinner Minimum. Setting -1 stores 1 in the
				// spinner and selects BothIconsRadio.
				TraySwitchDelay.Value = Math.Max(1, value);
				SingleIconRadio.Checked = TraySwitchDelay.Enabled =
					SecondsLabel.Enabled = value > 0;
				BothIconsRadio.Checked = value <= 0;
			}
		}

		public bool TrayOnMinimize
		{
			get
			{
				// Reports false when no icon is ticked, matching the disabled SendToTrayGroup.
				return TrayOnMinCheckbox.Checked && NumIcons > 0;
			}
			set
			{
				TrayOnMinCheckbox.Checked = value;
			}
		}
		public bool TrayOnClose
		{
			get
			{
				return TrayOnCloseCheckbox.Checked && NumIcons > 0;
			}
			set
			{
				TrayOnCloseCheckbox.Checked = value;
			}
		}

		private TrayChangedEventHandler _trayChanged;

		public event TrayChangedEventHandler TrayChanged
		{
			add
			{
				lock(this)
				{
					_trayChanged += value;
				}
			}
			remove
			{
				lock(this)
				{
					_trayChanged -= value;
				}
			}
		}

		private void OnTrayChanged(TrayChangedEventArgs e)
		{
			// With no subscribers the change is dropped.
			if(_trayChanged != null)
			{
				_trayChanged(this, e);
			}
		}		

		private void TrayCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckTrayOptionDependencies();
		}

		private void IconsRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckTrayOptionDependencies();
		}

		private void TrayHelpButton_Click(object sender, System.EventArgs e)
		{
			// The newline and the product name are passed as format arguments 0 and 1 of the
			// resource text.
			MessageBox.Show(string.Format(localizedStrings.GetString("TrayHelpMsg"),
				Environment.NewLine, Application.ProductName),
				localizedStrings.GetString("TrayHelpTitle"),
				MessageBoxButtons.OK,
				MessageBoxIcon.Information);
		}

		public void CheckTrayEnabled()
		{
			// Builds a flag set: both ticked gives Temperature | Condition. When none is ticked,
			// None is still raised.
			TrayIcons icons = TrayIcons.None;
			if(TemperatureCheckbox.Checked) icons |= TrayIcons.Temperature;
			if(ConditionIconCheckbox.Checked) icons |= TrayIcons.Condition;
			OnTrayChanged(new TrayChangedEventArgs(icons));
		}
	}
}
