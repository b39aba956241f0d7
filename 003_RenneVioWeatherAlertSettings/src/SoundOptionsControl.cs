/*
 * A Windows Forms control for turning alert sounds on or off and choosing between a default sound,
 * a caller-supplied Windows sound file, or a custom file picked in a file dialog. Callers read and
 * write the choice through SoundsEnabled and SoundFile. The SoundFile setter maps a path back onto
 * the radio buttons by comparing it with the stored Windows file name, so that name must already
 * be set. The handlers keep the browse button tied to the custom option and play the current
 * choice through CommonUtilities.PlaySoundEvent.
 */
namespace RenneVio.WeatherAlert.Settings
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using RenneVio.WeatherAlert.Common;

	public class SoundOptionsControl : 
		System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.RadioButton DefaultSoundButton;
		private System.Windows.Forms.RadioButton WindowsSoundButton;
		private System.Windows.Forms.CheckBox EnableSoundCheckbox;
		private System.Windows.Forms.RadioButton CustomSoundButton;
		private System.Windows.Forms.GroupBox SoundTitleGroup;
		private System.Windows.Forms.Button SelectSoundButton;
		private System.Windows.Forms.Button TestSoundButton;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Returned by SoundFile when the Windows option is checked, and compared against by the
		/// SoundFile setter.
		/// </summary>
		private string WindowsSoundFile;
		private System.Windows.Forms.OpenFileDialog SoundFileDialog;
		/// <summary>
		/// Keeps the last custom path even while another option is checked, so switching back to
		/// custom restores it.
		/// </summary>
		private string CustomSoundFile;

		public SoundOptionsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// SoundFile is set while WindowsSoundFile is still null, so an empty value matches
			// only the default option.
			SoundsEnabled = true;
			SoundFile = String.Empty;
			WindowsSoundFileName = String.Empty;
		}

		public SoundOptionsControl(string passedWindowsSoundFile, string currentSoundFile) : this(true, passedWindowsSoundFile, currentSoundFile)
		{}

		/// <summary>
		/// WindowsSoundFile is assigned before SoundFile because the SoundFile setter needs it to
		/// recognise the Windows choice.
		/// </summary>
		public SoundOptionsControl(bool initialSoundsEnabled, string passedWindowsSoundFile, string currentSoundFile) : this()
		{
			SoundsEnabled = initialSoundsEnabled;
			WindowsSoundFile = passedWindowsSoundFile;
			SoundFile = currentSoundFile;
		}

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SoundOptionsControl));
			this.SoundTitleGroup = new System.Windows.Forms.GroupBox();
			this.DefaultSoundButton = new System.Windows.Forms.RadioButton();
			this.WindowsSoundButton = new System.Windows.Forms.RadioButton();
			this.EnableSoundCheckbox = new System.Windows.Forms.CheckBox();
			this.SelectSoundButton = new System.Windows.Forms.Button();
			this.TestSoundButton = new System.Windows.Forms.Button();
			this.CustomSoundButton = new System.Windows.Forms.RadioButton();
			this.SoundFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SoundTitleGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// SoundTitleGroup
			// 
			this.SoundTitleGroup.AccessibleDescription = resources.GetString("SoundTitleGroup.AccessibleDescription");
			this.SoundTitleGroup.AccessibleName = resources.GetString("SoundTitleGroup.AccessibleName");
			this.SoundTitleGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SoundTitleGroup.Anchor")));
			this.SoundTitleGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SoundTitleGroup.BackgroundImage")));
			this.SoundTitleGroup.Controls.Add(this.DefaultSoundButton);
			this.SoundTitleGroup.Controls.Add(this.WindowsSoundButton);
			this.SoundTitleGroup.Controls.Add(this.EnableSoundCheckbox);
			this.SoundTitleGroup.Controls.Add(this.SelectSoundButton);
			this.SoundTitleGroup.Controls.Add(this.TestSoundButton);
			this.SoundTitleGroup.Controls.Add(this.CustomSoundButton);
			this.SoundTitleGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SoundTitleGroup.Dock")));
			this.SoundTitleGroup.Enabled = ((bool)(resources.GetObject("SoundTitleGroup.Enabled")));
			this.SoundTitleGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.SoundTitleGroup.Font = ((System.Drawing.Font)(resources.GetObject("SoundTitleGroup.Font")));
			this.SoundTitleGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SoundTitleGroup.ImeMode")));
			this.SoundTitleGroup.Location = ((System.Drawing.Point)(resources.GetObject("SoundTitleGroup.Location")));
			this.SoundTitleGroup.Name = "SoundTitleGroup";
			this.SoundTitleGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SoundTitleGroup.RightToLeft")));
			this.SoundTitleGroup.Size = ((System.Drawing.Size)(resources.GetObject("SoundTitleGroup.Size")));
			this.SoundTitleGroup.TabIndex = ((int)(resources.GetObject("SoundTitleGroup.TabIndex")));
			this.SoundTitleGroup.TabStop = false;
			this.SoundTitleGroup.Text = resources.GetString("SoundTitleGroup.Text");
			this.SoundTitleGroup.Visible = ((bool)(resources.GetObject("SoundTitleGroup.Visible")));
			// 
			// DefaultSoundButton
			// 
			this.DefaultSoundButton.AccessibleDescription = resources.GetString("DefaultSoundButton.AccessibleDescription");
			this.DefaultSoundButton.AccessibleName = resources.GetString("DefaultSoundButton.AccessibleName");
			this.DefaultSoundButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DefaultSoundButton.Anchor")));
			this.DefaultSoundButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("DefaultSoundButton.Appearance")));
			this.DefaultSoundButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DefaultSoundButton.BackgroundImage")));
			this.DefaultSoundButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DefaultSoundButton.CheckAlign")));
			this.DefaultSoundButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DefaultSoundButton.Dock")));
			this.DefaultSoundButton.Enabled = ((bool)(resources.GetObject("DefaultSoundButton.Enabled")));
			this.DefaultSoundButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DefaultSoundButton.FlatStyle")));
			this.DefaultSoundButton.Font = ((System.Drawing.Font)(resources.GetObject("DefaultSoundButton.Font")));
			this.DefaultSoundButton.Image = ((System.Drawing.Image)(resources.GetObject("DefaultSoundButton.Image")));
			this.DefaultSoundButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DefaultSoundButton.ImageAlign")));
			this.DefaultSoundButton.ImageIndex = ((int)(resources.GetObject("DefaultSoundButton.ImageIndex")));
			this.DefaultSoundButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DefaultSoundButton.ImeMode")));
			this.DefaultSoundButton.Location = ((System.Drawing.Point)(resources.GetObject("DefaultSoundButton.Location")));
			this.DefaultSoundButton.Name = "DefaultSoundButton";
			this.DefaultSoundButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DefaultSoundButton.RightToLeft")));
			this.DefaultSoundButton.Size = ((System.Drawing.Size)(resources.GetObject("DefaultSoundButton.Size")));
			this.DefaultSoundButton.TabIndex = ((int)(resources.GetObject("DefaultSoundButton.TabIndex")));
			this.DefaultSoundButton.Text = resources.GetString("DefaultSoundButton.Text");
			this.DefaultSoundButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DefaultSoundButton.TextAlign")));
			this.DefaultSoundButton.Visible = ((bool)(resources.GetObject("DefaultSoundButton.Visible")));
			// 
			// WindowsSoundButton
			// 
			this.WindowsSoundButton.AccessibleDescription = resources.GetString("WindowsSoundButton.AccessibleDescription");
			this.WindowsSoundButton.AccessibleName = resources.GetString("WindowsSoundButton.AccessibleName");
			this.WindowsSoundButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WindowsSoundButton.Anchor")));
			this.WindowsSoundButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("WindowsSoundButton.Appearance")));
			this.WindowsSoundButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WindowsSoundButton.BackgroundImage")));
			this.WindowsSoundButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WindowsSoundButton.CheckAlign")));
			this.WindowsSoundButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WindowsSoundButton.Dock")));
			this.WindowsSoundButton.Enabled = ((bool)(resources.GetObject("WindowsSoundButton.Enabled")));
			this.WindowsSoundButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("WindowsSoundButton.FlatStyle")));
			this.WindowsSoundButton.Font = ((System.Drawing.Font)(resources.GetObject("WindowsSoundButton.Font")));
			this.WindowsSoundButton.Image = ((System.Drawing.Image)(resources.GetObject("WindowsSoundButton.Image")));
			this.WindowsSoundButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WindowsSoundButton.ImageAlign")));
			this.WindowsSoundButton.ImageIndex = ((int)(resources.GetObject("WindowsSoundButton.ImageIndex")));
			this.WindowsSoundButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WindowsSoundButton.ImeMode")));
			this.WindowsSoundButton.Location = ((System.Drawing.Point)(resources.GetObject("WindowsSoundButton.Location")));
			this.WindowsSoundButton.Name = "WindowsSoundButton";
			this.WindowsSoundButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WindowsSoundButton.RightToLeft")));
			this.WindowsSoundButton.Size = ((System.Drawing.Size)(resources.GetObject("WindowsSoundButton.Size")));
			this.WindowsSoundButton.TabIndex = ((int)(resources.GetObject("WindowsSoundButton.TabIndex")));
			this.WindowsSoundButton.Text = resources.GetString("WindowsSoundButton.Text");
			this.WindowsSoundButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WindowsSoundButton.TextAlign")));
			this.WindowsSoundButton.Visible = ((bool)(resources.GetObject("WindowsSoundButton.Visible")));
			// 
			// EnableSoundCheckbox
			// 
			this.EnableSoundCheckbox.AccessibleDescription = resources.GetString("EnableSoundCheckbox.AccessibleDescription");
			this.EnableSoundCheckbox.AccessibleName = resources.GetString("EnableSoundCheckbox.AccessibleName");
			this.EnableSoundCheckbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EnableSoundCheckbox.Anchor")));
			this.EnableSoundCheckbox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("EnableSoundCheckbox.Appearance")));
			this.EnableSoundCheckbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EnableSoundCheckbox.BackgroundImage")));
			this.EnableSoundCheckbox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("EnableSoundCheckbox.CheckAlign")));
			this.EnableSoundCheckbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EnableSoundCheckbox.Dock")));
			this.EnableSoundCheckbox.Enabled = ((bool)(resources.GetObject("EnableSoundCheckbox.Enabled")));
			this.EnableSoundCheckbox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("EnableSoundCheckbox.FlatStyle")));
			this.EnableSoundCheckbox.Font = ((System.Drawing.Font)(resources.GetObject("EnableSoundCheckbox.Font")));
			this.EnableSoundCheckbox.Image = ((System.Drawing.Image)(resources.GetObject("EnableSoundCheckbox.Image")));
			this.EnableSoundCheckbox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("EnableSoundCheckbox.ImageAlign")));
			this.EnableSoundCheckbox.ImageIndex = ((int)(resources.GetObject("EnableSoundCheckbox.ImageIndex")));
			this.EnableSoundCheckbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EnableSoundCheckbox.ImeMode")));
			this.EnableSoundCheckbox.Location = ((System.Drawing.Point)(resources.GetObject("EnableSoundCheckbox.Location")));
			this.EnableSoundCheckbox.Name = "EnableSoundCheckbox";
			this.EnableSoundCheckbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EnableSoundCheckbox.RightToLeft")));
			this.EnableSoundCheckbox.Size = ((System.Drawing.Size)(resources.GetObject("EnableSoundCheckbox.Size")));
			this.EnableSoundCheckbox.TabIndex = ((int)(resources.GetObject("EnableSoundCheckbox.TabIndex")));
			this.EnableSoundCheckbox.Text = resources.GetString("EnableSoundCheckbox.Text");
			this.EnableSoundCheckbox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("EnableSoundCheckbox.TextAlign")));
			this.EnableSoundCheckbox.Visible = ((bool)(resources.GetObject("EnableSoundCheckbox.Visible")));
			this.EnableSoundCheckbox.CheckedChanged += new System.EventHandler(this.EnableSoundCheckbox_CheckedChanged);
			// 
			// SelectSoundButton
			// 
			this.SelectSoundButton.AccessibleDescription = resources.GetString("SelectSoundButton.AccessibleDescription");
			this.SelectSoundButton.AccessibleName = resources.GetString("SelectSoundButton.AccessibleName");
			this.SelectSoundButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SelectSoundButton.Anchor")));
			this.SelectSoundButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SelectSoundButton.BackgroundImage")));
			this.SelectSoundButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SelectSoundButton.Dock")));
			this.SelectSoundButton.Enabled = ((bool)(resources.GetObject("SelectSoundButton.Enabled")));
			this.SelectSoundButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("SelectSoundButton.FlatStyle")));
			this.SelectSoundButton.Font = ((System.Drawing.Font)(resources.GetObject("SelectSoundButton.Font")));
			this.SelectSoundButton.Image = ((System.Drawing.Image)(resources.GetObject("SelectSoundButton.Image")));
			this.SelectSoundButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectSoundButton.ImageAlign")));
			this.SelectSoundButton.ImageIndex = ((int)(resources.GetObject("SelectSoundButton.ImageIndex")));
			this.SelectSoundButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SelectSoundButton.ImeMode")));
			this.SelectSoundButton.Location = ((System.Drawing.Point)(resources.GetObject("SelectSoundButton.Location")));
			this.SelectSoundButton.Name = "SelectSoundButton";
			this.SelectSoundButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SelectSoundButton.RightToLeft")));
			this.SelectSoundButton.Size = ((System.Drawing.Size)(resources.GetObject("SelectSoundButton.Size")));
			this.SelectSoundButton.TabIndex = ((int)(resources.GetObject("SelectSoundButton.TabIndex")));
			this.SelectSoundButton.Text = resources.GetString("SelectSoundButton.Text");
			this.SelectSoundButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SelectSoundButton.TextAlign")));
			this.SelectSoundButton.Visible = ((bool)(resources.GetObject("SelectSoundButton.Visible")));
			this.SelectSoundButton.Click += new System.EventHandler(this.SelectSoundButton_Click);
			// 
			// TestSoundButton
			// 
			this.TestSoundButton.AccessibleDescription = resources.GetString("TestSoundButton.AccessibleDescription");
			this.TestSoundButton.AccessibleName = resources.GetString("TestSoundButton.AccessibleName");
			this.TestSoundButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TestSoundButton.Anchor")));
			this.TestSoundButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TestSoundButton.BackgroundImage")));
			this.TestSoundButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TestSoundButton.Dock")));
			this.TestSoundButton.Enabled = ((bool)(resources.GetObject("TestSoundButton.Enabled")));
			this.TestSoundButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("TestSoundButton.FlatStyle")));
			this.TestSoundButton.Font = ((System.Drawing.Font)(resources.GetObject("TestSoundButton.Font")));
			this.TestSoundButton.Image = ((System.Drawing.Image)(resources.GetObject("TestSoundButton.Image")));
			this.TestSoundButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TestSoundButton.ImageAlign")));
			this.TestSoundButton.ImageIndex = ((int)(resources.GetObject("TestSoundButton.ImageIndex")));
			this.TestSoundButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TestSoundButton.ImeMode")));
			this.TestSoundButton.Location = ((System.Drawing.Point)(resources.GetObject("TestSoundButton.Location")));
			this.TestSoundButton.Name = "TestSoundButton";
			this.TestSoundButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TestSoundButton.RightToLeft")));
			this.TestSoundButton.Size = ((System.Drawing.Size)(resources.GetObject("TestSoundButton.Size")));
			this.TestSoundButton.TabIndex = ((int)(resources.GetObject("TestSoundButton.TabIndex")));
			this.TestSoundButton.Text = resources.GetString("TestSoundButton.Text");
			this.TestSoundButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("TestSoundButton.TextAlign")));
			this.TestSoundButton.Visible = ((bool)(resources.GetObject("TestSoundButton.Visible")));
			this.TestSoundButton.Click += new System.EventHandler(this.TestSoundButton_Click);
			// 
			// CustomSoundButton
			// 
			this.CustomSoundButton.AccessibleDescription = resources.GetString("CustomSoundButton.AccessibleDescription");
			this.CustomSoundButton.AccessibleName = resources.GetString("CustomSoundButton.AccessibleName");
			this.CustomSoundButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CustomSoundButton.Anchor")));
			this.CustomSoundButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CustomSoundButton.Appearance")));
			this.CustomSoundButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CustomSoundButton.BackgroundImage")));
			this.CustomSoundButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CustomSoundButton.CheckAlign")));
			this.CustomSoundButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CustomSoundButton.Dock")));
			this.CustomSoundButton.Enabled = ((bool)(resources.GetObject("CustomSoundButton.Enabled")));
			this.CustomSoundButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CustomSoundButton.FlatStyle")));
			this.CustomSoundButton.Font = ((System.Drawing.Font)(resources.GetObject("CustomSoundButton.Font")));
			this.CustomSoundButton.Image = ((System.Drawing.Image)(resources.GetObject("CustomSoundButton.Image")));
			this.CustomSoundButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CustomSoundButton.ImageAlign")));
			this.CustomSoundButton.ImageIndex = ((int)(resources.GetObject("CustomSoundButton.ImageIndex")));
			this.CustomSoundButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CustomSoundButton.ImeMode")));
			this.CustomSoundButton.Location = ((System.Drawing.Point)(resources.GetObject("CustomSoundButton.Location")));
			this.CustomSoundButton.Name = "CustomSoundButton";
			this.CustomSoundButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CustomSoundButton.RightToLeft")));
			this.CustomSoundButton.Size = ((System.Drawing.Size)(resources.GetObject("CustomSoundButton.Size")));
			this.CustomSoundButton.TabIndex = ((int)(resources.GetObject("CustomSoundButton.TabIndex")));
			this.CustomSoundButton.Text = resources.GetString("CustomSoundButton.Text");
			this.CustomSoundButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CustomSoundButton.TextAlign")));
			this.CustomSoundButton.Visible = ((bool)(resources.GetObject("CustomSoundButton.Visible")));
			this.CustomSoundButton.CheckedChanged += new System.EventHandler(this.CustomSoundButton_CheckedChanged);
			// 
			// SoundFileDialog
			// 
			this.SoundFileDialog.DefaultExt = "wav";
			this.SoundFileDialog.Filter = resources.GetString("SoundFileDialog.Filter");
			this.SoundFileDialog.Title = resources.GetString("SoundFileDialog.Title");
			// 
			// SoundOptionsControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.SoundTitleGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SoundOptionsControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.SoundTitleGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void EnableSoundCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Routing through the property also enables or disables the radio and test buttons to
			// match the checkbox.
			SoundsEnabled = EnableSoundCheckbox.Checked;		
		}

		private void CustomSoundButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// if custom is selected, user can browse for a sound file
			SelectSoundButton.Enabled = CustomSoundButton.Checked;			
		}

		private void SelectSoundButton_Click(object sender, System.EventArgs e)
		{
			// reset the last file on this dialog
			SoundFileDialog.FileName = "";

			// set a custom sound file
			if(SoundFileDialog.ShowDialog() == DialogResult.OK)
			{
				// On cancel the earlier custom path is kept.
				CustomSoundFile = SoundFileDialog.FileName;			
			}
		}

		private void TestSoundButton_Click(object sender, System.EventArgs e)
		{
			// If neither the Windows nor the default option is checked, the custom file is played.
			if (WindowsSoundButton.Checked )
			{
				CommonUtilities.PlaySoundEvent(WindowsSoundFile);
			}
			else if (DefaultSoundButton.Checked)
			{
				// test the default sound
				CommonUtilities.PlaySoundEvent("");
			}
			else
			{
				// test a custom wav file
				CommonUtilities.PlaySoundEvent(CustomSoundFile);
			}
		}

		#region Properties
		public bool SoundsEnabled
		{
			get {return EnableSoundCheckbox.Checked;}
			set 
			{
				EnableSoundCheckbox.Checked = value;
				WindowsSoundButton.Enabled = 
					DefaultSoundButton.Enabled =
					CustomSoundButton.Enabled =
					TestSoundButton.Enabled = 
					value;

				// Browsing is allowed only when sounds are on and the custom option is checked.
				SelectSoundButton.Enabled = value && CustomSoundButton.Checked;
			}
		}

		public string SoundFile
		{
			get
			{
				// The default option yields an empty string; for example, with custom checked and
				// CustomSoundFile "a.wav", the result is "a.wav".
				if (WindowsSoundButton.Checked)
				{
					return WindowsSoundFile;
				}
				if (CustomSoundButton.Checked)
				{
					return CustomSoundFile;
				}
				return string.Empty;
			}
			set
			{
				if (value == null)
				{
					value = string.Empty;
				}
				// initialize the option as appropriate
				WindowsSoundButton.Checked = value.Equals(WindowsSoundFile);
				DefaultSoundButton.Checked = value.Length == 0;

				// For example, value "a.wav" with WindowsSoundFile "b.wav" checks custom and
				// stores "a.wav".
				bool IsCustom = !WindowsSoundButton.Checked && !DefaultSoundButton.Checked;
				// Any value that matches neither the Windows file nor empty counts as a custom
				// file, and browsing is allowed only then, while sounds are on.
				CustomSoundButton.Checked = IsCustom;
				SelectSoundButton.Enabled = IsCustom && SoundsEnabled;

				if (IsCustom)
				{
					// if it doesn't match any standard types, initialize the custom button
					CustomSoundFile = value;
				}
			}
		}

		/// <summary>
		/// Changing this does not re-evaluate which radio button is checked; set SoundFile again
		/// afterwards.
		/// </summary>
		public string WindowsSoundFileName
		{
			get{return WindowsSoundFile;}
			set {WindowsSoundFile = value;}
		}

			

		#endregion
	}
}
