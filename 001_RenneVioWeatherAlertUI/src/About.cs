/*
 * Shows a fixed-size About dialog with product name, version and uptime, plus a user count read
 * from a web counter when that lookup succeeds. The constructor builds the text before fetching
 * the count, because the count is spliced in after the version string. Link handlers share one
 * pattern: mark the link visited, start the target through the shell, and report launch failures
 * as a warning balloon on forBalloon. The load and button handlers reach through Owner, so the
 * dialog must be shown with a MainForm owner.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Globalization;

using RenneVio.WeatherAlert.Common;
using RenneVio.WeatherAlert.UI.Properties;

namespace RenneVio.WeatherAlert.UI
{
	public class About : System.Windows.Forms.Form
	{
		#region Form Data
		internal System.Windows.Forms.GroupBox AboutGroup;
		internal System.Windows.Forms.LinkLabel linkLabelEmail;
		internal System.Windows.Forms.Button OK;
		internal System.Windows.Forms.Label WeatherText;
		private System.Windows.Forms.LinkLabel WeatherLink;
		private System.Windows.Forms.PictureBox WeatherLogo;
		private System.Windows.Forms.Button UpdateButton;
		private System.Windows.Forms.Button DeleteButton;
		internal System.Windows.Forms.LinkLabel homepageLink;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Tray icon for failure balloons; it stays null when the parameterless constructor is
		/// used, and that null is passed on as-is.
		/// </summary>
		private System.Windows.Forms.NotifyIcon forBalloon;

		public About()
		{
			//
			// Required for Windows Form Designer support
			//
			this.Font = SystemFonts.DialogFont;
			InitializeComponent();
			TimeSpan uptime = DateTime.Now.Subtract(Program.g_startTime);
			// The uptime is rounded to whole minutes, so 14m 40s shows as "15m" and 14m 20s shows
			// as "14m"; 59m 40s carries into the hours as "1h 0m".
			uptime = TimeSpan.FromMinutes(Math.Round(uptime.TotalMinutes));
			WeatherText.Text = Application.ProductName + "™\n" + "Version: " + Application.ProductVersion + "\n" + "© RenneVio® / Jane Roe, 2004" + "\n" + "Shining toward Infinity™" + "\n" + "All Rights Reserved." + "\n" + "Program Uptime: " + uptime.Days + "d " + uptime.Hours + "h " + uptime.Minutes + "m" + "\n\n" + "You may (and are encouraged to) freely distribute this program, unmodified, as you see fit.";

			// An ArgumentException while loading the resource image is ignored, which keeps
			// whatever image the designer assigned.
			try
			{
				WeatherLogo.Image = Resources.TWCLogo;
			}
			catch (ArgumentException)
			{ }

			StreamReader counterCustomReader = null;
			// -1 means no count. Any caught failure below leaves it at -1, and the display step
			// acts only on values above zero.
			int siteCount = -1;
			try
			{
				string siteCountString = @"http://www.programhome.example/cgi-bin/";
				siteCountString += @"progcounter.pl";
				siteCountString += "?name=";
				siteCountString += "weathercounter";
				siteCountString += "&inc=0";

				// The request blocks the constructor's thread, so the dialog appears only after
				// the request returns or fails.
				counterCustomReader = new StreamReader(new WebClient().OpenRead(siteCountString));

				// The whole response body must parse as an integer. Non-numeric text throws
				// FormatException and out-of-range values throw OverflowException, and both are
				// swallowed.
				siteCount = Convert.ToInt32(counterCustomReader.ReadToEnd(), System.Globalization.CultureInfo.CurrentUICulture);
			}
			catch (ArgumentException)
			{ }
			catch (WebException)
			{ }
			catch (FormatException)
			{ }
			catch (OverflowException)
			{ }
			catch (IOException)
			{ }
			finally
			{
				if (counterCustomReader != null)
					counterCustomReader.Close();
			}

			// A count of 0 is treated like a failure.
			if (siteCount > 0)
			{
				// Every occurrence of the version text is rewritten. With version 1.2 and count
				// 50, the line becomes "Version: 1.2 (50 users)".
				WeatherText.Text = WeatherText.Text.Replace(Application.ProductVersion, Application.ProductVersion + " (" + siteCount + " users)");
			}
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the text and the count are built
		/// before the tray icon is stored.
		/// </summary>
		public About(NotifyIcon balloonTipTrayIcon) : this()
		{
			forBalloon = balloonTipTrayIcon;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(About));
			this.WeatherLogo = new System.Windows.Forms.PictureBox();
			this.WeatherLink = new System.Windows.Forms.LinkLabel();
			this.linkLabelEmail = new System.Windows.Forms.LinkLabel();
			this.OK = new System.Windows.Forms.Button();
			this.WeatherText = new System.Windows.Forms.Label();
			this.AboutGroup = new System.Windows.Forms.GroupBox();
			this.homepageLink = new System.Windows.Forms.LinkLabel();
			this.DeleteButton = new System.Windows.Forms.Button();
			this.UpdateButton = new System.Windows.Forms.Button();
      this.AboutGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // WeatherLogo
      // 
      this.WeatherLogo.AccessibleDescription = resources.GetString("WeatherLogo.AccessibleDescription");
      this.WeatherLogo.AccessibleName = resources.GetString("WeatherLogo.AccessibleName");
      this.WeatherLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WeatherLogo.Anchor")));
      this.WeatherLogo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WeatherLogo.BackgroundImage")));
      this.WeatherLogo.Cursor = System.Windows.Forms.Cursors.Hand;
      this.WeatherLogo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WeatherLogo.Dock")));
      this.WeatherLogo.Enabled = ((bool)(resources.GetObject("WeatherLogo.Enabled")));
      this.WeatherLogo.Font = ((System.Drawing.Font)(resources.GetObject("WeatherLogo.Font")));
      this.WeatherLogo.Image = ((System.Drawing.Image)(resources.GetObject("WeatherLogo.Image")));
      this.WeatherLogo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WeatherLogo.ImeMode")));
      this.WeatherLogo.Location = ((System.Drawing.Point)(resources.GetObject("WeatherLogo.Location")));
      this.WeatherLogo.Name = "WeatherLogo";
      this.WeatherLogo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WeatherLogo.RightToLeft")));
      this.WeatherLogo.Size = ((System.Drawing.Size)(resources.GetObject("WeatherLogo.Size")));
      this.WeatherLogo.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("WeatherLogo.SizeMode")));
      this.WeatherLogo.TabIndex = ((int)(resources.GetObject("WeatherLogo.TabIndex")));
      this.WeatherLogo.TabStop = false;
      this.WeatherLogo.Text = resources.GetString("WeatherLogo.Text");
      this.WeatherLogo.Visible = ((bool)(resources.GetObject("WeatherLogo.Visible")));
      this.WeatherLogo.Click += new System.EventHandler(this.WeatherLogo_Click);
      // 
      // WeatherLink
      // 
      this.WeatherLink.AccessibleDescription = resources.GetString("WeatherLink.AccessibleDescription");
      this.WeatherLink.AccessibleName = resources.GetString("WeatherLink.AccessibleName");
      this.WeatherLink.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WeatherLink.Anchor")));
      this.WeatherLink.AutoSize = ((bool)(resources.GetObject("WeatherLink.AutoSize")));
      this.WeatherLink.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WeatherLink.Dock")));
      this.WeatherLink.Enabled = ((bool)(resources.GetObject("WeatherLink.Enabled")));
      this.WeatherLink.Font = ((System.Drawing.Font)(resources.GetObject("WeatherLink.Font")));
      this.WeatherLink.Image = ((System.Drawing.Image)(resources.GetObject("WeatherLink.Image")));
      this.WeatherLink.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WeatherLink.ImageAlign")));
      this.WeatherLink.ImageIndex = ((int)(resources.GetObject("WeatherLink.ImageIndex")));
      this.WeatherLink.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WeatherLink.ImeMode")));
      this.WeatherLink.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("WeatherLink.LinkArea")));
      this.WeatherLink.LinkColor = System.Drawing.SystemColors.HotTrack;
      this.WeatherLink.Location = ((System.Drawing.Point)(resources.GetObject("WeatherLink.Location")));
      this.WeatherLink.Name = "WeatherLink";
      this.WeatherLink.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WeatherLink.RightToLeft")));
      this.WeatherLink.Size = ((System.Drawing.Size)(resources.GetObject("WeatherLink.Size")));
      this.WeatherLink.TabIndex = ((int)(resources.GetObject("WeatherLink.TabIndex")));
      this.WeatherLink.TabStop = true;
      this.WeatherLink.Text = resources.GetString("WeatherLink.Text");
      this.WeatherLink.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WeatherLink.TextAlign")));
      this.WeatherLink.Visible = ((bool)(resources.GetObject("WeatherLink.Visible")));
      this.WeatherLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.WeatherLink_LinkClicked);
      // 
      // linkLabelEmail
      // 
      this.linkLabelEmail.AccessibleDescription = resources.GetString("EMailLink.AccessibleDescription");
      this.linkLabelEmail.AccessibleName = resources.GetString("EMailLink.AccessibleName");
      this.linkLabelEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EMailLink.Anchor")));
      this.linkLabelEmail.AutoSize = ((bool)(resources.GetObject("EMailLink.AutoSize")));
      this.linkLabelEmail.Cursor = System.Windows.Forms.Cursors.Default;
      this.linkLabelEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EMailLink.Dock")));
      this.linkLabelEmail.Enabled = ((bool)(resources.GetObject("EMailLink.Enabled")));
      this.linkLabelEmail.Font = ((System.Drawing.Font)(resources.GetObject("EMailLink.Font")));
      this.linkLabelEmail.Image = ((System.Drawing.Image)(resources.GetObject("EMailLink.Image")));
      this.linkLabelEmail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("EMailLink.ImageAlign")));
      this.linkLabelEmail.ImageIndex = ((int)(resources.GetObject("EMailLink.ImageIndex")));
      this.linkLabelEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EMailLink.ImeMode")));
      this.linkLabelEmail.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("EMailLink.LinkArea")));
      this.linkLabelEmail.LinkColor = System.Drawing.SystemColors.HotTrack;
      this.linkLabelEmail.Location = ((System.Drawing.Point)(resources.GetObject("EMailLink.Location")));
      this.linkLabelEmail.Name = "EMailLink";
      this.linkLabelEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EMailLink.RightToLeft")));
      this.linkLabelEmail.Size = ((System.Drawing.Size)(resources.GetObject("EMailLink.Size")));
      this.linkLabelEmail.TabIndex = ((int)(resources.GetObject("EMailLink.TabIndex")));
      this.linkLabelEmail.TabStop = true;
      this.linkLabelEmail.Text = resources.GetString("EMailLink.Text");
      this.linkLabelEmail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("EMailLink.TextAlign")));
      this.linkLabelEmail.Visible = ((bool)(resources.GetObject("EMailLink.Visible")));
      this.linkLabelEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEmail_LinkClicked);
      // 
      // OK
      // 
      this.OK.AccessibleDescription = resources.GetString("OK.AccessibleDescription");
      this.OK.AccessibleName = resources.GetString("OK.AccessibleName");
      this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("OK.Anchor")));
      this.OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OK.BackgroundImage")));
      this.OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("OK.Dock")));
      this.OK.Enabled = ((bool)(resources.GetObject("OK.Enabled")));
      this.OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("OK.FlatStyle")));
      this.OK.Font = ((System.Drawing.Font)(resources.GetObject("OK.Font")));
      this.OK.Image = ((System.Drawing.Image)(resources.GetObject("OK.Image")));
      this.OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OK.ImageAlign")));
      this.OK.ImageIndex = ((int)(resources.GetObject("OK.ImageIndex")));
      this.OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("OK.ImeMode")));
      this.OK.Location = ((System.Drawing.Point)(resources.GetObject("OK.Location")));
      this.OK.Name = "OK";
      this.OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("OK.RightToLeft")));
      this.OK.Size = ((System.Drawing.Size)(resources.GetObject("OK.Size")));
      this.OK.TabIndex = ((int)(resources.GetObject("OK.TabIndex")));
      this.OK.Text = resources.GetString("OK.Text");
      this.OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("OK.TextAlign")));
      this.OK.Visible = ((bool)(resources.GetObject("OK.Visible")));
      // 
      // WeatherText
      // 
      this.WeatherText.AccessibleDescription = resources.GetString("WeatherText.AccessibleDescription");
      this.WeatherText.AccessibleName = resources.GetString("WeatherText.AccessibleName");
      this.WeatherText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("WeatherText.Anchor")));
      this.WeatherText.AutoSize = ((bool)(resources.GetObject("WeatherText.AutoSize")));
      this.WeatherText.Cursor = System.Windows.Forms.Cursors.Default;
      this.WeatherText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("WeatherText.Dock")));
      this.WeatherText.Enabled = ((bool)(resources.GetObject("WeatherText.Enabled")));
      this.WeatherText.Font = ((System.Drawing.Font)(resources.GetObject("WeatherText.Font")));
      this.WeatherText.Image = ((System.Drawing.Image)(resources.GetObject("WeatherText.Image")));
      this.WeatherText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WeatherText.ImageAlign")));
      this.WeatherText.ImageIndex = ((int)(resources.GetObject("WeatherText.ImageIndex")));
      this.WeatherText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WeatherText.ImeMode")));
      this.WeatherText.Location = ((System.Drawing.Point)(resources.GetObject("WeatherText.Location")));
      this.WeatherText.Name = "WeatherText";
      this.WeatherText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WeatherText.RightToLeft")));
      this.WeatherText.Size = ((System.Drawing.Size)(resources.GetObject("WeatherText.Size")));
      this.WeatherText.TabIndex = ((int)(resources.GetObject("WeatherText.TabIndex")));
      this.WeatherText.Text = resources.GetString("WeatherText.Text");
      this.WeatherText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("WeatherText.TextAlign")));
      this.WeatherText.Visible = ((bool)(resources.GetObject("WeatherText.Visible")));
      // 
      // AboutGroup
      // 
      this.AboutGroup.AccessibleDescription = resources.GetString("AboutGroup.AccessibleDescription");
      this.AboutGroup.AccessibleName = resources.GetString("AboutGroup.AccessibleName");
      this.AboutGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AboutGroup.Anchor")));
      this.AboutGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AboutGroup.BackgroundImage")));
      this.AboutGroup.Controls.Add(this.homepageLink);
      this.AboutGroup.Controls.Add(this.linkLabelEmail);
      this.AboutGroup.Controls.Add(this.WeatherText);
      this.AboutGroup.Controls.Add(this.DeleteButton);
      this.AboutGroup.Controls.Add(this.UpdateButton);
      this.AboutGroup.Controls.Add(this.OK);
      this.AboutGroup.Controls.Add(this.WeatherLink);
      this.AboutGroup.Controls.Add(this.WeatherLogo);
      this.AboutGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AboutGroup.Dock")));
      this.AboutGroup.Enabled = ((bool)(resources.GetObject("AboutGroup.Enabled")));
      this.AboutGroup.Font = ((System.Drawing.Font)(resources.GetObject("AboutGroup.Font")));
      this.AboutGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AboutGroup.ImeMode")));
      this.AboutGroup.Location = ((System.Drawing.Point)(resources.GetObject("AboutGroup.Location")));
      this.AboutGroup.Name = "AboutGroup";
      this.AboutGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AboutGroup.RightToLeft")));
      this.AboutGroup.Size = ((System.Drawing.Size)(resources.GetObject("AboutGroup.Size")));
      this.AboutGroup.TabIndex = ((int)(resources.GetObject("AboutGroup.TabIndex")));
      this.AboutGroup.TabStop = false;
      this.AboutGroup.Text = resources.GetString("AboutGroup.Text");
      this.AboutGroup.Visible = ((bool)(resources.GetObject("AboutGroup.Visible")));
      // 
      // homepageLink
      // 
      this.homepageLink.AccessibleDescription = resources.GetString("homepageLink.AccessibleDescription");
      this.homepageLink.AccessibleName = resources.GetString("homepageLink.AccessibleName");
      this.homepageLink.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("homepageLink.Anchor")));
      this.homepageLink.AutoSize = ((bool)(resources.GetObject("homepageLink.AutoSize")));
      this.homepageLink.Cursor = System.Windows.Forms.Cursors.Default;
      this.homepageLink.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("homepageLink.Dock")));
      this.homepageLink.Enabled = ((bool)(resources.GetObject("homepageLink.Enabled")));
      this.homepageLink.Font = ((System.Drawing.Font)(resources.GetObject("homepageLink.Font")));
      this.homepageLink.Image = ((System.Drawing.Image)(resources.GetObject("homepageLink.Image")));
      this.homepageLink.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("homepageLink.ImageAlign")));
      this.homepageLink.ImageIndex = ((int)(resources.GetObject("homepageLink.ImageIndex")));
      this.homepageLink.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("homepageLink.ImeMode")));
      this.homepageLink.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("homepageLink.LinkArea")));
      this.homepageLink.LinkColor = System.Drawing.SystemColors.HotTrack;
      this.homepageLink.Location = ((System.Drawing.Point)(resources.GetObject("homepageLink.Location")));
      this.homepageLink.Name = "homepageLink";
      this.homepageLink.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("homepageLink.RightToLeft")));
      this.homepageLink.Size = ((System.Drawing.Size)(resources.GetObject("homepageLink.Size")));
      this.homepageLink.TabIndex = ((int)(resources.GetObject("homepageLink.TabIndex")));
      this.homepageLink.TabStop = true;
      this.homepageLink.Text = resources.GetString("homepageLink.Text");
      this.homepageLink.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("homepageLink.TextAlign")));
      this.homepageLink.Visible = ((bool)(resources.GetObject("homepageLink.Visible")));
      this.homepageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.homepageLink_LinkClicked);
      // 
      // DeleteButton
      // 
      this.DeleteButton.AccessibleDescription = resources.GetString("DeleteButton.AccessibleDescription");
      this.DeleteButton.AccessibleName = resources.GetString("DeleteButton.AccessibleName");
      this.DeleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeleteButton.Anchor")));
      this.DeleteButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DeleteButton.BackgroundImage")));
      this.DeleteButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeleteButton.Dock")));
      this.DeleteButton.Enabled = ((bool)(resources.GetObject("DeleteButton.Enabled")));
      this.DeleteButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DeleteButton.FlatStyle")));
      this.DeleteButton.Font = ((System.Drawing.Font)(resources.GetObject("DeleteButton.Font")));
      this.DeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("DeleteButton.Image")));
      this.DeleteButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeleteButton.ImageAlign")));
      this.DeleteButton.ImageIndex = ((int)(resources.GetObject("DeleteButton.ImageIndex")));
      this.DeleteButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeleteButton.ImeMode")));
      this.DeleteButton.Location = ((System.Drawing.Point)(resources.GetObject("DeleteButton.Location")));
      this.DeleteButton.Name = "DeleteButton";
      this.DeleteButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeleteButton.RightToLeft")));
      this.DeleteButton.Size = ((System.Drawing.Size)(resources.GetObject("DeleteButton.Size")));
      this.DeleteButton.TabIndex = ((int)(resources.GetObject("DeleteButton.TabIndex")));
      this.DeleteButton.Text = resources.GetString("DeleteButton.Text");
      this.DeleteButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeleteButton.TextAlign")));
      this.DeleteButton.Visible = ((bool)(resources.GetObject("DeleteButton.Visible")));
      this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
      // 
      // UpdateButton
      // 
      this.UpdateButton.AccessibleDescription = resources.GetString("UpdateButton.AccessibleDescription");
      this.UpdateButton.AccessibleName = resources.GetString("UpdateButton.AccessibleName");
      this.UpdateButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("UpdateButton.Anchor")));
      this.UpdateButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UpdateButton.BackgroundImage")));
      this.UpdateButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("UpdateButton.Dock")));
      this.UpdateButton.Enabled = ((bool)(resources.GetObject("UpdateButton.Enabled")));
      this.UpdateButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("UpdateButton.FlatStyle")));
      this.UpdateButton.Font = ((System.Drawing.Font)(resources.GetObject("UpdateButton.Font")));
      this.UpdateButton.Image = ((System.Drawing.Image)(resources.GetObject("UpdateButton.Image")));
      this.UpdateButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("UpdateButton.ImageAlign")));
      this.UpdateButton.ImageIndex = ((int)(resources.GetObject("UpdateButton.ImageIndex")));
      this.UpdateButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("UpdateButton.ImeMode")));
      this.UpdateButton.Location = ((System.Drawing.Point)(resources.GetObject("UpdateButton.Location")));
      this.UpdateButton.Name = "UpdateButton";
      this.UpdateButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("UpdateButton.RightToLeft")));
      this.UpdateButton.Size = ((System.Drawing.Size)(resources.GetObject("UpdateButton.Size")));
      this.UpdateButton.TabIndex = ((int)(resources.GetObject("UpdateButton.TabIndex")));
      this.UpdateButton.Text = resources.GetString("UpdateButton.Text");
      this.UpdateButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("UpdateButton.TextAlign")));
      this.UpdateButton.Visible = ((bool)(resources.GetObject("UpdateButton.Visible")));
      this.UpdateButton.Click += new System.EventHandler(this.UpdateButton_Click);
      // 
      // About
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
      this.ControlBox = false;
      this.Controls.Add(this.AboutGroup);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
      this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
      this.Name = "About";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.ShowInTaskbar = false;
      this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
      this.Text = resources.GetString("$this.Text");
      this.Load += new System.EventHandler(this.About_Load);
      this.AboutGroup.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only ArgumentException and shell Win32Exception become a warning balloon; any other
		/// exception propagates.
		/// </summary>
		private void linkLabelEmail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				linkLabelEmail.LinkVisited = true;
				Process.Start("mailto:feedback@programhome.example?subject=WeatherAlert Feedback");
			}
			catch (ArgumentException) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open email.", 10 * 1000, ToolTipIcon.Warning, true, forBalloon);
			}
			catch (Win32Exception) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open email.", 10 * 1000, ToolTipIcon.Warning, true, forBalloon);
			}
		}

		private void WeatherLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				WeatherLink.LinkVisited = true;
				Process.Start("http://www.weather.com/?prod=xoap&par=" + Program.PARTNERID);
			}
			catch (ArgumentException) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open link.", 10 * 1000, ToolTipIcon.Warning, true, forBalloon);
			}
			catch (Win32Exception) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open link.", 10 * 1000, ToolTipIcon.Warning, true, forBalloon);
			}
		}

		private void WeatherLogo_Click(object sender, System.EventArgs e) {
			try {
				// The logo opens the same page as the link and marks that link, not the logo, as
				// visited.
				WeatherLink.LinkVisited = true;
				Process.Start("http://www.weather.com/?prod=xoap&par=" + Program.PARTNERID);
			}
			catch (ArgumentException) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open link.", 10 * 1000, ToolTipIcon.Warning, true, forBalloon);
			}
			catch (Win32Exception) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open link.", 10 * 1000, ToolTipIcon.Warning, true, forBalloon);
			}
		}

		private void About_Load(object sender, System.EventArgs e) {
			// Owner must be set; its TopMost flag is cleared whenever this dialog loads.
			this.Owner.TopMost = false;
		}

		/// <summary>
		/// The cast requires Owner to be a MainForm; the handler asks it to open settings at the
		/// Updates pane.
		/// </summary>
		private void UpdateButton_Click(object sender, System.EventArgs e) {
			((MainForm) this.Owner).showSettings(SettingsPane.Updates);
		}

		private void DeleteButton_Click(object sender, System.EventArgs e) {
			// Runs the shared uninstall routine directly, with no confirmation step in this form.
			CommonUtilities.Uninstall();
		}

		private void homepageLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			try {
				homepageLink.LinkVisited = true;
				Process.Start("http://www.programhome.example/?page=weathermain");
			}
			catch (ArgumentException) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open link.", 10 * 1000, ToolTipIcon.Warning, true, forBalloon);
			}
			catch (Win32Exception) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open link.", 10 * 1000, ToolTipIcon.Warning, true, forBalloon);
			}
		}
	}
}
