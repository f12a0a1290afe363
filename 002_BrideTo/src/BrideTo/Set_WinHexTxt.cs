// [setting-dialogs] fills this: the hex text editor dialog.
using System;
using System.Windows.Forms;

namespace BrideTo
{
    public class Set_WinHexTxt : Form
    {
        public Set_WinHexTxt(string ItemName)
        {
            throw new NotImplementedException();
        }
    }
}
