/*
 * A settings panel for startup and uninstall options, whose designer-built controls load their
 * layout and text from the control's resource file. The host reads and writes each setting through
 * the public properties. TrayEnabled links the two start modes: when there is no tray icon, the
 * minimized choice is disabled and StartNormal reads true.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Common;

namespace RenneVio.WeatherAlert.Settings { 
	public class MainOptionsControl : System.Windows.Forms.UserControl {
	    private System.Windows.Forms.GroupBox UninstallGroup;
	    private System.Windows.Forms.Button UninstallButton;
        private System.Windows.Forms.GroupBox StartupGroup;
        private System.Windows.Forms.Label InitialDelaySecondsLabel;
        private System.Windows.Forms.RadioButton StartMinimizedRadioButton;
        private System.Windows.Forms.RadioButton StartNormalRadioButton;
        private System.Windows.Forms.CheckBox AutoStartCheckbox;
        private System.Windows.Forms.CheckBox InitialUpdateDelayCheckbox;
        private System.Windows.Forms.NumericUpDown InitialUpdateDelayValue;
        System.ComponentModel.Container components = null;

        /// <summary>
        /// Backs TrayEnabled. It starts false, so StartNormal reads true until the host sets
        /// TrayEnabled.
        /// </summary>
        private bool HasTrayIcon = false;

		public MainOptionsControl() {
			InitializeComponent();
		}

		protected override void Dispose(bool disposing) {
			if (disposing)	{
				if (components != null)	{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainOptionsControl));
			this.UninstallGroup = new System.Windows.Forms.GroupBox();
			this.UninstallButton = new System.Windows.Forms.Button();
			this.StartupGroup = new System.Windows.Forms.GroupBox();
			this.InitialDelaySecondsLabel = new System.Windows.Forms.Label();
			this.InitialUpdateDelayValue = new System.Windows.Forms.NumericUpDown();
			this.StartMinimizedRadioButton = new System.Windows.Forms.RadioButton();
			this.StartNormalRadioButton = new System.Windows.Forms.RadioButton();
			this.AutoStartCheckbox = new System.Windows.Forms.CheckBox();
			this.InitialUpdateDelayCheckbox = new System.Windows.Forms.CheckBox();
			this.UninstallGroup.SuspendLayout();
			this.StartupGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.InitialUpdateDelayValue)).BeginInit();
			this.SuspendLayout();
			// 
			// UninstallGroup
			// 
			this.UninstallGroup.AccessibleDescription = resources.GetString("UninstallGroup.AccessibleDescription");
			this.UninstallGroup.AccessibleName = resources.GetString("UninstallGroup.AccessibleName");
			this.UninstallGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("UninstallGroup.Anchor")));
			this.UninstallGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UninstallGroup.BackgroundImage")));
			this.UninstallGroup.Controls.Add(this.UninstallButton);
			this.UninstallGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("UninstallGroup.Dock")));
			this.UninstallGroup.Enabled = ((bool)(resources.GetObject("UninstallGroup.Enabled")));
			this.UninstallGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.UninstallGroup.Font = ((System.Drawing.Font)(resources.GetObject("UninstallGroup.Font")));
			this.UninstallGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("UninstallGroup.ImeMode")));
			this.UninstallGroup.Location = ((System.Drawing.Point)(resources.GetObject("UninstallGroup.Location")));
			this.UninstallGroup.Name = "UninstallGroup";
			this.UninstallGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("UninstallGroup.RightToLeft")));
			this.UninstallGroup.Size = ((System.Drawing.Size)(resources.GetObject("UninstallGroup.Size")));
			this.UninstallGroup.TabIndex = ((int)(resources.GetObject("UninstallGroup.TabIndex")));
			this.UninstallGroup.TabStop = false;
			this.UninstallGroup.Text = resources.GetString("UninstallGroup.Text");
			this.UninstallGroup.Visible = ((bool)(resources.GetObject("UninstallGroup.Visible")));
			// 
			// UninstallButton
			// 
			this.UninstallButton.AccessibleDescription = resources.GetString("UninstallButton.AccessibleDescription");
			this.UninstallButton.AccessibleName = resources.GetString("UninstallButton.AccessibleName");
			this.UninstallButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("UninstallButton.Anchor")));
			this.UninstallButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UninstallButton.BackgroundImage")));
			this.UninstallButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("UninstallButton.Dock")));
			this.UninstallButton.Enabled = ((bool)(resources.GetObject("UninstallButton.Enabled")));
			this.UninstallButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("UninstallButton.FlatStyle")));
			this.UninstallButton.Font = ((System.Drawing.Font)(resources.GetObject("UninstallButton.Font")));
			this.UninstallButton.Image = ((System.Drawing.Image)(resources.GetObject("UninstallButton.Image")));
			this.UninstallButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("UninstallButton.ImageAlign")));
			this.UninstallButton.ImageIndex = ((int)(resources.GetObject("UninstallButton.ImageIndex")));
			this.UninstallButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("UninstallButton.ImeMode")));
			this.UninstallButton.Location = ((System.Drawing.Point)(resources.GetObject("UninstallButton.Location")));
			this.UninstallButton.Name = "UninstallButton";
			this.UninstallButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("UninstallButton.RightToLeft")));
			this.UninstallButton.Size = ((System.Drawing.Size)(resources.GetObject("UninstallButton.Size")));
			this.UninstallButton.TabIndex = ((int)(resources.GetObject("UninstallButton.TabIndex")));
			this.UninstallButton.Text = resources.GetString("UninstallButton.Text");
			this.UninstallButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("UninstallButton.TextAlign")));
			this.UninstallButton.Visible = ((bool)(resources.GetObject("UninstallButton.Visible")));
			this.UninstallButton.Click += new System.EventHandler(this.UninstallButton_Click);
			// 
			// StartupGroup
			// 
			this.StartupGroup.AccessibleDescription = resources.GetString("StartupGroup.AccessibleDescription");
			this.StartupGroup.AccessibleName = resources.GetString("StartupGroup.AccessibleName");
			this.StartupGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StartupGroup.Anchor")));
			this.StartupGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StartupGroup.BackgroundImage")));
			this.StartupGroup.Controls.Add(this.InitialDelaySecondsLabel);
			this.StartupGroup.Controls.Add(this.InitialUpdateDelayValue);
			this.StartupGroup.Controls.Add(this.StartMinimizedRadioButton);
			this.StartupGroup.Controls.Add(this.StartNormalRadioButton);
			this.StartupGroup.Controls.Add(this.AutoStartCheckbox);
			this.StartupGroup.Controls.Add(this.InitialUpdateDelayCheckbox);
			this.StartupGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StartupGroup.Dock")));
			this.StartupGroup.Enabled = ((bool)(resources.GetObject("StartupGroup.Enabled")));
			this.StartupGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StartupGroup.Font = ((System.Drawing.Font)(resources.GetObject("StartupGroup.Font")));
			this.StartupGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StartupGroup.ImeMode")));
			this.StartupGroup.Location = ((System.Drawing.Point)(resources.GetObject("StartupGroup.Location")));
			this.StartupGroup.Name = "StartupGroup";
			this.StartupGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StartupGroup.RightToLeft")));
			this.StartupGroup.Size = ((System.Drawing.Size)(resources.GetObject("StartupGroup.Size")));
			this.StartupGroup.TabIndex = ((int)(resources.GetObject("StartupGroup.TabIndex")));
			this.StartupGroup.TabStop = false;
			this.StartupGroup.Text = resources.GetString("StartupGroup.Text");
			this.StartupGroup.Visible = ((bool)(resources.GetObject("StartupGroup.Visible")));
			// 
			// InitialDelaySecondsLabel
			// 
			this.InitialDelaySecondsLabel.AccessibleDescription = resources.GetString("InitialDelaySecondsLabel.AccessibleDescription");
			this.InitialDelaySecondsLabel.AccessibleName = resources.GetString("InitialDelaySecondsLabel.AccessibleName");
			this.InitialDelaySecondsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InitialDelaySecondsLabel.Anchor")));
			this.InitialDelaySecondsLabel.AutoSize = ((bool)(resources.GetObject("InitialDelaySecondsLabel.AutoSize")));
			this.InitialDelaySecondsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InitialDelaySecondsLabel.Dock")));
			this.InitialDelaySecondsLabel.Enabled = ((bool)(resources.GetObject("InitialDelaySecondsLabel.Enabled")));
			this.InitialDelaySecondsLabel.Font = ((System.Drawing.Font)(resources.GetObject("InitialDelaySecondsLabel.Font")));
			this.InitialDelaySecondsLabel.Image = ((System.Drawing.Image)(resources.GetObject("InitialDelaySecondsLabel.Image")));
			this.InitialDelaySecondsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialDelaySecondsLabel.ImageAlign")));
			this.InitialDelaySecondsLabel.ImageIndex = ((int)(resources.GetObject("InitialDelaySecondsLabel.ImageIndex")));
			this.InitialDelaySecondsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InitialDelaySecondsLabel.ImeMode")));
			this.InitialDelaySecondsLabel.Location = ((System.Drawing.Point)(resources.GetObject("InitialDelaySecondsLabel.Location")));
			this.InitialDelaySecondsLabel.Name = "InitialDelaySecondsLabel";
			this.InitialDelaySecondsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InitialDelaySecondsLabel.RightToLeft")));
			this.InitialDelaySecondsLabel.Size = ((System.Drawing.Size)(resources.GetObject("InitialDelaySecondsLabel.Size")));
			this.InitialDelaySecondsLabel.TabIndex = ((int)(resources.GetObject("InitialDelaySecondsLabel.TabIndex")));
			this.InitialDelaySecondsLabel.Text = resources.GetString("InitialDelaySecondsLabel.Text");
			this.InitialDelaySecondsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialDelaySecondsLabel.TextAlign")));
			this.InitialDelaySecondsLabel.Visible = ((bool)(resources.GetObject("InitialDelaySecondsLabel.Visible")));
			// 
			// InitialUpdateDelayValue
			// 
			this.InitialUpdateDelayValue.AccessibleDescription = resources.GetString("InitialUpdateDelayValue.AccessibleDescription");
			this.InitialUpdateDelayValue.AccessibleName = resources.GetString("InitialUpdateDelayValue.AccessibleName");
			this.InitialUpdateDelayValue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InitialUpdateDelayValue.Anchor")));
			this.InitialUpdateDelayValue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InitialUpdateDelayValue.Dock")));
			this.InitialUpdateDelayValue.Enabled = ((bool)(resources.GetObject("InitialUpdateDelayValue.Enabled")));
			this.InitialUpdateDelayValue.Font = ((System.Drawing.Font)(resources.GetObject("InitialUpdateDelayValue.Font")));
			this.InitialUpdateDelayValue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InitialUpdateDelayValue.ImeMode")));
			this.InitialUpdateDelayValue.Location = ((System.Drawing.Point)(resources.GetObject("InitialUpdateDelayValue.Location")));
			this.InitialUpdateDelayValue.Maximum = new System.Decimal(new int[] {
																					60,
																					0,
																					0,
																					0});
			this.InitialUpdateDelayValue.Name = "InitialUpdateDelayValue";
			this.InitialUpdateDelayValue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InitialUpdateDelayValue.RightToLeft")));
			this.InitialUpdateDelayValue.Size = ((System.Drawing.Size)(resources.GetObject("InitialUpdateDelayValue.Size")));
			this.InitialUpdateDelayValue.TabIndex = ((int)(resources.GetObject("InitialUpdateDelayValue.TabIndex")));
			this.InitialUpdateDelayValue.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("InitialUpdateDelayValue.TextAlign")));
			this.InitialUpdateDelayValue.ThousandsSeparator = ((bool)(resources.GetObject("InitialUpdateDelayValue.ThousandsSeparator")));
			this.InitialUpdateDelayValue.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("InitialUpdateDelayValue.UpDownAlign")));
			this.InitialUpdateDelayValue.Visible = ((bool)(resources.GetObject("InitialUpdateDelayValue.Visible")));
			// 
			// StartMinimizedRadioButton
			// 
			this.StartMinimizedRadioButton.AccessibleDescription = resources.GetString("StartMinimizedRadioButton.AccessibleDescription");
			this.StartMinimizedRadioButton.AccessibleName = resources.GetString("StartMinimizedRadioButton.AccessibleName");
			this.StartMinimizedRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StartMinimizedRadioButton.Anchor")));
			this.StartMinimizedRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("StartMinimizedRadioButton.Appearance")));
			this.StartMinimizedRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StartMinimizedRadioButton.BackgroundImage")));
			this.StartMinimizedRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StartMinimizedRadioButton.CheckAlign")));
			this.StartMinimizedRadioButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.StartMinimizedRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StartMinimizedRadioButton.Dock")));
			this.StartMinimizedRadioButton.Enabled = ((bool)(resources.GetObject("StartMinimizedRadioButton.Enabled")));
			this.StartMinimizedRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("StartMinimizedRadioButton.FlatStyle")));
			this.StartMinimizedRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("StartMinimizedRadioButton.Font")));
			this.StartMinimizedRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("StartMinimizedRadioButton.Image")));
			this.StartMinimizedRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StartMinimizedRadioButton.ImageAlign")));
			this.StartMinimizedRadioButton.ImageIndex = ((int)(resources.GetObject("StartMinimizedRadioButton.ImageIndex")));
			this.StartMinimizedRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StartMinimizedRadioButton.ImeMode")));
			this.StartMinimizedRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("StartMinimizedRadioButton.Location")));
			this.StartMinimizedRadioButton.Name = "StartMinimizedRadioButton";
			this.StartMinimizedRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StartMinimizedRadioButton.RightToLeft")));
			this.StartMinimizedRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("StartMinimizedRadioButton.Size")));
			this.StartMinimizedRadioButton.TabIndex = ((int)(resources.GetObject("StartMinimizedRadioButton.TabIndex")));
			this.StartMinimizedRadioButton.Text = resources.GetString("StartMinimizedRadioButton.Text");
			this.StartMinimizedRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StartMinimizedRadioButton.TextAlign")));
			this.StartMinimizedRadioButton.Visible = ((bool)(resources.GetObject("StartMinimizedRadioButton.Visible")));
			// 
			// StartNormalRadioButton
			// 
			this.StartNormalRadioButton.AccessibleDescription = resources.GetString("StartNormalRadioButton.AccessibleDescription");
			this.StartNormalRadioButton.AccessibleName = resources.GetString("StartNormalRadioButton.AccessibleName");
			this.StartNormalRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StartNormalRadioButton.Anchor")));
			this.StartNormalRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("StartNormalRadioButton.Appearance")));
			this.StartNormalRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StartNormalRadioButton.BackgroundImage")));
			this.StartNormalRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StartNormalRadioButton.CheckAlign")));
			this.StartNormalRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StartNormalRadioButton.Dock")));
			this.StartNormalRadioButton.Enabled = ((bool)(resources.GetObject("StartNormalRadioButton.Enabled")));
			this.StartNormalRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("StartNormalRadioButton.FlatStyle")));
			this.StartNormalRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("StartNormalRadioButton.Font")));
			this.StartNormalRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("StartNormalRadioButton.Image")));
			this.StartNormalRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StartNormalRadioButton.ImageAlign")));
			this.StartNormalRadioButton.ImageIndex = ((int)(resources.GetObject("StartNormalRadioButton.ImageIndex")));
			this.StartNormalRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StartNormalRadioButton.ImeMode")));
			this.StartNormalRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("StartNormalRadioButton.Location")));
			this.StartNormalRadioButton.Name = "StartNormalRadioButton";
			this.StartNormalRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StartNormalRadioButton.RightToLeft")));
			this.StartNormalRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("StartNormalRadioButton.Size")));
			this.StartNormalRadioButton.TabIndex = ((int)(resources.GetObject("StartNormalRadioButton.TabIndex")));
			this.StartNormalRadioButton.Text = resources.GetString("StartNormalRadioButton.Text");
			this.StartNormalRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StartNormalRadioButton.TextAlign")));
			this.StartNormalRadioButton.Visible = ((bool)(resources.GetObject("StartNormalRadioButton.Visible")));
			// 
			// AutoStartCheckbox
			// 
			this.AutoStartCheckbox.AccessibleDescription = resources.GetString("AutoStartCheckbox.AccessibleDescription");
			this.AutoStartCheckbox.AccessibleName = resources.GetString("AutoStartCheckbox.AccessibleName");
			this.AutoStartCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AutoStartCheckbox.Anchor")));
			this.AutoStartCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AutoStartCheckbox.Appearance")));
			this.AutoStartCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AutoStartCheckbox.BackgroundImage")));
			this.AutoStartCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AutoStartCheckbox.CheckAlign")));
			this.AutoStartCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AutoStartCheckbox.Dock")));
			this.AutoStartCheckbox.Enabled = ((bool)(resources.GetObject("AutoStartCheckbox.Enabled")));
			this.AutoStartCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AutoStartCheckbox.FlatStyle")));
			this.AutoStartCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("AutoStartCheckbox.Font")));
			this.AutoStartCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("AutoStartCheckbox.Image")));
			this.AutoStartCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AutoStartCheckbox.ImageAlign")));
			this.AutoStartCheckbox.ImageIndex = ((int)(resources.GetObject("AutoStartCheckbox.ImageIndex")));
			this.AutoStartCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AutoStartCheckbox.ImeMode")));
			this.AutoStartCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("AutoStartCheckbox.Location")));
			this.AutoStartCheckbox.Name = "AutoStartCheckbox";
			this.AutoStartCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AutoStartCheckbox.RightToLeft")));
			this.AutoStartCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("AutoStartCheckbox.Size")));
			this.AutoStartCheckbox.TabIndex = ((int)(resources.GetObject("AutoStartCheckbox.TabIndex")));
			this.AutoStartCheckbox.Text = resources.GetString("AutoStartCheckbox.Text");
			this.AutoStartCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AutoStartCheckbox.TextAlign")));
			this.AutoStartCheckbox.Visible = ((bool)(resources.GetObject("AutoStartCheckbox.Visible")));
			// 
			// InitialUpdateDelayCheckbox
			// 
			this.InitialUpdateDelayCheckbox.AccessibleDescription = resources.GetString("InitialUpdateDelayCheckbox.AccessibleDescription");
			this.InitialUpdateDelayCheckbox.AccessibleName = resources.GetString("InitialUpdateDelayCheckbox.AccessibleName");
			this.InitialUpdateDelayCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InitialUpdateDelayCheckbox.Anchor")));
			this.InitialUpdateDelayCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("InitialUpdateDelayCheckbox.Appearance")));
			this.InitialUpdateDelayCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InitialUpdateDelayCheckbox.BackgroundImage")));
			this.InitialUpdateDelayCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialUpdateDelayCheckbox.CheckAlign")));
			this.InitialUpdateDelayCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InitialUpdateDelayCheckbox.Dock")));
			this.InitialUpdateDelayCheckbox.Enabled = ((bool)(resources.GetObject("InitialUpdateDelayCheckbox.Enabled")));
			this.InitialUpdateDelayCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("InitialUpdateDelayCheckbox.FlatStyle")));
			this.InitialUpdateDelayCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("InitialUpdateDelayCheckbox.Font")));
			this.InitialUpdateDelayCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("InitialUpdateDelayCheckbox.Image")));
			this.InitialUpdateDelayCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialUpdateDelayCheckbox.ImageAlign")));
			this.InitialUpdateDelayCheckbox.ImageIndex = ((int)(resources.GetObject("InitialUpdateDelayCheckbox.ImageIndex")));
			this.InitialUpdateDelayCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InitialUpdateDelayCheckbox.ImeMode")));
			this.InitialUpdateDelayCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("InitialUpdateDelayCheckbox.Location")));
			this.InitialUpdateDelayCheckbox.Name = "InitialUpdateDelayCheckbox";
			this.InitialUpdateDelayCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InitialUpdateDelayCheckbox.RightToLeft")));
			this.InitialUpdateDelayCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("InitialUpdateDelayCheckbox.Size")));
			this.InitialUpdateDelayCheckbox.TabIndex = ((int)(resources.GetObject("InitialUpdateDelayCheckbox.TabIndex")));
			this.InitialUpdateDelayCheckbox.Text = resources.GetString("InitialUpdateDelayCheckbox.Text");
			this.InitialUpdateDelayCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InitialUpdateDelayCheckbox.TextAlign")));
			this.InitialUpdateDelayCheckbox.Visible = ((bool)(resources.GetObject("InitialUpdateDelayCheckbox.Visible")));
			this.InitialUpdateDelayCheckbox.CheckedChanged += new System.EventHandler(this.InitialUpdateDelayCheckbox_CheckedChanged);
			// 
			// MainOptionsControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.StartupGroup);
			this.Controls.Add(this.UninstallGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MainOptionsControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.UninstallGroup.ResumeLayout(false);
			this.StartupGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.InitialUpdateDelayValue)).EndInit();
			this.ResumeLayout(false);

		}

		private void InitialUpdateDelayCheckbox_CheckedChanged(object sender, System.EventArgs e) {
			// The chained assignment makes both the seconds box and its label follow the checkbox.
			this.InitialUpdateDelayValue.Enabled = this.InitialDelaySecondsLabel.Enabled = this.InitialUpdateDelayCheckbox.Checked;
		}

		private void UninstallButton_Click(object sender, System.EventArgs e) {
			CommonUtilities.Uninstall();
		}

		public bool StartNormal {
			// We won't allow start minimized if there's no tray icon
			get { return StartNormalRadioButton.Checked || !TrayEnabled; }
			set {
				StartNormalRadioButton.Checked = value;
				StartMinimizedRadioButton.Checked = !value;
			}
		}

		public bool AutoStart {
			get { return AutoStartCheckbox.Checked; }
			set { AutoStartCheckbox.Checked = value; }
		}

		/// <summary>
		/// Zero means no delay, and the getter returns 0 whenever the box is unchecked. The setter
		/// writes the value into the up-down control, whose range here is 0 to 60.
		/// </summary>
		public int InitialUpdateDelay {
			get {
				return InitialUpdateDelayCheckbox.Checked ? Convert.ToInt32(InitialUpdateDelayValue.Value) : 0;
			}
			set {
				InitialUpdateDelayCheckbox.Checked = (value == 0);
				InitialUpdateDelayValue.Value = value;
				InitialUpdateDelayCheckbox.Checked = (value > 0);
				this.InitialUpdateDelayValue.Enabled = this.InitialDelaySecondsLabel.Enabled = value > 0;

				// For example, setting 1 checks the box, enables the field and shows "second".
				if (value == 1) { InitialDelaySecondsLabel.Text = "second";	}
				else { InitialDelaySecondsLabel.Text = "seconds"; }
			}
		}

		public bool TrayEnabled {
			get { return HasTrayIcon; }
			set {
				HasTrayIcon = value;
				// HasTrayIcon is already updated, so passing false makes the getter return true
				// and selects the normal radio button. Passing true keeps the current choice.
				this.StartNormal = this.StartNormal || !value;
				this.StartMinimizedRadioButton.Enabled = value;
			}
		}
	}
}
