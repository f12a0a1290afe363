/*
 * Translates a setting label, as text, into where that setting lives in the parameter tables
 * (MyParameter.Check_Tab_Num and CheckTab_Place) and into an item-kind code that tells the caller
 * how the value is edited. Chk01_InterfaceFormat, Chk01_GeneralSet, Chk02_ReadingMode and
 * Chk02_BSR_Opteration each cover one group of labels, and some labels appear in more than one
 * group. Alongside the table location, a matching branch primes shared editing state: numeric
 * bounds NUD_Min and NUD_Max, keyed-input type and length, ItemPlaceLen and DefaulfBegin. The
 * caller reads that state after the call, so any field a branch does not assign keeps whatever an
 * earlier call left in it. Check_Len_Min_Max derives bounds from the range text at the current
 * position, so CheckTab_Place must already be set when it runs.
 */
namespace BrideTo
{
    internal partial class OBJ_Windows
    {
        /// <summary>
        /// Item-kind codes returned by the Chk methods. A method returns 0 when it does not know a
        /// label, and 0 is not among these values. Any new code must therefore be nonzero and must
        /// differ from every other constant here, or the caller cannot tell the two kinds apart.
        /// </summary>
        private const byte Item_OffOn = 1;
        private const byte Item_Dis_Enable = 2;
        private const byte Item_Send_Not = 3;
        private const byte Item_Screen = 6;
        private const byte Item_UTF8 = 7;
        private const byte Item_Chk_CDV = 8;
        private const byte Item_Send_CD = 9;
        private const byte Item_CDV_Send = 10;
        private const byte Item_Require = 11;
        private const byte Item_Necessary = 12;
        private const byte Item_ScanMode = 13;
        private const byte Item_SystemCode = 14;
        private const byte Item_EU_Supplementals = 16;
        private const byte Item_NullOption = 20;
        private const byte Item_DecimalPoint = 21;
        private const byte Item_Ordinary = 22;
        private const byte Item_SecOption = 23;
        private const byte Item_MinOption = 24;
        private const byte Item_NumOption = 25;
        private const byte Item_msOption = 26;
        private const byte Item_0_msOption = 27;
        /// <summary>
        /// Codes from 50 upward mark free-entry items: text, special, hex, memory and date/time
        /// input. The numbers are not contiguous, so a new code has to be checked against the whole
        /// list.
        /// </summary>
        private const byte Item_TxtInput = 50;
        private const byte Item_SpecialInput = 51;
        private const byte Item_HexInput = 52;
        private const byte Item_WinHexInput = 53;
        private const byte Item_MemoryInput = 60;
        private const byte Item_DateTimeInput = 61;
        private const byte Item_BarCode_AP_Set = 62;
        private const byte Item_EAN13_B_R_A_Set = 63;
        private const byte Item_ScanType_Set = 80;
        private const byte Item_NumberInput = 100;
        private const byte Item_HID_Device = 101;
        private const byte Item_BarLenType = 102;
        private const byte Item_1D_AntiWhite = 103;
        private const byte Item_2D_Mirror = 104;
        private const byte Item_Telepen_OutMode = 105;
        private const byte Item_DataEdit_Check = 106;
        private const byte Item_DataLength = 110;
        private const byte Item_StopBits = 111;
        private const byte Item_C11_BCM = 112;
        private const byte Item_ASCII_Out = 113;
        private const byte Item_Scan_Type = 114;
        private const byte Item_RFID_UID_Type = 115;
        private const byte Item_RFID_UID_Format = 116;
        private const byte Item_RFID_FormatSwap = 117;
        private const byte Item_RFID_TagInfo = 118;
        private const byte Item_RFID_Operation = 119;
        private const byte Item_Handshaking = 120;
        private const byte Item_KeyCapsLock = 121;
        private const byte Item_BeepSong = 122;
        private const byte Item_Interleaved_LTS = 123;
        private const byte Item_HT_CR_LF_ESC = 124;
        private const byte Item_Environment = 125;
        private const byte Item_HID_OS_Type = 126;
        private const byte Item_PickListMode = 127;
        private const byte Item_TouchMode = 128;
        private const byte Item_InfraredRange = 129;
        private const byte Item_BarCode_ID = 130;
        private const byte Item_BeepAudio = 131;
        private const byte Item_C32_LTS = 132;
        private const byte Item_UPC_E_BCM = 133;
        private const byte Item_Australian_BCM = 134;
        private const byte Item_Format_Mode = 135;
        private const byte Item_SL10_FLSO = 136;
        private const byte Item_SL10_RDO = 137;
        private const byte Item_UTF8Out = 138;
        private const byte Item_TranscodingOut = 139;
        /// <summary>
        /// 149 sits among the 140s in this list but does not follow 139 in sequence. The Country
        /// Code Page and UTF-8/Shift-JIS branches pick between this code and Item_TranscodingOut
        /// (139).
        /// </summary>
        private const byte Item_TranscodingMode2 = 149;
        private const byte Item_Parity = 140;
        private const byte Item_Codabar_BCM = 141;
        private const byte Item_GS1_Emulation_S = 142;
        private const byte Item_DE_Sequence = 143;
        private const byte Item_QR_UseGroup = 144;
        private const byte Item_UHFG2_Profile2 = 167;
        private const byte Item_UHF_G2_Profile = 168;
        private const byte Item_UHF_G2_Session = 169;
        private const byte Item_UHF_FilterBank = 170;
        private const byte Item_UHF_FilterRule = 171;
        private const byte Item_UHF_EmbeddedBank = 172;
        private const byte Item_UHF_OutInventory = 173;
        private const byte Item_UHF_Inv_ReadMode = 174;
        private const byte Item_UHF_Inv_Termination = 175;
        private const byte Item_UHF_F2_Mode = 176;
        private const byte Item_UHF_F2_Conditions = 177;
        private const byte Item_AutoPowerOff = 180;
        private const byte Item_Interface = 181;
        private const byte Item_BaudRate = 182;
        private const byte Item_KeyLayout = 183;
        private const byte Item_ReadScan = 184;
        private const byte Item_Sensitivity = 185;
        private const byte Item_MSI_BCM = 186;
        private const byte Item_OtherPostal = 187;
        private const byte Item_UHF_G2_Target = 197;
        private const byte Item_UHF_G2_ValueQ = 198;
        private const byte Item_UHF_TAG_PORA = 199;
        private const byte Item_Clear_Format = 200;
        private const byte Item_Edit_Windows = 201;
        private const byte Item_Edit_SwissQR = 202;
        private const byte Item_QR_Replace = 203;
        private const byte Item_UHF_S_NumOption = 204;
        private const byte Item_UHF_Inv_Metadata = 205;
        private const byte Item_UHF_TAG_Channel = 206;
        private const byte Item_UHF_TAG_Default = 250;


