// [cloning-sheet] fills this: the older lines' clone comparison and its barcode entries.
using System;
using System.Windows.Forms;

namespace BrideTo
{
    public partial class BarcodeClone : Form
    {
        /// <summary>
        /// Compares working row 3 with LoadCheck, fills TextClone, ShowCloneText and CloneStrB
        /// through the Clone_ steps, and tells whether anything differs.
        /// </summary>
        private bool CloneCheck()
        {
            throw new NotImplementedException();
        }

        /// <summary>Queues byte Tab of working row 3 as a clone barcode entry.</summary>
        private void CloneDataB(int Tab)
        {
            throw new NotImplementedException();
        }
    }
}
