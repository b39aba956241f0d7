/*
 * Provides a settings panel for temperature alerts: two checkboxes with numeric thresholds, a
 * radio pair choosing actual or feels-like temperature, an option to show alerts on the icon, and
 * a help link. The public properties read and write these controls directly and keep no separate
 * copy of the settings. Only the unit flag and the tray flag are held in fields. Which controls
 * are enabled follows from TrayEnabled and the two alert checkboxes: each alert setter and the
 * TrayEnabled setter recompute it, ending with CheckExtremeTempsInTrayEnabled. ImperialUnits
 * converts both thresholds when the unit changes and relabels them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Common;

namespace RenneVio.WeatherAlert.Settings
{
    public class TemperatureAlertControl : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.LinkLabel ExplainTemperatureAlertLink;
        private System.Windows.Forms.CheckBox showTempAlertsInIcon;
        private System.Windows.Forms.NumericUpDown TempBelowThreshold;
        private System.Windows.Forms.CheckBox TempBelowCheckbox;
        private System.Windows.Forms.NumericUpDown TempAboveThreshold;
        private System.Windows.Forms.CheckBox TempAboveCheckbox;
        private System.Windows.Forms.RadioButton ActualButton;
        private System.Windows.Forms.RadioButton FeelsLikeButton;
        private System.Windows.Forms.Label WhichTempLabel;
        private System.Windows.Forms.GroupBox TitleGroup;
        private System.Windows.Forms.Label AlertLabel;
        private System.Windows.Forms.Label UnitLabelAbove;
        private System.Windows.Forms.Label UnitLabelBelow;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Supplies the unit label texts and the help message and title, looked up by key.
        /// </summary>
        private System.Resources.ResourceManager localizedStrings;
        /// <summary>
        /// Starts true, so the constructor's defaults of 70 and 30 are Fahrenheit values;
        /// ImperialUnits converts the thresholds only when this flag flips.
        /// </summary>
        private bool alertTempsInF = true;

        public TemperatureAlertControl()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
            localizedStrings = new System.Resources.ResourceManager("RenneVio.WeatherAlert.Settings.TemperatureAlertControlStrings", System.Reflection.Assembly.GetExecutingAssembly());
            // HasTrayIcon is still false at this point, so the Alert getters return false and the
            // shared controls below are computed as disabled until TrayEnabled is set.
            AlertOnHighTemperature = true;
            AlertOnLowTemperature = true;
            HighTemperatureThreshold = 70;
            LowTemperatureThreshold = 30;
            UseActualTemperatureForAlerts = true;
            ShowAlertsOnIcon = true;

			// Set last so the control is enabled and the shared enablement is recomputed now that
			// the alert getters can return true.
			TrayEnabled = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TemperatureAlertControl));
            this.TitleGroup = new System.Windows.Forms.GroupBox();
            this.ExplainTemperatureAlertLink = new System.Windows.Forms.LinkLabel();
            this.showTempAlertsInIcon = new System.Windows.Forms.CheckBox();
            this.AlertLabel = new System.Windows.Forms.Label();
            this.TempBelowThreshold = new System.Windows.Forms.NumericUpDown();
            this.TempBelowCheckbox = new System.Windows.Forms.CheckBox();
            this.TempAboveThreshold = new System.Windows.Forms.NumericUpDown();
            this.TempAboveCheckbox = new System.Windows.Forms.CheckBox();
            this.UnitLabelAbove = new System.Windows.Forms.Label();
            this.UnitLabelBelow = new System.Windows.Forms.Label();
            this.ActualButton = new System.Windows.Forms.RadioButton();
            this.FeelsLikeButton = new System.Windows.Forms.RadioButton();
            this.WhichTempLabel = new System.Windows.Forms.Label();
            this.TitleGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TempBelowThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TempAboveThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // TitleGroup
            // 
            this.TitleGroup.AccessibleDescription = resources.GetString("TitleGroup.AccessibleDescription");
            this.TitleGroup.AccessibleName = resources.GetString("TitleGroup.AccessibleName");
            this.TitleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TitleGroup.Anchor")));
            this.TitleGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TitleGroup.BackgroundImage")));
            this.TitleGroup.Controls.Add(this.ExplainTemperatureAlertLink);
            this.TitleGroup.Controls.Add(this.showTempAlertsInIcon);
            this.TitleGroup.Controls.Add(this.AlertLabel);
            this.TitleGroup.Controls.Add(this.TempBelowThreshold);
            this.TitleGroup.Controls.Add(this.TempBelowCheckbox);
            this.TitleGroup.Controls.Add(this.TempAboveThreshold);
            this.TitleGroup.Controls.Add(this.TempAboveCheckbox);
            this.TitleGroup.Controls.Add(this.UnitLabelAbove);
            this.TitleGroup.Controls.Add(this.UnitLabelBelow);
            this.TitleGroup.Controls.Add(this.ActualButton);
            this.TitleGroup.Controls.Add(this.FeelsLikeButton);
            this.TitleGroup.Controls.Add(this.WhichTempLabel);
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
            // ExplainTemperatureAlertLink
            // 
            this.ExplainTemperatureAlertLink.AccessibleDescription = resources.GetString("ExplainTemperatureAlertLink.AccessibleDescription");
            this.ExplainTemperatureAlertLink.AccessibleName = resources.GetString("ExplainTemperatureAlertLink.AccessibleName");
            this.ExplainTemperatureAlertLink.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ExplainTemperatureAlertLink.Anchor")));
            this.ExplainTemperatureAlertLink.AutoSize = ((bool)(resources.GetObject("ExplainTemperatureAlertLink.AutoSize")));
            this.ExplainTemperatureAlertLink.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ExplainTemperatureAlertLink.Dock")));
            this.ExplainTemperatureAlertLink.Enabled = ((bool)(resources.GetObject("ExplainTemperatureAlertLink.Enabled")));
            this.ExplainTemperatureAlertLink.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ExplainTemperatureAlertLink.Font = ((System.Drawing.Font)(resources.GetObject("ExplainTemperatureAlertLink.Font")));
            this.ExplainTemperatureAlertLink.Image = ((System.Drawing.Image)(resources.GetObject("ExplainTemperatureAlertLink.Image")));
            this.ExplainTemperatureAlertLink.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ExplainTemperatureAlertLink.ImageAlign")));
            this.ExplainTemperatureAlertLink.ImageIndex = ((int)(resources.GetObject("ExplainTemperatureAlertLink.ImageIndex")));
            this.ExplainTemperatureAlertLink.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ExplainTemperatureAlertLink.ImeMode")));
            this.ExplainTemperatureAlertLink.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("ExplainTemperatureAlertLink.LinkArea")));
            this.ExplainTemperatureAlertLink.Location = ((System.Drawing.Point)(resources.GetObject("ExplainTemperatureAlertLink.Location")));
            this.ExplainTemperatureAlertLink.Name = "ExplainTemperatureAlertLink";
            this.ExplainTemperatureAlertLink.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ExplainTemperatureAlertLink.RightToLeft")));
            this.ExplainTemperatureAlertLink.Size = ((System.Drawing.Size)(resources.GetObject("ExplainTemperatureAlertLink.Size")));
            this.ExplainTemperatureAlertLink.TabIndex = ((int)(resources.GetObject("ExplainTemperatureAlertLink.TabIndex")));
            this.ExplainTemperatureAlertLink.TabStop = true;
            this.ExplainTemperatureAlertLink.Text = resources.GetString("ExplainTemperatureAlertLink.Text");
            this.ExplainTemperatureAlertLink.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ExplainTemperatureAlertLink.TextAlign")));
            this.ExplainTemperatureAlertLink.Visible = ((bool)(resources.GetObject("ExplainTemperatureAlertLink.Visible")));
            this.ExplainTemperatureAlertLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ExplainTemperatureAlertLink_LinkClicked);
            // 
            // showTempAlertsInIcon
            // 
            this.showTempAlertsInIcon.AccessibleDescription = resources.GetString("showTempAlertsInIcon.AccessibleDescription");
            this.showTempAlertsInIcon.AccessibleName = resources.GetString("showTempAlertsInIcon.AccessibleName");
            this.showTempAlertsInIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("showTempAlertsInIcon.Anchor")));
            this.showTempAlertsInIcon.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("showTempAlertsInIcon.Appearance")));
            this.showTempAlertsInIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("showTempAlertsInIcon.BackgroundImage")));
            this.showTempAlertsInIcon.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("showTempAlertsInIcon.CheckAlign")));
            this.showTempAlertsInIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("showTempAlertsInIcon.Dock")));
            this.showTempAlertsInIcon.Enabled = ((bool)(resources.GetObject("showTempAlertsInIcon.Enabled")));
            this.showTempAlertsInIcon.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("showTempAlertsInIcon.FlatStyle")));
            this.showTempAlertsInIcon.Font = ((System.Drawing.Font)(resources.GetObject("showTempAlertsInIcon.Font")));
            this.showTempAlertsInIcon.Image = ((System.Drawing.Image)(resources.GetObject("showTempAlertsInIcon.Image")));
            this.showTempAlertsInIcon.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("showTempAlertsInIcon.ImageAlign")));
            this.showTempAlertsInIcon.ImageIndex = ((int)(resources.GetObject("showTempAlertsInIcon.ImageIndex")));
            this.showTempAlertsInIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("showTempAlertsInIcon.ImeMode")));
            this.showTempAlertsInIcon.Location = ((System.Drawing.Point)(resources.GetObject("showTempAlertsInIcon.Location")));
            this.showTempAlertsInIcon.Name = "showTempAlertsInIcon";
            this.showTempAlertsInIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("showTempAlertsInIcon.RightToLeft")));
            this.showTempAlertsInIcon.Size = ((System.Drawing.Size)(resources.GetObject("showTempAlertsInIcon.Size")));
            this.showTempAlertsInIcon.TabIndex = ((int)(resources.GetObject("showTempAlertsInIcon.TabIndex")));
            this.showTempAlertsInIcon.Text = resources.GetString("showTempAlertsInIcon.Text");
            this.showTempAlertsInIcon.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("showTempAlertsInIcon.TextAlign")));
            this.showTempAlertsInIcon.Visible = ((bool)(resources.GetObject("showTempAlertsInIcon.Visible")));
            // 
            // AlertLabel
            // 
            this.AlertLabel.AccessibleDescription = resources.GetString("AlertLabel.AccessibleDescription");
            this.AlertLabel.AccessibleName = resources.GetString("AlertLabel.AccessibleName");
            this.AlertLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlertLabel.Anchor")));
            this.AlertLabel.AutoSize = ((bool)(resources.GetObject("AlertLabel.AutoSize")));
            this.AlertLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlertLabel.Dock")));
            this.AlertLabel.Enabled = ((bool)(resources.GetObject("AlertLabel.Enabled")));
            this.AlertLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.AlertLabel.Font = ((System.Drawing.Font)(resources.GetObject("AlertLabel.Font")));
            this.AlertLabel.Image = ((System.Drawing.Image)(resources.GetObject("AlertLabel.Image")));
            this.AlertLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlertLabel.ImageAlign")));
            this.AlertLabel.ImageIndex = ((int)(resources.GetObject("AlertLabel.ImageIndex")));
            this.AlertLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlertLabel.ImeMode")));
            this.AlertLabel.Location = ((System.Drawing.Point)(resources.GetObject("AlertLabel.Location")));
            this.AlertLabel.Name = "AlertLabel";
            this.AlertLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlertLabel.RightToLeft")));
            this.AlertLabel.Size = ((System.Drawing.Size)(resources.GetObject("AlertLabel.Size")));
            this.AlertLabel.TabIndex = ((int)(resources.GetObject("AlertLabel.TabIndex")));
            this.AlertLabel.Text = resources.GetString("AlertLabel.Text");
            this.AlertLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AlertLabel.TextAlign")));
            this.AlertLabel.Visible = ((bool)(resources.GetObject("AlertLabel.Visible")));
            // 
            // TempBelowThreshold
            // 
            this.TempBelowThreshold.AccessibleDescription = resources.GetString("TempBelowThreshold.AccessibleDescription");
            this.TempBelowThreshold.AccessibleName = resources.GetString("TempBelowThreshold.AccessibleName");
            this.TempBelowThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TempBelowThreshold.Anchor")));
            this.TempBelowThreshold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TempBelowThreshold.Dock")));
            this.TempBelowThreshold.Enabled = ((bool)(resources.GetObject("TempBelowThreshold.Enabled")));
            this.TempBelowThreshold.Font = ((System.Drawing.Font)(resources.GetObject("TempBelowThreshold.Font")));
            this.TempBelowThreshold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TempBelowThreshold.ImeMode")));
            this.TempBelowThreshold.Location = ((System.Drawing.Point)(resources.GetObject("TempBelowThreshold.Location")));
            this.TempBelowThreshold.Minimum = new decimal(new int[] {
																		50,
																		0,
																		0,
																		-2147483648});
            this.TempBelowThreshold.Name = "TempBelowThreshold";
            this.TempBelowThreshold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TempBelowThreshold.RightToLeft")));
            this.TempBelowThreshold.Size = ((System.Drawing.Size)(resources.GetObject("TempBelowThreshold.Size")));
            this.TempBelowThreshold.TabIndex = ((int)(resources.GetObject("TempBelowThreshold.TabIndex")));
            this.TempBelowThreshold.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("TempBelowThreshold.TextAlign")));
            this.TempBelowThreshold.ThousandsSeparator = ((bool)(resources.GetObject("TempBelowThreshold.ThousandsSeparator")));
            this.TempBelowThreshold.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("TempBelowThreshold.UpDownAlign")));
            this.TempBelowThreshold.Visible = ((bool)(resources.GetObject("TempBelowThreshold.Visible")));
            // 
            // TempBelowCheckbox
            // 
            this.TempBelowCheckbox.AccessibleDescription = resources.GetString("TempBelowCheckbox.AccessibleDescription");
            this.TempBelowCheckbox.AccessibleName = resources.GetString("TempBelowCheckbox.AccessibleName");
            this.TempBelowCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TempBelowCheckbox.Anchor")));
            this.TempBelowCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("TempBelowCheckbox.Appearance")));
            this.TempBelowCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TempBelowCheckbox.BackgroundImage")));
            this.TempBelowCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TempBelowCheckbox.CheckAlign")));
            this.TempBelowCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TempBelowCheckbox.Dock")));
            this.TempBelowCheckbox.Enabled = ((bool)(resources.GetObject("TempBelowCheckbox.Enabled")));
            this.TempBelowCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("TempBelowCheckbox.FlatStyle")));
            this.TempBelowCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("TempBelowCheckbox.Font")));
            this.TempBelowCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("TempBelowCheckbox.Image")));
            this.TempBelowCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TempBelowCheckbox.ImageAlign")));
            this.TempBelowCheckbox.ImageIndex = ((int)(resources.GetObject("TempBelowCheckbox.ImageIndex")));
            this.TempBelowCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TempBelowCheckbox.ImeMode")));
            this.TempBelowCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("TempBelowCheckbox.Location")));
            this.TempBelowCheckbox.Name = "TempBelowCheckbox";
            this.TempBelowCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TempBelowCheckbox.RightToLeft")));
            this.TempBelowCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("TempBelowCheckbox.Size")));
            this.TempBelowCheckbox.TabIndex = ((int)(resources.GetObject("TempBelowCheckbox.TabIndex")));
            this.TempBelowCheckbox.Text = resources.GetString("TempBelowCheckbox.Text");
            this.TempBelowCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TempBelowCheckbox.TextAlign")));
            this.TempBelowCheckbox.Visible = ((bool)(resources.GetObject("TempBelowCheckbox.Visible")));
            this.TempBelowCheckbox.CheckedChanged += new System.EventHandler(this.TempBelowCheckbox_CheckedChanged);
            // 
            // TempAboveThreshold
            // 
            this.TempAboveThreshold.AccessibleDescription = resources.GetString("TempAboveThreshold.AccessibleDescription");
            this.TempAboveThreshold.AccessibleName = resources.GetString("TempAboveThreshold.AccessibleName");
            this.TempAboveThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TempAboveThreshold.Anchor")));
            this.TempAboveThreshold.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TempAboveThreshold.Dock")));
            this.TempAboveThreshold.Enabled = ((bool)(resources.GetObject("TempAboveThreshold.Enabled")));
            this.TempAboveThreshold.Font = ((System.Drawing.Font)(resources.GetObject("TempAboveThreshold.Font")));
            this.TempAboveThreshold.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TempAboveThreshold.ImeMode")));
            this.TempAboveThreshold.Location = ((System.Drawing.Point)(resources.GetObject("TempAboveThreshold.Location")));
            this.TempAboveThreshold.Minimum = new decimal(new int[] {
																		50,
																		0,
																		0,
																		-2147483648});
            this.TempAboveThreshold.Name = "TempAboveThreshold";
            this.TempAboveThreshold.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TempAboveThreshold.RightToLeft")));
            this.TempAboveThreshold.Size = ((System.Drawing.Size)(resources.GetObject("TempAboveThreshold.Size")));
            this.TempAboveThreshold.TabIndex = ((int)(resources.GetObject("TempAboveThreshold.TabIndex")));
            this.TempAboveThreshold.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("TempAboveThreshold.TextAlign")));
            this.TempAboveThreshold.ThousandsSeparator = ((bool)(resources.GetObject("TempAboveThreshold.ThousandsSeparator")));
            this.TempAboveThreshold.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("TempAboveThreshold.UpDownAlign")));
            this.TempAboveThreshold.Visible = ((bool)(resources.GetObject("TempAboveThreshold.Visible")));
            // 
            // TempAboveCheckbox
            // 
            this.TempAboveCheckbox.AccessibleDescription = resources.GetString("TempAboveCheckbox.AccessibleDescription");
            this.TempAboveCheckbox.AccessibleName = resources.GetString("TempAboveCheckbox.AccessibleName");
            this.TempAboveCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TempAboveCheckbox.Anchor")));
            this.TempAboveCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("TempAboveCheckbox.Appearance")));
            this.TempAboveCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TempAboveCheckbox.BackgroundImage")));
            this.TempAboveCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TempAboveCheckbox.CheckAlign")));
            this.TempAboveCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TempAboveCheckbox.Dock")));
            this.TempAboveCheckbox.Enabled = ((bool)(resources.GetObject("TempAboveCheckbox.Enabled")));
            this.TempAboveCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("TempAboveCheckbox.FlatStyle")));
            this.TempAboveCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("TempAboveCheckbox.Font")));
            this.TempAboveCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("TempAboveCheckbox.Image")));
            this.TempAboveCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TempAboveCheckbox.ImageAlign")));
            this.TempAboveCheckbox.ImageIndex = ((int)(resources.GetObject("TempAboveCheckbox.ImageIndex")));
            this.TempAboveCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TempAboveCheckbox.ImeMode")));
            this.TempAboveCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("TempAboveCheckbox.Location")));
            this.TempAboveCheckbox.Name = "TempAboveCheckbox";
            this.TempAboveCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TempAboveCheckbox.RightToLeft")));
            this.TempAboveCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("TempAboveCheckbox.Size")));
            this.TempAboveCheckbox.TabIndex = ((int)(resources.GetObject("TempAboveCheckbox.TabIndex")));
            this.TempAboveCheckbox.Text = resources.GetString("TempAboveCheckbox.Text");
            this.TempAboveCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TempAboveCheckbox.TextAlign")));
            this.TempAboveCheckbox.Visible = ((bool)(resources.GetObject("TempAboveCheckbox.Visible")));
            this.TempAboveCheckbox.CheckedChanged += new System.EventHandler(this.TempAboveCheckbox_CheckedChanged);
            // 
            // UnitLabelAbove
            // 
            this.UnitLabelAbove.AccessibleDescription = resources.GetString("UnitLabelAbove.AccessibleDescription");
            this.UnitLabelAbove.AccessibleName = resources.GetString("UnitLabelAbove.AccessibleName");
            this.UnitLabelAbove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("UnitLabelAbove.Anchor")));
            this.UnitLabelAbove.AutoSize = ((bool)(resources.GetObject("UnitLabelAbove.AutoSize")));
            this.UnitLabelAbove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("UnitLabelAbove.Dock")));
            this.UnitLabelAbove.Enabled = ((bool)(resources.GetObject("UnitLabelAbove.Enabled")));
            this.UnitLabelAbove.Font = ((System.Drawing.Font)(resources.GetObject("UnitLabelAbove.Font")));
            this.UnitLabelAbove.Image = ((System.Drawing.Image)(resources.GetObject("UnitLabelAbove.Image")));
            this.UnitLabelAbove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("UnitLabelAbove.ImageAlign")));
            this.UnitLabelAbove.ImageIndex = ((int)(resources.GetObject("UnitLabelAbove.ImageIndex")));
            this.UnitLabelAbove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("UnitLabelAbove.ImeMode")));
            this.UnitLabelAbove.Location = ((System.Drawing.Point)(resources.GetObject("UnitLabelAbove.Location")));
            this.UnitLabelAbove.Name = "UnitLabelAbove";
            this.UnitLabelAbove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("UnitLabelAbove.RightToLeft")));
            this.UnitLabelAbove.Size = ((System.Drawing.Size)(resources.GetObject("UnitLabelAbove.Size")));
            this.UnitLabelAbove.TabIndex = ((int)(resources.GetObject("UnitLabelAbove.TabIndex")));
            this.UnitLabelAbove.Text = resources.GetString("UnitLabelAbove.Text");
            this.UnitLabelAbove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("UnitLabelAbove.TextAlign")));
            this.UnitLabelAbove.Visible = ((bool)(resources.GetObject("UnitLabelAbove.Visible")));
            // 
            // UnitLabelBelow
            // 
            this.UnitLabelBelow.AccessibleDescription = resources.GetString("UnitLabelBelow.AccessibleDescription");
            this.UnitLabelBelow.AccessibleName = resources.GetString("UnitLabelBelow.AccessibleName");
            this.UnitLabelBelow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("UnitLabelBelow.Anchor")));
            this.UnitLabelBelow.AutoSize = ((bool)(resources.GetObject("UnitLabelBelow.AutoSize")));
            this.UnitLabelBelow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("UnitLabelBelow.Dock")));
            this.UnitLabelBelow.Enabled = ((bool)(resources.GetObject("UnitLabelBelow.Enabled")));
            this.UnitLabelBelow.Font = ((System.Drawing.Font)(resources.GetObject("UnitLabelBelow.Font")));
            this.UnitLabelBelow.Image = ((System.Drawing.Image)(resources.GetObject("UnitLabelBelow.Image")));
            this.UnitLabelBelow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("UnitLabelBelow.ImageAlign")));
            this.UnitLabelBelow.ImageIndex = ((int)(resources.GetObject("UnitLabelBelow.ImageIndex")));
            this.UnitLabelBelow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("UnitLabelBelow.ImeMode")));
            this.UnitLabelBelow.Location = ((System.Drawing.Point)(resources.GetObject("UnitLabelBelow.Location")));
            this.UnitLabelBelow.Name = "UnitLabelBelow";
            this.UnitLabelBelow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("UnitLabelBelow.RightToLeft")));
            this.UnitLabelBelow.Size = ((System.Drawing.Size)(resources.GetObject("UnitLabelBelow.Size")));
            this.UnitLabelBelow.TabIndex = ((int)(resources.GetObject("UnitLabelBelow.TabIndex")));
            this.UnitLabelBelow.Text = resources.GetString("UnitLabelBelow.Text");
            this.UnitLabelBelow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("UnitLabelBelow.TextAlign")));
            this.UnitLabelBelow.Visible = ((bool)(resources.GetObject("UnitLabelBelow.Visible")));
            // 
            // ActualButton
            // 
            this.ActualButton.AccessibleDescription = resources.GetString("ActualButton.AccessibleDescription");
            this.ActualButton.AccessibleName = resources.GetString("ActualButton.AccessibleName");
            this.ActualButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ActualButton.Anchor")));
            this.ActualButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ActualButton.Appearance")));
            this.ActualButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActualButton.BackgroundImage")));
            this.ActualButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ActualButton.CheckAlign")));
            this.ActualButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ActualButton.Dock")));
            this.ActualButton.Enabled = ((bool)(resources.GetObject("ActualButton.Enabled")));
            this.ActualButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ActualButton.FlatStyle")));
            this.ActualButton.Font = ((System.Drawing.Font)(resources.GetObject("ActualButton.Font")));
            this.ActualButton.Image = ((System.Drawing.Image)(resources.GetObject("ActualButton.Image")));
            this.ActualButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ActualButton.ImageAlign")));
            this.ActualButton.ImageIndex = ((int)(resources.GetObject("ActualButton.ImageIndex")));
            this.ActualButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ActualButton.ImeMode")));
            this.ActualButton.Location = ((System.Drawing.Point)(resources.GetObject("ActualButton.Location")));
            this.ActualButton.Name = "ActualButton";
            this.ActualButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ActualButton.RightToLeft")));
            this.ActualButton.Size = ((System.Drawing.Size)(resources.GetObject("ActualButton.Size")));
            this.ActualButton.TabIndex = ((int)(resources.GetObject("ActualButton.TabIndex")));
            this.ActualButton.Text = resources.GetString("ActualButton.Text");
            this.ActualButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ActualButton.TextAlign")));
            this.ActualButton.Visible = ((bool)(resources.GetObject("ActualButton.Visible")));
            // 
            // FeelsLikeButton
            // 
            this.FeelsLikeButton.AccessibleDescription = resources.GetString("FeelsLikeButton.AccessibleDescription");
            this.FeelsLikeButton.AccessibleName = resources.GetString("FeelsLikeButton.AccessibleName");
            this.FeelsLikeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FeelsLikeButton.Anchor")));
            this.FeelsLikeButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("FeelsLikeButton.Appearance")));
            this.FeelsLikeButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FeelsLikeButton.BackgroundImage")));
            this.FeelsLikeButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FeelsLikeButton.CheckAlign")));
            this.FeelsLikeButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FeelsLikeButton.Dock")));
            this.FeelsLikeButton.Enabled = ((bool)(resources.GetObject("FeelsLikeButton.Enabled")));
            this.FeelsLikeButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("FeelsLikeButton.FlatStyle")));
            this.FeelsLikeButton.Font = ((System.Drawing.Font)(resources.GetObject("FeelsLikeButton.Font")));
            this.FeelsLikeButton.Image = ((System.Drawing.Image)(resources.GetObject("FeelsLikeButton.Image")));
            this.FeelsLikeButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FeelsLikeButton.ImageAlign")));
            this.FeelsLikeButton.ImageIndex = ((int)(resources.GetObject("FeelsLikeButton.ImageIndex")));
            this.FeelsLikeButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FeelsLikeButton.ImeMode")));
            this.FeelsLikeButton.Location = ((System.Drawing.Point)(resources.GetObject("FeelsLikeButton.Location")));
            this.FeelsLikeButton.Name = "FeelsLikeButton";
            this.FeelsLikeButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FeelsLikeButton.RightToLeft")));
            this.FeelsLikeButton.Size = ((System.Drawing.Size)(resources.GetObject("FeelsLikeButton.Size")));
            this.FeelsLikeButton.TabIndex = ((int)(resources.GetObject("FeelsLikeButton.TabIndex")));
            this.FeelsLikeButton.Text = resources.GetString("FeelsLikeButton.Text");
            this.FeelsLikeButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FeelsLikeButton.TextAlign")));
            this.FeelsLikeButton.Visible = ((bool)(resources.GetObject("FeelsLikeButton.Visible")));
            // 
            // WhichTempLabel
            // 
            this.WhichTempLabel.AccessibleDescription = resources.GetString("WhichTempLabel.AccessibleDescription");
            this.WhichTempLabel.AccessibleName = resources.GetString("WhichTempLabel.AccessibleName");
            this.WhichTempLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WhichTempLabel.Anchor")));
            this.WhichTempLabel.AutoSize = ((bool)(resources.GetObject("WhichTempLabel.AutoSize")));
            this.WhichTempLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WhichTempLabel.Dock")));
            this.WhichTempLabel.Enabled = ((bool)(resources.GetObject("WhichTempLabel.Enabled")));
            this.WhichTempLabel.Font = ((System.Drawing.Font)(resources.GetObject("WhichTempLabel.Font")));
            this.WhichTempLabel.Image = ((System.Drawing.Image)(resources.GetObject("WhichTempLabel.Image")));
            this.WhichTempLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WhichTempLabel.ImageAlign")));
            this.WhichTempLabel.ImageIndex = ((int)(resources.GetObject("WhichTempLabel.ImageIndex")));
            this.WhichTempLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WhichTempLabel.ImeMode")));
            this.WhichTempLabel.Location = ((System.Drawing.Point)(resources.GetObject("WhichTempLabel.Location")));
            this.WhichTempLabel.Name = "WhichTempLabel";
            this.WhichTempLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WhichTempLabel.RightToLeft")));
            this.WhichTempLabel.Size = ((System.Drawing.Size)(resources.GetObject("WhichTempLabel.Size")));
            this.WhichTempLabel.TabIndex = ((int)(resources.GetObject("WhichTempLabel.TabIndex")));
            this.WhichTempLabel.Text = resources.GetString("WhichTempLabel.Text");
            this.WhichTempLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WhichTempLabel.TextAlign")));
            this.WhichTempLabel.Visible = ((bool)(resources.GetObject("WhichTempLabel.Visible")));
            // 
            // TemperatureAlertControl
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
            this.Name = "TemperatureAlertControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TitleGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TempBelowThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TempAboveThreshold)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public bool AlertOnHighTemperature 
		{
            get 
			{ 
				// Reads false whenever the tray is disabled, even with the box ticked.
				return TempAboveCheckbox.Checked && TrayEnabled;
			}
            set 
			{
                // Changing Checked raises CheckedChanged, whose handler calls this setter again
                // with the same value; that second assignment changes nothing and raises no event,
                // so the re-entry stops after one level.
                TempAboveCheckbox.Checked = value;
                TempAboveThreshold.Enabled = UnitLabelAbove.Enabled = value;
                // Computed through the getters, so these stay disabled while TrayEnabled is false
                // even if a box is ticked.
                WhichTempLabel.Enabled = ActualButton.Enabled = FeelsLikeButton.Enabled = showTempAlertsInIcon.Enabled = ExplainTemperatureAlertLink.Enabled = this.AlertOnHighTemperature || this.AlertOnLowTemperature;
				CheckExtremeTempsInTrayEnabled();
            }
        }
        
        public int HighTemperatureThreshold 
		{
            get 
			{ 
				// Convert.ToInt32 rounds a fractional decimal to the nearest integer, ties to
				// even.
				return Convert.ToInt32(TempAboveThreshold.Value);
            }
            set 
			{
                try
                {
                    // NumericUpDown throws ArgumentOutOfRangeException, a subclass of
                    // ArgumentException, for values outside its Minimum..Maximum; e.g. setting 150
                    // while in Fahrenheit stores 70 instead.
                    TempAboveThreshold.Value = value;
                }
                catch (System.ArgumentException)
                {
                    // The fallback depends on the current unit; a unit change sets the new unit
                    // before converting.
                    if (alertTempsInF)
                        TempAboveThreshold.Value = 70;
                    else
                        TempAboveThreshold.Value = 30;
                }
            }
        }

        public bool AlertOnLowTemperature 
		{
            get 
			{
                return TempBelowCheckbox.Checked && TrayEnabled;
            }
            set 
			{
                TempBelowCheckbox.Checked = value;
                TempBelowThreshold.Enabled = UnitLabelBelow.Enabled = value;
                WhichTempLabel.Enabled = ActualButton.Enabled = FeelsLikeButton.Enabled = showTempAlertsInIcon.Enabled = ExplainTemperatureAlertLink.Enabled = this.AlertOnHighTemperature || this.AlertOnLowTemperature;
				CheckExtremeTempsInTrayEnabled();
            }
        }

        public int LowTemperatureThreshold 
		{
            get
			{ 
				return Convert.ToInt32(TempBelowThreshold.Value);
            }
            set 
			{
                try
                {
                    TempBelowThreshold.Value = value;
                }
                catch (System.ArgumentException)
                {
                    // Fallback for the low threshold is 30 in Fahrenheit or 2 in Celsius; e.g.
                    // setting -60 while in Celsius stores 2.
                    if (alertTempsInF)
                        TempBelowThreshold.Value = 30;
                    else
                        TempBelowThreshold.Value = 2;
                }
            }
        }

        public bool UseActualTemperatureForAlerts 
		{
            get 
			{ 
				return ActualButton.Checked;
            }
            set 
			{
                ActualButton.Checked = value;
                // Needed because unchecking ActualButton alone does not check its partner, which
                // would leave neither option selected.
                FeelsLikeButton.Checked = !value;
            }
        }

        public bool ShowAlertsOnIcon 
		{
            get 
			{ 
				return showTempAlertsInIcon.Checked;
            }
            set 
			{
                showTempAlertsInIcon.Checked = value;
            }
        }

        public bool ImperialUnits 
		{
            get 
			{
                return alertTempsInF;
            }
            set
            {
                // Conversion runs only on an actual unit change; setting the current unit again
                // just reloads the label text, so the thresholds are never converted twice.
                if (value)
                {
                    if (!alertTempsInF)
                    {
                        // The unit is set first, so a converted value outside -50..100 is
                        // replaced by the fallback for the new unit.
                        alertTempsInF = true;
                        // Each threshold goes through its own setter, so each falls back
                        // independently if its converted value is out of range.
                        HighTemperatureThreshold = CommonUtilities.CToF(HighTemperatureThreshold);
                        LowTemperatureThreshold = CommonUtilities.CToF(LowTemperatureThreshold);
                    }
                    UnitLabelAbove.Text = UnitLabelBelow.Text = this.localizedStrings.GetString("FahrenheitDisplayText");
                }
                else
                {
                    if (alertTempsInF)
                    {
                        alertTempsInF = false;
                        // A converted value outside the range becomes 30 for the high threshold or
                        // 2 for the low one.
                        HighTemperatureThreshold = CommonUtilities.FToC(HighTemperatureThreshold);
                        LowTemperatureThreshold = CommonUtilities.FToC(LowTemperatureThreshold);
                    }
                    UnitLabelAbove.Text = UnitLabelBelow.Text = this.localizedStrings.GetString("CelsiusDisplayText");
                }
            }
        }

        private void TempAboveCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Routes user clicks through the property setter so the dependent controls follow the
            // checkbox.
            this.AlertOnHighTemperature = TempAboveCheckbox.Checked;
        }

        private void TempBelowCheckbox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.AlertOnLowTemperature = TempBelowCheckbox.Checked;
        }

        private void ExplainTemperatureAlertLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            // Environment.NewLine is passed as the first format argument, so the resource text can
            // place line breaks through its placeholder.
            MessageBox.Show(string.Format(ci, localizedStrings.GetString("TemperatureAlertsInTrayHelpMsg"),
                System.Environment.NewLine), localizedStrings.GetString("TemperatureAlertsInTrayHelpTitle"),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

		/// <summary>
		/// Backing value for TrayEnabled; false until the constructor's last step.
		/// </summary>
		private bool HasTrayIcon;
		public bool TrayEnabled
		{
			get
			{
				return HasTrayIcon;
			}
			set
			{
				// Stored first because the alert getters read it in the lines below.
				HasTrayIcon = value;
				// Disabling the UserControl disables every child regardless of its own Enabled
				// flag.
				this.Enabled = value;
				// Only the radio group and its label are recomputed here; the threshold boxes keep
				// the state set by their checkboxes.
				WhichTempLabel.Enabled = ActualButton.Enabled = FeelsLikeButton.Enabled = this.AlertOnHighTemperature || this.AlertOnLowTemperature;
				CheckExtremeTempsInTrayEnabled();
			}
		}

		private void CheckExtremeTempsInTrayEnabled()
		{
            // Uses the raw checkbox state combined with TrayEnabled, which gives the same result
            // as the alert getters.
            showTempAlertsInIcon.Enabled = ExplainTemperatureAlertLink.Enabled = (TempAboveCheckbox.Checked || TempBelowCheckbox.Checked) && TrayEnabled;
		}
    }
}
