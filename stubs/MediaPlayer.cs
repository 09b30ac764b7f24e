// Stand-in for Windows Media Player's ActiveX control (AxWMPLib.AxWindowsMediaPlayer and the WMPLib
// types it hands out), which cannot run under Mono. It plays nothing: it keeps the file, the play
// state and a position that runs with the clock, reads a WAV file's length from its header, and
// paints what it holds. Only the members that PlayerView uses are here.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WMPLib;

namespace WMPLib
{
    public enum WMPPlayState
    {
        /// <summary>
        /// Only the first six play states exist here. The real WMPLib enum goes on with others,
        /// such as wmppsBuffering, wmppsMediaEnded and wmppsReady, which this stub never reports.
        /// </summary>
        wmppsUndefined = 0, wmppsStopped = 1, wmppsPaused = 2, wmppsPlaying = 3, wmppsScanForward = 4, wmppsScanReverse = 5
    }

    public interface IWMPMedia
    {
        double duration { get; }
        string durationString { get; }
    }

    /// <summary>A WAV file's length in seconds, from its header; 0 for what cannot be read.</summary>
    internal class WavMedia : IWMPMedia
    {
        public double duration { get; private set; }
        public string durationString { get { return WMPControls.Format(duration); } }

        public WavMedia(string file)
        {
            try
            {
                using (var reader = new BinaryReader(File.OpenRead(file)))
                {
                    if (new string(reader.ReadChars(4)) != "RIFF") return;
                    reader.ReadInt32();
                    if (new string(reader.ReadChars(4)) != "WAVE") return;
                    int byteRate = 0;
                    while (true)
                    {
                        string id = new string(reader.ReadChars(4));
                        int size = reader.ReadInt32();
                        if (id == "data")
                        {
                            duration = byteRate > 0 ? (double)(uint)size / byteRate : 0;
                            return;
                        }
                        byte[] chunk = reader.ReadBytes(size + (size & 1));
                        if (id == "fmt " && chunk.Length >= 12)
                            byteRate = BitConverter.ToInt32(chunk, 8);
                    }
                }
            }
            catch (Exception)
            {
                duration = 0;
            }
        }
    }

    /// <summary>The player's Ctlcontrols: play state and a position that runs with the clock.</summary>
    public class WMPControls
    {
        internal Action<WMPPlayState> StateChanged;
        internal double Duration;
        internal bool Loaded;
        internal WMPPlayState State = WMPPlayState.wmppsUndefined;
        private double start;
        private DateTime since = DateTime.Now;
        private double rate;

        internal static string Format(double seconds)
        {
            var t = TimeSpan.FromSeconds(Math.Floor(seconds));
            return t.Hours > 0 ? t.ToString(@"h\:mm\:ss") : t.ToString(@"mm\:ss");
        }

        public double currentPosition
        {
            get { return Math.Max(0, Math.Min(Duration, start + (DateTime.Now - since).TotalSeconds * rate)); }
            set { start = Math.Max(0, Math.Min(Duration, value)); since = DateTime.Now; }
        }

        public string currentPositionString { get { return Format(currentPosition); } }

        public void play() { Run(1, WMPPlayState.wmppsPlaying, currentPosition); }
        public void fastForward() { Run(5, WMPPlayState.wmppsScanForward, currentPosition); }
        public void fastReverse() { Run(-5, WMPPlayState.wmppsScanReverse, currentPosition); }

        public void pause()
        {
            if (rate != 0)
                Run(0, WMPPlayState.wmppsPaused, currentPosition);
        }

        public void stop()
        {
            Run(0, WMPPlayState.wmppsStopped, 0);
        }

        /// <summary>Playback stops when it reaches the end.</summary>
        internal void Tick()
        {
            if (rate > 0 && currentPosition >= Duration)
                stop();
        }

        private void Run(double newRate, WMPPlayState newState, double position)
        {
            if (!Loaded) return;
            currentPosition = position;
            rate = newRate;
            State = newState;
            StateChanged(newState);
        }
    }

