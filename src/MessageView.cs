/*
 * Provides a messaging panel: a read-only history box fed by InComingMessage, an input box for
 * outgoing text, and a combo naming the recipient. The list of partners comes from
 * CommunicationPlatform.Client.Server.ListAllowedMessagingPartners. It is queried afresh with the
 * parent MainForm's ID when the combo opens, when the input box is clicked and on every send. The
 * send button and the Return key both go through insert, and the input is cleared only when insert
 * reports a send.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Windows.Forms;
using CommunicationPlatform;
using WMPLib;

namespace Student
{
    public partial class MessageView : UserControl
    {
        /// <summary>
        /// Created by colorChanged and released in the Dispose override of this class.
        /// </summary>
        private Pen pen;
        private Brush br;
        private Graphics gr;

        public MessageView()
        {

            this.InitializeComponent();

            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox2.BorderStyle = BorderStyle.FixedSingle;
    
            // Button clicks run SendClicked; Return in textBox2 reaches the same insert call
            // through textBox2_KeyUp.
            betterButton1.OnClicked = SendClicked;


            betterButton1.ButtonText = Strings.Send;

            betterCombo1.OnComboClicked = OnComboClicked;
            // The menu is rebuilt just before it opens, so it lists the partners the server allows
            // at that moment.
            betterCombo1.OnBeforeMenuOpenClicked = OnBeforeOpenCombo;
            // Empty text stands for no recipient yet; textBox2_Click and insert replace it with
            // the first partner.
            betterCombo1.ButtonText = "";

            colorChanged();
        }
        
        private void colorChanged()
        {
            pen = new Pen(ColorScheme.EdgeColor, 2);
            br = new SolidBrush(ColorScheme.BackColorDark);
            gr = CreateGraphics();

            this.BackColor = ColorScheme.BackColorLight;

            textBox1.BackColor = ColorScheme.BackColorLight;
            textBox2.BackColor = ColorScheme.BackColorLight;

            textBox1.ForeColor = ColorScheme.EdgeColor;
            textBox2.ForeColor = ColorScheme.EdgeColor;

            betterButton1.ButtonBackColor = ColorScheme.BackColorDark;
            betterButton1.ButtonColor = ColorScheme.BackColorLight;
            betterButton1.EdgeColor = ColorScheme.EdgeColor;

            betterCombo1.ButtonBackColor = ColorScheme.BackColorDark;
            betterCombo1.ButtonColor = ColorScheme.BackColorLight;
            betterCombo1.EdgeColor = ColorScheme.EdgeColor;

            Refresh();
        }

        public void SetActive(bool yes)
        {
            LogWriter.Instance.WriteToLog("MessageView:SetActive " + yes.ToString());
            if (yes)
            {
                textBox1.Enabled = true;
                textBox2.Enabled = true;
                betterButton1.Enabled = true;
                betterCombo1.Enabled = true;
            }
            else
            {
                textBox1.Enabled = false;
                textBox2.Enabled = false;
                betterButton1.Enabled = false;
                betterCombo1.Enabled = false;
            }
        }

        private void SendClicked()
        {
                if (this.insert())
                    textBox2.Text = "";
        }
        private void OnBeforeOpenCombo()
        {
            betterCombo1.clearMenu();
            // A null Parent gives a NullReferenceException at GetID, and a parent of another type
            // gives an InvalidCastException.
            foreach (var x in CommunicationPlatform.Client.Server.ListAllowedMessagingPartners(((MainForm)Parent).GetID()))
                betterCombo1.addMenuItem(new BetterMenuItem(x.Name, x.Key));
        }

        private void OnComboClicked(string Key, string Text)
        {

        }

        private void MessageView_Paint(object sender, PaintEventArgs e)
        {
            
        }
        /// <summary>
        /// Sends only when the combo text equals a partner's Name. Matching is by display name, and
        /// with equal names the last one in the list wins. With no match the first partner is
        /// selected, if there is one, and nothing is sent on this call. Returns whether it sent.
        /// </summary>
        private bool insert()
        {
            var partners = CommunicationPlatform.Client.Server.ListAllowedMessagingPartners(((MainForm)Parent).GetID());
            bool hasMessagingPartner = false;
            CommunicationPlatform.MessagingPartner Partner = null;
            foreach (var x in partners)
            {
                // String == is an ordinal, case-sensitive comparison, so the combo text must match
                // the Name exactly.
                if (betterCombo1.ButtonText == x.Name)
                {
                    hasMessagingPartner = true;
                    Partner = x;
                }
            }
            if (!hasMessagingPartner)
            {
                // Example: with an empty combo and partners A and B, the text becomes A and false
                // is returned; the input is kept, and the next Return sends it to A.
                if (partners.Count > 0)
                    betterCombo1.ButtonText = partners[0].Name;
                return false;
            }
            var text = textBox2.Text;
            // On the Return path the line break is already in the box when KeyUp fires, so "hi\n"
            // is sent as "hi"; only trailing breaks go, inner ones stay.
            text = text.TrimEnd('\n','\r');
            LogWriter.Instance.WriteToLog("Send message to: " + Partner.Key);
            // The sender is the parent form's ID and the recipient is the partner's Key, not its
            // display name.
            CommunicationPlatform.Client.Server.SendMessageTo(((MainForm)this.Parent).GetID(), Partner.Key, text);
            return true;
        }

        private void textBox2_Click(object sender, EventArgs e)
        {
            
            var partners = CommunicationPlatform.Client.Server.ListAllowedMessagingPartners(((MainForm)Parent).GetID());
            // An empty selection gets the first partner, if there is one, so the next send has a target.
            if (betterCombo1.ButtonText == "" && partners.Count > 0)
                betterCombo1.ButtonText = partners[0].Name;
            textBox2.SelectAll();
            timer1.Stop();

        }

        /// <summary>
        /// BeginInvoke queues both lambdas on the UI thread in order, so callers on any thread are
        /// served and scrolling follows the append; msg is appended as is, with no separator.
        /// </summary>
        internal void InComingMessage(string msg)
        {
            textBox1.BeginInvoke(new MethodInvoker(() => { textBox1.Text += msg; textBox1.SelectionStart = textBox1.TextLength; }));
            textBox1.BeginInvoke(new MethodInvoker(() => { textBox1.ScrollToCaret(); }));
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        private void textBox2_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void textBox2_TextChanged(object sender, EventArgs e)
        {

        }

        private void textBox2_KeyUp(object sender, KeyEventArgs e)
        {
            // Fires on key release; the text is cleared only when insert actually sent it.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (insert())
                    textBox2.Clear();
            }
        }
    }
}
