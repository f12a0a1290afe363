/*
 * Builds the choice lists for a settings editor and moves text-valued settings between an edit box
 * and the parameter byte tables. The Add_* methods either fill a label array and pass it to
 * Add_ShowItem with a '1'/'0' mask string, or push entries straight into a combo through
 * ComboBoxAddTxt, putting "*" before the entry whose value equals DefaulfParameter. Text settings
 * live in row 3 of a table picked by MyParameter.Check_Tab_Num and are located by CheckTab_Place
 * and CheckTab_Index. Swap_Text reads that slot and WriteObjTextBox writes it, using the same
 * encoding and zero padding. A temporary ObjTextBox does the editing: KeyPress filters keys, Enter
 * saves and closes, Esc closes, and Leave tears the box down and redraws the focused row.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace BrideTo
{
    partial class OBJ_Windows
    {
        /// <summary>
        /// Fills up to ten label slots for the option set picked by Mode, then a second if-chain
        /// picks the mask and start index for Add_ShowItem. The masks written out for specific
        /// modes match those slots: '1' where a label was set and '0' where a slot stays empty or
        /// holds an empty string. A start index of 1 goes with masks whose slot 0 is '0'. A new
        /// mode needs its labels in the first chain and, unless the final "111" default fits, its
        /// own branch in the second.
        /// </summary>
        void Add_SmallUniqueItem(byte Mode)
        {
            // Ten slots cover the largest set here: Mode 143 fills nine. Slots that are never set
            // stay null.
            string[] StrX = new string[10];
            if (Mode == 101)
            {
                StrX[0] = "HID Keyboard"; StrX[1] = "User Defined";
            }
            else if (Mode == 102)
            {
                StrX[0] = "Four"; StrX[1] = "Two or Four";
            }
            else if (Mode == 103)
            {
                StrX[0] = "Positive"; StrX[1] = "Positive & Negative";
            }
            else if (Mode == 104)
            {
                StrX[0] = "Normal"; StrX[1] = "Normal & Inverse";
            }
            else if (Mode == 105)
            {
                StrX[0] = "Number"; StrX[1] = "ASCII";
            }
            else if (Mode == 106)
            {
                StrX[0] = "Normal"; StrX[1] = "Force";
            }
            else if (Mode == 110)
            {
                // Modes 110 and 111 leave slot 0 empty and reach the "011" mask with start index
                // 1.
                StrX[1] = "7 bits"; StrX[2] = "8 bits";
            }
            else if (Mode == 111)
            {
                StrX[1] = "One stop bit"; StrX[2] = "Two stop bits";
            }
            else if (Mode == 112)
            {
                if (OBJ_Parameter.Is2D_N1())
                {
                    StrX[0] = "Disable CDV";
                    StrX[1] = "Single Check MOD11";
                    StrX[2] = "Double Check MOD11";
                    StrX[3] = "Two char Check MOD11/MOD9";
                    StrX[4] = "One/Two char Check MOD11";
                    StrX[5] = "One/Two char Check MOD11/MOD9";
                }
                else
                {
                    // Slot 0 is filled only when the range entry reads "0~2". The mask chain
                    // repeats that test to pick "111" with start 0; any other range text falls
                    // through to "011" with start 1.
                    if (OBJ_Parameter.Range_MS_XXX[15, 8] == "0~2") StrX[0] = "Disable";
                    StrX[1] = "1 digit"; StrX[2] = "2 digits";
                }
            }
            else if (Mode == 113)
            {
                StrX[0] = "Disable Output"; StrX[1] = "Ctrl Mode"; StrX[2] = "Alt Mode";
            }
            else if (Mode == 114)
            {
                // Slot 0 stays empty here. Mode 114 is matched to "0111" before the 110–114 range
                // test, which would otherwise give it "011" and leave "Both" at '0'.
                StrX[1] = "Decode"; StrX[2] = "RFID"; StrX[3] = "Both";
            }
            else if (Mode == 115)
            {
                StrX[0] = "UID"; StrX[1] = "ATS+GUID";
                StrX[2] = "GUID"; StrX[3] = "UID+GUID"; StrX[4] = "UID+ATS+GUID";
            }
            else if (Mode == 116)
            {
                StrX[0] = "Normal"; StrX[1] = "Reversed";
            }
            else if (Mode == 117)
            {
                StrX[0] = "Hexadecimal"; StrX[1] = "Character";
                StrX[2] = "Hex converts to Dec";
            }
            else if (Mode == 118)
            {
                StrX[0] = "Read UID only"; StrX[1] = "Read All Data Block"; StrX[2] = "Read NDEF";
            }
            else if (Mode == 119)
            {
                StrX[0] = "Trigger"; StrX[1] = "Auto"; StrX[2] = "Test 5 sec Scan";
            }
            else if (Mode == 120)
            {
                StrX[0] = "None"; StrX[1] = "RTS enabled at Power up"; StrX[2] = "RTS enabled in Communication";
            }
            else if (Mode == 121)
            {
                StrX[0] = "Caps Lock Off"; StrX[1] = "Caps Lock On"; StrX[2] = "Caps Lock Auto";
            }
            else if (Mode == 122)
            {
                StrX[0] = "Mute"; StrX[1] = "Standard"; StrX[2] = "Warning Beep Only";
                // The fourth label appears only when CheckBeepSong(1) returns 4, and the mask
                // chain repeats the same test to pick "1111".
                if (CheckBeepSong(1) == 4) StrX[3] = "No Power Up Beep";
            }
            else if (Mode == 123)
            {
                StrX[0] = "No digit"; StrX[1] = "Last digit"; StrX[2] = "First digit";
            }
            else if (Mode == 124)
            {
                StrX[0] = "Disable"; StrX[1] = "HT/CR/ESC"; StrX[2] = "HT/CR|LF/ESC";
            }
            else if (Mode == 125)
            {
                StrX[0] = "Normal"; StrX[1] = "Screen"; StrX[2] = "Mobile";
            }
            else if (Mode == 126)
            {
                StrX[0] = "Windows"; StrX[1] = "Linux"; StrX[2] = "Mac";
            }
            else if (Mode == 127)
            {
                StrX[0] = "Off"; StrX[1] = "Mode-1"; StrX[2] = "Mode-2";
            }
            else if (Mode == 128)
            {
                StrX[1] = "Use Right-Key"; StrX[2] = "Use Left-Key"; StrX[3] = "Use Both-Key";
            }
            else if (Mode == 129)
            {
                StrX[1] = "Near"; StrX[2] = "Middle"; StrX[3] = "Far";
            }
            else if (Mode == 130)
            {
                StrX[0] = "Disable Code ID"; StrX[1] = "Factory ID On";
                // With the Swiss QR flag and scanner tab 200 only three labels are set and "AIM ID
                // On" is left out; the "1110" mask below repeats this test. In every other case
                // four labels are set.
                if (MyParameter.Is_SwissQR && MyParameter.ScannerNumbers_Tab == 200)
                {
                    StrX[2] = "Set ID On";
                }
                else
                {
                    StrX[2] = "AIM ID On"; StrX[3] = "Set ID On";
                }
            }
            else if (Mode == 131)
            {
                StrX[0] = "Beep Off"; StrX[1] = "Beep Medium"; StrX[2] = "Beep High"; StrX[3] = "Beep Low";
            }
            else if (Mode == 132)
            {
                StrX[0] = "Not send all"; StrX[1] = "Send Leading"; StrX[2] = "Send Tailing"; StrX[3] = "All Send";
            }
            else if (Mode == 133)
            {
                StrX[0] = "Disable E0 & E1"; StrX[1] = "Enable E0 & Off E1"; StrX[2] = "Enable E1 & Off E0"; StrX[3] = "Enable E0 & E1";
            }
            else if (Mode == 134)
            {
                StrX[0] = "Bar Output"; StrX[1] = "Numeric N Table"; StrX[2] = "Alphanumeric C Table"; StrX[3] = "Combination C and N Tables";
            }
            else if (Mode == 135)
            {
                StrX[0] = "Format Off"; StrX[1] = "Format On (Normal)"; StrX[2] = "Format On (Force)";
            }
            else if (Mode == 136)
            {
                StrX[0] = "Strategy T"; StrX[1] = "Strategy H1"; StrX[2] = "Strategy C"; StrX[3] = "Strategy H2"; StrX[4] = "Strategy H3";
                // When DefaulfBegin is 1, an extra "Strategy C2" pushes H4 to slot 6. With any
                // other value H4 sits in slot 5. The mask below shows seven slots in the first
                // case and six otherwise.
                if (DefaulfBegin == 1)
                {
                    StrX[5] = "Strategy C2"; StrX[6] = "Strategy H4";
                }
                else StrX[5] = "Strategy H4";
            }
            else if (Mode == 137)
            {
                StrX[0] = "All Regions"; StrX[1] = "Central Area"; StrX[2] = "Targeting Area";
                StrX[3] = "Vertical Direction"; StrX[4] = "Horizontal Direction";
            }
            else if (Mode == 138)
            {
                StrX[0] = "Disable"; StrX[1] = "UTF-8 (Word)"; StrX[2] = "UTF-8 (Notepad)"; StrX[3] = "UTF-8 (Auto)";
            }
            else if (Mode == 139)
            {
                StrX[0] = "Disable All"; StrX[1] = "UTF-8 to Unicode (Word)"; StrX[2] = "Shift-JIS (Notepad)"; StrX[3] = "Shift JIS to Unicode (Word)";
            }
            else if (Mode == 149)
            {
                // A positive O_IsEuropeType switches to the European list. Above 1, slot 1 holds
                // an empty string and the "101111" mask below marks it '0'. At 0 or below the
                // other six-label list is used.
                if (MyParameter.O_IsEuropeType > 0)
                {
                    StrX[0] = "West European Latin";
                    if (MyParameter.O_IsEuropeType > 1)
                        StrX[1] = "";
                    else
                        StrX[1] = "UTF-8 to Unicode (Word)";
                    StrX[2] = "Shift-JIS (Word)";
                    StrX[3] = "Shift-JIS (Notepad/Excel)";
                    StrX[4] = "Big5 (Word)";
                    StrX[5] = "Big5 (Notepad/Excel)";
                }
                else
                {
                    StrX[0] = "Disable All"; StrX[1] = "UTF-8 to Unicode (Word)"; StrX[2] = "Shift-JIS (Notepad)"; StrX[3] = "Shift JIS to Unicode (Word)";
                    StrX[4] = "Big5 to Unicode (Word)"; StrX[5] = "Big5 to Unicode (Notepad)";
                }
            }
            else if (Mode == 141)
            {
                // The N1 list starts at slot 0 and takes "1111" with start 0. The other list moves
                // the labels to slots 1–4 in a different order and takes "01111" with start 1, so
                // a given slot index names different labels in the two cases.
                if (OBJ_Parameter.Is2D_N1())
                {
                    StrX[0] = "ABCD / ABCD"; StrX[1] = "ABCD / TN*E"; StrX[2] = "abcd / abcd"; StrX[3] = "abcd / tn*e";
                }
                else
                {
                    StrX[1] = "ABCD / ABCD"; StrX[2] = "abcd / abcd"; StrX[3] = "ABCD / TN*E"; StrX[4] = "abcd / tn*e";
                }
            }
            else if (Mode == 142)
            {
                StrX[0] = "Disable"; StrX[1] = "GS1 128"; StrX[2] = "GS1 DataBar"; StrX[3] = "Disable GS1 Extended"; StrX[4] = "EAN8 swap to EAN13";
            }
            else if (Mode == 140)
            {
                // Slot 0 is left empty; the "011111" mask with start 1 below covers the five
                // parity labels in slots 1–5.
                StrX[1] = "Even"; StrX[2] = "Odd"; StrX[3] = "Space"; StrX[4] = "Mark"; StrX[5] = "None";
            }
            else if (Mode == 143)
            {
                StrX[0] = "Null"; StrX[1] = "Block 1"; StrX[2] = "Block 2"; StrX[3] = "Block 3"; StrX[4] = "Additional 1";
                StrX[5] = "Additional 2"; StrX[6] = "Additional 3"; StrX[7] = "Additional 4"; StrX[8] = "Additional 5";
            }
            else if (Mode == 144)
            {
                StrX[1] = "Group 1"; StrX[2] = "Group 2"; StrX[3] = "Group 3"; StrX[4] = "Group 4"; StrX[5] = "Group 5"; StrX[6] = "Group 6";
            }
            else if (Mode == 170)
            {
                StrX[1] = "Option 2 (TID)"; StrX[2] = "Option 3 (USER)"; StrX[3] = "Option 4 (EPC)";
            }
            else if (Mode == 171)
            {
                StrX[0] = "Match"; StrX[1] = "Not match";
            }
            else if (Mode == 172)
            {
                StrX[0] = "RESERVED"; StrX[1] = "EPC"; StrX[2] = "TID"; StrX[3] = "USER MEMORY";
            }
            else if (Mode == 173)
            {
                StrX[0] = "ASCII"; StrX[1] = "HEX";
            }
            else if (Mode == 177)
            {
                StrX[0] = "Match"; StrX[1] = "Not match";
            }
            else if (Mode == 176)
            {
                StrX[0] = "Mode Off"; StrX[1] = "Mode 1 (Single)"; StrX[2] = "Mode 2 (Double)"; StrX[3] = "Mode 3 (Range)";
            }
            else if (Mode == 174)
            {
                StrX[0] = "Normal"; StrX[1] = "One Shot"; StrX[2] = "Quick";
            }
            else if (Mode == 175)
            {
                StrX[0] = "CR+LF"; StrX[1] = "LF"; StrX[2] = "CR"; StrX[3] = "ESC"; StrX[4] = "TAB"; StrX[5] = "SPACE"; StrX[6] = "NONE";
            }
            else if (Mode == 169)
            {
                // Produces "Session 0" to "Session 3" in slots 0–3.
                for (byte i = 0; i < 4; i++) StrX[i] = "Session " + i;
            }
            else if (Mode == 168)
            {
                StrX[1] = "M2"; StrX[2] = "M4"; StrX[3] = "M8";
            }
            else if (Mode == 167)
            {
                StrX[0] = "RF_MODE3"; StrX[1] = "RF_MODE5"; StrX[2] = "RF_MODE7"; StrX[3] = "RF_MODE12"; StrX[4] = "RF_MODE13";
            }

            // Order matters here. Mode 112 under N1 and Mode 112 with the "0~2" range are caught
            // before the 110–114 range test. Mode 115 is caught before ChkAdd2Item, and any mode
            // ChkAdd2Item accepts never reaches the branches after it. The second string is always
            // zeros of the same length as the mask.
            if (Mode == 112 && OBJ_Parameter.Is2D_N1())
                Add_ShowItem("111111", "000000", StrX, 0);
            else if (Mode == 136)
                Add_ShowItem(DefaulfBegin == 1 ? "1111111" : "1111110", "0000000", StrX, 0);
            else if (Mode == 115 || Mode == 167 || Mode == 137)
                Add_ShowItem("11111", "00000", StrX, 0);
            else if ((Mode == 112 && OBJ_Parameter.Range_MS_XXX[15, 8] == "0~2") || Mode == 113)
                Add_ShowItem("111", "000", StrX, 0);
            else if (Mode == 114 || Mode == 168)
                Add_ShowItem("0111", "0000", StrX, 1);
            else if (Mode > 109 && Mode < 115)
                Add_ShowItem("011", "000", StrX, 1);
            else if (ChkAdd2Item(Mode))
                Add_ShowItem("11", "00", StrX, 0);
            else if ((Mode > 127 && Mode < 130) || Mode == 170)
                Add_ShowItem("0111", "0000", StrX, 1);
            else if (Mode == 130 && MyParameter.Is_SwissQR && MyParameter.ScannerNumbers_Tab == 200)
                Add_ShowItem("1110", "0000", StrX, 0);
            else if ((Mode > 129 && Mode < 135) || (Mode == 122 && CheckBeepSong(1) == 4) || Mode == 176)
                Add_ShowItem("1111", "0000", StrX, 0);
            else if (Mode == 138 || Mode == 139 || Mode == 172 || Mode == 169)
                Add_ShowItem("1111", "0000", StrX, 0);
            else if (Mode == 149)
            {
                if (MyParameter.O_IsEuropeType < 2)
                    Add_ShowItem("111111", "000000", StrX, 0);
                else
                    Add_ShowItem("101111", "000000", StrX, 0);
            }
            else if (Mode == 141)
            {
                if (OBJ_Parameter.Is2D_N1())
                    Add_ShowItem("1111", "0000", StrX, 0);
                else
                    Add_ShowItem("01111", "00000", StrX, 1);
            }
            else if (Mode == 175)
                Add_ShowItem("1111111", "0000000", StrX, 0);
            else if (Mode == 142)
                Add_ShowItem("11111", "00000", StrX, 0);
            else if (Mode == 140)
                Add_ShowItem("011111", "000000", StrX, 1);
            else if (Mode == 143)
                Add_ShowItem("111111111", "000000000", StrX, 0);
            else if (Mode == 144)
                Add_ShowItem("0111111", "0000000", StrX, 1);
            else
                Add_ShowItem("111", "000", StrX, 0);
        }
        /// <summary>
        /// Sixteen interface labels go in slots 1–16 and slot 0 stays empty. E1 marks slots 1, 3–8,
        /// 12 and 14 with '1'; the other labels are built but flagged '0'.
        /// </summary>
        void Add_InterfaceType()
        {
            string E1 = "01011111100010100";
            string[] StrX = new string[17];
            StrX[1] = "RS-232";
            StrX[2] = "WAND";
            StrX[3] = "HID (Only Keyboard)";
            StrX[4] = "USB Virtual COM";
            StrX[5] = "USB HID Keyboard";
            StrX[6] = "Bluetooth - HID";
            StrX[7] = "Bluetooth - SPP";
            StrX[8] = "Memory Mode";
            StrX[9] = "Mass Storage + USB HID Keyboard";
            StrX[10] = "Bluetooth - HID (mouse)";
            StrX[11] = "Bluetooth - HID (P&P)";
            // Only the text of slot 12 depends on CHK_Verson(1); its mask flag is '1' in both
            // cases.
            if (MyParameter.CHK_Verson(1) == 1)
                StrX[12] = "BLE-GATT";
            else
                StrX[12] = "Wireless Dongle";
            StrX[13] = "WiFi(TCP)";
            StrX[14] = "Bluetooth (SPP-NAR)";
            StrX[15] = "PS2 (PC-AT)";
            StrX[16] = "PS2 (Notebook)";
            // The N1 mask also sets slots 9 and 10, which are "Mass Storage + USB HID Keyboard"
            // and "Bluetooth - HID (mouse)".
            if (OBJ_Parameter.Is2D_N1()) E1 = "01011111111010100";
            Add_ShowItem(E1, "00000000000000000", StrX, 1);
        }
        /// <summary>
        /// Builds baud-rate labels in slots 1–11 with slot 0 empty. The mask flags only slots 1–8,
        /// so the three hand-set rates in slots 9–11 are marked '0'.
        /// </summary>
        void Add_BaudRateItem()
        {
            string[] StrX = new string[12];
            int Value = 0x12C;
            // Doubling from 0x12C (300) gives 300, 600, 1200, 2400, 4800, 9600, 19200 and 38400
            // bps for slots 1–8. The value left after the last step is not used.
            for (byte i = 1; i < 9; i++)
            {
                StrX[i] = Value.ToString() + " bps"; Value = Value * 2;
            }
            StrX[9] = "57600 bps"; StrX[10] = "76800 bps"; StrX[11] = "115200 bps";
            Add_ShowItem("011111111000", "000000000000", StrX, 1);
        }
        /// <summary>
        /// The Swiss QR list has eight layouts and matches the long list only up to slot 7. Slot 8
        /// is "Swiss (French)" there but "Czech (Qwerty)" in the long list, so the same slot index
        /// names different layouts in the two cases.
        /// </summary>
        void Add_KeyLayoutItem()
        {
            string[] StrX = new string[25];
            if (MyParameter.Is_SwissQR)
            {
                StrX[1] = "English (USA)"; StrX[2] = "Alt Code"; StrX[3] = "German"; StrX[4] = "French"; StrX[5] = "Spanish"; StrX[6] = "Italian";
                StrX[7] = "Swiss (German)"; StrX[8] = "Swiss (French)";
                Add_ShowItem("011111111", "000000000", StrX, 1);
            }
            else
            {
                StrX[1] = "English (USA)"; StrX[2] = "Alt Code"; StrX[3] = "German"; StrX[4] = "French"; StrX[5] = "Spanish"; StrX[6] = "Italian";
                StrX[7] = "Swiss (German)"; StrX[8] = "Czech (Qwerty)"; StrX[9] = "English (UK)"; StrX[10] = "Japanese(106 Key)"; StrX[11] = "Hungary (Qwertz)";
                StrX[12] = "Czech (Qwertz)"; StrX[13] = "Swiss (French)"; StrX[14] = "Hungary (101 Key)"; StrX[15] = "Canadian (French)"; StrX[16] = "Swedish";
                StrX[17] = "Danish"; StrX[18] = "Dutch"; StrX[19] = "Norwegian"; StrX[20] = "Belgian (Azerty)"; StrX[21] = "Portuguese";
                StrX[22] = "Slovak"; StrX[23] = "Brazilian (Portuguese)"; StrX[24] = "Canadian (Traditional)";
                Add_ShowItem("0111111111111111111111111", "0000000000000000000000000", StrX, 1);
            }
        }
        /// <summary>
        /// Eleven modes sit in slots 1–11. The mask flags slots 1–6 and 9 (Flash through Continuous
        /// Auto Off, plus Serial Trigger) and leaves slots 7, 8, 10 and 11 at '0'.
        /// </summary>
        void Add_ReadingMode()
        {
            string[] StrX = new string[12];
            StrX[1] = "Flash Mode";
            StrX[2] = "Trigger Mode";
            StrX[3] = "Toggle Mode";
            StrX[4] = "Test Mode";
            StrX[5] = "Continuous Mode";
            StrX[6] = "Continuous Auto Off Mode";
            StrX[7] = "Imager Auto Sensing Mode";
            StrX[8] = "Pulse Mode";
            StrX[9] = "Serial Trigger Mode";
            StrX[10] = "Infrared Auto Sensing Mode";
            StrX[11] = "Multiple Mode";
            Add_ShowItem("011111100100", "000000000000", StrX, 1);
        }
        /// <summary>
        /// Adds entries straight to the combo in value order, starring the one equal to
        /// DefaulfParameter. The range text in Range_MR_XXX[20] picks the set: "1~255" gives 1 to
        /// 255. Any other text gives 1 to 20, and "1~24" adds four named levels for values 21–24.
        /// Example: with "1~24" and a default of 22, the 22nd entry reads "*General".
        /// </summary>
        void Add_SensitivityItem()
        {
            if (OBJ_Parameter.Range_MR_XXX[20] == "1~255")
            {
                for (int i = 1; i <= 255; i++)
                {
                    if (DefaulfParameter == i)
                        ComboBoxAddTxt("*" + i.ToString());
                    else
                        ComboBoxAddTxt(i.ToString());
                }
            }
            else
            {
                for (byte i = 1; i <= 20; i++)
                {
                    if (DefaulfParameter == i)
                        ComboBoxAddTxt("*" + i.ToString());
                    else
                        ComboBoxAddTxt(i.ToString());
                }
                if (OBJ_Parameter.Range_MR_XXX[20] == "1~24")
                {
                    if (DefaulfParameter == 21)
                        ComboBoxAddTxt("*Low");
                    else
                        ComboBoxAddTxt("Low");
                    if (DefaulfParameter == 22)
                        ComboBoxAddTxt("*General");
                    else
                        ComboBoxAddTxt("General");
                    if (DefaulfParameter == 23)
                        ComboBoxAddTxt("*High");
                    else
                        ComboBoxAddTxt("High");
                    if (DefaulfParameter == 24)
                        ComboBoxAddTxt("*Increase");
                    else
                        ComboBoxAddTxt("Increase");
                }
            }
        }
        /// <summary>
        /// The range text at Range_MS_XXX[18, 8] picks the list. "0~6" gives seven choices from
        /// slot 0, and "0~3" gives four with different wording. Any other text gives three labels
        /// in slots 1–3, with slot 0 empty and start index 1.
        /// </summary>
        void Add_MSI_CheckMode()
        {
            string[] StrX = new string[7];
            if (OBJ_Parameter.Range_MS_XXX[18, 8] == "0~6")
            {
                StrX[0] = "Disable CDV";
                StrX[1] = "CDV single mod10";
                StrX[2] = "Send CD, CDV single mod10";
                StrX[3] = "CDV double mod10";
                StrX[4] = "Send CD, CDV double mod10";
                StrX[5] = "CDV mod 10 plus 11";
                StrX[6] = "Send CD, CDV mod 10 plus 11";
                Add_ShowItem("1111111", "0000000", StrX, 0);
            }
            else if (OBJ_Parameter.Range_MS_XXX[18, 8] == "0~3")
            {
                StrX[0] = "Disable CDV";
                StrX[1] = "CDV single mod10";
                StrX[2] = "CDV double mod10";
                StrX[3] = "CDV mod11 + mod10";
                Add_ShowItem("1111", "0000", StrX, 0);
            }
            else
            {
                StrX[1] = "CDV single mod10";
                StrX[2] = "CDV double mod10";
                StrX[3] = "mod11 plus mod10";
                Add_ShowItem("0111", "0000", StrX, 1);
            }
        }
        /// <summary>
        /// Thirty-one postal choices fill slots 0–30, and every slot is flagged '1'.
        /// </summary>
        void Add_OtherPostalItem()
        {
            string[] StrX = new string[31];
            StrX[0] = "Disable";
            StrX[1] = "Australian";
            StrX[2] = "British";
            StrX[3] = "Canadian";
            StrX[4] = "Japanese";
            StrX[5] = "KIX(Netherlands)";
            StrX[6] = "InfoMail";
            StrX[7] = "Intelligent Mail";
            StrX[8] = "Planet";
            StrX[9] = "Postal-4i";
            StrX[10] = "Postnet";
            StrX[11] = "Postnet with B Fields";
            StrX[12] = "InfoMail+British";
            StrX[13] = "Planet+Postnet";
            StrX[14] = "Planet+Postal-4i";
            StrX[15] = "Postnet+Postal-4i";
            StrX[16] = "Planet+Intelligent Mail";
            StrX[17] = "Postnet+Intelligent Mail";
            StrX[18] = "Postal-4i+Intelligent Mail";
            StrX[19] = "Planet+Postnet with B Fields";
            StrX[20] = "Postal-4i+Postnet with B Fields";
            StrX[21] = "Intelligent Mail+Postnet with B Fields";
            StrX[22] = "Planet+Postnet+Postal-4i";
            StrX[23] = "Planet+Postnet+Intelligent Mail";
            StrX[24] = "Planet+Postal-4i+Intelligent Mail";
            StrX[25] = "Postnet+Postal-4i+Intelligent Mail";
            StrX[26] = "Planet+Postal-4i+Postnet with B Fields";
            StrX[27] = "Planet+Intelligent Mail+Postnet with B Fields";
            StrX[28] = "Postal-4i+Intelligent Mail+Postnet with B Fields";
            StrX[29] = "Planet + Postnet + Postal-4i + Intelligent Mail";
            StrX[30] = "Planet+Postal-4i+Intelligent Mail+Postnet with B Fields";
            Add_ShowItem("1111111111111111111111111111111", "0000000000000000000000000000000", StrX, 0);
        }
        void Add_UHF_TAG_PORA()
        {
            string[] StrX = new string[2];
            StrX[0] = "No";
            StrX[1] = "Yes";
            Add_ShowItem("11", "00", StrX, 0);
        }
        void Add_UHF_G2_Target()
        {
            string[] StrX = new string[4];
            StrX[0] = "Target A";
            StrX[1] = "Target B";
            StrX[2] = "Target A-B";
            StrX[3] = "Target B-A";
            Add_ShowItem("1111", "0000", StrX, 0);
        }
        /// <summary>
        /// Unlike the other lists, "*AUTO" is always first and always starred, whatever
        /// DefaulfParameter holds. Q values 0–15 follow it, so the combo gets seventeen entries.
        /// </summary>
        void Add_UHF_G2_ValueQ()
        {
            ComboBoxAddTxt("*AUTO");
            for (byte i = 0; i < 16; i++)
                ComboBoxAddTxt(i.ToString());
        }
        /// <summary>
        /// Builds a time list whose step changes partway. Parameter values 1–5 show as 0.1–0.5 sec,
        /// values from 6 up step by half a second, and 255 shows as "Unlimited" when NUD_Max is
        /// 255. The entry whose parameter equals DefaulfParameter gets a "*".
        /// </summary>
        void Add_DecimalPointItem()
        {
            string StrX = "Disable";
            byte TCount = (byte)NUD_Min;
            byte MaxValue = (byte)NUD_Max;
            // A zero minimum adds a first entry for value 0, labelled "Disable" or, on tab places
            // 1 and 15, language string 286. TCount then moves past it.
            if (NUD_Min == 0)
            {
                if (MyParameter.CheckTab_Place == 1 || MyParameter.CheckTab_Place == 15)
                    StrX = MyParameter.LanguageCollectStr[286];
                if (DefaulfParameter == 0)
                    ComboBoxAddTxt("*" + StrX);
                else
                    ComboBoxAddTxt(StrX);
                TCount++;
            }

            // The loop variable starts at TCount but does not change it. With a minimum of 6 or
            // more, this loop adds nothing and TCount stays above 5.
            for (byte i = TCount; i < 6; i++)
            {
                StrX = "0." + i.ToString() + " sec";
                if (DefaulfParameter == i) ComboBoxAddTxt("*" + StrX);
                else ComboBoxAddTxt(StrX);
            }
            // When TCount is above 5, the half-second list restarts at i = 1, which is parameter
            // 6, and 255 is trimmed by 5 only when CHK_Verson(1) is 1. Otherwise the bound makes
            // the last i equal NUD_Max − 5. For example, NUD_Max 20 gives MaxValue 16, so i runs
            // to 15 and the last parameter is 20. NUD_Max 255 gives 250, so the last parameter is
            // 254 and 255 is left for Unlimited.
            if (TCount > 5)
            {
                TCount = 1;
                if (MyParameter.CHK_Verson(1) == 1 && MaxValue == 255)
                    MaxValue = (byte)(MaxValue - 5);
            }
            else if (MaxValue == 255) MaxValue = (byte)(MaxValue - 5);
            else MaxValue = (byte)(MaxValue - 4);
            // The parameter is i + 5 and the time shown is (i + 1) / 2 seconds. For example, i = 1
            // gives "1 sec" for parameter 6, i = 2 gives "1.5 sec" for 7, and i = 249 gives "125
            // sec" for 254. Even i prints the integer half plus ".5", and odd i rounds up to a
            // whole second.
            for (int i = TCount; i < MaxValue; i++)
            {
                int Value = (int)i / 2;
                int mod = i % 2;
                if (mod == 0)
                    StrX = Value.ToString() + ".5 sec";
                else
                {
                    Value++;
                    StrX = Value.ToString() + " sec";
                }
                if (DefaulfParameter == i + 5)
                    ComboBoxAddTxt("*" + StrX);
                else
                    ComboBoxAddTxt(StrX);
            }
            if (NUD_Max == 255)
            {
                if (DefaulfParameter == 255)
                    ComboBoxAddTxt("*Unlimited");
                else
                    ComboBoxAddTxt("Unlimited");
            }
        }

        /// <summary>
        /// Fills a numeric combo from NUD_Min to NUD_Max with a unit suffix chosen by Mode. Mode 20
        /// adds no leading entry and no suffix. This method can raise the NUD_Min field itself, so
        /// code that reads it afterwards sees the changed minimum.
        /// </summary>
        void Add_RangeTxt(byte Mode)
        {
            string StrX = "";
            // The star for numeric entries compares against this offset from DefaulfBegin, while
            // the leading zero entry is starred by the raw DefaulfParameter. Example: parameter 7
            // with begin 2 stars the entry for 5.
            byte Value = (byte)(DefaulfParameter - DefaulfBegin);
            if (Mode != 20 && NUD_Min == 0)
            {
                // Mode 22 labels its zero entry with language string 286, except that on tab place
                // 74 the starred form reads "*Disable". Mode 25 adds no zero entry, and any other
                // mode adds "Disable".
                if (Mode == 22)
                {
                    if (DefaulfParameter == 0)
                    {
                        if (MyParameter.CheckTab_Place == 74)
                            ComboBoxAddTxt("*Disable");
                        else
                            ComboBoxAddTxt("*" + MyParameter.LanguageCollectStr[286]);
                    }
                    else
                        ComboBoxAddTxt(MyParameter.LanguageCollectStr[286]);
                }
                else if (Mode != 25)
                {
                    if (DefaulfParameter == 0)
                        ComboBoxAddTxt("*Disable");
                    else
                        ComboBoxAddTxt("Disable");
                }
                // Raising NUD_Min to 1 keeps 0 out of the numeric run, so it is not listed a
                // second time after the named entry. Mode 25 is raised too, even though it added
                // no zero entry. Tab places 21 and 72 keep 0 in the run.
                if (NUD_Min < 1 && (MyParameter.CheckTab_Place != 21 && MyParameter.CheckTab_Place != 72)) NUD_Min = 1;
            }
            if (Mode != 20)
            {
                // Mode 27 appends "0 ms", so each number reads as tens of milliseconds: 5 shows as
                // "50 ms". Mode 22 on tab places 74, 17 or 18, and Mode 25 on place 72, show bare
                // numbers. Any mode not listed here gets " sec".
                if (Mode == 27) StrX = "0 ms";
                else if (Mode == 26) StrX = " ms";
                else if (Mode == 24) StrX = " min";
                else if (Mode == 25)
                {
                    if (MyParameter.CheckTab_Place == 72)
                        StrX = "";
                    else
                        StrX = " num";
                }
                else if (Mode == 22 && (MyParameter.CheckTab_Place == 74 || MyParameter.CheckTab_Place == 17 || MyParameter.CheckTab_Place == 18))
                    StrX = "";
                else StrX = " sec";
            }
            for (ushort i = NUD_Min; i <= NUD_Max; i++)
            {
                if (Value == i)
                    ComboBoxAddTxt("*" + i.ToString() + StrX);
                else
                    ComboBoxAddTxt(i.ToString() + StrX);
            }
            // For Mode 23 with a maximum of 254, value 255 gets an extra "Unlimited" entry after
            // the numeric run, starred when the offset value is 255.
            if (NUD_Max == 254 && Mode == 23)
            {
                if (Value == 255)
                    ComboBoxAddTxt("*Unlimited");
                else
                    ComboBoxAddTxt("Unlimited");
            }
        }

        /// <summary>
        /// Reads a stored text setting back as a string. Check_Tab_Num picks the table, and the
        /// bytes come from row 3 starting at CheckTab_Place. Tables 4 and 7 start at CheckTab_Index
        /// within that place, and table 6 starts at CheckTab_Index in ME_XXX. A table number not
        /// listed returns an empty string.
        /// </summary>
        string Swap_Text(int Len)
        {
            byte[] TempB = new byte[Len];
            // Table 6 keeps its own length byte at ME_XXX[3, CheckTab_Place], which replaces the
            // Len argument. WriteObjTextBox is what sets that byte.
            if (MyParameter.Check_Tab_Num == 6)
            {
                Len = OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place];
                TempB = new byte[Len];
            }
            for (int i = 0; i < Len; i++)
            {
                if (MyParameter.Check_Tab_Num == 1)
                    TempB[i] = OBJ_Parameter.MG_XXX[3, (int)MyParameter.CheckTab_Place + i];
                else if (MyParameter.Check_Tab_Num == 2)
                    TempB[i] = OBJ_Parameter.MR_XXX[3, (int)MyParameter.CheckTab_Place + i];
                else if (MyParameter.Check_Tab_Num == 3)
                    TempB[i] = OBJ_Parameter.MT_XXX[3, (int)MyParameter.CheckTab_Place + i];
                else if (MyParameter.Check_Tab_Num == 8)
                    TempB[i] = OBJ_Parameter.MH_XXX[3, (int)MyParameter.CheckTab_Place + i];
                else if (MyParameter.Check_Tab_Num == 5)
                    TempB[i] = OBJ_Parameter.MQ_XXX[3, (int)MyParameter.CheckTab_Place + i];
                else if (MyParameter.Check_Tab_Num == 4)
                    TempB[i] = OBJ_Parameter.MS_XXX[3, (int)MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + i];
                else if (MyParameter.Check_Tab_Num == 7)
                    TempB[i] = OBJ_Parameter.SQR_XXX[3, (int)MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + i];
                else if (MyParameter.Check_Tab_Num == 6)
                    TempB[i] = OBJ_Parameter.ME_XXX[3, (int)MyParameter.CheckTab_Index + i];
                else return "";
                // A 0xFF byte becomes 0, so unset bytes read the same as the zero padding.
                if (TempB[i] == 0xFF) TempB[i] = 0;
            }
            // The one-element char array holds '\0', so Trim strips leading and trailing NUL
            // characters and the zero fill from WriteObjTextBox disappears. Decoding uses
            // Encoding.Default, the same encoding the writer uses.
            char[] Tem1 = new char[1];
            return Encoding.Default.GetString(TempB).Trim(Tem1);
        }

        /// <summary>
        /// Stores ObjTextBox text into the same slot Swap_Text reads. It writes the encoded bytes
        /// first, then zeros up to the box's MaxLength, so a shorter new value leaves no trailing
        /// bytes from the old one.
        /// </summary>
        void WriteObjTextBox()
        {
            int Len = 0;
            if (MyParameter.ObjTextBox.Text.Length > 0)
            {
                byte[] TempB = Encoding.Default.GetBytes(MyParameter.ObjTextBox.Text);
                // For table 6 the encoded byte count is stored as its length byte. An empty box
                // sets that byte to 0 in the else branch below.
                if (MyParameter.Check_Tab_Num == 6)
                    OBJ_Parameter.ME_XXX[3, (int)MyParameter.CheckTab_Place] = (byte)TempB.Length;
                for (Len = 0; Len < TempB.Length; Len++)
                {
                    if (MyParameter.Check_Tab_Num == 1)
                        OBJ_Parameter.MG_XXX[3, (int)MyParameter.CheckTab_Place + Len] = TempB[Len];
                    else if (MyParameter.Check_Tab_Num == 2)
                        OBJ_Parameter.MR_XXX[3, (int)MyParameter.CheckTab_Place + Len] = TempB[Len];
                    else if (MyParameter.Check_Tab_Num == 3)
                        OBJ_Parameter.MT_XXX[3, (int)MyParameter.CheckTab_Place + Len] = TempB[Len];
                    else if (MyParameter.Check_Tab_Num == 8)
                        OBJ_Parameter.MH_XXX[3, (int)MyParameter.CheckTab_Place + Len] = TempB[Len];
                    else if (MyParameter.Check_Tab_Num == 5)
                        OBJ_Parameter.MQ_XXX[3, (int)MyParameter.CheckTab_Place + Len] = TempB[Len];
                    else if (MyParameter.Check_Tab_Num == 4)
                        OBJ_Parameter.MS_XXX[3, (int)MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + Len] = TempB[Len];
                    else if (MyParameter.Check_Tab_Num == 7)
                        OBJ_Parameter.SQR_XXX[3, (int)MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + Len] = TempB[Len];
                    else if (MyParameter.Check_Tab_Num == 6)
                        OBJ_Parameter.ME_XXX[3, (int)MyParameter.CheckTab_Index + Len] = TempB[Len];
                }
            }
            else if (MyParameter.Check_Tab_Num == 6)
                OBJ_Parameter.ME_XXX[3, (int)MyParameter.CheckTab_Place] = 0;
            // Len carries on from the encoded byte count, so this loop clears only the tail. With
            // empty text Len is 0 and the whole field is cleared.
            for (; Len < MyParameter.ObjTextBox.MaxLength; Len++)
            {
                if (MyParameter.Check_Tab_Num == 1)
                    OBJ_Parameter.MG_XXX[3, (int)MyParameter.CheckTab_Place + Len] = 0;
                else if (MyParameter.Check_Tab_Num == 2)
                    OBJ_Parameter.MR_XXX[3, (int)MyParameter.CheckTab_Place + Len] = 0;
                else if (MyParameter.Check_Tab_Num == 3)
                    OBJ_Parameter.MT_XXX[3, (int)MyParameter.CheckTab_Place + Len] = 0;
                else if (MyParameter.Check_Tab_Num == 8)
                    OBJ_Parameter.MH_XXX[3, (int)MyParameter.CheckTab_Place + Len] = 0;
                else if (MyParameter.Check_Tab_Num == 5)
                    OBJ_Parameter.MQ_XXX[3, (int)MyParameter.CheckTab_Place + Len] = 0;
                else if (MyParameter.Check_Tab_Num == 4)
                    OBJ_Parameter.MS_XXX[3, (int)MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + Len] = 0;
                else if (MyParameter.Check_Tab_Num == 7)
                    OBJ_Parameter.SQR_XXX[3, (int)MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + Len] = 0;
                else if (MyParameter.Check_Tab_Num == 6)
                    OBJ_Parameter.ME_XXX[3, (int)MyParameter.CheckTab_Index + Len] = 0;
            }
            // Unless ItemPlaceLen is 2, tables 1 and 2 also store the text's character count, cast
            // to byte, in the byte just before CheckTab_Place.
            if (MyParameter.ItemPlaceLen != 2)
            {
                if (MyParameter.Check_Tab_Num == 1)
                    OBJ_Parameter.MG_XXX[3, (int)MyParameter.CheckTab_Place - 1] = (byte)MyParameter.ObjTextBox.Text.Length;
                else if (MyParameter.Check_Tab_Num == 2)
                    OBJ_Parameter.MR_XXX[3, (int)MyParameter.CheckTab_Place - 1] = (byte)MyParameter.ObjTextBox.Text.Length;
            }
        }

        /// <summary>
        /// Ends editing. Both handlers are detached before the box is disposed, so a Leave raised
        /// during disposal does not re-enter this method. The focused list row is then redrawn
        /// through LVI_Place. Passing new delegate instances still detaches them, because delegates
        /// compare by target and method.
        /// </summary>
        void ObjTextBox_Leave(object sender, EventArgs e)
        {
            MyParameter.ObjTextBox.KeyPress -= new KeyPressEventHandler(ObjTextBox_KeyPress);
            MyParameter.ObjTextBox.Leave -= new EventHandler(ObjTextBox_Leave);
            MyParameter.ObjTextBox.Dispose();
            if (ObjListView.FocusedItem != null)
                LVI_Place(ObjListView.FocusedItem.Index);
        }

        /// <summary>
        /// Enter saves through WriteObjTextBox and then closes, while Esc (27) closes without
        /// saving. Backspace (8) passes unfiltered. Other keys are checked against KeyInputType: 3
        /// accepts any key, 2 accepts printable ASCII 32–126, and 1 accepts only digits 48–57. A
        /// rejected key, or any other KeyInputType value, has its character replaced with NUL.
        /// </summary>
        void ObjTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' || e.KeyChar == 27)
            {
                if (e.KeyChar == '\r') WriteObjTextBox();
                ObjTextBox_Leave(sender, e);
            }
            else if (e.KeyChar != 8)
            {
                if (KeyInputType == 3 || (KeyInputType == 2 && e.KeyChar > 31 && e.KeyChar < 127) ||
                    (KeyInputType == 1 && e.KeyChar > 47 && e.KeyChar < 58))
                {
                }
                else e.KeyChar = '\x0';
                // Even under type 3, a character above 255 is replaced with NUL, so only codes
                // 0–255 get through.
                if (e.KeyChar > 255) e.KeyChar = '\x0';
            }
        }
    }
}
