/*
 * Builds a readable list of changed scanner settings. Most checks compare a byte in row 3 of
 * MyParameter.BarcodeSetTable with the same index in LoadCheck. When the two differ, the check
 * appends a labelled line to TextClone and passes that index to CloneDataB. Clone_Interface routes
 * on the interface byte at index 140 to Clone_Memory, Clone_RS232 or Clone_Keyboard, and the last
 * two share Clone_Table145. Clone_ReadingMode and Clone_Other cover scan behaviour and output
 * options. Packed bytes are read as 8-character binary strings, so string position p is bit 7 - p.
 */
using System;
using System.Windows.Forms;
namespace BrideTo
{
    public partial class BarcodeClone : Form
    {
        /// <summary>
        /// Returns the interface line and passes index 140 to CloneDataB every time, without
        /// comparing against LoadCheck as the Clone_ methods below do.
        /// </summary>
        string InterfaceMode()
        {
            string returnV = "   Interface : ";
            returnV += MyObj_Show.Show01InterfaceMode() + "\r\n";
            CloneDataB(140);
            return returnV;
        }
        /// <summary>
        /// Works like InterfaceMode but for index 139. When the line-type mask test passes, it
        /// returns an empty string and skips CloneDataB, so the caller gets no line and index 139
        /// is not passed on.
        /// </summary>
        string ComputerType()
        {
            if (MyParameter.Check_RunLineType("0000011110")) return "";

            string returnV = "   Computer Type : " + MyObj_Show.Show01ComputerType() + "\r\n";
            CloneDataB(139);
            return returnV;
        }
        /// <summary>
        /// Same pattern for index 141: it always returns the line and always passes the index on.
        /// </summary>
        string Terminator()
        {
            string returnV = "   Terminator : " + MyObj_Show.Show01Terminator() + "\r\n";
            CloneDataB(141);
            return returnV;
        }



        /// <summary>
        /// Interface value 8 takes a short path that covers only memory settings and the power-off
        /// timeout. Any other value goes through the model-specific block, then the RS232 or
        /// keyboard branch, then the shared byte 149 and the delay bytes 147 and 148.
        /// </summary>
        void Clone_Interface()
        {
            string sValue = "";
            string sValue2 = "";
            string output = "";

            if (MyParameter.BarcodeSetTable[3, 140] == 8)
            {
                // Mode is ScannerNumbers_Tab here, but Clone_Memory enables its memory checks
                // whenever index 140 is 8, so Mode does not change the outcome on this path.
                Clone_Memory(MyParameter.ScannerNumbers_Tab);
                // The power-off timeout is shown from indices 162 and 169 together, so a change in
                // either byte passes both to CloneDataB.
                if (MyParameter.BarcodeSetTable[3, 162] != LoadCheck[162] ||
                    MyParameter.BarcodeSetTable[3, 169] != LoadCheck[169])
                {
                    CloneDataB(162);
                    CloneDataB(169);
                    TextClone += "   Power-off Timeout : " + MyObj_Show.Show01BT_AutoOff() + "\r\n";
                }
            }
            else
            {
                if (MyParameter.Check_RunLineType("0000101100"))
                {
                    if (MyParameter.BarcodeSetTable[3, 163] != LoadCheck[163])
                    {
                        // Padding to 8 characters puts bit 7 at position 0, so position 2 is bit 5
                        // (batch mode) and position 1 is bit 6 (the hotkey bit). The byte must fit
                        // in 8 bits: a value above 255 gives a longer string and shifts every
                        // position.
                        sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 163], 2).PadLeft(8, '0');
                        sValue2 = Convert.ToString(LoadCheck[163], 2).PadLeft(8, '0');

                        if (sValue.Substring(2, 1) != sValue2.Substring(2, 1))
                        {
                            // A batch mode change counts only for ScannerNumbers_Tab 4. On other
                            // models, a change confined to bit 5 leaves output empty, and index
                            // 163 is not passed on.
                            if (MyParameter.ScannerNumbers_Tab == 4)
                                output += "   Batch Mode : " + MyObj_Show.Show01Tab163(5) + "\r\n";
                        }
                        if (sValue.Substring(1, 1) != sValue2.Substring(1, 1))
                        {
                            output += "   iOS Hotkey : " + MyObj_Show.Show01Tab163(6) + "\r\n";
                        }

                        // CloneDataB(163) runs only if at least one reported bit changed, so
                        // changes in other bits of 163 are neither shown nor passed on.
                        if (output.Length > 0)
                        {
                            CloneDataB(163);
                            TextClone += output;
                        }
                        output = "";
                    }

                    if (MyParameter.BarcodeSetTable[3, 162] != LoadCheck[162] ||
                        MyParameter.BarcodeSetTable[3, 169] != LoadCheck[169])
                    {
                        CloneDataB(162);
                        CloneDataB(169);
                        TextClone += "   Power-off Timeout : " + MyObj_Show.Show01BT_AutoOff() + "\r\n";
                    }

                    if (MyParameter.RunBTset || MyParameter.Check_RunLineType("0000001100"))
                    {
                        bool match = false;
                        int c2;

                        // Interface 7 carries a PIN block: nine bytes starting at 224, with a
                        // count byte followed by eight characters shown from 225. A difference in
                        // any of the nine bytes triggers the block.
                        if (MyParameter.BarcodeSetTable[3, 140] == 7)
                        {
                            for (c2 = 0; c2 < 9; c2++)
                            {
                                if (MyParameter.BarcodeSetTable[3, 224 + c2] != LoadCheck[224 + c2])
                                    match = true;
                            }
                            if (match)
                            {
                                TextClone += "   SPP-Pin Code : " + MyObj_Show.ListStrShow(225, 8) + "\r\n";
                                // The loop is inclusive and bounded by the count byte, so it
                                // passes the count plus that many characters. For example, a count
                                // of 4 passes indices 224 to 228, and a count of 0 passes only
                                // 224.
                                for (c2 = 0; c2 <= MyParameter.BarcodeSetTable[3, 224]; c2++)
                                    CloneDataB(224 + c2);
                            }
                            // Clearing match keeps a PIN change from making the BT-ID block below
                            // report as changed.
                            match = false;
                        }
                        // BT-ID is 17 bytes starting at 233: a count byte at 233 and up to 16
                        // characters shown from 234. The same inclusive loop then passes 233
                        // through 233 plus the count; a count of 10 passes 233 to 243.
                        for (c2 = 0; c2 < 17; c2++)
                        {
                            if (MyParameter.BarcodeSetTable[3, 233 + c2] != LoadCheck[233 + c2])
                                match = true;
                        }
                        if (match)
                        {
                            TextClone += "   BT-ID : " + MyObj_Show.ListStrShow(234, 16) + "\r\n";
                            for (c2 = 0; c2 <= MyParameter.BarcodeSetTable[3, 233]; c2++)
                                CloneDataB(233 + c2);
                        }
                    }// End if (MyParameter.RunBTset || 
                    // For ScannerNumbers_Tab 4, memory settings are checked here with Mode 4. With
                    // that Mode, Clone_Memory also requires bit 0 of byte 190 to be set.
                    if (MyParameter.ScannerNumbers_Tab == 4)
                        Clone_Memory(4);
                }

