/*
 * Turns the current scanner settings into clone command text and a readable summary. Each method
 * handles one area: a single symbology, the multiple-barcode option, or the data-editing options.
 * Each section asks ShowOrder.CheckRunParameter whether a setting applies and
 * ShowOrder.MatchParameter whether it matches, then reads the stored values from row 3 of the
 * OBJ_Parameter arrays. Commands are appended to the shared TextClone field and descriptive lines
 * to ShowCloneText, so the order in which callers invoke these methods is the order of commands in
 * the result. When MyParameter.blWin_DebugShow is set, the raw commands are also echoed into
 * ShowCloneText.
 */
using System;
using System.Windows.Forms;

namespace BrideTo
{
    public partial class BarcodeClone : Form
    {
        /// <summary>
        /// Builds one command for group 4, entry bIndex, by grouping fields 0 to 16 into keys 01 to
        /// 12; key 02 covers fields 1 to 4, key 03 fields 5 and 6, and key 09 fields 12 and 13.
        /// Each block sets its bShowKey flag whenever the field applies and sets blClone only on a
        /// match. The command is written only if at least one field matched, and it then carries
        /// every applicable field. Example: if fields 0 and 7 apply but only 7 matches, the command
        /// still holds keys 01 and 04. The Mode argument is not read here.
        /// </summary>
        private void Clone_MS_Barcode(Int16 bIndex, string sTitle, string sOrder, byte Mode)
        {
            // One flag per output key: index 0 stands for key 01 and index 11 for key 12.
            bool[] bShowKey = new bool[13];
            byte bTemp;
            string sData = "", sParameter = "", sTemp = "";
            bool blClone = false;
            UInt16 uibTemp = 0;

        for (byte z = 0; z < 13; z++) bShowKey[z] = false;

            if (ShowOrder.CheckRunParameter(4, bIndex, 0))
            {
                if (ShowOrder.MatchParameter(4, bIndex, 0, 1))
                {
                    blClone = true;
                    // A summary line is added only on a match, while bShowKey below is set
                    // whenever the field applies.
                    ShowCloneText += "   " + sTitle + " State : " + ShowOrder.Show_Item(4, bIndex, 0, 2) + "\r\n";
                }
                bShowKey[0] = true;
            }

            if (ShowOrder.CheckRunParameter(4, bIndex, 1)) //Message Length
            {
                // Minimum and maximum take two bytes each, fields 1-2 and 3-4. A match on either
                // pair is enough, and both limits are then listed.
                if (ShowOrder.MatchParameter(4, bIndex, 1, 2) || ShowOrder.MatchParameter(4, bIndex, 3, 2))
                {
                    blClone = true;
                    ShowCloneText += "   " + sTitle + " Length Min : " + ShowOrder.Swap_Len(4, bIndex, 1, 2) + "\r\n";
                    ShowCloneText += "   " + sTitle + " Length Max : " + ShowOrder.Swap_Len(4, bIndex, 3, 2) + "\r\n";
                }
                bShowKey[1] = true;
            }

            if (ShowOrder.CheckRunParameter(4, bIndex, 5)) //Code ID
            {
                if (ShowOrder.MatchParameter(4, bIndex, 5, 2))
                {
                    blClone = true;
                    ShowCloneText += "   " + sTitle + " Code ID : " + ShowOrder.ListStrShow(4, bIndex, 5, 2, 1) + "\r\n";
                }
                bShowKey[2] = true;
            }

            // The display depends on the entry: entries 15 and 18 on Is2D_N1 units show a checksum
            // item, entry 49 shows a version item, and all other entries go through
            // Show_MS004_CheckDigit.
            if (ShowOrder.CheckRunParameter(4, bIndex, 7)) //Check-D
            {
                if (ShowOrder.MatchParameter(4, bIndex, 7, 1))
                {
                    blClone = true;
                    if ((bIndex == 15 || bIndex == 18) && OBJ_Parameter.Is2D_N1())
                        ShowCloneText += "   " + sTitle + " Checksum : " + ShowOrder.Show_Item(4, bIndex, 7, 3) + "\r\n";
                    else if (bIndex == 49)
                        ShowCloneText += "   UPC/EAN Version : " + ShowOrder.Show_Item(4, 49, 7, 2) + "\r\n";
                    else
                        ShowCloneText += "   " + sTitle + " CDV : " + ShowOrder.Show_MS004_CheckDigit(bIndex) + "\r\n";
                }
                bShowKey[3] = true;
            }

            if (ShowOrder.CheckRunParameter(4, bIndex, 8)) //Others
            {
                // The label and formatter are chosen by entry number. Entries not listed add no
                // summary line, yet blClone is still set, so the command is still written.
                if (ShowOrder.MatchParameter(4, bIndex, 8, 1))
                {
                    blClone = true;
                    if (bIndex == 5)
                    {
                        if (MyParameter.IsMT820x(0))
                            ShowCloneText += "   Symbol Concatenation : " + ShowOrder.Show_Codabar_CheckMode(1) + "\r\n";
                        else
                            ShowCloneText += "   Codabar Start-Stop TYPE : " + ShowOrder.Show_Codabar_CheckMode(0) + "\r\n";
                    }
                    else if (bIndex == 15)
                    {
                        // Entry 15 has three displays: Is2D_N1 units use mode 0, units whose
                        // allowed range for this field is the string "0~2" use mode 1, and others
                        // use the generic item display.
                        if (OBJ_Parameter.Is2D_N1())
                            ShowCloneText += "   Code11 2/5 CD Mode : " + ShowOrder.Show_C11_CD_Mode(0) + "\r\n";
                        else if (OBJ_Parameter.Range_MS_XXX[15, 8] == "0~2")
                            ShowCloneText += "   Code11 2/5 CD Mode : " + ShowOrder.Show_C11_CD_Mode(1) + "\r\n";
                        else
                            ShowCloneText += "   Code11 2/5 CD Mode : " + ShowOrder.Show_Item(4, bIndex, 8, 14) + "\r\n";
                    }
                    else if (bIndex == 18)
                        ShowCloneText += "   MSI Plessey CD Mode : " + ShowOrder.Show_MSI_Plessey_CheckMode() + "\r\n";
                    else if (bIndex == 24)
                        ShowCloneText += "   UPC-E Mode : " + ShowOrder.Show_UPC_E_CheckMode() + "\r\n";
                    else if (bIndex == 32 || bIndex == 34)
                        ShowCloneText += "   " + sTitle + " Stacked : " + ShowOrder.Show_Item(4, bIndex, 8, 2) + "\r\n";
                    else if (bIndex == 49)
                        ShowCloneText += "   UPC-A and EAN-13 with Extended Coupon Code : " + ShowOrder.Show_ExtendedCouponCode() + "\r\n";
                    else if (bIndex == 53)
                        ShowCloneText += "   Australian Post Interpretation : " + ShowOrder.Show_AustralianCheck() + "\r\n";
                    else if (bIndex > 62 && bIndex < 75 && OBJ_Parameter.Is2D_N1())
                        ShowCloneText += "   " + sTitle + " Scan : " + ShowOrder.Show_MS005_Scan2D(bIndex) + "\r\n";
                }
                bShowKey[4] = true;
            }

            if (ShowOrder.CheckRunParameter(4, bIndex, 9)) //Start-Stop
            {
                if (ShowOrder.MatchParameter(4, bIndex, 9, 1))
                {
                    blClone = true;
                    // The combined leading-tailing display applies to entry 3 only on units that
                    // are not Is2D_N1; on Is2D_N1 units entry 3 falls through to the generic Start
                    // - Stop line.
                    if (bIndex == 3 && (!OBJ_Parameter.Is2D_N1()))
                        ShowCloneText += "   Code 32 Leading - Tailing : " + ShowOrder.Show_Code32_LeadingTailing() + "\r\n";
                    else if (bIndex == 9)
                        ShowCloneText += "   First / Last digit suppressed : " + ShowOrder.Show_Interleaved_LeadingTailing() + "\r\n";
                    else if (bIndex == 74)
                        ShowCloneText += "   " + sTitle + " REC : " + ShowOrder.Show_Item(4, bIndex, 9, 2) + "\r\n";
                    else
                        ShowCloneText += "   " + sTitle + " Start - Stop : " + ShowOrder.Show_Item(4, bIndex, 9, 3) + "\r\n";
                }
                bShowKey[5] = true;
            }

            // Entries 22 to 25 are labelled below, and entries 63 to 83 show an ECI item; other
            // entries not listed here add no line.
            if (ShowOrder.CheckRunParameter(4, bIndex, 10)) //Leading
            {
                if (ShowOrder.MatchParameter(4, bIndex, 10, 1))
                {
                    blClone = true;
                    if (bIndex == 3 && OBJ_Parameter.Is2D_N1())
                        ShowCloneText += "   Code 32 Leading : " + ShowOrder.Show_Item(4, 3, 10, 3) + "\r\n";
                    else if (bIndex == 5)
                        ShowCloneText += "   CLSI Format : " + ShowOrder.Show_Item(4, 5, 10, 1) + "\r\n";
                    else if (bIndex == 20)
                        ShowCloneText += "   Telepen Code Output : " + ShowOrder.Show_Item(4, 20, 10, 15) + "\r\n";
                    else if (bIndex > 21 && bIndex < 26)
                    {
                        // Entries 22 to 25 pick their label here, and sTemp holds it until the
                        // length check below. Entry 25 gets one of two labels depending on
                        // Is2D_N1.
                        if (bIndex == 22) sTemp = "UPC-A expand to EAN-13";
                        if (bIndex == 23) sTemp = "EAN-8 Zero extend (Expand to EAN-13)";
                        if (bIndex == 24) sTemp = "UPC-E expand to UPC-A";
                        if (bIndex == 25)
                        {
                            if (OBJ_Parameter.Is2D_N1())
                                sTemp = "Expand ISBN-10";
                            else
                                sTemp = "ISBN-10 expand to ISBN-13";
                        }
                        if (sTemp.Length > 0)
                        {
                            // Is2D_N1 units read the on/off state through Show_EU_Swap_OnOff, and
                            // others through the generic display of field 10.
                            if (OBJ_Parameter.Is2D_N1())
                                ShowCloneText += "   " + sTemp + " : " + ShowOrder.Show_EU_Swap_OnOff(bIndex) + "\r\n";
                            else
                                ShowCloneText += "   " + sTemp + " : " + ShowOrder.Show_Item(4, bIndex, 10, 1) + "\r\n";
                        }
                    }
                    else if (bIndex == 30)
                        ShowCloneText += "   AIM-128 (Code ID) : " + ShowOrder.Show_Item(4, 30, 10, 2) + "\r\n";
                    else if (bIndex == 49)
                        ShowCloneText += "   GS1 Emulation State : " + ShowOrder.Show_GS1_EmulationState() + "\r\n";
                    else if (bIndex > 62 && bIndex < 84)
                        ShowCloneText += "   " + sTitle + " ECI : " + ShowOrder.Show_Item(4, bIndex, 10, 3) + "\r\n";
                }
                bShowKey[6] = true;
            }

            if (ShowOrder.CheckRunParameter(4, bIndex, 11)) //Tailing
            {
                if (ShowOrder.MatchParameter(4, bIndex, 11, 1))
                {
                    blClone = true;
                    // The FUNC value shown for entries 29 to 48 comes from field 11 of entry 29,
                    // whatever bIndex is.
                    if (bIndex == 3 && OBJ_Parameter.Is2D_N1())
                        ShowCloneText += "   Code 32 Tailing : " + ShowOrder.Show_Item(4, 3, 11, 3) + "\r\n";
                    else if (bIndex == 5)
                        ShowCloneText += "   Codabar Adjacent required : " + ShowOrder.Show_Item(4, 5, 11, 1) + "\r\n";
                    else if (bIndex > 20 && bIndex < 27)
                        ShowCloneText += "   " + sTitle + " Addenda Required : " + ShowOrder.Show_Item(4, bIndex, 11, 1) + "\r\n";
                    else if (bIndex > 28 && bIndex < 49)
                        ShowCloneText += "   " + sTitle + " FUNC : " + ShowOrder.Show_Item(4, 29, 11, 3) + "\r\n";
                    else if (bIndex > 62 && bIndex < 84)
                        ShowCloneText += "   " + sTitle + " Coding : " + ShowOrder.Show_Item(4, bIndex, 11, 17) + "\r\n";
                }
                bShowKey[7] = true;
            }

            if (ShowOrder.CheckRunParameter(4, bIndex, 12)) //Insert-FUNC
            {
                // Fields 12 and 13 are handled together as a mode byte and a character. A match on
                // either adds the lines below, and key 09 later writes both fields.
                if (ShowOrder.MatchParameter(4, bIndex, 12, 1) || ShowOrder.MatchParameter(4, bIndex, 13, 1))
                {
                    blClone = true;
                    // Entries 6 to 8, 30, 49 and 73 show both mode and character, while entry 21
                    // shows a single affixation line.
                    if (bIndex > 5 && bIndex < 9)
                    {
                        ShowCloneText += "   " + sTitle + " insert data : " + ShowOrder.Show_Item(4, bIndex, 12, 1) + "\r\n";
                        ShowCloneText += "   " + sTitle + " insert character : " + ShowOrder.ListStrShow(4, bIndex, 13, 1, 0) + "\r\n";
                    }
                    else if (bIndex == 21)
                        ShowCloneText += "   EAN-13 Beginning xxx required affixation : " + ShowOrder.Show_EAN13_B_AddCode() + "\r\n";
                    else if (bIndex == 30)
                    {
                        ShowCloneText += "   EAN-128 FUNC1 : " + ShowOrder.Show_Item(4, 30, 12, 1) + "\r\n";
                        ShowCloneText += "   EAN-128 Customized FUNC1 character : " + ShowOrder.ListStrShow(4, 30, 13, 1, 0) + "\r\n";
                    }
                    else if (bIndex == 49 && ShowOrder.CheckRunParameter(4, 49, 12))
                    {
                        ShowCloneText += "   GS1 Composite FUNC1 : " + ShowOrder.Show_Item(4, 49, 12, 1) + "\r\n";
                        ShowCloneText += "   GS1 Composite Customized FUNC1 character : " + ShowOrder.ListStrShow(4, 49, 13, 1, 0) + "\r\n";
                    }
                    else if (bIndex == 73 && ShowOrder.CheckRunParameter(4, 73, 12))
                    {
                        ShowCloneText += "   MicroPDF417 FUNC1 : " + ShowOrder.Show_Item(4, 73, 12, 1) + "\r\n";
                        ShowCloneText += "   MicroPDF417 Customized FUNC1 character : " + ShowOrder.ListStrShow(4, 73, 13, 1, 0) + "\r\n";
                    }
                }
                bShowKey[8] = true;
            }

            if (ShowOrder.CheckRunParameter(4, bIndex, 14)) //Add a space
            {
                if (ShowOrder.MatchParameter(4, bIndex, 14, 1))
                {
                    blClone = true;
                    // Fields 14 to 16 add summary lines only for entries 21 to 26. Other entries
                    // with these fields still contribute keys 10 to 12 to the command.
                    if (bIndex > 20 && bIndex < 27)
                        ShowCloneText += "   " + sTitle + " Add a space : " + ShowOrder.Show_Item(4, bIndex, 14, 1) + "\r\n";
                }
                bShowKey[9] = true;
            }

            if (ShowOrder.CheckRunParameter(4, bIndex, 15)) //Addenda 5
            {
                if (ShowOrder.MatchParameter(4, bIndex, 15, 1))
                {
                    blClone = true;
                    if (bIndex > 20 && bIndex < 27)
                        ShowCloneText += "   " + sTitle + " Supplement-5 : " + ShowOrder.Show_Item(4, bIndex, 15, 1) + "\r\n";
                }
                bShowKey[10] = true;
            }

            if (ShowOrder.CheckRunParameter(4, bIndex, 16)) //Addenda 2
            {
                if (ShowOrder.MatchParameter(4, bIndex, 16, 1))
                {
                    blClone = true;
                    if (bIndex > 20 && bIndex < 27)
                        ShowCloneText += "   " + sTitle + " Supplement-2 : " + ShowOrder.Show_Item(4, bIndex, 16, 1) + "\r\n";
                }
                bShowKey[11] = true;
            }

            // Nothing reaches TextClone unless at least one applicable field matched.
            if (blClone)
            {
                if (bShowKey[0])
                {
                    bTemp = OBJ_Parameter.MS_XXX[3, bIndex, 0];
                    // A stored zero is replaced by 48 before ByteString, and every single-byte key
                    // below applies the same substitution.
                    if (bTemp == 0) bTemp = 48;
                    sData += "01," + MyParameter.ByteString(bTemp) + ";";
                }

                if (bShowKey[1])
                {
                    // Key 02 joins two bytes big-endian through a hex string: bytes 0x01 and 0x2C
                    // give "012C", which Convert.ToUInt16 reads as 300. PadLeft keeps each byte at
                    // two digits, so 0x05 adds "05" rather than "5", which would shift the value.
                    sParameter = Convert.ToString(OBJ_Parameter.MS_XXX[3, bIndex, 1], 16).PadLeft(2, '0').ToUpper();
                    sParameter += Convert.ToString(OBJ_Parameter.MS_XXX[3, bIndex, 2], 16).PadLeft(2, '0').ToUpper();
                    uibTemp = Convert.ToUInt16(sParameter, 16);
                    // The minimum is followed by a comma and the maximum by a semicolon, giving
                    // for example "02,300,1000;".
                    sData += "02," + uibTemp.ToString() + ",";

                    sParameter = Convert.ToString(OBJ_Parameter.MS_XXX[3, bIndex, 3], 16).PadLeft(2, '0').ToUpper();
                    sParameter += Convert.ToString(OBJ_Parameter.MS_XXX[3, bIndex, 4], 16).PadLeft(2, '0').ToUpper();
                    uibTemp = Convert.ToUInt16(sParameter, 16);
                    sData += uibTemp.ToString() + ";";
                }

                // Key 03 writes fields 5 and 6 as two-digit uppercase hex, each after a '#': bytes
                // 10 and 255 give "03,#0A#FF;".
                if (bShowKey[2]) sData += "03,#" + Convert.ToString(OBJ_Parameter.MS_XXX[3, bIndex, 5], 16).PadLeft(2, '0').ToUpper() + "#" + Convert.ToString(OBJ_Parameter.MS_XXX[3, bIndex, 6], 16).PadLeft(2, '0').ToUpper() + ";";

                if (bShowKey[3])
                {
                    bTemp = OBJ_Parameter.MS_XXX[3, bIndex, 7];
                    if (bTemp == 0) bTemp = 48;
                    sData += "04," + MyParameter.ByteString(bTemp) + ";";
                }

                if (bShowKey[4])
                {
                    bTemp = OBJ_Parameter.MS_XXX[3, bIndex, 8];
                    if (bTemp == 0) bTemp = 48;
                    sData += "05," + MyParameter.ByteString(bTemp) + ";";
                }

                if (bShowKey[5])
                {
                    bTemp = OBJ_Parameter.MS_XXX[3, bIndex, 9];
                    if (bTemp == 0) bTemp = 48;
                    sData += "06," + MyParameter.ByteString(bTemp) + ";";
                }

                if (bShowKey[6])
                {
                    bTemp = OBJ_Parameter.MS_XXX[3, bIndex, 10];
                    if (bTemp == 0) bTemp = 48;
                    sData += "07," + MyParameter.ByteString(bTemp) + ";";
                }

                if (bShowKey[7])
                {
                    bTemp = OBJ_Parameter.MS_XXX[3, bIndex, 11];
                    if (bTemp == 0) bTemp = 48;
                    sData += "08," + MyParameter.ByteString(bTemp) + ";";
                }

                if (bShowKey[8])
                {
                    bTemp = OBJ_Parameter.MS_XXX[3, bIndex, 12];
                    if (bTemp == 0) bTemp = 48;
                    // Key 09 pairs the mode byte of field 12, after the zero substitution, with
                    // field 13 in hex, giving "09,<mode>,#XX;". The character byte in field 13 is
                    // not substituted.
                    sTemp = MyParameter.ByteString(bTemp) + ",";

                    sTemp += "#" + Convert.ToString(OBJ_Parameter.MS_XXX[3, bIndex, 13], 16).PadLeft(2, '0').ToUpper();
                    sData += "09," + sTemp + ";";
                }

                if (bShowKey[9])
                {
                    bTemp = OBJ_Parameter.MS_XXX[3, bIndex, 14];
                    if (bTemp == 0) bTemp = 48;
                    sData += "10," + MyParameter.ByteString(bTemp) + ";";
                }

                if (bShowKey[10])
                {
                    bTemp = OBJ_Parameter.MS_XXX[3, bIndex, 15];
                    if (bTemp == 0) bTemp = 48;
                    sData += "11," + MyParameter.ByteString(bTemp) + ";";
                }

                if (bShowKey[11])
                {
                    bTemp = OBJ_Parameter.MS_XXX[3, bIndex, 16];
                    if (bTemp == 0) bTemp = 48;
                    sData += "12," + MyParameter.ByteString(bTemp) + ";";
                }

                if (sData.Length > 0)
                {
                    // sData always ends with the ';' of its last key. Dropping it and adding '}'
                    // closes the command, so "01,a;04,b;" becomes sOrder + "01,a;04,b}".
                    TextClone += sOrder + sData.Substring(0, sData.Length - 1) + "}";
                    if (MyParameter.blWin_DebugShow) ShowCloneText += "   " + sOrder + sData.Substring(0, sData.Length - 1) + "}\r\n";
                }
            }
        }

