using System.Drawing;

namespace LANTEBEX.Properties
{
    /// <summary>
    /// The button images. They are blank placeholders of 25 x 27, each a plain fill of its own
    /// shade: the "1" images the resting look, the "2" images the hovered or pressed look.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap pause1
        {
            get { return Blank(Color.FromArgb(96, 96, 96)); }
        }

        internal static Bitmap pause2
        {
            get { return Blank(Color.FromArgb(160, 160, 160)); }
        }

        internal static Bitmap playvideo1
        {
            get { return Blank(Color.FromArgb(34, 115, 166)); }
        }

        internal static Bitmap playvideo2
        {
            get { return Blank(Color.FromArgb(90, 170, 220)); }
        }

        internal static Bitmap stop1
        {
            get { return Blank(Color.FromArgb(166, 34, 34)); }
        }

        internal static Bitmap stop2
        {
            get { return Blank(Color.FromArgb(220, 90, 90)); }
        }

        private static Bitmap Blank(Color shade)
        {
            Bitmap bmp = new Bitmap(25, 27);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(shade);
            }
            return bmp;
        }
    }
}
