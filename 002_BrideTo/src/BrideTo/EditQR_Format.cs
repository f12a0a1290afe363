// [swiss-qr] fills this: the Swiss QR group format editor.
using System;
using System.Windows.Forms;

namespace BrideTo
{
    public class EditQR_Format : Form
    {
        public EditQR_Format()
        {
            throw new NotImplementedException();
        }
    }
}
