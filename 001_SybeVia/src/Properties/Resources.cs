using System.Drawing;

namespace SybeVia.Properties {

    /// <summary>
    /// The toolbar's toggle images for the ASK and ACK switches: plain 16x16 squares, filled when
    /// on and outlined when off.
    /// </summary>
    internal class Resources {

        internal static Bitmap Select_On {
            get { return Square(true); }
        }

        internal static Bitmap Select_Off {
            get { return Square(false); }
        }

        private static Bitmap Square(bool on) {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image)) {
                if (on) g.FillRectangle(Brushes.LimeGreen, 2, 2, 12, 12);
                g.DrawRectangle(Pens.Gray, 2, 2, 11, 11);
            }
            return image;
        }
    }
}
