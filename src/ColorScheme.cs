/*
 * Holds the shared colours as static fields that are not readonly, so code can change them for
 * controls painted later.
 */
using System.Drawing;

namespace Student
{
    public static class ColorScheme
    {
        public static Color EdgeColor = Color.Black;
        public static Color BackColorDark = Color.FromArgb(64, 64, 64);
        public static Color BackColorLight = Color.FromArgb(235, 235, 235);
        public static Color MainColorDark = Color.FromArgb(88, 87, 87);
        public static Color TextColor = Color.White;
    }
}