        /// <summary>
        /// Writes the EAN-UPC supplementals command when group 5 entry 1 field 0 applies and
        /// matches. The value comes from MQ_XXX[3, 1], and otherwise nothing is written.
        /// </summary>
        private void Clone_MB_Barcode()
        {
            if (ShowOrder.CheckRunParameter(5, 1, 0)) //Multiple Barcodes
            {
                if (ShowOrder.MatchParameter(5, 1, 0, 1))
                {
                    // The setting byte goes through ByteString as stored; no zero substitution
                    // happens here, unlike the symbology keys.
                    TextClone += "{MBUESW" + MyParameter.ByteString(OBJ_Parameter.MQ_XXX[3, 1]) + "}";
                    ShowCloneText += "   EAN-UPC with Supplementals : " + ShowOrder.Show_EU_AddCode() + "\r\n";
                    if (MyParameter.blWin_DebugShow) ShowCloneText += "   {MBUESW" + MyParameter.ByteString(OBJ_Parameter.MQ_XXX[3, 1]) + "}\r\n";
                }
            }
        }

        /// <summary>
        /// Returns true only when group 6 does not apply, Mode is 2, and the version string does
        /// not start with "HM3-t-"; the caller then skips data-editing output. In that case
        /// M_EzU_Vers must be at least six characters long, or Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private bool CheckME_NoRun(byte Mode)
        {
            if (ShowOrder.CheckRunParameter(6, 0, 0)) return false;

            if (Mode == 2 && (MyParameter.M_EzU_Vers.Substring(0, 6) != "HM3-t-")) return true;

            return false;
        }

