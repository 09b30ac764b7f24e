/*
 * Tests the messaging panel of MainForm through its named child controls, calling their On methods
 * by name and comparing what the stub server prints for each sent message. The partner list comes
 * from partners.txt, which is expected to hold Teacher, Anna and Ben in that order, with Anna
 * under the key student2. The teacher's side is driven with command lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Student.Tests
{
    public class MessagingTests : FormTest
    {
        private string ID { get { return Form.GetID(); } }
        private BetterCombo Combo { get { return Find<BetterCombo>("betterCombo1"); } }
        private RichTextBox Input { get { return Find<RichTextBox>("textBox2"); } }
        private BetterButton Send { get { return Find<BetterButton>("betterButton1"); } }

        /// <summary>
        /// Reads BetterCombo's private menu field by reflection after opening it, so renaming that
        /// field breaks these tests.
        /// </summary>
        private ToolStripItemCollection OpenCombo()
        {
            Raise(Combo, "OnClick", EventArgs.Empty);
            var menu = (ContextMenuStrip)typeof(BetterCombo).GetField("menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Combo);
            return menu.Items;
        }

        [Fact]
        public void StartShowsBothPanelsInTheSchemeWithSendLabel()
        {
            Assert.Single(Form.Controls.OfType<PlayerView>());
            var messages = Form.Controls.OfType<MessageView>().Single();
            Assert.Equal(ColorScheme.BackColorLight, messages.BackColor);
            Assert.Equal("Send", Send.ButtonText);
        }

        [Fact]
        public void ComboListsThePartnersAnewOnEachOpeningAndShowsThePick()
        {
            OpenCombo();
            // Opening twice must still give three items, so the menu is filled anew on each
            // opening rather than added to.
            var items = OpenCombo();
            Assert.Equal(new[] { "Teacher", "Anna", "Ben" }, items.Cast<ToolStripItem>().Select(i => i.Text));
            items[1].PerformClick();
            Assert.Equal("Anna", Combo.ButtonText);
        }

        [Fact]
        public void EnterAndSendButtonSendToThePickedPartnerAndClearTheBox()
        {
            OpenCombo()[1].PerformClick();
            Input.Text = "hello\n";
            // The newline from Enter is not part of the sent text: the expected line ends with
            // hello alone.
            Assert.Equal(ID + " -> student2: hello" + Environment.NewLine, Output(() => Raise(Input, "OnKeyUp", new KeyEventArgs(Keys.Return))));
            Assert.Equal("", Input.Text);
            Input.Text = "again";
            Assert.Equal(ID + " -> student2: again" + Environment.NewLine, Output(() => Raise(Send, "OnClick", EventArgs.Empty)));
            Assert.Equal("", Input.Text);
        }

        [Fact]
        public void WithoutAPartnerTheFirstIsPickedAndNothingSentOrLost()
        {
            Input.Text = "kept";
            // With no partner shown, Send prints nothing, keeps the typed text and picks the first
            // partner, Teacher.
            Assert.Equal("", Output(() => Raise(Send, "OnClick", EventArgs.Empty)));
            Assert.Equal("Teacher", Combo.ButtonText);
            Assert.Equal("kept", Input.Text);
            // A name that matches no partner also sends nothing.
            Combo.ButtonText = "Nobody";
            Assert.Equal("", Output(() => Raise(Input, "OnKeyUp", new KeyEventArgs(Keys.Return))));
            Assert.Equal("kept", Input.Text);

            Combo.ButtonText = "";
            // Clicking into the input with an empty combo picks the first partner as well.
            Raise(Input, "OnClick", EventArgs.Empty);
            Assert.Equal("Teacher", Combo.ButtonText);

            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "partners.txt");
            var partners = File.ReadAllText(file);
            // With an empty partners file there is no first partner, so the combo stays empty. The
            // finally block puts the list back for the other tests.
            File.WriteAllText(file, "");
            try
            {
                Combo.ButtonText = "";
                Raise(Input, "OnClick", EventArgs.Empty);
                Assert.Equal("", Output(() => Raise(Send, "OnClick", EventArgs.Empty)));
                Assert.Equal("", Combo.ButtonText);
                Assert.Equal("kept", Input.Text);
            }
            finally
            {
                File.WriteAllText(file, partners);
            }
        }

        [Fact]
        public void TeachersMessagesAppearEachOnItsOwnLine()
        {
            Teacher("message hi there");
            Teacher("message bye");
            Pump(100);
            // MainForm adds a newline to each teacher message, which puts the two on separate
            // lines.
            Assert.Equal(new[] { "hi there", "bye" }, Find<RichTextBox>("textBox1").Lines.Take(2));
        }

        [Fact]
        public void MessagingOffDisablesThePanelAndOnBringsItBack()
        {
            Teacher("messaging off");
            Assert.False(Input.Enabled);
            Assert.False(Send.Enabled);
            Assert.False(Combo.Enabled);
            Teacher("messaging on");
            Assert.True(Input.Enabled && Send.Enabled && Combo.Enabled);
        }
    }
}