        private bool KeyInputState;
        private bool KeyInputChanged;
        private byte MouseType;
        private byte DefaulfParameter;

        /// <summary>
        /// Sets NUD_Min and NUD_Max from the range text stored for the current table position, or
        /// from the two arguments when no range text exists. It always leaves ItemPlaceLen at 2.
        /// </summary>
        private void Check_Len_Min_Max(ushort sMin, ushort sMax)
        {
            string Range_Str;
            
            // Reads row CheckTab_Place, column 1 of Range_MS_XXX. CheckTab_Place must already
            // point at the intended item, or the bounds come from another setting.
            Range_Str = OBJ_Parameter.Range_MS_XXX[MyParameter.CheckTab_Place, 1];
            if (((Range_Str != null) && (Range_Str.Length > 0)))
            {
                string Temp_Min = "";
                string Temp_Max = "";
                
                // Walks the text one character at a time. Characters before the first '~' build
                // the minimum; every later non-'~' character builds the maximum. Example: "4~48"
                // gives Temp_Min "4" and Temp_Max "48". With "1~2~3", Temp_Byte passes 0, so the
                // maximum becomes "23".
                for (byte Index = 0, Temp_Byte = 0; (Index < Range_Str.Length); Index++)
                {
                    if ((Range_Str.Substring(Index, 1) == "~"))
                        Temp_Byte += 1;
                    else if ((Temp_Byte == 0))
                        Temp_Min += Range_Str.Substring(Index, 1);
                    else
                        Temp_Max += Range_Str.Substring(Index, 1);
                }
                
                // ushort.Parse throws FormatException when a side is empty (as in "~5" or "5") or
                // is not digits. It throws OverflowException when a side is above 65535. Neither
                // is caught here.
                NUD_Min = ushort.Parse(Temp_Min);
                NUD_Max = ushort.Parse(Temp_Max);
            }
            else
            {
                // When the range text is null or empty, the caller's bounds are used unchanged.
                NUD_Min = sMin;
                NUD_Max = sMax;
            }
            
            // This runs on both paths, so ItemPlaceLen is 2 after every call, whatever the range
            // text held.
            MyParameter.ItemPlaceLen = 2;
        }

