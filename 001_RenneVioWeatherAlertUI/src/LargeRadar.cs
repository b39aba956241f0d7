/*
 * Shows one radar map at a time in a large picture box, picked from a combo box filled by a
 * RadarDataSet, and lets the user step through or animate its frames. Picking a map disables the
 * controls and draws a waiting message. It then starts one of two loads: an animated download
 * through the data set, which reports through the static SingleRadar events, or a lazy static
 * image load, which reports through that image's own events. Every completion and progress handler
 * marshals onto the UI thread before it touches controls. Subscriptions to SingleRadar and
 * DataUpdated are made in OnLoad and removed in Dispose.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RenneVio.WeatherAlert.Data;
using RenneVio.WeatherAlert.Data.Radar;
using RenneVio.WeatherAlert.Common;
using RenneVio.ExceptionHandling.Client;
using RenneVio.ExceptionHandling.Client.Exceptions;
using RenneVio.Utilities.UI.WinForms;
using RenneVio.WeatherAlert.UI.Properties;
using RenneVio.Utilities.UI.WinForms.Controls;
using RenneVio.Utilities.General.LazyProperties;

namespace RenneVio.WeatherAlert.UI
{
    /// <summary>
    /// Large radar form
    /// </summary>
    public class LargeRadar : BaseForm
    {
        private ProgressBar imageProgress;
        private Button playStopButton;
        private Button retryButton;
        private InterpolatedPictureBox largeRadarImage;
        internal ComboBox largeMapList;
        private Button frameBackButton;
        private Button startButton;
        private Button frameForwardButton;
        private Button endButton;
        private Button CloseButton;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Source of the combo items; the selection handler indexes it with
        /// largeMapList.SelectedIndex, so the combo order must match GetRadarList order.
        /// </summary>
        private RadarDataSet m_mapData;
        /// <summary>
        /// Pushes frames into largeRadarImage; created in the constructor, so the button handlers'
        /// null checks only matter if construction failed.
        /// </summary>
        private RadarAnimator m_radarScreen;
        /// <summary>
        /// Whether a newly downloaded multi-frame set starts playing; set by the constructor, by
        /// play/stop, and by switching maps during playback.
        /// </summary>
        private bool m_animOnDownload;
        private Panel panelDisplay;
        private TableLayoutPanel tableLayoutPanel1;

        #region Construction / Dispose

        /// <summary>
        /// Initializes a new instance of the LargeRadar class.
        /// </summary>
        /// <param name="maps">The set of radars and their options.</param>
        /// <param name="selectedRadar">The radar to display initially</param>
        /// <param name="animateOnStart">Whether to automatically start animating, if the radar is of the animated kind.</param>
        public LargeRadar(RadarDataSet maps, RadarMap selectedRadar, bool animateOnStart)
        {
            InitializeComponent();

            retryButton.Font = new Font(retryButton.Font.FontFamily, 12, FontStyle.Bold);
            m_radarScreen = new RadarAnimator(largeRadarImage);

            if (maps == null)
            {
                throw new ArgumentNullException("maps", "Radar data cannot be null.");
            }

            m_mapData = maps;
            m_animOnDownload = animateOnStart;

            // If selectedRadar is in the list, setting SelectedItem raises SelectedIndexChanged
            // and starts the first load; if it is null or absent, nothing is selected and nothing
            // loads until the user picks.
            largeMapList.Items.AddRange(m_mapData.GetRadarList());
            largeMapList.SelectedItem = selectedRadar;

        }

        #endregion // Construction / Dispose


        #region Event Handlers
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skips subscribing inside the designer, where the static events and the data set
            // should not be hooked.
            if (!DesignMode)
            {
                // These events are static and shared by every listener, so this form also hears
                // downloads for other radars; the size check in SingleRadar_RadarDownloadComplete
                // filters them, and Dispose must unsubscribe or the static event keeps the form
                // reachable.
                SingleRadar.ImageDownloadStepComplete += new ProgressChangedEventHandler(SingleRadar_ImageDownloadStepComplete);
                SingleRadar.RadarDownloadComplete += new EventHandler<ImageDownloadCompleteEventArgs>(SingleRadar_RadarDownloadComplete);
                m_mapData.DataUpdated += new EventHandler(m_mapData_DataUpdated);
            }
        }

        void m_mapData_DataUpdated(object sender, EventArgs e)
        {
            RefreshMapList();
        }

        private void RefreshMapList()
        {
            // Always posted to the UI thread since DataUpdated may come from elsewhere. Restoring
            // the old selection by reference changes the index back from -1, which reloads that
            // map; if the new list holds no such instance, the selection stays empty.
            this.ExceptionPreservingBeginInvoke(delegate
            {
                RadarMap selected = largeMapList.SelectedItem as RadarMap;
                largeMapList.Items.Clear();
                largeMapList.Items.AddRange(m_mapData.GetRadarList());
                largeMapList.SelectedItem = selected;
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_mapData != null)
                {
                    // A fresh delegate removes the earlier one because delegates compare equal by
                    // target and method.
                    m_mapData.DataUpdated -= new EventHandler(m_mapData_DataUpdated);
                }

                SingleRadar.ImageDownloadStepComplete -= new ProgressChangedEventHandler(SingleRadar_ImageDownloadStepComplete);
                SingleRadar.RadarDownloadComplete -= new EventHandler<ImageDownloadCompleteEventArgs>(SingleRadar_RadarDownloadComplete);
                if (components != null)
                {
                    components.Dispose();

                }
            }
            base.Dispose(disposing);
        }

        private void largeMapList_SelectedIndexChanged(object sender, EventArgs e)
        {

            RenneVio.WeatherAlert.Data.Radar.RadarMap radar = largeMapList.SelectedItem as RenneVio.WeatherAlert.Data.Radar.RadarMap;
            if (radar == null)
            {
                return;
            }

            // A Stop caption means animation is running; the click stops it and clears
            // m_animOnDownload, which is then set again if the new map can animate so its frames
            // autoplay.
            if (playStopButton.Text == "Stop")
            {
                playStopButton.PerformClick();
                if (radar.CanAnimate)
                {
                    m_animOnDownload = true;
                }
            }

            // Stays disabled until a completion handler accepts a result; the retry button shown
            // below is the way out if none arrives.
            largeMapList.Enabled = false;

            ClearAndSetRadarMessage(largeRadarImage, Resources.RetrievingSingleMapMsg, 30);

            imageProgress.Value = 0;
            imageProgress.Show();
            retryButton.Show();
            // Forces a repaint now so the message and progress bar appear before loading begins.
            Refresh();
            startButton.Enabled = frameBackButton.Enabled = playStopButton.Enabled = frameForwardButton.Enabled = endButton.Enabled = false;

            if (radar.CanAnimate)
            {
                // The result arrives through the static RadarDownloadComplete event, not a return
                // value.
                m_mapData[largeMapList.SelectedIndex].GetAnimatedRadarImages(largeRadarImage.Size);
            }
            else
            {
                // Subscribes before LoadValue so a completion raised during LoadValue is not
                // missed; radarAvailableEventHandler removes both handlers again.
                radar.StaticImage.ValueAvailable += radarAvailableEventHandler;
                radar.StaticImage.ProgressChanged += radarProgressEventHandler;
                radar.StaticImage.LoadValue();
            }
        }

        private void radarProgressEventHandler(object senderInner, ProgressChangedEventArgs eInner)
        {
            if (InvokeRequired)
            {
                this.ExceptionPreservingBeginInvoke(delegate
                {
                    radarProgressEventHandler(senderInner, eInner);
                });
                return;
            }

            RenneVio.WeatherAlert.Data.Radar.RadarMap radar = largeMapList.SelectedItem as RenneVio.WeatherAlert.Data.Radar.RadarMap;
            // Progress from an image that is no longer the selected map's is ignored.
            if (radar != null && senderInner == radar.StaticImage)
            {
                imageProgress.Value = eInner.ProgressPercentage;
            }
        }

        private void radarAvailableEventHandler(object senderInner, RunWorkerCompletedEventArgs<Image> eInner)
        {
            if (InvokeRequired)
            {
                this.ExceptionPreservingBeginInvoke(delegate
                {
                    radarAvailableEventHandler(senderInner, eInner);
                });
                return;
            }
            Data.Radar.RadarMap radar = largeMapList.SelectedItem as RenneVio.WeatherAlert.Data.Radar.RadarMap;
            ILazyProperty<Image> stillImage = (ILazyProperty<Image>)senderInner;
            try
            {
                try
                {
                    // The image is shown only if its source is still the selected map and it
                    // loaded; otherwise only the unsubscribe in the finally block runs, and the
                    // retry button stays up.
                    if (radar != null
                        && stillImage == radar.StaticImage && stillImage.GetValue() != null)
                    {
                        // Hands the picture box a clone, so the lazy property keeps its own cached
                        // image.
                        CommonUtilities.SwapPictureBoxImage(largeRadarImage, (Image)stillImage.GetValue().Clone());
                        startButton.Enabled = frameBackButton.Enabled = playStopButton.Enabled = frameForwardButton.Enabled = endButton.Enabled = radar.CanAnimate;
                        largeMapList.Enabled = true;
                        imageProgress.Hide();
                        retryButton.Hide();
                        largeMapList.Focus();
                    }
                }
                catch (ObjectDisposedException ex)
                {
                    // A disposed radar is rethrown wrapped as a NonfatalException.
                    throw new NonfatalException("Radar was disposed", ex, false);
                }
            }
            finally
            {
                // Runs for stale, failed and successful loads alike, so each subscription is
                // one-shot; a retry subscribes afresh.
                stillImage.ProgressChanged -= radarProgressEventHandler;
                stillImage.ValueAvailable -= radarAvailableEventHandler;
            }
        }        

        internal static void ClearAndSetRadarMessage(PictureBox destination, string text, int textSize)
        {
            // A new blank bitmap sized to the control is the surface DrawRadarMessage paints on.
            destination.Image = new Bitmap(destination.Width, destination.Height);

            DrawRadarMessage(destination, text, textSize);
        }

        internal static void DrawRadarMessage(PictureBox destination, string text, int textSize)
        {
            ExceptionHandler.Assert(destination != null, "Destination picture box is null");
            Image surface = destination.Image;
            ExceptionHandler.Assert(surface != null, "Drawing surface is null");

            using (Graphics g = Graphics.FromImage(surface))
            {
                ExceptionHandler.Assert(g != null, "Graphics surface is null");
                using (Font font = new Font(SystemFonts.CaptionFont.Name, textSize, FontStyle.Italic, GraphicsUnit.Point))
                {
                    ExceptionHandler.Assert(destination.Parent != null, "Destination parent is null");
                    // Fills with the parent's background so the empty area matches the panel;
                    // Parent must be set.
                    g.Clear(destination.Parent.BackColor);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    ExceptionHandler.Assert(font != null, "Font is null");
                    SizeF tSize = g.MeasureString(text, font);
                    // Centres the text: on a 720x486 surface, text measuring 300x40 is drawn at
                    // (210, 223).
                    g.DrawString(text, font, SystemBrushes.ControlText, (surface.Width - tSize.Width) / 2, (surface.Height - tSize.Height) / 2);
                }
            }
        }

        void SingleRadar_ImageDownloadStepComplete(object sender, ProgressChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                this.ExceptionPreservingBeginInvoke(delegate
                {
                    SingleRadar_ImageDownloadStepComplete(sender, e);
                });
                return;
            }

            // Scales the percentage to the bar's range; with the default Maximum of 100, 45
            // percent gives 45, and with a Maximum of 200 it would give 90.
            imageProgress.Value = imageProgress.Maximum * e.ProgressPercentage / 100;
        }

        private void SingleRadar_RadarDownloadComplete(object sender, ImageDownloadCompleteEventArgs e)
        {

            if (InvokeRequired)
            {
                this.ExceptionPreservingBeginInvoke(delegate
                {
                    SingleRadar_RadarDownloadComplete(sender, e);
                });
                return;
            }

            // Rejects a missing set and any set whose first frame size differs from the picture
            // box, such as downloads made for other views.
            if (e.GetImages() == null
                || e.GetImages()[0] == null
                || e.GetImages()[0].Size != largeRadarImage.Size)
            {
                return;
            }

            // Frame controls are enabled only when there is more than one frame.
            startButton.Enabled = frameBackButton.Enabled = playStopButton.Enabled = frameForwardButton.Enabled = endButton.Enabled = (e.GetImages().Length > 1);
            largeMapList.Enabled = true;
            largeMapList.Focus();

            retryButton.Hide();
            imageProgress.Hide();

            m_radarScreen.UpdateImages(e.GetImages());

            // For a 10-frame set: when not animating, frame 9 (the last) is shown; otherwise frame
            // 0 is shown and the click starts playback.
            if (e.GetImages().Length > 1)
            {
                if (!m_animOnDownload)
                {
                    m_radarScreen.SetImageIndex(m_radarScreen.ImageCount - 1);
                }
                else
                {
                    m_radarScreen.SetImageIndex(0);
                    playStopButton.PerformClick();
                }
            }
            else
            {
                m_radarScreen.SetImageIndex(0);
            }

        }

        private void playStopButton_Click(object sender, EventArgs e)
        {
            if (m_radarScreen != null)
            {
                // While playing, the frame-step buttons are disabled so only Stop can change the
                // frame.
                playStopButton.Enabled = false;
                if (playStopButton.Text == "Play")
                {
                    startButton.Enabled = frameBackButton.Enabled = frameForwardButton.Enabled = endButton.Enabled = false;
                    playStopButton.Text = "Stop";
                    m_animOnDownload = true;
                    m_radarScreen.StartAnimation();
                }
                else
                {
                    playStopButton.Text = "Play";
                    m_radarScreen.StopAnimation();
                    startButton.Enabled = frameBackButton.Enabled = frameForwardButton.Enabled = endButton.Enabled = true;
                    m_animOnDownload = false;
                }

                playStopButton.Enabled = true;
            }
        }


        private void startButton_Click(object sender, EventArgs e)
        {
            if (m_radarScreen != null)
            {
                m_radarScreen.SetImageIndex(0);
            }
        }

        private void frameBackButton_Click(object sender, EventArgs e)
        {
            if (m_radarScreen != null)
            {
                // Wraps backwards: from frame 0 of 10 frames it goes to frame 9.
                if (m_radarScreen.CurrentImage == 0)
                {
                    m_radarScreen.SetImageIndex(m_radarScreen.ImageCount - 1);
                }
                else
                {
                    m_radarScreen.SetImageIndex(m_radarScreen.CurrentImage - 1);
                }
            }
        }

        private void frameForwardButton_Click(object sender, EventArgs e)
        {
            if (m_radarScreen != null)
            {
                // Wraps forwards: from the last frame it goes back to 0.
                if (m_radarScreen.CurrentImage == m_radarScreen.ImageCount -1)
                {
                    m_radarScreen.SetImageIndex(0);
                }
                else
                {
                    m_radarScreen.SetImageIndex(m_radarScreen.CurrentImage + 1);
                }
            }
        }

        private void endButton_Click(object sender, EventArgs e)
        {
            if (m_radarScreen != null)
            {
                m_radarScreen.SetImageIndex(m_radarScreen.ImageCount - 1);
            }
        }

        private void retryButton_Click(object sender, EventArgs e)
        {
            RadarMap radar = largeMapList.SelectedItem as RadarMap;
            if (radar == null)
            {
                return;
            }

            // Resets the radar, then reruns the selection handler, which ignores its arguments and
            // starts a fresh load.
            radar.Reinitialize();
            largeMapList_SelectedIndexChanged(null, null);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // The button's DialogResult closes the dialog; this handler only stops the animation
            // first.
            if (m_radarScreen != null)
            {
                m_radarScreen.StopAnimation();
            }
        }

        private void LargeRadar_Load(object sender, EventArgs e)
        {
            // If the form exceeds the working area, it is resized to that area shrunk by 20 px per
            // side, e.g. 1280x984 becomes 1240x944; the location is left unchanged.
            Screen screen = Screen.FromPoint(this.Location);
            if (this.Width > screen.WorkingArea.Width || this.Height > screen.WorkingArea.Height)
            {
                Rectangle area = screen.WorkingArea;
                area.Inflate(-20, -20);
                Size = new Size(area.Width, area.Height);
            }
        }

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LargeRadar));
            this.startButton = new System.Windows.Forms.Button();
            this.frameBackButton = new System.Windows.Forms.Button();
            this.playStopButton = new System.Windows.Forms.Button();
            this.frameForwardButton = new System.Windows.Forms.Button();
            this.endButton = new System.Windows.Forms.Button();
            this.largeRadarImage = new RenneVio.Utilities.UI.WinForms.Controls.InterpolatedPictureBox();
            this.retryButton = new System.Windows.Forms.Button();
            this.imageProgress = new System.Windows.Forms.ProgressBar();
            this.largeMapList = new System.Windows.Forms.ComboBox();
            this.CloseButton = new System.Windows.Forms.Button();
            this.panelDisplay = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            System.Windows.Forms.FlowLayoutPanel flowLayoutPanelFrameButtons = new System.Windows.Forms.FlowLayoutPanel();
            System.Windows.Forms.Panel panelBackButtons = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel panelForwardButtons = new System.Windows.Forms.Panel();
            flowLayoutPanelFrameButtons.SuspendLayout();
            panelBackButtons.SuspendLayout();
            panelForwardButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.largeRadarImage)).BeginInit();
            this.panelDisplay.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelFrameButtons
            // 
            flowLayoutPanelFrameButtons.Anchor = System.Windows.Forms.AnchorStyles.None;
            flowLayoutPanelFrameButtons.AutoSize = true;
            flowLayoutPanelFrameButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowLayoutPanelFrameButtons.Controls.Add(panelBackButtons);
            flowLayoutPanelFrameButtons.Controls.Add(this.playStopButton);
            flowLayoutPanelFrameButtons.Controls.Add(panelForwardButtons);
            flowLayoutPanelFrameButtons.Location = new System.Drawing.Point(300, 3);
            flowLayoutPanelFrameButtons.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanelFrameButtons.Name = "flowLayoutPanelFrameButtons";
            flowLayoutPanelFrameButtons.Size = new System.Drawing.Size(296, 27);
            flowLayoutPanelFrameButtons.TabIndex = 0;
            // 
            // panelBackButtons
            // 
            panelBackButtons.Anchor = System.Windows.Forms.AnchorStyles.None;
            panelBackButtons.AutoSize = true;
            panelBackButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelBackButtons.Controls.Add(this.startButton);
            panelBackButtons.Controls.Add(this.frameBackButton);
            panelBackButtons.Location = new System.Drawing.Point(0, 0);
            panelBackButtons.Margin = new System.Windows.Forms.Padding(0);
            panelBackButtons.Name = "panelBackButtons";
            panelBackButtons.Size = new System.Drawing.Size(109, 27);
            panelBackButtons.TabIndex = 0;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(6, 2);
            this.startButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(47, 23);
            this.startButton.TabIndex = 3;
            this.startButton.Text = "<<";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // frameBackButton
            // 
            this.frameBackButton.Location = new System.Drawing.Point(59, 2);
            this.frameBackButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.frameBackButton.Name = "frameBackButton";
            this.frameBackButton.Size = new System.Drawing.Size(47, 23);
            this.frameBackButton.TabIndex = 3;
            this.frameBackButton.Text = "<";
            this.frameBackButton.Click += new System.EventHandler(this.frameBackButton_Click);
            // 
            // playStopButton
            // 
            this.playStopButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.playStopButton.Location = new System.Drawing.Point(112, 2);
            this.playStopButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.playStopButton.Name = "playStopButton";
            this.playStopButton.Size = new System.Drawing.Size(75, 23);
            this.playStopButton.TabIndex = 4;
            this.playStopButton.Text = "Play";
            this.playStopButton.Click += new System.EventHandler(this.playStopButton_Click);
            // 
            // panelForwardButtons
            // 
            panelForwardButtons.Anchor = System.Windows.Forms.AnchorStyles.Right;
            panelForwardButtons.AutoSize = true;
            panelForwardButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelForwardButtons.Controls.Add(this.frameForwardButton);
            panelForwardButtons.Controls.Add(this.endButton);
            panelForwardButtons.Location = new System.Drawing.Point(190, 0);
            panelForwardButtons.Margin = new System.Windows.Forms.Padding(0);
            panelForwardButtons.Name = "panelForwardButtons";
            panelForwardButtons.Size = new System.Drawing.Size(106, 27);
            panelForwardButtons.TabIndex = 5;
            // 
            // frameForwardButton
            // 
            this.frameForwardButton.Location = new System.Drawing.Point(3, 2);
            this.frameForwardButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.frameForwardButton.Name = "frameForwardButton";
            this.frameForwardButton.Size = new System.Drawing.Size(47, 23);
            this.frameForwardButton.TabIndex = 3;
            this.frameForwardButton.Text = ">";
            this.frameForwardButton.Click += new System.EventHandler(this.frameForwardButton_Click);
            // 
            // endButton
            // 
            this.endButton.Location = new System.Drawing.Point(56, 2);
            this.endButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.endButton.Name = "endButton";
            this.endButton.Size = new System.Drawing.Size(47, 23);
            this.endButton.TabIndex = 3;
            this.endButton.Text = ">>";
            this.endButton.Click += new System.EventHandler(this.endButton_Click);
            // 
            // largeRadarImage
            // 
            this.largeRadarImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.largeRadarImage.Interpolation = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this.largeRadarImage.Location = new System.Drawing.Point(0, 0);
            this.largeRadarImage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.largeRadarImage.Name = "largeRadarImage";
            this.largeRadarImage.Size = new System.Drawing.Size(720, 486);
            this.largeRadarImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.largeRadarImage.TabIndex = 0;
            this.largeRadarImage.TabStop = false;
            // 
            // retryButton
            // 
            this.retryButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.retryButton.Location = new System.Drawing.Point(258, 333);
            this.retryButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.retryButton.Name = "retryButton";
            this.retryButton.Size = new System.Drawing.Size(187, 30);
            this.retryButton.TabIndex = 2;
            this.retryButton.Text = "Retry";
            this.retryButton.Visible = false;
            this.retryButton.Click += new System.EventHandler(this.retryButton_Click);
            // 
            // imageProgress
            // 
            this.imageProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.imageProgress.Location = new System.Drawing.Point(155, 289);
            this.imageProgress.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.imageProgress.Name = "imageProgress";
            this.imageProgress.Size = new System.Drawing.Size(392, 30);
            this.imageProgress.TabIndex = 1;
            // 
            // largeMapList
            // 
            this.largeMapList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.largeMapList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.largeMapList.Location = new System.Drawing.Point(6, 6);
            this.largeMapList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.largeMapList.Name = "largeMapList";
            this.largeMapList.Size = new System.Drawing.Size(289, 23);
            this.largeMapList.TabIndex = 2;
            this.largeMapList.SelectedIndexChanged += new System.EventHandler(this.largeMapList_SelectedIndexChanged);
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CloseButton.Location = new System.Drawing.Point(602, 5);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(112, 23);
            this.CloseButton.TabIndex = 5;
            this.CloseButton.Text = "Close";
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // panelDisplay
            // 
            this.panelDisplay.Controls.Add(this.retryButton);
            this.panelDisplay.Controls.Add(this.imageProgress);
            this.panelDisplay.Controls.Add(this.largeRadarImage);
            this.panelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisplay.Location = new System.Drawing.Point(0, 0);
            this.panelDisplay.Name = "panelDisplay";
            this.panelDisplay.Size = new System.Drawing.Size(720, 486);
            this.panelDisplay.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.CloseButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(flowLayoutPanelFrameButtons, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.largeMapList, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 486);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(720, 33);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // LargeRadar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(720, 519);
            this.Controls.Add(this.panelDisplay);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 440);
            this.Name = "LargeRadar";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Radar/Satellite Imaging (Large View)";
            this.Load += new System.EventHandler(this.LargeRadar_Load);
            flowLayoutPanelFrameButtons.ResumeLayout(false);
            flowLayoutPanelFrameButtons.PerformLayout();
            panelBackButtons.ResumeLayout(false);
            panelForwardButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.largeRadarImage)).EndInit();
            this.panelDisplay.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
