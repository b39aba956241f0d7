using System.Drawing;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Settings.Properties;

namespace RenneVio.WeatherAlert.Settings
{
    partial class ForecastControl
    {
        private GroupBox TitleGroup;
        private Panel ScrollPanel;
        private GroupBox ScrollGroup;
        private Label ForecastDaysLabel;
        private TrackBar ForecastDaysSlider;
        private RadioButton ReverseScrolling;
        private RadioButton NormalScrolling;
        private ToolTip TheToolTip;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ForecastControl));
            this.TitleGroup = new System.Windows.Forms.GroupBox();
            this.ForecastDaysLabel = new System.Windows.Forms.Label();
            this.ForecastDaysSlider = new System.Windows.Forms.TrackBar();
            this.ScrollPanel = new System.Windows.Forms.Panel();
            this.ScrollGroup = new System.Windows.Forms.GroupBox();
            this.ReverseScrolling = new System.Windows.Forms.RadioButton();
            this.NormalScrolling = new System.Windows.Forms.RadioButton();
            this.TheToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TitleGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ForecastDaysSlider)).BeginInit();
            this.ScrollPanel.SuspendLayout();
            this.ScrollGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // TitleGroup
            // 
            this.TitleGroup.AccessibleDescription = resources.GetString("TitleGroup.AccessibleDescription");
            this.TitleGroup.AccessibleName = resources.GetString("TitleGroup.AccessibleName");
            this.TitleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TitleGroup.Anchor")));
            this.TitleGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TitleGroup.BackgroundImage")));
            this.TitleGroup.Controls.Add(this.ForecastDaysLabel);
            this.TitleGroup.Controls.Add(this.ForecastDaysSlider);
            this.TitleGroup.Controls.Add(this.ScrollPanel);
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
            // ForecastDaysLabel
            // 
            this.ForecastDaysLabel.AccessibleDescription = resources.GetString("ForecastDaysLabel.AccessibleDescription");
            this.ForecastDaysLabel.AccessibleName = resources.GetString("ForecastDaysLabel.AccessibleName");
            this.ForecastDaysLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastDaysLabel.Anchor")));
            this.ForecastDaysLabel.AutoSize = ((bool)(resources.GetObject("ForecastDaysLabel.AutoSize")));
            this.ForecastDaysLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastDaysLabel.Dock")));
            this.ForecastDaysLabel.Enabled = ((bool)(resources.GetObject("ForecastDaysLabel.Enabled")));
            this.ForecastDaysLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ForecastDaysLabel.Font = ((System.Drawing.Font)(resources.GetObject("ForecastDaysLabel.Font")));
            this.ForecastDaysLabel.Image = ((System.Drawing.Image)(resources.GetObject("ForecastDaysLabel.Image")));
            this.ForecastDaysLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ForecastDaysLabel.ImageAlign")));
            this.ForecastDaysLabel.ImageIndex = ((int)(resources.GetObject("ForecastDaysLabel.ImageIndex")));
            this.ForecastDaysLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastDaysLabel.ImeMode")));
            this.ForecastDaysLabel.Location = ((System.Drawing.Point)(resources.GetObject("ForecastDaysLabel.Location")));
            this.ForecastDaysLabel.Name = "ForecastDaysLabel";
            this.ForecastDaysLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastDaysLabel.RightToLeft")));
            this.ForecastDaysLabel.Size = ((System.Drawing.Size)(resources.GetObject("ForecastDaysLabel.Size")));
            this.ForecastDaysLabel.TabIndex = ((int)(resources.GetObject("ForecastDaysLabel.TabIndex")));
            this.ForecastDaysLabel.Text = resources.GetString("ForecastDaysLabel.Text");
            this.ForecastDaysLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ForecastDaysLabel.TextAlign")));
            this.TheToolTip.SetToolTip(this.ForecastDaysLabel, resources.GetString("ForecastDaysLabel.ToolTip"));
            this.ForecastDaysLabel.Visible = ((bool)(resources.GetObject("ForecastDaysLabel.Visible")));
            // 
            // ForecastDaysSlider
            // 
            this.ForecastDaysSlider.AccessibleDescription = resources.GetString("ForecastDaysSlider.AccessibleDescription");
            this.ForecastDaysSlider.AccessibleName = resources.GetString("ForecastDaysSlider.AccessibleName");
            this.ForecastDaysSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastDaysSlider.Anchor")));
            this.ForecastDaysSlider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ForecastDaysSlider.BackgroundImage")));
            this.ForecastDaysSlider.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastDaysSlider.Dock")));
            this.ForecastDaysSlider.Enabled = ((bool)(resources.GetObject("ForecastDaysSlider.Enabled")));
            this.ForecastDaysSlider.Font = ((System.Drawing.Font)(resources.GetObject("ForecastDaysSlider.Font")));
            this.ForecastDaysSlider.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastDaysSlider.ImeMode")));
            this.ForecastDaysSlider.Location = ((System.Drawing.Point)(resources.GetObject("ForecastDaysSlider.Location")));
            this.ForecastDaysSlider.Minimum = 1;
            this.ForecastDaysSlider.Name = "ForecastDaysSlider";
            this.ForecastDaysSlider.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ForecastDaysSlider.Orientation")));
            this.ForecastDaysSlider.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastDaysSlider.RightToLeft")));
            this.ForecastDaysSlider.Size = ((System.Drawing.Size)(resources.GetObject("ForecastDaysSlider.Size")));
            this.ForecastDaysSlider.TabIndex = ((int)(resources.GetObject("ForecastDaysSlider.TabIndex")));
            this.ForecastDaysSlider.Text = resources.GetString("ForecastDaysSlider.Text");
            this.ForecastDaysSlider.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.TheToolTip.SetToolTip(this.ForecastDaysSlider, resources.GetString("ForecastDaysSlider.ToolTip"));
            this.ForecastDaysSlider.Value = 7;
            this.ForecastDaysSlider.Visible = ((bool)(resources.GetObject("ForecastDaysSlider.Visible")));
            this.ForecastDaysSlider.Scroll += ForecastDaysSlider_Scroll;
            // 
            // ScrollPanel
            // 
            this.ScrollPanel.AccessibleDescription = resources.GetString("ScrollPanel.AccessibleDescription");
            this.ScrollPanel.AccessibleName = resources.GetString("ScrollPanel.AccessibleName");
            this.ScrollPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ScrollPanel.Anchor")));
            this.ScrollPanel.AutoScroll = ((bool)(resources.GetObject("ScrollPanel.AutoScroll")));
            this.ScrollPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ScrollPanel.AutoScrollMargin")));
            this.ScrollPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ScrollPanel.AutoScrollMinSize")));
            this.ScrollPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ScrollPanel.BackgroundImage")));
            this.ScrollPanel.Controls.Add(this.ScrollGroup);
            this.ScrollPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ScrollPanel.Dock")));
            this.ScrollPanel.Enabled = ((bool)(resources.GetObject("ScrollPanel.Enabled")));
            this.ScrollPanel.Font = ((System.Drawing.Font)(resources.GetObject("ScrollPanel.Font")));
            this.ScrollPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ScrollPanel.ImeMode")));
            this.ScrollPanel.Location = ((System.Drawing.Point)(resources.GetObject("ScrollPanel.Location")));
            this.ScrollPanel.Name = "ScrollPanel";
            this.ScrollPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ScrollPanel.RightToLeft")));
            this.ScrollPanel.Size = ((System.Drawing.Size)(resources.GetObject("ScrollPanel.Size")));
            this.ScrollPanel.TabIndex = ((int)(resources.GetObject("ScrollPanel.TabIndex")));
            this.ScrollPanel.Text = resources.GetString("ScrollPanel.Text");
            this.TheToolTip.SetToolTip(this.ScrollPanel, resources.GetString("ScrollPanel.ToolTip"));
            this.ScrollPanel.Visible = ((bool)(resources.GetObject("ScrollPanel.Visible")));
            // 
            // ScrollGroup
            // 
            this.ScrollGroup.AccessibleDescription = resources.GetString("ScrollGroup.AccessibleDescription");
            this.ScrollGroup.AccessibleName = resources.GetString("ScrollGroup.AccessibleName");
            this.ScrollGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ScrollGroup.Anchor")));
            this.ScrollGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ScrollGroup.BackgroundImage")));
            this.ScrollGroup.Controls.Add(this.ReverseScrolling);
            this.ScrollGroup.Controls.Add(this.NormalScrolling);
            this.ScrollGroup.Cursor = System.Windows.Forms.Cursors.Default;
            this.ScrollGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ScrollGroup.Dock")));
            this.ScrollGroup.Enabled = ((bool)(resources.GetObject("ScrollGroup.Enabled")));
            this.ScrollGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ScrollGroup.Font = ((System.Drawing.Font)(resources.GetObject("ScrollGroup.Font")));
            this.ScrollGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ScrollGroup.ImeMode")));
            this.ScrollGroup.Location = ((System.Drawing.Point)(resources.GetObject("ScrollGroup.Location")));
            this.ScrollGroup.Name = "ScrollGroup";
            this.ScrollGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ScrollGroup.RightToLeft")));
            this.ScrollGroup.Size = ((System.Drawing.Size)(resources.GetObject("ScrollGroup.Size")));
            this.ScrollGroup.TabIndex = ((int)(resources.GetObject("ScrollGroup.TabIndex")));
            this.ScrollGroup.TabStop = false;
            this.ScrollGroup.Text = resources.GetString("ScrollGroup.Text");
            this.TheToolTip.SetToolTip(this.ScrollGroup, resources.GetString("ScrollGroup.ToolTip"));
            this.ScrollGroup.Visible = ((bool)(resources.GetObject("ScrollGroup.Visible")));
            // 
            // ReverseScrolling
            // 
            this.ReverseScrolling.AccessibleDescription = resources.GetString("ReverseScrolling.AccessibleDescription");
            this.ReverseScrolling.AccessibleName = resources.GetString("ReverseScrolling.AccessibleName");
            this.ReverseScrolling.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ReverseScrolling.Anchor")));
            this.ReverseScrolling.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ReverseScrolling.Appearance")));
            this.ReverseScrolling.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ReverseScrolling.BackgroundImage")));
            this.ReverseScrolling.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReverseScrolling.CheckAlign")));
            this.ReverseScrolling.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ReverseScrolling.Dock")));
            this.ReverseScrolling.Enabled = ((bool)(resources.GetObject("ReverseScrolling.Enabled")));
            this.ReverseScrolling.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ReverseScrolling.FlatStyle")));
            this.ReverseScrolling.Font = ((System.Drawing.Font)(resources.GetObject("ReverseScrolling.Font")));
            this.ReverseScrolling.Image = ((System.Drawing.Image)(resources.GetObject("ReverseScrolling.Image")));
            this.ReverseScrolling.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReverseScrolling.ImageAlign")));
            this.ReverseScrolling.ImageIndex = ((int)(resources.GetObject("ReverseScrolling.ImageIndex")));
            this.ReverseScrolling.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ReverseScrolling.ImeMode")));
            this.ReverseScrolling.Location = ((System.Drawing.Point)(resources.GetObject("ReverseScrolling.Location")));
            this.ReverseScrolling.Name = "ReverseScrolling";
            this.ReverseScrolling.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ReverseScrolling.RightToLeft")));
            this.ReverseScrolling.Size = ((System.Drawing.Size)(resources.GetObject("ReverseScrolling.Size")));
            this.ReverseScrolling.TabIndex = ((int)(resources.GetObject("ReverseScrolling.TabIndex")));
            this.ReverseScrolling.Text = resources.GetString("ReverseScrolling.Text");
            this.ReverseScrolling.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReverseScrolling.TextAlign")));
            this.TheToolTip.SetToolTip(this.ReverseScrolling, resources.GetString("ReverseScrolling.ToolTip"));
            this.ReverseScrolling.Visible = ((bool)(resources.GetObject("ReverseScrolling.Visible")));
            // 
            // NormalScrolling
            // 
            this.NormalScrolling.AccessibleDescription = resources.GetString("NormalScrolling.AccessibleDescription");
            this.NormalScrolling.AccessibleName = resources.GetString("NormalScrolling.AccessibleName");
            this.NormalScrolling.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NormalScrolling.Anchor")));
            this.NormalScrolling.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("NormalScrolling.Appearance")));
            this.NormalScrolling.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NormalScrolling.BackgroundImage")));
            this.NormalScrolling.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NormalScrolling.CheckAlign")));
            this.NormalScrolling.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NormalScrolling.Dock")));
            this.NormalScrolling.Enabled = ((bool)(resources.GetObject("NormalScrolling.Enabled")));
            this.NormalScrolling.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NormalScrolling.FlatStyle")));
            this.NormalScrolling.Font = ((System.Drawing.Font)(resources.GetObject("NormalScrolling.Font")));
            this.NormalScrolling.Image = ((System.Drawing.Image)(resources.GetObject("NormalScrolling.Image")));
            this.NormalScrolling.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NormalScrolling.ImageAlign")));
            this.NormalScrolling.ImageIndex = ((int)(resources.GetObject("NormalScrolling.ImageIndex")));
            this.NormalScrolling.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NormalScrolling.ImeMode")));
            this.NormalScrolling.Location = ((System.Drawing.Point)(resources.GetObject("NormalScrolling.Location")));
            this.NormalScrolling.Name = "NormalScrolling";
            this.NormalScrolling.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NormalScrolling.RightToLeft")));
            this.NormalScrolling.Size = ((System.Drawing.Size)(resources.GetObject("NormalScrolling.Size")));
            this.NormalScrolling.TabIndex = ((int)(resources.GetObject("NormalScrolling.TabIndex")));
            this.NormalScrolling.Text = resources.GetString("NormalScrolling.Text");
            this.NormalScrolling.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NormalScrolling.TextAlign")));
            this.TheToolTip.SetToolTip(this.NormalScrolling, resources.GetString("NormalScrolling.ToolTip"));
            this.NormalScrolling.Visible = ((bool)(resources.GetObject("NormalScrolling.Visible")));
            // 
            // ForecastControl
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
            this.Name = "ForecastControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TheToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TitleGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ForecastDaysSlider)).EndInit();
            this.ScrollPanel.ResumeLayout(false);
            this.ScrollGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
