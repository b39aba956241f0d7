/*
 * A Windows Forms user control for choosing how the tray temperature looks: background colour and
 * opacity, text colour, opacity and font, an optional degree symbol, and whether to take the text
 * colour from the system tray clock. The public properties keep the chosen values in private
 * fields and mirror them into the checkboxes and sliders, and most setters invalidate the preview
 * panel. Its Paint handler draws a sample temperature centred with the current font and text
 * colour. The designer-wired handlers send slider and dialog results back through those same
 * properties, with each slider (0–255) supplying the colour's alpha.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using RenneVio.WeatherAlert.Common;

namespace RenneVio.WeatherAlert.Settings {
	public class TrayAppearanceControl : System.Windows.Forms.UserControl {
	    private System.Windows.Forms.Panel PreviewPanel;
	    private System.Windows.Forms.Label BGPreviewLabel;
	    private System.Windows.Forms.Panel BGColorPanel;
	    private System.Windows.Forms.Label BGOpacityLabel;
	    private System.Windows.Forms.Button BGColorButton;
	    private System.Windows.Forms.Panel FGColorPanel;
	    private System.Windows.Forms.GroupBox TitleGroup;
	    private System.Windows.Forms.CheckBox DegreeSymbolCheckBox;
	    private System.Windows.Forms.GroupBox BackgroundGroup;
	    private System.Windows.Forms.CheckBox BGTransparentCheckbox;
	    private System.Windows.Forms.TrackBar BGOpacitySlider;
	    private System.Windows.Forms.GroupBox TextGroup;
	    private System.Windows.Forms.Button TextFontButton;
	    private System.Windows.Forms.Label TextOpacityLabel;
	    private System.Windows.Forms.Button TextColorButton;
	    private System.Windows.Forms.TrackBar TextOpacitySlider;
	    private System.Windows.Forms.ColorDialog TrayColorDialog;
	    private System.Windows.Forms.FontDialog TrayFontDialog;
	    private System.ComponentModel.Container components;

	    /// <summary>
	    /// Sample value drawn in the preview panel.
	    /// </summary>
	    private const int Temperature = 99;

	    #region Constructo(u)r and destructo(u)r
		public TrayAppearanceControl() {
			InitializeComponent();
			// InitializeComponent has already set this.Font from resources; DisplayFont must be
			// non-null before the preview paints.
			TrayFont = this.Font;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
				if (TrayFont != null)
					TrayFont.Dispose();
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Designer Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
		    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TrayAppearanceControl));
		    this.TitleGroup = new System.Windows.Forms.GroupBox();
		    this.DegreeSymbolCheckBox = new System.Windows.Forms.CheckBox();
		    this.PreviewPanel = new System.Windows.Forms.Panel();
		    this.BGPreviewLabel = new System.Windows.Forms.Label();
		    this.BGColorPanel = new System.Windows.Forms.Panel();
		    this.BackgroundGroup = new System.Windows.Forms.GroupBox();
		    this.BGOpacityLabel = new System.Windows.Forms.Label();
		    this.BGTransparentCheckbox = new System.Windows.Forms.CheckBox();
		    this.BGColorButton = new System.Windows.Forms.Button();
		    this.BGOpacitySlider = new System.Windows.Forms.TrackBar();
		    this.FGColorPanel = new System.Windows.Forms.Panel();
		    this.TextGroup = new System.Windows.Forms.GroupBox();
		    this.TextFontButton = new System.Windows.Forms.Button();
		    this.TextOpacityLabel = new System.Windows.Forms.Label();
		    this.TextColorButton = new System.Windows.Forms.Button();
		    this.TextOpacitySlider = new System.Windows.Forms.TrackBar();
		    this.checkBoxUseSysColor = new System.Windows.Forms.CheckBox();
		    this.TrayColorDialog = new System.Windows.Forms.ColorDialog();
		    this.TrayFontDialog = new System.Windows.Forms.FontDialog();
		    this.TitleGroup.SuspendLayout();
		    this.BGColorPanel.SuspendLayout();
		    this.BackgroundGroup.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.BGOpacitySlider)).BeginInit();
		    this.FGColorPanel.SuspendLayout();
		    this.TextGroup.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.TextOpacitySlider)).BeginInit();
		    this.SuspendLayout();
		    // 
		    // TitleGroup
		    // 
		    this.TitleGroup.AccessibleDescription = resources.GetString("TitleGroup.AccessibleDescription");
		    this.TitleGroup.AccessibleName = resources.GetString("TitleGroup.AccessibleName");
		    this.TitleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TitleGroup.Anchor")));
		    this.TitleGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TitleGroup.BackgroundImage")));
		    this.TitleGroup.Controls.Add(this.DegreeSymbolCheckBox);
		    this.TitleGroup.Controls.Add(this.PreviewPanel);
		    this.TitleGroup.Controls.Add(this.BGPreviewLabel);
		    this.TitleGroup.Controls.Add(this.BGColorPanel);
		    this.TitleGroup.Controls.Add(this.FGColorPanel);
		    this.TitleGroup.Controls.Add(this.checkBoxUseSysColor);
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
		    // DegreeSymbolCheckBox
		    // 
		    this.DegreeSymbolCheckBox.AccessibleDescription = resources.GetString("DegreeSymbolCheckBox.AccessibleDescription");
		    this.DegreeSymbolCheckBox.AccessibleName = resources.GetString("DegreeSymbolCheckBox.AccessibleName");
		    this.DegreeSymbolCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DegreeSymbolCheckBox.Anchor")));
		    this.DegreeSymbolCheckBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("DegreeSymbolCheckBox.Appearance")));
		    this.DegreeSymbolCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DegreeSymbolCheckBox.BackgroundImage")));
		    this.DegreeSymbolCheckBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DegreeSymbolCheckBox.CheckAlign")));
		    this.DegreeSymbolCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DegreeSymbolCheckBox.Dock")));
		    this.DegreeSymbolCheckBox.Enabled = ((bool)(resources.GetObject("DegreeSymbolCheckBox.Enabled")));
		    this.DegreeSymbolCheckBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DegreeSymbolCheckBox.FlatStyle")));
		    this.DegreeSymbolCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("DegreeSymbolCheckBox.Font")));
		    this.DegreeSymbolCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("DegreeSymbolCheckBox.Image")));
		    this.DegreeSymbolCheckBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DegreeSymbolCheckBox.ImageAlign")));
		    this.DegreeSymbolCheckBox.ImageIndex = ((int)(resources.GetObject("DegreeSymbolCheckBox.ImageIndex")));
		    this.DegreeSymbolCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DegreeSymbolCheckBox.ImeMode")));
		    this.DegreeSymbolCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("DegreeSymbolCheckBox.Location")));
		    this.DegreeSymbolCheckBox.Name = "DegreeSymbolCheckBox";
		    this.DegreeSymbolCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DegreeSymbolCheckBox.RightToLeft")));
		    this.DegreeSymbolCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("DegreeSymbolCheckBox.Size")));
		    this.DegreeSymbolCheckBox.TabIndex = ((int)(resources.GetObject("DegreeSymbolCheckBox.TabIndex")));
		    this.DegreeSymbolCheckBox.Text = resources.GetString("DegreeSymbolCheckBox.Text");
		    this.DegreeSymbolCheckBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DegreeSymbolCheckBox.TextAlign")));
		    this.DegreeSymbolCheckBox.Visible = ((bool)(resources.GetObject("DegreeSymbolCheckBox.Visible")));
		    this.DegreeSymbolCheckBox.CheckedChanged += new System.EventHandler(this.DegreeSymbolCheckBox_CheckedChanged);
		    // 
		    // PreviewPanel
		    // 
		    this.PreviewPanel.AccessibleDescription = resources.GetString("PreviewPanel.AccessibleDescription");
		    this.PreviewPanel.AccessibleName = resources.GetString("PreviewPanel.AccessibleName");
		    this.PreviewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PreviewPanel.Anchor")));
		    this.PreviewPanel.AutoScroll = ((bool)(resources.GetObject("PreviewPanel.AutoScroll")));
		    this.PreviewPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PreviewPanel.AutoScrollMargin")));
		    this.PreviewPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PreviewPanel.AutoScrollMinSize")));
		    this.PreviewPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PreviewPanel.BackgroundImage")));
		    this.PreviewPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.PreviewPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PreviewPanel.Dock")));
		    this.PreviewPanel.Enabled = ((bool)(resources.GetObject("PreviewPanel.Enabled")));
		    this.PreviewPanel.Font = ((System.Drawing.Font)(resources.GetObject("PreviewPanel.Font")));
		    this.PreviewPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PreviewPanel.ImeMode")));
		    this.PreviewPanel.Location = ((System.Drawing.Point)(resources.GetObject("PreviewPanel.Location")));
		    this.PreviewPanel.Name = "PreviewPanel";
		    this.PreviewPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PreviewPanel.RightToLeft")));
		    this.PreviewPanel.Size = ((System.Drawing.Size)(resources.GetObject("PreviewPanel.Size")));
		    this.PreviewPanel.TabIndex = ((int)(resources.GetObject("PreviewPanel.TabIndex")));
		    this.PreviewPanel.Text = resources.GetString("PreviewPanel.Text");
		    this.PreviewPanel.Visible = ((bool)(resources.GetObject("PreviewPanel.Visible")));
		    this.PreviewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.PreviewPanel_Paint);
		    // 
		    // BGPreviewLabel
		    // 
		    this.BGPreviewLabel.AccessibleDescription = resources.GetString("BGPreviewLabel.AccessibleDescription");
		    this.BGPreviewLabel.AccessibleName = resources.GetString("BGPreviewLabel.AccessibleName");
		    this.BGPreviewLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BGPreviewLabel.Anchor")));
		    this.BGPreviewLabel.AutoSize = ((bool)(resources.GetObject("BGPreviewLabel.AutoSize")));
		    this.BGPreviewLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BGPreviewLabel.Dock")));
		    this.BGPreviewLabel.Enabled = ((bool)(resources.GetObject("BGPreviewLabel.Enabled")));
		    this.BGPreviewLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
		    this.BGPreviewLabel.Font = ((System.Drawing.Font)(resources.GetObject("BGPreviewLabel.Font")));
		    this.BGPreviewLabel.Image = ((System.Drawing.Image)(resources.GetObject("BGPreviewLabel.Image")));
		    this.BGPreviewLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BGPreviewLabel.ImageAlign")));
		    this.BGPreviewLabel.ImageIndex = ((int)(resources.GetObject("BGPreviewLabel.ImageIndex")));
		    this.BGPreviewLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BGPreviewLabel.ImeMode")));
		    this.BGPreviewLabel.Location = ((System.Drawing.Point)(resources.GetObject("BGPreviewLabel.Location")));
		    this.BGPreviewLabel.Name = "BGPreviewLabel";
		    this.BGPreviewLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BGPreviewLabel.RightToLeft")));
		    this.BGPreviewLabel.Size = ((System.Drawing.Size)(resources.GetObject("BGPreviewLabel.Size")));
		    this.BGPreviewLabel.TabIndex = ((int)(resources.GetObject("BGPreviewLabel.TabIndex")));
		    this.BGPreviewLabel.Text = resources.GetString("BGPreviewLabel.Text");
		    this.BGPreviewLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BGPreviewLabel.TextAlign")));
		    this.BGPreviewLabel.Visible = ((bool)(resources.GetObject("BGPreviewLabel.Visible")));
		    // 
		    // BGColorPanel
		    // 
		    this.BGColorPanel.AccessibleDescription = resources.GetString("BGColorPanel.AccessibleDescription");
		    this.BGColorPanel.AccessibleName = resources.GetString("BGColorPanel.AccessibleName");
		    this.BGColorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BGColorPanel.Anchor")));
		    this.BGColorPanel.AutoScroll = ((bool)(resources.GetObject("BGColorPanel.AutoScroll")));
		    this.BGColorPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BGColorPanel.AutoScrollMargin")));
		    this.BGColorPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BGColorPanel.AutoScrollMinSize")));
		    this.BGColorPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BGColorPanel.BackgroundImage")));
		    this.BGColorPanel.Controls.Add(this.BackgroundGroup);
		    this.BGColorPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BGColorPanel.Dock")));
		    this.BGColorPanel.Enabled = ((bool)(resources.GetObject("BGColorPanel.Enabled")));
		    this.BGColorPanel.Font = ((System.Drawing.Font)(resources.GetObject("BGColorPanel.Font")));
		    this.BGColorPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BGColorPanel.ImeMode")));
		    this.BGColorPanel.Location = ((System.Drawing.Point)(resources.GetObject("BGColorPanel.Location")));
		    this.BGColorPanel.Name = "BGColorPanel";
		    this.BGColorPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BGColorPanel.RightToLeft")));
		    this.BGColorPanel.Size = ((System.Drawing.Size)(resources.GetObject("BGColorPanel.Size")));
		    this.BGColorPanel.TabIndex = ((int)(resources.GetObject("BGColorPanel.TabIndex")));
		    this.BGColorPanel.Text = resources.GetString("BGColorPanel.Text");
		    this.BGColorPanel.Visible = ((bool)(resources.GetObject("BGColorPanel.Visible")));
		    // 
		    // BackgroundGroup
		    // 
		    this.BackgroundGroup.AccessibleDescription = resources.GetString("BackgroundGroup.AccessibleDescription");
		    this.BackgroundGroup.AccessibleName = resources.GetString("BackgroundGroup.AccessibleName");
		    this.BackgroundGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BackgroundGroup.Anchor")));
		    this.BackgroundGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BackgroundGroup.BackgroundImage")));
		    this.BackgroundGroup.Controls.Add(this.BGOpacityLabel);
		    this.BackgroundGroup.Controls.Add(this.BGTransparentCheckbox);
		    this.BackgroundGroup.Controls.Add(this.BGColorButton);
		    this.BackgroundGroup.Controls.Add(this.BGOpacitySlider);
		    this.BackgroundGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BackgroundGroup.Dock")));
		    this.BackgroundGroup.Enabled = ((bool)(resources.GetObject("BackgroundGroup.Enabled")));
		    this.BackgroundGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
		    this.BackgroundGroup.Font = ((System.Drawing.Font)(resources.GetObject("BackgroundGroup.Font")));
		    this.BackgroundGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BackgroundGroup.ImeMode")));
		    this.BackgroundGroup.Location = ((System.Drawing.Point)(resources.GetObject("BackgroundGroup.Location")));
		    this.BackgroundGroup.Name = "BackgroundGroup";
		    this.BackgroundGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BackgroundGroup.RightToLeft")));
		    this.BackgroundGroup.Size = ((System.Drawing.Size)(resources.GetObject("BackgroundGroup.Size")));
		    this.BackgroundGroup.TabIndex = ((int)(resources.GetObject("BackgroundGroup.TabIndex")));
		    this.BackgroundGroup.TabStop = false;
		    this.BackgroundGroup.Text = resources.GetString("BackgroundGroup.Text");
		    this.BackgroundGroup.Visible = ((bool)(resources.GetObject("BackgroundGroup.Visible")));
		    // 
		    // BGOpacityLabel
		    // 
		    this.BGOpacityLabel.AccessibleDescription = resources.GetString("BGOpacityLabel.AccessibleDescription");
		    this.BGOpacityLabel.AccessibleName = resources.GetString("BGOpacityLabel.AccessibleName");
		    this.BGOpacityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BGOpacityLabel.Anchor")));
		    this.BGOpacityLabel.AutoSize = ((bool)(resources.GetObject("BGOpacityLabel.AutoSize")));
		    this.BGOpacityLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BGOpacityLabel.Dock")));
		    this.BGOpacityLabel.Enabled = ((bool)(resources.GetObject("BGOpacityLabel.Enabled")));
		    this.BGOpacityLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
		    this.BGOpacityLabel.Font = ((System.Drawing.Font)(resources.GetObject("BGOpacityLabel.Font")));
		    this.BGOpacityLabel.Image = ((System.Drawing.Image)(resources.GetObject("BGOpacityLabel.Image")));
		    this.BGOpacityLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BGOpacityLabel.ImageAlign")));
		    this.BGOpacityLabel.ImageIndex = ((int)(resources.GetObject("BGOpacityLabel.ImageIndex")));
		    this.BGOpacityLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BGOpacityLabel.ImeMode")));
		    this.BGOpacityLabel.Location = ((System.Drawing.Point)(resources.GetObject("BGOpacityLabel.Location")));
		    this.BGOpacityLabel.Name = "BGOpacityLabel";
		    this.BGOpacityLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BGOpacityLabel.RightToLeft")));
		    this.BGOpacityLabel.Size = ((System.Drawing.Size)(resources.GetObject("BGOpacityLabel.Size")));
		    this.BGOpacityLabel.TabIndex = ((int)(resources.GetObject("BGOpacityLabel.TabIndex")));
		    this.BGOpacityLabel.Text = resources.GetString("BGOpacityLabel.Text");
		    this.BGOpacityLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BGOpacityLabel.TextAlign")));
		    this.BGOpacityLabel.Visible = ((bool)(resources.GetObject("BGOpacityLabel.Visible")));
		    // 
		    // BGTransparentCheckbox
		    // 
		    this.BGTransparentCheckbox.AccessibleDescription = resources.GetString("BGTransparentCheckbox.AccessibleDescription");
		    this.BGTransparentCheckbox.AccessibleName = resources.GetString("BGTransparentCheckbox.AccessibleName");
		    this.BGTransparentCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BGTransparentCheckbox.Anchor")));
		    this.BGTransparentCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("BGTransparentCheckbox.Appearance")));
		    this.BGTransparentCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BGTransparentCheckbox.BackgroundImage")));
		    this.BGTransparentCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BGTransparentCheckbox.CheckAlign")));
		    this.BGTransparentCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BGTransparentCheckbox.Dock")));
		    this.BGTransparentCheckbox.Enabled = ((bool)(resources.GetObject("BGTransparentCheckbox.Enabled")));
		    this.BGTransparentCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BGTransparentCheckbox.FlatStyle")));
		    this.BGTransparentCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("BGTransparentCheckbox.Font")));
		    this.BGTransparentCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("BGTransparentCheckbox.Image")));
		    this.BGTransparentCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BGTransparentCheckbox.ImageAlign")));
		    this.BGTransparentCheckbox.ImageIndex = ((int)(resources.GetObject("BGTransparentCheckbox.ImageIndex")));
		    this.BGTransparentCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BGTransparentCheckbox.ImeMode")));
		    this.BGTransparentCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("BGTransparentCheckbox.Location")));
		    this.BGTransparentCheckbox.Name = "BGTransparentCheckbox";
		    this.BGTransparentCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BGTransparentCheckbox.RightToLeft")));
		    this.BGTransparentCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("BGTransparentCheckbox.Size")));
		    this.BGTransparentCheckbox.TabIndex = ((int)(resources.GetObject("BGTransparentCheckbox.TabIndex")));
		    this.BGTransparentCheckbox.Text = resources.GetString("BGTransparentCheckbox.Text");
		    this.BGTransparentCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BGTransparentCheckbox.TextAlign")));
		    this.BGTransparentCheckbox.Visible = ((bool)(resources.GetObject("BGTransparentCheckbox.Visible")));
		    this.BGTransparentCheckbox.CheckedChanged += new System.EventHandler(this.BGTransparentCheckbox_CheckedChanged);
		    // 
		    // BGColorButton
		    // 
		    this.BGColorButton.AccessibleDescription = resources.GetString("BGColorButton.AccessibleDescription");
		    this.BGColorButton.AccessibleName = resources.GetString("BGColorButton.AccessibleName");
		    this.BGColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BGColorButton.Anchor")));
		    this.BGColorButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BGColorButton.BackgroundImage")));
		    this.BGColorButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BGColorButton.Dock")));
		    this.BGColorButton.Enabled = ((bool)(resources.GetObject("BGColorButton.Enabled")));
		    this.BGColorButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BGColorButton.FlatStyle")));
		    this.BGColorButton.Font = ((System.Drawing.Font)(resources.GetObject("BGColorButton.Font")));
		    this.BGColorButton.Image = ((System.Drawing.Image)(resources.GetObject("BGColorButton.Image")));
		    this.BGColorButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BGColorButton.ImageAlign")));
		    this.BGColorButton.ImageIndex = ((int)(resources.GetObject("BGColorButton.ImageIndex")));
		    this.BGColorButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BGColorButton.ImeMode")));
		    this.BGColorButton.Location = ((System.Drawing.Point)(resources.GetObject("BGColorButton.Location")));
		    this.BGColorButton.Name = "BGColorButton";
		    this.BGColorButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BGColorButton.RightToLeft")));
		    this.BGColorButton.Size = ((System.Drawing.Size)(resources.GetObject("BGColorButton.Size")));
		    this.BGColorButton.TabIndex = ((int)(resources.GetObject("BGColorButton.TabIndex")));
		    this.BGColorButton.Text = resources.GetString("BGColorButton.Text");
		    this.BGColorButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BGColorButton.TextAlign")));
		    this.BGColorButton.Visible = ((bool)(resources.GetObject("BGColorButton.Visible")));
		    this.BGColorButton.Click += new System.EventHandler(this.BGColorButton_Click);
		    // 
		    // BGOpacitySlider
		    // 
		    this.BGOpacitySlider.AccessibleDescription = resources.GetString("BGOpacitySlider.AccessibleDescription");
		    this.BGOpacitySlider.AccessibleName = resources.GetString("BGOpacitySlider.AccessibleName");
		    this.BGOpacitySlider.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BGOpacitySlider.Anchor")));
		    this.BGOpacitySlider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BGOpacitySlider.BackgroundImage")));
		    this.BGOpacitySlider.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BGOpacitySlider.Dock")));
		    this.BGOpacitySlider.Enabled = ((bool)(resources.GetObject("BGOpacitySlider.Enabled")));
		    this.BGOpacitySlider.Font = ((System.Drawing.Font)(resources.GetObject("BGOpacitySlider.Font")));
		    this.BGOpacitySlider.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BGOpacitySlider.ImeMode")));
		    this.BGOpacitySlider.LargeChange = 16;
		    this.BGOpacitySlider.Location = ((System.Drawing.Point)(resources.GetObject("BGOpacitySlider.Location")));
		    this.BGOpacitySlider.Maximum = 255;
		    this.BGOpacitySlider.Name = "BGOpacitySlider";
		    this.BGOpacitySlider.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("BGOpacitySlider.Orientation")));
		    this.BGOpacitySlider.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BGOpacitySlider.RightToLeft")));
		    this.BGOpacitySlider.Size = ((System.Drawing.Size)(resources.GetObject("BGOpacitySlider.Size")));
		    this.BGOpacitySlider.TabIndex = ((int)(resources.GetObject("BGOpacitySlider.TabIndex")));
		    this.BGOpacitySlider.Text = resources.GetString("BGOpacitySlider.Text");
		    this.BGOpacitySlider.TickFrequency = 16;
		    this.BGOpacitySlider.TickStyle = System.Windows.Forms.TickStyle.Both;
		    this.BGOpacitySlider.Visible = ((bool)(resources.GetObject("BGOpacitySlider.Visible")));
		    this.BGOpacitySlider.Scroll += new System.EventHandler(this.BGOpacitySlider_Scroll);
		    // 
		    // FGColorPanel
		    // 
		    this.FGColorPanel.AccessibleDescription = resources.GetString("FGColorPanel.AccessibleDescription");
		    this.FGColorPanel.AccessibleName = resources.GetString("FGColorPanel.AccessibleName");
		    this.FGColorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FGColorPanel.Anchor")));
		    this.FGColorPanel.AutoScroll = ((bool)(resources.GetObject("FGColorPanel.AutoScroll")));
		    this.FGColorPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("FGColorPanel.AutoScrollMargin")));
		    this.FGColorPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("FGColorPanel.AutoScrollMinSize")));
		    this.FGColorPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FGColorPanel.BackgroundImage")));
		    this.FGColorPanel.Controls.Add(this.TextGroup);
		    this.FGColorPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FGColorPanel.Dock")));
		    this.FGColorPanel.Enabled = ((bool)(resources.GetObject("FGColorPanel.Enabled")));
		    this.FGColorPanel.Font = ((System.Drawing.Font)(resources.GetObject("FGColorPanel.Font")));
		    this.FGColorPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FGColorPanel.ImeMode")));
		    this.FGColorPanel.Location = ((System.Drawing.Point)(resources.GetObject("FGColorPanel.Location")));
		    this.FGColorPanel.Name = "FGColorPanel";
		    this.FGColorPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FGColorPanel.RightToLeft")));
		    this.FGColorPanel.Size = ((System.Drawing.Size)(resources.GetObject("FGColorPanel.Size")));
		    this.FGColorPanel.TabIndex = ((int)(resources.GetObject("FGColorPanel.TabIndex")));
		    this.FGColorPanel.Text = resources.GetString("FGColorPanel.Text");
		    this.FGColorPanel.Visible = ((bool)(resources.GetObject("FGColorPanel.Visible")));
		    // 
		    // TextGroup
		    // 
		    this.TextGroup.AccessibleDescription = resources.GetString("TextGroup.AccessibleDescription");
		    this.TextGroup.AccessibleName = resources.GetString("TextGroup.AccessibleName");
		    this.TextGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TextGroup.Anchor")));
		    this.TextGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TextGroup.BackgroundImage")));
		    this.TextGroup.Controls.Add(this.TextFontButton);
		    this.TextGroup.Controls.Add(this.TextOpacityLabel);
		    this.TextGroup.Controls.Add(this.TextColorButton);
		    this.TextGroup.Controls.Add(this.TextOpacitySlider);
		    this.TextGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TextGroup.Dock")));
		    this.TextGroup.Enabled = ((bool)(resources.GetObject("TextGroup.Enabled")));
		    this.TextGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
		    this.TextGroup.Font = ((System.Drawing.Font)(resources.GetObject("TextGroup.Font")));
		    this.TextGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TextGroup.ImeMode")));
		    this.TextGroup.Location = ((System.Drawing.Point)(resources.GetObject("TextGroup.Location")));
		    this.TextGroup.Name = "TextGroup";
		    this.TextGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TextGroup.RightToLeft")));
		    this.TextGroup.Size = ((System.Drawing.Size)(resources.GetObject("TextGroup.Size")));
		    this.TextGroup.TabIndex = ((int)(resources.GetObject("TextGroup.TabIndex")));
		    this.TextGroup.TabStop = false;
		    this.TextGroup.Text = resources.GetString("TextGroup.Text");
		    this.TextGroup.Visible = ((bool)(resources.GetObject("TextGroup.Visible")));
		    // 
		    // TextFontButton
		    // 
		    this.TextFontButton.AccessibleDescription = resources.GetString("TextFontButton.AccessibleDescription");
		    this.TextFontButton.AccessibleName = resources.GetString("TextFontButton.AccessibleName");
		    this.TextFontButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TextFontButton.Anchor")));
		    this.TextFontButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TextFontButton.BackgroundImage")));
		    this.TextFontButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TextFontButton.Dock")));
		    this.TextFontButton.Enabled = ((bool)(resources.GetObject("TextFontButton.Enabled")));
		    this.TextFontButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("TextFontButton.FlatStyle")));
		    this.TextFontButton.Font = ((System.Drawing.Font)(resources.GetObject("TextFontButton.Font")));
		    this.TextFontButton.Image = ((System.Drawing.Image)(resources.GetObject("TextFontButton.Image")));
		    this.TextFontButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TextFontButton.ImageAlign")));
		    this.TextFontButton.ImageIndex = ((int)(resources.GetObject("TextFontButton.ImageIndex")));
		    this.TextFontButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TextFontButton.ImeMode")));
		    this.TextFontButton.Location = ((System.Drawing.Point)(resources.GetObject("TextFontButton.Location")));
		    this.TextFontButton.Name = "TextFontButton";
		    this.TextFontButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TextFontButton.RightToLeft")));
		    this.TextFontButton.Size = ((System.Drawing.Size)(resources.GetObject("TextFontButton.Size")));
		    this.TextFontButton.TabIndex = ((int)(resources.GetObject("TextFontButton.TabIndex")));
		    this.TextFontButton.Text = resources.GetString("TextFontButton.Text");
		    this.TextFontButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TextFontButton.TextAlign")));
		    this.TextFontButton.Visible = ((bool)(resources.GetObject("TextFontButton.Visible")));
		    this.TextFontButton.Click += new System.EventHandler(this.TextFontButton_Click);
		    // 
		    // TextOpacityLabel
		    // 
		    this.TextOpacityLabel.AccessibleDescription = resources.GetString("TextOpacityLabel.AccessibleDescription");
		    this.TextOpacityLabel.AccessibleName = resources.GetString("TextOpacityLabel.AccessibleName");
		    this.TextOpacityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TextOpacityLabel.Anchor")));
		    this.TextOpacityLabel.AutoSize = ((bool)(resources.GetObject("TextOpacityLabel.AutoSize")));
		    this.TextOpacityLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TextOpacityLabel.Dock")));
		    this.TextOpacityLabel.Enabled = ((bool)(resources.GetObject("TextOpacityLabel.Enabled")));
		    this.TextOpacityLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
		    this.TextOpacityLabel.Font = ((System.Drawing.Font)(resources.GetObject("TextOpacityLabel.Font")));
		    this.TextOpacityLabel.Image = ((System.Drawing.Image)(resources.GetObject("TextOpacityLabel.Image")));
		    this.TextOpacityLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TextOpacityLabel.ImageAlign")));
		    this.TextOpacityLabel.ImageIndex = ((int)(resources.GetObject("TextOpacityLabel.ImageIndex")));
		    this.TextOpacityLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TextOpacityLabel.ImeMode")));
		    this.TextOpacityLabel.Location = ((System.Drawing.Point)(resources.GetObject("TextOpacityLabel.Location")));
		    this.TextOpacityLabel.Name = "TextOpacityLabel";
		    this.TextOpacityLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TextOpacityLabel.RightToLeft")));
		    this.TextOpacityLabel.Size = ((System.Drawing.Size)(resources.GetObject("TextOpacityLabel.Size")));
		    this.TextOpacityLabel.TabIndex = ((int)(resources.GetObject("TextOpacityLabel.TabIndex")));
		    this.TextOpacityLabel.Text = resources.GetString("TextOpacityLabel.Text");
		    this.TextOpacityLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TextOpacityLabel.TextAlign")));
		    this.TextOpacityLabel.Visible = ((bool)(resources.GetObject("TextOpacityLabel.Visible")));
		    // 
		    // TextColorButton
		    // 
		    this.TextColorButton.AccessibleDescription = resources.GetString("TextColorButton.AccessibleDescription");
		    this.TextColorButton.AccessibleName = resources.GetString("TextColorButton.AccessibleName");
		    this.TextColorButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TextColorButton.Anchor")));
		    this.TextColorButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TextColorButton.BackgroundImage")));
		    this.TextColorButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TextColorButton.Dock")));
		    this.TextColorButton.Enabled = ((bool)(resources.GetObject("TextColorButton.Enabled")));
		    this.TextColorButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("TextColorButton.FlatStyle")));
		    this.TextColorButton.Font = ((System.Drawing.Font)(resources.GetObject("TextColorButton.Font")));
		    this.TextColorButton.Image = ((System.Drawing.Image)(resources.GetObject("TextColorButton.Image")));
		    this.TextColorButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TextColorButton.ImageAlign")));
		    this.TextColorButton.ImageIndex = ((int)(resources.GetObject("TextColorButton.ImageIndex")));
		    this.TextColorButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TextColorButton.ImeMode")));
		    this.TextColorButton.Location = ((System.Drawing.Point)(resources.GetObject("TextColorButton.Location")));
		    this.TextColorButton.Name = "TextColorButton";
		    this.TextColorButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TextColorButton.RightToLeft")));
		    this.TextColorButton.Size = ((System.Drawing.Size)(resources.GetObject("TextColorButton.Size")));
		    this.TextColorButton.TabIndex = ((int)(resources.GetObject("TextColorButton.TabIndex")));
		    this.TextColorButton.Text = resources.GetString("TextColorButton.Text");
		    this.TextColorButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TextColorButton.TextAlign")));
		    this.TextColorButton.Visible = ((bool)(resources.GetObject("TextColorButton.Visible")));
		    this.TextColorButton.Click += new System.EventHandler(this.TextColorButton_Click);
		    // 
		    // TextOpacitySlider
		    // 
		    this.TextOpacitySlider.AccessibleDescription = resources.GetString("TextOpacitySlider.AccessibleDescription");
		    this.TextOpacitySlider.AccessibleName = resources.GetString("TextOpacitySlider.AccessibleName");
		    this.TextOpacitySlider.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TextOpacitySlider.Anchor")));
		    this.TextOpacitySlider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TextOpacitySlider.BackgroundImage")));
		    this.TextOpacitySlider.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TextOpacitySlider.Dock")));
		    this.TextOpacitySlider.Enabled = ((bool)(resources.GetObject("TextOpacitySlider.Enabled")));
		    this.TextOpacitySlider.Font = ((System.Drawing.Font)(resources.GetObject("TextOpacitySlider.Font")));
		    this.TextOpacitySlider.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TextOpacitySlider.ImeMode")));
		    this.TextOpacitySlider.LargeChange = 16;
		    this.TextOpacitySlider.Location = ((System.Drawing.Point)(resources.GetObject("TextOpacitySlider.Location")));
		    this.TextOpacitySlider.Maximum = 255;
		    this.TextOpacitySlider.Name = "TextOpacitySlider";
		    this.TextOpacitySlider.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("TextOpacitySlider.Orientation")));
		    this.TextOpacitySlider.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TextOpacitySlider.RightToLeft")));
		    this.TextOpacitySlider.Size = ((System.Drawing.Size)(resources.GetObject("TextOpacitySlider.Size")));
		    this.TextOpacitySlider.TabIndex = ((int)(resources.GetObject("TextOpacitySlider.TabIndex")));
		    this.TextOpacitySlider.Text = resources.GetString("TextOpacitySlider.Text");
		    this.TextOpacitySlider.TickFrequency = 16;
		    this.TextOpacitySlider.TickStyle = System.Windows.Forms.TickStyle.Both;
		    this.TextOpacitySlider.Visible = ((bool)(resources.GetObject("TextOpacitySlider.Visible")));
		    this.TextOpacitySlider.Scroll += new System.EventHandler(this.TextOpacitySlider_Scroll);
		    // 
		    // checkBoxUseSysColor
		    // 
		    this.checkBoxUseSysColor.AccessibleDescription = resources.GetString("checkBoxUseSysColor.AccessibleDescription");
		    this.checkBoxUseSysColor.AccessibleName = resources.GetString("checkBoxUseSysColor.AccessibleName");
		    this.checkBoxUseSysColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBoxUseSysColor.Anchor")));
		    this.checkBoxUseSysColor.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBoxUseSysColor.Appearance")));
		    this.checkBoxUseSysColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBoxUseSysColor.BackgroundImage")));
		    this.checkBoxUseSysColor.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxUseSysColor.CheckAlign")));
		    this.checkBoxUseSysColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBoxUseSysColor.Dock")));
		    this.checkBoxUseSysColor.Enabled = ((bool)(resources.GetObject("checkBoxUseSysColor.Enabled")));
		    this.checkBoxUseSysColor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBoxUseSysColor.FlatStyle")));
		    this.checkBoxUseSysColor.Font = ((System.Drawing.Font)(resources.GetObject("checkBoxUseSysColor.Font")));
		    this.checkBoxUseSysColor.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxUseSysColor.Image")));
		    this.checkBoxUseSysColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxUseSysColor.ImageAlign")));
		    this.checkBoxUseSysColor.ImageIndex = ((int)(resources.GetObject("checkBoxUseSysColor.ImageIndex")));
		    this.checkBoxUseSysColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBoxUseSysColor.ImeMode")));
		    this.checkBoxUseSysColor.Location = ((System.Drawing.Point)(resources.GetObject("checkBoxUseSysColor.Location")));
		    this.checkBoxUseSysColor.Name = "checkBoxUseSysColor";
		    this.checkBoxUseSysColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBoxUseSysColor.RightToLeft")));
		    this.checkBoxUseSysColor.Size = ((System.Drawing.Size)(resources.GetObject("checkBoxUseSysColor.Size")));
		    this.checkBoxUseSysColor.TabIndex = ((int)(resources.GetObject("checkBoxUseSysColor.TabIndex")));
		    this.checkBoxUseSysColor.Text = resources.GetString("checkBoxUseSysColor.Text");
		    this.checkBoxUseSysColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBoxUseSysColor.TextAlign")));
		    this.checkBoxUseSysColor.Visible = ((bool)(resources.GetObject("checkBoxUseSysColor.Visible")));
		    this.checkBoxUseSysColor.CheckedChanged += new System.EventHandler(this.checkBoxUseSysColor_CheckedChanged);
		    // 
		    // TrayColorDialog
		    // 
		    this.TrayColorDialog.AnyColor = true;
		    // 
		    // TrayFontDialog
		    // 
		    this.TrayFontDialog.AllowScriptChange = false;
		    this.TrayFontDialog.AllowVerticalFonts = false;
		    this.TrayFontDialog.FontMustExist = true;
		    // 
		    // TrayAppearanceControl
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
		    this.Name = "TrayAppearanceControl";
		    this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
		    this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		    this.TitleGroup.ResumeLayout(false);
		    this.BGColorPanel.ResumeLayout(false);
		    this.BackgroundGroup.ResumeLayout(false);
		    ((System.ComponentModel.ISupportInitialize)(this.BGOpacitySlider)).EndInit();
		    this.FGColorPanel.ResumeLayout(false);
		    this.TextGroup.ResumeLayout(false);
		    ((System.ComponentModel.ISupportInitialize)(this.TextOpacitySlider)).EndInit();
		    this.ResumeLayout(false);

		}
        #endregion

	    #region Event handlers
        private void BGTransparentCheckbox_CheckedChanged(object sender, System.EventArgs e) {
            // Transparent disables colour and opacity editing, and the BackgroundColor getter then
            // reports alpha 0 for the preview.
            BGColorButton.Enabled = BGOpacitySlider.Enabled = !BGTransparentCheckbox.Checked;
            PreviewPanel.BackColor = BackgroundColor;
        }

	    private void BGOpacitySlider_Scroll(object sender, System.EventArgs e) {                                   
		    // Keeps the RGB and swaps in the slider as alpha: slider 128 on opaque red gives
		    // A=128, R=255. Sliding to 0 makes the setter check Transparent.
		    BackgroundColor = Color.FromArgb(BGOpacitySlider.Value,BackgroundColor.R, BackgroundColor.G, BackgroundColor.B);            
	    }

	    private void BGColorButton_Click(object sender, System.EventArgs e) {
		    // The dialog edits RGB only, so it is given the colour with full alpha.
		    TrayColorDialog.Color = Color.FromArgb(BackgroundColor.R, BackgroundColor.G, BackgroundColor.B);
		    TrayColorDialog.ShowDialog();
		    // Alpha is restored from the slider, not from the dialog.
		    BackgroundColor = Color.FromArgb(BGOpacitySlider.Value,TrayColorDialog.Color.R, TrayColorDialog.Color.G, TrayColorDialog.Color.B);
	    }

        private void TextOpacitySlider_Scroll(object sender, System.EventArgs e) {
            TextColor = Color.FromArgb(TextOpacitySlider.Value,TextColor.R, TextColor.G, TextColor.B);            
        }

        private void TextColorButton_Click(object sender, System.EventArgs e) {
            TrayColorDialog.Color = Color.FromArgb(TextColor.R, TextColor.G, TextColor.B);
            TrayColorDialog.ShowDialog();
            TextColor = Color.FromArgb(TextOpacitySlider.Value,TrayColorDialog.Color.R, TrayColorDialog.Color.G, TrayColorDialog.Color.B);
        }

        private void TextFontButton_Click(object sender, System.EventArgs e) {
            TrayFontDialog.Font = TrayFont;
            TrayFontDialog.ShowDialog();
            // Going through DisplayFont makes the preview repaint.
            DisplayFont = TrayFontDialog.Font;
        }

		private void PreviewPanel_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			// The preview is scaled to six times the chosen size (9 pt becomes 54 pt) and is
			// disposed after each paint.
			using(Font PreviewFont = new Font(DisplayFont.FontFamily, DisplayFont.SizeInPoints * 6, DisplayFont.Style, GraphicsUnit.Point))
			using(SolidBrush TextBrush = new SolidBrush(TextColor)) {
				e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
				string Text = Temperature.ToString(CultureInfo.CurrentCulture);
				if (ShowDegreeSymbol)
					Text += "°";
				SizeF Size = e.Graphics.MeasureString(Text, PreviewFont);
	            // Centres the text: a 200-wide panel with 120-wide text starts at x = 40.
	            e.Graphics.DrawString
                    (Text, PreviewFont, TextBrush, (PreviewPanel.Width - Size.Width) / 2, (PreviewPanel.Height - Size.Height) / 2);
			}
		}

        private void DegreeSymbolCheckBox_CheckedChanged(object sender, System.EventArgs e) {
			ShowDegreeSymbol = DegreeSymbolCheckBox.Checked;
        }

        private void checkBoxUseSysColor_CheckedChanged(object sender, System.EventArgs e)
        {
            // With the system colour on, both groups are disabled, because the getters ignore the
            // stored colours.
            BackgroundGroup.Enabled = TextGroup.Enabled = !checkBoxUseSysColor.Checked;
            PreviewPanel.Invalidate();
        }
        #endregion


		#region Properties
		public Color BackgroundColor {
			get { 
                // The stored TrayBGColor keeps its alpha; only the reported value is forced to
                // alpha 0, so unchecking brings the old opacity back.
                if (BGTransparentCheckbox.Checked || checkBoxUseSysColor.Checked)
                    return Color.FromArgb(0, TrayBGColor.R, TrayBGColor.G, TrayBGColor.B);
                else
                    return TrayBGColor; 
            }
			set {
                TrayBGColor = value;
                // Alpha 0 checks Transparent, which raises its CheckedChanged handler; any alpha
                // 0–255 fits the slider's Maximum of 255.
                BGTransparentCheckbox.Checked = value.A == 0;
                BGOpacitySlider.Value = value.A;
				PreviewPanel.BackColor = TrayBGColor;
                PreviewPanel.Invalidate();
            }
		}

		public Color TextColor {
			get { 
                if (checkBoxUseSysColor.Checked)
                    return CommonUtilities.GetSystemTrayClockColor(Handle);
                else
                    return TrayTextColor;
            }
			set {
                TrayTextColor = value;
                // Unlike BackgroundColor, alpha 0 here only moves the slider; no checkbox changes.
                TextOpacitySlider.Value = value.A;
                PreviewPanel.Invalidate();
            }
		}

        public bool UseSystemTrayTextColor
        {
            get { return checkBoxUseSysColor.Checked; }
            set {
                checkBoxUseSysColor.Checked = value;
                PreviewPanel.Invalidate();
            }
        }

		public bool ShowDegreeSymbol {
			get { return DegreeSymbolCheckBox.Checked; }
			set {
				DegreeSymbolCheckBox.Checked = value;
				PreviewPanel.Invalidate();
            }
		}

		public Font DisplayFont {
			get { return TrayFont; }
			set {
                TrayFont = value;
                PreviewPanel.Invalidate();
            }
		}

        /// <summary>
        /// Backing values that the getters may override when the transparent or system-colour boxes
        /// are checked.
        /// </summary>
        private Color TrayBGColor;
        private Color TrayTextColor;
        private System.Windows.Forms.CheckBox checkBoxUseSysColor;
        private Font TrayFont;
		#endregion
	}
}