        /// <summary>
        /// Matches the label against the interface and output-format group. It returns an item
        /// kind, or 0 for an unknown label. Matching uses exact, case-sensitive string equality, so
        /// spacing and punctuation in the label must match the text in each branch.
        /// </summary>
        private byte Chk01_InterfaceFormat(string TxtStr)
        {
            // Set before any comparison, so an unmatched label still leaves Check_Tab_Num at 1.
            // Branches that live in table 3 overwrite it afterwards.
            MyParameter.Check_Tab_Num = 1;
            if ((TxtStr == "Interface"))
            {
                MyParameter.CheckTab_Place = 0;
                return Item_Interface;
            }
            else if ((TxtStr == "Baud Rate"))
            {
                MyParameter.CheckTab_Place = 1;
                return Item_BaudRate;
            }
            else if ((TxtStr == "Data Parity"))
            {
                MyParameter.CheckTab_Place = 2;
                // Most on/off and list choices set DefaulfBegin to 48. Chk02_ReadingMode subtracts
                // the same 48 from stored table values to get numbers. Branches that do not assign
                // it, such as Interface, Baud Rate and Keyboard Layout, keep the value from an
                // earlier call.
                DefaulfBegin = 48;
                return Item_Parity;
            }
            else if ((TxtStr == "Data Length"))
            {
                MyParameter.CheckTab_Place = 3;
                DefaulfBegin = 48;
                return Item_DataLength;
            }
            else if ((TxtStr == "Data Stop Bits"))
            {
                MyParameter.CheckTab_Place = 4;
                DefaulfBegin = 48;
                return Item_StopBits;
            }
            else if ((TxtStr == "Handshaking (RTS / CTS)"))
            {
                MyParameter.CheckTab_Place = 5;
                DefaulfBegin = 48;
                return Item_Handshaking;
            }
            else if ((TxtStr == "USB Descriptor"))
            {
                MyParameter.CheckTab_Place = 6;
                DefaulfBegin = 48;
                return Item_HID_Device;
            }
            else if ((TxtStr == "Keyboard Layout"))
            {
                MyParameter.CheckTab_Place = 7;
                return Item_KeyLayout;
            }
            else if ((TxtStr == "Capital Lock Mode"))
            {
                MyParameter.CheckTab_Place = 8;
                DefaulfBegin = 48;
                return Item_KeyCapsLock;
            }
            else if ((TxtStr == "Numeric Keypad Output"))
            {
                MyParameter.CheckTab_Place = 9;
                DefaulfBegin = 48;
                // Numeric Keypad Output and Num Lock LED Auto both return Item_OffOn, but they
                // point at different tables: table 1 position 9 here, table 3 position 47 in the
                // next branch.
                return Item_OffOn;
            }
            else if ((TxtStr == "Num Lock LED Auto"))
            {
                // Overrides the table number set at the top of the method. Position 47 is in table
                // 3 here; Chk02_ReadingMode uses position 47 of table 2 for other settings.
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 47;
                DefaulfBegin = 48;
                return Item_OffOn;
            }
            else if ((TxtStr == "Function Code"))
            {
                MyParameter.CheckTab_Place = 10;
                DefaulfBegin = 48;
                return Item_OffOn;
            }
            else if ((TxtStr == "HT/CR/ESC -> TAB/Enter/Escape") || (TxtStr == "TAB/Enter/Escape Converts"))
            {
                // Two label spellings reach the same setting at table 1 position 11.
                MyParameter.CheckTab_Place = 11;
                DefaulfBegin = 48;
                return Item_HT_CR_LF_ESC;
            }
            else if ((TxtStr == "UTF8 -> Unicode"))
            {
                // O_IsEuropeType 0 or 1 gives a plain disable/enable choice. Values of 2 or more
                // give the Item_UTF8Out list. Both use position 132.
                MyParameter.CheckTab_Place = 132;
                DefaulfBegin = 48;
                if (MyParameter.O_IsEuropeType < 2) return Item_Dis_Enable; else return Item_UTF8Out;
            }
            else if ((TxtStr == "Country Code Page"))
            {                
                DefaulfBegin = 48;
                // With O_IsEuropeType of 2 or more, the setting sits at position 131 and uses
                // Item_TranscodingMode2. Otherwise it sits at 132, and the code depends on the
                // exact range text "0~3" there: that text gives Item_TranscodingOut, and any other
                // text (including null) gives Item_TranscodingMode2.
                if (MyParameter.O_IsEuropeType >= 2)
                {
                    MyParameter.CheckTab_Place = 131;
                    return Item_TranscodingMode2;
                }
                else
                {
                    MyParameter.CheckTab_Place = 132;
                    if ((OBJ_Parameter.Range_MG_XXX[132] == "0~3")) return Item_TranscodingOut; else return Item_TranscodingMode2;
                }                
            }
            else if ((TxtStr == "UTF-8/Shift-JIS Converts"))
            {
                // Uses the same position-132 test as the lower path of Country Code Page, but
                // without looking at O_IsEuropeType.
                MyParameter.CheckTab_Place = 132;
                DefaulfBegin = 48;
                if ((OBJ_Parameter.Range_MG_XXX[132] == "0~3")) return Item_TranscodingOut; else return Item_TranscodingMode2;
            }
            else if ((TxtStr == "Power-off Timeout (mm:ss)"))
            {
                // Unlike the other entries here, position 6 is not in table 1. It is in table 3,
                // as Chk01_GeneralSet also uses for the same name.
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 6;
                MyParameter.ItemPlaceLen = 2;
                KeyInputMax = 2;
                KeyInputType = 1;
                // DefaulfBegin is set to 0 here, not 48. This item is edited as keyed digits
                // (KeyInputType 1, at most 2 keys) across two places, not as a list choice.
                DefaulfBegin = 0;
                return Item_AutoPowerOff;
            }
            else if ((TxtStr == "BT-ID"))
            {
                MyParameter.CheckTab_Place = 13;
                // Sixteen places and sixteen keyed characters. KeyInputType 2 is used for the
                // text-style entries here and for No-Read Message; KeyInputType 1 is used for
                // digit entry.
                MyParameter.ItemPlaceLen = 16;
                KeyInputType = 2;
                KeyInputMax = 16;
                return Item_TxtInput;
            }
            else if ((TxtStr == "Batch Mode"))
            {
                MyParameter.CheckTab_Place = 29;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "SPP-Pin Code"))
            {
                MyParameter.CheckTab_Place = 31;
                // The place count is not fixed. It is the upper bound (ReturnRange index 1) of the
                // range text at position 30, while the PIN itself is stored at position 31. Keyed
                // input is capped at 8 digits whatever that bound is.
                MyParameter.ItemPlaceLen = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MG_XXX[30], 1);
                KeyInputType = 1;
                KeyInputMax = 8;
                return Item_TxtInput;
            }
            else if ((TxtStr == "SSP Status"))
            {
                MyParameter.CheckTab_Place = 133;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == " Date format") || (TxtStr == " Time format") || (TxtStr == " Field Separator") || (TxtStr == " Data Format"))
            {
                // All four labels begin with a space and must match it exactly. They all lead to
                // the same memory-input item at position 39.
                MyParameter.CheckTab_Place = 39;
                return Item_MemoryInput;
            }
            else if ((TxtStr == "Qty Status"))
            {
                MyParameter.CheckTab_Place = 50;
                DefaulfBegin = 48;
                return Item_OffOn;
            }
            else if ((TxtStr == "Item No."))
            {
                MyParameter.CheckTab_Place = 51;
                DefaulfBegin = 48;
                return Item_OffOn;
            }
            else if ((TxtStr == "Code ID"))
            {
                MyParameter.CheckTab_Place = 52;
                return Item_BarCode_ID;
            }
            else if ((TxtStr == "Send Data Length"))
            {
                MyParameter.CheckTab_Place = 53;
                DefaulfBegin = 48;
                return Item_OffOn;
            }
            else if ((TxtStr == "Data Length Digits"))
            {
                MyParameter.CheckTab_Place = 54;
                DefaulfBegin = 48;
                return Item_BarLenType;
            }
            else if ((TxtStr == "Preamble"))
            {
                MyParameter.CheckTab_Place = 56;
                MyParameter.ItemPlaceLen = 16;
                return Item_SpecialInput;
            }
            else if ((TxtStr == "Postamble"))
            {
                MyParameter.CheckTab_Place = 89;
                MyParameter.ItemPlaceLen = 16;
                return Item_SpecialInput;
            }
            else if ((TxtStr == "Terminator"))
            {
                MyParameter.CheckTab_Place = 122;
                MyParameter.ItemPlaceLen = 2;
                // O_IsEuropeType above 0 gives special-character entry; 0 gives hex entry. Both
                // cover two places at position 122.
                if (MyParameter.O_IsEuropeType > 0) return Item_SpecialInput; else return Item_HexInput;
            }
            else if ((TxtStr == "Interblock Delay"))
            {
                MyParameter.CheckTab_Place = 126;
                // Both delay items allow 0 to 255, and three keyed digits are enough for 255. They
                // differ only in the returned kind: Item_0_msOption for the block delay and
                // Item_msOption for the character delay.
                NUD_Min = 0;
                NUD_Max = 255;
                KeyInputType = 1;
                KeyInputMax = 3;
                return Item_0_msOption;
            }
            else if ((TxtStr == "Intercharacter Delay"))
            {
                MyParameter.CheckTab_Place = 127;
                NUD_Min = 0;
                NUD_Max = 255;
                KeyInputType = 1;
                KeyInputMax = 3;
                return Item_msOption;
            }
            else if ((TxtStr == "BCC Character"))
            {
                MyParameter.CheckTab_Place = 128;
                DefaulfBegin = 48;
                return Item_Send_Not;
            }
            else if ((TxtStr == "ACK / NAK"))
            {
                MyParameter.CheckTab_Place = 129;
                DefaulfBegin = 48;
                return Item_OffOn;
            }
            else if ((TxtStr == "Flow Control Timeout"))
            {
                MyParameter.CheckTab_Place = 130;
                // The lower bound is 1, not 0, and the top is 254. This is the only seconds-based
                // item in this group.
                NUD_Min = 1;
                NUD_Max = 254;
                KeyInputType = 1;
                KeyInputMax = 3;
                return Item_SecOption;
            }
            else if ((TxtStr == "CR+LF Converts to CR"))
            {
                // Another table-3 item inside this method; it overrides the table number set at
                // the top.
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 44;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "Control Code Output"))
            {
                MyParameter.CheckTab_Place = 135;
                DefaulfBegin = 48;
                return Item_ASCII_Out;
            }
            else if ((TxtStr == "Hide Control Characters"))
            {
                MyParameter.CheckTab_Place = 136;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else return 0;
        }

        /// <summary>
        /// Covers the general-settings group, with labels that overlap Chk01_InterfaceFormat and
        /// several table-3 and table-5 items. Unlike Chk01_InterfaceFormat, it sets Check_Tab_Num
        /// only inside a matching branch. An unknown label therefore returns 0 and leaves the table
        /// number and position as the previous call set them.
        /// </summary>
        private byte Chk01_GeneralSet(string TxtStr)
        {
            if ((TxtStr == "Interface"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 0;
                return Item_Interface;
            }
            else if ((TxtStr == "Keyboard Layout"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 7;
                return Item_KeyLayout;
            }
            else if ((TxtStr == "Terminator"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 122;
                // Always returns special-character entry. Chk01_InterfaceFormat, for the same
                // label and position, chooses by O_IsEuropeType.
                MyParameter.ItemPlaceLen = 2;
                return Item_SpecialInput;
            }
            else if ((TxtStr == "Interblock Delay"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 126;
                NUD_Min = 0;
                NUD_Max = 255;
                KeyInputType = 1;
                KeyInputMax = 3;
                return Item_0_msOption;
            }
            else if ((TxtStr == "Intercharacter Delay"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 127;
                NUD_Min = 0;
                NUD_Max = 255;
                KeyInputType = 1;
                KeyInputMax = 3;
                return Item_msOption;
            }
            else if ((TxtStr == "Beep Tone"))
            {
                // Beep Tone, Beep Mode, Good Read Beep Duration, Good Read LED Indicator and
                // Vibration occupy table 3 positions 0, 1, 2, 3 and 5.
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 0;
                return Item_BeepAudio;
            }
            else if ((TxtStr == "Beep Mode"))
            {
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 1;
                return Item_BeepSong;
            }
            else if ((TxtStr == "Good Read Beep Duration"))
            {
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 2;
                DefaulfBegin = 0;
                KeyInputType = 1;
                KeyInputMax = 2;
                // The bounds come from the range text at table 3 position 2, through ReturnRange
                // with index 0 for the minimum and 1 for the maximum. Input is capped at two keyed
                // digits.
                NUD_Min = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MT_XXX[2], 0);
                NUD_Max = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MT_XXX[2], 1);
                return Item_0_msOption;
            }
            else if ((TxtStr == "Good Read LED Indicator"))
            {
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 3;
                return Item_OffOn;
            }
            else if ((TxtStr == "Vibration"))
            {
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 5;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "Command Receipt"))
            {
                // The only item in this file stored in table 5.
                MyParameter.Check_Tab_Num = 5;
                MyParameter.CheckTab_Place = 0;
                return Item_Send_Not;
            }
            else if ((TxtStr == "Preamble"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 56;
                MyParameter.ItemPlaceLen = 16;
                return Item_SpecialInput;
            }
            else if ((TxtStr == "Postamble"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 89;
                MyParameter.ItemPlaceLen = 16;
                return Item_SpecialInput;
            }
            else if ((TxtStr == "Scan Type") || (TxtStr == "Scan Mode"))
            {
                MyParameter.Check_Tab_Num = 2;
                MyParameter.CheckTab_Place = 76;
                // The exact range text "1~3" at table 2 position 76 selects Item_Scan_Type. Any
                // other text selects Item_ScanType_Set. Two labels share this branch.
                if (OBJ_Parameter.Range_MR_XXX[76] == "1~3") return Item_Scan_Type; else return Item_ScanType_Set;
            }
            else if ((TxtStr == "Power-off Timeout (mm:ss)"))
            {
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 6;
                MyParameter.ItemPlaceLen = 2;
                KeyInputMax = 2;
                KeyInputType = 1;
                DefaulfBegin = 0;
                return Item_AutoPowerOff;
            }
            else if ((TxtStr == "BT-ID"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 13;
                MyParameter.ItemPlaceLen = 16;
                KeyInputType = 2;
                KeyInputMax = 16;
                return Item_TxtInput;
            }
            else if ((TxtStr == "Batch Mode"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 29;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "SPP-Pin Code"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 31;
                MyParameter.ItemPlaceLen = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MG_XXX[30], 1);
                KeyInputType = 1;
                KeyInputMax = 8;
                return Item_TxtInput;
            }
            else if ((TxtStr == "SSP Status"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 133;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == " Date format") || (TxtStr == " Time format") || (TxtStr == " Field Separator") || (TxtStr == " Data Format"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 39;
                return Item_MemoryInput;
            }
            else if ((TxtStr == "Date & Time"))
            {
                MyParameter.Check_Tab_Num = 3;
                // Six places at table 3 position 14, entered as up to twelve keyed digits with
                // DefaulfBegin 0.
                MyParameter.CheckTab_Place = 14;
                MyParameter.ItemPlaceLen = 6;
                KeyInputMax = 12;
                KeyInputType = 1;
                DefaulfBegin = 0;
                return Item_DateTimeInput;
            }
            // Reached only when no branch matched. MyParameter is left untouched in that case.
            return 0;

        }

        /// <summary>
        /// Handles the reading-mode group. Most of its items are in table 2, and bounds come either
        /// from ReturnRange on range text or directly from rows 2 and 3 of TP_MR_XXX.
        /// </summary>
        private byte Chk02_ReadingMode(string TxtStr)
        {
            // The default table for this group. The Code ID, Send Data Length and Data Length
            // Digits branches switch back to table 1, matching the positions Chk01_InterfaceFormat
            // uses for those labels.
            MyParameter.Check_Tab_Num = 2;
            if ((TxtStr == "Reading Mode"))
            {
                MyParameter.CheckTab_Place = 0;
                return Item_ReadScan;
            }
            else if ((TxtStr == "LED Auto-Off Timeout"))
            {
                MyParameter.CheckTab_Place = 1;
                // Minimum and maximum come from the range text at position 1, using ReturnRange
                // index 0 and 1.
                NUD_Min = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MR_XXX[1], 0);
                NUD_Max = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MR_XXX[1], 1);
                return Item_DecimalPoint;
            }
            else if ((TxtStr == "LED Auto-Off Control"))
            {
                MyParameter.CheckTab_Place = 2;
                DefaulfBegin = 48;
                return Item_OffOn;
            }
            else if ((TxtStr == "Illumination Brightness"))
            {
                MyParameter.CheckTab_Place = 72;
                // Only this item subtracts 48 from the TP_MR_XXX bounds and from MR_XXX row 0,
                // which supplies its starting value. For example, stored values 48 and 57 give a
                // range of 0 to 9.
                NUD_Min = (ushort)(OBJ_Parameter.TP_MR_XXX[2, 72] - 48);
                NUD_Max = (ushort)(OBJ_Parameter.TP_MR_XXX[3, 72] - 48);
                DefaulfBegin = (byte)(OBJ_Parameter.MR_XXX[0, 72] - 48);
                return Item_NumOption;
            }
            else if ((TxtStr == "Aimer Status"))
            {
                MyParameter.CheckTab_Place = 73;
                // Aimer Status, Data Buffer and Fill Light Strategy set DefaulfBegin to 49 rather
                // than the usual 48.
                DefaulfBegin = 49;
                return Item_OffOn;
            }
            else if ((TxtStr == "Multicode Quantity"))
            {
                MyParameter.CheckTab_Place = 74;
                // Unlike Illumination Brightness, these TP_MR_XXX bounds are used as stored, with
                // no 48 offset. Scan Interval, Identical Read Interval and Identical Read Auto-Off
                // read them the same way.
                NUD_Min = OBJ_Parameter.TP_MR_XXX[2, 74];
                NUD_Max = OBJ_Parameter.TP_MR_XXX[3, 74];
                return Item_Ordinary;
            }
            else if ((TxtStr == "No-Read Status"))
            {
                MyParameter.CheckTab_Place = 3;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "No-Read Message"))
            {
                MyParameter.CheckTab_Place = 5;
                // Ten places of text input at position 5, capped at ten keyed characters.
                MyParameter.ItemPlaceLen = 10;
                KeyInputType = 2;
                KeyInputMax = 10;
                return Item_TxtInput;
            }
            else if ((TxtStr == "Scan Interval"))
            {
                MyParameter.CheckTab_Place = 15;
                NUD_Min = OBJ_Parameter.TP_MR_XXX[2, 15];
                NUD_Max = OBJ_Parameter.TP_MR_XXX[3, 15];
                return Item_DecimalPoint;
            }
            else if ((TxtStr == "Trigger Control"))
            {
                MyParameter.CheckTab_Place = 16;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "Identical Read Interval"))
            {
                MyParameter.CheckTab_Place = 17;
                NUD_Min = OBJ_Parameter.TP_MR_XXX[2, 17];
                NUD_Max = OBJ_Parameter.TP_MR_XXX[3, 17];
                // On devices where Is2D_N1() is true, the top of the range is capped at 10. For
                // example, a stored maximum of 30 becomes 10, and 8 stays 8.
                if (OBJ_Parameter.Is2D_N1() && NUD_Max > 10)
                    NUD_Max = 10;
                return Item_DecimalPoint;
            }
            else if ((TxtStr == "Recalculate TBID"))
            {
                MyParameter.CheckTab_Place = 18;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "Identical Read Auto-Off"))
            {
                MyParameter.CheckTab_Place = 19;
                NUD_Min = OBJ_Parameter.TP_MR_XXX[2, 19];
                NUD_Max = OBJ_Parameter.TP_MR_XXX[3, 19];
                return Item_DecimalPoint;
            }
            else if ((TxtStr == "Imager Sensitivity"))
            {
                MyParameter.CheckTab_Place = 20;
                return Item_Sensitivity;
            }
            else if ((TxtStr == "Accuracy Adjustment"))
            {
                MyParameter.CheckTab_Place = 21;
                NUD_Min = 0;
                NUD_Max = 9;
                DefaulfBegin = 48;
                return Item_NumOption;
            }
            else if ((TxtStr == "Infrared Sensor Status"))
            {
                MyParameter.CheckTab_Place = 22;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "Auto-sensing Range"))
            {
                MyParameter.CheckTab_Place = 23;
                DefaulfBegin = 48;
                return Item_InfraredRange;
            }
            else if ((TxtStr == "Start Scanning Character"))
            {
                MyParameter.CheckTab_Place = 25;
                // Start, Stop, Comparing and Response strings are all ten-place hex entries, at
                // positions 25, 36, 50 and 61.
                MyParameter.ItemPlaceLen = 10;
                return Item_HexInput;
            }
            else if ((TxtStr == "Stop Scanning Character"))
            {
                MyParameter.CheckTab_Place = 36;
                MyParameter.ItemPlaceLen = 10;
                return Item_HexInput;
            }
            else if ((TxtStr == "Magnetic Switch"))
            {
                MyParameter.CheckTab_Place = 46;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "Mobile Display Mode"))
            {
                // Mobile Display Mode and SCAN Environment both point at table 2 position 47. They
                // differ in the returned kind: SCAN Environment returns Item_Environment when
                // Is2D_N1() is true and Item_Screen otherwise.
                MyParameter.CheckTab_Place = 47;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "SCAN Environment"))
            {
                MyParameter.CheckTab_Place = 47;
                DefaulfBegin = 48;
                if (OBJ_Parameter.Is2D_N1()) return Item_Environment; else return Item_Screen;
            }
            else if ((TxtStr == "Custom Trigger Mode"))
            {
                MyParameter.CheckTab_Place = 48;
                DefaulfBegin = 48;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "Comparing String"))
            {
                MyParameter.CheckTab_Place = 50;
                MyParameter.ItemPlaceLen = 10;
                return Item_HexInput;
            }
            else if ((TxtStr == "Response String"))
            {
                MyParameter.CheckTab_Place = 61;
                MyParameter.ItemPlaceLen = 10;
                return Item_HexInput;
            }
            else if ((TxtStr == "Centering Mode"))
            {
                MyParameter.CheckTab_Place = 71;
                DefaulfBegin = 48;
                // The exact range text "0~2" at position 71 offers the three-way
                // Item_PickListMode. Any other text falls back to a disable/enable choice.
                if ((OBJ_Parameter.Range_MR_XXX[71] == "0~2")) return Item_PickListMode; else return Item_Dis_Enable;
            }
            else if ((TxtStr == "Data Buffer"))
            {
                MyParameter.CheckTab_Place = 75;
                DefaulfBegin = 49;
                return Item_OffOn;
            }
            else if ((TxtStr == "Code ID"))
            {
                // Switches back to table 1 for this and the next two labels. The positions 52, 53
                // and 54 are the same ones Chk01_InterfaceFormat uses.
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 52;
                return Item_BarCode_ID;
            }
            else if ((TxtStr == "Send Data Length"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 53;
                DefaulfBegin = 48;
                return Item_OffOn;
            }
            else if ((TxtStr == "Data Length Digits"))
            {
                MyParameter.Check_Tab_Num = 1;
                MyParameter.CheckTab_Place = 54;
                DefaulfBegin = 48;
                return Item_BarLenType;
            }
            else if ((TxtStr == "Fill Light Strategy"))
            {
                MyParameter.CheckTab_Place = 80;
                DefaulfBegin = 49;
                return Item_SL10_FLSO;
            }
            else if ((TxtStr == "Regional Decoding"))
            {
                MyParameter.CheckTab_Place = 81;
                DefaulfBegin = 48;
                return Item_SL10_RDO;
            }
            else if ((TxtStr == "Top Scan Location"))
            {
                MyParameter.CheckTab_Place = 82;
                // The four scan-location items use positions 82 to 85. Each takes 0 to 100 as up
                // to three keyed digits.
                NUD_Min = 0;
                NUD_Max = 100;
                KeyInputType = 1;
                KeyInputMax = 3;
                return Item_msOption;
            }
            else if ((TxtStr == "Bottom Scan Location"))
            {
                MyParameter.CheckTab_Place = 83;
                NUD_Min = 0;
                NUD_Max = 100;
                KeyInputType = 1;
                KeyInputMax = 3;
                return Item_msOption;
            }
            else if ((TxtStr == "Left Scan Location"))
            {
                MyParameter.CheckTab_Place = 84;
                NUD_Min = 0;
                NUD_Max = 100;
                KeyInputType = 1;
                KeyInputMax = 3;
                return Item_msOption;
            }
            else if ((TxtStr == "Right Scan Location"))
            {
                MyParameter.CheckTab_Place = 85;
                NUD_Min = 0;
                NUD_Max = 100;
                KeyInputType = 1;
                KeyInputMax = 3;
                return Item_msOption;
            }
            else return 0;

        }

        /// <summary>
        /// Handles the labels of the BSR operation group. Each branch sets its own table number. An
        /// unknown label returns 0 and leaves MyParameter unchanged, as in Chk01_GeneralSet.
        /// </summary>
        private byte Chk02_BSR_Opteration(string TxtStr)
        {
            if ((TxtStr == "Reading Mode"))
            {
                MyParameter.Check_Tab_Num = 2;
                MyParameter.CheckTab_Place = 0;
                return Item_ReadScan;
            }
            else if ((TxtStr == "LED Auto-Off Timeout"))
            {
                MyParameter.Check_Tab_Num = 2;
                MyParameter.CheckTab_Place = 1;
                // In this group, bounds come from range text through ReturnRange rather than from
                // TP_MR_XXX rows, unlike the matching items in Chk02_ReadingMode.
                NUD_Min = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MR_XXX[1], 0);
                NUD_Max = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MR_XXX[1], 1);
                return Item_DecimalPoint;
            }
            else if ((TxtStr == "Scan Interval"))
            {
                // Scan Interval lives in table 2 at position 15.
                MyParameter.Check_Tab_Num = 2;
                MyParameter.CheckTab_Place = 15;
                NUD_Min = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MR_XXX[15], 0);
                NUD_Max = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MR_XXX[15], 1);
                return Item_DecimalPoint;
            }
            else if ((TxtStr == "Same Code Interval"))
            {
                // The same position Chk02_ReadingMode calls Identical Read Interval. Here the
                // maximum is taken from the range text as is, with no Is2D_N1() cap of 10.
                MyParameter.Check_Tab_Num = 2;
                MyParameter.CheckTab_Place = 17;
                NUD_Min = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MR_XXX[17], 0);
                NUD_Max = OBJ_Parameter.ReturnRange(OBJ_Parameter.Range_MR_XXX[17], 1);
                return Item_DecimalPoint;
            }
            else if ((TxtStr == "Setup Code"))
            {
                // Setup Code and both inverse-barcode items are in table 3 and set no
                // DefaulfBegin, so that field keeps its earlier value.
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 27;
                return Item_Dis_Enable;
            }
            else if ((TxtStr == "1D Inverse Barcode"))
            {
                // 1D and 2D inverse barcodes, at positions 11 and 12, both return Item_2D_Mirror.
                // The caller sees the same kind and only the position differs.
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 11;
                return Item_2D_Mirror;
            }
            else if ((TxtStr == "2D Inverse Barcode"))
            {
                MyParameter.Check_Tab_Num = 3;
                MyParameter.CheckTab_Place = 12;
                return Item_2D_Mirror;
            }
            return 0;
        }
    }
}
