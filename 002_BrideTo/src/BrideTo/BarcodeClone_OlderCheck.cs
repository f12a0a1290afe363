using System;
using System.Windows.Forms;
using BrideTo.Properties;

namespace BrideTo
{
    public partial class BarcodeClone : Form
    {
        /// <summary>
        /// Compares working row 3 with LoadCheck, fills TextClone, ShowCloneText and CloneStrB
        /// through the Clone_ steps, and tells whether anything differs. The steps follow the
        /// line's pages (T_L_ViewObj.CTO_Symbologies): lines 0 to 4 (scanner 54 on line 0 has
        /// fewer), 7 and 8, and the others.
        /// </summary>
        private bool CloneCheck()
        {
            ShowCloneText = "   " + MyParameter.LanguageCollectStr[MyParameter.bRunType == 1 ? 82 : 81] +
                (MyParameter.bRunType == 1 ? " : " + Settings.Default.Sys_MatchPath : "") + "\r\n";
            TextClone = "";
            LineClone = 0;
            CountLine = 0;
            Tab_Area = 0;
            for (int i = 0; i < CloneStrB.Length; i++) CloneStrB[i] = "";
            // These models take all entries in one QR code, the others two entries a Code 39 label.
            IsQR_Setcode = Settings.Default.Run_LineType == 8 && MyParameter.IsMT820x(2) || MyParameter.IsNewHoneywell(2);
            if (IsQR_Setcode) CloneStrB[0] = "{";

            if (MyParameter.BarcodeSetTable[3, 140] != LoadCheck[140]) TextClone += InterfaceMode();
            if (MyParameter.BarcodeSetTable[3, 139] != LoadCheck[139]) TextClone += ComputerType();
            if (MyParameter.BarcodeSetTable[3, 141] != LoadCheck[141]) TextClone += Terminator();
            Clone_Interface();
            Clone_ReadingMode();
            Clone_Other();

            bool Line0to4 = MyParameter.Check_RunLineType("1111100000");
            bool Line7or8 = MyParameter.Check_RunLineType("0000000110");
            bool Only1D = Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54;
            Clone_Code39_32();
            Clone_Codabar();
            Clone_Interleaved();
            // Each code's state, first length and code ID places (two-byte lengths above 300).
            if (Line0to4 && !Only1D) Clone_Barcode25("Toshiba 2/5", 23, 24, 26);
            if (Line7or8) Clone_Barcode25("NEC 2/5", 23, 24, 26);
            Clone_Barcode25("Standard 2/5", 28, 29, 31);
            if (!Only1D) Clone_Barcode25("Matrix 2/5", 33, 34, 36);
            Clone_Barcode25("Industrial 2/5", 38, 39, 41);
            if (!Only1D)
            {
                Clone_Barcode25("Code11 2/5", 43, 44, 46);
                Clone_Barcode25("MSI Plessey", 48, 49, 51);
                if (!Line7or8) Clone_UK_Plessey();
            }
            if (Line0to4 && !Only1D) Clone_Barcode25("Telepen", 58, 59, 61);
            Clone_EAN_UPC("EAN-13", 63);
            Clone_EAN_UPC("UPC-A", 67);
            Clone_EAN_UPC("EAN-8", 71);
            Clone_EAN_UPC("UPC-E", 75);
            Clone_Barcode25("Code93", 79, 80, 82);
            Clone_Code128_EAN();
            Clone_GS1Databar();
            if (Line0to4 && !Only1D) Clone_2D_Item();
            if (Line7or8)
            {
                Clone_2D_Other();
                Clone_Barcode25("China Post", 270, 271, 273);
                Clone_Barcode25("Korea Post", 275, 276, 278);
                Clone_OtherPostal();
            }
            if (!Line0to4)
            {
                Clone_Barcode25("PDF417", 310, 311, 315);
                if (Line7or8) Clone_Barcode25("MicroPDF417", 319, 320, 324);
                Clone_Barcode25("QR(Micro)", 327, 328, 332);
                Clone_Barcode25("Data Matrix", 335, 336, 340);
                if (Line7or8)
                {
                    Clone_Barcode25("Maxicode", 343, 344, 348);
                    Clone_Barcode25("Codablock A", 350, 351, 355);
                    Clone_Barcode25("Codablock F", 357, 358, 362);
                    Clone_Barcode25("Aztec", 364, 365, 369);
                }
                Clone_Barcode25("Han Xin Code", 372, 373, 377);
            }
            if (Line7or8) Clone_2Dx_Others();
            // A label with one entry is drawn too.
            if (CountLine > 0) LineClone++;
            return TextClone.Length > 0;
        }

        /// <summary>
        /// Queues byte Tab of working row 3 as a clone barcode entry: its place within its 256-byte
        /// area and its value, in hex ("8C06": byte 140 holds 6). A place in another area than the
        /// entry before is preceded by the area entry "FF" + area ("FF01" for 256 to 511).
        /// </summary>
        private void CloneDataB(int Tab)
        {
            string Entry = (Tab & 0xFF).ToString("X2") + MyParameter.BarcodeSetTable[3, Tab].ToString("X2");
            if (Tab >> 8 != Tab_Area)
            {
                Tab_Area = (ushort)(Tab >> 8);
                Entry = "FF" + Tab_Area.ToString("X2") + Entry;
            }
            for (int i = 0; i < Entry.Length; i += 4)
            {
                if (IsQR_Setcode)
                    CloneStrB[0] += Entry.Substring(i, 4);
                else
                {
                    CloneStrB[LineClone] += Entry.Substring(i, 4);
                    if (++CountLine == 2)
                    {
                        CountLine = 0;
                        CloneStrB[++LineClone] = "";
                    }
                }
            }
        }
    }
}
