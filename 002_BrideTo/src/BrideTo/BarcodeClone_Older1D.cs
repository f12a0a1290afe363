/*
 * Builds a text report of 1D barcode settings whose values in row 3 of MyParameter.BarcodeSetTable
 * differ from the matching LoadCheck entries. Each method turns a symbology's option byte from
 * both sources into an eight-character binary string and compares single characters or short runs.
 * The rightmost character is bit 0 and the leftmost is bit 7. Each differing option becomes one
 * formatted line built with MyObj_Show helpers. Once a byte has produced at least one line,
 * CloneDataB is called for that index and the lines are appended to TextClone. TextClone is only
 * ever appended to, so the order in which callers invoke these methods sets the order of the
 * report.
 */
using System;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using mtAPIr;
using mtAPIu;
using dalvoNo;
using CommonBase;
using System.Net.NetworkInformation;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;
using System.Runtime.ExceptionServices;

namespace BrideTo
{
    public partial class BarcodeClone : Form
    {
        #region 還原 1D Barcode Code39 Code128 Codabar
        /// <summary>
        /// Compares the Code39/Code32 option byte at index 0, then the single-byte length limits at
        /// 1 and 2, then the two-entry code ID blocks at 3, 5 and 7.
        /// </summary>
        private void Clone_Code39_32()
        {
            // The substring indexes below assume the value fits in eight bits. For example, 5
            // becomes "00000101": Substring(7,1) is bit 0 ("1") and Substring(5,1) is bit 2 ("1").
            String svr = Convert.ToString(MyParameter.BarcodeSetTable[3, 0], 2).PadLeft(8, '0');
            String scvr = Convert.ToString(LoadCheck[0], 2).PadLeft(8, '0');
            String PrintT = "";

            // When the whole byte is equal, no bit can differ, so the per-bit checks are skipped
            // entirely.
            if (MyParameter.BarcodeSetTable[3, 0] != LoadCheck[0])
            {
                // Bit 0 is the enable state. The second argument of ConversionBinary matches the
                // bit position being compared throughout this file.
                if (svr.Substring(7, 1) != scvr.Substring(7, 1))
                    PrintT = PrintT + "   Code39 State : " + MyObj_Show.ConversionBinary(0, 0, 3) + "\r\n";
                // Sub-options are reported only when the table value has the symbology enabled,
                // even if LoadCheck has it disabled.
                if (svr.Substring(7, 1) == "1")
                {

                    // Under this mask, CDV is compared as a two-character run covering bits 1 and
                    // 0. A change in the state bit alone therefore also produces a CDV line here.
                    if (MyParameter.Check_RunLineType("0000000110"))
                    {
                        if (svr.Substring(6, 2) != scvr.Substring(6, 2))
                            PrintT = PrintT + "   Code39 CDV : " + MyObj_Show.SwapBinary(0, 2, 4) + "\r\n";
                    }
                    else
                    {
                        // Without the mask, CDV (bit 1) and check digit (bit 2) are compared and
                        // reported separately.
                        if (svr.Substring(6, 1) != scvr.Substring(6, 1))
                            PrintT = PrintT + "   Code39 CDV : " + MyObj_Show.ConversionBinary(0, 1, 3) + "\r\n";
                        if (svr.Substring(5, 1) != scvr.Substring(5, 1))
                            PrintT = PrintT + "   Code39 Check digit : " + MyObj_Show.ConversionBinary(0, 2, 1) + "\r\n";
                    }

                    // Bit 3 is start/stop and bit 4 is Full ASCII, both compared whichever CDV
                    // layout was used.
                    if (svr.Substring(4, 1) != scvr.Substring(4, 1))
                        PrintT = PrintT + "   Code39 Start - Stop : " + MyObj_Show.ConversionBinary(0, 3, 2) + "\r\n";
                    if (svr.Substring(3, 1) != scvr.Substring(3, 1))
                        PrintT = PrintT + "   Full ASCII C39 : " + MyObj_Show.ConversionBinary(0, 4, 3) + "\r\n";
                    // Bit 5 (Code32 state) is compared only when Check_RunLineType accepts this
                    // mask.
                    if (MyParameter.Check_RunLineType("1111100110"))
                    {
                        if (svr.Substring(2, 1) != scvr.Substring(2, 1))
                            PrintT = PrintT + "   Code32 State : " + MyObj_Show.ConversionBinary(0, 5, 3) + "\r\n";
                        // Leading (bit 6) and tailing (bit 7) need the Code32 bit set in the table
                        // value and a second, narrower mask.
                        if (svr.Substring(2, 1) == "1" && MyParameter.Check_RunLineType("1111100000"))
                        {
                            if (svr.Substring(1, 1) != scvr.Substring(1, 1))
                                PrintT = PrintT + "   Code32 Leading : " + MyObj_Show.ConversionBinary(0, 6, 2) + "\r\n";
                            if (svr.Substring(0, 1) != scvr.Substring(0, 1))
                                PrintT = PrintT + "   Code32 Tailing : " + MyObj_Show.ConversionBinary(0, 7, 2) + "\r\n";
                        }
                    }
                }

                // CloneDataB(0) runs once for the byte, however many lines were produced. A byte
                // that differs only in bits that were not compared produces no lines and is not
                // marked.
                if (PrintT.Length > 0)
                {
                    CloneDataB(0);
                    TextClone += PrintT;
                }
            }

            // This tests the table value, not the comparison result, so the limits and IDs below
            // are checked even when byte 0 itself is unchanged.
            if (svr.Substring(7, 1) == "1")
            {
                // Length limits are single entries compared directly and printed as plain numbers.
                if (MyParameter.BarcodeSetTable[3, 1] != LoadCheck[1])
                {
                    CloneDataB(1);
                    TextClone = TextClone + "   Code 39 Length Min : " + MyParameter.BarcodeSetTable[3, 1].ToString() + "\r\n";
                }

                if (MyParameter.BarcodeSetTable[3, 2] != LoadCheck[2])
                {
                    CloneDataB(2);
                    TextClone = TextClone + "   Code 39 Length Max : " + MyParameter.BarcodeSetTable[3, 2].ToString() + "\r\n";
                }

                // Each code ID spans two consecutive entries. When MatchParameter returns true,
                // both entries are marked before the text from ListStrShow is appended.
                if (MatchParameter(3, 2))
                {
                    CloneDataB(3);
                    CloneDataB(4);
                    TextClone = TextClone + "   Set Code ID (Code 39) : " + MyObj_Show.ListStrShow(3, 2) + "\r\n";
                }

                // The Full ASCII code ID (entries 5 and 6) is considered only while bit 4 is set
                // in the table value.
                if (svr.Substring(3, 1) == "1")
                {
                    if (MatchParameter(5, 2))
                    {
                        CloneDataB(5);
                        CloneDataB(6);
                        TextClone = TextClone + "   Set Code ID (Full ASCII C39) : " + MyObj_Show.ListStrShow(5, 2) + "\r\n";
                    }
                }

                // The Code32 code ID (entries 7 and 8) needs bit 5 in the table value and the same
                // mask that gates the Code32 state check.
                if (svr.Substring(2, 1) == "1" && MyParameter.Check_RunLineType("1111100110"))
                {
                    if (MatchParameter(7, 2))
                    {
                        CloneDataB(7);
                        CloneDataB(8);
                        TextClone = TextClone + "   Set Code ID (Code 32) : " + MyObj_Show.ListStrShow(7, 2) + "\r\n";
                    }
                }
            }
        }

