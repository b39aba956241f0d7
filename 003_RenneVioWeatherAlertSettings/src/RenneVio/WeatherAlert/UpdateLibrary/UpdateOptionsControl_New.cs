/*
 * A user control for automatic update settings: a master checkbox, a check interval of 1 to 31
 * days, and notify and install checkboxes. The public properties read and write these controls,
 * and they all go through the private MasterAutoUpdatesEnabled setter, which enables or disables
 * the dependent controls. An interval of 0 means automatic checking is off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenneVio.WeatherAlert.UpdateLibrary
{
	public class UpdateOptionsControl_New : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private GroupBox TitleGroup;
		private CheckBox AutoInstallUpdate;
		private CheckBox AutoNotifyUpdate;
		private CheckBox MasterAutoUpdateCheckbox;
		private Label DaysLabel;
		private Label CheckIntervalLabel;
		private NumericUpDown CheckInterval;
		private Button CheckNowButton;
		private Button OptionsHelpButton;
		private System.ComponentModel.Container components = null;

		public UpdateOptionsControl_New()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			this.TitleGroup = new System.Windows.Forms.GroupBox();
			this.CheckNowButton = new System.Windows.Forms.Button();
			this.OptionsHelpButton = new System.Windows.Forms.Button();
			this.DaysLabel = new System.Windows.Forms.Label();
			this.CheckIntervalLabel = new System.Windows.Forms.Label();
			this.CheckInterval = new System.Windows.Forms.NumericUpDown();
			this.AutoInstallUpdate = new System.Windows.Forms.CheckBox();
			this.AutoNotifyUpdate = new System.Windows.Forms.CheckBox();
			this.MasterAutoUpdateCheckbox = new System.Windows.Forms.CheckBox();
			this.TitleGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CheckInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// TitleGroup
			// 
			this.TitleGroup.Controls.Add(this.CheckNowButton);
			this.TitleGroup.Controls.Add(this.OptionsHelpButton);
			this.TitleGroup.Controls.Add(this.DaysLabel);
			this.TitleGroup.Controls.Add(this.CheckIntervalLabel);
			this.TitleGroup.Controls.Add(this.CheckInterval);
			this.TitleGroup.Controls.Add(this.AutoInstallUpdate);
			this.TitleGroup.Controls.Add(this.AutoNotifyUpdate);
			this.TitleGroup.Controls.Add(this.MasterAutoUpdateCheckbox);
			this.TitleGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TitleGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.TitleGroup.Location = new System.Drawing.Point(0, 0);
			this.TitleGroup.Name = "TitleGroup";
			this.TitleGroup.Size = new System.Drawing.Size(196, 176);
			this.TitleGroup.TabIndex = 0;
			this.TitleGroup.TabStop = false;
			this.TitleGroup.Text = "Automatic Updates";
			//
			// CheckNowButton
			//
			this.CheckNowButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CheckNowButton.Location = new System.Drawing.Point(11, 144);
			this.CheckNowButton.Name = "CheckNowButton";
			this.CheckNowButton.Size = new System.Drawing.Size(85, 23);
			this.CheckNowButton.TabIndex = 10;
			this.CheckNowButton.Text = "Check Now";
			this.CheckNowButton.Click += new System.EventHandler(this.CheckNowButton_Click);
			//
			// OptionsHelpButton
			//
			this.OptionsHelpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OptionsHelpButton.Location = new System.Drawing.Point(111, 144);
			this.OptionsHelpButton.Name = "OptionsHelpButton";
			this.OptionsHelpButton.TabIndex = 9;
			this.OptionsHelpButton.Text = "Help";
			this.OptionsHelpButton.Click += new System.EventHandler(this.OptionsHelpButton_Click);
			// 
			// DaysLabel
			// 
			this.DaysLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.DaysLabel.Location = new System.Drawing.Point(128, 52);
			this.DaysLabel.Name = "DaysLabel";
			this.DaysLabel.Size = new System.Drawing.Size(36, 17);
			this.DaysLabel.TabIndex = 8;
			this.DaysLabel.Text = "days";
			this.DaysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CheckIntervalLabel
			// 
			this.CheckIntervalLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.CheckIntervalLabel.Location = new System.Drawing.Point(16, 52);
			this.CheckIntervalLabel.Name = "CheckIntervalLabel";
			this.CheckIntervalLabel.Size = new System.Drawing.Size(72, 20);
			this.CheckIntervalLabel.TabIndex = 6;
			this.CheckIntervalLabel.Text = "Check every";
			this.CheckIntervalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// CheckInterval
			// 
			this.CheckInterval.Location = new System.Drawing.Point(88, 52);
			this.CheckInterval.Maximum = new System.Decimal(new int[] {31,
				0,
				0,
				0});
			this.CheckInterval.Minimum = new System.Decimal(new int[] {1,
				0,
				0,
				0});
			this.CheckInterval.Name = "CheckInterval";
			this.CheckInterval.Size = new System.Drawing.Size(40, 20);
			this.CheckInterval.TabIndex = 7;
			this.CheckInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.CheckInterval.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.CheckInterval.Value = new System.Decimal(new int[] {28,
				0,
				0,
				0});
			// 
			// AutoInstallUpdate
			// 
			this.AutoInstallUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AutoInstallUpdate.Location = new System.Drawing.Point(16, 108);
			this.AutoInstallUpdate.Name = "AutoInstallUpdate";
			this.AutoInstallUpdate.Size = new System.Drawing.Size(148, 36);
			this.AutoInstallUpdate.TabIndex = 2;
			this.AutoInstallUpdate.Text = "Automatically install updates for me";
			this.AutoInstallUpdate.CheckedChanged += new System.EventHandler(this.AutoInstallUpdate_CheckedChanged);
			// 
			// AutoNotifyUpdate
			// 
			this.AutoNotifyUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.AutoNotifyUpdate.Location = new System.Drawing.Point(16, 72);
			this.AutoNotifyUpdate.Name = "AutoNotifyUpdate";
			this.AutoNotifyUpdate.Size = new System.Drawing.Size(148, 36);
			this.AutoNotifyUpdate.TabIndex = 1;
			this.AutoNotifyUpdate.Text = "Notify me when updates are available";
			this.AutoNotifyUpdate.CheckedChanged += new System.EventHandler(this.AutoNotifyUpdate_CheckedChanged);
			// 
			// MasterAutoUpdateCheckbox
			// 
			this.MasterAutoUpdateCheckbox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.MasterAutoUpdateCheckbox.Location = new System.Drawing.Point(8, 20);
			this.MasterAutoUpdateCheckbox.Name = "MasterAutoUpdateCheckbox";
			this.MasterAutoUpdateCheckbox.Size = new System.Drawing.Size(184, 32);
			this.MasterAutoUpdateCheckbox.TabIndex = 0;
			this.MasterAutoUpdateCheckbox.Text = "Allow WeatherAlert to automatically check for updates";
			this.MasterAutoUpdateCheckbox.CheckedChanged += new System.EventHandler(this.MasterAutoUpdateCheckbox_CheckedChanged);
			// 
			// UpdateOptionsControl
			// 
			this.Controls.Add(this.TitleGroup);
			this.Name = "UpdateOptionsControl";
			this.Size = new System.Drawing.Size(196, 176);
			this.TitleGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CheckInterval)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void MasterAutoUpdateCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			MasterAutoUpdatesEnabled = MasterAutoUpdateCheckbox.Checked;
			// The Created test shows the warning only after the control is on screen, so setting
			// properties during load stays silent.
			if(!MasterAutoUpdatesEnabled && this.Created)
				MessageBox.Show("If you choose to disable automatic updates, please remember to check manually every so often.","Warning!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

		private void AutoNotifyUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			AutoNotify = AutoNotifyUpdate.Checked;
		}

		private void AutoInstallUpdate_CheckedChanged(object sender, System.EventArgs e)
		{
			AutoInstall = AutoInstallUpdate.Checked;
		}

		private void CheckNowButton_Click(object sender, System.EventArgs e)
		{
		}

		private void OptionsHelpButton_Click(object sender, System.EventArgs e)
		{
		}

		public int UpdateInterval
		{
			get
			{
				// For example, with the master box checked, notify checked and the spinner at 7,
				// the result is 7; with the master box off it is 0.
				if(MasterAutoUpdatesEnabled)
					return((int)CheckInterval.Value);
				else
					return(0);
			}
			set
			{
				try 
				{
					MasterAutoUpdatesEnabled = (value > 0);
					// Any value of 0 or less turns updates off and resets the spinner to 28. A
					// value such as 40 is above Maximum 31, so the spinner throws and the catch
					// below sets 28.
					if(value <= 0)
						CheckInterval.Value = 28;
					else
						CheckInterval.Value = value;
				}
				catch(ArgumentException)
				{
					CheckInterval.Value = 28;
				}
			}
		}

		public bool AutoNotify
		{
			get
			{
				return(MasterAutoUpdatesEnabled && AutoNotifyUpdate.Checked);
			}
			set
			{
				AutoNotifyUpdate.Checked = value;
				// Clearing notify while install is also off turns the master switch off.
				if(!value && !AutoInstall)
					MasterAutoUpdatesEnabled = false;
			}
		}

		public bool AutoInstall
		{
			get
			{
				return(MasterAutoUpdatesEnabled && AutoInstallUpdate.Checked);
			}
			set
			{
				AutoInstallUpdate.Checked = value;
				if(!value && !AutoNotify)
					MasterAutoUpdatesEnabled = false;
			}
		}

		private bool MasterAutoUpdatesEnabled
		{
			get
			{
				// The master switch counts as on only while at least one of notify or install is
				// checked.
				return(MasterAutoUpdateCheckbox.Checked && (AutoNotifyUpdate.Checked || AutoInstallUpdate.Checked));
			}
			set
			{
				MasterAutoUpdateCheckbox.Checked = value;
				CheckIntervalLabel.Enabled = CheckInterval.Enabled = DaysLabel.Enabled = value;
				AutoNotifyUpdate.Enabled = value;
				AutoInstallUpdate.Enabled = value;
				// Turning the master on with neither option checked defaults to automatic install.
				if (value && !AutoNotify && !AutoInstall)
				{
					AutoInstall = true;
					AutoNotify = false;
				}
			}
		}


	}
}
