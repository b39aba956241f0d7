/*
 * Shows a fixed-size notice that the free weather feed is ending, with a warning icon, a bold
 * headline and two link labels that hand a web page or a mail message to the shell. The
 * constructor runs the designer setup first and then overrides its title, font, icon and link
 * area. The Close button is both accept and cancel button, so Enter or Escape dismisses the
 * dialog.
 */
namespace RenneVio.WeatherAlert.UI {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using RenneVio.WeatherAlert.Common;

	/// <summary>
	/// Describes a form to alert the user of the demise of WeatherAlert
	/// due to the shutdown of Weather.com's free service.
	/// </summary>
	public class Demise : BaseForm {

		private System.ComponentModel.IContainer components;
		private PictureBox pictureBox1;
		private Label label1;
		private LinkLabel linkLabelMe;
		private LinkLabel linkLabelWeather;
		private Button buttonClose;

		/// <summary>
		/// Initializes a new instance of <see cref="Demise"/>.
		/// </summary>
		public Demise() {
			InitializeComponent();
			label1.Font = new Font(label1.Font, FontStyle.Bold);
			this.Text = Application.ProductName;
			pictureBox1.Image = SystemIcons.Exclamation.ToBitmap();
			string detail = " (author@contact.example)";
			linkLabelMe.Text += detail;
			linkLabelMe.LinkArea = new LinkArea(
				linkLabelMe.LinkArea.Start,
				linkLabelMe.LinkArea.Length + detail.Length);
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// Puts the initial focus on Close rather than the first link label.
			buttonClose.Select();
		}

		#region link handlers

		private void linkLabelWeather_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			try {
				// This is set before the launch, so the link shows as visited even if the launch
				// fails.
				linkLabelWeather.LinkVisited = true;
				System.Diagnostics.Process.Start("http://portal.theweatherchannel.com/explore.aspx");
			}
			catch (ArgumentException) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open link.", 10000, ToolTipIcon.Warning, true, null);
			}
			catch (System.ComponentModel.Win32Exception) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open link.", 10000, ToolTipIcon.Warning, true, null);
			}
		}

		private void linkLabelMe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			try {
				linkLabelMe.LinkVisited = true;
				System.Diagnostics.Process.Start("mailto:author@contact.example?subject=The end of WeatherAlert");
			}
			catch (ArgumentException) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open link.", 10000, ToolTipIcon.Warning, true, null);
			}
			catch (System.ComponentModel.Win32Exception) {
				CommonUtilities.ShowBalloonTip("Error:", "Unable to open link.", 10000, ToolTipIcon.Warning, true, null);
			}
		}

		#endregion


		#region Design Stuff

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Demise));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.linkLabelMe = new System.Windows.Forms.LinkLabel();
			this.linkLabelWeather = new System.Windows.Forms.LinkLabel();
			this.buttonClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(56, 55);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.label1.Location = new System.Drawing.Point(79, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(271, 55);
			this.label1.TabIndex = 0;
			this.label1.Text = "WeatherAlert will stop working on October 31st!";
			// 
			// linkLabelMe
			// 
			this.linkLabelMe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelMe.LinkArea = new System.Windows.Forms.LinkArea(337, 341);
			this.linkLabelMe.Location = new System.Drawing.Point(12, 116);
			this.linkLabelMe.Name = "linkLabelMe";
			this.linkLabelMe.Size = new System.Drawing.Size(338, 201);
			this.linkLabelMe.TabIndex = 2;
			this.linkLabelMe.TabStop = true;
			this.linkLabelMe.Text = resources.GetString("linkLabelMe.Text");
			this.linkLabelMe.UseCompatibleTextRendering = true;
			this.linkLabelMe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMe_LinkClicked);
			// 
			// linkLabelWeather
			// 
			this.linkLabelWeather.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelWeather.Location = new System.Drawing.Point(12, 70);
			this.linkLabelWeather.Name = "linkLabelWeather";
			this.linkLabelWeather.Size = new System.Drawing.Size(338, 46);
			this.linkLabelWeather.TabIndex = 1;
			this.linkLabelWeather.TabStop = true;
			this.linkLabelWeather.Text = "Weather.com has decided to discontinue their free weather feed.";
			this.linkLabelWeather.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeather_LinkClicked);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonClose.Location = new System.Drawing.Point(275, 320);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.TabIndex = 3;
			this.buttonClose.Text = "&Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// Demise
			// 
			this.AcceptButton = this.buttonClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(362, 358);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.linkLabelWeather);
			this.Controls.Add(this.linkLabelMe);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Demise";
			this.ShowIcon = false;
			this.Text = "Form1";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