    public class WMPPlaylist
    {
        private readonly AxWMPLib.AxWindowsMediaPlayer player;

        internal WMPPlaylist(AxWMPLib.AxWindowsMediaPlayer player) { this.player = player; }

        public int count { get { return player.URL != "" ? 1 : 0; } }

        public void clear() { player.close(); }
    }

    public class WMPSettings
    {
        /// <summary>
        /// A plain field that keeps any number and affects nothing, where the real player's volume
        /// is a level from 0 to 100.
        /// </summary>
        public int volume;
    }
}

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;

        public _WMPOCXEvents_PlayStateChangeEvent(int newState) { this.newState = newState; }
    }

    /// <summary>
    /// Carries no data in this stub, while the real event class has button, shift, fX and fY
    /// fields.
    /// </summary>
    public class _WMPOCXEvents_MouseMoveEvent
    {
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);
    public delegate void _WMPOCXEvents_MouseMoveEventHandler(object sender, _WMPOCXEvents_MouseMoveEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_MouseMoveEventHandler MouseMoveEvent;

        public readonly WMPControls Ctlcontrols = new WMPControls();
        public readonly WMPSettings settings = new WMPSettings();
        public readonly WMPPlaylist currentPlaylist;
        public AxHost.State OcxState { get; set; }
        /// <summary>
        /// These three are only stored. In the real control, uiMode picks which built-in controls
        /// show, enableContextMenu allows the right-click menu and windowlessVideo sets how video
        /// is drawn; here none changes anything.
        /// </summary>
        public string uiMode { get; set; }
        public bool enableContextMenu { get; set; }
        public bool windowlessVideo { get; set; }
        private string url = "";
        private bool full;
        private readonly Timer clock = new Timer { Interval = 200 };
        private static readonly MethodInfo setZOrder = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
            ?.GetMethod("SetZOrder", BindingFlags.NonPublic | BindingFlags.Static);

        public AxWindowsMediaPlayer()
        {
            currentPlaylist = new WMPPlaylist(this);
            Ctlcontrols.StateChanged = state =>
            {
                Invalidate();
                if (PlayStateChange != null)
                    PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)state));
            };
            clock.Tick += (s, e) => { Ctlcontrols.Tick(); Invalidate(); };
            clock.Start();
        }

        public WMPPlayState playState { get { return Ctlcontrols.State; } }

        /// <summary>
        /// Only records the flag and repaints the text. Unlike the real control, it never takes
        /// over the screen.
        /// </summary>
        public bool fullScreen
        {
            get { return full; }
            set { full = value; Invalidate(); }
        }

        /// <summary>Setting a file loads it and starts it; setting "" closes it.</summary>
        public string URL
        {
            get { return url; }
            set
            {
                if (value == "")
                {
                    close();
                    return;
                }
                url = value;
                Ctlcontrols.Loaded = true;
                Ctlcontrols.Duration = newMedia(value).duration;
                Ctlcontrols.currentPosition = 0;
                Ctlcontrols.play();
            }
        }

        public IWMPMedia newMedia(string file)
        {
            return new WavMedia(file);
        }

        public void close()
        {
            Ctlcontrols.stop();
            Ctlcontrols.Loaded = false;
            Ctlcontrols.Duration = 0;
            url = "";
            Invalidate();
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseMoveEvent != null)
                MouseMoveEvent(this, new _WMPOCXEvents_MouseMoveEvent());
            // Mono's windowing can stack this control above the ones PlayerView lays over it (the
            // trackbar and labels just shown); it is put beneath them, where the real video is.
            if (setZOrder != null)
                setZOrder.Invoke(null, new object[] { Handle, IntPtr.Zero, false, true });
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.Black);
            string text = "File: " + url + "\nState: " + playState + "\nPosition: " + Ctlcontrols.currentPositionString
                + " / " + WMPControls.Format(Ctlcontrols.Duration) + "\nFull screen: " + (full ? "on" : "off");
            e.Graphics.DrawString(text, Font, Brushes.White, 10, 10);
        }
    }
}
