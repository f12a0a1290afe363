/*
 * Translates option labels chosen in a combo box into the byte codes stored for a scanner setting,
 * and fills that combo box with the labels to choose from. A leading "*" on a label marks the
 * default entry. Some Swap methods return a fixed code from a lookup of the label. Others do a
 * read-modify-write on the byte at MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place]:
 * they turn it into an 8-character binary string, change the characters of one field and parse the
 * string back. MyParameter.CheckTab_Index picks which field, so CheckTab_Place and CheckTab_Index
 * must be set before a call. Add_FixedTxt and Add_RangeTxt go the other way: they build the list
 * through ComboBoxAddTxt, add the "*" mark from DefaultIndex, and set KeyInputLen.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace BrideTo
{
    public partial class ZALRIVO_Window
    {
        //Swap Com
        private byte Swap_CapitalLockMode(string TxtStr)
        {
            // The table byte is written as base 2 and padded on the left to 8 characters, so
            // string index 0 is bit 7 and index 7 is bit 0. For example, 5 becomes "00000101".
            // Without the padding the indexes below would not line up with fixed bits.
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            // Encoding.Default maps the characters '0' and '1' to the bytes 48 and 49, so writing
            // 48 clears a bit and writing 49 sets it. Positions that are not written keep the
            // value already in the table.
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // Capital lock is the two-bit field in bits 1-0: Off is 00, On is 01 and Auto is 10.
            // Any other text leaves the byte unchanged. Example: a stored 0x05 ("00000101") with
            // "Auto" becomes "00000110", which is 6.
            if ((TxtStr == "*Off") || (TxtStr == "Off"))
            {
                Binarty_Swap[6] = 48;
                Binarty_Swap[7] = 48;
            }
            else if (TxtStr == "On")
            {
                Binarty_Swap[6] = 48;
                Binarty_Swap[7] = 49;
            }
            else if (TxtStr == "Auto")
            {
                Binarty_Swap[6] = 49;
                Binarty_Swap[7] = 48;
            }
            // The array goes back to a string and is parsed in base 2 to give the new byte. The
            // table itself is not written here, so the caller has to store the returned value.
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_RS232BaudRate(string TxtStr)
        {
            // Every leading '*' is removed first, so the default-marked label compares equal to
            // its plain form in the checks below.
            TxtStr = TxtStr.TrimStart('*');
            // The rates map to codes 1 to 7 and then 22 to 24. Any text not listed returns 6, the
            // same code as 9600 bps.
            if (TxtStr == "300 bps")
                return (1);
            else if (TxtStr == "600 bps")
                return (2);
            else if (TxtStr == "1200 bps")
                return (3);
            else if (TxtStr == "2400 bps")
                return (4);
            else if (TxtStr == "4800 bps")
                return (5);
            else if ((TxtStr == "*9600 bps") || (TxtStr == "9600 bps"))
                return (6);
            else if (TxtStr == "19200 bps")
                return (7);
            else if (TxtStr == "38400 bps")
                return (22);
            else if (TxtStr == "57600 bps")
                return (23);
            else if (TxtStr == "115200 bps")
                return (24);
            else
                return (6);
        }
        private byte Swap_Interface(string TxtStr)
        {
            // Each label maps straight to an interface code. "USB (Cable)" and "HID (Only
            // Keyboard)" both give 3. Any label not matched in any branch falls through to 5, the
            // same code as USB (HID).
            if (TxtStr == "Keyboard")
                return (0);
            else if ((TxtStr == "*RS-232") || (TxtStr == "RS-232"))
                return (1);
            else if (TxtStr == "WAND")
                return (2);
            else if ((TxtStr == "USB (Cable)") || (TxtStr == "HID (Only Keyboard)"))
                return (3);
            else if (TxtStr == "USB (COM)")
                return (4);
            else if ((TxtStr == "USB (HID)") || (TxtStr == "*USB (HID)"))
                return (5);
            else
            {
                // The Bluetooth choices also rewrite the byte at the fixed place 163 in row 3,
                // whatever CheckTab_Place holds. That byte goes through the same binary-string
                // round trip as in the other methods.
                string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, 163], 2).PadLeft(8, '0');
                byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
                if ((TxtStr == "Bluetooth (HID)") || (TxtStr == "*Bluetooth (HID)"))
                {
                    // For Bluetooth HID, bits 4-1 are set to 0010. The changed byte is written
                    // back to the table at once, before the interface code 6 is returned, so the
                    // table changes even if the caller throws the return value away.
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 49;
                    Binarty_Swap[6] = 48;
                    Binary_String = Encoding.Default.GetString(Binarty_Swap);
                    MyParameter.BarcodeSetTable[3, 163] = Convert.ToByte(Binary_String, 2);
                    return (6);
                }
                else if (TxtStr == "Bluetooth (SPP)")
                {
                    // For Bluetooth SPP, bits 4-1 are set to 0001 and stored back before 7 is
                    // returned. The other bits of byte 163 are kept.
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 48;
                    Binarty_Swap[6] = 49;
                    Binary_String = Encoding.Default.GetString(Binarty_Swap);
                    MyParameter.BarcodeSetTable[3, 163] = Convert.ToByte(Binary_String, 2);
                    return (7);
                }
                else if (TxtStr == "Memory Mode")
                    return (8);
                else if (TxtStr == "Mass Storage (HID)")
                    return (9);
                else if (TxtStr == "Bluetooth - HID (mouse)")
                    return (10);
                else if (TxtStr == "Bluetooth - HID (P&P)")
                    return (11);
                else if (TxtStr == "Wireless Dongle")
                    return (12);
				else if (TxtStr == "BLE-GATT")
                    return (12);
                else if (TxtStr == "Bluetooth (SPP-NAR)")
                    return (14);
                else if (TxtStr == "PS2 (PC-AT)")
                    return (15);
                else if (TxtStr == "PS2 (Notebook)")
                    return (16);
                else
                    return (5);
            }
        }
        private byte Swap_TerminatorS(string TxtStr)
        {
            // The codes run from 1 to 6 for LF, CR, CR + LF, TAB, SPACE and ESC. Any text not
            // listed returns 0.
            if (TxtStr == "LF")
                return (1);
            else if ((TxtStr == "*CR") || (TxtStr == "CR"))
                return (2);
            else if ((TxtStr == "*CR + LF") || (TxtStr == "CR + LF"))
                return (3);
            else if (TxtStr == "TAB")
                return (4);
            else if (TxtStr == "SPACE")
                return (5);
			else if (TxtStr == "ESC")
                return (6);
            else
                return (0);
        }
        private byte Swap_BT_PowerOff(string TxtStr)
        {
            // Each listed time returns its number of minutes, so "*1 min" gives 1 and "10 min"
            // gives 10. Any other text returns 0xFF.
            if ((TxtStr == "*1 min") || (TxtStr == "1 min"))
                return (1);
            else if(TxtStr == "3 min")
                return (3);
            else if (TxtStr == "5 min")
                return (5);
            else if (TxtStr == "10 min")
                return (10);
            else
                return (0xFF);
        }
        private byte Swap_BT_Line(string TxtStr)
        {
            // This reads the same table byte as Swap_CapitalLockMode, but the field is bits 2-1
            // (string positions 5 and 6).
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // HID Plug & Play writes 00 and SPP writes 01. Unlike most methods here, an unmatched
            // label is not left unchanged: the else branch always writes 10.
            if (TxtStr == "HID Plug & Play")
            {
                Binarty_Swap[5] = 48;
                Binarty_Swap[6] = 48;
            }
            else if (TxtStr == "SPP")
            {
                Binarty_Swap[5] = 48;
                Binarty_Swap[6] = 49;
            }
            else
            {
                Binarty_Swap[5] = 49;
                Binarty_Swap[6] = 48;
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_Tab143(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // With CheckTab_Index 1 the field is bits 1-0: "7 bits" writes 10 and "8 bits" writes
            // 11.
            if (MyParameter.CheckTab_Index == 1)
            {
                if (TxtStr == "7 bits")
                {
                    Binarty_Swap[6] = 49;
                    Binarty_Swap[7] = 48;

                    // After 7 bits is chosen, a parity field (bits 4-2) holding 100 is changed to
                    // 000, so the parity field is kept in step with the new data bits. Example:
                    // "00010011" with "7 bits" first becomes "00010010", then bits 4-2 go from 100
                    // to 000, giving "00000010" = 2.
                    if ((Binarty_Swap[3] == 49) && (Binarty_Swap[4] == 48) && (Binarty_Swap[5] == 48))
                        Binarty_Swap[3] = 48;
                }
                else if ((TxtStr == "*8 bits") || (TxtStr == "8 bits"))
                {
                    Binarty_Swap[6] = 49;
                    Binarty_Swap[7] = 49;
                }
            }
            else if (MyParameter.CheckTab_Index == 4)
            {
                // With CheckTab_Index 4 the field is bits 4-2: Even is 000, Odd is 001, Space is
                // 010 and Mark is 011.
                if (TxtStr == "Even")
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 48;
                }
                else if (TxtStr == "Odd")
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 49;
                }
                else if (TxtStr == "Space")
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 49;
                    Binarty_Swap[5] = 48;
                }
                else if (TxtStr == "Mark")
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 49;
                    Binarty_Swap[5] = 49;
                }
                else if ((TxtStr == "*None") || (TxtStr == "None"))
                {
                    // The code for None depends on the data-bits field already stored. If bits 1-0
                    // are 10, the 7-bit code above, None writes 000, the same as Even. Otherwise
                    // it writes 100. The result therefore depends on which of the two settings was
                    // stored first.
                    if ((Binarty_Swap[6] == 49) && (Binarty_Swap[7] == 48))
                    {
                        Binarty_Swap[3] = 48;
                        Binarty_Swap[4] = 48;
                        Binarty_Swap[5] = 48;
                    }
                    else
                    {
                        Binarty_Swap[3] = 49;
                        Binarty_Swap[4] = 48;
                        Binarty_Swap[5] = 48;
                    }
                }
            }
            else if (MyParameter.CheckTab_Index == 6)
            {
                // With CheckTab_Index 6 the field is bits 6-5: 1 stop bit is 00 and 2 stop bits is
                // 10.
                if ((TxtStr == "*1 stop bit") || (TxtStr == "1 stop bit"))
                {
                    Binarty_Swap[1] = 48;
                    Binarty_Swap[2] = 48;
                }
                else if (TxtStr == "2 stop bits")
                {
                    Binarty_Swap[1] = 49;
                    Binarty_Swap[2] = 48;
                }
            }
            // Any other CheckTab_Index, or a label that matches nothing, returns the stored byte
            // unchanged.
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_Timeout(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // The timeout is the two-bit field in bits 1-0: 1 sec is 00, 3 sec is 01, 10 sec is 10
            // and Unlimited is 11. Other text keeps the stored bits.
            if ((TxtStr == "*1 sec") || (TxtStr == "1 sec"))
            {
                Binarty_Swap[6] = 48;
                Binarty_Swap[7] = 48;
            }
            else if (TxtStr == "3 sec")
            {
                Binarty_Swap[6] = 48;
                Binarty_Swap[7] = 49;
            }
            else if (TxtStr == "10 sec")
            {
                Binarty_Swap[6] = 49;
                Binarty_Swap[7] = 48;
            }
            else if (TxtStr == "Unlimited")
            {
                Binarty_Swap[6] = 49;
                Binarty_Swap[7] = 49;
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_CodabarTYPE(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // The field is bits 5-4. Two sets of labels share the same codes: "ABCD / ABCD" and
            // "*Off" give 00, "abcd / abcd" and "On" give 01, "ABCD / TN*E" and "Require \"D\""
            // give 10, and both lowercase forms give 11.
            if ((TxtStr == "*ABCD / ABCD") || (TxtStr == "ABCD / ABCD") || (TxtStr == "*Off"))
            {
                Binarty_Swap[2] = 48;
                Binarty_Swap[3] = 48;
            }
            else if ((TxtStr == "abcd / abcd") || (TxtStr == "On"))
            {
                Binarty_Swap[2] = 48;
                Binarty_Swap[3] = 49;
            }
            else if ((TxtStr == "ABCD / TN*E") || (TxtStr == "Require \"D\""))
            {
                Binarty_Swap[2] = 49;
                Binarty_Swap[3] = 48;
            }
            else if ((TxtStr == "abcd / tn*e") || (TxtStr == "abc* / tn*e"))
            {
                Binarty_Swap[2] = 49;
                Binarty_Swap[3] = 49;
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_Suppressed(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // The field is bits 4-3: No digit suppressed is 00, Last is 01 and First is 11. No
            // label here writes 10.
            if ((TxtStr == "*No digit suppressed") || (TxtStr == "No digit suppressed"))
            {
                Binarty_Swap[3] = 48;
                Binarty_Swap[4] = 48;
            }
            else if (TxtStr == "Last")
            {
                Binarty_Swap[3] = 48;
                Binarty_Swap[4] = 49;
            }
            else if (TxtStr == "First")
            {
                Binarty_Swap[3] = 49;
                Binarty_Swap[4] = 49;
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_Mod11(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // The result of Check_RunLineType("1111111000") decides the layout. When it is true,
            // the field has two bits (4-3). When it is false, the field has three bits (4-2) and
            // the else branch uses a different set of labels.
            if (MyParameter.Check_RunLineType("1111111000"))
            {
                if (TxtStr == "mod11 plus mod10")
                {
                    Binarty_Swap[3] = 49;
                    Binarty_Swap[4] = 48;
                }
                else if ((TxtStr == "Disable") && (MyParameter.Check_RunLineType("0000011000")))
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 48;
                }
                else if ((TxtStr == "*single") || (TxtStr == "single"))
                {
                    // "single" and "double" have different codes depending on the second check.
                    // When it is true they write 01 and 10; when it is false they write 00 and 01.
                    if (MyParameter.Check_RunLineType("0000011000"))
                    {
                        Binarty_Swap[3] = 48;
                        Binarty_Swap[4] = 49;
                    }
                    else
                    {
                        Binarty_Swap[3] = 48;
                        Binarty_Swap[4] = 48;
                    }
                }
                else if (TxtStr == "double")
                {
                    if (MyParameter.Check_RunLineType("0000011000"))
                    {
                        Binarty_Swap[3] = 49;
                        Binarty_Swap[4] = 48;
                    }
                    else
                    {
                        Binarty_Swap[3] = 48;
                        Binarty_Swap[4] = 49;
                    }
                }
                else if (TxtStr == "mod10 plus mod11")
                {
                    Binarty_Swap[3] = 49;
                    Binarty_Swap[4] = 49;
                }
            }
            else
            {
                // In this layout the three-bit codes run from 000 for "Single mod10, not send CD"
                // to 110 for "Disable". No label writes 111.
                if ((TxtStr == "Single mod10, not send CD") || (TxtStr == "*Single mod10, not send CD"))
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 48;
                }
                else if (TxtStr == "Single mod10, Send CD")
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 49;
                }
                else if (TxtStr == "Double mod10, not send CD")
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 49;
                    Binarty_Swap[5] = 48;
                }
                else if (TxtStr == "Double mod10, Send CD")
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 49;
                    Binarty_Swap[5] = 49;
                }
                else if (TxtStr == "mod11 then mod10, not send CD")
                {
                    Binarty_Swap[3] = 49;
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 48;
                }
                else if (TxtStr == "mod11 then mod10, Send CD")
                {
                    Binarty_Swap[3] = 49;
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 49;
                }
                else if (TxtStr == "Disable")
                {
                    Binarty_Swap[3] = 49;
                    Binarty_Swap[4] = 49;
                    Binarty_Swap[5] = 48;
                }
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_SetFormat(string TxtStr)
        {
            // Each format that is on gets its own bit: format 1 is 1, format 2 is 2 and format 3
            // is 4. All off, or any unknown text, gives 0.
            if ((TxtStr == "*Format All Off") || (TxtStr == "Format All Off"))
                return (0);
            else if (TxtStr == "Format 1 On , 2 / 3 Off")
                return (1);
            else if (TxtStr == "Format 2 On , 1 / 3 Off")
                return (2);
            else if (TxtStr == "Format 3 On , 1 / 2 Off")
                return (4);
            return (0);
        }
        private byte Swap_OutputSequence(string TxtStr)
        {
            // Null gives 0. Blocks 1 to 3 and Additional 1 to 5 take the consecutive codes 0x31 to
            // 0x38. Any unlisted text also returns 0, the same as Null.
            if ((TxtStr == "*Null") || (TxtStr == "Null"))
                return (0);
            else if (TxtStr == "Block 1")
                return (0x31);
            else if (TxtStr == "Block 2")
                return (0x32);
            else if (TxtStr == "Block 3")
                return (0x33);
            else if (TxtStr == "Additional 1")
                return (0x34);
            else if (TxtStr == "Additional 2")
                return (0x35);
            else if (TxtStr == "Additional 3")
                return (0x36);
            else if (TxtStr == "Additional 4")
                return (0x37);
            else if (TxtStr == "Additional 5")
                return (0x38);
            return (0);
        }
        private byte Swap_Bi_Color(string TxtStr)
        {
            // Stars are trimmed first, so each plain label matches. The codes run 0 to 6 in the
            // order listed, and anything unmatched gives 0, the same as "Green -> Red".
            TxtStr = TxtStr.TrimStart('*');
            if ((TxtStr == "Green -> Red") || (TxtStr == "*Green -> Red"))
                return (0);
            else if (TxtStr == "Red -> Green")
                return (1);
            else if ((TxtStr == "*Green -> Bi-color") || (TxtStr == "Green -> Bi-color"))
                return (2);
            else if (TxtStr == "Red -> Bi-color")
                return (3);
            else if (TxtStr == "Bi-color")
                return (4);
            else if (TxtStr == "Green")
                return (5);
            else if (TxtStr == "Red")
                return (6);
            return (0);
        }
        private byte Swap_Tab176(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // Which field layout applies depends on this condition. It is true for Run_LineType 7
            // with VersionNumber(6, 2) above 1, for ScannerNumbers_Tab 51 with VersionNumber(6, 2)
            // above 2, or when IsMT820x(1) is true. In that case only CheckTab_Index 6 is handled.
            if ((BrideTo.Properties.Settings.Default.Run_LineType == 7 && MyParameter.VersionNumber(6, 2) > 1) ||
                (MyParameter.ScannerNumbers_Tab == 51 && MyParameter.VersionNumber(6, 2) > 2) || MyParameter.IsMT820x(1))
            {
                if (MyParameter.CheckTab_Index == 6)
                {
                    // Bits 7-6: Disable is 00, HT/CR/ESC is 01 and HT/CR|LF/ESC is 10.
                    if ((TxtStr == "*Disable") || (TxtStr == "Disable"))
                    {
                        Binarty_Swap[0] = 48;
                        Binarty_Swap[1] = 48;
                    }
                    else if (TxtStr == "HT/CR/ESC")
                    {
                        Binarty_Swap[0] = 48;
                        Binarty_Swap[1] = 49;
                    }
                    else if (TxtStr == "HT/CR|LF/ESC")
                    {
                        Binarty_Swap[0] = 49;
                        Binarty_Swap[1] = 48;
                    }
                }
            }
            else
            {
                // Otherwise CheckTab_Index 0, 3 and 6 each handle their own field. Any other index
                // returns the byte unchanged.
                if (MyParameter.CheckTab_Index == 0)
                {
                    // Bits 2-0: the exact text "High" writes 000 and the exact text "*Low" writes
                    // 001. Any other text leaves these bits as stored.
                    if (TxtStr == "High")
                    {
                        Binarty_Swap[5] = 48;
                        Binarty_Swap[6] = 48;
                        Binarty_Swap[7] = 48;
                    }
                    else if (TxtStr == "*Low")
                    {
                        Binarty_Swap[5] = 48;
                        Binarty_Swap[6] = 48;
                        Binarty_Swap[7] = 49;
                    }
                }
                else if (MyParameter.CheckTab_Index == 3)
                {
                    // Bits 5-3: "Smart" writes 001, and every other label writes 000.
                    if (TxtStr == "Smart")
                    {
                        Binarty_Swap[2] = 48;
                        Binarty_Swap[3] = 48;
                        Binarty_Swap[4] = 49;
                    }
                    else
                    {
                        Binarty_Swap[2] = 48;
                        Binarty_Swap[3] = 48;
                        Binarty_Swap[4] = 48;
                    }
                }
                else if (MyParameter.CheckTab_Index == 6)
                {
                    // Bits 7-6: Green is 00, Red is 01, Bi-color is 10 and None is 11. Green
                    // matches only in its starred form.
                    if (TxtStr == "*Green")
                    {
                        Binarty_Swap[0] = 48;
                        Binarty_Swap[1] = 48;
                    }
                    else if (TxtStr == "Red")
                    {
                        Binarty_Swap[0] = 48;
                        Binarty_Swap[1] = 49;
                    }
                    else if (TxtStr == "Bi-color")
                    {
                        Binarty_Swap[0] = 49;
                        Binarty_Swap[1] = 48;
                    }
                    else if (TxtStr == "None")
                    {
                        Binarty_Swap[0] = 49;
                        Binarty_Swap[1] = 49;
                    }
                }
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_BT_ScannerBT(string TxtStr)
        {
            // Stars are trimmed first. The field is bits 7-6: Mute is 10, Warning Beep Only is 01
            // and No Power Up Beep is 11. Any other text, including the default, writes 00.
            TxtStr = TxtStr.TrimStart('*');
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            if (TxtStr == "Mute")
            {
                Binarty_Swap[0] = 49;
                Binarty_Swap[1] = 48;
            }
            else if (TxtStr == "Warning Beep Only")
            {
                Binarty_Swap[0] = 48;
                Binarty_Swap[1] = 49;
            }
            else if (TxtStr == "No Power Up Beep")
            {
                Binarty_Swap[0] = 49;
                Binarty_Swap[1] = 49;
            }
            else
            {
                Binarty_Swap[0] = 48;
                Binarty_Swap[1] = 48;
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_OK_SoundTime(string TxtStr)
        {
            // The default label goes straight to 15. Any other label is changed from milliseconds
            // into tens of milliseconds below.
            if ((TxtStr == "*150") || (TxtStr == "*150 ms"))
                return (15);
            else
            {
                // The text must not be empty, or Substring throws. After the star is removed it
                // must be at least 2 characters long for the "ms" check.
                if (TxtStr.Substring(0, 1) == "*")
                    TxtStr = TxtStr.Substring(1, TxtStr.Length - 1);

                // A trailing "ms" is cut off, so "120 ms" becomes "120 ". int.Parse with its
                // default style allows that trailing space.
                if (TxtStr.Substring(TxtStr.Length - 2, 2) == "ms")
                    TxtStr = TxtStr.Substring(0, TxtStr.Length - 2);

                // The value is clamped to 4..20. For example, "30" gives 4, "250" gives 20, and
                // "85" gives 8 because integer division truncates. byte.Parse is reached only for
                // 40..200, so the value fits in a byte.
                if (int.Parse(TxtStr) < 40)
                    return (4);
                else if (int.Parse(TxtStr) > 200)
                    return (20);
                else
                    return ((byte)(byte.Parse(TxtStr) / 10));
            }
        }
        private byte Swap_Tab173(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // With CheckTab_Index 3 the field is bits 3-2: Near is 00, Middle is 01 (matched only
            // as "*Middle"), and Long or Far is 10.
            if (MyParameter.CheckTab_Index == 3)
            {
                if (TxtStr == "Near")
                {
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 48;
                }
                else if (TxtStr == "*Middle")
                {
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 49;
                }
                else if ((TxtStr == "Long") || (TxtStr == "Far"))
                {
                    Binarty_Swap[4] = 49;
                    Binarty_Swap[5] = 48;
                }
            }
            else if (MyParameter.CheckTab_Index == 6)
            {
                if (TxtStr == "Disable")
                {
                    Binarty_Swap[0] = 48;
                    Binarty_Swap[1] = 48;
                }
                else if ((TxtStr == "*Enable - Not Required") || (TxtStr == "Enable - Not Required"))
                {
                    Binarty_Swap[0] = 48;
                    Binarty_Swap[1] = 49;
                }
                else if (TxtStr == "Enable - Required")
                {
                    Binarty_Swap[0] = 49;
                    Binarty_Swap[1] = 49;
                }
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_Tab10(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // Only CheckTab_Index 7 is handled, and it changes only bit 7: "MOD 7" sets it and any
            // other label clears it. For other indexes the stored byte comes back unchanged.
            if (MyParameter.CheckTab_Index == 7)
            {
                if (TxtStr == "MOD 7")
                    Binarty_Swap[0] = 49;
                else
                    Binarty_Swap[0] = 48;
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_Tab153(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // With CheckTab_Index 3 the field is bits 3-2: Linux is 01, Mac is 10 and any other
            // label is 00.
            if (MyParameter.CheckTab_Index == 3)
            {
                if (TxtStr == "Linux")
                {
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 49;
                }
                else if (TxtStr == "Mac")
                {
                    Binarty_Swap[4] = 49;
                    Binarty_Swap[5] = 48;
                }
                else
                {
                    Binarty_Swap[4] = 48;
                    Binarty_Swap[5] = 48;
                }
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_Tab159(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // With CheckTab_Index 2 the field is bits 2-1: Mid is 01, Low is 10 and anything else
            // is 00.
            if (MyParameter.CheckTab_Index == 2)
            {
                if (TxtStr == "Mid")
                {
                    Binarty_Swap[5] = 48;
                    Binarty_Swap[6] = 49;
                }
                else if (TxtStr == "Low")
                {
                    Binarty_Swap[5] = 49;
                    Binarty_Swap[6] = 48;
                }
                else
                {
                    Binarty_Swap[5] = 48;
                    Binarty_Swap[6] = 48;
                }
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_Tab180(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // Each CheckTab_Index in this method owns its own bits of the same byte. Index 1 is
            // bits 1-0: Standard is 00, Specified is 01, Fujitsu Specified is 10 and any other
            // label is 11.
            if (MyParameter.CheckTab_Index == 1)
            {
                if (TxtStr == "Standard Mode")
                {
                    Binarty_Swap[6] = 48;
                    Binarty_Swap[7] = 48;
                }
                else if (TxtStr == "Specified Mode")
                {
                    Binarty_Swap[6] = 48;
                    Binarty_Swap[7] = 49;
                }
                else if (TxtStr == "Fujitsu Specified Mode")
                {
                    Binarty_Swap[6] = 49;
                    Binarty_Swap[7] = 48;
                }
                else
                {
                    Binarty_Swap[6] = 49;
                    Binarty_Swap[7] = 49;
                }
            }
			else if (MyParameter.CheckTab_Index == 2)
            {
                // Index 2 owns bit 2. It is cleared only for "Code Mark Not Send" and set for any
                // other label.
                if (TxtStr == "Code Mark Not Send")
                    Binarty_Swap[5] = 48;
                else
                    Binarty_Swap[5] = 49;
            }
            else if (MyParameter.CheckTab_Index == 4)
            {
                // Index 4 owns bits 4-3: "Enable ()" is 01, "Enable ," is 10 and any other label
                // is 00.
                if (TxtStr == "Enable ()")
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 49;
                }
                else if (TxtStr == "Enable ,")
                {
                    Binarty_Swap[3] = 49;
                    Binarty_Swap[4] = 48;
                }
                else
                {
                    Binarty_Swap[3] = 48;
                    Binarty_Swap[4] = 48;
                }
            }  
            else if (MyParameter.CheckTab_Index == 5)
            {
                // Index 5 owns bit 5, which is set only for "Data + Code ID". Index 6 owns bit 6,
                // which is set only for "Send Data + Beep".
                if (TxtStr == "Data + Code ID")
                    Binarty_Swap[2] = 49;
                else
                    Binarty_Swap[2] = 48;
            }
            else if (MyParameter.CheckTab_Index == 6)
            {
                if (TxtStr == "Send Data + Beep")
                    Binarty_Swap[1] = 49;
                else
                    Binarty_Swap[1] = 48;
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_Tab189(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // Only CheckTab_Index 3 is handled: bit 3 is set for "Mac-book" and cleared for any
            // other label.
            if (MyParameter.CheckTab_Index == 3)
            {
                if (TxtStr == "Mac-book")
                    Binarty_Swap[4] = 49;
                else
                    Binarty_Swap[4] = 48;
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_CDV_State(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // The field moves with CheckTab_Index k: it uses string positions 7-k and 8-k, which
            // are bits k and k-1. k must be 1 to 7 to stay inside the array. Example with k = 3 on
            // 0: "Send CD" writes positions 4 and 5, giving "00001100" = 12.
            if ((TxtStr == "Disable") || (TxtStr == "*Disable"))
            {
                // Disable is 00, Not send CD is 01 and Send CD is 11. Each accepts both its plain
                // and its starred form, which are the labels Add_FixedTxt lists in Mode 5.
                Binarty_Swap[7 - MyParameter.CheckTab_Index] = 48;
                Binarty_Swap[8 - MyParameter.CheckTab_Index] = 48;
            }
            else if ((TxtStr == "Not send CD") || (TxtStr == "*Not send CD"))
            {
                Binarty_Swap[7 - MyParameter.CheckTab_Index] = 48;
                Binarty_Swap[8 - MyParameter.CheckTab_Index] = 49;
            }
            else if ((TxtStr == "Send CD") || (TxtStr == "*Send CD"))
            {
                Binarty_Swap[7 - MyParameter.CheckTab_Index] = 49;
                Binarty_Swap[8 - MyParameter.CheckTab_Index] = 49;
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_PostalCode(string TxtStr)
        {
            // Each single or combined postal code maps straight to its own code, from 1 to 30. Any
            // text not listed returns 0.
            if (TxtStr == "Australian")
                return (1);
            else if (TxtStr == "British")
                return (7);
            else if (TxtStr == "Canadian")
                return (30);
            else if (TxtStr == "Japanese")
                return (3);
            else if (TxtStr == "KIX(Netherlands)")
                return (4);
            else if (TxtStr == "InfoMail")
                return (2);
            else if (TxtStr == "Intelligent Mail")
                return (10);
            else if (TxtStr == "Planet")
                return (5);
            else if (TxtStr == "Postnet")
                return (6);
            else if (TxtStr == "Postal-4i")
                return (9);
            else if (TxtStr == "Postnet with B Fields")
                return (11);
            else if (TxtStr == "InfoMail+British")
                return (8);
            else if (TxtStr == "Planet+Postnet")
                return (12);
            else if (TxtStr == "Planet+Postal-4i")
                return (13);
            else if (TxtStr == "Postnet+Postal-4i")
                return (14);
            else if (TxtStr == "Planet+Intelligent Mail")
                return (15);
            else if (TxtStr == "Postnet+Intelligent Mail")
                return (16);
            else if (TxtStr == "Postal-4i+Intelligent Mail")
                return (17);
            else if (TxtStr == "Planet+Postnet with B Fields")
                return (18);
            else if (TxtStr == "Postal-4i+Postnet with B Fields")
                return (19);
            else if (TxtStr == "Intelligent Mail+Postnet with B Fields")
                return (20);
            else if (TxtStr == "Planet+Postnet+Postal-4i")
                return (21);
            else if (TxtStr == "Planet+Postnet+Intelligent Mail")
                return (22);
            else if (TxtStr == "Planet+Postal-4i+Intelligent Mail")
                return (23);
            else if (TxtStr == "Postnet+Postal-4i+Intelligent Mail")
                return (24);
            else if (TxtStr == "Planet+Postal-4i+Postnet with B Fields")
                return (25);
            else if (TxtStr == "Planet+Intelligent Mail+Postnet with B Fields")
                return (26);
            else if (TxtStr == "Postal-4i+Intelligent Mail+Postnet with B Fields")
                return (27);
            else if (TxtStr == "Planet + Postnet + Postal-4i + Intelligent Mail")
                return (28);
            else if (TxtStr == "Planet+Postal-4i+Intelligent Mail+Postnet with B Fields")
                return (29);
            else
                return (0);
        }
        private byte Swap_Australian(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // Only CheckTab_Index 1 is handled, with the field in bits 1-0. Bar Output, which is
            // matched only as "*Bar Output", writes 00; Numeric N writes 01, Alphanumeric C writes
            // 10 and the combination writes 11.
            if (MyParameter.CheckTab_Index == 1)
            {
                if (TxtStr == "*Bar Output")
                {
                    Binarty_Swap[6] = 48;
                    Binarty_Swap[7] = 48;
                }
                else if (TxtStr == "Numeric N Table")
                {
                    Binarty_Swap[6] = 48;
                    Binarty_Swap[7] = 49;
                }
                else if (TxtStr == "Alphanumeric C Table")
                {
                    Binarty_Swap[6] = 49;
                    Binarty_Swap[7] = 48;
                }
                else if (TxtStr == "Combination C and N Tables")
                {
                    Binarty_Swap[6] = 49;
                    Binarty_Swap[7] = 49;
                }
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_OnOff_State(string TxtStr)
        {
            string Binary_String = Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place], 2).PadLeft(8, '0');
            byte[] Binarty_Swap = Encoding.Default.GetBytes(Binary_String);
            // The field is placed the same way as in Swap_CDV_State, at bits k and k-1 for
            // CheckTab_Index k. Disable is 00, Enable is 01 and Necessary is 10. These are the
            // labels Add_FixedTxt lists in Mode 6.
            if ((TxtStr == "Disable") || (TxtStr == "*Disable"))
            {
                Binarty_Swap[7 - MyParameter.CheckTab_Index] = 48;
                Binarty_Swap[8 - MyParameter.CheckTab_Index] = 48;
            }
            else if ((TxtStr == "Enable") || (TxtStr == "*Enable"))
            {
                Binarty_Swap[7 - MyParameter.CheckTab_Index] = 48;
                Binarty_Swap[8 - MyParameter.CheckTab_Index] = 49;
            }
            else if ((TxtStr == "Necessary") || (TxtStr == "*Necessary"))
            {
                Binarty_Swap[7 - MyParameter.CheckTab_Index] = 49;
                Binarty_Swap[8 - MyParameter.CheckTab_Index] = 48;
            }
            Binary_String = Encoding.Default.GetString(Binarty_Swap);
            return (Convert.ToByte(Binary_String, 2));
        }
        private byte Swap_IndexNum(string TxtStr)
        {
            // One leading star is removed. The rest must be a non-empty number, or Substring or
            // ushort.Parse throws.
            if (TxtStr.Substring(0, 1) == "*")
                TxtStr = TxtStr.Substring(1, TxtStr.Length - 1);
            // The division truncates and undoes the ×10 display that Add_RangeTxt uses, so "*150"
            // gives 15.
            return ((byte)(ushort.Parse(TxtStr) / 10));
        }

        //Add table index
        private void Add_FixedTxt(byte Mode)
        {
            // Adds two or three fixed labels for the given Mode. The label whose position matches
            // DefaultIndex gets a "*" prefix, which the Swap methods accept. In Modes 1-4 and 7,
            // DefaultIndex 1 or 2 marks the first or second entry; any other value adds no star. A
            // Mode outside 1-7 adds nothing.
            if (Mode == 1)
            {
                if (this.DefaultIndex == 1) this.ComboBoxAddTxt("*Off"); else this.ComboBoxAddTxt("Off");
                if (this.DefaultIndex == 2) this.ComboBoxAddTxt("*On"); else this.ComboBoxAddTxt("On");
            }
            else if (Mode == 2)
            {
                if (this.DefaultIndex == 1) this.ComboBoxAddTxt("*Not send CD"); else this.ComboBoxAddTxt("Not send CD");
                if (this.DefaultIndex == 2) this.ComboBoxAddTxt("*Send CD"); else this.ComboBoxAddTxt("Send CD");
            }
            else if (Mode == 3)
            {
                if (this.DefaultIndex == 1) this.ComboBoxAddTxt("*Not send"); else this.ComboBoxAddTxt("Not send");
                if (this.DefaultIndex == 2) this.ComboBoxAddTxt("*Send"); else this.ComboBoxAddTxt("Send");
            }
            else if (Mode == 4)
            {
                if (this.DefaultIndex == 1) this.ComboBoxAddTxt("*Disable"); else this.ComboBoxAddTxt("Disable");
                if (this.DefaultIndex == 2) this.ComboBoxAddTxt("*Enable"); else this.ComboBoxAddTxt("Enable");
            }
            else if (Mode == 5)
            {
                // Modes 5 and 6 list three entries and count DefaultIndex from 0. For example,
                // DefaultIndex 2 in Mode 5 adds "Disable", "Not send CD" and "*Send CD".
                if (this.DefaultIndex == 0) this.ComboBoxAddTxt("*Disable"); else this.ComboBoxAddTxt("Disable");
                if (this.DefaultIndex == 1) this.ComboBoxAddTxt("*Not send CD"); else this.ComboBoxAddTxt("Not send CD");
                if (this.DefaultIndex == 2) this.ComboBoxAddTxt("*Send CD"); else this.ComboBoxAddTxt("Send CD");
            }
            else if (Mode == 6)
            {
                if (this.DefaultIndex == 0) this.ComboBoxAddTxt("*Disable"); else this.ComboBoxAddTxt("Disable");
                if (this.DefaultIndex == 1) this.ComboBoxAddTxt("*Enable"); else this.ComboBoxAddTxt("Enable");
                if (this.DefaultIndex == 2) this.ComboBoxAddTxt("*Necessary"); else this.ComboBoxAddTxt("Necessary");
            }
            else if (Mode == 7)
            {
                if (this.DefaultIndex == 1) this.ComboBoxAddTxt("*Normal"); else this.ComboBoxAddTxt("Normal");
                if (this.DefaultIndex == 2) this.ComboBoxAddTxt("*Screen"); else this.ComboBoxAddTxt("Screen");
            }
        }
        /// <summary>
        /// Adds one entry for each integer from Min to Max inclusive, and stars the one equal to
        /// DefaultIndex. If Min is greater than Max, nothing is added.
        /// </summary>
        private void Add_RangeTxt(ushort Min,ushort Max)
        {
            ushort i;
            // For table places 147 and 177 each value is shown multiplied by 10 and input is
            // limited to 3 characters. For example, Min 4 and Max 20 list "40" to "200", and
            // Swap_IndexNum divides the chosen value by 10 again.
            if ((MyParameter.CheckTab_Place == 147) || (MyParameter.CheckTab_Place == 177))
            {
                for(i = Min; i <= Max; i++)
                {
                    ushort j = (ushort)(i * 10);
                    if (this.DefaultIndex == i)
                        this.ComboBoxAddTxt("*" + j.ToString());
                    else
                        this.ComboBoxAddTxt(j.ToString());
                }
                this.KeyInputLen = 3;
            }
            else
            {
                for (i = Min; i <= Max; i++)
                {
                    if (this.DefaultIndex == i)
                        this.ComboBoxAddTxt("*" + i.ToString());
                    else
                        this.ComboBoxAddTxt(i.ToString());
                }
                // KeyInputLen is set to the digit count of Max: 9 gives 1 and 99 gives 2. When Max
                // is 100 or more, the earlier KeyInputLen is kept.
                if (Max < 10)
                    this.KeyInputLen = 1;
                else if (Max < 100)
                    this.KeyInputLen = 2;
            }
        }
    }
}