                // Interface values 1 and 4 take the RS232 path. Any other value reaches the
                // keyboard path only if Show01CheckIsHID returns true. An interface that fits
                // neither skips both paths, and byte 145 is then not reported.
                if (MyParameter.BarcodeSetTable[3, 140] == 1 || MyParameter.BarcodeSetTable[3, 140] == 4)
                    Clone_RS232();
                else if (MyObj_Show.Show01CheckIsHID())
                    Clone_Keyboard();

                // Byte 149 and the two delay bytes are checked for every interface except 8,
                // whichever branch ran above.
                Clone_Table149();

                if (MyParameter.BarcodeSetTable[3, 147] != LoadCheck[147])
                {
                    CloneDataB(147);
                    TextClone += "   Interblock Delay : " + MyObj_Show.Show03InterblockDelay() + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 148] != LoadCheck[148])
                {
                    CloneDataB(148);
                    TextClone += "   Intercharacter Delay : " + MyObj_Show.Show03IntercharacterDelay() + "\r\n";
                }
            }
        }


        /// <summary>
        /// Reports memory-mode settings: the status bits of byte 190, the date and time formats
        /// (191, 192), the field separator (193) and the count-prefixed data format starting at
        /// 194. All of it requires SetMemory to be true.
        /// </summary>
        void Clone_Memory(ushort Mode)
        {
            string sValue = "";
            string sValue2 = "";
            string output = "";

            sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 190], 2).PadLeft(8, '0');
            sValue2 = Convert.ToString(LoadCheck[190], 2).PadLeft(8, '0');

            // SetMemory is true when the interface byte is 8, or when Mode is 4 and bit 0 of the
            // current table value of 190 is set. That bit is read from the table, not from
            // LoadCheck. So with Mode 4 and a clear bit 0, this method reports nothing, not even
            // the change of that bit.
            bool SetMemory = false;
            if (MyParameter.BarcodeSetTable[3, 140] == 8)
                SetMemory = true;
            else if (Mode == 4 && sValue.Substring(7, 1) == "1")
                SetMemory = true;

            if (MyParameter.BarcodeSetTable[3, 190] != LoadCheck[190] && SetMemory)
            {
                // The memory status line (bit 0) is left out for interface 8, where SetMemory does
                // not depend on that bit. The quantity status line uses bit 1.
                if (sValue.Substring(7, 1) != sValue2.Substring(7, 1) && MyParameter.BarcodeSetTable[3, 140] != 8)
                    output += "   Memory Status : " + MyObj_Show.ConversionBinary(190, 0, 3) + "\r\n";
                if (sValue.Substring(6, 1) != sValue2.Substring(6, 1))
                {
                    output += "   Qty Status : " + MyObj_Show.ConversionBinary(190, 1, 0) + "\r\n";
                }
                if (output.Length > 0)
                {
                    CloneDataB(190);
                    TextClone += output;
                }
                output = "";
            }

            if (SetMemory)
            {
                if (MyParameter.BarcodeSetTable[3, 191] != LoadCheck[191])
                {
                    TextClone += "   Date format : " + MyObj_Show.Show05MemoryF_YMD() + "\r\n";
                    CloneDataB(191);
                }
                if (MyParameter.BarcodeSetTable[3, 192] != LoadCheck[192])
                {
                    TextClone += "   Time format : " + MyObj_Show.Show05MemoryF_HMS() + "\r\n";
                    CloneDataB(192);
                }
                if (MyParameter.BarcodeSetTable[3, 193] != LoadCheck[193])
                {
                    TextClone += "   Field Separator : " + MyParameter.Show_StringSwap(MyParameter.BarcodeSetTable[3, 193]) + "\r\n";
                    CloneDataB(193);
                }

                bool match = false;
                int c2;
                // Eight bytes from 194 are compared. The first is the count that bounds the
                // inclusive loop below, so a count of 3 passes indices 194 to 197.
                for (c2 = 0; c2 < 8; c2++)
                {
                    if (MyParameter.BarcodeSetTable[3, 194 + c2] != LoadCheck[194 + c2])
                        match = true;
                }
                if (match)
                {
                    TextClone += "   Data Format : " + MyObj_Show.Show05MemoryF_Out() + "\r\n";
                    for (c2 = 0; c2 <= MyParameter.BarcodeSetTable[3, 194]; c2++)
                        CloneDataB(194 + c2);
                }
            }
        }


        /// <summary>
        /// Reports the bit fields of byte 145, which the RS232 and keyboard paths share. Three of
        /// its lines depend on model or firmware tests. A change limited to a bit hidden on the
        /// current model produces no output, and 145 is then not passed on.
        /// </summary>
        void Clone_Table145()
        {
            string sValue = "";
            string sValue2 = "";
            string output = "";

            if (MyParameter.BarcodeSetTable[3, 145] != LoadCheck[145])
            {
                sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 145], 2).PadLeft(8, '0');
                sValue2 = Convert.ToString(LoadCheck[145], 2).PadLeft(8, '0');

                if (sValue.Substring(0, 1) != sValue2.Substring(0, 1))
                    output += "   ACK / NAK : " + MyObj_Show.ConversionBinary(145, 7, 0) + "\r\n";

                // Positions 6 and 7 are bits 1 and 0, compared as one two-bit field, so a change
                // in either bit reports the flow control timeout.
                if (sValue.Substring(6, 2) != sValue2.Substring(6, 2))
                    output += "   Flow Control Timeout : " + MyObj_Show.SwapBinary(145, 1, 1) + "\r\n";

                if (sValue.Substring(1, 1) != sValue2.Substring(1, 1))
                    output += "   BCC Character : " + MyObj_Show.ConversionBinary(145, 6, 0) + "\r\n";

                // Position 5 is bit 2 and position 4 is bit 3. Each is reported only when IsMT820x
                // passes with the argument given on its line.
                if (MyParameter.IsMT820x(2) && (sValue.Substring(5, 1) != sValue2.Substring(5, 1)))
                    output += "   HID Output Pause(0x81) : " + MyObj_Show.ConversionBinary(145, 2, 0) + "\r\n";

                if (MyParameter.IsMT820x(1) && (sValue.Substring(4, 1) != sValue2.Substring(4, 1)))
                    output += "   CR+LF Converts to CR : " + MyObj_Show.ConversionBinary(145, 3, 3) + "\r\n";

                if (sValue.Substring(3, 1) != sValue2.Substring(3, 1))
                {
                    // Line type 7 needs VersionNumber(6, 2) above 1, and ScannerNumbers_Tab 51
                    // needs it above 2. IsMT820x(1) passes without a version check. Clone_Keyboard
                    // uses the same condition for byte 176, so the two tests should stay
                    // identical.
                    if ((Properties.Settings.Default.Run_LineType == 7 && MyParameter.VersionNumber(6, 2) > 1) ||
                        (MyParameter.ScannerNumbers_Tab == 51 && MyParameter.VersionNumber(6, 2) > 2) ||
                        MyParameter.IsMT820x(1))
                        output += "   UTF8 -> Unicode : " + MyObj_Show.ConversionBinary(145, 4, 3) + "\r\n";
                }

                if (output.Length > 0)
                {
                    TextClone += output;
                    CloneDataB(145);
                }
            }
        }


        /// <summary>
        /// Reports serial settings (142 to 144) only for interface 1 on the line types the mask
        /// allows. Interface 4 also reaches this method from Clone_Interface but gets only the byte
        /// 145 checks at the end.
        /// </summary>
        void Clone_RS232()
        {
            string sValue = "";
            string sValue2 = "";
            string output = "";

            if (MyParameter.BarcodeSetTable[3, 140] == 1 && MyParameter.Check_RunLineType("1111010010"))
            {
                if (MyParameter.BarcodeSetTable[3, 142] != LoadCheck[142])
                {
                    CloneDataB(142);
                    TextClone += "   Baud Rate : " + MyObj_Show.Show04RS232BaudRate() + "\r\n";
                }
                // Byte 143 packs data length, parity and stop bits. The strings are built before
                // the inequality test but are used only inside it.
                sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 143], 2).PadLeft(8, '0');
                sValue2 = Convert.ToString(LoadCheck[143], 2).PadLeft(8, '0');

                if (MyParameter.BarcodeSetTable[3, 143] != LoadCheck[143])
                {
                    if (sValue.Substring(6, 2) != sValue2.Substring(6, 2))
                        output += "   Data Length : " + MyObj_Show.Show04Tab143(1) + "\r\n";

                    // Parity is the 3-bit field at bits 4..2 and stop bits are bits 6..5. This
                    // sits just above the data length field at bits 1..0, so the fields do not
                    // overlap.
                    if (sValue.Substring(3, 3) != sValue2.Substring(3, 3))
                        output += "   Data Parity : " + MyObj_Show.Show04Tab143(4) + "\r\n";

                    if (sValue.Substring(1, 2) != sValue2.Substring(1, 2))
                        output += "   Data Stop Bits : " + MyObj_Show.Show04Tab143(6) + "\r\n";

                    if (output.Length > 0)
                    {
                        TextClone += output;
                        CloneDataB(143);
                    }
                    output = "";
                }

                if (MyParameter.BarcodeSetTable[3, 144] != LoadCheck[144])
                {
                    CloneDataB(144);
                    TextClone += "   Handshaking : " + MyObj_Show.Show04Handshaking() + "\r\n";
                }
            }
            // Runs whether or not the serial block above did.
            Clone_Table145();
        }


        /// <summary>
        /// Reports only bits 7 and 6 of byte 176 (string positions 0 and 1). A change outside those
        /// bits is ignored here, and 176 is then not passed on. Clone_Other reads other bits of 176
        /// for ScannerNumbers_Tab 1.
        /// </summary>
        void Clone_Table176()
        {
            string sValue = "";
            string sValue2 = "";
            string output = "";

            if (MyParameter.BarcodeSetTable[3, 176] != LoadCheck[176])
            {
                sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 176], 2).PadLeft(8, '0');
                sValue2 = Convert.ToString(LoadCheck[176], 2).PadLeft(8, '0');

                if (sValue.Substring(0, 2) != sValue2.Substring(0, 2))
                    output += "   TAB/Enter/Escape Converts : " + MyObj_Show.SwapBinary(176, 7, 5) + "\r\n";

                if (output.Length > 0)
                {
                    TextClone += output;
                    CloneDataB(176);
                }
            }
        }


        /// <summary>
        /// Keyboard path: layout byte 146, then the shared byte 145. Byte 176 follows only under
        /// the same model and version condition that gates the UTF8 line in Clone_Table145.
        /// </summary>
        void Clone_Keyboard()
        {
            if (MyParameter.BarcodeSetTable[3, 146] != LoadCheck[146])
            {
                CloneDataB(146);
                TextClone += "   Keyboard Layout : " + MyObj_Show.Show03KeyboardLayout() + "\r\n";
            }
            Clone_Table145();

            if ((Properties.Settings.Default.Run_LineType == 7 && MyParameter.VersionNumber(6, 2) > 1) ||
                (MyParameter.ScannerNumbers_Tab == 51 && MyParameter.VersionNumber(6, 2) > 2) ||
                MyParameter.IsMT820x(1))
                Clone_Table176();
        }


        /// <summary>
        /// Reports byte 149. The caps lock, keypad, function code and HT/CR/ESC lines need
        /// Show01CheckIsHID to be true. The send data length (bit 3) and negative barcode (bit 4)
        /// lines are reported without that test.
        /// </summary>
        void Clone_Table149()
        {
            if (MyParameter.BarcodeSetTable[3, 149] != LoadCheck[149])
            {
                // The HID result is read once and reused for all four HID-gated bits.
                bool isHID = MyObj_Show.Show01CheckIsHID();
                string sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 149], 2).PadLeft(8, '0');
                string sValue2 = Convert.ToString(LoadCheck[149], 2).PadLeft(8, '0');
                string output = "";

                // Positions 6 and 7 (bits 1 and 0) form the two-bit caps lock field.
                if (sValue.Substring(6, 2) != sValue2.Substring(6, 2) && isHID)
                    output += "   Capital Lock Mode : " + MyObj_Show.SwapBinary(149, 1, 0) + "\r\n";

                if (sValue.Substring(5, 1) != sValue2.Substring(5, 1) && isHID)
                    output += "   Numeric Keypad Output : " + MyObj_Show.ConversionBinary(149, 2, 0) + "\r\n";

                if (sValue.Substring(2, 1) != sValue2.Substring(2, 1) && isHID)
                    output += "   Function code : " + MyObj_Show.ConversionBinary(149, 5, 0) + "\r\n";

                // && binds tighter than ||, so the last clause means ScannerNumbers_Tab 51 with
                // VersionNumber(6, 2) above 2. The bit 6 line is skipped on those models, on
                // ScannerNumbers_Tab 55, and when IsMT820x(2) holds.
                if (MyParameter.ScannerNumbers_Tab == 55 ||
                    MyParameter.IsMT820x(2) ||
                    MyParameter.ScannerNumbers_Tab == 51 && MyParameter.VersionNumber(6, 2) > 2)
                { }
                else
                {
                    if (sValue.Substring(1, 1) != sValue2.Substring(1, 1) && isHID)
                        output += "   HT/CR/ESC -> TAB/Enter/Escape : " + MyObj_Show.ConversionBinary(149, 6, 0) + "\r\n";
                }

                if (sValue.Substring(4, 1) != sValue2.Substring(4, 1))
                    output += "   Send Data Length : " + MyObj_Show.ConversionBinary(149, 3, 0) + "\r\n";

                if (sValue.Substring(3, 1) != sValue2.Substring(3, 1))
                    output += "   Negative Barcode : " + MyObj_Show.ConversionBinary(149, 4, 3) + "\r\n";

                if (output.Length > 0)
                {
                    CloneDataB(149);
                    TextClone += output;
                }
            }
        }


        /// <summary>
        /// Reports the reading mode (150) and the settings whose meaning depends on it. Bytes 165,
        /// 166, 168, 171, 172 and 173 are labelled or formatted per reading mode and line type. The
        /// if/else chains report each of them under at most one label per call.
        /// </summary>
        void Clone_ReadingMode()
        {
            string sValue = "";
            string sValue2 = "";
            string output = "";

            if (MyParameter.BarcodeSetTable[3, 150] != LoadCheck[150])
            {
                CloneDataB(150);
                TextClone += "   Reading Mode : " + MyObj_Show.Show02ReadingMode() + "\r\n";
            }

            // In mode 1 on the allowed line types, byte 166 is a flash timeout in seconds;
            // otherwise the else branch may report it as scan intervals. If the first test fails
            // only because 166 is unchanged, the else branch repeats the inequality test and does
            // nothing.
            if (MyParameter.BarcodeSetTable[3, 150] == 1 &&
                MyParameter.Check_RunLineType("0110100000") &&
                MyParameter.BarcodeSetTable[3, 166] != LoadCheck[166])
            {
                CloneDataB(166);
                TextClone += "   Flash Timeout : " + MyParameter.BarcodeSetTable[3, 166].ToString() + " sec\r\n";
            }
            else if (MyParameter.BarcodeSetTable[3, 166] != LoadCheck[166] &&
                MyParameter.Check_RunLineType("0000011000"))
            {
                CloneDataB(166);
                TextClone += "   Scan Intervals : " + MyParameter.BarcodeSetTable[3, 166].ToString() + " sec\r\n";
            }

            // Check_ParametersRun receives index 150 and a mask. The first branch that matches
            // decides how 165 is shown: as raw seconds, through Show02SameCodeUnwork(3), or
            // through Show02_ScanTimer.
            if (MyParameter.Check_ParametersRun(150, "0100011000") &&
                MyParameter.Check_RunLineType("0110000000"))
            {
                if (MyParameter.BarcodeSetTable[3, 165] != LoadCheck[165])
                {
                    CloneDataB(165);
                    TextClone += "   Identical Read Interval : " + MyParameter.BarcodeSetTable[3, 165].ToString() + " sec\r\n";
                }
            }
            else if (MyParameter.Check_ParametersRun(150, "0000011000") &&
                      MyParameter.Check_RunLineType("0000011000"))
            {
                if (MyParameter.BarcodeSetTable[3, 165] != LoadCheck[165])
                {
                    CloneDataB(165);
                    TextClone += "   Identical Read Interval : " + MyObj_Show.Show02SameCodeUnwork(3) + "\r\n";
                }
            }
            else if (MyParameter.Check_ParametersRun(150, "0000010100") &&
                     MyParameter.Check_RunLineType("0000000010"))
            {
                if (MyParameter.BarcodeSetTable[3, 165] != LoadCheck[165])
                {
                    CloneDataB(165);
                    TextClone += "   Identical Read Interval : " + MyObj_Show.Show02_ScanTimer(165) + "\r\n";
                }
                // Byte 172 is handled here only in mode 5. The block for modes 7 and 10 further
                // down is the other place it is handled, so it is never passed on twice in one
                // call.
                if (MyParameter.BarcodeSetTable[3, 172] != LoadCheck[172]
                    && MyParameter.BarcodeSetTable[3, 150] == 5)
                {
                    CloneDataB(172);
                    TextClone += "   Identical Read Auto-Off : " + MyObj_Show.Show02_ScanTimer(172) + "\r\n";
                }
            }


            if (MyParameter.BarcodeSetTable[3, 156] != LoadCheck[156] &&
                MyParameter.Check_RunLineType("0000000010"))
            {
                CloneDataB(156);
                TextClone += "   Scan Intervals : " + MyObj_Show.Show02_ScanTimer(156) + "\r\n";
            }

            // The continuous auto-off timeout in byte 167 applies only in mode 6.
            if (MyParameter.BarcodeSetTable[3, 150] == 6 &&
                MyParameter.Check_RunLineType("0110111000") &&
                MyParameter.BarcodeSetTable[3, 167] != LoadCheck[167])
            {
                CloneDataB(167);
                TextClone += "   Continuous Auto Off Timeout : " + MyParameter.BarcodeSetTable[3, 167].ToString() + " sec\r\n";
            }

            // In modes 7 and 10 on these line types, byte 171 is an auto-sensing timeout in
            // seconds. Otherwise a changed 171 falls to the else branch and is reported as a
            // sensitivity.
            if ((MyParameter.BarcodeSetTable[3, 150] == 7 ||
                 MyParameter.BarcodeSetTable[3, 150] == 10) &&
                 MyParameter.Check_RunLineType("0101000000"))
            {
                if (MyParameter.BarcodeSetTable[3, 171] != LoadCheck[171])
                {
                    CloneDataB(171);
                    TextClone += "   Auto-sensing Timeout : " + MyParameter.BarcodeSetTable[3, 171].ToString() + " sec\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 172] != LoadCheck[172])
                {
                    CloneDataB(172);
                    TextClone += "   Identical Read Auto-Off : " + MyParameter.BarcodeSetTable[3, 172].ToString() + " sec\r\n";
                }
            }
            else if (MyParameter.BarcodeSetTable[3, 171] != LoadCheck[171]
                  && MyParameter.Check_RunLineType("0000011010"))
            {
                CloneDataB(171);
                // ScannerNumbers_Tab 9 and IsMT820x(2) models label the value as imager
                // sensitivity, and others as CCD sensitivity. Both labels use the same
                // Show02Sensitivity text.
                if (MyParameter.ScannerNumbers_Tab == 9 || MyParameter.IsMT820x(2))
                    TextClone += "   Imager Sensitivity : " + MyObj_Show.Show02Sensitivity() + "\r\n";
                else
                    TextClone += "   CCD Sensor Sensitivity : " + MyObj_Show.Show02Sensitivity() + "\r\n";
            }

            // Byte 173 holds mode-specific bits: bit 1 is a magnetic switch, bits 3..2 an
            // auto-sensing range, and bit 4 an infrared sensor status. Only the first matching
            // branch runs, so mode 7 on line types matching the first mask never reaches the later
            // mode 7 branches.
            if (MyParameter.BarcodeSetTable[3, 173] != LoadCheck[173])
            {
                sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 173], 2).PadLeft(8, '0');
                sValue2 = Convert.ToString(LoadCheck[173], 2).PadLeft(8, '0');
                if ((MyParameter.BarcodeSetTable[3, 150] == 7 ||
                     MyParameter.BarcodeSetTable[3, 150] == 10) &&
                     MyParameter.Check_RunLineType("0101000000"))
                {
                    if (sValue.Substring(6, 1) != sValue2.Substring(6, 1) &&
                        MyParameter.ScannerNumbers_Tab == 1)
                        output += "   Magnetic Switch : " + MyObj_Show.ConversionBinary(173, 1, 0) + "\r\n";
                    if (sValue.Substring(4, 2) != sValue2.Substring(4, 2) &&
                        MyParameter.ScannerNumbers_Tab == 3)
                        output += "   Auto-sensing Range : " + MyObj_Show.SwapBinary(173, 3, 3) + "\r\n";
                }
                else if (MyParameter.BarcodeSetTable[3, 150] == 5 &&
                         MyParameter.Check_RunLineType("0000010000"))
                {
                    // Mode 5 on this line type reports the auto-sensing range for every model,
                    // unlike the first branch, which limits it to ScannerNumbers_Tab 3.
                    if (sValue.Substring(4, 2) != sValue2.Substring(4, 2))
                        output += "   Auto-sensing Range : " + MyObj_Show.SwapBinary(173, 3, 3) + "\r\n";
                }
                else if (MyParameter.BarcodeSetTable[3, 150] == 7 &&
                         MyParameter.Check_RunLineType("0000010000"))
                {
                    if (sValue.Substring(3, 1) != sValue2.Substring(3, 1))
                        output += "   Infrared Sensor Status : " + MyObj_Show.ConversionBinary(173, 4, 3) + "\r\n";
                }
                else if (MyParameter.BarcodeSetTable[3, 150] == 7 &&
                         MyParameter.Check_RunLineType("0000000010"))
                {
                    if (sValue.Substring(6, 1) != sValue2.Substring(6, 1))
                        output += "   Magnetic Switch : " + MyObj_Show.ConversionBinary(173, 1, 0) + "\r\n";
                }

                // Byte 173 is passed on only if some bit was reported. Output starts empty here
                // because nothing earlier in this method writes to it.
                if (output.Length > 0)
                {
                    CloneDataB(173);
                    TextClone += output;
                }
            }

            // Byte 168 is shown in raw seconds when the parameter and line-type masks match, or
            // through Show02_ScanTimer on the last line type. If neither applies, the change is
            // not reported.
            if (MyParameter.BarcodeSetTable[3, 168] != LoadCheck[168])
            {
                if ((MyParameter.Check_ParametersRun(150, "00110000000") &&
                    MyParameter.Check_RunLineType("0110100000")) ||
                    (MyParameter.Check_ParametersRun(150, "00100110000") &&
                    MyParameter.Check_RunLineType("0000001000")))
                {
                    CloneDataB(168);
                    TextClone += "   LED Auto-Off Timeout : " + MyParameter.BarcodeSetTable[3, 168].ToString() + " sec\r\n";
                }
                else if (MyParameter.Check_RunLineType("0000000010"))
                {
                    CloneDataB(168);
                    TextClone += "   LED Auto-Off Timeout : " + MyObj_Show.Show02_ScanTimer(168) + "\r\n";
                }
            }

            if (MyParameter.BarcodeSetTable[3, 164] != LoadCheck[164])
            {
                // Clearing output is needed because the byte 173 block may have left its lines in
                // output; without the reset they would be added to TextClone a second time.
                output = "";
                sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 164], 2).PadLeft(8, '0');
                sValue2 = Convert.ToString(LoadCheck[164], 2).PadLeft(8, '0');
                if ((MyParameter.BarcodeSetTable[3, 150] == 2 ||
                     MyParameter.BarcodeSetTable[3, 150] == 3) &&
                     MyParameter.Check_RunLineType("0110100000"))
                {
                    if (sValue.Substring(6, 1) != sValue2.Substring(6, 1))
                        output += "   Scan Timeout Control : " + MyObj_Show.ConversionBinary(164, 1, 3) + "\r\n";
                }

                if ((MyParameter.Check_ParametersRun(150, "01001100000") &&
                     MyParameter.Check_RunLineType("0110000000")) ||
                     MyParameter.Check_RunLineType("0000000010"))
                {
                    if (sValue.Substring(7, 1) != sValue2.Substring(7, 1))
                        output += "   Trigger Control : " + MyObj_Show.ConversionBinary(164, 0, 3) + "\r\n";
                }

                if (sValue.Substring(2, 1) != sValue2.Substring(2, 1) &&
                    MyParameter.Check_RunLineType("0000000010"))
                {
                    output += "   Mobile Display Mode : " + MyObj_Show.ConversionBinary(164, 5, 3) + "\r\n";
                }

                // Beep mode (bits 7..6) is skipped when the beep tone byte 152 is 0, matching the
                // test on 177 in Clone_Other.
                if (sValue.Substring(0, 2) != sValue2.Substring(0, 2) &&
                    MyParameter.Check_RunLineType("0000101110") &&
                    MyParameter.BarcodeSetTable[3, 152] != 0)
                {
                    output += "   Beep Mode : " + MyObj_Show.Show05Tab164(6) + "\r\n";
                }

                if (output.Length > 0)
                {
                    CloneDataB(164);
                    TextClone += output;
                }
            }

            if (MyParameter.BarcodeSetTable[3, 151] != LoadCheck[151] &&
                MyParameter.Check_RunLineType("1111100000"))
            {
                CloneDataB(151);
                TextClone += "   Accuracy Adjustment : " + MyParameter.BarcodeSetTable[3, 151].ToString() + " num\r\n";
            }

            // Code ID byte 104 is checked in every reading mode and on every line type.
            if (MyParameter.BarcodeSetTable[3, 104] != LoadCheck[104])
            {
                CloneDataB(104);
                TextClone += "   Code ID : " + MyObj_Show.Show02CodeID() + "\r\n";
            }
        }


        /// <summary>
        /// Reports output framing and feedback settings: preamble and postamble strings, beep tone
        /// and duration, the bit fields of 159, 176 and 189, and the model-specific uses of byte
        /// 170. Byte 153 is handled by Clone_Table153. The bit string built from 159 is reused
        /// after its own block, so the order of the blocks matters.
        /// </summary>
        void Clone_Other()
        {
            int c2;
            // MatchParameter receives start index 105 and count 17. When it is true, the preamble
            // (a count byte followed by up to 16 characters) is shown and passed on from 105
            // through 105 plus the count; a count of 2 passes 105 to 107.
            if (MatchParameter(105, 17))
            {
                TextClone += "   Preamble : " + MyObj_Show.ListStrShow(106, 16) + "\r\n";
                for (c2 = 0; c2 <= MyParameter.BarcodeSetTable[3, 105]; c2++)
                    CloneDataB(105 + c2);
            }

            // The postamble uses the same layout, starting at 122.
            if (MatchParameter(122, 17))
            {
                TextClone += "   Postamble : " + MyObj_Show.ListStrShow(123, 16) + "\r\n";
                for (c2 = 0; c2 <= MyParameter.BarcodeSetTable[3, 122]; c2++)
                    CloneDataB(122 + c2);
            }

            if (MyParameter.BarcodeSetTable[3, 152] != LoadCheck[152])
            {
                CloneDataB(152);
                TextClone += "   Beep Tone : " + MyObj_Show.Show05BeepTone() + "\r\n";
            }
            // The good read duration is reported only with a nonzero beep tone. On the first
            // line-type mask it also needs an interface value above 5.
            if (MyParameter.BarcodeSetTable[3, 177] != LoadCheck[177] && MyParameter.BarcodeSetTable[3, 152] != 0)
            {
                if ((MyParameter.Check_RunLineType("0000101110") && MyParameter.BarcodeSetTable[3, 140] > 5) || 
                     MyParameter.Check_RunLineType("0000000010"))
                {
                    CloneDataB(177);
                    TextClone += "   Good Read Beep Duration : " + MyObj_Show.Show05_ST_Good() + "\r\n";
                }
            }


            string sValue = "";
            string sValue2 = "";
            string output = "";
            // These strings are built outside the 159 test because the no-read message and idle
            // timeout checks below read bits 3 and 0 of the current value even when 159 is
            // unchanged.
            sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 159], 2).PadLeft(8, '0');
            sValue2 = Convert.ToString(LoadCheck[159], 2).PadLeft(8, '0');

            if (MyParameter.BarcodeSetTable[3, 159] != LoadCheck[159])
            {
                if (sValue.Substring(0, 1) != sValue2.Substring(0, 1))
                {
                    if (MyParameter.Check_RunLineType("0000101110"))
                        output += "   Vibration : " + MyObj_Show.ConversionBinary(159, 7, 3) + "\r\n";
                }

                if (sValue.Substring(3, 1) != sValue2.Substring(3, 1) &&
                    MyParameter.Check_RunLineType("0000000110"))
                {
                    output += "   Imager Set-Code : " + MyObj_Show.ConversionBinary(159, 4, 0) + "\r\n";
                }

                if (sValue.Substring(2, 1) != sValue2.Substring(2, 1) &&
                    MyParameter.Check_RunLineType("0000011110"))
                {
                    output += "   Data Length Digits : " + MyObj_Show.ConversionBinary(159, 5, 9) + "\r\n";
                }

                if (sValue.Substring(5, 1) != sValue2.Substring(5, 1) &&
                    MyParameter.Check_RunLineType("0000011110"))
                {
                    output += "   Good Read LED : " + MyObj_Show.ConversionBinary(159, 2, 3) + "\r\n";
                }
                // Idle mode is bit 0 and applies only to ScannerNumbers_Tab 2, which also gates
                // the timeout in 161 below.
                if (sValue.Substring(7, 1) != sValue2.Substring(7, 1) &&
                    MyParameter.ScannerNumbers_Tab == 2)
                {
                    output += "   Idle Mode : " + MyObj_Show.ConversionBinary(159, 0, 3) + "\r\n";
                }

                if (sValue.Substring(4, 1) != sValue2.Substring(4, 1) &&
                    MyParameter.Check_RunLineType("0000011110"))
                {
                    output += "   No-Read Status : " + MyObj_Show.ConversionBinary(159, 3, 2) + "\r\n";
                }

                if (output.Length > 0)
                {
                    CloneDataB(159);
                    TextClone += output;
                }
            }

            // The no-read message is seven fixed bytes starting at 178, all passed on, with no
            // count prefix. It is reported only while bit 3 of 159 (the no-read status) is set in
            // the table.
            if (MatchParameter(178, 7) && sValue.Substring(4, 1) == "1" &&
                MyParameter.Check_RunLineType("0000011110"))
            {
                TextClone += "   No-Read Message : " + MyObj_Show.ListStrShow(178, 7) + "\r\n";
                for (c2 = 0; c2 < 7; c2++)
                    CloneDataB(178 + c2);
            }

            // The idle timeout in 161 is shown in minutes, and only while bit 0 of 159 is set.
            if (MyParameter.ScannerNumbers_Tab == 2)
            {
                if (sValue.Substring(7, 1) == "1")
                {
                    if (MyParameter.BarcodeSetTable[3, 161] != LoadCheck[161])
                    {
                        CloneDataB(161);
                        TextClone += "   Idle Mode Timeout : " + MyParameter.BarcodeSetTable[3, 161].ToString() + " min\r\n";
                    }
                }
            }

            // Byte 170 is LED illumination on ScannerNumbers_Tab 1. When IsMT820x(2) holds, the
            // end of this method reports it as an output pause time instead.
            if (MyParameter.BarcodeSetTable[3, 170] != LoadCheck[170] &&
                MyParameter.ScannerNumbers_Tab == 1)
            {
                CloneDataB(170);
                TextClone += "   LED Illumination : " + MyObj_Show.Show05BiColorState() + "\r\n";
            }

            Clone_Table153();

            // For ScannerNumbers_Tab 1, byte 176 holds laser intensity (bits 2..0), ambient
            // sensitivity (bits 5..3) and the good read LED indicator (bits 7..6).
            if (MyParameter.ScannerNumbers_Tab == 1 &&
                MyParameter.BarcodeSetTable[3, 176] != LoadCheck[176])
            {
                output = "";
                // sValue is overwritten here, after the last use of the 159 bits. Moving those
                // checks below this point would make them read byte 176 instead.
                sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 176], 2).PadLeft(8, '0');
                sValue2 = Convert.ToString(LoadCheck[176], 2).PadLeft(8, '0');

                if (sValue.Substring(5, 3) != sValue2.Substring(5, 3))
                    output += "   Laser Intensity : " + MyObj_Show.Show05Tab176(2) + "\r\n";

                if (sValue.Substring(2, 3) != sValue2.Substring(2, 3))
                    output += "   Ambient Sensitivity : " + MyObj_Show.Show05Tab176(5) + "\r\n";

                if (sValue.Substring(0, 2) != sValue2.Substring(0, 2))
                    output += "   Good Read LED Indicator : " + MyObj_Show.Show05Tab176(7) + "\r\n";

                if (output.Length > 0)
                {
                    CloneDataB(176);
                    TextClone += output;
                }
            }

            // Byte 189 contributes bit 0, which is hidden when IsMT820x(1) holds, and bit 3 for
            // the keyboard type.
            if (MyParameter.Check_RunLineType("0000011110") &&
                MyParameter.BarcodeSetTable[3, 189] != LoadCheck[189])
            {
                output = "";
                sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 189], 2).PadLeft(8, '0');
                sValue2 = Convert.ToString(LoadCheck[189], 2).PadLeft(8, '0');

                if (sValue.Substring(7, 1) != sValue2.Substring(7, 1) &&
                    !MyParameter.IsMT820x(1))
                {
                    output += "   For Lenovo : " + MyObj_Show.ConversionBinary(189, 0, 0) + "\r\n";
                }
                if (sValue.Substring(4, 1) != sValue2.Substring(4, 1))
                {
                    output += "   For Keyboard-Type : " + MyObj_Show.ConversionBinary(189, 3, 12) + "\r\n";
                }

                if (output.Length > 0)
                {
                    CloneDataB(189);
                    TextClone += output;
                }
            }// End if (MyParameter.Check_RunLineType("0000011110") && 

            if (MyParameter.IsMT820x(2))
            {
                if (MyParameter.BarcodeSetTable[3, 170] != LoadCheck[170])
                {
                    CloneDataB(170);
                    TextClone += "   Output Pause(0x81) Time : " + MyObj_Show.Show03DelayTime() + "\r\n";
                }
            }
        }


        /// <summary>
        /// On line types matching the first mask, the whole of byte 153 is shown through EnableShow
        /// as the setup code. Otherwise it is split into setup code (bit 0), HID OS type (bits
        /// 3..2) and boot group 1 (bit 4), and 153 is passed on only if one of those changed.
        /// </summary>
        void Clone_Table153()
        {
            string sValue = "";
            string sValue2 = "";
            string output = "";

            if (MyParameter.BarcodeSetTable[3, 153] != LoadCheck[153])
            {
                if (MyParameter.Check_RunLineType("1111100000"))
                {
                    CloneDataB(153);
                    TextClone += "   Setup Code : " + MyObj_Show.EnableShow(153, 0, 0) + "\r\n";
                }
                else
                {
                    sValue = Convert.ToString(MyParameter.BarcodeSetTable[3, 153], 2).PadLeft(8, '0');
                    sValue2 = Convert.ToString(LoadCheck[153], 2).PadLeft(8, '0');

                    if (sValue.Substring(7, 1) != sValue2.Substring(7, 1))
                        output += "   Setup Code : " + MyObj_Show.ConversionBinary(153, 0, 3) + "\r\n";
                    if (sValue.Substring(4, 2) != sValue2.Substring(4, 2))
                        output += "   HID OS-Type : " + MyObj_Show.Show05Tab153(3) + "\r\n";
                    if (sValue.Substring(3, 1) != sValue2.Substring(3, 1))
                        output += "   Boot Group 1 : " + MyObj_Show.ConversionBinary(153, 4, 0) + "\r\n";

                    if (output.Length > 0)
                    {
                        TextClone += output;
                        CloneDataB(153);
                    }
                }
            }
        }
    }
}
