// [setting-dialogs] fills this: the GTIN (serial) mode dialog.
using System;
using System.Windows.Forms;

namespace BrideTo
{
    public class SET_GTIN_Mode : Form
    {
        public SET_GTIN_Mode(string ItemName)
        {
            throw new NotImplementedException();
        }
    }
}
