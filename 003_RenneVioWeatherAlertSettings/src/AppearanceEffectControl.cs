/*
 * A settings panel that shows two checkboxes inside a group box and exposes whether each is
 * checked as a boolean property. Layout, text and tooltips are loaded from localized resources in
 * InitializeComponent.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Settings;

namespace RenneVio.WeatherAlert.Settings
{
	public class AppearanceEffectControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox TitleGroup;
		private System.Windows.Forms.CheckBox AnimateResizeCheckbox;
		private System.Windows.Forms.CheckBox AnimateExitCheckbox;
		private System.Windows.Forms.ToolTip TheToolTip;
		private System.ComponentModel.IContainer components;

		public AppearanceEffectControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Both options start enabled after construction, until a caller assigns otherwise.
			AnimateResize = true;
			AnimateExit = true;
	  }

		/// <summary>
		/// There is no backing field: the checkbox state is the stored value, so user clicks and
		/// code assignments always agree.
		/// </summary>
		public bool AnimateResize
		{
			get
			{
				return AnimateResizeCheckbox.Checked;
			}
			set
			{
				AnimateResizeCheckbox.Checked = value;
			}
		}

		public bool AnimateExit
		{
			get
			{
				return AnimateExitCheckbox.Checked;
			}
			set
			{
				AnimateExitCheckbox.Checked = value;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the tooltip, so disposing it releases the tooltip too.
			if ( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AppearanceEffectControl));
			this.TitleGroup = new System.Windows.Forms.GroupBox();
			this.AnimateResizeCheckbox = new System.Windows.Forms.CheckBox();
			this.AnimateExitCheckbox = new System.Windows.Forms.CheckBox();
			this.TheToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.TitleGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// TitleGroup
			// 
			this.TitleGroup.AccessibleDescription = resources.GetString("TitleGroup.AccessibleDescription");
			this.TitleGroup.AccessibleName = resources.GetString("TitleGroup.AccessibleName");
			this.TitleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TitleGroup.Anchor")));
			this.TitleGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TitleGroup.BackgroundImage")));
			this.TitleGroup.Controls.Add(this.AnimateResizeCheckbox);
			this.TitleGroup.Controls.Add(this.AnimateExitCheckbox);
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
			// AnimateResizeCheckbox
			// 
			this.AnimateResizeCheckbox.AccessibleDescription = resources.GetString("AnimateResizeCheckbox.AccessibleDescription");
			this.AnimateResizeCheckbox.AccessibleName = resources.GetString("AnimateResizeCheckbox.AccessibleName");
			this.AnimateResizeCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AnimateResizeCheckbox.Anchor")));
			this.AnimateResizeCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AnimateResizeCheckbox.Appearance")));
			this.AnimateResizeCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AnimateResizeCheckbox.BackgroundImage")));
			this.AnimateResizeCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AnimateResizeCheckbox.CheckAlign")));
			this.AnimateResizeCheckbox.Checked = true;
			this.AnimateResizeCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AnimateResizeCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AnimateResizeCheckbox.Dock")));
			this.AnimateResizeCheckbox.Enabled = ((bool)(resources.GetObject("AnimateResizeCheckbox.Enabled")));
			this.AnimateResizeCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AnimateResizeCheckbox.FlatStyle")));
			this.AnimateResizeCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("AnimateResizeCheckbox.Font")));
			this.AnimateResizeCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("AnimateResizeCheckbox.Image")));
			this.AnimateResizeCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AnimateResizeCheckbox.ImageAlign")));
			this.AnimateResizeCheckbox.ImageIndex = ((int)(resources.GetObject("AnimateResizeCheckbox.ImageIndex")));
			this.AnimateResizeCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AnimateResizeCheckbox.ImeMode")));
			this.AnimateResizeCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("AnimateResizeCheckbox.Location")));
			this.AnimateResizeCheckbox.Name = "AnimateResizeCheckbox";
			this.AnimateResizeCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AnimateResizeCheckbox.RightToLeft")));
			this.AnimateResizeCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("AnimateResizeCheckbox.Size")));
			this.AnimateResizeCheckbox.TabIndex = ((int)(resources.GetObject("AnimateResizeCheckbox.TabIndex")));
			this.AnimateResizeCheckbox.Text = resources.GetString("AnimateResizeCheckbox.Text");
			this.AnimateResizeCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AnimateResizeCheckbox.TextAlign")));
			this.TheToolTip.SetToolTip(this.AnimateResizeCheckbox, resources.GetString("AnimateResizeCheckbox.ToolTip"));
			this.AnimateResizeCheckbox.Visible = ((bool)(resources.GetObject("AnimateResizeCheckbox.Visible")));
			// 
			// AnimateExitCheckbox
			// 
			this.AnimateExitCheckbox.AccessibleDescription = resources.GetString("AnimateExitCheckbox.AccessibleDescription");
			this.AnimateExitCheckbox.AccessibleName = resources.GetString("AnimateExitCheckbox.AccessibleName");
			this.AnimateExitCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AnimateExitCheckbox.Anchor")));
			this.AnimateExitCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AnimateExitCheckbox.Appearance")));
			this.AnimateExitCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AnimateExitCheckbox.BackgroundImage")));
			this.AnimateExitCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AnimateExitCheckbox.CheckAlign")));
			this.AnimateExitCheckbox.Checked = true;
			this.AnimateExitCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.AnimateExitCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AnimateExitCheckbox.Dock")));
			this.AnimateExitCheckbox.Enabled = ((bool)(resources.GetObject("AnimateExitCheckbox.Enabled")));
			this.AnimateExitCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AnimateExitCheckbox.FlatStyle")));
			this.AnimateExitCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("AnimateExitCheckbox.Font")));
			this.AnimateExitCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("AnimateExitCheckbox.Image")));
			this.AnimateExitCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AnimateExitCheckbox.ImageAlign")));
			this.AnimateExitCheckbox.ImageIndex = ((int)(resources.GetObject("AnimateExitCheckbox.ImageIndex")));
			this.AnimateExitCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AnimateExitCheckbox.ImeMode")));
			this.AnimateExitCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("AnimateExitCheckbox.Location")));
			this.AnimateExitCheckbox.Name = "AnimateExitCheckbox";
			this.AnimateExitCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AnimateExitCheckbox.RightToLeft")));
			this.AnimateExitCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("AnimateExitCheckbox.Size")));
			this.AnimateExitCheckbox.TabIndex = ((int)(resources.GetObject("AnimateExitCheckbox.TabIndex")));
			this.AnimateExitCheckbox.Text = resources.GetString("AnimateExitCheckbox.Text");
			this.AnimateExitCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AnimateExitCheckbox.TextAlign")));
			this.TheToolTip.SetToolTip(this.AnimateExitCheckbox, resources.GetString("AnimateExitCheckbox.ToolTip"));
			this.AnimateExitCheckbox.Visible = ((bool)(resources.GetObject("AnimateExitCheckbox.Visible")));
			// 
			// AppearanceEffectControl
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
			this.Name = "AppearanceEffectControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TheToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.TitleGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
