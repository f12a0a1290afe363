// [choice-windows] fills this: the firmware-upgrade success window.
using System;
using System.Windows.Forms;

namespace BrideTo
{
    public class FlashSuccess : Form
    {
        public FlashSuccess()
        {
            throw new NotImplementedException();
        }
    }
}
