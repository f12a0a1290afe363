/*
 * Builds the interface part of a barcode clone from the two-dimensional table
 * OBJ_Parameter.MG_XXX, where row 4 holds a per-item selection flag and row 3 holds the item's
 * value. A single pass over the groups does two things for each flagged group: it appends readable
 * lines to ShowCloneText when ShowOrder.MatchParameter or a Check_MG helper accepts it, and it
 * marks the group in a local bit array. A second pass runs only if at least one group was
 * accepted. It turns every marked group into a "NN,fields;" segment, wraps all segments in one
 * "{MGA00W...}" block and appends that block to the shared TextClone string. The O_IsEuropeType
 * value and the two RFID flags change both the display text and how strings and code-page fields
 * are encoded.
 */
using System;
using System.Windows.Forms;

namespace BrideTo
{
    public partial class BarcodeClone : Form
    {
        /// <summary>
        /// Mode is not read anywhere in the body. The output depends only on the parameter tables,
        /// the Europe/RFID flags and the existing contents of ShowCloneText and TextClone, which
        /// are appended to and never reset here.
        /// </summary>
        private void Clone_MG_InterfaceFormat(byte Mode)
        {
            // One slot per output group. Indices 0 to 22 mark groups "01" to "23" in order, and
            // index 24 marks group "30".
            Boolean[] bits = new Boolean[25];

            // Scratch buffer for groups whose segment has several comma-separated fields. It is
            // reassigned, not appended to, at the start of each such group.
            String str_1 = "";
            // Accumulates the serialized segments. Each one ends with ';', and the last ';' is
            // trimmed before wrapping.
            String aa = "";
            // Becomes true once any flagged group matches. It alone decides whether the
            // "{MGA00W...}" block is emitted at all.
            Boolean AddIn = false;

            //TextClone:是輸出至Barcode之字串

            byte i;
            // Every slot starts false, so only groups whose row-4 flag is set below are serialized
            // in the second pass.
            for (i = 0; i < 25; i++)
                bits[i] = false;

            //====================
            if (OBJ_Parameter.MG_XXX[4, 0] == 1)
            {
                // A group is considered only when its row-4 flag equals exactly 1. MatchParameter
                // then decides whether its lines are displayed and whether it counts toward AddIn.
                if (ShowOrder.MatchParameter(1, 0, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Interface : " + ShowOrder.Show_MG001_InterfaceMode() + "\r\n";
                }
                // The slot is set even when the match fails. Once any other group sets AddIn, this
                // group is still written into the block.
                bits[0] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 1] == 1)
            {
                // Check_MG002 gates the four serial-port lines as a unit, so they are shown
                // together or not at all.
                if (Check_MG002())
                {
                    AddIn = true;
                    ShowCloneText += "   Baud Rate : " + ShowOrder.Show_MG002_X1_BaudRate() + "\r\n";
                    ShowCloneText += "   Data Parity : " + ShowOrder.Show_MG002_X2_Parity() + "\r\n";
                    ShowCloneText += "   Data Length : " + ShowOrder.Show_MG002_X3_DataLength() + "\r\n";
                    ShowCloneText += "   Data Stop Bits : " + ShowOrder.Show_MG002_X4_StopBits() + "\r\n";
                }
                // Group "02" later writes four fields from row-3 indices 1 to 4.
                bits[1] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 5] == 1)
            {
                if (ShowOrder.MatchParameter(1, 5, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Handshaking (RTS / CTS) : " + ShowOrder.Show_MG003_Handshaking() + "\r\n";
                }
                bits[2] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 6] == 1)
            {
                if (ShowOrder.MatchParameter(1, 6, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   USB Descriptor : " + ShowOrder.Show_Item(1, 6, 0, 10) + "\r\n";
                }
                bits[3] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 7] == 1)
            {
                // Check_MG005 gates all five keyboard lines together. Group "05" later takes its
                // fields from indices 7 to 11.
                if (Check_MG005())
                {
                    AddIn = true;
                    ShowCloneText += "   Keyboard Layout : " + ShowOrder.Show_MG005_X1_KeyboardLayout() + "\r\n";
                    ShowCloneText += "   Capital Lock Mode : " + ShowOrder.Show_MG005_X2_KeyCapsLock() + "\r\n";
                    ShowCloneText += "   Numeric Keypad Output : " + ShowOrder.Show_Item(1, 9, 0, 1) + "\r\n";
                    ShowCloneText += "   Function Code : " + ShowOrder.Show_Item(1, 10, 0, 1) + "\r\n";
                    ShowCloneText += "   TAB/Enter/Escape Converts : " + ShowOrder.Show_MG005_X5_TabEnterEscape() + "\r\n";
                }
                bits[4] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 12] == 1)
            {
                // The match spans 17 positions starting at 12. Serialization reads index 12 as a
                // count and the characters from index 13 on, and the display shows up to 16 of
                // them.
                if (ShowOrder.MatchParameter(1, 12, 0, 17))
                {
                    AddIn = true;
                    ShowCloneText += "   Bluetooth-ID : " + ShowOrder.ListStrShow(1, 13, 0, 16, 2) + "\r\n";
                }
                bits[5] = true;
            }

