// [setting-dialogs] fills this: the date and time dialog.
using System;
using System.Windows.Forms;

namespace BrideTo
{
    public class SET_DateTime : Form
    {
        public SET_DateTime(byte Mode)
        {
            throw new NotImplementedException();
        }
    }
}
