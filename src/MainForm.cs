using System;
using System.Drawing;
using System.Windows.Forms;
using CommunicationPlatform;

namespace Student
{
    /// <summary>
    /// The main window: the player and the messages side by side. The teacher's server calls it
    /// from its own thread, so each call is handed to the UI thread.
    /// </summary>
    public class MainForm : Form, IStudentCallback
    {
        private readonly PlayerView playerView = new PlayerView();
        private readonly MessageView messageView = new MessageView();

        public MainForm()
        {
            Text = "Student";
            BackColor = ColorScheme.BackColorDark;
            messageView.Left = playerView.Width;
            ClientSize = new Size(playerView.Width + messageView.Width, Math.Max(playerView.Height, messageView.Height));
            Controls.Add(playerView);
            Controls.Add(messageView);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Client.Server.Connect(GetID(), this);
        }

        /// <summary>
        /// This student's ID is the computer's name.
        /// </summary>
        public string GetID()
        {
            return Environment.MachineName;
        }

        private void OnUI(MethodInvoker call)
        {
            Invoke(call);
        }

        public void InComingMessage(string msg) { OnUI(() => messageView.InComingMessage(msg + "\n")); }
        public void SetActive(bool yes) { OnUI(() => messageView.SetActive(yes)); }
        public void OpenMedia(string filename, string name) { OnUI(() => playerView.OpenMedia(filename, name)); }
        public void ClearMedia() { OnUI(playerView.ClearMedia); }
        public void Play() { OnUI(playerView.Play); }
        public void Pause() { OnUI(playerView.Pause); }
        public void Stop() { OnUI(playerView.Stop); }
        public bool IsPlaying() { return (bool)Invoke(new Func<bool>(playerView.IsPlaying)); }
        public void Lock() { OnUI(playerView.Lock); }
        public void UnLock() { OnUI(playerView.UnLock); }
        public void LockControls(bool toLock) { OnUI(() => playerView.LockControls(toLock)); }
    }
}