            if (OBJ_Parameter.MG_XXX[4, 29] == 1)
            {
                if (ShowOrder.MatchParameter(1, 29, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Batch Mode : " + ShowOrder.Show_Item(1, 29, 0, 2) + "\r\n";
                }
                bits[6] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 30] == 1)
            {
                // Same count-plus-characters layout as the Bluetooth-ID, with the count at 30 and
                // up to 8 characters from 31.
                if (ShowOrder.MatchParameter(1, 30, 0, 9))
                {
                    AddIn = true;
                    ShowCloneText += "   SPP-Pin Code : " + ShowOrder.ListStrShow(1, 31, 0, 8, 2) + "\r\n";
                }
                bits[7] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 39] == 1)
            {
                if (Check_MG009())
                {
                    AddIn = true;
                    ShowCloneText += "   Date format : " + ShowOrder.Show_MG009_X1_MemoryF_YMD() + "\r\n";
                    ShowCloneText += "   Time format : " + ShowOrder.Show_MG009_X2_MemoryF_HMS() + "\r\n";
                    // The separator is displayed straight from the row-3 value at index 41. The
                    // command instead writes it as a "#" hex byte.
                    ShowCloneText += "   Field Separator : " + MyParameter.Show_StringSwap(OBJ_Parameter.MG_XXX[3, 41]) + "\r\n";
                    ShowCloneText += "   Data Format : " + ShowOrder.Show_MG009_X5_MemoryF_Out() + "\r\n";
                }
                bits[8] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 50] == 1)
            {
                if (ShowOrder.MatchParameter(1, 50, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Qty Status : " + ShowOrder.Show_Item(1, 50, 0, 1) + "\r\n";
                }
                bits[9] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 51] == 1)
            {
                if (ShowOrder.MatchParameter(1, 51, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Item No. : " + ShowOrder.Show_Item(1, 51, 0, 1) + "\r\n";
                }
                bits[10] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 52] == 1)
            {
                if (ShowOrder.MatchParameter(1, 52, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Code ID : " + ShowOrder.Show_MG012_CodeID() + "\r\n";
                }
                bits[11] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 53] == 1)
            {
                if (ShowOrder.MatchParameter(1, 53, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Send Data Length : " + ShowOrder.Show_Item(1, 53, 0, 1) + "\r\n";
                }
                bits[12] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 54] == 1)
            {
                if (ShowOrder.MatchParameter(1, 54, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Data Length Digits : " + ShowOrder.Show_Item(1, 54, 0, 11) + "\r\n";
                }
                bits[13] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 55] == 1)
            {
                if (ShowOrder.MatchParameter(1, 55, 0, 17))
                {
                    AddIn = true;
                    // With a Europe type or either RFID flag set, the string is shown through the
                    // code-page formatter. Otherwise it is listed using the count stored at index
                    // 55 as its length.
                    if (MyParameter.O_IsEuropeType > 0 || OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID)
                        ShowCloneText += "   Preamble : " + ShowOrder.Show_MG015_17CodePageStr(55) + "\r\n";
                    else
                        ShowCloneText += "   Preamble : " + ShowOrder.ListStrShow(1, 56, 0, OBJ_Parameter.MG_XXX[3, 55], 0) + "\r\n";
                }
                bits[14] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 88] == 1)
            {
                if (ShowOrder.MatchParameter(1, 88, 0, 17))
                {
                    AddIn = true;
                    if (MyParameter.O_IsEuropeType > 0 || OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID)
                        ShowCloneText += "   Postamble : " + ShowOrder.Show_MG015_17CodePageStr(88) + "\r\n";
                    else
                        ShowCloneText += "   Postamble : " + ShowOrder.ListStrShow(1, 89, 0, OBJ_Parameter.MG_XXX[3, 88], 0) + "\r\n";
                }
                bits[15] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 121] == 1)
            {
                if (ShowOrder.MatchParameter(1, 121, 0, 3))
                {
                    AddIn = true;
                    if (MyParameter.O_IsEuropeType > 0 || OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID)
                        ShowCloneText += "   Terminator : " + ShowOrder.Show_MG015_17CodePageStr(121) + "\r\n";
                    else
                        ShowCloneText += "   Terminator : " + ShowOrder.ListStrShow(1, 122, 0, OBJ_Parameter.MG_XXX[3, 121], 0) + "\r\n";
                }
                bits[16] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 126] == 1)
            {
                if (ShowOrder.MatchParameter(1, 126, 0, 1))
                {
                    AddIn = true;
                    // Both delays sit behind the single flag at index 126, but each one is matched
                    // and displayed on its own. Group "18" always carries both values.
                    ShowCloneText += "   Interblock Delay : " + ShowOrder.Show_ConversionTime(1, 126, 0, 5) + "\r\n";
                }

                if (ShowOrder.MatchParameter(1, 127, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Intercharacter Delay : " + ShowOrder.Show_ConversionTime(1, 127, 0, 6) + "\r\n";
                }
                bits[17] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 128] == 1)
            {
                if (ShowOrder.MatchParameter(1, 128, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   BCC Character : " + ShowOrder.Show_Item(1, 128, 0, 3) + "\r\n";
                }
                bits[18] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 129] == 1)
            {
                if (ShowOrder.MatchParameter(1, 129, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   ACK / NAK : " + ShowOrder.Show_Item(1, 129, 0, 1) + "\r\n";
                }
                bits[19] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 130] == 1)
            {
                if (ShowOrder.MatchParameter(1, 130, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Flow Control Timeout : " + ShowOrder.Show_ConversionTime(1, 130, 0, 7) + "\r\n";
                }
                bits[20] = true;
            }
            // This condition must stay in step with the one in the group "22" serialization, which
            // decides whether that segment has one field or two.
            if (MyParameter.O_IsEuropeType >= 2 || OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID)
            {
                // Unlike the other groups, this one tests the flags with > 0, and either of two
                // flags is enough.
                if (OBJ_Parameter.MG_XXX[4, 131] > 0 || OBJ_Parameter.MG_XXX[4, 132] > 0)
                {
                    // Here the match only affects AddIn. Both display lines are appended whenever
                    // the flag test passes.
                    if (ShowOrder.MatchParameter(1, 131, 0, 2)) AddIn = true;
                    ShowCloneText += "   Country Code Page : " + ShowOrder.Show_MG022_TranscodingOut(131) + "\r\n";
                    if (OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID)
                        ShowCloneText += "   UTF-8 to Unicode : " + ShowOrder.Show_MG022_X2_UTF8Out() + "\r\n";
                    else
                        ShowCloneText += "   UTF8 -> Unicode : " + ShowOrder.Show_MG022_X2_UTF8Out() + "\r\n";
                    bits[21] = true;
                }
            }
            else if (OBJ_Parameter.MG_XXX[4, 132] > 0)
            {
                if (ShowOrder.MatchParameter(1, 132, 0, 1))
                {
                    AddIn = true;
                    // The value at index 132 of TP_MG_XXX, a separate table from MG_XXX, picks
                    // between the code-page formatter and the plain item display.
                    if (OBJ_Parameter.TP_MG_XXX[3, 132] > 49)
                    {
                        if (MyParameter.O_IsEuropeType == 1)
                            ShowCloneText += "   Country Code Page : " + ShowOrder.Show_MG022_TranscodingOut(132) + "\r\n";
                        else
                            ShowCloneText += "   UTF-8/Shift-JIS Converts : " +
                                             ShowOrder.Show_MG022_TranscodingOut(132) + "\r\n";
                    }
                    else
                        ShowCloneText += "   UTF8 -> Unicode : " + ShowOrder.Show_Item(1, 132, 0, 2) + "\r\n";
                }
                // This slot is set whenever flag 132 is positive, regardless of the match result.
                bits[21] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 133] == 1)
            {
                if (ShowOrder.MatchParameter(1, 133, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   SSP Status : " + ShowOrder.Show_Item(1, 133, 0, 2) + "\r\n";
                }
                bits[22] = true;
            }
            if (OBJ_Parameter.MG_XXX[4, 135] == 1)
            {
                // A match on either index shows both lines, because group "30" always writes both
                // values.
                if (ShowOrder.MatchParameter(1, 135, 0, 1) || ShowOrder.MatchParameter(1, 136, 0, 1))
                {
                    AddIn = true;
                    ShowCloneText += "   Control Code Output : " + ShowOrder.Show_MG030_X1_ASCII_Out() + "\r\n";
                    ShowCloneText += "   Hide Control Characters : " + ShowOrder.Show_Item(1, 136, 0, 2) + "\r\n";
                }
                // Slot 24, not 23, carries this group, and it is serialized with the code "30".
                bits[24] = true;
            }


            //====================
            if (AddIn)
            {
                // Each segment is a two-digit group code, then comma-separated fields, then ';'.
                // Fields are written either as the raw row-3 value or through
                // MyParameter.ByteString, depending on the group.
                if (bits[0])
                {
                    // Raw value: a stored 2 gives "01,2;".
                    aa += "01," + OBJ_Parameter.MG_XXX[3, 0] + ";";
                }

                if (bits[1])
                {
                    // The first field is written raw and the next three through ByteString,
                    // matching the order of the four display lines above.
                    str_1 = OBJ_Parameter.MG_XXX[3, 1] + ",";
                    str_1 += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 2]) + ",";   //MG_X02_2_DataParity,
                    str_1 += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 3]) + ",";   // MG_X02_3_DataLength,
                    str_1 += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 4]);        // MG_X02_4_DataStop;
                    aa += "02," + str_1 + ";";
                }
                if (bits[2])
                {
                    aa += "03," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 5]) + ";";
                }
                if (bits[3])
                {
                    aa += "04," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 6]) + ";";
                }
                if (bits[4])
                {
                    // Five keyboard fields in display order. Only the layout value is written raw.
                    str_1 = OBJ_Parameter.MG_XXX[3, 7] + ",";  //                 MG_X05_1_KeyboardLayout,
                    str_1 += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 8]) + ",";         //          MG_X05_2_KeyCapsLock,
                    str_1 += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 9]) + ",";     //              MG_X05_3_NumKeypadKeys,
                    str_1 += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 10]) + ",";    //        MG_X05_4_FunctionKeys,
                    str_1 += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 11]);    //            MG_X05_5_Convert;
                    aa += "05," + str_1 + ";";
                }
                if (bits[5])
                {
                    // The count is written raw, then the characters are written back to back
                    // through ByteString with no separators between them.
                    aa += "06," + OBJ_Parameter.MG_XXX[3, 12]+",";
                    // A count of 0 leaves the segment as "06,;".
                    for (i = 0; i < OBJ_Parameter.MG_XXX[3, 12]; i++)
                        aa += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 13 + i]);
                    aa += ";";
                }
                if (bits[6])
                {
                    aa += "07," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 29]) + ";";
                }
                if (bits[7])
                {
                    // Same count-then-characters layout as group "06", read from indices 30 and 31
                    // onward.
                    aa += "08," + OBJ_Parameter.MG_XXX[3, 30]+",";
                    for (i = 0; i < OBJ_Parameter.MG_XXX[3, 30]; i++)
                        aa += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 31 + i]);
                    aa += ";";
                }
                if (bits[8])
                {
                    // Date and time insert values are raw, the separator is hex, then comes a
                    // count with its characters from index 43.
                    str_1 = OBJ_Parameter.MG_XXX[3, 39] + ",";  //                  MG_X09_1_DateInsert,
                    str_1 += OBJ_Parameter.MG_XXX[3, 40] + ",";    //        MG_X09_2_TimeInsert,
                    // Two-digit uppercase hex with a "#" prefix: a stored 44 becomes "#2C", and a
                    // stored 9 becomes "#09".
                    str_1 += "#" + Convert.ToString(OBJ_Parameter.MG_XXX[3, 41], 16).PadLeft(2, '0').ToUpper() + ","; //    MG_X09_3_Separator
                    str_1 += OBJ_Parameter.MG_XXX[3, 42] + ",";   //                     MG_X09_4_Max
                    for (i = 0; i < OBJ_Parameter.MG_XXX[3, 42]; i++)
                        str_1 += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 43 + i]);
                    aa += "09," + str_1 + ";";
                }
                if (bits[9])
                {
                    aa += "10," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 50]) + ";";
                }
                if (bits[10])
                {
                    aa += "11," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 51]) + ";";
                }
                if (bits[11])
                {
                    aa += "12," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 52]) + ";";
                }
                if (bits[12])
                {
                    aa += "13," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 53]) + ";";
                }
                if (bits[13])
                {
                    aa += "14," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 54]) + ";";
                }
                if (bits[14])
                {
                    // The count is the number of characters, not the number of table entries read.
                    // In the two-byte branches the loop below reads twice as many entries.
                    aa += "15," + OBJ_Parameter.MG_XXX[3, 55] + ",";         //Max.17;
                    // Two entries per character, each pair becoming "`" and four hex digits. A
                    // count of 2 with entries 1,2,3,4 gives "`0102`0304".
                    if (MyParameter.CheckIsEuropeType(0))
                    {
                        int A = OBJ_Parameter.MG_XXX[3, 55] * 2;
                        for (i = 0; i < A; i += 2)
                        {
                            aa += "`" + Convert.ToString(OBJ_Parameter.MG_XXX[3, 56 + i], 16).PadLeft(2, '0').ToUpper() +
                                  Convert.ToString(OBJ_Parameter.MG_XXX[3, 56 + i + 1], 16).PadLeft(2, '0').ToUpper();
                        }
                    }
                    else if (MyParameter.O_IsEuropeType > 1)
                    {
                        // Entries are still taken in pairs, but only the second entry of each pair
                        // is written. With entries 1,2,3,4 the result is "#02#04".
                        int A = OBJ_Parameter.MG_XXX[3, 55] * 2;
                        for (i = 0; i < A; i += 2)
                        {
                            aa += "#" + Convert.ToString(OBJ_Parameter.MG_XXX[3, 56 + i + 1], 16).PadLeft(2, '0').ToUpper();
                        }
                    }
                    else
                    {
                        // One entry per character, each written as "#XX". A count of 0 yields
                        // "15,0,;".
                        for (i = 0; i < OBJ_Parameter.MG_XXX[3, 55]; i++)                  //Max.17;
                            aa += "#" + Convert.ToString(OBJ_Parameter.MG_XXX[3, 56 + i], 16).PadLeft(2, '0').ToUpper();
                    }

                    aa += ";";
                }
                if (bits[15])
                {
                    // Same three encodings as the preamble, with the count at 88 and the data from
                    // index 89.
                    aa += "16," + OBJ_Parameter.MG_XXX[3, 88] + ",";         //Max.17;
                    if (MyParameter.CheckIsEuropeType(0))
                    {
                        int A = OBJ_Parameter.MG_XXX[3, 88] * 2;
                        for (i = 0; i < A; i += 2)
                        {
                            aa += "`" + Convert.ToString(OBJ_Parameter.MG_XXX[3, 89 + i], 16).PadLeft(2, '0').ToUpper() +
                                  Convert.ToString(OBJ_Parameter.MG_XXX[3, 89 + i + 1], 16).PadLeft(2, '0').ToUpper();
                        }
                    }
                    else if (MyParameter.O_IsEuropeType > 1)
                    {
                        int A = OBJ_Parameter.MG_XXX[3, 88] * 2;
                        for (i = 0; i < A; i += 2)
                        {
                            aa += "#" + Convert.ToString(OBJ_Parameter.MG_XXX[3, 89 + i + 1], 16).PadLeft(2, '0').ToUpper();
                        }
                    }
                    else
                    {
                        for (i = 0; i < OBJ_Parameter.MG_XXX[3, 88]; i++)        //Max.17
                            aa += "#" + Convert.ToString(OBJ_Parameter.MG_XXX[3, 89 + i], 16).PadLeft(2, '0').ToUpper();
                    }
                    aa += ";";
                }
                if (bits[16])
                {
                    // Same three encodings again, with the count at 121 and the data from index
                    // 122.
                    aa += "17," + OBJ_Parameter.MG_XXX[3, 121] + ",";         //Max.17;
                    if (MyParameter.CheckIsEuropeType(0))
                    {
                        int A = OBJ_Parameter.MG_XXX[3, 121] * 2;
                        for (i = 0; i < A; i += 2)
                        {
                            aa += "`" + Convert.ToString(OBJ_Parameter.MG_XXX[3, 122 + i], 16).PadLeft(2, '0').ToUpper() +
                                  Convert.ToString(OBJ_Parameter.MG_XXX[3, 122 + i + 1], 16).PadLeft(2, '0').ToUpper();
                        }
                    }
                    else if (MyParameter.O_IsEuropeType > 1)
                    {
                        int A = OBJ_Parameter.MG_XXX[3, 121] * 2;
                        for (i = 0; i < A; i += 2)
                        {
                            aa += "#" + Convert.ToString(OBJ_Parameter.MG_XXX[3, 122 + i + 1], 16).PadLeft(2, '0').ToUpper();
                        }
                    }
                    else
                    {
                        for (i = 0; i < OBJ_Parameter.MG_XXX[3, 121]; i++)   //Max.17                        
                            aa += "#" + Convert.ToString(OBJ_Parameter.MG_XXX[3, 122 + i], 16).PadLeft(2, '0').ToUpper();
                    }
                    aa += ";";
                }
                if (bits[17])
                {
                    // Two raw fields, interblock then intercharacter delay, for example "18,3,5;".
                    aa += "18," + OBJ_Parameter.MG_XXX[3, 126] + ",";
                    aa += OBJ_Parameter.MG_XXX[3, 127] + ";";
                }
                if (bits[18])
                {
                    aa += "19," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 128]) + ";";
                }
                if (bits[19])
                {
                    aa += "20," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 129]) + ";";
                }
                if (bits[20])
                {
                    // The timeout is written raw rather than through ByteString.
                    aa += "21," + OBJ_Parameter.MG_XXX[3, 130] + ";";
                }
                if (bits[21])
                {
                    // Same test as the display block: in this mode the segment has two fields
                    // (indices 131 and 132), otherwise only the index 132 field.
                    if (MyParameter.O_IsEuropeType >= 2 || OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID)
                    {
                        aa += "22," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 131]) + ",";            // MG_X22_1_CountryCode
                        aa += MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 132]) + ";";          //        MG_X22_2_UTF8Convert;
                    }
                    else
                        aa += "22," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 132])+ ";";
                }
                if (bits[22])
                {
                    aa += "23," + MyParameter.ByteString(OBJ_Parameter.MG_XXX[3, 133]) + ";";
                }
                if (bits[24])
                {
                    // Both control-code values are written raw, in the same order as their display
                    // lines.
                    aa += "30," + OBJ_Parameter.MG_XXX[3, 135] + ",";             //MG_X30_1_ControlCodeOut,
                    aa += OBJ_Parameter.MG_XXX[3, 136] + ";";            //MG_X30_2_HideCC;
                }

                // Guards the Substring below, which would throw for an empty aa. Every path that
                // sets AddIn also marks a slot, so aa is non-empty here.
                if (aa.Length > 0)
                {
                    // The trailing ';' is dropped before wrapping. For example, aa "01,2;21,5;"
                    // appends "{MGA00W01,2;21,5}" to TextClone.
                    TextClone = TextClone + "{MGA00W" + aa.Substring(0, aa.Length - 1) + "}";

                    // When the debug flag is on, the exact block added to TextClone is also shown
                    // as an indented line.
                    if (MyParameter.blWin_DebugShow)
                        ShowCloneText += "   {MGA00W" + aa.Substring(0, aa.Length - 1) + "}\r\n";
                }
            }
        }
    }
}
