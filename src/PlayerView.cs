/*
 * Wraps an embedded media player with its own play, stop and new buttons, a seek trackbar, a
 * position label and a fullscreen label. OpenMedia loads a file and leaves it stopped. timer2,
 * started in the constructor at the default 100 ms interval, polls the player to refresh the label
 * and trackbar, while user moves of the trackbar seek. Mouse movement over the player shows the
 * overlay, and timer1 hides it 2 seconds after the last move. The control registers itself as an
 * application message filter so Esc can leave fullscreen, and Lock keeps the player in fullscreen
 * until UnLock.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using CommunicationPlatform;

namespace Student
{
    public partial class PlayerView : System.Windows.Forms.UserControl, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// Media object of the loaded file, read for its duration; null means nothing is loaded and
        /// timer2 shows zeros.
        /// </summary>
        private IWMPMedia mediainfo;
        /// <summary>
        /// Set by the Play, Pause, Stop and button methods and returned by IsPlaying; player state
        /// events do not update it.
        /// </summary>
        private bool isplaying = false;
        private Pen pen;
        private Brush br;
        private Graphics gr;
        private bool set_by_the_timer = false;
        private bool allownew = true;
        /// <summary>
        /// While true, timer2 forces fullscreen on every tick and PreFilterMessage ignores Esc.
        /// </summary>
        public bool locked = false;
        private bool allowrec = false;


        /// <summary>
        /// Windows key-down message id compared in PreFilterMessage.
        /// </summary>
        private const uint WM_KEYDOWN = 0x100;


        public PlayerView()
        {
            this.InitializeComponent();
            // Hides the player's built-in controls and menu; this control supplies its own.
            axWindowsMediaPlayer1.uiMode = "none";
            axWindowsMediaPlayer1.enableContextMenu = false;
            axWindowsMediaPlayer1.windowlessVideo = true;

            // Aligns the trackbar with the player's bottom edge: with the designer sizes, 27 + 300
            // - 45 = 282. The fullscreen label takes the width left to the right, 692 - 667 = 25,
            // starting at x = 25 + 667 = 692.
            trackBar1.Location = new Point(trackBar1.Location.X, axWindowsMediaPlayer1.Location.Y + axWindowsMediaPlayer1.Height - trackBar1.Height);
            lblFullscreen.Size = new Size(axWindowsMediaPlayer1.Width - trackBar1.Width, trackBar1.Height);
            lblFullscreen.Location = new Point(trackBar1.Location.X + trackBar1.Width, trackBar1.Location.Y);

            // Five pixels above the player's bottom: 27 + 300 - 13 - 5 = 309.
            lblDuration.Location = new Point(lblDuration.Location.X, axWindowsMediaPlayer1.Location.Y + axWindowsMediaPlayer1.Height - lblDuration.Height-5);

            // Places the fast-forward and rewind buttons at the player's bottom edge, y = 327 with
            // the designer sizes.
            relocateButtons();

            betterButton5.OnClicked = REWClicked;
            betterButton4.OnClicked = FFWClicked;

            // Runs for the whole life of the control, whether or not media is loaded.
            timer2.Start();

            // Fast-forward and rewind stay locked until OpenMedia loads a file.
            betterButton4.Locked = true;
            betterButton5.Locked = true;

            // As a filter it sees key messages before any control does, so Esc works wherever the
            // focus is.
            Application.AddMessageFilter(this);

            axWindowsMediaPlayer1.settings.volume = 100;

            colorChanged();
        }

        private void colorChanged()
        {
            pen = new Pen(ColorScheme.EdgeColor, 2);
            br = new SolidBrush(ColorScheme.BackColorDark);
            this.BackColor = ColorScheme.BackColorLight;
            
            gr = CreateGraphics();

            lblName.BackColor = ColorScheme.MainColorDark;
            trackBar1.BackColor = ColorScheme.MainColorDark;

            lblDuration.BackColor = ColorScheme.MainColorDark;
            lblDuration.ForeColor = ColorScheme.TextColor;

            lblFullscreen.BackColor = ColorScheme.MainColorDark;
            lblFullscreen.ForeColor = ColorScheme.TextColor;

            betterButton4.ButtonBackColor = ColorScheme.BackColorDark;
            betterButton4.ButtonColor = ColorScheme.BackColorLight;
            betterButton4.EdgeColor = ColorScheme.EdgeColor;

            betterButton5.ButtonBackColor = ColorScheme.BackColorDark;
            betterButton5.ButtonColor = ColorScheme.BackColorLight;
            betterButton5.EdgeColor = ColorScheme.EdgeColor;

            Refresh();
        }

        private void relocateButtons()
        {
            betterButton4.Location = new Point(betterButton4.Location.X, axWindowsMediaPlayer1.Bottom);
            betterButton5.Location = new Point(betterButton5.Location.X, axWindowsMediaPlayer1.Bottom);
        }

        private void PlayClicked()
        {
            // Acts as a toggle: it plays when not already playing and the playlist has items, and
            // otherwise pauses, including when nothing is loaded.
            if (axWindowsMediaPlayer1.playState != WMPPlayState.wmppsPlaying && axWindowsMediaPlayer1.currentPlaylist.count > 0)
            {
                LogWriter.Instance.WriteToLog("PlayerView Play-play");
                axWindowsMediaPlayer1.Ctlcontrols.play();
            }
            else
            {
                LogWriter.Instance.WriteToLog("PlayerView Play-pause??");
                axWindowsMediaPlayer1.Ctlcontrols.pause();
            }
            isplaying = true;
        }


        private void StopClicked()
        {
            LogWriter.Instance.WriteToLog("PlayerView Stop-play");
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            isplaying = false;
        }

        private void NewClicked()
        {
            LogWriter.Instance.WriteToLog("PlayerView New");
            // Stops before unloading; the rest matches ClearMedia.
            StopClicked();
            axWindowsMediaPlayer1.URL = "";
            axWindowsMediaPlayer1.close();
            axWindowsMediaPlayer1.currentPlaylist.clear();
            mediainfo = null;
            lblName.Text = "";
            lblDuration.Text = "00:00:00 / 00:00:00";
        }

        private void FFWClicked()
        {
            LogWriter.Instance.WriteToLog("PlayerView Fastforward");
            axWindowsMediaPlayer1.Ctlcontrols.fastForward();
        }

        private void REWClicked()
        {
            LogWriter.Instance.WriteToLog("PlayerView Rewind");
            axWindowsMediaPlayer1.Ctlcontrols.fastReverse();
        }

        private void RecClicked()
        {
            LogWriter.Instance.WriteToLog("PlayerView Record");
        }

        private void PlayerView_Paint(object sender, PaintEventArgs e)
        {

        }

        internal void OpenMedia(string filename, string name)
        {
            LogWriter.Instance.WriteToLog("Player view: Open Media " + filename);
            // newMedia supplies the duration and the duration string that timer2 reads.
            mediainfo = axWindowsMediaPlayer1.newMedia(filename);
            axWindowsMediaPlayer1.URL = filename;
            // Setting URL starts playback by default, so stopping right away leaves the file
            // loaded but not running.
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            // Invoke runs the assignment on the UI thread and waits for it.
            lblName.Invoke(new MethodInvoker(() => { lblName.Text = name; }));
            betterButton4.Locked = false;
            betterButton5.Locked = false;
        }

        private void axWindowsMediaPlayer1_MouseMoveEvent(object sender, _WMPOCXEvents_MouseMoveEvent e)
        {
            // Stopping before Start restarts the countdown, so the overlay hides 2 seconds after
            // the last move, not the first.
            if (timer1.Enabled)
            {
                timer1.Stop();
            }
            trackBar1.Visible = true;
            lblDuration.Visible = true;
            lblFullscreen.Visible = true;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            trackBar1.Visible = false;
            lblDuration.Visible = false;
            lblFullscreen.Visible = false;
            timer1.Stop();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            if (mediainfo != null)
            {
                lblDuration.Text = axWindowsMediaPlayer1.Ctlcontrols.currentPositionString + " / " + mediainfo.durationString;
                set_by_the_timer = true;
                // Seconds are truncated: a 125.7 s file gives Maximum 125, and position 42.9 s
                // gives Value 42. The flag around these writes keeps trackBar1_ValueChanged from
                // seeking back to the truncated second.
                trackBar1.Maximum = (int)mediainfo.duration;
                trackBar1.Value = (int)axWindowsMediaPlayer1.Ctlcontrols.currentPosition;
                set_by_the_timer = false;
            }
            else
            {
                // With nothing loaded, the label and trackbar reset to zero on every tick.
                lblDuration.Text = "00:00:00 / 00:00:00";
                trackBar1.Value = 0;

            }
            if (locked == true)
            {
                // Re-entered on every tick, so leaving fullscreen while locked lasts at most one
                // interval.
                axWindowsMediaPlayer1.fullScreen = true;
            }
            
        }

        private void trackBar1_MouseMove(object sender, MouseEventArgs e)
        {
            if (timer1.Enabled)
            {
                timer1.Stop();
            }
            // Unlike a move over the player, this leaves the fullscreen label as it is.
            trackBar1.Visible = true;
            lblDuration.Visible = true;
            timer1.Start();
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            // Only the user's changes move the playback position: the flag is up only while
            // timer2 itself sets the trackbar.
            if (!set_by_the_timer)
            {
                // Value is whole seconds, so a drag to 42 moves playback to 42.0 s.
                axWindowsMediaPlayer1.Ctlcontrols.currentPosition = trackBar1.Value;
            }
        }

        public void Play()
        {
            axWindowsMediaPlayer1.Ctlcontrols.play();
            isplaying = true;
        }

        public void Pause()
        {
            axWindowsMediaPlayer1.Ctlcontrols.pause();
            isplaying = true;
        }

        public void Stop()
        {
            axWindowsMediaPlayer1.Ctlcontrols.stop();
            isplaying = false;
        }

        public bool IsPlaying()
        {
            return isplaying;
        }

        public void LockControls(bool toLock)
        {
            //FFW REW
            betterButton4.Locked = toLock;
            betterButton5.Locked = toLock;
            if (toLock == false)
            {
                // Unlocking writes the stored flags back through the properties.
                AllowNew = allownew;
                AllowRec = allowrec;
            }
        }

        private void lblFullscreen_Click(object sender, EventArgs e)
        {
            // A failure to enter fullscreen is logged and swallowed.
            try
            {
                axWindowsMediaPlayer1.fullScreen = true;
            }
            catch (Exception ex)
            {
                LogWriter.Instance.WriteToLog("lblFullscreenClick: Catched Exception: " + ex.Message);
            }
        }

        public void Lock()
        {
            // timer2 keeps reapplying fullscreen while locked; UnLock clears the flag before
            // leaving it.
            locked = true;
            axWindowsMediaPlayer1.fullScreen = true;
        }

        public void UnLock()
        {
            locked = false;
            axWindowsMediaPlayer1.fullScreen = false;
        }

        public bool AllowRec
        {
            get { return allowrec; }
            set { allowrec = value; }
        }

        public bool AllowNew
        {
            get { return allownew; }
            set { }
        }

        

        public bool PreFilterMessage(ref Message m)
        {
            /*adds esc -event support for fullscreen mode*/

            if (m.Msg == WM_KEYDOWN)
            {
                // The low 16 bits of WParam hold the virtual key code; Esc leaves fullscreen
                // unless locked.
                if (((int)m.WParam & 0xFFFF) == (int)Keys.Escape && !locked)//escape should work in videos
                {
                    axWindowsMediaPlayer1.fullScreen = false;
                }
                // Returning false lets every message, Esc included, go on to its normal target.
                return false;
            }
            return false;
        }

        private void timer3_Tick(object sender, EventArgs e)
        {

        }

        internal void ClearMedia()
        {
            LogWriter.Instance.WriteToLog("ClearMedia");
            axWindowsMediaPlayer1.URL = "";
            axWindowsMediaPlayer1.close();
            axWindowsMediaPlayer1.currentPlaylist.clear();
            mediainfo = null;
            lblName.Text = "";
            lblDuration.Text = "00:00:00 / 00:00:00";
        }

        private void axWindowsMediaPlayer1_PlayStateChange(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            switch (e.newState)
            {
                // Stopped and paused show the play icon and playing shows pause; other states,
                // such as buffering, keep the current icon.
                case (int)WMPPlayState.wmppsStopped: { playbutton.Image = Properties.Resources.play_icon; break; }
                case (int)WMPPlayState.wmppsPaused: { playbutton.Image = Properties.Resources.play_icon; break; }
                case (int)WMPPlayState.wmppsPlaying: { playbutton.Image = Properties.Resources.pause_icon;  break; }
                default: break;
            }
        }

        /// <summary>
        /// The designer's click handlers only forward to the Clicked methods.
        /// </summary>
        private void playbutton_Click_1(object sender, EventArgs e)
        {
            PlayClicked();
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            StopClicked();
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            NewClicked();
        }

    }
}
