/*
 * Tests the player panel against the media player stub. Each test opens a generated WAV file with
 * a teacher command, then clicks named controls or sends further commands and checks the play
 * state, labels, trackbar and full-screen flag. Waits of 250 ms outlast the stub's 200 ms clock,
 * so at least one tick has refreshed the display.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using Xunit;

namespace Student.Tests
{
    public class PlayerTests : FormTest
    {
        private AxWindowsMediaPlayer Player { get { return Find<AxWindowsMediaPlayer>("axWindowsMediaPlayer1"); } }
        private TrackBar Track { get { return Find<TrackBar>("trackBar1"); } }
        private BetterButton Forward { get { return Find<BetterButton>("betterButton4"); } }
        private BetterButton Rewind { get { return Find<BetterButton>("betterButton5"); } }

        /// <summary>
        /// A key-down message (0x100) for the Escape key (virtual key code 27), fed straight to
        /// PlayerView's message filter.
        /// </summary>
        private static readonly Message Escape = Message.Create(IntPtr.Zero, 0x100, (IntPtr)27, IntPtr.Zero);

        /// <summary>Opens a made WAV file of the given length (8000 bytes a second) as the teacher would.</summary>
        private void Open(int seconds, string name)
        {
            string file = Path.Combine(Path.GetTempPath(), "student-test.wav");
            using (var w = new BinaryWriter(File.Create(file)))
            {
                // Writes a 44-byte PCM header: mono, 8000 samples a second and one byte each, so
                // the byte rate is 8000. The stub reads that rate at offset 8 of the fmt chunk and
                // divides the data size by it. For example, Open(3, ...) writes 24000 data bytes,
                // which are read back as 3.0 seconds.
                w.Write("RIFF".ToCharArray()); w.Write(36 + seconds * 8000); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write("data".ToCharArray()); w.Write(seconds * 8000); w.Write(new byte[seconds * 8000]);
            }
            // The stub server splits a command into at most three words, so the name may hold
            // spaces but the file path must not.
            Teacher("open " + file + " " + name);
        }

        private void Click(string name)
        {
            Raise(Find<Control>(name), "OnClick", EventArgs.Empty);
        }

        private bool PressEscape()
        {
            var message = Escape;
            return Form.Controls.OfType<PlayerView>().Single().PreFilterMessage(ref message);
        }

        [Fact]
        public void OpenLoadsStoppedShowsNameUnlocksSeekingAndTicksTheDuration()
        {
            Assert.True(Forward.Locked && Rewind.Locked);
            Open(3, "Song one");
            Assert.Equal("Song one", Find<Label>("lblName").Text);
            Assert.Equal(WMPPlayState.wmppsStopped, Player.playState);
            Assert.False(Forward.Locked || Rewind.Locked);
            Pump(250);
            // While media is loaded the label is expected in minutes and seconds. After clearing,
            // further down, it reads hours, minutes and seconds.
            Assert.Equal("00:00 / 00:03", Find<Label>("lblDuration").Text);
            Assert.Equal(3, Track.Maximum);
        }

        [Fact]
        public void PlayButtonPlaysAndPausesAndStopButtonStops()
        {
            Click("playbutton");
            // With nothing loaded the stub ignores play, so the state stays Undefined.
            Assert.Equal(WMPPlayState.wmppsUndefined, Player.playState);
            Open(3, "a");
            Click("playbutton");
            Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
            Click("playbutton");
            Assert.Equal(WMPPlayState.wmppsPaused, Player.playState);
            Click("stopButton");
            Assert.Equal(WMPPlayState.wmppsStopped, Player.playState);
        }

        [Fact]
        public void NewAndTeachersClearCloseTheMediaAndResetTheLabels()
        {
            // Runs the same checks for the New button and for the teacher's clear, reopening and
            // playing the file each round.
            foreach (Action clear in new Action[] { () => Click("newButton"), () => Teacher("clear") })
            {
                Open(3, "a");
                Teacher("play");
                clear();
                Pump(250);
                Assert.Equal(0, Player.currentPlaylist.count);
                Assert.Equal("", Find<Label>("lblName").Text);
                Assert.Equal("00:00:00 / 00:00:00", Find<Label>("lblDuration").Text);
            }
            // The log is only appended to, so the test checks only that the entry is present.
            Assert.Contains("PlayerView New", File.ReadAllText(LogWriter.Instance.FileName));
        }

        [Fact]
        public void OnlyTheUsersMoveOfTheTrackbarSeeks()
        {
            Open(5, "a");
            Teacher("play");
            Teacher("pause");
            // While paused the stub's rate is 0, so the position stays at 1.7. The trackbar shows
            // whole seconds, 1, and its refresh must not seek back to 1.
            Player.Ctlcontrols.currentPosition = 1.7;
            Pump(250);
            Assert.Equal(1, Track.Value);
            Assert.Equal(1.7, Player.Ctlcontrols.currentPosition, 3);
            // Setting Value here, unlike the tick's refresh, is expected to seek to 3 seconds.
            Track.Value = 3;
            Assert.Equal(3, Player.Ctlcontrols.currentPosition, 3);
        }

        [Fact]
        public void MouseMoveShowsTheOverlayForTwoSeconds()
        {
            Raise(Player, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
            Assert.True(Track.Visible && Find<Label>("lblDuration").Visible && Find<Label>("lblFullscreen").Visible);
            // Waits 300 ms past the two-second overlay time.
            Pump(2300);
            Assert.False(Track.Visible || Find<Label>("lblDuration").Visible || Find<Label>("lblFullscreen").Visible);
        }

        [Fact]
        public void FullScreenLabelAndEscapeAndTheTeachersLock()
        {
            Click("lblFullscreen");
            Assert.True(Player.fullScreen);
            Assert.False(PressEscape());
            Assert.False(Player.fullScreen);

            // While the teacher's lock holds, neither Escape nor a direct reset of fullScreen
            // lasts: within a tick's wait the player is full screen again.
            Teacher("lock");
            Assert.True(Player.fullScreen);
            PressEscape();
            Assert.True(Player.fullScreen);
            Player.fullScreen = false;
            Pump(250);
            Assert.True(Player.fullScreen);
            Teacher("unlock");
            Assert.False(Player.fullScreen);
        }

        [Fact]
        public void TeacherPlaysPausesStopsAndAsksTheStatus()
        {
            Open(3, "a");
            Teacher("play");
            Assert.Equal(WMPPlayState.wmppsPlaying, Player.playState);
            Assert.Equal("True", Teacher("status").Trim());
            Teacher("pause");
            Assert.Equal(WMPPlayState.wmppsPaused, Player.playState);
            Teacher("stop");
            Assert.Equal(WMPPlayState.wmppsStopped, Player.playState);
            Assert.Equal("False", Teacher("status").Trim());
        }

        [Fact]
        public void SeekButtonsMoveThroughTheMediaUnlessTheTeacherLocksThem()
        {
            Open(3, "a");
            Raise(Forward, "OnClick", EventArgs.Empty);
            Assert.Equal(WMPPlayState.wmppsScanForward, Player.playState);
            Raise(Rewind, "OnClick", EventArgs.Empty);
            Assert.Equal(WMPPlayState.wmppsScanReverse, Player.playState);
            // With the controls locked, Forward is ignored and the state stays ScanReverse.
            Teacher("lockcontrols on");
            Raise(Forward, "OnClick", EventArgs.Empty);
            Assert.Equal(WMPPlayState.wmppsScanReverse, Player.playState);
            Teacher("lockcontrols off");
            Raise(Forward, "OnClick", EventArgs.Empty);
            Assert.Equal(WMPPlayState.wmppsScanForward, Player.playState);
        }
    }
}
