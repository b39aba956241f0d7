/*
 * Holds alert settings: whether alerts are on, whether the tray icon flashes, and which sound
 * plays. The alert, flash and sound properties have no fields of their own and read and write the
 * checkboxes and the nested sound options control directly. Setting AlertsEnabled or TrayEnabled
 * recomputes whether the flash checkbox can be used, which needs both to be true. The constructor
 * sets the defaults only after InitializeComponent, because these properties touch the child
 * controls.
 */
namespace RenneVio.WeatherAlert.Settings
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
  using System.Resources;
  using System.Reflection;
  using System.Globalization;

  /// <summary>
  /// A control for use in a parameters dialog.
  /// </summary>
  public class NwsAlertControl : System.Windows.Forms.UserControl
  {
    private System.Windows.Forms.Button ExcludeAlertsButton;
    private System.Windows.Forms.GroupBox TitleGroup;
    private System.Windows.Forms.Panel SoundPanel;
    private System.Windows.Forms.CheckBox FlashIconCheckbox;
    private System.Windows.Forms.CheckBox EnableAlertsCheckbox;
    private System.Windows.Forms.Button HelpButton;
		private RenneVio.WeatherAlert.Settings.SoundOptionsControl SoundOptionsSettings;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Supplies the localized help title and message shown by NwsHelp_Click.
    /// </summary>
    private ResourceManager localizedStrings;
    /// <summary>
    /// Stays false until TrayEnabled is set. While it is false, FlashingEnabled reads false and the
    /// flash checkbox cannot be enabled.
    /// </summary>
    private bool HasTrayIcon;

    /// <summary>
    /// Constructor.
    /// </summary>
    public NwsAlertControl()
    {
      // This call is required by the Windows.Forms designer.
      InitializeComponent();

      // Initialize the localized strings for the controls
      localizedStrings = new ResourceManager("RenneVio.WeatherAlert.Settings.NwsAlertControlStrings",
                                             Assembly.GetExecutingAssembly());

      // initial state
      AlertsEnabled = true;
      // AlertsEnabled runs before any TrayEnabled call, so HasTrayIcon is still false and the
      // flash checkbox stays disabled until a caller sets TrayEnabled to true.
      FlashingEnabled = true;
      SoundsEnabled = true;
      SelectedSoundFileName = string.Empty;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if(disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NwsAlertControl));
			this.TitleGroup = new System.Windows.Forms.GroupBox();
			this.ExcludeAlertsButton = new System.Windows.Forms.Button();
			this.SoundPanel = new System.Windows.Forms.Panel();
			this.SoundOptionsSettings = new RenneVio.WeatherAlert.Settings.SoundOptionsControl();
			this.FlashIconCheckbox = new System.Windows.Forms.CheckBox();
			this.EnableAlertsCheckbox = new System.Windows.Forms.CheckBox();
			this.HelpButton = new System.Windows.Forms.Button();
			this.TitleGroup.SuspendLayout();
			this.SoundPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// TitleGroup
			// 
			this.TitleGroup.AccessibleDescription = resources.GetString("TitleGroup.AccessibleDescription");
			this.TitleGroup.AccessibleName = resources.GetString("TitleGroup.AccessibleName");
			this.TitleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TitleGroup.Anchor")));
			this.TitleGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TitleGroup.BackgroundImage")));
			this.TitleGroup.Controls.Add(this.ExcludeAlertsButton);
			this.TitleGroup.Controls.Add(this.SoundPanel);
			this.TitleGroup.Controls.Add(this.FlashIconCheckbox);
			this.TitleGroup.Controls.Add(this.EnableAlertsCheckbox);
			this.TitleGroup.Controls.Add(this.HelpButton);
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
			// ExcludeAlertsButton
			// 
			this.ExcludeAlertsButton.AccessibleDescription = resources.GetString("ExcludeAlertsButton.AccessibleDescription");
			this.ExcludeAlertsButton.AccessibleName = resources.GetString("ExcludeAlertsButton.AccessibleName");
			this.ExcludeAlertsButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ExcludeAlertsButton.Anchor")));
			this.ExcludeAlertsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ExcludeAlertsButton.BackgroundImage")));
			this.ExcludeAlertsButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ExcludeAlertsButton.Dock")));
			this.ExcludeAlertsButton.Enabled = ((bool)(resources.GetObject("ExcludeAlertsButton.Enabled")));
			this.ExcludeAlertsButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ExcludeAlertsButton.FlatStyle")));
			this.ExcludeAlertsButton.Font = ((System.Drawing.Font)(resources.GetObject("ExcludeAlertsButton.Font")));
			this.ExcludeAlertsButton.Image = ((System.Drawing.Image)(resources.GetObject("ExcludeAlertsButton.Image")));
			this.ExcludeAlertsButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ExcludeAlertsButton.ImageAlign")));
			this.ExcludeAlertsButton.ImageIndex = ((int)(resources.GetObject("ExcludeAlertsButton.ImageIndex")));
			this.ExcludeAlertsButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ExcludeAlertsButton.ImeMode")));
			this.ExcludeAlertsButton.Location = ((System.Drawing.Point)(resources.GetObject("ExcludeAlertsButton.Location")));
			this.ExcludeAlertsButton.Name = "ExcludeAlertsButton";
			this.ExcludeAlertsButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ExcludeAlertsButton.RightToLeft")));
			this.ExcludeAlertsButton.Size = ((System.Drawing.Size)(resources.GetObject("ExcludeAlertsButton.Size")));
			this.ExcludeAlertsButton.TabIndex = ((int)(resources.GetObject("ExcludeAlertsButton.TabIndex")));
			this.ExcludeAlertsButton.Text = resources.GetString("ExcludeAlertsButton.Text");
			this.ExcludeAlertsButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ExcludeAlertsButton.TextAlign")));
			this.ExcludeAlertsButton.Visible = ((bool)(resources.GetObject("ExcludeAlertsButton.Visible")));
			// 
			// SoundPanel
			// 
			this.SoundPanel.AccessibleDescription = resources.GetString("SoundPanel.AccessibleDescription");
			this.SoundPanel.AccessibleName = resources.GetString("SoundPanel.AccessibleName");
			this.SoundPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SoundPanel.Anchor")));
			this.SoundPanel.AutoScroll = ((bool)(resources.GetObject("SoundPanel.AutoScroll")));
			this.SoundPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SoundPanel.AutoScrollMargin")));
			this.SoundPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SoundPanel.AutoScrollMinSize")));
			this.SoundPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SoundPanel.BackgroundImage")));
			this.SoundPanel.Controls.Add(this.SoundOptionsSettings);
			this.SoundPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SoundPanel.Dock")));
			this.SoundPanel.Enabled = ((bool)(resources.GetObject("SoundPanel.Enabled")));
			this.SoundPanel.Font = ((System.Drawing.Font)(resources.GetObject("SoundPanel.Font")));
			this.SoundPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SoundPanel.ImeMode")));
			this.SoundPanel.Location = ((System.Drawing.Point)(resources.GetObject("SoundPanel.Location")));
			this.SoundPanel.Name = "SoundPanel";
			this.SoundPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SoundPanel.RightToLeft")));
			this.SoundPanel.Size = ((System.Drawing.Size)(resources.GetObject("SoundPanel.Size")));
			this.SoundPanel.TabIndex = ((int)(resources.GetObject("SoundPanel.TabIndex")));
			this.SoundPanel.Text = resources.GetString("SoundPanel.Text");
			this.SoundPanel.Visible = ((bool)(resources.GetObject("SoundPanel.Visible")));
			// 
			// SoundOptionsSettings
			// 
			this.SoundOptionsSettings.AccessibleDescription = resources.GetString("SoundOptionsSettings.AccessibleDescription");
			this.SoundOptionsSettings.AccessibleName = resources.GetString("SoundOptionsSettings.AccessibleName");
			this.SoundOptionsSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SoundOptionsSettings.Anchor")));
			this.SoundOptionsSettings.AutoScroll = ((bool)(resources.GetObject("SoundOptionsSettings.AutoScroll")));
			this.SoundOptionsSettings.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SoundOptionsSettings.AutoScrollMargin")));
			this.SoundOptionsSettings.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SoundOptionsSettings.AutoScrollMinSize")));
			this.SoundOptionsSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SoundOptionsSettings.BackgroundImage")));
			this.SoundOptionsSettings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SoundOptionsSettings.Dock")));
			this.SoundOptionsSettings.Enabled = ((bool)(resources.GetObject("SoundOptionsSettings.Enabled")));
			this.SoundOptionsSettings.Font = ((System.Drawing.Font)(resources.GetObject("SoundOptionsSettings.Font")));
			this.SoundOptionsSettings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SoundOptionsSettings.ImeMode")));
			this.SoundOptionsSettings.Location = ((System.Drawing.Point)(resources.GetObject("SoundOptionsSettings.Location")));
			this.SoundOptionsSettings.Name = "SoundOptionsSettings";
			this.SoundOptionsSettings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SoundOptionsSettings.RightToLeft")));
			this.SoundOptionsSettings.Size = ((System.Drawing.Size)(resources.GetObject("SoundOptionsSettings.Size")));
			this.SoundOptionsSettings.SoundFile = "";
			this.SoundOptionsSettings.SoundsEnabled = false;
			this.SoundOptionsSettings.TabIndex = ((int)(resources.GetObject("SoundOptionsSettings.TabIndex")));
			this.SoundOptionsSettings.Visible = ((bool)(resources.GetObject("SoundOptionsSettings.Visible")));
			this.SoundOptionsSettings.WindowsSoundFileName = "";
			// 
			// FlashIconCheckbox
			// 
			this.FlashIconCheckbox.AccessibleDescription = resources.GetString("FlashIconCheckbox.AccessibleDescription");
			this.FlashIconCheckbox.AccessibleName = resources.GetString("FlashIconCheckbox.AccessibleName");
			this.FlashIconCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FlashIconCheckbox.Anchor")));
			this.FlashIconCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("FlashIconCheckbox.Appearance")));
			this.FlashIconCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FlashIconCheckbox.BackgroundImage")));
			this.FlashIconCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FlashIconCheckbox.CheckAlign")));
			this.FlashIconCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FlashIconCheckbox.Dock")));
			this.FlashIconCheckbox.Enabled = ((bool)(resources.GetObject("FlashIconCheckbox.Enabled")));
			this.FlashIconCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("FlashIconCheckbox.FlatStyle")));
			this.FlashIconCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("FlashIconCheckbox.Font")));
			this.FlashIconCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("FlashIconCheckbox.Image")));
			this.FlashIconCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FlashIconCheckbox.ImageAlign")));
			this.FlashIconCheckbox.ImageIndex = ((int)(resources.GetObject("FlashIconCheckbox.ImageIndex")));
			this.FlashIconCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FlashIconCheckbox.ImeMode")));
			this.FlashIconCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("FlashIconCheckbox.Location")));
			this.FlashIconCheckbox.Name = "FlashIconCheckbox";
			this.FlashIconCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FlashIconCheckbox.RightToLeft")));
			this.FlashIconCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("FlashIconCheckbox.Size")));
			this.FlashIconCheckbox.TabIndex = ((int)(resources.GetObject("FlashIconCheckbox.TabIndex")));
			this.FlashIconCheckbox.Text = resources.GetString("FlashIconCheckbox.Text");
			this.FlashIconCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("FlashIconCheckbox.TextAlign")));
			this.FlashIconCheckbox.Visible = ((bool)(resources.GetObject("FlashIconCheckbox.Visible")));
			// 
			// EnableAlertsCheckbox
			// 
			this.EnableAlertsCheckbox.AccessibleDescription = resources.GetString("EnableAlertsCheckbox.AccessibleDescription");
			this.EnableAlertsCheckbox.AccessibleName = resources.GetString("EnableAlertsCheckbox.AccessibleName");
			this.EnableAlertsCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EnableAlertsCheckbox.Anchor")));
			this.EnableAlertsCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("EnableAlertsCheckbox.Appearance")));
			this.EnableAlertsCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EnableAlertsCheckbox.BackgroundImage")));
			this.EnableAlertsCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("EnableAlertsCheckbox.CheckAlign")));
			this.EnableAlertsCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EnableAlertsCheckbox.Dock")));
			this.EnableAlertsCheckbox.Enabled = ((bool)(resources.GetObject("EnableAlertsCheckbox.Enabled")));
			this.EnableAlertsCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("EnableAlertsCheckbox.FlatStyle")));
			this.EnableAlertsCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("EnableAlertsCheckbox.Font")));
			this.EnableAlertsCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("EnableAlertsCheckbox.Image")));
			this.EnableAlertsCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("EnableAlertsCheckbox.ImageAlign")));
			this.EnableAlertsCheckbox.ImageIndex = ((int)(resources.GetObject("EnableAlertsCheckbox.ImageIndex")));
			this.EnableAlertsCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EnableAlertsCheckbox.ImeMode")));
			this.EnableAlertsCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("EnableAlertsCheckbox.Location")));
			this.EnableAlertsCheckbox.Name = "EnableAlertsCheckbox";
			this.EnableAlertsCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EnableAlertsCheckbox.RightToLeft")));
			this.EnableAlertsCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("EnableAlertsCheckbox.Size")));
			this.EnableAlertsCheckbox.TabIndex = ((int)(resources.GetObject("EnableAlertsCheckbox.TabIndex")));
			this.EnableAlertsCheckbox.Text = resources.GetString("EnableAlertsCheckbox.Text");
			this.EnableAlertsCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("EnableAlertsCheckbox.TextAlign")));
			this.EnableAlertsCheckbox.Visible = ((bool)(resources.GetObject("EnableAlertsCheckbox.Visible")));
			this.EnableAlertsCheckbox.CheckedChanged += new System.EventHandler(this.EnableAlertsCheckbox_CheckedChanged);
			// 
			// HelpButton
			// 
			this.HelpButton.AccessibleDescription = resources.GetString("HelpButton.AccessibleDescription");
			this.HelpButton.AccessibleName = resources.GetString("HelpButton.AccessibleName");
			this.HelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HelpButton.Anchor")));
			this.HelpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HelpButton.BackgroundImage")));
			this.HelpButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HelpButton.Dock")));
			this.HelpButton.Enabled = ((bool)(resources.GetObject("HelpButton.Enabled")));
			this.HelpButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("HelpButton.FlatStyle")));
			this.HelpButton.Font = ((System.Drawing.Font)(resources.GetObject("HelpButton.Font")));
			this.HelpButton.Image = ((System.Drawing.Image)(resources.GetObject("HelpButton.Image")));
			this.HelpButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HelpButton.ImageAlign")));
			this.HelpButton.ImageIndex = ((int)(resources.GetObject("HelpButton.ImageIndex")));
			this.HelpButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HelpButton.ImeMode")));
			this.HelpButton.Location = ((System.Drawing.Point)(resources.GetObject("HelpButton.Location")));
			this.HelpButton.Name = "HelpButton";
			this.HelpButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HelpButton.RightToLeft")));
			this.HelpButton.Size = ((System.Drawing.Size)(resources.GetObject("HelpButton.Size")));
			this.HelpButton.TabIndex = ((int)(resources.GetObject("HelpButton.TabIndex")));
			this.HelpButton.Text = resources.GetString("HelpButton.Text");
			this.HelpButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HelpButton.TextAlign")));
			this.HelpButton.Visible = ((bool)(resources.GetObject("HelpButton.Visible")));
			this.HelpButton.Click += new System.EventHandler(this.NwsHelp_Click);
			// 
			// NwsAlertControl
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
			this.Name = "NwsAlertControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TitleGroup.ResumeLayout(false);
			this.SoundPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    #endregion

    private void EnableAlertsCheckbox_CheckedChanged(object sender, System.EventArgs e)
    {
      // Assigning through the property refreshes the enabled state of the flash checkbox and the
      // sound options. Setting Checked to its current value does not raise CheckedChanged again,
      // so this does not loop.
      AlertsEnabled = EnableAlertsCheckbox.Checked;
    }

    private void NwsHelp_Click(object sender, System.EventArgs e)
    {
      // Show help for this page
      MessageBox.Show(
        string.Format(CultureInfo.CurrentCulture, localizedStrings.GetString("NwsAlertHelpMsg"), 
        Environment.NewLine), localizedStrings.GetString("NwsAlertHelpTitle"), 
        MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Get/set the alerts enabled flag.
    /// </summary>
    public bool AlertsEnabled
    {
      get
      {
        return EnableAlertsCheckbox.Checked;
      }
      set
      {
        EnableAlertsCheckbox.Checked = value;
        // For example, value true with TrayEnabled false leaves the flash checkbox disabled.
        FlashIconCheckbox.Enabled = (value && TrayEnabled);
        SoundOptionsSettings.Enabled = value;
      }
    }

    /// <summary>
    /// Get/set the icon flashing enabled flag.
    /// </summary>
    public bool FlashingEnabled
    {
      get
      {
        // Reads false without a tray icon, even if the box is checked.
        return (FlashIconCheckbox.Checked && TrayEnabled);
      }
      set
      {
        FlashIconCheckbox.Checked = value;
      }
    }

    /// <summary>
    /// Get/set the sound enabled flag.
    /// </summary>
    public bool SoundsEnabled
    {
      get
      {
        return SoundOptionsSettings.SoundsEnabled;
      }
      set
      {
        SoundOptionsSettings.SoundsEnabled = value;
      }
    }

    /// <summary>
    /// Set the Windows sounds file name.
    /// </summary>
    public void SetWindowsSoundFileName(string fileName)
    {
      SoundOptionsSettings.WindowsSoundFileName = fileName;
    }

    /// <summary>
    /// Get/set the selected sound file name.
    /// </summary>
    public string SelectedSoundFileName
    {
      get
      {
        return SoundOptionsSettings.SoundFile;
      }
      set
      {
        SoundOptionsSettings.SoundFile = value;
      }
    }

    /// <summary>
    /// Get/set the tray icon enabled flag.
    /// </summary>
    public bool TrayEnabled
    {
      get
      {
        return HasTrayIcon;
      }
      set
      {
        // Uses the incoming value, not HasTrayIcon, because the field is only assigned on the next
        // line.
        FlashIconCheckbox.Enabled = (value && AlertsEnabled);
        HasTrayIcon = value;
      }
    }
  }
}