        /// <summary>
        /// Handles Codabar using option byte 9, lengths 11 and 12, and code ID 13–14. Under one
        /// mask it also handles the secondary byte 10 and the single-entry insert characters 15, 16
        /// and 17.
        /// </summary>
        private void Clone_Codabar()
        {
            String svr = Convert.ToString(MyParameter.BarcodeSetTable[3, 9], 2).PadLeft(8, '0');
            String scvr = Convert.ToString(LoadCheck[9], 2).PadLeft(8, '0');
            String PrintT = "";

            if (MyParameter.BarcodeSetTable[3, 9] != LoadCheck[9])
            {
                if (svr.Substring(7, 1) != scvr.Substring(7, 1))
                    PrintT = PrintT + "   Codabar State : " + MyObj_Show.ConversionBinary(9, 0, 3) + "\r\n";

                if (svr.Substring(7, 1) == "1")
                {
                    if (MyParameter.Check_RunLineType("0000000110"))
                    {
                        // Same two-character CDV comparison as Code39, so a change in bit 0 also
                        // shows up as a CDV line.
                        if (svr.Substring(6, 2) != scvr.Substring(6, 2))
                            PrintT = PrintT + "   Codabar CDV : " + MyObj_Show.SwapBinary(9, 2, 4) + "\r\n";
                                                
                        // Bits 5 and 4 are compared as a pair. Under this mask they are reported
                        // as symbol concatenation.
                        if (svr.Substring(2, 2) != scvr.Substring(2, 2))
                            PrintT = PrintT + "   Codabar Symbol Concatenation : " + MyObj_Show.Show12SymbolConcatenation() + "\r\n";
                    }
                    else
                    {
                        if (svr.Substring(6, 1) != scvr.Substring(6, 1))
                            PrintT = PrintT + "   Codabar CDV : " + MyObj_Show.ConversionBinary(9, 1, 3) + "\r\n";
                        if (svr.Substring(5, 1) != scvr.Substring(5, 1))
                            PrintT = PrintT + "   Codabar Check digit : " + MyObj_Show.ConversionBinary(9, 2, 1) + "\r\n";
                        // Without the mask, the same bits 5 and 4 are reported as start/stop type
                        // instead.
                        if (svr.Substring(2, 2) != scvr.Substring(2, 2))
                            PrintT = PrintT + "   Codabar Start - Stop TYPE : " + MyObj_Show.SwapBinary(9, 5, 2) + "\r\n";
                    }

                    // Bit 3 is start/stop and is compared under either layout.
                    if (svr.Substring(4, 1) != scvr.Substring(4, 1))
                        PrintT = PrintT + "   Codabar Start - Stop : " + MyObj_Show.ConversionBinary(9, 3, 2) + "\r\n";

                    // Bit 6 (CLSI format) is reported only when both the enable bit and the mask
                    // allow it.
                    if (svr.Substring(1, 1) != scvr.Substring(1, 1) && MyParameter.Check_RunLineType("1111100000"))
                        PrintT = PrintT + "   Codabar CLSI Format : " + MyObj_Show.ConversionBinary(9, 6, 0) + "\r\n";
                }

                if (PrintT.Length > 0)
                {
                    CloneDataB(9);
                    TextClone += PrintT;
                }
            }

            // Uses byte 9's table value again, so an unchanged byte 9 still lets the lengths and
            // code ID be compared.
            if (svr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 11] != LoadCheck[11])
                {
                    CloneDataB(11);
                    TextClone = TextClone + "   Codabar Length Min : " + MyParameter.BarcodeSetTable[3, 11].ToString() + "\r\n";
                }

