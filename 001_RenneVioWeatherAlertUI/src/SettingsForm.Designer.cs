namespace RenneVio.WeatherAlert.UI
{
	partial class SettingsForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.NumericUpDown autoUpdateCheckInterval;
		private RenneVio.WeatherAlert.Settings.MainOptionsControl mainOptionsControl1;
		private System.Windows.Forms.Button OKButton;
		internal System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.TreeView SettingsTree;
		private System.Windows.Forms.GroupBox LargeSettingsGroup;
		private System.Windows.Forms.Panel OptionPanel;
		private System.Windows.Forms.GroupBox updatesGroup;
		private System.Windows.Forms.TextBox statusTextBox;
		private System.Windows.Forms.ProgressBar genericProgressBar;
		private System.Windows.Forms.ToolTip SettingsTooltips;
		private System.Windows.Forms.Button CheckForUpdatesButton;
		private System.Windows.Forms.Button UpdatesHelp;
		private System.Windows.Forms.CheckBox autoUpdateCheckbox;
		private System.Windows.Forms.Label daysLabel;
		private System.Windows.Forms.Panel sendToTrayPanel;
		private System.Windows.Forms.GroupBox SendToTrayGroup;
		private System.Windows.Forms.CheckBox TrayOnMinCheckbox;
		private System.Windows.Forms.CheckBox TrayOnClose;
		private System.Windows.Forms.CheckBox ConditionIconCheckbox;
		private System.Windows.Forms.CheckBox TemperatureCheckbox;
		private System.Windows.Forms.NumericUpDown TraySwitchDelay;
		private System.Windows.Forms.Label SecondsLabel;
		private System.Windows.Forms.RadioButton SingleIconRadio;
		private System.Windows.Forms.RadioButton BothIconsRadio;
		private System.Windows.Forms.Button TrayHelpButton;
		private System.Windows.Forms.GroupBox TrayOptionsGroup;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
			this.SettingsTree = new System.Windows.Forms.TreeView();
			this.OptionPanel = new System.Windows.Forms.Panel();
			this.mainOptionsControl1 = new RenneVio.WeatherAlert.Settings.MainOptionsControl();
			this.LargeSettingsGroup = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.updatesGroup = new System.Windows.Forms.GroupBox();
			this.daysLabel = new System.Windows.Forms.Label();
			this.autoUpdateCheckInterval = new System.Windows.Forms.NumericUpDown();
			this.autoUpdateCheckbox = new System.Windows.Forms.CheckBox();
			this.CheckForUpdatesButton = new System.Windows.Forms.Button();
			this.statusTextBox = new System.Windows.Forms.TextBox();
			this.genericProgressBar = new System.Windows.Forms.ProgressBar();
			this.UpdatesHelp = new System.Windows.Forms.Button();
			this.SettingsTooltips = new System.Windows.Forms.ToolTip(this.components);
			this.TrayOnClose = new System.Windows.Forms.CheckBox();
			this.TrayOnMinCheckbox = new System.Windows.Forms.CheckBox();
			this.ConditionIconCheckbox = new System.Windows.Forms.CheckBox();
			this.TemperatureCheckbox = new System.Windows.Forms.CheckBox();
			this.TraySwitchDelay = new System.Windows.Forms.NumericUpDown();
			this.SingleIconRadio = new System.Windows.Forms.RadioButton();
			this.BothIconsRadio = new System.Windows.Forms.RadioButton();
			this.TrayHelpButton = new System.Windows.Forms.Button();
			this.sendToTrayPanel = new System.Windows.Forms.Panel();
			this.SendToTrayGroup = new System.Windows.Forms.GroupBox();
			this.SecondsLabel = new System.Windows.Forms.Label();
			this.TrayOptionsGroup = new System.Windows.Forms.GroupBox();
			this.OptionPanel.SuspendLayout();
			this.LargeSettingsGroup.SuspendLayout();
			this.updatesGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.autoUpdateCheckInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TraySwitchDelay)).BeginInit();
			this.sendToTrayPanel.SuspendLayout();
			this.SendToTrayGroup.SuspendLayout();
			this.TrayOptionsGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// SettingsTree
			// 
			this.SettingsTree.HotTracking = true;
			resources.ApplyResources(this.SettingsTree, "SettingsTree");
			this.SettingsTree.Name = "SettingsTree";
			this.SettingsTree.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
			((System.Windows.Forms.TreeNode)(resources.GetObject("SettingsTree.Nodes")))});
			this.SettingsTree.Scrollable = false;
			this.SettingsTooltips.SetToolTip(this.SettingsTree, resources.GetString("SettingsTree.ToolTip"));
			this.SettingsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.SettingsTree_AfterSelect);
			// 
			// OptionPanel
			// 
			this.OptionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.OptionPanel.Controls.Add(this.mainOptionsControl1);
			resources.ApplyResources(this.OptionPanel, "OptionPanel");
			this.OptionPanel.Name = "OptionPanel";
			// 
			// mainOptionsControl1
			// 
			this.mainOptionsControl1.AutoStart = false;
			this.mainOptionsControl1.InitialUpdateDelay = 0;
			resources.ApplyResources(this.mainOptionsControl1, "mainOptionsControl1");
			this.mainOptionsControl1.Name = "mainOptionsControl1";
			this.mainOptionsControl1.StartNormal = true;
			this.mainOptionsControl1.TrayEnabled = false;
			// 
			// LargeSettingsGroup
			// 
			this.LargeSettingsGroup.Controls.Add(this.OptionPanel);
			this.LargeSettingsGroup.Controls.Add(this.SettingsTree);
			this.LargeSettingsGroup.Controls.Add(this.OKButton);
			this.LargeSettingsGroup.Controls.Add(this.Cancel);
			resources.ApplyResources(this.LargeSettingsGroup, "LargeSettingsGroup");
			this.LargeSettingsGroup.Name = "LargeSettingsGroup";
			this.LargeSettingsGroup.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.Name = "OKButton";
			this.SettingsTooltips.SetToolTip(this.OKButton, resources.GetString("OKButton.ToolTip"));
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.Cancel, "Cancel");
			this.Cancel.Name = "Cancel";
			this.SettingsTooltips.SetToolTip(this.Cancel, resources.GetString("Cancel.ToolTip"));
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// updatesGroup
			// 
			this.updatesGroup.Controls.Add(this.daysLabel);
			this.updatesGroup.Controls.Add(this.autoUpdateCheckInterval);
			this.updatesGroup.Controls.Add(this.autoUpdateCheckbox);
			this.updatesGroup.Controls.Add(this.CheckForUpdatesButton);
			this.updatesGroup.Controls.Add(this.statusTextBox);
			this.updatesGroup.Controls.Add(this.genericProgressBar);
			this.updatesGroup.Controls.Add(this.UpdatesHelp);
			resources.ApplyResources(this.updatesGroup, "updatesGroup");
			this.updatesGroup.Name = "updatesGroup";
			this.updatesGroup.TabStop = false;
			// 
			// daysLabel
			// 
			resources.ApplyResources(this.daysLabel, "daysLabel");
			this.daysLabel.Name = "daysLabel";
			// 
			// autoUpdateCheckInterval
			// 
			resources.ApplyResources(this.autoUpdateCheckInterval, "autoUpdateCheckInterval");
			this.autoUpdateCheckInterval.Maximum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.autoUpdateCheckInterval.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.autoUpdateCheckInterval.Name = "autoUpdateCheckInterval";
			this.autoUpdateCheckInterval.Value = new decimal(new int[] {
			7,
			0,
			0,
			0});
			// 
			// autoUpdateCheckbox
			// 
			resources.ApplyResources(this.autoUpdateCheckbox, "autoUpdateCheckbox");
			this.autoUpdateCheckbox.Name = "autoUpdateCheckbox";
			this.autoUpdateCheckbox.CheckedChanged += new System.EventHandler(this.autoUpdateCheckbox_CheckedChanged);
			// 
			// CheckForUpdatesButton
			// 
			resources.ApplyResources(this.CheckForUpdatesButton, "CheckForUpdatesButton");
			this.CheckForUpdatesButton.Name = "CheckForUpdatesButton";
			this.SettingsTooltips.SetToolTip(this.CheckForUpdatesButton, resources.GetString("CheckForUpdatesButton.ToolTip"));
			// 
			// statusTextBox
			// 
			this.statusTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
			resources.ApplyResources(this.statusTextBox, "statusTextBox");
			this.statusTextBox.Name = "statusTextBox";
			this.statusTextBox.ReadOnly = true;
			// 
			// genericProgressBar
			// 
			resources.ApplyResources(this.genericProgressBar, "genericProgressBar");
			this.genericProgressBar.Name = "genericProgressBar";
			// 
			// UpdatesHelp
			// 
			resources.ApplyResources(this.UpdatesHelp, "UpdatesHelp");
			this.UpdatesHelp.Name = "UpdatesHelp";
			this.SettingsTooltips.SetToolTip(this.UpdatesHelp, resources.GetString("UpdatesHelp.ToolTip"));
			this.UpdatesHelp.Click += new System.EventHandler(this.UpdatesHelp_Click);
			// 
			// TrayOnClose
			// 
			resources.ApplyResources(this.TrayOnClose, "TrayOnClose");
			this.TrayOnClose.Name = "TrayOnClose";
			this.SettingsTooltips.SetToolTip(this.TrayOnClose, resources.GetString("TrayOnClose.ToolTip"));
			// 
			// TrayOnMinCheckbox
			// 
			resources.ApplyResources(this.TrayOnMinCheckbox, "TrayOnMinCheckbox");
			this.TrayOnMinCheckbox.Name = "TrayOnMinCheckbox";
			this.SettingsTooltips.SetToolTip(this.TrayOnMinCheckbox, resources.GetString("TrayOnMinCheckbox.ToolTip"));
			// 
			// ConditionIconCheckbox
			// 
			this.ConditionIconCheckbox.Checked = true;
			this.ConditionIconCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.ConditionIconCheckbox, "ConditionIconCheckbox");
			this.ConditionIconCheckbox.Name = "ConditionIconCheckbox";
			this.SettingsTooltips.SetToolTip(this.ConditionIconCheckbox, resources.GetString("ConditionIconCheckbox.ToolTip"));
			this.ConditionIconCheckbox.CheckedChanged += new System.EventHandler(this.IconCheckbox_CheckedChanged);
			// 
			// TemperatureCheckbox
			// 
			this.TemperatureCheckbox.Checked = true;
			this.TemperatureCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.TemperatureCheckbox, "TemperatureCheckbox");
			this.TemperatureCheckbox.Name = "TemperatureCheckbox";
			this.SettingsTooltips.SetToolTip(this.TemperatureCheckbox, resources.GetString("TemperatureCheckbox.ToolTip"));
			this.TemperatureCheckbox.CheckedChanged += new System.EventHandler(this.IconCheckbox_CheckedChanged);
			// 
			// TraySwitchDelay
			// 
			resources.ApplyResources(this.TraySwitchDelay, "TraySwitchDelay");
			this.TraySwitchDelay.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.TraySwitchDelay.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.TraySwitchDelay.Name = "TraySwitchDelay";
			this.TraySwitchDelay.Tag = "";
			this.SettingsTooltips.SetToolTip(this.TraySwitchDelay, resources.GetString("TraySwitchDelay.ToolTip"));
			this.TraySwitchDelay.Value = new decimal(new int[] {
			3,
			0,
			0,
			0});
			// 
			// SingleIconRadio
			// 
			resources.ApplyResources(this.SingleIconRadio, "SingleIconRadio");
			this.SingleIconRadio.Name = "SingleIconRadio";
			this.SettingsTooltips.SetToolTip(this.SingleIconRadio, resources.GetString("SingleIconRadio.ToolTip"));
			this.SingleIconRadio.CheckedChanged += new System.EventHandler(this.IconsRadio_CheckedChanged);
			// 
			// BothIconsRadio
			// 
			resources.ApplyResources(this.BothIconsRadio, "BothIconsRadio");
			this.BothIconsRadio.Name = "BothIconsRadio";
			this.SettingsTooltips.SetToolTip(this.BothIconsRadio, resources.GetString("BothIconsRadio.ToolTip"));
			this.BothIconsRadio.CheckedChanged += new System.EventHandler(this.IconsRadio_CheckedChanged);
			// 
			// TrayHelpButton
			// 
			resources.ApplyResources(this.TrayHelpButton, "TrayHelpButton");
			this.TrayHelpButton.Name = "TrayHelpButton";
			this.SettingsTooltips.SetToolTip(this.TrayHelpButton, resources.GetString("TrayHelpButton.ToolTip"));
			this.TrayHelpButton.Click += new System.EventHandler(this.TrayHelpButton_Click);
			// 
			// sendToTrayPanel
			// 
			this.sendToTrayPanel.Controls.Add(this.SendToTrayGroup);
			resources.ApplyResources(this.sendToTrayPanel, "sendToTrayPanel");
			this.sendToTrayPanel.Name = "sendToTrayPanel";
			// 
			// SendToTrayGroup
			// 
			this.SendToTrayGroup.Controls.Add(this.TrayOnMinCheckbox);
			this.SendToTrayGroup.Controls.Add(this.TrayOnClose);
			resources.ApplyResources(this.SendToTrayGroup, "SendToTrayGroup");
			this.SendToTrayGroup.Name = "SendToTrayGroup";
			this.SendToTrayGroup.TabStop = false;
			// 
			// SecondsLabel
			// 
			resources.ApplyResources(this.SecondsLabel, "SecondsLabel");
			this.SecondsLabel.Name = "SecondsLabel";
			// 
			// TrayOptionsGroup
			// 
			this.TrayOptionsGroup.Controls.Add(this.TrayHelpButton);
			this.TrayOptionsGroup.Controls.Add(this.BothIconsRadio);
			this.TrayOptionsGroup.Controls.Add(this.SingleIconRadio);
			this.TrayOptionsGroup.Controls.Add(this.SecondsLabel);
			this.TrayOptionsGroup.Controls.Add(this.TraySwitchDelay);
			this.TrayOptionsGroup.Controls.Add(this.TemperatureCheckbox);
			this.TrayOptionsGroup.Controls.Add(this.ConditionIconCheckbox);
			this.TrayOptionsGroup.Controls.Add(this.sendToTrayPanel);
			resources.ApplyResources(this.TrayOptionsGroup, "TrayOptionsGroup");
			this.TrayOptionsGroup.Name = "TrayOptionsGroup";
			this.TrayOptionsGroup.TabStop = false;
			// 
			// SettingsForm
			// 
			this.AcceptButton = this.OKButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancel;
			this.Controls.Add(this.TrayOptionsGroup);
			this.Controls.Add(this.LargeSettingsGroup);
			this.Controls.Add(this.updatesGroup);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SettingsForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SettingsForm_Load);
			this.OptionPanel.ResumeLayout(false);
			this.LargeSettingsGroup.ResumeLayout(false);
			this.updatesGroup.ResumeLayout(false);
			this.updatesGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.autoUpdateCheckInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TraySwitchDelay)).EndInit();
			this.sendToTrayPanel.ResumeLayout(false);
			this.SendToTrayGroup.ResumeLayout(false);
			this.TrayOptionsGroup.ResumeLayout(false);
			this.TrayOptionsGroup.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
