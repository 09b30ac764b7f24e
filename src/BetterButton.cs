/*
 * Draws an owner-painted button and passes clicks on to the OnClicked delegate. Each paint clears
 * to ButtonBackColor, fills and outlines an inset box with ButtonColor and EdgeColor, and centres
 * ButtonText in it. Setting ButtonText or changing Enabled repaints at once, while the colour and
 * font properties show on the next paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Student
{
    /// <summary>
    /// A button that draws itself in the given colours and calls OnClicked when clicked, unless it
    /// is locked or disabled.
    /// </summary>
    public class BetterButton : Control
    {
        public enum BetterButtonState { None }

        public Action OnClicked;
        private string buttonText = "";

        public BetterButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public string ButtonText
        {
            get { return buttonText; }
            set { buttonText = value; Invalidate(); }
        }

        public Font ButtonFont { get; set; }
        public Color ButtonColor { get; set; }
        public Color ButtonBackColor { get; set; }
        public Color EdgeColor { get; set; }
        public Color TextColor { get; set; }
        public BetterButtonState State { get; set; }
        public bool Locked { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // base.OnClick still raises the Click event. Only OnClicked is held back, while Locked
            // or disabled or when no delegate is set.
            if (!Locked && Enabled && OnClicked != null)
                OnClicked();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Insets 3 pixels at the left and top and 4 at the right and bottom. A 100 by 40
            // button gives a 93 by 33 box at (3,3), which leaves room for the 2-pixel border.
            var inner = new Rectangle(3, 3, Width - 7, Height - 7);
            e.Graphics.Clear(ButtonBackColor);
            using (var fill = new SolidBrush(ButtonColor))
                e.Graphics.FillRectangle(fill, inner);
            using (var edge = new Pen(EdgeColor, 2))
                e.Graphics.DrawRectangle(edge, inner);
            TextRenderer.DrawText(e.Graphics, ButtonText, ButtonFont ?? Font, inner, Enabled ? TextColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
