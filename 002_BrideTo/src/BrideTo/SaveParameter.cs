// [choice-windows] fills this: the Save / Reset / Cloning / Match choice window.
using System;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// Asks what to do for Save (1), Reset (2), Cloning Mode (3) and Match (4); on OK it sets
    /// MyParameter.blProgramUpdate and MyParameter.bRunType.
    /// </summary>
    public class SaveParameter : Form
    {
        public SaveParameter(byte Mode)
        {
            throw new NotImplementedException();
        }
    }
}
