using System.Drawing;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// Builds the main window's setting tree and image list for every line, and the settings list
    /// of the older lines (BarcodeSetTable). Node names are the ones OBJ_T_L_View.TreeShowListView,
    /// ShowPrompt and Main_ZALRIVO.Reforming_TreeView compare with, so they must stay as spelled.
    /// </summary>
    public partial class T_L_ViewObj
    {
        /// <summary>Adds ProgramPlace\Picture\BmpName to the image list; the order of the calls fixes the indexes.</summary>
        public void Create_ImageObj(ImageList ObjImage, string BmpName)
        {
            ObjImage.Images.Add(new Bitmap(MyParameter.ProgramPlace + "\\Picture\\" + BmpName, true));
        }

        private TreeNode AddNode(TreeView ObjTree, string TxtStr, params string[] Items)
        {
            TreeNode ObjTN = new TreeNode(TxtStr);
            foreach (string Item in Items) ObjTN.Nodes.Add(new TreeNode(Item));
            ObjTree.Nodes.Add(ObjTN);
            return ObjTN;
        }

        //------- "New" line --------------------------------------------
        public void CTO_CommonBase(TreeView ObjTree, string TxtStr)
        {
            if (Properties.Settings.Default.Run_LineType == 200)
                AddNode(ObjTree, TxtStr, "Interfaces Format", "Reading Opteration", "Others");
            else
                AddNode(ObjTree, TxtStr, "Interfaces Mode", "Reading Opteration", "Others");
        }

        public void CTO_M_Symbologies(TreeView ObjTree, string TxtStr)
        {
            TreeNode ObjTN = AddNode(ObjTree, TxtStr, "1D Barcode", "Postal Code", "2D Barcode");
            foreach (string Item in new string[] { "Code 39 & Code 32", "Codabar", "2 of 5 Code", "Plessey & Telepen",
                                                   "UPC/EAN Code", "Code 93 & Code 128", "GS1 DataBar" })
                ObjTN.Nodes[0].Nodes.Add(new TreeNode(Item));
        }

        public void CTO_UHF_Set(TreeView ObjTree, string TxtStr)
        {
            AddNode(ObjTree, TxtStr, "Inventory", "Embedded", "Filter", "RF Settings");
        }

        //------- "New" line with RFID ----------------------------------
        public void CTO_GeneralSet(TreeView ObjTree, string TxtStr)
        {
            AddNode(ObjTree, TxtStr);
        }

        public void CTO_BarcodeSet(TreeView ObjTree, string TxtStr)
        {
            TreeNode ObjTN = AddNode(ObjTree, TxtStr, "Reading Operation", "Data Output Format", "Symbologies", "Data Editing");
            foreach (string Item in new string[] { "Code 39 & Code 32", "Codabar", "2 of 5 Code", "Plessey", "UPC/EAN Code",
                                                   "Code 93 & Code 128", "GS1 DataBar", "2D Barcode" })
                ObjTN.Nodes[2].Nodes.Add(new TreeNode(Item));
        }

        public void CTO_RFID_Set(TreeView ObjTree, string TxtStr)
        {
            AddNode(ObjTree, TxtStr, "Reading Operation", "Data Output Format");
        }

        //------- older lines -------------------------------------------
        /// <summary>
        /// One node per symbology, in the order Main_ZALRIVO.Reforming_TreeView's index map
        /// expects for each line: lines 0 to 4 (scanner 54 on line 0 has fewer), 5 and 6, 7 and 8.
        /// </summary>
        public void CTO_Symbologies(TreeView ObjTree, string TxtStr)
        {
            if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54)
                AddNode(ObjTree, TxtStr, "Code 39", "Codabar", "Interleaved 2/5", "Standard (IATA) 2/5", "Industrial 2/5",
                    "EAN-13", "UPC-A", "EAN-8", "UPC-E", "Code 93", "Code 128 {EAN 128}", "GS1 DataBar", "Composite for 1D");
            else if (MyParameter.Check_RunLineType("1111100000"))
                AddNode(ObjTree, TxtStr, "Code 39", "Codabar", "Interleaved 2/5", "Toshiba 2/5 (China Post Code)",
                    "Standard (IATA) 2/5", "Matrix 2/5", "Industrial 2/5", "Code-11 2/5", "Plessey {MSI & UK}", "Telepen",
                    "EAN-13", "UPC-A", "EAN-8", "UPC-E", "Code 93", "Code 128 {EAN 128}", "GS1 DataBar", "2D Barcode");
            else if (MyParameter.Check_RunLineType("0000000110"))
                AddNode(ObjTree, TxtStr, "Code 39", "Codabar", "Interleaved 2/5", "NEC 2/5", "Standard (IATA) 2/5",
                    "Matrix 2/5", "Industrial 2/5", "Code-11 2/5", "MSI-Plessey", "EAN-13", "UPC-A", "EAN-8", "UPC-E",
                    "Code 93", "Code 128 & GS1 128", "GS1 DataBar", "GS1 - Other", "China Post", "Korea Post",
                    "Other Postal", "PDF417 & MicroPDF417", "QR Code & Micro-QR", "Data Matrix", "MaxiCode", "Codablock",
                    "Aztec Code", "Han Xin Code", "Other 2D");
            else
                AddNode(ObjTree, TxtStr, "Code 39", "Codabar", "Interleaved 2/5", "Standard (IATA) 2/5", "Matrix 2/5",
                    "Industrial 2/5", "Code-11 2/5", "Plessey {MSI & UK}", "EAN-13", "UPC-A", "EAN-8", "UPC-E", "Code 93",
                    "Code 128 & GS1 128", "GS1 DataBar", "PDF417", "QR Code & Micro-QR", "Data Matrix", "Han Xin Code");
        }

        /// <summary>
        /// Data editing: the format pages on lines 0 to 4, one edit page on an MT820x of line 8,
        /// and the node alone on the "New" line (its Swiss QR page).
        /// </summary>
        public void CTO_DataEdit(TreeView ObjTree, string TxtStr)
        {
            if (MyParameter.Check_RunLineType("1111100001"))
                AddNode(ObjTree, TxtStr, "Format Setting", "Block 1", "Block 2", "Block 3", "Additional", "Code Type and Output");
            else if (Properties.Settings.Default.Run_LineType == 8 && MyParameter.IsMT820x(2))
                AddNode(ObjTree, TxtStr, TxtStr);
            else
                AddNode(ObjTree, TxtStr);
        }

        /// <summary>Tree label of an older line's page to its page number (TreeItemNumber); 0 for none.</summary>
        private static byte PageNumber(string TxtStr)
        {
            string[] Names = { "Interfaces Mode", "Reading Opteration", "Others", "Other Postal", "Other Postal Code", "Korea Post",
                "China Post", "NEC 2/5", "Code 39", "Codabar", "Interleaved 2/5", "Toshiba 2/5 (China Post Code)",
                "Standard (IATA) 2/5", "Matrix 2/5", "Industrial 2/5", "Standard (Industrial) 2/5", "Code-11 2/5",
                "Plessey {MSI & UK}", "MSI-Plessey", "Telepen", "EAN-13", "UPC-A", "EAN-8", "UPC-E", "Code 93",
                "Code 128 {EAN 128}", "Code 128 & GS1 128", "GS1 DataBar", "2D Barcode", "GS1 - Other", "PDF417",
                "PDF417 & MicroPDF417", "QR Code & Micro-QR", "Data Matrix", "MaxiCode", "Codablock", "Aztec", "Aztec Code",
                "Han Xin Code", "Composite for 1D", "Format Setting", "Block 1", "Block 2", "Block 3", "Additional",
                "Code Type and Output", "Other 2D" };
            byte[] Numbers = { 1, 2, 5, 7, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 17, 18, 19, 19, 20, 21, 22, 23, 24, 25, 26, 26,
                27, 28, 29, 30, 30, 31, 32, 33, 34, 35, 35, 36, 39, 41, 42, 43, 44, 45, 46, 50 };
            int i = System.Array.IndexOf(Names, TxtStr);
            if (i >= 0) return Numbers[i];
            if (TxtStr == MyParameter.LanguageCollectStr[35] && Properties.Settings.Default.Run_LineType == 8) return 40;
            return 0;
        }

        /// <summary>
        /// Rebuilds the list for an older line's tree label; a label without a page leaves the list
        /// empty and TreeItemNumber 0.
        /// </summary>
        public void TreeShowListView(ListView ObjList, string TxtStr)
        {
            ObjList.Items.Clear();
            MyParameter.TreeItemNumber = PageNumber(TxtStr);
            if (MyParameter.TreeItemNumber != 0) ShowPage(ObjList);
        }
    }
}
