/*
 * Builds one settings page of ListView rows from working row 3 of MyParameter.BarcodeSetTable.
 * ShowPage stores the target list and dispatches on MyParameter.TreeItemNumber to a page method.
 * That method decides, row by row, whether a row appears, using Check_RunLineType masks, the
 * scanner number, firmware checks and state bits already in the table. Every row goes through Row,
 * which takes its text from a value converter and its byte range and bit mask for the compare with
 * row CheckTableState. Sym1D, Sym2D and EanUpc share one pattern: a state row first, and the other
 * rows only while its bit 0 is set.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// The older lines' pages and the value texts their editors and the Cloning Mode sheet read,
    /// from working row 3 of MyParameter.BarcodeSetTable. Each row carries the label that
    /// ZALRIVO_Window's Chk mappers turn into a table place and an editor, and a drop-down row
    /// shows its value as the list item that the mapper's Swap_ converter (or list index) reads
    /// back; a number row shows the number with the suffix ZALRIVO_Window.TextShow strips. Detail
    /// rows of a symbology appear only while its state bit is on. A row whose bytes differ from
    /// row CheckTableState gets the "Remarks" image (3).
    /// </summary>
    public partial class T_L_ViewObj
    {
        /// <summary>
        /// Target of every Row call. It is set at the start of ShowPage, so building rows before
        /// ShowPage has run throws a NullReferenceException.
        /// </summary>
        private ListView ObjPage;

        /// <summary>
        /// Reads only working row 3; a Place beyond the table's second dimension throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static byte Tb(int Place) { return MyParameter.BarcodeSetTable[3, Place]; }
        private static bool L(string LineMask) { return MyParameter.Check_RunLineType(LineMask); }
        /// <summary>
        /// Shift binds tighter than &amp;, so this tests one bit: with byte 0x05, bits 0 and 2 are
        /// on and bit 1 is off.
        /// </summary>
        private static bool On(int Place, int Bit) { return (Tb(Place) >> Bit & 1) == 1; }
        private static byte LineType { get { return Properties.Settings.Default.Run_LineType; } }
        private static ushort ScannerTab { get { return MyParameter.ScannerNumbers_Tab; } }

        /// <summary>
        /// Len 0 compares nothing, so such a row is never marked. Mask applies to every byte of the
        /// range; in the calls here, multi-byte rows all use the default 0xFF.
        /// </summary>
        private void Row(string Name, string Value, int Place, int Len, int Mask = 0xFF)
        {
            bool Remarks = false;
            for (int i = 0; i < Len; i++)
                if (((Tb(Place + i) ^ MyParameter.BarcodeSetTable[MyParameter.CheckTableState, Place + i]) & Mask) != 0) Remarks = true;
            ListViewItem ObjLVI = new ListViewItem(Name);
            // Turned off so the value sub-item keeps its own navy colour instead of the item's
            // style.
            ObjLVI.UseItemStyleForSubItems = false;
            ObjLVI.Font = Properties.Settings.Default.Sys_UsuallyFont;
            if (Remarks) ObjLVI.ImageIndex = 3;
            ObjLVI.SubItems.Add(Value, Color.Navy, ObjLVI.BackColor, ObjLVI.Font);
            ObjPage.Items.Add(ObjLVI);
        }
        /// <summary>
        /// The compare mask covers only bit Bit, so changes to other settings sharing the byte
        /// don't mark this row.
        /// </summary>
        private void Flag(string Name, short Tab, byte Bit, byte Mode) { Row(Name, ConversionBinary(Tab, Bit, Mode), Tab, 1, 1 << Bit); }
        /// <summary>
        /// Covers bits Bit and Bit - 1, e.g. Bit 3 gives mask 0x0C; Bit must be at least 1.
        /// </summary>
        private void Pair(string Name, short Tab, byte Bit, byte Mode) { Row(Name, SwapBinary(Tab, Bit, Mode), Tab, 1, 3 << (Bit - 1)); }
        /// <summary>
        /// The byte as a decimal number with Unit appended, compared as a whole byte.
        /// </summary>
        private void Num(string Name, int Place, string Unit = "") { Row(Name, Tb(Place) + Unit, Place, 1); }
        /// <summary>
        /// All Len bytes are compared, including those after the terminator at which ListStrShow
        /// stops.
        /// </summary>
        private void Str(string Name, short Tab, byte Len) { Row(Name, ListStrShow(Tab, Len), Tab, Len); }
        /// <summary>
        /// Two bytes, read high byte first and compared together.
        /// </summary>
        private void Len2(string Name, int Tab) { Row(Name, Swap_Len((short)Tab, 2), Tab, 2); }

        /// <summary>
        /// A one-dimensional symbology: its state, and while it is on the Details rows, the
        /// lengths at Place + 1 and + 2 and the code ID at Place + 3.
        /// </summary>
        private void Sym1D(string State, string Len, string Id, short Place, Action Details)
        {
            // Layout taken from Place: bit 0 of Place is the state, Place + 1 and + 2 the lengths,
            // and Place + 3 and + 4 the code ID.
            Flag(State + " State", Place, 0, 3);
            // With the state off only the state row is shown; Details and the lengths are skipped.
            if (!On(Place, 0)) return;
            // Details runs before the length rows, so a symbology's extra flags appear between its
            // state and its lengths.
            if (Details != null) Details();
            Num(Len + " Length Min", Place + 1);
            Num(Len + " Length Max", Place + 2);
            Str("Set Code ID (" + Id + ")", (short)(Place + 3), 2);
        }
        /// <summary>
        /// Uses Name for the state, length and code ID labels alike.
        /// </summary>
        private void Sym1D(string Name, short Place, Action Details) { Sym1D(Name, Name, Name, Place, Details); }

        /// <summary>A two-dimensional symbology: state bit 0 of State, two-byte lengths at Min and Min + 2, code ID at Id.</summary>
        private void Sym2D(string Name, short State, int Min, int Id, string IdName = null)
        {
            Flag(Name + " State", State, 0, 3);
            // As in Sym1D, rows after the state appear only while bit 0 of State is on.
            if (!On(State, 0)) return;
            Len2(Name + " Length Min", Min);
            Len2(Name + " Length Max", Min + 2);
            Str("Set Code ID (" + (IdName ?? Name) + ")", (short)Id, 2);
        }
        /// <summary>
        /// Lengths at Place + 1 and + 3 (two bytes each) and code ID at Place + 5; e.g. PDF417 at
        /// 310 reads 311, 313 and 315.
        /// </summary>
        private void Sym2D(string Name, short Place, string IdName = null) { Sym2D(Name, Place, Place + 1, Place + 5, IdName); }

        /// <summary>Check digit rows of the 2 of 5 codes; lines 7 and 8 set these through the state.</summary>
        private Action CheckDigit(string Name, short Place)
        {
            // Returned as a deferred action, so the rows are built only when Sym1D calls it after
            // finding the state on.
            return () =>
            {
                if (L("0000000110")) return;
                // Bit 1 is the check itself; bit 2 is whether the check digit is sent.
                Flag(Name + " CDV", Place, 1, 3);
                Flag(Name + " Check digit", Place, 2, 1);
            };
        }

        /// <summary>Fills the list with page MyParameter.TreeItemNumber of an older line.</summary>
        private void ShowPage(ListView ObjList)
        {
            // Must be set before any page method runs, since Row adds to it.
            ObjPage = ObjList;
            // Page numbers without a case (0, 3, 4, 6, 37, 38, 47 to 49 and above 50) add no rows.
            switch (MyParameter.TreeItemNumber)
            {
                case 1: Page01_Interface(); break;
                case 2: Page02_Reading(); break;
                case 5: Page05_Others(); break;
                case 7: Page07_OtherPostal(); break;
                // Korea Post keeps its check flag in bit 1 of its own state byte.
                case 8: Sym1D("Korea Post", 275, () => Flag("Korea Post Check digit", 275, 1, 1)); break;
                case 9: Sym1D("China Post", 270, null); break;
                // NEC 2/5 reads place 23, like Toshiba 2/5 on page 14; here bits 2 and 1 are read
                // as one two-bit CDV value.
                case 10: Sym1D("NEC 2/5", 23, () => Pair("NEC 2/5 CDV", 23, 2, 4)); break;
                case 11: Page11_Code39(); break;
                case 12: Page12_Codabar(); break;
                case 13: Page13_Interleaved(); break;
                case 14: Sym1D("Toshiba 2/5", 23, CheckDigit("Toshiba 2/5", 23)); break;
                case 15: Sym1D("Standard 2/5", 28, CheckDigit("Standard 2/5", 28)); break;
                case 16: Sym1D("Matrix 2/5", 33, CheckDigit("Matrix 2/5", 33)); break;
                case 17: Sym1D("Industrial 2/5", 38, CheckDigit("Industrial 2/5", 38)); break;
                case 18: Sym1D("Code11 2/5", 43, () =>
                    {
                        CheckDigit("Code11 2/5", 43)();
                        Flag("Code11 2/5 digits CD", 43, 3, 5);
                    }); break;
                case 19: Page19_Plessey(); break;
                case 20:
                    // Telepen has no length rows. Bit 1 picks the output form, and the code ID
                    // sits at 61 and 62.
                    Flag("Telepen State", 58, 0, 3);
                    if (On(58, 0))
                    {
                        Flag("Telepen Code Output", 58, 1, 6);
                        Str("Set Code ID (Telepen)", 61, 2);
                    }
                    break;
                // ISBN (bit 3) is always listed while the state is on, and ISSN only on the
                // 1111111000 lines. After that, the 1111100000 lines add ISMN; the others add the
                // ISBN format, but only while ISBN is on.
                case 21: EanUpc("EAN-13", 63, () =>
                    {
                        Flag("EAN-13 ISBN", 63, 3, 0);
                        if (!L("1111111000")) return;
                        Flag("EAN-13 ISSN", 63, 4, 0);
                        if (L("1111100000")) Flag("EAN-13 ISMN", 63, 5, 0);
                        else if (On(63, 3)) Flag("ISBN Format", 63, 6, 8);
                    }); break;
                case 22: EanUpc("UPC-A", 67, () =>
                    {
                        if (!L("0000000110")) { Flag("UPC-A expand to EAN-13", 67, 3, 0); return; }
                        Flag("UPC-A Number System", 67, 6, 0);
                        Flag("UPC-A expand to EAN-13", 67, 5, 0);
                    }); break;
                case 23: EanUpc("EAN-8", 71, () => { if (L("0000011000")) Flag("EAN-8 Zero Extend", 71, 3, 3); }); break;
                case 24: EanUpc("UPC-E", 75, () =>
                    {
                        // Each row has its own line mask; only the expansion to UPC-A in bit 5 is
                        // listed on every line.
                        if (L("0000000110")) Flag("UPC-E Number System", 75, 6, 0);
                        if (L("1111100000")) Flag("UPC-E0", 75, 3, 0);
                        if (L("1111100110")) Flag("UPC-E1", 75, 4, 0);
                        Flag("UPC-E expand to UPC-A", 75, 5, 0);
                    }); break;
                case 25: Sym1D("Code93", 79, () => { if (L("0000011000")) Flag("Code93 Check digit", 79, 2, 1); }); break;
                case 26: Page26_Code128(); break;
                case 27: Page27_DataBar(); break;
                case 28: Page28_2D(); break;
                case 29: Page29_GS1Other(); break;
                case 30:
                    Sym2D("PDF417", 310);
                    if (L("0000000110")) Sym2D("MicroPDF417", 319);
                    break;
                case 31: Sym2D("QR(Micro)", 327, "QR & Micro"); break;
                case 32: Sym2D("Data Matrix", 335); break;
                case 33: Sym2D("Maxicode", 343); break;
                // Both Codablock variants share this page, each with its own state byte.
                case 34: Sym2D("Codablock A", 350); Sym2D("Codablock F", 357); break;
                case 35: Sym2D("Aztec", 364); break;
                case 36: Sym2D("Han Xin Code", 372); break;
                case 39: Page39_Composite(); break;
                case 40: Page40_EditGroups(); break;
                case 41: case 42: case 43: case 44: case 45: case 46: PageFormat(); break;
                case 50:
                    // Scanners 56 and 156 get an empty page.
                    if (ScannerTab == 56 || ScannerTab == 156) break;
                    // Each symbology here is one state byte followed by a two-byte code ID, with
                    // no lengths.
                    foreach (var Sym in new[] { Tuple.Create("TLC39", (short)380), Tuple.Create("DotCode", (short)383), Tuple.Create("Grid Matrix", (short)386) })
                    {
                        Flag(Sym.Item1 + " State", Sym.Item2, 0, 3);
                        if (On(Sym.Item2, 0)) Str("Set Code ID (" + Sym.Item1 + ")", (short)(Sym.Item2 + 1), 2);
                    }
                    break;
            }
        }

        //------- pages ---------------------------------------------------
        private void Page01_Interface()
        {
            if (!L("0000011110")) Row("Computer Type", Show01ComputerType(), 139, 1);
            Row("Interface", Show01InterfaceMode(), 140, 1);
            // Interface 8 is Memory Mode in Show01InterfaceMode's list. It gets the memory rows
            // without a state row, the clock and the power-off timer, and none of the delay rows.
            if (Tb(140) == 8)
            {
                Memory(false);
                Row("Date & Time", DateTimeText(), 210, 12);
                // Len 8 spans 162 to 169, so a change in the minutes (162) or the seconds (169)
                // marks the row.
                Row("Power-off Timeout (mm:ss)", Show01BT_AutoOff(), 162, 8);
            }
            else
            {
                if (L("0000101100"))
                {
                    // Bit 5 of 163; the mask keeps the iOS Hotkey bit (6) from marking this row.
                    if (ScannerTab == 4) Row("Batch Mode", Show01Tab163(5), 163, 1, 0x20);
                    Row("iOS Hotkey", Show01Tab163(6), 163, 1, 0x40);
                    Row("Power-off Timeout (mm:ss)", Show01BT_AutoOff(), 162, 8);
                    if (MyParameter.RunBTset || L("0000001100"))
                    {
                        // Interface 7 is Bluetooth (SPP), the only one given a PIN row.
                        if (Tb(140) == 7) Str("SPP-Pin Code", 225, 8);
                        Str("BT-ID", 234, 16);
                    }
                    if (ScannerTab == 4) Memory(true);
                }
                // Interfaces 1 (RS-232) and 4 (USB COM) share the flow rows; the port settings
                // appear only for RS-232 on the 1111010010 lines.
                if (Tb(140) == 1 || Tb(140) == 4)
                {
                    if (Tb(140) == 1 && L("1111010010"))
                    {
                        Row("Baud Rate", Show04RS232BaudRate(), 142, 1);
                        // Byte 143 packs the data length in bits 0-1, parity in 2-4 and stop bits
                        // in 5-6. Each row's mask covers only its own field.
                        Row("Data Length", Show04Tab143(1), 143, 1, 0x03);
                        Row("Data Parity", Show04Tab143(4), 143, 1, 0x1C);
                        Row("Data Stop Bits", Show04Tab143(6), 143, 1, 0x60);
                        Row("Handshaking (RTS / CTS)", Show04Handshaking(), 144, 1);
                    }
                    Flag("ACK / NAK", 145, 7, 0);
                    // Bits 1 and 0 of 145: 0 is 1 sec, 1 is 3 sec, 2 is 10 sec, 3 is unlimited.
                    Pair("Flow Control Timeout", 145, 1, 1);
                    Flag("BCC Character", 145, 6, 0);
                }
                else if (Show01CheckIsHID())
                {
                    Row("Keyboard Layout", Show03KeyboardLayout(), 146, 1);
                    Pair("Capital Lock Mode", 149, 1, 0);
                    Flag("Numeric Keypad Output", 149, 2, 0);
                    Flag("Function Code", 149, 5, 0);
                    if (!(ScannerTab == 55 || MyParameter.IsMT820x(2) || (ScannerTab == 51 && MyParameter.VersionNumber(6, 2) > 2)))
                        Flag("HT/CR/ESC -> TAB/Enter/Escape", 149, 6, 0);
                    if ((LineType == 7 && MyParameter.VersionNumber(6, 2) > 1) || (ScannerTab == 51 && MyParameter.VersionNumber(6, 2) > 2) || MyParameter.IsMT820x(1))
                    {
                        Flag("UTF8 -> Unicode", 145, 4, 3);
                        Pair("TAB/Enter/Escape Converts", 176, 7, 5);
                    }
                    if (MyParameter.IsMT820x(1)) Flag("CR+LF Converts to CR", 145, 3, 3);
                }
                // Both delays are listed on every interface except Memory Mode.
                Row("Interblock Delay", Show03InterblockDelay(), 147, 1);
                Row("Intercharacter Delay", Show03IntercharacterDelay(), 148, 1);
            }
            // The terminator comes last on every interface, Memory Mode included.
            Row("Terminator", Show01Terminator(), 141, 1);
        }

        /// <summary>The memory rows: the state (not on the Memory Mode interface) and, while on, the format.</summary>
        private void Memory(bool State)
        {
            // True puts Memory Status first and hides the rest while it is off. False, used for
            // Memory Mode, shows the format rows without a state row.
            if (State)
            {
                Flag("Memory Status", 190, 0, 3);
                if (!On(190, 0)) return;
            }
            Flag("Qty Status", 190, 1, 0);
            // The leading space indents the format rows under the status rows.
            Row(" Date format", Show05MemoryF_YMD(), 191, 1);
            Row(" Time format", Show05MemoryF_HMS(), 192, 1);
            Row(" Field Separator", MyParameter.Show_StringSwap(Tb(193)), 193, 1);
            // Len 8 covers the field count at 194 and the seven field codes at 195 to 201 that
            // Show05MemoryF_Out reads.
            Row(" Data Format", Show05MemoryF_Out(), 194, 8);
        }

        private void Page02_Reading()
        {
            Row("Reading Mode", Show02ReadingMode(), 150, 1);
            // With the newer timers, intervals are stored as SameCode steps instead of whole
            // seconds; this flag picks the reading used below.
            bool NewTimer = (LineType == 7 && MyParameter.VersionNumber(6, 2) > 1) || MyParameter.IsMT820x(1);
            // Reading mode 1 is Flash Mode; on the 0110100000 lines its timeout replaces the scan
            // interval.
            if (Tb(150) == 1 && L("0110100000")) Num("Flash Timeout", 166, " sec");
            else if (L("0000011110"))
            {
                if (NewTimer) Row("Scan Intervals", SameCode(156, Tb(156)), 156, 1);
                else if (LineType == 5) Row("Scan Intervals", Show02_ScanTimer(166), 166, 1);
                else Num("Scan Intervals", 166, LineType == 8 ? "" : " sec");
            }
            if (MyParameter.Check_ParametersRun(150, "0100011000") && L("0110000000"))
                Row("Identical Read Interval", Tb(165) + (MyParameter.RunNewSet ? " x 0.1s" : " sec"), 165, 1);
            else if ((MyParameter.Check_ParametersRun(150, "0000011000") && L("0000011000")) ||
                     (MyParameter.Check_ParametersRun(150, "0000010100") && L("0000000110")))
            {
                if (NewTimer || L("0000010010")) Row("Identical Read Interval", Show02SameCodeUnwork(3), 165, 1);
                else Num("Identical Read Interval", 165, " sec");
                if (Tb(150) == 5 && L("0000000110")) IdenticalAutoOff(NewTimer);
            }
            if (Tb(150) == 6 && L("0110111000")) Num("Continuous Auto Off Timeout", 167, " sec");
            // Modes 7 and 10 are the auto-sensing modes of Show02ReadingMode.
            if ((Tb(150) == 7 || Tb(150) == 10) && L("0101000000"))
            {
                Num("Auto-sensing Timeout", 171, " sec");
                IdenticalAutoOff(NewTimer);
                Flag("Magnetic Switch", 173, 1, 0);
                if (LineType == 3 && Tb(150) == 7) Flag("Auto-sensing Supplement LED", 173, 0, 0);
                if (ScannerTab == 3) Pair("Auto-sensing Range", 173, 3, 3);
            }
            else if (L("0000011110"))
                Row(ScannerTab == 9 || MyParameter.IsMT820x(2) || LineType == 7 ? "Imager Sensitivity" : "CCD Sensor Sensitivity", Show02Sensitivity(), 171, 1);
            if (LineType == 5 && Tb(150) == 5) Pair("Auto-sensing Range", 173, 3, 3);
            else if (LineType == 5 && Tb(150) == 7) Flag("Infrared Sensor Status", 173, 4, 3);
            else if (LineType == 8 && Tb(150) == 7) Flag("Magnetic Switch", 173, 1, 0);
            if ((MyParameter.Check_ParametersRun(150, "00110000000") && L("0110100000")) ||
                (MyParameter.Check_ParametersRun(150, "00100110000") && L("0000001000")))
                Num("LED Auto-Off Timeout", 168, " sec");
            else if (L("0000000110"))
            {
                if ((LineType == 7 && MyParameter.VersionNumber(7, 1) > 1) || MyParameter.IsMT820x(1)) Row("LED Auto-Off Timeout", SameCode(168, Tb(168)), 168, 1);
                else Num("LED Auto-Off Timeout", 168, LineType == 8 ? "" : " sec");
            }
            // Modes 2 and 3 are Trigger and Toggle.
            if ((Tb(150) == 2 || Tb(150) == 3) && L("0110100000")) Flag("Scan Timeout Control", 164, 1, 3);
            if ((MyParameter.Check_ParametersRun(150, "01001100000") && L("0110000000")) || LineType == 8) Flag("Trigger Control", 164, 0, 3);
            if (LineType == 8) Flag("Mobile Display Mode", 164, 5, 3);
            if (L("1111100000")) Num("Accuracy Adjustment", 151, " num");
            // Code ID and Send Data Length are listed on every line.
            Row("Code ID", Show02CodeID(), 104, 1);
            Flag("Send Data Length", 149, 3, 0);
            if (L("0000011110")) Flag("Data Length Digits", 159, 5, 9);
        }

        /// <summary>"Identical Read Auto-Off": line 8 keeps it with the interval (165), the others at 172.</summary>
        private void IdenticalAutoOff(bool NewTimer)
        {
            if (L("0000000010") && !MyParameter.IsMT820x(1)) Row("Identical Read Auto-Off", SameCode(165, Tb(165)), 165, 1);
            else if (NewTimer) Row("Identical Read Auto-Off", SameCode(172, Tb(172)), 172, 1);
            else Num("Identical Read Auto-Off", 172, " sec");
        }

        private void Page05_Others()
        {
            bool MT8 = LineType == 8 && MyParameter.IsMT820x(2);
            if (LineType == 0 && ScannerTab == 54)
            {
                Pair("Output Format", 180, 1, 10);
                Flag("FJ Specified Mode", 180, 2, 7);
                Num("PDC-70 Start", 186);
                Num("PDC-70 Length", 187);
                Flag("Code ID Position", 180, 5, 10);
                Flag("Data Length Type", 149, 7, 11);
                Flag("Beep Sequence", 180, 6, 13);
                Pair("Beep Volume", 159, 2, 12);
            }
            Str("Preamble", 106, 16);
            Str("Postamble", 123, 16);
            Row("Beep Tone", Show05BeepTone(), 152, 1);
            // Beep Mode and the beep duration appear only while byte 152 is not 0 (Beep Off). Beep
            // Mode covers bits 7 and 6 of 164, mask 0xC0.
            if (L("0000101110") && Tb(152) != 0) Row("Beep Mode", Show05Tab164(6), 164, 1, 0xC0);
            if (Tb(152) != 0 && ((L("0000101110") && Tb(140) > 5) || LineType == 8))
                Row("Good Read Beep Duration", Show05_ST_Good(), 177, 1);
            if (L("0000101110")) Flag("Vibration", 159, 7, 3);
            if (L("0000011110"))
            {
                Flag("Good Read LED", 159, 2, 3);
                Flag("No-Read Status", 159, 3, 2);
                // The message is up to 10 bytes from 178 for scanner 51 and 7 for other scanners.
                // It is listed only while No-Read bit 3 of 159 is set.
                if (On(159, 3)) Str("No-Read Message", 178, (byte)(ScannerTab == 51 ? 10 : 7));
            }
            if (ScannerTab == 2 || LineType == 3)
            {
                Flag("Idle Mode", 159, 0, 3);
                // Idle timeout in minutes, listed only while Idle Mode (bit 0 of 159) is on.
                if (On(159, 0)) Num("Idle Mode Timeout", 161, " min");
            }
            if (LineType == 3) Flag("Anti-Sunlight (Toshiba CCD 1254)", 164, 4, 3);
            if ((ScannerTab == 1 || LineType == 1) && !MT8) Row("LED Illumination", Show05BiColorState(), 170, 1);
            // On these lines the setup code is the whole byte 153, where 0xCC means Disable, so
            // any change marks the row. Elsewhere only bit 0 counts.
            if (L("1111100000")) Row("Setup Code", EnableShow(153, 0, 0), 153, 1);
            else
            {
                Flag("Setup Code", 153, 0, 3);
                if (MT8) Row("HID OS-Type", Show05Tab153(3), 153, 1, 0x0C);
            }
            if (ScannerTab == 1)
            {
                // Byte 176 packs the intensity in bits 0-2, ambient sensitivity in 3-5 and the LED
                // in 6-7, each masked on its own.
                Row("Laser Intensity", Show05Tab176(2), 176, 1, 0x07);
                Row("Ambient Sensitivity", Show05Tab176(5), 176, 1, 0x38);
                Row("Good Read LED Indicator", Show05Tab176(7), 176, 1, 0xC0);
            }
            if (MT8)
            {
                Flag("Keyboard-Type", 189, 3, 12);
                // Byte 170 in tens of milliseconds; the LED Illumination row above excludes MT8,
                // so the byte is shown with only one meaning.
                Row("Output Pause(0x81) Time", Show03DelayTime(), 170, 1);
                Flag("HID Output Pause(0x81)", 145, 2, 0);
            }
            if (L("0000000110")) Num("Bypass Mode Timeout", 379);
            Flag("Negative Barcode", 149, 4, 3);
        }

        private void Page07_OtherPostal()
        {
            // Byte 280 selects the postal set; the rows below depend on it directly or through
            // Show07Check_RunType.
            Row("Other Postal Codes", Show07SelectPostal(), 280, 1);
            if (Tb(280) == 1)
            {
                // The Australian interpretation is bits 1 and 0 of 283.
                Row("Australian Post Interpretation", Show07Australian(0), 283, 1, 0x03);
                Str("Set Code ID (Australian)", 286, 2);
            }
            // Masks are indexed by postal type minus 1. "00001…" has '1' at type 5 (Planet), and
            // further ones at the combined sets that contain Planet, such as 12, 13 and 15.
            if (Show07Check_RunType("00001000000110100100111011011")) Flag("Planet CDV", 284, 0, 1);
            if (Show07Check_RunType("00000100001001010001110111111")) Flag("Postnet CDV", 284, 1, 1);
            if (Show07Check_RunType("00000011000000000000000000000")) Str("Set Code ID (British)", 288, 2);
            // Canadian is type 30, beyond the 29-character masks, so it is tested by value;
            // Japanese is 3 and Netherlands 4.
            if (Tb(280) == 30) Str("Set Code ID (Canadian)", 290, 2);
            if (Tb(280) == 3) Str("Set Code ID (Japanese)", 292, 2);
            if (Tb(280) == 4) Str("Set Code ID (Netherlands)", 294, 2);
            if (Show07Check_RunType("01000001000000000000000000000")) Str("Set Code ID (InfoMail)", 296, 2);
            if (Show07Check_RunType("00000000010000111001011101111")) Str("Set Code ID (Intelligent Mail)", 298, 2);
            if (Show07Check_RunType("00001000000110100100111011011")) Str("Set Code ID (Planet)", 300, 2);
            if (Show07Check_RunType("00000000100011001010101110111")) Str("Set Code ID (Postal-4i)", 302, 2);
            if (Show07Check_RunType("00000100001001010001110111111")) Str("Set Code ID (Postnet)", 304, 2);
        }

        private void Page11_Code39()
        {
            // Code39's byte is place 0, so Sym1D reads its lengths at 1 and 2 and its code ID at 3
            // and 4.
            Sym1D("Code39", "Code 39", "Code 39", 0, () =>
            {
                if (L("0000000110")) Pair("Code39 CDV", 0, 2, 4);
                else
                {
                    Flag("Code39 CDV", 0, 1, 3);
                    Flag("Code39 Check digit", 0, 2, 1);
                }
                Flag("Code39 Start - Stop", 0, 3, 2);
                Flag("Full ASCII C39", 0, 4, 3);
                // Full ASCII and Code32 have their own IDs at 5 and 7, listed only while their
                // bits (4 and 5) are on.
                if (On(0, 4)) Str("Set Code ID (Full ASCII C39)", 5, 2);
                // Code32 exists only on the 1111100110 lines.
                if (!L("1111100110")) return;
                Flag("Code32 State", 0, 5, 3);
                if (!On(0, 5)) return;
                if (L("1111100000"))
                {
                    Flag("Code32 Leading", 0, 6, 2);
                    Flag("Code32 Tailing", 0, 7, 2);
                }
                Str("Set Code ID (Code 32)", 7, 2);
            });
        }

        private void Page12_Codabar()
        {
            Flag("Codabar State", 9, 0, 3);
            // Byte 10 holds extra flags and the lengths are at 11 and 12, so the layout differs
            // from Sym1D's and the rows are built here.
            if (!On(9, 0)) return;
            if (L("0000000110"))
            {
                Pair("Codabar CDV", 9, 2, 4);
                Flag("Codabar CDV-MOD", 10, 7, 4);
                // Bits 5 and 4 of byte 9, mode 6: Off, On or Require "D".
                Row("Symbol Concatenation", Show12SymbolConcatenation(), 9, 1, 0x30);
            }
            else
            {
                Flag("Codabar CDV", 9, 1, 3);
                Flag("Codabar Check digit", 9, 2, 1);
                // On the other lines, bits 5 and 4 give the start/stop letter case.
                Pair("Codabar Start - Stop TYPE", 9, 5, 2);
            }
            Flag("Codabar Start - Stop", 9, 3, 2);
            if (L("1111100000")) Flag("Codabar CLSI Format", 9, 6, 0);
            Num("Codabar Length Min", 11);
            Num("Codabar Length Max", 12);
            Str("Set Code ID (Codabar)", 13, 2);
            if (!L("1111100000")) return;
            Flag("ABC / CX / Coupling - Codabar Adjacent required", 10, 6, 0);
            string[] Names = { "ABC-Codabar", "CX-Codabar", "Codabar-Coupling" };
            // Adjacent code i uses bits 2i (on) and 2i + 1 (insert data) of byte 10, with its
            // insert character at 15 + i; e.g. CX-Codabar uses bits 2 and 3 and place 16.
            for (byte i = 0; i < 3; i++)
            {
                Flag(Names[i], 10, (byte)(i * 2), 0);
                if (!On(10, i * 2)) continue;
                Flag(Names[i] + " insert data", 10, (byte)(i * 2 + 1), 0);
                Str(Names[i] + " insert character", (short)(15 + i), 1);
            }
        }

        private void Page13_Interleaved()
        {
            Sym1D("Interleaved 2/5", 18, () =>
            {
                if (L("0000000110")) Pair("Interleaved 2/5 CDV", 18, 2, 4);
                else CheckDigit("Interleaved 2/5", 18)();
                // Bits 4 and 3 of 18: 01 suppresses the last digit and 11 the first; 10 has no
                // text.
                if (L("1111100000")) Row("First / Last digit suppressed", Show13Suppressed(), 18, 1, 0x18);
            });
            // On the 0000011110 lines, which have no suppression row, ITF-14 and ITF-6 reuse bits
            // 3 to 6 of byte 18.
            if (!L("0000011110")) return;
            Flag("ITF-14 State", 18, 3, 3);
            if (On(18, 3)) Flag("ITF-14 Check digit", 18, 4, 1);
            Flag("ITF-6 State", 18, 5, 3);
            if (On(18, 5)) Flag("ITF-6 Check digit", 18, 6, 1);
        }

        private void Page19_Plessey()
        {
            if (L("0000000110")) Sym1D("MSI Plessey", 48, () => Row("MSI Plessey CDV", Show19Mod11(1), 48, 1, 0x38));
            else
            {
                Sym1D("MSI Plessey", 48, () =>
                {
                    // Bits 4 and 3 of 48 (mask 0x18).
                    Row("MSI Plessey CDV mod10", Show19Mod11(0), 48, 1, 0x18);
                    Flag("MSI Plessey Check digit", 48, 2, 1);
                });
                // UK Plessey's state is at 53, with its lengths at 54 and 55.
                Sym1D("UK Plessey", 53, () => Flag("UK Plessey Check digit", 53, 2, 1));
            }
        }

        /// <summary>EAN-13, UPC-A, EAN-8, UPC-E: the code's byte, its supplement byte next and the code ID after.</summary>
        private void EanUpc(string Name, short Place, Action Details)
        {
            Flag(Name + " State", Place, 0, 3);
            if (!On(Place, 0)) return;
            if (L("1111100000")) Flag(Name + " Lead digit", Place, 1, 2);
            Flag(Name + " Check digit", Place, 2, 1);
            // Details is called without a null check, so every caller passes an action. It runs
            // before the supplement rows.
            Details();
            // The supplement flags are bits 0 to 3 of the byte after the state byte; the code ID
            // sits at Place + 2 and + 3.
            short Sup = (short)(Place + 1);
            Flag(Name + " Supplement_5", Sup, 0, 0);
            Flag(Name + " Supplement_2", Sup, 1, 0);
            if (L("1111100110")) Flag(Name + " Add_a_space", Sup, 2, 0);
            Flag(Name + " Addenda_required", Sup, 3, 0);
            Str("Set Code ID (" + Name + ")", (short)(Place + 2), 2);
        }

        private void Page26_Code128()
        {
            Flag("Code128 State", 84, 0, 3);
            if (L("0000000110")) Flag("ISBT Concatenation", 84, 7, 3);
            else
            {
                Flag("EAN-128 State", 84, 1, 3);
                if (On(84, 1) && L("1111100000"))
                {
                    Flag("EAN-128 code_id", 84, 2, 3);
                    Flag("EAN-128 FUNC1", 84, 3, 2);
                }
            }
            // The Code128 lengths and ID are listed only while bit 0 of 84 is on.
            if (On(84, 0))
            {
                Num("Code128 Length Min", 86);
                Num("Code128 Length Max", 87);
                Str("Set Code ID (Code128)", 88, 2);
            }
            if (L("0000000110"))
            {
                Flag("GS1 128 State", 85, 0, 3);
                if (!On(85, 0)) return;
                Num("GS1 128 Length Min", 58);
                Num("GS1 128 Length Max", 59);
                Str("Set Code ID (GS1 128)", 90, 2);
            }
            else if (On(84, 1))
            {
                Str("Set Code ID (EAN-128)", 90, 2);
                // The customized FUNC1 character is one byte at 92, listed only while FUNC1 bit 3
                // is on.
                if (On(84, 3) && L("1111100000")) Str("EAN-128 Customized FUNC1 character", 92, 1);
            }
        }

        private void Page27_DataBar()
        {
            // DataBar, Limited and Expanded have state bytes at 93, 96 and 99. Each is followed by
            // its code ID, except that Expanded has two length bytes first.
            Flag("GS1 DataBar State", 93, 0, 3);
            if (On(93, 0))
            {
                if (L("1111100000")) Flag("GS1 DataBar Check digit", 93, 1, 1);
                if (L("1111111000")) Flag("GS1 DataBar Prefix number", 93, 2, 2);
                if (L("1111100000")) Flag("GS1 DataBar Stacked / Omnidiectional", 93, 3, 3);
                Str("Set Code ID (GS1 DataBar)", 94, 2);
            }
            // Limited and Expanded exist only on the 1111100110 lines.
            if (!L("1111100110")) return;
            Flag("GS1 DataBar Limited", 96, 0, 3);
            if (On(96, 0))
            {
                if (L("1111100000"))
                {
                    Flag("GS1 DataBar Limited Check digit", 96, 1, 1);
                    Flag("GS1 DataBar Limited Prefix number", 96, 2, 2);
                }
                Str("Set Code ID (GS1 DataBar Limited)", 97, 2);
            }
            Flag("GS1 DataBar Expanded", 99, 0, 3);
            if (!On(99, 0)) return;
            if (L("1111100000")) Flag("GS1 DataBar Expanded Stacked", 99, 3, 3);
            Num("GS1 DataBar Expanded Length Min", 100);
            Num("GS1 DataBar Expanded Length Max", 101);
            Str("Set Code ID (GS1 DataBar Expanded)", 102, 2);
        }

        /// <summary>
        /// The 2D page of lines 0 to 4, in the places ZALRIVO_Window.Chk28_2Dbarcode gives; on a
        /// scanner without 2D these places hold Toshiba, Telepen and GS1 DataBar settings.
        /// </summary>
        private void Page28_2D()
        {
            // Places are given one by one. PDF417 has state 156, lengths 24 and 26 and ID 157; QR
            // has 62, 96 and 98, and 58. Data Matrix has 85, 100 and 102, and 60; Han Xin has 384,
            // 385 and 387, and 389.
            Sym2D("PDF417", 156, 24, 157);
            Sym2D("QR Code", 62, 96, 58);
            // Micro-QR is bit 1 of the QR state byte and has no rows of its own; it is listed even
            // while QR is off.
            Flag("Micro-QR State", 62, 1, 3);
            Sym2D("Data Matrix", 85, 100, 60);
            Sym2D("Han Xin Code", 384, 385, 389);
            Flag("Negative Barcode", 149, 4, 3);
        }

        private void Page29_GS1Other()
        {
            // The composite state is at 256, with two-byte lengths at 257 and 259 and the ID at
            // 261.
            Flag("GS1 Composite State", 256, 0, 3);
            if (On(256, 0))
            {
                Flag("UPC/EAN Version (Composite)", 256, 1, 0);
                Flag("Required", 256, 2, 0);
                Len2("GS1 Composite Length Min", 257);
                Len2("GS1 Composite Length Max", 259);
                Str("Set Code ID (GS1 Composite)", 261, 2);
            }
            // The coupon code is bits 1 and 0 of 263 (mode 8: Disable, Enable, Necessary); the
            // DataBar output is bit 2.
            Row("UPC-A and EAN-13 with Extended Coupon ", Show29ExtendedCouponCode(0), 263, 1, 0x03);
            Flag("Coupon GS1 DataBar Output", 263, 2, 3);
            Row("GS1 Emulation State", Show29GS1_EmulationState(), 264, 1);
        }

        /// <summary>The 1D composite page of scanner 54 on line 0.</summary>
        private void Page39_Composite()
        {
            Flag("Code 128/Code 93 Special", 79, 1, 1);
            Flag("Code 128 FUNC1", 84, 3, 2);
            Flag("GS1 DataBar FUNC1", 99, 1, 2);
            Str("Code 128/GS1 DataBar Define FUNC1", 92, 1);
            // The GS1-AI state is bits 4 and 3 of 180, read in mode 11.
            Pair("GS1-AI State", 180, 4, 11);
            Num("GTIN-PI(EAN/UPC)", 85);
            string[] Gtin = { "GTIN-14(EAN/UPC/ITF) State", "GTIN-16(EAN/UPC/ITF) State", "GTIN-13(GS1 128/GS1 DataBar) State", "GTIN-14(GS1 128/GS1 DataBar) State" };
            // Bits 4 to 7 of 84 are the four GTIN states in list order; e.g. i = 2 reads bit 6.
            for (byte i = 0; i < 4; i++) Flag(Gtin[i], 84, (byte)(4 + i), 3);
        }

        /// <summary>The scanner clock's 12 digits (YYMMDDhhmmss at 210) as SET_DateTime shows them; "" when they are no digits.</summary>
        private static string DateTimeText()
        {
            string Digits = "";
            for (int i = 210; i < 222; i++)
            {
                // Any byte outside '0' to '9' empties the whole text, so a partly set clock shows
                // nothing.
                if (Tb(i) < '0' || Tb(i) > '9') return "";
                Digits += (char)Tb(i);
            }
            // The year is shown as a fixed "20" in front of its two digits.
            return "20" + Digits.Substring(0, 2) + "/" + Digits.Substring(2, 2) + "/" + Digits.Substring(4, 2) + " " +
                   Digits.Substring(6, 2) + ":" + Digits.Substring(8, 2) + ":" + Digits.Substring(10, 2);
        }

        /// <summary>The edit groups of an MT820x on line 8 (places 490 to 505).</summary>
        private void Page40_EditGroups()
        {
            Flag("Boot Group 1", 153, 4, 0);
            // Values 2 to 6 of byte 151 show as that group; any other value, 0, 1 and 7 included,
            // shows as Group 1.
            Row("Use Group", "Group " + (Tb(151) > 1 && Tb(151) < 7 ? Tb(151) : 1), 151, 1);
            // A heading row: with Len 0 it compares no bytes and is never marked.
            Row("Edit Format", "Content", 0, 0);
            for (byte g = 0; g < 6; g++)
            {
                string G = "G" + (g + 1);
                // Group g uses bit g of 499 and its insert character at 500 + g; e.g. G3 is bit 2
                // and place 502.
                Flag(G + ":L32-11(Empty) Insert", 499, g, 3);
                if (On(499, g)) Str(G + ":L32-11(Empty) insert character", (short)(500 + g), 1);
            }
            for (byte g = 0; g < 6; g++) Flag("G" + (g + 1) + ":L32-10  15-Char", 498, g, 3);
            // Three replace rules at 496, 494 and 492, two bytes each, listed only while
            // MyParameter.IsDT_MEQ is above 1.
            if (MyParameter.IsDT_MEQ > 1)
                for (int r = 0; r < 3; r++)
                    Row("Replace character " + (r + 1), Show40TabReplace((short)(496 - r * 2)), 496 - r * 2, 2);
        }

        /// <summary>
        /// The Data Editing pages of lines 0 to 4: the format switch, then the enabled format's
        /// lengths, find string, blocks, additionals, code types and output order, each at its
        /// offset from EditFormatShow (MyParameter.Show_EditFormat).
        /// </summary>
        private void PageFormat()
        {
            string Format = MyParameter.Show_EditFormat();
            byte Page = MyParameter.TreeItemNumber;
            if (Page == 41)
            {
                // Page 41 always starts with the format switch rows, whether or not a format is
                // selected.
                Row("Format On / Off", Format, 256, 1);
                Row("Force Data Edit", Tb(260) == 0 ? "Disable" : "Enable", 260, 1);
            }
            // F is the start place of the selected format; every place below is an offset from it.
            short F = MyParameter.EditFormatShow;
            string N = MyParameter.EditFormatStr + " ";
            // 0 means no format, so pages 42 to 46 stay empty and page 41 ends after its two rows.
            if (F == 0) return;
            if (Page == 41)
            {
                // A heading row with no value and no compared bytes.
                Row(N + "Clear Format", "", F, 0);
                // Offsets from F: lengths at 0x10 and 0x11, find position at 0x15, find length at
                // 0x16, and five find bytes from 0x17.
                Num(N + "Min Length", F + 0x10);
                Num(N + "Max Length", F + 0x11);
                Num(N + "Find String Position", F + 0x15);
                Num(N + "Find Data Length", F + 0x16);
                Str(N + "Find String Data", (short)(F + 0x17), 5);
            }
            else if (Page < 45)
            {
                // Pages 42 to 44 are blocks 1 to 3, each five bytes past the one before; block 2
                // (page 43) reads F + 5 + 0x1D to F + 5 + 0x21.
                int B = (Page - 42) * 5 + F;
                string Block = N + "Block " + (Page - 41) + " ";
                Num(Block + "Data Length", B + 0x1D);
                Num(Block + "Find Data Length", B + 0x1E);
                Str(Block + "Find String Data", (short)(B + 0x1F), 2);
                // A send byte of 15 means the found string isn't sent; any other value shows as
                // Send.
                Row(Block + "Find String", Tb(B + 0x21) == 15 ? "Not send" : "Send", B + 0x21, 1);
            }
            else if (Page == 45)
                for (int i = 1; i < 6; i++) Str(N + "Additional " + i, (short)((i - 1) * 6 + F + 0x2E), 5);
            else
            {
                // The three code type bytes at F + 0x12 use SET_CodeType's bit layout, and the row
                // compares all three.
                Row(N + "Code Type", CodeTypes(F + 0x12), F + 0x12, 3);
                string[] Order = { "Null", "Block 1", "Block 2", "Block 3", "Additional 1", "Additional 2", "Additional 3", "Additional 4", "Additional 5" };
                for (int i = 1; i < 9; i++)
                {
                    // Output sequences 1 to 8 are at F + 0x4C to F + 0x53. A byte '1' to '8' (0x31
                    // to 0x38) names the part, e.g. 0x34 gives "Additional 1"; anything else gives
                    // "Null".
                    byte v = Tb(F + 0x4B + i);
                    Row(N + "Output Sequence " + i, v > 0x30 && v < 0x39 ? Order[v - 0x30] : Order[0], F + 0x4B + i, 1);
                }
            }
        }

        /// <summary>The code types ticked in SET_CodeType's three bytes, in its bit order.</summary>
        private static string CodeTypes(int Place)
        {
            string[] Names = { "UPC-A", "Code 32", "UPC-E", "Full Code39", "DataBar Limited", "EAN-13", "GS1 DataBar14", "Toshiba Code",
                "Interleaved 2 of 5", "Code 11", "Code 128", "Code 93", "Code 39", "Codabar", "MSI - Plessey", "UK - Plessey",
                "DataBar Expand", "Standard(IATA)", "EAN-8", "EAN-128", "Telepen", "Industial 2 of 5" };
            StringBuilder Types = new StringBuilder();
            // Name i is bit i % 8 of byte Place + i / 8, e.g. i = 12 is bit 4 of Place + 1, "Code
            // 39". The two top bits of the third byte are never read.
            for (int i = 0; i < 22; i++)
                if (On(Place + i / 8, i % 8)) Types.Append((Types.Length > 0 ? ", " : "") + Names[i]);
            // "None" when no bit is set.
            return Types.Length > 0 ? Types.ToString() : "None";
        }

        //------- value texts -----------------------------------------------
        /// <summary>One bit: modes 0 to 3 are ZALRIVO_Window.Add_FixedTxt's lists 1 to 4, the others two-item lists of Add_*.</summary>
        private static readonly string[][] BitText = {
            new[] { "Off", "On" }, new[] { "Not send CD", "Send CD" }, new[] { "Not send", "Send" }, new[] { "Disable", "Enable" },
            new[] { "MOD 16", "MOD 7" }, new[] { "2 digits", "1 digit" }, new[] { "Number", "ASCII" },
            new[] { "Code Mark Not Send", "Code Mark Send" }, new[] { "ISBN-10", "ISBN-13" }, new[] { "Four", "Two or Four" },
            new[] { "Code ID + Data", "Data + Code ID" }, new[] { "Mivivia", "PDC-019" }, new[] { "Normal", "Mac-book" },
            new[] { "Beep + Send Data", "Send Data + Beep" } };

        /// <summary>
        /// Two bits, as the Swap_ converter of the field writes them ("" for a pattern it never
        /// writes; a check digit sent without its check, 10, is shown as the check's Disable).
        /// </summary>
        private static readonly string[][] PairText = {
            new[] { "Off", "On", "Auto", "" }, new[] { "1 sec", "3 sec", "10 sec", "Unlimited" },
            new[] { "ABCD / ABCD", "abcd / abcd", "ABCD / TN*E", "abcd / tn*e" }, new[] { "Near", "Middle", "Far", "" },
            new[] { "Disable", "Not send CD", "Disable", "Send CD" }, new[] { "Disable", "HT/CR/ESC", "HT/CR|LF/ESC", "" },
            new[] { "Off", "On", "Require \"D\"", "" },
            new[] { "Bar Output", "Numeric N Table", "Alphanumeric C Table", "Combination C and N Tables" },
            new[] { "Disable", "Enable", "Necessary", "" }, new[] { "HID Plug & Play", "SPP", "HID", "" },
            new[] { "Standard Mode", "Specified Mode", "Pelvitia Specified Mode", "PDC-019 Mode" },
            new[] { "Disable", "Enable ()", "Enable ,", "" }, new[] { "High", "Mid", "Low", "" },
            new[] { "Standard", "Warning Beep Only", "Mute", "No Power Up Beep" }, new[] { "Windows", "Linux", "Mac", "" },
            new[] { "Green", "Red", "Bi-color", "None" }, new[] { "No digit suppressed", "Last", "", "First" } };

        /// <summary>Bit Bit of byte Tab as text (Mode picks the wording, see BitText).</summary>
        public string ConversionBinary(short Tab, byte Bit, byte Mode)
        {
            // The bit value 0 or 1 picks the first or second text; e.g. mode 4 with the bit set
            // gives "MOD 7".
            return BitText[Mode][Tb(Tab) >> Bit & 1];
        }

        /// <summary>Mode 0: a whole byte, 0xCC meaning Disable; else bit Bit as Disable / Enable.</summary>
        public string EnableShow(short Tab, byte Bit, byte Mode)
        {
            // Mode 0 compares the whole byte, so any value other than 0xCC, 0 included, reads
            // Enable.
            if (Mode == 0) return Tb(Tab) == 0xCC ? "Disable" : "Enable";
            return ConversionBinary(Tab, Bit, 3);
        }

        /// <summary>The two bits Bit and Bit - 1 of byte Tab as text (Mode picks the wording, see PairText).</summary>
        public string SwapBinary(short Tab, byte Bit, byte Mode)
        {
            // The two-bit value, with bit Bit - 1 as its low bit, is the index: byte 0x0C with Bit
            // 3 gives 3, which mode 1 shows as "Unlimited".
            return PairText[Mode][Tb(Tab) >> (Bit - 1) & 3];
        }

        /// <summary>
        /// Len bytes from Tab up to the first 0 or 0xFF: printable characters as they are, others
        /// by name in brackets ("[CR]", "[F1]", "[0x80]").
        /// </summary>
        public string ListStrShow(short Tab, byte Len)
        {
            StringBuilder Text = new StringBuilder();
            for (int i = Tab; i < Tab + Len; i++)
            {
                byte b = Tb(i);
                // 0 and 0xFF end the text, so an unset field shows empty.
                if (b == 0 || b == 0xFF) break;
                if (b >= 0x20 && b < 0x7F) Text.Append((char)b);
                else Text.Append("[" + (b >= 0xD0 && b <= 0xF3 ? MyParameter.CharSwapSymbol(b) : MyParameter.Show_StringSwap(b)) + "]");
            }
            return Text.ToString();
        }

        /// <summary>Len bytes from Tab as one number, high byte first (the number editor's form).</summary>
        public string Swap_Len(short Tab, byte Len)
        {
            int Value = 0;
            // Bytes 0x01 and 0x2C give 1 * 256 + 44 = 300.
            for (int i = 0; i < Len; i++) Value = Value * 256 + Tb(Tab + i);
            return Value.ToString();
        }

        /// <summary>The postal type (byte 280, 1 for the mask's first character) is '1' in the mask.</summary>
        public bool Show07Check_RunType(string CheckStr)
        {
            // 0 and any type beyond the mask's length give false; e.g. type 30 against a
            // 29-character mask.
            return Tb(280) > 0 && Tb(280) <= CheckStr.Length && CheckStr[Tb(280) - 1] == '1';
        }

        /// <summary>The interface (byte 140) is a keyboard one: keyboard, USB or Bluetooth HID, dongle, PS/2.</summary>
        public bool Show01CheckIsHID()
        {
            // Indexes into Show01InterfaceMode's list: 0 Keyboard, 3, 5, 6, 9 to 12, 15 and 16.
            return Array.IndexOf(new byte[] { 0, 3, 5, 6, 9, 10, 11, 12, 15, 16 }, Tb(140)) >= 0;
        }

        /// <summary>Minutes (162) and seconds (169), as the mm:ss editor shows them.</summary>
        public string Show01BT_AutoOff()
        {
            // Two digits each, so 5 minutes and 7 seconds show as "05:07".
            return Tb(162).ToString("00") + ":" + Tb(169).ToString("00");
        }

        public string Show01ComputerType()
        {
            string[] Names = LineType == 8 && MyParameter.IsMT820x(2) ? new[] { "Windows", "Linux", "Mac" } : new[] { "PC - AT", "Notebook PC" };
            // As in most converters here, a value past the list shows empty.
            return Tb(139) < Names.Length ? Names[Tb(139)] : "";
        }

        /// <summary>Byte 140 as ZALRIVO_Window.Swap_Interface reads it.</summary>
        public string Show01InterfaceMode()
        {
            // Index 12 depends on MyParameter.CHK_Verson(1), and index 13 has no text.
            string[] Names = { "Keyboard", "RS-232", "WAND", "HID (Only Keyboard)", "USB (COM)", "USB (HID)", "Bluetooth (HID)",
                "Bluetooth (SPP)", "Memory Mode", "Mass Storage (HID)", "Bluetooth - HID (mouse)", "Bluetooth - HID (P&P)",
                MyParameter.CHK_Verson(1) == 1 ? "BLE-GATT" : "Wireless Dongle", "", "Bluetooth (SPP-NAR)", "PS2 (PC-AT)", "PS2 (Notebook)" };
            return Tb(140) < Names.Length ? Names[Tb(140)] : "";
        }

        /// <summary>Byte 141 as Swap_TerminatorS reads it; scanner 51 on line 5 keeps two characters (141, 139).</summary>
        public string Show01Terminator()
        {
            if (LineType == 5 && ScannerTab == 51) return MyParameter.gSwapASCII(Tb(141)) + MyParameter.gSwapASCII(Tb(139));
            string[] Names = { "None", "LF", "CR", "CR + LF", "TAB", "SPACE", "ESC" };
            return Tb(141) < Names.Length ? Names[Tb(141)] : "";
        }

        /// <summary>Byte 104 as the index of the Code ID list.</summary>
        public string Show02CodeID()
        {
            string[] Names = { "Disable Code ID", "Factory ID On", "AIM ID On", "Set ID On", "Code ID Type 1", "Code ID Type 2", "Code ID Type 3" };
            return Tb(104) < Names.Length ? Names[Tb(104)] : "";
        }

        /// <summary>Byte 150 as Swap_ReadingMode reads it, in the words of the line.</summary>
        public string Show02ReadingMode()
        {
            // Index 0 has no text, and the labels at 7 and 10 depend on the line.
            string[] Names = { "", "Flash Mode", "Trigger Mode", "Toggle Mode", "Test Mode", "Continuous Mode", "Continuous Auto Off Mode",
                LineType == 3 ? "CCD Auto Sensing Mode" : "Imager Auto Sensing Mode", "Pulse Mode", "Serial Trigger Mode",
                LineType == 1 ? "Laser Auto Sensing Mode" : "Infrared Auto Sensing Mode", "Multiple Mode" };
            if (LineType == 0 && ScannerTab == 54)
            {
                Names[3] = "FJ Auto-Off Mode"; Names[7] = "FJ Continuous Mode"; Names[8] = "FJ Momentary Switching Mode";
                Names[9] = "FJ Repeat Mode"; Names[10] = "FJ Alternate Switching Mode"; Names[11] = "Toggle Mode";
            }
            return Tb(150) < Names.Length ? Names[Tb(150)] : "";
        }

        /// <summary>
        /// Byte 171: 1 to 20, then the named levels 21 to 24. Line 7 before the newer firmware
        /// keeps the list index (0 for "1").
        /// </summary>
        public string Show02Sensitivity()
        {
            string[] Names = { "Low", "General", "High", "Increase" };
            int v = Tb(171);
            // Older line-7 firmware stores the list index, one below the shown number, so 0 shows
            // "1" and 20 shows "Low".
            if (LineType == 7 && MyParameter.VersionNumber(6, 2) < 2 && !MyParameter.IsMT820x(1)) v++;
            // Values 21 to 24 name the levels, e.g. 22 is "General"; other values show as numbers.
            return v > 20 && v < 25 ? Names[v - 21] : v.ToString();
        }

        /// <summary>A timer as ZALRIVO_Window.Add_ScanTimer lists it: 0 is "no timeout", else seconds.</summary>
        public string Show02_ScanTimer(short Tab)
        {
            // 0 gives text 286 of MyParameter.LanguageCollectStr.
            return Tb(Tab) == 0 ? MyParameter.LanguageCollectStr[286] : Tb(Tab) + " sec";
        }

        /// <summary>Mode 1 reads byte 168, 2 byte 156, 3 byte 165, as Add_SameCodeUnwork lists them.</summary>
        public string Show02SameCodeUnwork(byte Mode)
        {
            // Any Mode other than 1 and 2 reads byte 165.
            int Place = Mode == 1 ? 168 : Mode == 2 ? 156 : 165;
            return SameCode(Place, Tb(Place));
        }

        /// <summary>Item Value of ZALRIVO_Window.Add_SameCodeUnwork: off, 0.1 to 0.5 s, then half-second steps.</summary>
        private static string SameCode(int Place, int Value)
        {
            if (Value == 0)
            {
                // With the newer version or an MT820x, 0 at 168 shows language text 286 and 0 at
                // 156 shows "None". Every other 0 reads "Disable".
                if (MyParameter.VersionNumber(7, 1) > 1 || MyParameter.IsMT820x(1))
                {
                    if (Place == 168) return MyParameter.LanguageCollectStr[286];
                    if (Place == 156) return "None";
                }
                return "Disable";
            }
            // 1 to 5 are tenths, so 3 gives "0.3 sec".
            if (Value < 6) return "0." + Value + " sec";
            int j = Value - 5;
            // From 6 on, each step is half a second: 6 gives "1 sec", 7 "1.5 sec", 8 "2 sec".
            return j % 2 == 0 ? j / 2 + ".5 sec" : (j / 2 + 1) + " sec";
        }

        /// <summary>Byte 170 on an MT820x: off, or tens of milliseconds (Add_DelayTime).</summary>
        public string Show03DelayTime()
        {
            // The byte is tens of milliseconds, shown by appending "0 ms", so 5 reads "50 ms".
            return Tb(170) == 0 ? "Disable" : Tb(170) + "0 ms";
        }

        /// <summary>Byte 147: the fixed list of line 0, else the number range shown in tens.</summary>
        public string Show03InterblockDelay()
        {
            if ((LineType != 0 && ScannerTab != 9) || L("0000000001")) return (Tb(147) * 10).ToString();
            string[] Names = { "0 ms", "10 ms", "50 ms", "100 ms", "200 ms", "500 ms" };
            return Tb(147) < Names.Length ? Names[Tb(147)] : "";
        }

        /// <summary>Byte 148: the fixed list of line 0, else the number.</summary>
        public string Show03IntercharacterDelay()
        {
            if ((LineType != 0 && ScannerTab != 9) || L("0000000001")) return Tb(148).ToString();
            // Scanner 54 has its own millisecond list, and values past the list show empty.
            string[] Names = ScannerTab == 54 ? new[] { "0 ms", "10 ms", "20 ms", "40 ms" } : new[] { "140 us", "500 us", "1 ms", "4 ms", "16 ms" };
            return Tb(148) < Names.Length ? Names[Tb(148)] : "";
        }

        /// <summary>Byte 146 as Swap_KeyboardLayout reads it.</summary>
        public string Show03KeyboardLayout()
        {
            string[] Names = { "English (USA)", "Alt Code", "German", "French", "Spanish", "Italian", "Swiss (German)", "Czech (Qwerty)",
                "English (UK)", "Japanese(106 Key)", "Hungary (Qwertz)", "Czech (Qwertz)", "Swiss (French)", "Hungary (101 Key)",
                "Canadian (French)", "Swedish", "Danish", "Dutch", "Norwegian", "Belgian (Azerty)", "Portuguese", "Slovak",
                "Brazilian (Portuguese)", "Canadian (Traditional)" };
            return Tb(146) < Names.Length ? Names[Tb(146)] : "";
        }

        public string Show04Handshaking()
        {
            string[] Names = { "None", "RTS enabled at Power up", "RTS enabled in Communication" };
            return Tb(144) < Names.Length ? Names[Tb(144)] : "";
        }

        /// <summary>Byte 142 as Swap_RS232BaudRate reads it.</summary>
        public string Show04RS232BaudRate()
        {
            // Codes 1 to 7 are 300 to 19200 bps and 22 to 24 are 38400 to 115200. E.g. 22 shows
            // "38400 bps", and unknown codes show empty.
            int i = Array.IndexOf(new byte[] { 1, 2, 3, 4, 5, 6, 7, 22, 23, 24 }, Tb(142));
            return i < 0 ? "" : new[] { 300, 600, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 }[i] + " bps";
        }

        /// <summary>Byte 143 as Swap_Tab143 writes it: Mode 1 data bits, 4 parity, 6 stop bits.</summary>
        public string Show04Tab143(byte Mode)
        {
            byte v = Tb(143);
            // Example 0x13: bits 0-1 are 3 ("8 bits"), bits 2-4 are 4 ("None"), bits 5-6 are 0 ("1
            // stop bit").
            if (Mode == 1) return (v & 3) == 2 ? "7 bits" : (v & 3) == 3 ? "8 bits" : "";
            if (Mode == 4) return new[] { "Even", "Odd", "Space", "Mark", "None", "", "", "" }[v >> 2 & 7];
            // Any Mode other than 1 and 4 reads the stop bits; a stop value of 1 or 3 shows empty.
            return (v >> 5 & 3) == 0 ? "1 stop bit" : (v >> 5 & 3) == 2 ? "2 stop bits" : "";
        }

        /// <summary>Byte 152 as Swap_BeepTone reads it, in the words of the line's list.</summary>
        public string Show05BeepTone()
        {
            byte v = Tb(152);
            if (LineType == 0 && ScannerTab == 54 && (v == 6 || v == 7 || v == 10)) return v == 6 ? "Beep Medium" : v == 7 ? "Beep High" : "Beep Low";
            string[] Tone = { "Medium", "High", "Low-High", "High-Low", "Low" };
            if (v == 0) return "Beep Off";
            if (v > 10) return "";
            // 1 to 5 are the 2 kHz tones and 6 to 10 the 2.7 kHz ones, with (v - 1) % 5 picking
            // the tone: 7 gives "(2.7K Hz)Beep High".
            return (v < 6 ? "(2K Hz)Beep " : "(2.7K Hz)Beep ") + Tone[(v - 1) % 5];
        }

        /// <summary>Byte 170 as Swap_Bi_Color reads it.</summary>
        public string Show05BiColorState()
        {
            string[] Names = { "Green -> Red", "Red -> Green", "Green -> Bi-color", "Red -> Bi-color", "Bi-color", "Green", "Red" };
            return Tb(170) < Names.Length ? Names[Tb(170)] : "";
        }

        /// <summary>Byte 192 as SET_Memory's time list.</summary>
        public string Show05MemoryF_HMS()
        {
            return Tb(192) == 1 ? "HH:MM:SS" : Tb(192) == 2 ? "HH:MM" : "";
        }

        /// <summary>The fields of stored data (count at 194, codes from 195) as SET_Memory names them.</summary>
        public string Show05MemoryF_Out()
        {
            string[] Names = { "", "Item No.", "Date", "Time", "Barcode Data", "Qty" };
            string Text = "";
            // At most seven codes are read, stopping early at 0 or an unknown code. Each name
            // keeps a trailing comma, so count 2 with codes 4 and 5 gives "Barcode Data,Qty,".
            for (int i = 0; i < Tb(194) && i < 7; i++)
            {
                byte v = Tb(195 + i);
                if (v == 0 || v >= Names.Length) break;
                Text += Names[v] + ",";
            }
            // "NULL" when the count is 0 or the first code ends the list.
            return Text.Length > 0 ? Text : "NULL";
        }

        /// <summary>Byte 191 as SET_Memory's date list.</summary>
        public string Show05MemoryF_YMD()
        {
            string[] Names = { "DD-MM-YYYY", "MM-DD-YYYY", "DD-MM-YY", "MM-DD-YY", "YYYY-MM-DD", "YY-MM-DD", "DD-MM", "MM-DD",
                "DD/MM/YYYY", "MM/DD/YYYY", "DD/MM/YY", "MM/DD/YY", "YYYY/MM/DD", "YY/MM/DD", "DD/MM", "MM/DD" };
            // The byte is one-based: 1 is "DD-MM-YYYY" and 0 shows empty.
            return Tb(191) > 0 && Tb(191) <= Names.Length ? Names[Tb(191) - 1] : "";
        }

        /// <summary>Byte 177 in milliseconds (tens), as Swap_OK_SoundTime reads it back.</summary>
        public string Show05_ST_Good()
        {
            // 25 shows "250 ms".
            return Tb(177) * 10 + " ms";
        }

        /// <summary>Byte 280 as Swap_PostalCode reads it.</summary>
        public string Show07SelectPostal()
        {
            string[] Names = { "Disable", "Australian", "InfoMail", "Japanese", "KIX(Netherlands)", "Planet", "Postnet", "British",
                "InfoMail+British", "Postal-4i", "Intelligent Mail", "Postnet with B Fields", "Planet+Postnet", "Planet+Postal-4i",
                "Postnet+Postal-4i", "Planet+Intelligent Mail", "Postnet+Intelligent Mail", "Postal-4i+Intelligent Mail",
                "Planet+Postnet with B Fields", "Postal-4i+Postnet with B Fields", "Intelligent Mail+Postnet with B Fields",
                "Planet+Postnet+Postal-4i", "Planet+Postnet+Intelligent Mail", "Planet+Postal-4i+Intelligent Mail",
                "Postnet+Postal-4i+Intelligent Mail", "Planet+Postal-4i+Postnet with B Fields",
                "Planet+Intelligent Mail+Postnet with B Fields", "Postal-4i+Intelligent Mail+Postnet with B Fields",
                "Planet + Postnet + Postal-4i + Intelligent Mail", "Planet+Postal-4i+Intelligent Mail+Postnet with B Fields", "Canadian" };
            return Tb(280) < Names.Length ? Names[Tb(280)] : "";
        }

        public string Show12SymbolConcatenation() { return SwapBinary(9, 5, 6); }
        public string Show13Suppressed() { return SwapBinary(18, 4, 16); }
        public string Show29GS1_EmulationState()
        {
            string[] Names = { "Disable", "GS1 128", "GS1 DataBar", "Disable GS1 Extended", "EAN8 swap to EAN13" };
            return Tb(264) < Names.Length ? Names[Tb(264)] : "";
        }

        /// <summary>Byte 163: Mode 4 the Bluetooth profile (bits 2 and 1), else bit Mode as Off / On.</summary>
        public string Show01Tab163(byte Mode) { return Mode == 4 ? SwapBinary(163, 2, 9) : ConversionBinary(163, Mode, 0); }
        /// <summary>The MT820x host system, bits Mode and Mode - 1 of byte 153.</summary>
        public string Show05Tab153(byte Mode) { return SwapBinary(153, Mode, 14); }
        /// <summary>The power-up beep, bits Mode + 1 and Mode of byte 164 (Swap_BT_ScannerBT).</summary>
        public string Show05Tab164(byte Mode) { return SwapBinary(164, (byte)(Mode + 1), 13); }

        /// <summary>Byte 176 as Swap_Tab176 writes it: Mode 2 laser intensity, 5 ambient sensitivity, 7 the LED.</summary>
        public string Show05Tab176(byte Mode)
        {
            if (Mode == 7) return SwapBinary(176, 7, 15);
            // Mode 2 reads bits 0-2 and other modes bits 3-5; only 0 and 1 have text, and larger
            // values show empty.
            int v = Mode == 2 ? Tb(176) & 7 : Tb(176) >> 3 & 7;
            if (v > 1) return "";
            return Mode == 2 ? (v == 0 ? "High" : "Low") : (v == 0 ? "Always On" : "Smart");
        }

        /// <summary>Byte 283, bits 1 and 0 (Swap_Australian).</summary>
        public string Show07Australian(byte Mode) { return SwapBinary(283, 1, 7); }

        /// <summary>
        /// MSI Plessey's check (byte 48) as Swap_Mod11 writes it: Mode 1 the three bits of lines 7
        /// and 8, Mode 0 bits 4 and 3 in the words of lines 5 and 6 or of lines 0 to 4.
        /// </summary>
        public string Show19Mod11(byte Mode)
        {
            // Bits 3 to 5 of 48 as one value, 0 to 6; 7 has no text.
            if (Mode == 1)
                return new[] { "Single mod10, not send CD", "Single mod10, Send CD", "Double mod10, not send CD", "Double mod10, Send CD",
                    "mod11 then mod10, not send CD", "mod11 then mod10, Send CD", "Disable", "" }[Tb(48) >> 3 & 7];
            // Mode 0 reads bits 4 and 3. The 0000011000 lines start their list with Disable, which
            // shifts the meaning of each value by one.
            string[] Names = L("0000011000") ? new[] { "Disable", "single", "double", "mod10 plus mod11" } : new[] { "single", "double", "mod11 plus mod10", "mod10 plus mod11" };
            return Names[Tb(48) >> 3 & 3];
        }

        /// <summary>Byte 263, bits 1 and 0 (Swap_OnOff_State).</summary>
        public string Show29ExtendedCouponCode(byte Mode) { return SwapBinary(263, 1, 8); }

        /// <summary>A replace rule: the character found (Tab + 1) and its replacement (Tab), as WinKeyboard names them.</summary>
        public string Show40TabReplace(short Tab)
        {
            // Tab + 1 is the found character and Tab its replacement, both named by
            // MyParameter.DT_CharSwapASCII.
            return MyParameter.DT_CharSwapASCII(Tb(Tab + 1)) + " -> " + MyParameter.DT_CharSwapASCII(Tb(Tab));
        }
    }
}
