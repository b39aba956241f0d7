namespace RenneVio.WeatherAlert.UI {
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Threading;
    using System.Windows;
    using System.Windows.Forms;

    using RenneVio.ExceptionHandling.Client.Exceptions;
    using RenneVio.Utilities.UI.WinForms;

    #endregion

    /// <summary>
    /// Administers animation of an array of images in an existing
    /// <see cref="PictureBox"/>.
    /// </summary>
    public class RadarAnimator : IDisposable {

        private bool m_isAnimationActive;

        private int m_currentImageIndex;

        /// <summary>
        /// The frame images that we are animating.
        /// </summary>
        private Bitmap[] m_radarImages;

        private Thread m_animMapThread;

        private PictureBox display;

        #region RadarAnimator

        /// <summary>
        /// Initializes a new instance of <see cref="RadarAnimator"/>.
        /// </summary>
        /// <param name="displayPictureBox">
        /// A <see cref="PictureBox"/> to display the animation; don't take
        /// the display <see cref="Control"/> out of the hierarchy because
        /// this class keeps a reference.
        /// </param>
        public RadarAnimator(PictureBox displayPictureBox) {
            display = displayPictureBox;
        }

        /// <summary>
        /// Stage new images to be animated; dispose old images.
        /// </summary>
        /// <param name="newImages">
        /// New frame images to be animated; may be null if the end state is
        /// stopped.
        /// </param>
        public void UpdateImages(Bitmap[] newImages) {
            // Remember the running state so animation resumes on the new frames after the swap.
            bool wasAnimating = this.AnimateMaps;
            if (this.AnimateMaps)
                this.StopAnimation();

            if (newImages != null) {
                Bitmap[] oldImages = m_radarImages;

                // Swap under the same lock DisplayImage holds so it never reads a half-replaced
                // array.
                lock (this)
                    m_radarImages = newImages;

                // Dispose the old images if this is not the current image.
                // The current image is disposed of when we are stopped.
                if (oldImages != null && oldImages != newImages)
                    DisposeImages(oldImages);
            }

            // A stopped animator shows the last frame of the new set.
            if (wasAnimating)
                StartAnimation();
            else if (m_radarImages != null)
                DisplayImage(m_radarImages.Length - 1);
        }

        /// <summary>
        /// True if the displayed images are animating.
        /// </summary>
        public bool AnimateMaps {
            get {
                return m_isAnimationActive;
            }
            set {
                m_isAnimationActive = value;
            }
        }

        /// <summary>
        /// Starts the animation by starting the animation thread.
        /// </summary>
        public void StartAnimation() {
            // We have already started.
            if (this.AnimateMaps)
                return;

            AnimateMaps = true;

            // A thread still alive here would share the image array and index, so a second one is
            // never started.
            if (m_animMapThread == null || m_animMapThread.IsAlive == false) {
                m_animMapThread = new Thread(new ThreadStart(this.animateRadarLoop));
                m_animMapThread.Name = "Animation Thread";
                // Background so a running animation never keeps the process alive at exit.
                m_animMapThread.IsBackground = true;
                m_animMapThread.Start();
            }
            else {
                // Reached when StopAnimation timed out earlier and the old thread still runs.
                throw new System.Threading.ThreadStateException(
                    "Could not start new map thread. ThreadState: " + m_animMapThread.ThreadState.ToString() + " AnimateMaps: " + this.AnimateMaps.ToString());
            }
        }

        /// <summary>
        /// Stops the animation, but leaves the current image displayed.
        /// </summary>
        public void StopAnimation() {
            // We are already stopped.
            if (this.AnimateMaps == false)
                return;

            // Clearing the flag is the signal the loop polls between sleeps. Called on the
            // animation thread itself, that is all: the loop ends on its own.
            AnimateMaps = false;
            if (m_animMapThread != null && m_animMapThread.IsAlive && m_animMapThread != Thread.CurrentThread) {
                // The thread should end on its own, but we used to punt to
                // the next thread in line (presumably the processing thread
                // and hopefully by that time the animation thread would have
                // finished. Now we just hang around and wait for that to happen.
                if (m_animMapThread.Join(TimeSpan.FromSeconds(10)) == false) {
                    // This is placed here in hope that if the thread doesn't
                    // stop, instead of just crashing the application the user
                    // can restart it and get rid of the orphaned process.
                    m_animMapThread.Abort();

                    // Abort is not guaranteed to end the thread, so wait once more before giving
                    // up.
                    if (m_animMapThread.Join(TimeSpan.FromSeconds(10)) == false)
                        throw new System.Threading.ThreadStateException(
                            "Couldn't stop animation thread; timeout waiting for thread to end. ThreadState: " + m_animMapThread.ThreadState.ToString() + " AnimateMaps: " + this.AnimateMaps.ToString());
                }
            }
        }

        /// <summary>
        /// Loop across and display the frame images.
        /// </summary>
        /// <remarks>
        /// Each animation loop is made up of the repeated sequence:
        /// <list>
        /// <item>Display an image.</item>
        /// <item>Sleep for a short time (.33 secs).</item>
        /// <item>Increment the image counter.</item>
        /// </list>
        /// This sequence is repeat until all images are completed. At that
        /// point the animation is stopped for about two seconds when the
        /// final image is displayed, and then the animation restarts to
        /// loop again with the first picture displayed.
        /// </remarks>
        private void animateRadarLoop() {
            // With no frames the thread ends at once and AnimateMaps stays true.
            if (m_radarImages == null)
                return;

            // If there was only one picture, just show it and exit this
            // thread.
            if (m_radarImages.Length <= 1) {
                // A single frame cannot animate, so the thread shows it and exits.
                DisplayImage(0);
                return;
            }

            // The animation thread should return only when AnimateMaps is
            // false; however, the while loop will exit when the thread is
            // aborted, causing a ThreadAbortException. This is caught in the
            // try block below. Either way, when this thread closes,
            // AnimateMaps is set to false.
            while (AnimateMaps) {
                // AnimateMaps is rechecked after each frame so a stop takes effect within one
                // sleep.
                try {
                    DisplayImage(m_currentImageIndex);

                    // If the animation is still valid, give the user
                    // time to see this image, otherwise quit.
                    if (AnimateMaps)
                        Thread.Sleep(333);
                    else
                        return;

                    // At the end of the loop, hold up the animation for a
                    // couple seconds then start over with the first picture.
                    // Otherwise, increment the current image displayed.
                    if (m_currentImageIndex == m_radarImages.Length - 1) {
                        // Wait a couple seconds before starting the new
                        // animation loop.
                        if (AnimateMaps)
                            Thread.Sleep(1000);
                        else
                            return;

                        // After the last frame, hold it 1 s, show frame 0, hold 1 s; with 333 ms
                        // per frame, 5 frames take about 3.3 s a cycle.
                        m_currentImageIndex = 0;
                        DisplayImage(m_currentImageIndex);

                        // Wait again, before repeating the animation loop.
                        if (AnimateMaps)
                            Thread.Sleep(1000);
                        else
                            return;
                    }
                    // A stop during the sleep leaves the index on the frame shown.
                    else if (AnimateMaps)
                        ++m_currentImageIndex;
                }
                catch (ThreadAbortException) {
                    // Exit the thread, but first reset the thread before
                    // returning.
                    AnimateMaps = false;
                    // Without ResetAbort the abort would be rethrown at the end of this catch.
                    Thread.ResetAbort();

                    return;
                }
                catch (NullReferenceException) {
                    // The picture box is gone; time to stop.
                    this.StopAnimation();
                }
            }
        }

        /// <summary>
        /// Out-of-range indexes are set to 0 before display.
        /// </summary>
        public void SetImageIndex(int index) {
            // m_radarImages must be non-null here or this throws.
            if (index < 0 || index > m_radarImages.Length)
                index = 0;

            // The stored index and the shown frame change together.
            DisplayImage(m_currentImageIndex = index);
        }

        /// <summary>
        /// The total number of images to be animated.
        /// </summary>
        public int ImageCount {
            get {
                // Throws if no images have been staged yet.
                return m_radarImages.Length;
            }
        }

        /// <summary>
        /// The current image index.
        /// </summary>
        public int CurrentImage {
            get {
                return m_currentImageIndex;
            }
        }

        /// <summary>
        /// Displays the specified image.
        /// </summary>
        /// <param name="index">
        /// Index of the image to be displayed
        /// </param>
        private void DisplayImage(int index) {
            // Sometimes if the user sets the animation up and quickly closes
            // the window the picture box will be gone before this can update
            // it.
            // Just ignore these errors.

            // If we are not in the window's thread, get there and then try
            // again.
            if (display.InvokeRequired) {
                // Without a handle, Invoke cannot be used, so the update waits for HandleCreated.
                if (!display.Created) {
                    // Create an event handler to try again when the handle is
                    // ready for us, and add it to the control's event table.
                    // The handler removes itself once it has run.
                    EventHandler eh = null;
                    // The handler removes itself after one run so later handle recreations don't
                    // repeat stale frames.
                    eh = delegate(object sender, EventArgs e) {
                        display.ExceptionPreservingBeginInvoke(delegate() {
                            DisplayImage(index);
                        });
                        // eh is assigned before use so the delegate can refer to itself.
                        display.HandleCreated -= eh;
                    };
                    display.HandleCreated += eh;

                    // If the control was created between the time the
                    // above test was performed and the event handler was
                    // added, ensure that an event will be raised.
                    if (!display.Created)
                        return;
                }

                // Reached only if the handle appeared after subscribing; the handler may then also
                // run, showing the same frame twice.
                if (!display.Created)
                    throw new ExceptionHandling.Client.Exceptions.NonfatalException(
                        "Safe invoke logic failed.",
                        null,
                        Debugger.IsAttached);
                // BeginInvoke queues the call on the UI thread without blocking the animation
                // thread.
                display.ExceptionPreservingBeginInvoke(delegate() {
                    DisplayImage(index);
                });

                return;
            }

            // We are in the control's window thread, we can set the image now.
            lock (this) {
                // An empty set leaves the current image unchanged.
                if (m_radarImages.Length == 0)
                    return;

                // Make sure the index is in range.
                if (index < 0 || index >= ImageCount)
                    index = 0;

                try {
                    // Assigning the index here keeps CurrentImage in step with what is shown.
                    display.Image = m_radarImages[m_currentImageIndex = index];
                }
                catch (ArgumentException) {
                    // The new image could not be loaded. Just fail silently
                    // I guess.
                }
            }
        }

        /// <summary>
        /// Dispose of the animator instance.
        /// </summary>
        public void Dispose() {
            // Stop first so the thread no longer touches images that are about to be disposed.
            if (AnimateMaps)
                StopAnimation();

            // The frame shown in the picture box is skipped, so it stays valid after disposal.
            DisposeImages(this.m_radarImages);
        }

        /// <summary>
        /// Dispose of the frame images after switching to the current frame.
        /// </summary>
        /// <param name="images">Images to be disposed</param>
        private void DisposeImages(IEnumerable<Image> images) {
            if (images != null) {
                // Show the current frame from the staged set first, so the image left in the
                // picture box is not one being disposed.
                DisplayImage(this.m_currentImageIndex);
                foreach (Image img in images) {
                    // Disposing the displayed image would break the picture box's next paint.
                    if (img != null && img != display.Image)
                        img.Dispose();
                }
            }
        }

        #endregion
    }
}
