// Stand-in for the third-party RichTextBoxPrintCtrl control (not part of the product): a RichTextBox
// that prints its text page by page with managed drawing, compiled into BrideTo.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RichTextBoxPrintCtrl
{
    public class RichTextBoxPrintCtrl : RichTextBox
    {
        /// <summary>Draws the characters charFrom..charTo that fit into the page's margins;
        /// returns the index of the first character not printed.</summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            if (charFrom >= charTo) return charTo;
            string text = Text.Substring(charFrom, charTo - charFrom);
            int fitted, lines;
            e.Graphics.MeasureString(text, Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out fitted, out lines);
            e.Graphics.DrawString(text.Substring(0, fitted), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
            return charFrom + fitted;
        }
    }
}