                if (MyParameter.BarcodeSetTable[3, 12] != LoadCheck[12])
                {
                    CloneDataB(12);
                    TextClone = TextClone + "   Codabar Length Max : " + MyParameter.BarcodeSetTable[3, 12].ToString() + "\r\n";
                }

                if (MatchParameter(13, 2))
                {
                    CloneDataB(13);
                    CloneDataB(14);
                    TextClone = TextClone + "   Set Code ID (Codabar) : " + MyObj_Show.ListStrShow(13, 2) + "\r\n";
                }

                // The secondary byte 10 is handled only under this mask, after byte 9's limits and
                // code ID.
                if (MyParameter.Check_RunLineType("1111100000"))
				{
                    // svr and scvr are overwritten here, so every bit test from this point through
                    // the insert-character checks reads byte 10, not byte 9.
                    svr = Convert.ToString(MyParameter.BarcodeSetTable[3, 10], 2).PadLeft(8, '0');
                    scvr = Convert.ToString(LoadCheck[10], 2).PadLeft(8, '0');
                    PrintT = "";

                    if (MyParameter.BarcodeSetTable[3, 10] != LoadCheck[10])
                    {
                        // Bit 6 (adjacent required) is compared without any enable condition.
                        if (svr.Substring(1, 1) != scvr.Substring(1, 1))
                            PrintT = PrintT + "   ABC / CX / Coupling - Codabar Adjacent required : " + MyObj_Show.ConversionBinary(10, 6, 0) + "\r\n";

                        // Bit 0 enables ABC-Codabar. Its insert-data flag (bit 1) is compared only
                        // when bit 0 is set in the table value.
                        if (svr.Substring(7, 1) != scvr.Substring(7, 1))
                            PrintT = PrintT + "   ABC-Codabar : " + MyObj_Show.ConversionBinary(10, 0, 0) + "\r\n";
                        if (svr.Substring(7, 1) == "1")
						{
                            if (svr.Substring(6, 1) != scvr.Substring(6, 1))
                                PrintT = PrintT + "   ABC-Codabar insert data : " + MyObj_Show.ConversionBinary(10, 1, 0) + "\r\n";
                        }

                        // The same pairing applies to CX-Codabar: bit 2 enables it and bit 3 is
                        // its insert-data flag.
                        if (svr.Substring(5, 1) != scvr.Substring(5, 1))
                            PrintT = PrintT + "   CX-Codabar : " + MyObj_Show.ConversionBinary(10, 2, 0) + "\r\n";
                        if (svr.Substring(5, 1) == "1")
						{
                            if (svr.Substring(4, 1) != scvr.Substring(4, 1))
                                PrintT = PrintT + "   CX-Codabar insert data : " + MyObj_Show.ConversionBinary(10, 3, 0) + "\r\n";
                        }

                        // The same pairing applies to Codabar-Coupling: bit 4 enables it and bit 5
                        // is its insert-data flag.
                        if (svr.Substring(3, 1) != scvr.Substring(3, 1))
                            PrintT = PrintT + "   Codabar-Coupling : " + MyObj_Show.ConversionBinary(10, 4, 0) + "\r\n";
                        if (svr.Substring(3, 1) == "1")
                        {
                            if (svr.Substring(2, 1) != scvr.Substring(2, 1))
                                PrintT = PrintT + "   Codabar-Coupling insert data : " + MyObj_Show.ConversionBinary(10, 5, 0) + "\r\n";
                        }

                        // Byte 10 is marked with its own CloneDataB call, independent of whether
                        // byte 9 was marked.
                        if (PrintT.Length > 0)
                        {
                            CloneDataB(10);
                            TextClone += PrintT;
                        }
                    }

                    // Insert characters are single entries. Each one is reported only when
                    // MatchParameter returns true and its mode's enable bit in byte 10 (bit 0, 2
                    // or 4) is set in the table value.
                    if (MatchParameter(15, 1) && svr.Substring(7, 1) == "1")
                    {
                        CloneDataB(15);
                        TextClone = TextClone + "   ABC-Codabar insert character : " + MyObj_Show.ListStrShow(15, 1) + "\r\n";
                    }

                    if (MatchParameter(16, 1) && svr.Substring(5, 1) == "1")
                    {
                        CloneDataB(16);
                        TextClone = TextClone + "   CX-Codabar insert character : " + MyObj_Show.ListStrShow(16, 1) + "\r\n";
                    }

                    if (MatchParameter(17, 1) && svr.Substring(3, 1) == "1")
                    {
                        CloneDataB(17);
                        TextClone = TextClone + "   Codabar-Coupling insert character : " + MyObj_Show.ListStrShow(17, 1) + "\r\n";
                    }
                }
            }
        }

        /// <summary>
        /// Handles Interleaved 2 of 5 using option byte 18, lengths 19 and 20, and code ID 21–22.
        /// ITF-14 and ITF-6 share the same byte.
        /// </summary>
        private void Clone_Interleaved()
        {
            String svr = Convert.ToString(MyParameter.BarcodeSetTable[3, 18], 2).PadLeft(8, '0');
            String scvr = Convert.ToString(LoadCheck[18], 2).PadLeft(8, '0');
            String PrintT = "";

            if (MyParameter.BarcodeSetTable[3, 18] != LoadCheck[18])
            {
                if (svr.Substring(7, 1) != scvr.Substring(7, 1))
                    PrintT = PrintT + "   Interleaved 2/5 State : " + MyObj_Show.ConversionBinary(18, 0, 3) + "\r\n";

                // Only CDV (bit 1) and check digit (bit 2) depend on the Interleaved enable bit.
                if (svr.Substring(7, 1) == "1")
                {
                    if (svr.Substring(6, 1) != scvr.Substring(6, 1))
					{
                        PrintT = PrintT + "   Interleaved 2/5 CDV : " + MyObj_Show.ConversionBinary(18, 1, 3) + "\r\n";
                    }

                    if (svr.Substring(5, 1) != scvr.Substring(5, 1))
                        PrintT = PrintT + "   Interleaved 2/5 Check digit : " + MyObj_Show.ConversionBinary(18, 2, 1) + "\r\n";
                }

                // ITF-14 state (bit 3) is compared outside the Interleaved enable block, so it is
                // reported even when bit 0 is clear.
                if (svr.Substring(4, 1) != scvr.Substring(4, 1))
                    PrintT = PrintT + "   ITF-14 State : " + MyObj_Show.ConversionBinary(18, 3, 3) + "\r\n";

                // The ITF-14 check digit (bit 4) depends only on the ITF-14 bit in the table
                // value.
                if (svr.Substring(4, 1) == "1")
				{
                    if (svr.Substring(3, 1) != scvr.Substring(3, 1))
                        PrintT = PrintT + "   ITF-14 Check digit : " + MyObj_Show.ConversionBinary(18, 4, 1) + "\r\n";
                }

                // ITF-6 follows the same pattern: bit 5 is its state and bit 6 is its check digit.
                if (svr.Substring(2, 1) != scvr.Substring(2, 1))
                    PrintT = PrintT + "   ITF-6 State : " + MyObj_Show.ConversionBinary(18, 5, 3) + "\r\n";

                if (svr.Substring(2, 1) == "1")
				{
                    if (svr.Substring(1, 1) != scvr.Substring(1, 1))
                        PrintT = PrintT + "   ITF-6 Check digit : " + MyObj_Show.ConversionBinary(18, 6, 1) + "\r\n";
                }

                if (PrintT.Length > 0)
                {
                    CloneDataB(18);
                    TextClone += PrintT;
                }
            }

            // The lengths and code ID still depend only on the Interleaved bit, not on the ITF-14
            // or ITF-6 bits.
            if (svr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 19] != LoadCheck[19])
                {
                    CloneDataB(19);
                    TextClone = TextClone + "   Interleaved 2/5 Length Min : " + MyParameter.BarcodeSetTable[3, 19].ToString() + "\r\n";
                }

                if (MyParameter.BarcodeSetTable[3, 20] != LoadCheck[20])
                {
                    CloneDataB(20);
                    TextClone = TextClone + "   Interleaved 2/5 Length Max : " + MyParameter.BarcodeSetTable[3, 20].ToString() + "\r\n";
                }

                if (MatchParameter(21, 2))
                {
                    CloneDataB(21);
                    CloneDataB(22);
                    TextClone = TextClone + "   Set Code ID (Interleaved 2/5) : " + MyObj_Show.ListStrShow(21, 2) + "\r\n";
                }
            }
        }

        /// <summary>
        /// Handles UK-Plessey using option byte 53, lengths 54 and 55, and code ID 56–57.
        /// </summary>
        private void Clone_UK_Plessey()
        {
            String svr = Convert.ToString(MyParameter.BarcodeSetTable[3, 53], 2).PadLeft(8, '0');
            String scvr = Convert.ToString(LoadCheck[53], 2).PadLeft(8, '0');
            String PrintT = "";

            if (MyParameter.BarcodeSetTable[3, 53] != LoadCheck[53])
            {
                if (svr.Substring(7, 1) != scvr.Substring(7, 1))
                    PrintT = PrintT + "   UK-Plessey State : " + MyObj_Show.ConversionBinary(53, 0, 3) + "\r\n";

                // Only the enable bit and check digit (bit 2) are compared here. Differences in
                // other bits add no lines and so never mark byte 53.
                if (svr.Substring(7, 1) == "1")
                {
                    if (svr.Substring(5, 1) != scvr.Substring(5, 1))
                        PrintT = PrintT + "   UK-Plessey Check digit : " + MyObj_Show.ConversionBinary(53, 2, 1) + "\r\n";
                }

                if (PrintT.Length > 0)
                {
                    CloneDataB(53);
                    TextClone += PrintT;
                }
            }

            if (svr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 54] != LoadCheck[54])
                {
                    CloneDataB(54);
                    TextClone = TextClone + "   UK-Plessey Length Min : " + MyParameter.BarcodeSetTable[3, 54].ToString() + "\r\n";
                }

                if (MyParameter.BarcodeSetTable[3, 55] != LoadCheck[55])
                {
                    CloneDataB(55);
                    TextClone = TextClone + "   UK-Plessey Length Max : " + MyParameter.BarcodeSetTable[3, 55].ToString() + "\r\n";
                }

                if (MatchParameter(56, 2))
                {
                    CloneDataB(56);
                    CloneDataB(57);
                    TextClone = TextClone + "   Set Code ID (UK-Plessey) : " + MyObj_Show.ListStrShow(56, 2) + "\r\n";
                }
            }
        }
        #endregion

        #region 還原 1D Barcode Code93 Code11 2/5(9 digits) 2/5(10 digits) Industrial ITF-6 MSI-Plessey Telepen
        /// <summary>
        /// Shared routine for several symbologies. ShowB is the label, I1 the option byte index, L2
        /// the first length entry and ID3 the first code ID entry. The I1 value selects which bit
        /// checks and length layout apply.
        /// </summary>
        private void Clone_Barcode25(string ShowB, short I1, short L2, short ID3)
        {
            String svr = Convert.ToString(MyParameter.BarcodeSetTable[3, I1], 2).PadLeft(8, '0');
            String scvr = Convert.ToString(LoadCheck[I1], 2).PadLeft(8, '0');
            String PrintT = "";

            if (MyParameter.BarcodeSetTable[3, I1] != LoadCheck[I1])
            {
                if (svr.Substring(7, 1) != scvr.Substring(7, 1))
                    PrintT = PrintT + "   " + ShowB + " State : " + MyObj_Show.ConversionBinary(I1, 0, 3) + "\r\n";

                // Index 79 gets only the state comparison, with no sub-option checks.
                if (svr.Substring(7, 1) == "1" && I1 != 79)
                {
                    if (MyParameter.Check_RunLineType("0000000110"))
                    {
                        // Under this mask, CDV is a two-bit run covering bits 2 and 1, reported
                        // only for index 18 or 23.
                        if (svr.Substring(5, 2) != scvr.Substring(5, 2) && (I1 == 18 || I1 == 23))
                            PrintT = PrintT + "   " + ShowB + " CDV : " + MyObj_Show.SwapBinary(I1, 2, 4) + "\r\n";
                        // Bit 3 is reported only for 43. For 48, Substring(3,3) covers bits 4, 3
                        // and 2 as a single field.
                        if (svr.Substring(4, 1) != scvr.Substring(4, 1) && I1 == 43)
                            PrintT = PrintT + "   Code11 2/5 digits CD : " + MyObj_Show.ConversionBinary(I1, 3, 5) + "\r\n";
                        if (svr.Substring(3, 3) != scvr.Substring(3, 3) && I1 == 48) //MSI = 48
                            PrintT = PrintT + "   MSI-Plessey CDV : " + MyObj_Show.Show19Mod11(1) + "\r\n";
                        // Index 275 reports bit 1 as a check digit under this mask.
                        if (svr.Substring(6, 1) != scvr.Substring(6, 1) && I1 == 275)
                            PrintT = PrintT + "   " + ShowB + " Check digit : " + MyObj_Show.ConversionBinary(I1, 1, 1) + "\r\n";
                    }
                    else
                    {
                        // Indexes 48 through 57 skip the bit 1 comparison in this branch. For
                        // example, with I1 = 48 only the mod10 pair (bits 4 and 3) and the check
                        // digit (bit 2) are compared.
                        if (!(I1 >= 48 && I1 <= 57))
                        {
                            if (svr.Substring(6, 1) != scvr.Substring(6, 1))
							{
                                // For index 58, bit 1 is labelled Telepen output and is formatted
                                // with a different third argument.
                                if (I1 == 58) //TELEPEN = 58
                                    PrintT = PrintT + "   Telepen Code Output : " + MyObj_Show.ConversionBinary(58, 1, 6) + "\r\n";
                                else
                                    PrintT = PrintT + "   " + ShowB + " CDV : " + MyObj_Show.ConversionBinary(I1, 1, 3) + "\r\n";
                            }
                                
                        }

                        if (I1 == 43)
                            if (svr.Substring(4, 1) != scvr.Substring(4, 1))
                                PrintT = PrintT + "   Code11 2/5 digits CD : " + MyObj_Show.ConversionBinary(I1, 3, 5) + "\r\n";
                        if (I1 == 48) //MSI = 48
                            if (svr.Substring(3, 2) != scvr.Substring(3, 2))
                                PrintT = PrintT + "   MSI-Plessey CDV mod10 : " + MyObj_Show.Show19Mod11(0) + "\r\n";
                        // Every index except 58 compares bit 2 as a check digit, including the
                        // range skipped above.
                        if (I1 != 58) //not TELEPEN = 58
                            if (svr.Substring(5, 1) != scvr.Substring(5, 1))
                                PrintT = PrintT + "   " + ShowB + " Check digit : " + MyObj_Show.ConversionBinary(I1, 2, 1) + "\r\n";
                        // Index 18 additionally compares bits 4 and 3 as a pair for suppressed
                        // first or last digits.
                        if (I1 == 18)
                            if (svr.Substring(3, 2) != scvr.Substring(3, 2))
                                PrintT = PrintT + "   First / Last digit suppressed : " + MyObj_Show.Show13Suppressed() + "\r\n";
                    }
                }

                if (PrintT.Length > 0)
                {
                    CloneDataB(I1);
                    TextClone += PrintT;
                }
            }

            // This depends on the table's enable bit, so it runs even when the option byte was
            // unchanged.
            if (svr.Substring(7, 1) == "1")
			{
                // Indexes above 300 store each length as a two-entry value. Min is at L2 and L2+1
                // and max at L2+2 and L2+3, each compared with MatchParameter and shown through
                // Swap_Len.
                if (I1 > 300)
				{
                    if(MatchParameter(L2, 2))
					{
                        CloneDataB(L2);
                        CloneDataB(L2 + 1);
                        TextClone += "   " + ShowB + " Length Min : " + MyObj_Show.Swap_Len(L2, 2) + "\r\n";
                    }

                    if (MatchParameter((short)(L2 + 2), 2))
                    {
                        CloneDataB(L2 + 2);
                        CloneDataB(L2 + 3);
                        TextClone += "   " + ShowB + " Length Max : " + MyObj_Show.Swap_Len((short)(L2 + 2), 2) + "\r\n";
                    }
                }
                else if (I1 != 53 && I1 != 58) //UK_PLESS = 53, Telepen = 58
				{
                    if (MyParameter.BarcodeSetTable[3, L2] != LoadCheck[L2])
                    {
                        CloneDataB(L2);
                        TextClone += "   " + ShowB + " Length Min : " + MyParameter.BarcodeSetTable[3, L2].ToString() + "\r\n";
                    }

                    if (MyParameter.BarcodeSetTable[3, L2 + 1] != LoadCheck[L2 + 1])
                    {
                        CloneDataB(L2 + 1);
                        TextClone += "   " + ShowB + " Length Max : " + MyParameter.BarcodeSetTable[3, L2 + 1].ToString() + "\r\n";
                    }
                }

                // The code ID always occupies ID3 and ID3+1.
                if (MatchParameter(ID3, 2))
                {
                    CloneDataB(ID3);
                    CloneDataB(ID3 + 1);
                    TextClone += "   Set Code ID (" + ShowB + ") : " + MyObj_Show.ListStrShow(ID3, 2) + "\r\n";
                }
            }
        }
        #endregion

        #region 還原 1D Barcode EAN/UPC
        /// <summary>
        /// Handles one EAN/UPC symbology. Its four consecutive entries are the option byte at I1, a
        /// supplement byte at I1+1 and a two-entry code ID at I1+2. Indexes 63, 67, 71 and 75 each
        /// get extra bit checks.
        /// </summary>
        private void Clone_EAN_UPC(string ShowB, byte I1)
        {
            String svr = Convert.ToString(MyParameter.BarcodeSetTable[3, I1], 2).PadLeft(8, '0');
            String scvr = Convert.ToString(LoadCheck[I1], 2).PadLeft(8, '0');
            String PrintT = "";

            if (MyParameter.BarcodeSetTable[3, I1] != LoadCheck[I1])
            {
                if (svr.Substring(7, 1) != scvr.Substring(7, 1))
                    PrintT = PrintT + "   " + ShowB + " State : " + MyObj_Show.ConversionBinary(I1, 0, 3) + "\r\n";

                if (svr.Substring(7, 1) == "1")
                {
                    // Bit 1 (lead digit) is compared only when the mask allows it. Bit 2 (check
                    // digit) is always compared once the symbology is enabled.
                    if (svr.Substring(6, 1) != scvr.Substring(6, 1) && MyParameter.Check_RunLineType("1111100000"))
                        PrintT = PrintT + "   " + ShowB + " Lead digit : " + MyObj_Show.ConversionBinary(I1, 1, 2) + "\r\n";

                    if (svr.Substring(5, 1) != scvr.Substring(5, 1))
                        PrintT = PrintT + "   " + ShowB + " Check digit : " + MyObj_Show.ConversionBinary(I1, 2, 1) + "\r\n";

                    // For index 63: bit 3 is ISBN, bit 4 is ISSN under the wider mask, and bit 5
                    // has a label that depends on which mask passes.
                    if (I1 == 63)
					{
                        if (svr.Substring(4, 1) != scvr.Substring(4, 1))
                            PrintT = PrintT + "   EAN-13 ISBN : " + MyObj_Show.ConversionBinary(63, 3, 0) + "\r\n";

                        if (svr.Substring(3, 1) != scvr.Substring(3, 1) && MyParameter.Check_RunLineType("1111111000"))
                            PrintT = PrintT + "   EAN-13 ISSN : " + MyObj_Show.ConversionBinary(63, 4, 0) + "\r\n";

                        if (svr.Substring(2, 1) != scvr.Substring(2, 1) && MyParameter.Check_RunLineType("1111111000"))
                        {
                            // When the narrower mask also passes, bit 5 is labelled ISMN.
                            // Otherwise it is reported as ISBN format, and only while bit 3 (ISBN)
                            // is set in the table value.
                            if (MyParameter.Check_RunLineType("1111100000"))
                                PrintT = PrintT + "   EAN-13 ISMN : " + MyObj_Show.ConversionBinary(63, 5, 0) + "\r\n";
                            else if (svr.Substring(4, 1) == "1")
                                PrintT = PrintT + "   ISBN Format : " + MyObj_Show.ConversionBinary(63, 5, 8) + "\r\n";
                        }
                    }
                    else if (I1 == 67)
                    {
                        // For index 67, the mask decides the layout. With it, bits 6 and 5 are
                        // number system and EAN-13 expansion. Without it, the expansion flag is
                        // bit 3.
                        if (MyParameter.Check_RunLineType("0000000110"))
                        {
                            if (svr.Substring(1, 1) != scvr.Substring(1, 1))
                                PrintT = PrintT + "   UPC-A Number System : " + MyObj_Show.ConversionBinary(67, 6, 0) + "\r\n";
                            if (svr.Substring(2, 1) != scvr.Substring(2, 1))
                                PrintT = PrintT + "   UPC-A expand to EAN-13 : " + MyObj_Show.ConversionBinary(67, 5, 0) + "\r\n";
                        }
                        else if (svr.Substring(4, 1) != scvr.Substring(4, 1))
                            PrintT = PrintT + "   UPC-A expand to EAN-13 : " + MyObj_Show.ConversionBinary(67, 3, 0) + "\r\n";
                    }
                    else if (I1 == 71 && MyParameter.Check_RunLineType("0000011000"))
                    {
                        if (svr.Substring(4, 1) != scvr.Substring(4, 1))
                            PrintT = PrintT + "   EAN-8 Zero Extend : " + MyObj_Show.ConversionBinary(71, 3, 3) + "\r\n";
                    }
                    else if (I1 == 75)
                    {
                        // For index 75: bit 6 is number system under one mask, and bits 3 and 4
                        // are both labelled UPC-E0. Bit 3 needs a narrower mask than bit 4.
                        if (svr.Substring(1, 1) != scvr.Substring(1, 1) && MyParameter.Check_RunLineType("0000000110"))
                            PrintT = PrintT + "   UPC-E Number System : " + MyObj_Show.ConversionBinary(75, 6, 0) + "\r\n";
                        if (MyParameter.Check_RunLineType("1111100110"))
						{
                            if (svr.Substring(4, 1) != scvr.Substring(4, 1) && MyParameter.Check_RunLineType("1111100000"))
                                PrintT = PrintT + "   UPC-E0 : " + MyObj_Show.ConversionBinary(75, 3, 0) + "\r\n";
                            if (svr.Substring(3, 1) != scvr.Substring(3, 1))
                                PrintT = PrintT + "   UPC-E0 : " + MyObj_Show.ConversionBinary(75, 4, 0) + "\r\n";
                        }
                        // Bit 5 (expansion to UPC-A) is compared for index 75 without a mask.
                        if (svr.Substring(2, 1) != scvr.Substring(2, 1))
                            PrintT = PrintT + "   UPC-E expand to UPC-A : " + MyObj_Show.ConversionBinary(75, 5, 0) + "\r\n";
                    }
                }

                if (PrintT.Length > 0)
                {
                    CloneDataB(I1);
                    TextClone += PrintT;
                }
            }

            // The supplement byte and code ID are examined only when the table value has the
            // symbology enabled.
            if (svr.Substring(7, 1) == "1")
            {
                // svr and scvr now hold the supplement byte at I1+1. Unlike the option byte, there
                // is no whole-byte equality check first; the per-bit comparisons decide on their
                // own.
                svr = Convert.ToString(MyParameter.BarcodeSetTable[3, I1 + 1], 2).PadLeft(8, '0');
                scvr = Convert.ToString(LoadCheck[I1 + 1], 2).PadLeft(8, '0');
                PrintT = "";

                // Bits 0 to 3 are supplement-5, supplement-2, add-a-space (mask-gated) and
                // addenda-required. Differences in bits 4 to 7 add no lines and so never mark this
                // byte.
                if (svr.Substring(7, 1) != scvr.Substring(7, 1))
                    PrintT = PrintT + "   " + ShowB + " Supplement_5 : " + MyObj_Show.ConversionBinary((short)(I1 + 1), 0, 0) + "\r\n";
                if (svr.Substring(6, 1) != scvr.Substring(6, 1))
                    PrintT = PrintT + "   " + ShowB + " Supplement_2 : " + MyObj_Show.ConversionBinary((short)(I1 + 1), 1, 0) + "\r\n";
                if (svr.Substring(5, 1) != scvr.Substring(5, 1) && MyParameter.Check_RunLineType("1111100110"))
                    PrintT = PrintT + "   " + ShowB + " Add_a_space : " + MyObj_Show.ConversionBinary((short)(I1 + 1), 2, 0) + "\r\n";
                if (svr.Substring(4, 1) != scvr.Substring(4, 1))
                    PrintT = PrintT + "   " + ShowB + " Addenda_required : " + MyObj_Show.ConversionBinary((short)(I1 + 1), 3, 0) + "\r\n";

                if (PrintT.Length > 0)
                {
                    CloneDataB(I1 + 1);
                    TextClone += PrintT;
                }

                // For example, with I1 = 67 the code ID occupies entries 69 and 70, right after
                // the supplement byte at 68.
                if (MatchParameter(I1+2, 2))
                {
                    CloneDataB(I1 + 2);
                    CloneDataB(I1 + 3);
                    TextClone += "   Set Code ID (" + ShowB + ") : " + MyObj_Show.ListStrShow((short)(I1 + 2), 2) + "\r\n";
                }
            }
        }
        #endregion       
    }
}
