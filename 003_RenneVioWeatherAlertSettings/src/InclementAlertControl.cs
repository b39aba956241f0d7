/*
 * Shows a settings panel with two alert checkboxes, for when inclement conditions begin and stop,
 * above a multi-column, non-selectable list of condition names. The layout comes from the
 * control's resources. TrayEnabled gates the panel: turning it off disables the whole control, and
 * both alert getters then report false.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
namespace RenneVio.WeatherAlert.Settings
{
	public class InclementAlertControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox TitleGroup;
		private System.Windows.Forms.Label ConditionAlertLabel;
		private System.Windows.Forms.CheckBox InclementStopAlertCheckbox;
		private System.Windows.Forms.CheckBox InclementStartAlertCheckbox;
		private System.Windows.Forms.GroupBox InclementConditionsGroup;
		private System.Windows.Forms.ListBox AlertConditions;
		private System.Windows.Forms.Panel InclementConditionsPanel;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Backs TrayEnabled. The constructor sets it to true, so the alert getters follow the
		/// checkboxes until TrayEnabled is set to false.
		/// </summary>
		private bool HasTrayIcon;

		public InclementAlertControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			HasTrayIcon = true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InclementAlertControl));
			this.TitleGroup = new System.Windows.Forms.GroupBox();
			this.ConditionAlertLabel = new System.Windows.Forms.Label();
			this.InclementStopAlertCheckbox = new System.Windows.Forms.CheckBox();
			this.InclementStartAlertCheckbox = new System.Windows.Forms.CheckBox();
			this.InclementConditionsPanel = new System.Windows.Forms.Panel();
			this.InclementConditionsGroup = new System.Windows.Forms.GroupBox();
			this.AlertConditions = new System.Windows.Forms.ListBox();
			this.TitleGroup.SuspendLayout();
			this.InclementConditionsPanel.SuspendLayout();
			this.InclementConditionsGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// TitleGroup
			// 
			this.TitleGroup.AccessibleDescription = resources.GetString("TitleGroup.AccessibleDescription");
			this.TitleGroup.AccessibleName = resources.GetString("TitleGroup.AccessibleName");
			this.TitleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TitleGroup.Anchor")));
			this.TitleGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TitleGroup.BackgroundImage")));
			this.TitleGroup.Controls.Add(this.ConditionAlertLabel);
			this.TitleGroup.Controls.Add(this.InclementStopAlertCheckbox);
			this.TitleGroup.Controls.Add(this.InclementStartAlertCheckbox);
			this.TitleGroup.Controls.Add(this.InclementConditionsPanel);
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
			// ConditionAlertLabel
			// 
			this.ConditionAlertLabel.AccessibleDescription = resources.GetString("ConditionAlertLabel.AccessibleDescription");
			this.ConditionAlertLabel.AccessibleName = resources.GetString("ConditionAlertLabel.AccessibleName");
			this.ConditionAlertLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ConditionAlertLabel.Anchor")));
			this.ConditionAlertLabel.AutoSize = ((bool)(resources.GetObject("ConditionAlertLabel.AutoSize")));
			this.ConditionAlertLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ConditionAlertLabel.Dock")));
			this.ConditionAlertLabel.Enabled = ((bool)(resources.GetObject("ConditionAlertLabel.Enabled")));
			this.ConditionAlertLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ConditionAlertLabel.Font = ((System.Drawing.Font)(resources.GetObject("ConditionAlertLabel.Font")));
			this.ConditionAlertLabel.Image = ((System.Drawing.Image)(resources.GetObject("ConditionAlertLabel.Image")));
			this.ConditionAlertLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ConditionAlertLabel.ImageAlign")));
			this.ConditionAlertLabel.ImageIndex = ((int)(resources.GetObject("ConditionAlertLabel.ImageIndex")));
			this.ConditionAlertLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ConditionAlertLabel.ImeMode")));
			this.ConditionAlertLabel.Location = ((System.Drawing.Point)(resources.GetObject("ConditionAlertLabel.Location")));
			this.ConditionAlertLabel.Name = "ConditionAlertLabel";
			this.ConditionAlertLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ConditionAlertLabel.RightToLeft")));
			this.ConditionAlertLabel.Size = ((System.Drawing.Size)(resources.GetObject("ConditionAlertLabel.Size")));
			this.ConditionAlertLabel.TabIndex = ((int)(resources.GetObject("ConditionAlertLabel.TabIndex")));
			this.ConditionAlertLabel.Text = resources.GetString("ConditionAlertLabel.Text");
			this.ConditionAlertLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ConditionAlertLabel.TextAlign")));
			this.ConditionAlertLabel.Visible = ((bool)(resources.GetObject("ConditionAlertLabel.Visible")));
			// 
			// InclementStopAlertCheckbox
			// 
			this.InclementStopAlertCheckbox.AccessibleDescription = resources.GetString("InclementStopAlertCheckbox.AccessibleDescription");
			this.InclementStopAlertCheckbox.AccessibleName = resources.GetString("InclementStopAlertCheckbox.AccessibleName");
			this.InclementStopAlertCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InclementStopAlertCheckbox.Anchor")));
			this.InclementStopAlertCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("InclementStopAlertCheckbox.Appearance")));
			this.InclementStopAlertCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InclementStopAlertCheckbox.BackgroundImage")));
			this.InclementStopAlertCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InclementStopAlertCheckbox.CheckAlign")));
			this.InclementStopAlertCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InclementStopAlertCheckbox.Dock")));
			this.InclementStopAlertCheckbox.Enabled = ((bool)(resources.GetObject("InclementStopAlertCheckbox.Enabled")));
			this.InclementStopAlertCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("InclementStopAlertCheckbox.FlatStyle")));
			this.InclementStopAlertCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("InclementStopAlertCheckbox.Font")));
			this.InclementStopAlertCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("InclementStopAlertCheckbox.Image")));
			this.InclementStopAlertCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InclementStopAlertCheckbox.ImageAlign")));
			this.InclementStopAlertCheckbox.ImageIndex = ((int)(resources.GetObject("InclementStopAlertCheckbox.ImageIndex")));
			this.InclementStopAlertCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InclementStopAlertCheckbox.ImeMode")));
			this.InclementStopAlertCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("InclementStopAlertCheckbox.Location")));
			this.InclementStopAlertCheckbox.Name = "InclementStopAlertCheckbox";
			this.InclementStopAlertCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InclementStopAlertCheckbox.RightToLeft")));
			this.InclementStopAlertCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("InclementStopAlertCheckbox.Size")));
			this.InclementStopAlertCheckbox.TabIndex = ((int)(resources.GetObject("InclementStopAlertCheckbox.TabIndex")));
			this.InclementStopAlertCheckbox.Text = resources.GetString("InclementStopAlertCheckbox.Text");
			this.InclementStopAlertCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InclementStopAlertCheckbox.TextAlign")));
			this.InclementStopAlertCheckbox.Visible = ((bool)(resources.GetObject("InclementStopAlertCheckbox.Visible")));
			// 
			// InclementStartAlertCheckbox
			// 
			this.InclementStartAlertCheckbox.AccessibleDescription = resources.GetString("InclementStartAlertCheckbox.AccessibleDescription");
			this.InclementStartAlertCheckbox.AccessibleName = resources.GetString("InclementStartAlertCheckbox.AccessibleName");
			this.InclementStartAlertCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InclementStartAlertCheckbox.Anchor")));
			this.InclementStartAlertCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("InclementStartAlertCheckbox.Appearance")));
			this.InclementStartAlertCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InclementStartAlertCheckbox.BackgroundImage")));
			this.InclementStartAlertCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InclementStartAlertCheckbox.CheckAlign")));
			this.InclementStartAlertCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InclementStartAlertCheckbox.Dock")));
			this.InclementStartAlertCheckbox.Enabled = ((bool)(resources.GetObject("InclementStartAlertCheckbox.Enabled")));
			this.InclementStartAlertCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("InclementStartAlertCheckbox.FlatStyle")));
			this.InclementStartAlertCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("InclementStartAlertCheckbox.Font")));
			this.InclementStartAlertCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("InclementStartAlertCheckbox.Image")));
			this.InclementStartAlertCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InclementStartAlertCheckbox.ImageAlign")));
			this.InclementStartAlertCheckbox.ImageIndex = ((int)(resources.GetObject("InclementStartAlertCheckbox.ImageIndex")));
			this.InclementStartAlertCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InclementStartAlertCheckbox.ImeMode")));
			this.InclementStartAlertCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("InclementStartAlertCheckbox.Location")));
			this.InclementStartAlertCheckbox.Name = "InclementStartAlertCheckbox";
			this.InclementStartAlertCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InclementStartAlertCheckbox.RightToLeft")));
			this.InclementStartAlertCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("InclementStartAlertCheckbox.Size")));
			this.InclementStartAlertCheckbox.TabIndex = ((int)(resources.GetObject("InclementStartAlertCheckbox.TabIndex")));
			this.InclementStartAlertCheckbox.Text = resources.GetString("InclementStartAlertCheckbox.Text");
			this.InclementStartAlertCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("InclementStartAlertCheckbox.TextAlign")));
			this.InclementStartAlertCheckbox.Visible = ((bool)(resources.GetObject("InclementStartAlertCheckbox.Visible")));
			// 
			// InclementConditionsPanel
			// 
			this.InclementConditionsPanel.AccessibleDescription = resources.GetString("InclementConditionsPanel.AccessibleDescription");
			this.InclementConditionsPanel.AccessibleName = resources.GetString("InclementConditionsPanel.AccessibleName");
			this.InclementConditionsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InclementConditionsPanel.Anchor")));
			this.InclementConditionsPanel.AutoScroll = ((bool)(resources.GetObject("InclementConditionsPanel.AutoScroll")));
			this.InclementConditionsPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("InclementConditionsPanel.AutoScrollMargin")));
			this.InclementConditionsPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("InclementConditionsPanel.AutoScrollMinSize")));
			this.InclementConditionsPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InclementConditionsPanel.BackgroundImage")));
			this.InclementConditionsPanel.Controls.Add(this.InclementConditionsGroup);
			this.InclementConditionsPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InclementConditionsPanel.Dock")));
			this.InclementConditionsPanel.Enabled = ((bool)(resources.GetObject("InclementConditionsPanel.Enabled")));
			this.InclementConditionsPanel.Font = ((System.Drawing.Font)(resources.GetObject("InclementConditionsPanel.Font")));
			this.InclementConditionsPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InclementConditionsPanel.ImeMode")));
			this.InclementConditionsPanel.Location = ((System.Drawing.Point)(resources.GetObject("InclementConditionsPanel.Location")));
			this.InclementConditionsPanel.Name = "InclementConditionsPanel";
			this.InclementConditionsPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InclementConditionsPanel.RightToLeft")));
			this.InclementConditionsPanel.Size = ((System.Drawing.Size)(resources.GetObject("InclementConditionsPanel.Size")));
			this.InclementConditionsPanel.TabIndex = ((int)(resources.GetObject("InclementConditionsPanel.TabIndex")));
			this.InclementConditionsPanel.Text = resources.GetString("InclementConditionsPanel.Text");
			this.InclementConditionsPanel.Visible = ((bool)(resources.GetObject("InclementConditionsPanel.Visible")));
			// 
			// InclementConditionsGroup
			// 
			this.InclementConditionsGroup.AccessibleDescription = resources.GetString("InclementConditionsGroup.AccessibleDescription");
			this.InclementConditionsGroup.AccessibleName = resources.GetString("InclementConditionsGroup.AccessibleName");
			this.InclementConditionsGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InclementConditionsGroup.Anchor")));
			this.InclementConditionsGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InclementConditionsGroup.BackgroundImage")));
			this.InclementConditionsGroup.Controls.Add(this.AlertConditions);
			this.InclementConditionsGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InclementConditionsGroup.Dock")));
			this.InclementConditionsGroup.Enabled = ((bool)(resources.GetObject("InclementConditionsGroup.Enabled")));
			this.InclementConditionsGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.InclementConditionsGroup.Font = ((System.Drawing.Font)(resources.GetObject("InclementConditionsGroup.Font")));
			this.InclementConditionsGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InclementConditionsGroup.ImeMode")));
			this.InclementConditionsGroup.Location = ((System.Drawing.Point)(resources.GetObject("InclementConditionsGroup.Location")));
			this.InclementConditionsGroup.Name = "InclementConditionsGroup";
			this.InclementConditionsGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InclementConditionsGroup.RightToLeft")));
			this.InclementConditionsGroup.Size = ((System.Drawing.Size)(resources.GetObject("InclementConditionsGroup.Size")));
			this.InclementConditionsGroup.TabIndex = ((int)(resources.GetObject("InclementConditionsGroup.TabIndex")));
			this.InclementConditionsGroup.TabStop = false;
			this.InclementConditionsGroup.Text = resources.GetString("InclementConditionsGroup.Text");
			this.InclementConditionsGroup.Visible = ((bool)(resources.GetObject("InclementConditionsGroup.Visible")));
			// 
			// AlertConditions
			// 
			this.AlertConditions.AccessibleDescription = resources.GetString("AlertConditions.AccessibleDescription");
			this.AlertConditions.AccessibleName = resources.GetString("AlertConditions.AccessibleName");
			this.AlertConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AlertConditions.Anchor")));
			this.AlertConditions.BackColor = System.Drawing.SystemColors.Control;
			this.AlertConditions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AlertConditions.BackgroundImage")));
			this.AlertConditions.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.AlertConditions.ColumnWidth = ((int)(resources.GetObject("AlertConditions.ColumnWidth")));
			this.AlertConditions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AlertConditions.Dock")));
			this.AlertConditions.Enabled = ((bool)(resources.GetObject("AlertConditions.Enabled")));
			this.AlertConditions.Font = ((System.Drawing.Font)(resources.GetObject("AlertConditions.Font")));
			this.AlertConditions.HorizontalExtent = ((int)(resources.GetObject("AlertConditions.HorizontalExtent")));
			this.AlertConditions.HorizontalScrollbar = ((bool)(resources.GetObject("AlertConditions.HorizontalScrollbar")));
			this.AlertConditions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AlertConditions.ImeMode")));
			this.AlertConditions.IntegralHeight = ((bool)(resources.GetObject("AlertConditions.IntegralHeight")));
			this.AlertConditions.ItemHeight = ((int)(resources.GetObject("AlertConditions.ItemHeight")));
			this.AlertConditions.Location = ((System.Drawing.Point)(resources.GetObject("AlertConditions.Location")));
			this.AlertConditions.MultiColumn = true;
			this.AlertConditions.Name = "AlertConditions";
			this.AlertConditions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AlertConditions.RightToLeft")));
			this.AlertConditions.ScrollAlwaysVisible = ((bool)(resources.GetObject("AlertConditions.ScrollAlwaysVisible")));
			this.AlertConditions.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.AlertConditions.Size = ((System.Drawing.Size)(resources.GetObject("AlertConditions.Size")));
			this.AlertConditions.TabIndex = ((int)(resources.GetObject("AlertConditions.TabIndex")));
			this.AlertConditions.Visible = ((bool)(resources.GetObject("AlertConditions.Visible")));
			// 
			// InclementAlertControl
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
			this.Name = "InclementAlertControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TitleGroup.ResumeLayout(false);
			this.InclementConditionsPanel.ResumeLayout(false);
			this.InclementConditionsGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public bool AlertOnInclementBegin
		{
			// The check state is kept while the tray is disabled. Checked plus disabled reads
			// false, and re-enabling restores true.
			get { return InclementStartAlertCheckbox.Checked && TrayEnabled; }
			set { InclementStartAlertCheckbox.Checked = value; }
		}

		public bool AlertOnInclementStop
		{
			get { return InclementStopAlertCheckbox.Checked && TrayEnabled; }
			set { InclementStopAlertCheckbox.Checked = value; }
		}

        public void SetInclementConditions(string[] listOfConditions)
        {
            // Clearing first makes each call replace the displayed conditions rather than append
            // to them.
            AlertConditions.Items.Clear();
            AlertConditions.Items.AddRange(listOfConditions);
        }

        public bool TrayEnabled
        {
            get { return HasTrayIcon; }
            set
            {
                // This disables every child control too, so the user cannot change the checkboxes
                // while the tray is off.
                this.Enabled = value;
                HasTrayIcon = value;
            }
        }
	}
}