        /// <summary>
        /// Writes data-editing commands. With MyParameter.Is_SwissQR set, it copies group commands
        /// from EditQR_Obj; otherwise it writes the format switch and up to three content blocks
        /// from ME_XXX row 3.
        /// </summary>
        private void Clone_ME_DataEditing(byte Mode)
        {
            if (MyParameter.Is_SwissQR)
            {
                string sTemp = "";
                // Groups 0 to 6 are written every time, plus group 7 when IsMEQ08. Each string
                // keeps its first six characters, gets 'W' at index 6, and keeps the rest, so
                // every string returned must be at least seven characters long.
                for (byte z = 0; z < 7; z++)
                {
                    sTemp = EditQR_Obj.CMD_GroupOrder(z);
                    TextClone += sTemp.Substring(0, 6) + "W" + sTemp.Substring(7, sTemp.Length - 7);
                }
                if (OBJ_Parameter.IsMEQ08())
                {
                    sTemp = EditQR_Obj.CMD_GroupOrder(7);
                    TextClone += sTemp.Substring(0, 6) + "W" + sTemp.Substring(7, sTemp.Length - 7);
                }
                // The Swiss QR path adds one summary line however many groups it writes.
                ShowCloneText += "   Data Edit Content Format.\r\n";
            }
            else
            {
                bool bShowData = false;
                byte[] bData;
                int iTemp = 0;

                // When CheckME_NoRun returns true, nothing is written. When it returns false only
                // because Mode is not 2, the CheckRunParameter test below still blocks output for
                // a group that does not apply.
                if (CheckME_NoRun(Mode)) return;

                if (ShowOrder.CheckRunParameter(6, 0, 0))
                {
                    if (ShowOrder.MatchParameter(6, 0, 0, 1))
                    {
                        TextClone += "{ME001W" + MyParameter.ByteString(OBJ_Parameter.ME_XXX[3, 0]) + "}";
                        ShowCloneText += "   Format On / Off : " + MyParameter.Show_EditFormat(1) + "\r\n";
                        // bShowData records that the format line was shown. In that case the three
                        // content blocks below add no summary line of their own; otherwise each
                        // matched block adds one.
                        bShowData = true;
                    }
                    // Row 3 of ME_XXX holds three length-prefixed blocks: the length at 1 with
                    // bytes from 2, the length at 202 with bytes from 203, and the length at 403
                    // with bytes from 404. The stored length is passed to MatchParameter as its
                    // last argument.
                    if (ShowOrder.MatchParameter(6, 1, 0, OBJ_Parameter.ME_XXX[3, 1]))
                    {
                        // A length of 5 at index 1 copies bytes 2 to 6 and writes
                        // "{ME002W5,<text>}"; a length of 0 writes "{ME002W0,}".
                        bData = new byte[OBJ_Parameter.ME_XXX[3, 1]];

                        TextClone += "{ME002W" + OBJ_Parameter.ME_XXX[3, 1].ToString() + ",";
                        for (iTemp = 0; iTemp < OBJ_Parameter.ME_XXX[3, 1]; iTemp++)
                        {
                            bData[iTemp] = OBJ_Parameter.ME_XXX[3, 2 + iTemp];
                        }
                        // Encoding.Default turns the bytes into text, so how bytes above 127 come
                        // out depends on the runtime and system code page.
                        TextClone += System.Text.Encoding.Default.GetString(bData) + "}";
                        if (!bShowData) ShowCloneText += "   Data Edit Content-1 : " + MyParameter.Show_EditFormat(1) + "\r\n";
                    }
                    if (ShowOrder.MatchParameter(6, 202, 0, OBJ_Parameter.ME_XXX[3, 202]))
                    {
                        bData = new byte[OBJ_Parameter.ME_XXX[3, 202]];

                        // The second block has the same layout as the first, with its length at
                        // index 202 and data from 203.
                        TextClone += "{ME003W" + OBJ_Parameter.ME_XXX[3, 202].ToString() + ",";
                        for (iTemp = 0; iTemp < OBJ_Parameter.ME_XXX[3, 202]; iTemp++)
                        {
                            bData[iTemp] = OBJ_Parameter.ME_XXX[3, 203 + iTemp];
                        }
                        TextClone += System.Text.Encoding.Default.GetString(bData) + "}";
                        if (!bShowData) ShowCloneText += "   Data Edit Content-2 : " + MyParameter.Show_EditFormat(1) + "\r\n";
                    }
                    if (ShowOrder.MatchParameter(6, 403, 0, OBJ_Parameter.ME_XXX[3, 403]))
                    {
                        bData = new byte[OBJ_Parameter.ME_XXX[3, 403]];

                        // The third block has the same layout, with its length at index 403 and
                        // data from 404.
                        TextClone += "{ME004W" + OBJ_Parameter.ME_XXX[3, 403].ToString() + ",";
                        for (iTemp = 0; iTemp < OBJ_Parameter.ME_XXX[3, 403]; iTemp++)
                        {
                            bData[iTemp] = OBJ_Parameter.ME_XXX[3, 404 + iTemp];
                        }
                        TextClone += System.Text.Encoding.Default.GetString(bData) + "}";
                        if (!bShowData) ShowCloneText += "   Data Edit Content-3 : " + MyParameter.Show_EditFormat(1) + "\r\n";
                    }
                }
            }
        }
    }
}
