using System;
using System.Windows.Forms;

namespace Student
{
    /// <summary>
    /// A BetterButton that drops down a menu when clicked, unless locked. OnBeforeMenuOpenClicked
    /// runs first, so the menu can be filled anew; picking an item shows its text on the button.
    /// </summary>
    public class BetterCombo : BetterButton
    {
        public Action OnBeforeMenuOpenClicked;
        public Action<string, string> OnComboClicked;
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public BetterCombo()
        {
            OnClicked = OpenMenu;
        }

        public bool Lock
        {
            get { return Locked; }
            set { Locked = value; }
        }

        public void clearMenu()
        {
            menu.Items.Clear();
        }

        public void addMenuItem(BetterMenuItem item)
        {
            item.Click += Item_Click;
            menu.Items.Add(item);
        }

        private void OpenMenu()
        {
            if (OnBeforeMenuOpenClicked != null)
                OnBeforeMenuOpenClicked();
            menu.Show(this, 0, Height);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            var item = (BetterMenuItem)sender;
            ButtonText = item.Text;
            if (OnComboClicked != null)
                OnComboClicked(item.Key, item.Text);
        }
    }

    public class BetterMenuItem : ToolStripMenuItem
    {
        public readonly string Key;

        public BetterMenuItem(string text, string key) : base(text)
        {
            Key = key;
        }
    }
}
