// [setting-dialogs] fills this: the special-key (preamble, postamble, terminator) editor.
using System;
using System.Windows.Forms;

namespace BrideTo
{
    public class SpeciallKeyboard : Form
    {
        public SpeciallKeyboard(byte Mode)
        {
            throw new NotImplementedException();
        }
    }
}
