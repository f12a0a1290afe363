/*
 * Builds a clone result for a barcode reader's settings by calling a fixed sequence of Clone_
 * methods with one Mode byte. The sequence runs interface format, reading, other settings, each
 * one-dimensional and two-dimensional symbology, data editing and, when flagged, RFID. Before the
 * sequence starts, OrderClone clears the shared ShowCloneText and TextClone strings. It then
 * reports whether any step left text in ShowCloneText.
 */
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;

namespace BrideTo
{
    public partial class BarcodeClone : Form
    {
        #region 條碼設定
        private bool OrderClone(byte Mode)
        {
            // Both strings are cleared first, so the result below reflects only this call and not
            // text left over from an earlier one.
            ShowCloneText = "";
            TextClone = "";
            // The Mode byte is passed unchanged to every step except Clone_MB_Barcode, so the
            // steps only differ in what Mode means to each of them.
            Clone_MG_InterfaceFormat(Mode);
            Clone_MR_ReadingRun(Mode);
            Clone_MT_Others(Mode);
            /*一維碼*/
            Clone_MS_Barcode(01, "Code 39", "{MSA01W", Mode);
            // Each symbology call gets its number, a display name and a command prefix built from
            // that same number, for example 02 with "{MSA02W". The numbers are not contiguous, and
            // they run in the order written here.
            Clone_MS_Barcode(02, "Full ASCII C39", "{MSA02W", Mode);
            Clone_MS_Barcode(03, "Code 32", "{MSA03W", Mode);
            Clone_MS_Barcode(05, "Codabar", "{MSA05W", Mode);
            Clone_MS_Barcode(06, "ABC-Codabar", "{MSA06W", Mode);
            Clone_MS_Barcode(07, "CX-Codabar", "{MSA07W", Mode);
            Clone_MS_Barcode(08, "Coupling", "{MSA08W", Mode);
            Clone_MS_Barcode(09, "Interleaved 2/5", "{MSA09W", Mode);
            Clone_MS_Barcode(10, "ITF-14", "{MSA10W", Mode);
            Clone_MS_Barcode(11, "ITF-6", "{MSA11W", Mode);
            Clone_MS_Barcode(12, "IATA 2/5", "{MSA12W", Mode);
            Clone_MS_Barcode(13, "Matrix 2/5", "{MSA13W", Mode);
            Clone_MS_Barcode(14, "Industrial 2/5", "{MSA14W", Mode);
            Clone_MS_Barcode(15, "Code11 2/5", "{MSA15W", Mode);
            Clone_MS_Barcode(16, "NEC 2/5", "{MSA16W", Mode);
            Clone_MS_Barcode(17, "Toshiba", "{MSA17W", Mode);
            Clone_MS_Barcode(18, "MSI Plessey", "{MSA18W", Mode);
            Clone_MS_Barcode(19, "UK Plessey", "{MSA19W", Mode);
            Clone_MS_Barcode(20, "Telepen", "{MSA20W", Mode);
            Clone_MS_Barcode(21, "EAN-13", "{MSA21W", Mode);
            Clone_MS_Barcode(22, "UPC-A", "{MSA22W", Mode);
            Clone_MS_Barcode(23, "EAN-8", "{MSA23W", Mode);
            Clone_MS_Barcode(24, "UPC-E", "{MSA24W", Mode);
            Clone_MS_Barcode(25, "ISBN", "{MSA25W", Mode);
            Clone_MS_Barcode(26, "ISSN", "{MSA26W", Mode);
            Clone_MS_Barcode(27, "ISMN", "{MSA27W", Mode);
            // Clone_MB_Barcode takes no Mode and runs between ISMN (27) and Code 93 (28), so
            // moving it changes where its output falls in the sequence.
            Clone_MB_Barcode();
            Clone_MS_Barcode(28, "Code 93", "{MSA28W", Mode);
            Clone_MS_Barcode(29, "Code 128", "{MSA29W", Mode);
            Clone_MS_Barcode(30, "GS1 128", "{MSA30W", Mode);
            Clone_MS_Barcode(31, "ISBT", "{MSA31W", Mode);
            Clone_MS_Barcode(32, "GS1 DataBar", "{MSA32W", Mode);
            Clone_MS_Barcode(33, "GS1 Limited", "{MSA33W", Mode);
            Clone_MS_Barcode(34, "GS1 Expanded", "{MSA34W", Mode);
            Clone_MS_Barcode(49, "GS1 Composite", "{MSA49W", Mode);
            Clone_MS_Barcode(50, "Other Postal", "{MSA50W", Mode);
            Clone_MS_Barcode(51, "China Post", "{MSA51W", Mode);
            Clone_MS_Barcode(52, "Korea Post", "{MSA52W", Mode);
            /*二維碼*/
            Clone_MS_Barcode(70, "QR Code", "{MSA70W", Mode);
            // The two-dimensional symbologies use numbers from 70 to 82 with the same prefix
            // pattern.
            Clone_MS_Barcode(71, "Micro-QR", "{MSA71W", Mode);
            Clone_MS_Barcode(72, "PDF417", "{MSA72W", Mode);
            Clone_MS_Barcode(73, "MicroPDF417", "{MSA73W", Mode);
            Clone_MS_Barcode(74, "Data Matrix", "{MSA74W", Mode);
            Clone_MS_Barcode(75, "Maxicode", "{MSA75W", Mode);
            Clone_MS_Barcode(76, "Han Xin Code", "{MSA76W", Mode);
            Clone_MS_Barcode(77, "Codablock A", "{MSA77W", Mode);
            Clone_MS_Barcode(78, "Codablock F", "{MSA78W", Mode);
            Clone_MS_Barcode(79, "Aztec Code", "{MSA79W", Mode);
            Clone_MS_Barcode(80, "TLC-39", "{MSA80W", Mode);
            Clone_MS_Barcode(81, "Dot-Code", "{MSA81W", Mode);
            Clone_MS_Barcode(82, "Grid Matrix", "{MSA82W", Mode);
            Clone_ME_DataEditing(Mode);
            // The RFID step runs if either flag is set, and is skipped entirely when both are
            // false.
            if (OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID) Clone_MH_RFID(Mode);
            // A true result means at least one step wrote to ShowCloneText during this call, and
            // false means every step left it empty.
            if (ShowCloneText.Length > 0) return true;
            else return false;
        }
        #endregion
    }
}
