// [choice-windows] fills this: the link debug window.
using System;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>Shows the bytes sent to and received from the scanner.</summary>
    public class DebugShow : Form
    {
        /// <summary>UHF frames are shown as hex.</summary>
        public bool UHF_ShowHex = false;

        public DebugShow()
        {
            throw new NotImplementedException();
        }

        public void ShowStr(byte[] Buff, int Len, bool Send)
        {
            throw new NotImplementedException();
        }

        public void ShowStr(string Str, bool Send)
        {
            throw new NotImplementedException();
        }
    }
}
