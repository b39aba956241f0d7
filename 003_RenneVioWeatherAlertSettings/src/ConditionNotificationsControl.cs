//*****************************************************
// Weather Alert! 2.0.0.0
//
// ConditionNotificationsControl.cs
//
// This control is used to allow selection of all notification 
// conditions.  It is a USerControl so it can be added into the SettingsDialog.
// Currently there are only two notification options available, that can be extended upon.
//
// NOTE: A ResourceManager is created for access to the Title portion of the MessageBox.  The actual
// Caption of the message is still in the resource file.
//      
//*****************************************************
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Resources;

namespace RenneVio.WeatherAlert.Settings
{
    /// <summary>
    /// UserControl for the settings dialog with two links, a help button and an embedded
    /// SoundOptionsControl. The links report a choice through ConditionOptionsSelected, the help
    /// button shows text and a test balloon, and the sound properties read and write the child
    /// control directly.
    /// </summary>
    public class ConditionNotificationsControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox MainConditionGroup;
		private System.Windows.Forms.LinkLabel CustomizeInclementLink;
		private System.Windows.Forms.LinkLabel CustomizeTemperatureLink;
		private SoundOptionsControl SoundOptionsSettings;
		private System.Windows.Forms.Button ConditionHelpButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// InitializeComponent must run before the two sound assignments, because they write into
		/// SoundOptionsSettings, which is null until the designer code creates it. The
		/// ResourceManager is looked up by base name in this assembly, and only the help button
		/// handler reads from it.
		/// </summary>
		public ConditionNotificationsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Setup initial sounds settings
			this.SoundsEnabled = true;
			this.SelectedSoundFileName= string.Empty;
			this.localizedStrings = new ResourceManager("RenneVio.WeatherAlert.Settings.ConditionNotificationsControlStrings", System.Reflection.Assembly.GetExecutingAssembly());
		}

        /// <summary>
        /// Chains to the parameterless constructor, so the child controls and localizedStrings
        /// already exist when the icon is stored.
        /// </summary>
        public ConditionNotificationsControl(NotifyIcon balloonTipIcon)
            : this()
        {
            this.forBallonTip = balloonTipIcon;
        }

        /// <summary>
        /// Lets the icon be supplied after construction, for example when the parameterless
        /// constructor was used, and replaces any icon given earlier.
        /// </summary>
        public void setBalloonTipIcon(NotifyIcon balloonTipIcon)
        {
            this.forBallonTip = balloonTipIcon;
        }
					
			
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The InitializeComponent shown never assigns components, so it stays null and
				// this check skips the call.
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConditionNotificationsControl));
            this.MainConditionGroup = new System.Windows.Forms.GroupBox();
            this.CustomizeInclementLink = new System.Windows.Forms.LinkLabel();
            this.CustomizeTemperatureLink = new System.Windows.Forms.LinkLabel();
            this.ConditionHelpButton = new System.Windows.Forms.Button();
            this.SoundOptionsSettings = new SoundOptionsControl();
            this.MainConditionGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainConditionGroup
            // 
            this.MainConditionGroup.AccessibleDescription = resources.GetString("MainConditionGroup.AccessibleDescription");
            this.MainConditionGroup.AccessibleName = resources.GetString("MainConditionGroup.AccessibleName");
            this.MainConditionGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MainConditionGroup.Anchor")));
            this.MainConditionGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MainConditionGroup.BackgroundImage")));
            this.MainConditionGroup.Controls.Add(this.CustomizeInclementLink);
            this.MainConditionGroup.Controls.Add(this.CustomizeTemperatureLink);
            this.MainConditionGroup.Controls.Add(this.ConditionHelpButton);
            this.MainConditionGroup.Controls.Add(this.SoundOptionsSettings);
            this.MainConditionGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MainConditionGroup.Dock")));
            this.MainConditionGroup.Enabled = ((bool)(resources.GetObject("MainConditionGroup.Enabled")));
            this.MainConditionGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.MainConditionGroup.Font = ((System.Drawing.Font)(resources.GetObject("MainConditionGroup.Font")));
            this.MainConditionGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MainConditionGroup.ImeMode")));
            this.MainConditionGroup.Location = ((System.Drawing.Point)(resources.GetObject("MainConditionGroup.Location")));
            this.MainConditionGroup.Name = "MainConditionGroup";
            this.MainConditionGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MainConditionGroup.RightToLeft")));
            this.MainConditionGroup.Size = ((System.Drawing.Size)(resources.GetObject("MainConditionGroup.Size")));
            this.MainConditionGroup.TabIndex = ((int)(resources.GetObject("MainConditionGroup.TabIndex")));
            this.MainConditionGroup.TabStop = false;
            this.MainConditionGroup.Text = resources.GetString("MainConditionGroup.Text");
            this.MainConditionGroup.Visible = ((bool)(resources.GetObject("MainConditionGroup.Visible")));
            // 
            // CustomizeInclementLink
            // 
            this.CustomizeInclementLink.AccessibleDescription = resources.GetString("CustomizeInclementLink.AccessibleDescription");
            this.CustomizeInclementLink.AccessibleName = resources.GetString("CustomizeInclementLink.AccessibleName");
            this.CustomizeInclementLink.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CustomizeInclementLink.Anchor")));
            this.CustomizeInclementLink.AutoSize = ((bool)(resources.GetObject("CustomizeInclementLink.AutoSize")));
            this.CustomizeInclementLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomizeInclementLink.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CustomizeInclementLink.Dock")));
            this.CustomizeInclementLink.Enabled = ((bool)(resources.GetObject("CustomizeInclementLink.Enabled")));
            this.CustomizeInclementLink.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CustomizeInclementLink.Font = ((System.Drawing.Font)(resources.GetObject("CustomizeInclementLink.Font")));
            this.CustomizeInclementLink.Image = ((System.Drawing.Image)(resources.GetObject("CustomizeInclementLink.Image")));
            this.CustomizeInclementLink.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CustomizeInclementLink.ImageAlign")));
            this.CustomizeInclementLink.ImageIndex = ((int)(resources.GetObject("CustomizeInclementLink.ImageIndex")));
            this.CustomizeInclementLink.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CustomizeInclementLink.ImeMode")));
            this.CustomizeInclementLink.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("CustomizeInclementLink.LinkArea")));
            this.CustomizeInclementLink.Location = ((System.Drawing.Point)(resources.GetObject("CustomizeInclementLink.Location")));
            this.CustomizeInclementLink.Name = "CustomizeInclementLink";
            this.CustomizeInclementLink.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CustomizeInclementLink.RightToLeft")));
            this.CustomizeInclementLink.Size = ((System.Drawing.Size)(resources.GetObject("CustomizeInclementLink.Size")));
            this.CustomizeInclementLink.TabIndex = ((int)(resources.GetObject("CustomizeInclementLink.TabIndex")));
            this.CustomizeInclementLink.TabStop = true;
            this.CustomizeInclementLink.Text = resources.GetString("CustomizeInclementLink.Text");
            this.CustomizeInclementLink.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CustomizeInclementLink.TextAlign")));
            this.CustomizeInclementLink.Visible = ((bool)(resources.GetObject("CustomizeInclementLink.Visible")));
            this.CustomizeInclementLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CustomizeInclementLink_LinkClicked);
            // 
            // CustomizeTemperatureLink
            // 
            this.CustomizeTemperatureLink.AccessibleDescription = resources.GetString("CustomizeTemperatureLink.AccessibleDescription");
            this.CustomizeTemperatureLink.AccessibleName = resources.GetString("CustomizeTemperatureLink.AccessibleName");
            this.CustomizeTemperatureLink.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CustomizeTemperatureLink.Anchor")));
            this.CustomizeTemperatureLink.AutoSize = ((bool)(resources.GetObject("CustomizeTemperatureLink.AutoSize")));
            this.CustomizeTemperatureLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomizeTemperatureLink.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CustomizeTemperatureLink.Dock")));
            this.CustomizeTemperatureLink.Enabled = ((bool)(resources.GetObject("CustomizeTemperatureLink.Enabled")));
            this.CustomizeTemperatureLink.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.CustomizeTemperatureLink.Font = ((System.Drawing.Font)(resources.GetObject("CustomizeTemperatureLink.Font")));
            this.CustomizeTemperatureLink.Image = ((System.Drawing.Image)(resources.GetObject("CustomizeTemperatureLink.Image")));
            this.CustomizeTemperatureLink.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CustomizeTemperatureLink.ImageAlign")));
            this.CustomizeTemperatureLink.ImageIndex = ((int)(resources.GetObject("CustomizeTemperatureLink.ImageIndex")));
            this.CustomizeTemperatureLink.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CustomizeTemperatureLink.ImeMode")));
            this.CustomizeTemperatureLink.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("CustomizeTemperatureLink.LinkArea")));
            this.CustomizeTemperatureLink.Location = ((System.Drawing.Point)(resources.GetObject("CustomizeTemperatureLink.Location")));
            this.CustomizeTemperatureLink.Name = "CustomizeTemperatureLink";
            this.CustomizeTemperatureLink.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CustomizeTemperatureLink.RightToLeft")));
            this.CustomizeTemperatureLink.Size = ((System.Drawing.Size)(resources.GetObject("CustomizeTemperatureLink.Size")));
            this.CustomizeTemperatureLink.TabIndex = ((int)(resources.GetObject("CustomizeTemperatureLink.TabIndex")));
            this.CustomizeTemperatureLink.TabStop = true;
            this.CustomizeTemperatureLink.Text = resources.GetString("CustomizeTemperatureLink.Text");
            this.CustomizeTemperatureLink.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CustomizeTemperatureLink.TextAlign")));
            this.CustomizeTemperatureLink.Visible = ((bool)(resources.GetObject("CustomizeTemperatureLink.Visible")));
            this.CustomizeTemperatureLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CustomizeTemperatureLink_LinkClicked);
            // 
            // ConditionHelpButton
            // 
            this.ConditionHelpButton.AccessibleDescription = resources.GetString("ConditionHelpButton.AccessibleDescription");
            this.ConditionHelpButton.AccessibleName = resources.GetString("ConditionHelpButton.AccessibleName");
            this.ConditionHelpButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ConditionHelpButton.Anchor")));
            this.ConditionHelpButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ConditionHelpButton.BackgroundImage")));
            this.ConditionHelpButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ConditionHelpButton.Dock")));
            this.ConditionHelpButton.Enabled = ((bool)(resources.GetObject("ConditionHelpButton.Enabled")));
            this.ConditionHelpButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ConditionHelpButton.FlatStyle")));
            this.ConditionHelpButton.Font = ((System.Drawing.Font)(resources.GetObject("ConditionHelpButton.Font")));
            this.ConditionHelpButton.Image = ((System.Drawing.Image)(resources.GetObject("ConditionHelpButton.Image")));
            this.ConditionHelpButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ConditionHelpButton.ImageAlign")));
            this.ConditionHelpButton.ImageIndex = ((int)(resources.GetObject("ConditionHelpButton.ImageIndex")));
            this.ConditionHelpButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ConditionHelpButton.ImeMode")));
            this.ConditionHelpButton.Location = ((System.Drawing.Point)(resources.GetObject("ConditionHelpButton.Location")));
            this.ConditionHelpButton.Name = "ConditionHelpButton";
            this.ConditionHelpButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ConditionHelpButton.RightToLeft")));
            this.ConditionHelpButton.Size = ((System.Drawing.Size)(resources.GetObject("ConditionHelpButton.Size")));
            this.ConditionHelpButton.TabIndex = ((int)(resources.GetObject("ConditionHelpButton.TabIndex")));
            this.ConditionHelpButton.Text = resources.GetString("ConditionHelpButton.Text");
            this.ConditionHelpButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ConditionHelpButton.TextAlign")));
            this.ConditionHelpButton.Visible = ((bool)(resources.GetObject("ConditionHelpButton.Visible")));
            this.ConditionHelpButton.Click += new System.EventHandler(this.ConditionHelpButton_Click);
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
            this.SoundOptionsSettings.SoundsEnabled = true;
            this.SoundOptionsSettings.TabIndex = ((int)(resources.GetObject("SoundOptionsSettings.TabIndex")));
            this.SoundOptionsSettings.Visible = ((bool)(resources.GetObject("SoundOptionsSettings.Visible")));
            this.SoundOptionsSettings.WindowsSoundFileName = "";
            // 
            // ConditionNotificationsControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.MainConditionGroup);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ConditionNotificationsControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.MainConditionGroup.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        #region Sound Methods
        // Property to Get/Set sounds enabled option.
		public bool SoundsEnabled
		{
			get
			{
				// This control keeps no copy of the flag, so the getter returns whatever the child
				// holds, including changes the user made in it.
				return SoundOptionsSettings.SoundsEnabled;
			}
			set
			{
				SoundOptionsSettings.SoundsEnabled = value;
			}
		}

		// Passthrough property for SetWindowsSoundFilename
		public void SetWindowsSoundFileName(string fileName)
		{
			// Write-only, with no getter, so callers cannot read the Windows sound name back
			// through this control.
			this.SoundOptionsSettings.WindowsSoundFileName = fileName;	
		}

		// A property to Get/Set the selected option
		public string SelectedSoundFileName
		{
			get
			{
				return this.SoundOptionsSettings.SoundFile;
			}
			set
			{
				this.SoundOptionsSettings.SoundFile = value;
			}
		}

		#endregion

        /// <summary>
        /// Both links raise this event, and only the argument tells the handlers which sub-option
        /// was chosen.
        /// </summary>
        public event ConditionOptionsEventHandler ConditionOptionsSelected;

        private void OnConditionOptionsSelected(ConditionOptionsEventArgs e)
		{
			// The event field is null when nothing has subscribed, and invoking it then would
			// throw NullReferenceException, so a click with no listener does nothing.
			if( ConditionOptionsSelected != null)
				ConditionOptionsSelected(this, e);
		}

		
		/// <summary> 
		/// Fires when user click the link: Inclement weather Conditions
		/// </summary>
		private void CustomizeInclementLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			OnConditionOptionsSelected(new ConditionOptionsEventArgs(ConditionOptionsEventArgs.WhichSubOption.InclementConditions));
		}

		/// <summary> 
		/// Fires when user clicks the link: Temperature Extremes
		/// </summary>
		private void CustomizeTemperatureLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			OnConditionOptionsSelected(new ConditionOptionsEventArgs(ConditionOptionsEventArgs.WhichSubOption.ExtremeTemperatures));
		}

		/// <summary> 
		/// This is a Button Click Method that will show what the different test conditions are.
		/// </summary>
		private void ConditionHelpButton_Click(object sender, System.EventArgs e)
		{

			//Message to reflect what test conditions are.
			string testconditions = string.Format(CultureInfo.CurrentCulture,
				this.localizedStrings.GetString("ConditionHelpMsg"), Environment.NewLine);

            // The help text comes from ConditionHelpMsg with Environment.NewLine passed as its
            // first format argument. The test balloon only runs after this dialog is closed,
            // because MessageBox.Show blocks.
            MessageBox.Show(testconditions, this.localizedStrings.GetString("ConditionHelpTitle"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The tray icon is only touched when hidden, so an icon the user already sees stays
            // visible even if TrayEnabled is false. With no tray icon given, the balloon below
            // fails and the error box appears.
            if (forBallonTip != null && !forBallonTip.Visible)
            {
                forBallonTip.Visible = this.TrayEnabled;
            }

            // Shows a 15000 ms error-style test balloon on forBallonTip. A false result sends
            // control to the error dialog instead.
            if (!RenneVio.WeatherAlert.Common.CommonUtilities.ShowBalloonTip(this.localizedStrings.GetString("TestAlertTitle"),
               this.localizedStrings.GetString("TestAlertMsg"),
               15000, ToolTipIcon.Error, false, forBallonTip))
            {
                //This means we couldn't display the balloon (couldn't find notifyIcon
                MessageBox.Show(this.localizedStrings.GetString("TestAlertErrorMsg"),
                    this.localizedStrings.GetString("TestAlertErrorTitle"), MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                CheckBox senderBox = sender as CheckBox;
                if (senderBox != null)
                {
                    senderBox.Checked = false;
                }
            }
            
		}

        /// <summary>
        /// Reading returns only the stored HasTrayIcon flag. Setting it also sets Enabled, so false
        /// greys out the links, the help button and the sound options together.
        /// </summary>
        public bool TrayEnabled
        {
            get
            {
                return this.HasTrayIcon;
            }
            set
            {
                this.Enabled = value;
                this.HasTrayIcon= value;
            }
        }
        #region Class Varaibles
        // The resource manager.
        private System.Resources.ResourceManager localizedStrings;
        //This button is used for showing the Baloon Tips
        private System.Windows.Forms.NotifyIcon forBallonTip;
        //Keep track of whether this notifyIcon has an icon
        private Boolean HasTrayIcon;
        #endregion


    }
    /// <summary>
    /// Carries the sub-option picked by a link click from the control to the subscribers of
    /// ConditionOptionsSelected.
    /// </summary>
    public class ConditionOptionsEventArgs : EventArgs 
        {
            public enum WhichSubOption  
            {
                InclementConditions,
                ExtremeTemperatures,
            }

            /// <summary>
            /// Set only in the constructor and exposed through a get-only property, so the value
            /// cannot change once the event has been raised.
            /// </summary>
            private WhichSubOption whichSettings;

            // The constructor.
            public ConditionOptionsEventArgs(WhichSubOption selectedOption)
            {
                this.whichSettings = selectedOption;;
            }
            // Property to get which settings selected by the user
            public WhichSubOption WhichSettings
            {
                get
                {
                    return whichSettings;
                }
            }
        }

}
