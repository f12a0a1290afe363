/*
 * Builds the help text shown for the selected configuration item by writing a prompt into a
 * WinForms TextBox. TreeShowPrompt handles a selected tree node by its name. ListShowPrompt
 * handles a selected list item: it dispatches on the shared MyParameter.TreeItemNumber and the
 * saved Run_LineType setting to private PromptXX helpers. Those helpers mostly match the item's
 * caption exactly and case-sensitively. Nearly all text comes from the
 * MyParameter.LanguageCollectStr table, while UHF items read MyParameter.UHF_PS_TAB and format
 * items build on MyParameter.EditFormatStr. Helpers return 1 on a match, 0 on none and 2 when a
 * Code ID table was written, and the caller uses these codes to stop a chain of helpers or to skip
 * its closing line.
 */
using System;
using System.Windows.Forms;
using BrideTo;

namespace BrideTo
{
    /// <summary>
    /// Has no fields other than the constants below, so every result depends only on the TextBox
    /// and caption passed in and on the MyParameter members and settings read at call time.
    /// </summary>
    class ShowPrompt
    {
        /// <summary>
        /// The PS_U_ constants are positions 0 to 41 in MyParameter.UHF_PS_TAB, one per UHF caption
        /// in Prompt70UHF. The same numbers are reused as plain integers elsewhere: ListShowPrompt
        /// compares TreeItemNumber against them, and TreeShowPrompt uses three of them as
        /// LanguageCollectStr indices. Changing a value here therefore moves all of those uses at
        /// once.
        /// </summary>
        const byte PS_U_FW1_VER = 0;
        const byte PS_U_FWM2_VER = 1;
        const byte PS_U_DF_AP = 2;
        const byte PS_U_DF_TAG = 3;
        const byte PS_U_SysTime = 4;
        const byte PS_U_Idle_SW = 5;
        const byte PS_U_IdleTimeout = 6;
        const byte PS_U_I_R_Mode = 7;
        const byte PS_U_I_Timeout = 8;
        const byte PS_U_I_M_Quantity = 9;
        /// <summary>
        /// Value 10 is also tree item 10 in ListShowPrompt: the DataBar and GS1 group for line type
        /// 200, NEC 2/5 for any other line type.
        /// </summary>
        const byte PS_U_I_NoDuplicates = 10;
        /// <summary>
        /// Value 11 is also tree item 11 in ListShowPrompt: the postal-code group for line type
        /// 200, Code39 for any other line type.
        /// </summary>
        const byte PS_U_I_Metadata = 11;
        /// <summary>
        /// Value 12 is also tree item 12 in ListShowPrompt: the 2D symbology group for line type
        /// 200, Codabar for any other line type.
        /// </summary>
        const byte PS_U_I_D_F_Label = 12;
        const byte PS_U_I_O_State = 13;
        const byte PS_U_I_T_Character = 14;
        const byte PS_U_E_DataState = 15;
        const byte PS_U_E_Bank = 16;
        const byte PS_U_E_WordCount = 17;
        const byte PS_U_E_R_Address = 18;
        const byte PS_U_E_A_P_State = 19;
        const byte PS_U_E_A_Password = 20;
        const byte PS_U_F_NormalMode = 21;
        const byte PS_U_F_N_Conditions = 22;
        const byte PS_U_F_N_S_Bit1 = 23;
        const byte PS_U_F_N_Data1 = 24;
        const byte PS_U_F_N_S_Bit2 = 25;
        const byte PS_U_F_N_Data2 = 26;
        const byte PS_U_F_A_State = 27;
        const byte PS_U_F_A_Option = 28;
        const byte PS_U_F_A_Rule = 29;
        const byte PS_U_F_A_S_Address = 30;
        const byte PS_U_F_A_Length = 31;
        const byte PS_U_F_A_Data = 32;
        /// <summary>
        /// Value 33 has three roles: the UHF_PS_TAB index for "Power On to Run APP", the
        /// LanguageCollectStr index compared with the tree node name in TreeShowPrompt, and tree
        /// item 33 (Maxicode) in ListShowPrompt. The next two constants play the same three roles
        /// for 34 and 35.
        /// </summary>
        const byte PS_U_P_R_APP = 33;
        const byte PS_U_A_R_Power = 34;
        const byte PS_U_A_W_Power = 35;
        const byte PS_U_A_Channel = 36;
        const byte PS_U_A_Frequency = 37;
        const byte PS_U_G_Session = 38;
        const byte PS_U_G_Target = 39;
        const byte PS_U_G_Profile = 40;
        /// <summary>
        /// Value 41 is also tree item 41 (Format Setting) in ListShowPrompt and the base it
        /// subtracts to get the block number passed to Prompt42Block.
        /// </summary>
        const byte PS_U_G_ValueQ = 41;

        
        //----- 功能表：性質功能列表資訊，或是以參數表列分類的資訊 -------------------
        public void TreeShowPrompt(TextBox ObjText)
        {
            // Picks the prompt by comparing MyParameter.TreeItemName with fixed English node
            // captions. A node whose name matches none of them falls to the final else, which
            // shows the name itself followed by entry 106. The two interface nodes share one
            // prompt made of three entries.
            if (MyParameter.TreeItemName == "Interfaces Mode" || MyParameter.TreeItemName == "Interfaces Format")
                ObjText.Text = MyParameter.LanguageCollectStr[104] + MyParameter.LanguageCollectStr[103] + "\r\n" + MyParameter.LanguageCollectStr[188];
            else if (MyParameter.TreeItemName == "Reading Opteration")
                ObjText.Text = MyParameter.LanguageCollectStr[101];
            else if (MyParameter.TreeItemName == "Others")
                ObjText.Text = MyParameter.LanguageCollectStr[105] + "\r\n" + MyParameter.LanguageCollectStr[188];
            else if (MyParameter.TreeItemName == "1D Barcode")
                ObjText.Text = "1D" + MyParameter.LanguageCollectStr[106] + MyParameter.LanguageCollectStr[111];
            else if (MyParameter.TreeItemName == "2D Barcode")
                ObjText.Text = "2D" + MyParameter.LanguageCollectStr[106] + MyParameter.LanguageCollectStr[111];
            else if (MyParameter.TreeItemName == "Format Setting")
                ObjText.Text = MyParameter.LanguageCollectStr[107] + "\r\n" + MyParameter.LanguageCollectStr[114];
            else if (MyParameter.TreeItemName == "Block 1" || MyParameter.TreeItemName == "Block 2" || MyParameter.TreeItemName == "Block 3")
                ObjText.Text = MyParameter.TreeItemName + MyParameter.LanguageCollectStr[108] + "\r\n" + MyParameter.LanguageCollectStr[114];
            else if (MyParameter.TreeItemName == "Additional")
                ObjText.Text = MyParameter.LanguageCollectStr[109] + "\r\n" + MyParameter.LanguageCollectStr[114];
            else if (MyParameter.TreeItemName == "Code Type and Output")
                ObjText.Text = MyParameter.LanguageCollectStr[110] + "\r\n" + MyParameter.LanguageCollectStr[114];
            else if (MyParameter.TreeItemName == MyParameter.LanguageCollectStr[PS_U_P_R_APP])            //75-Apdx
            {
                // These three node names are not fixed text but LanguageCollectStr entries 33, 34
                // and 35 (through the PS_U_ constants), so the match follows whatever language
                // table is loaded. The return keeps the entry-113 closing line off these prompts.
                ObjText.Text = MyParameter.LanguageCollectStr[98] + "\r\n" + MyParameter.LanguageCollectStr[112];
                return;
            }
            else if (MyParameter.TreeItemName == MyParameter.LanguageCollectStr[PS_U_A_R_Power])            //76-Apdx
            {
                // Same early-return shape as the branch above, with entry 99 as the first line.
                ObjText.Text = MyParameter.LanguageCollectStr[99] + "\r\n" + MyParameter.LanguageCollectStr[112];
                return;
            }
            else if (MyParameter.TreeItemName == MyParameter.LanguageCollectStr[PS_U_A_W_Power])            //77-Apdx
            {
                // Same early-return shape again, with entry 100 as the first line.
                ObjText.Text = MyParameter.LanguageCollectStr[100] + "\r\n" + MyParameter.LanguageCollectStr[112];
                return;
            }
            else
                ObjText.Text = MyParameter.TreeItemName + MyParameter.LanguageCollectStr[106];
            // Reached by every branch except the three that return early. For example, the
            // "Others" node ends as entry 105, a line break, entry 188, a line break and entry
            // 113.
            ObjText.Text = ObjText.Text + "\r\n" + MyParameter.LanguageCollectStr[113];
        }


        /// <summary>
        /// Chooses a helper from MyParameter.TreeItemNumber and
        /// Properties.Settings.Default.Run_LineType. Line type 200 uses its own numbering: groups 4
        /// to 12 each cover several symbologies, so several helpers are tried in turn. For any
        /// other line type those numbers map to one helper each. Numbers from 13 upward are not
        /// tested against the line type. Order matters: the line-type-200 branches for 10, 11 and
        /// 12 come before the later branches for the same numbers. Tree items 42 to 44 reach
        /// Prompt42Block as blocks 1 to 3 (number minus 41), and items 70 to 79 go to Prompt70UHF.
        /// </summary>
        public void ListShowPrompt(TextBox ObjText, string TxtStr)
        {
            // Seeds the box with the raw caption before dispatching. Helpers that write nothing
            // when no caption matches, such as Prompt05CommonOthers, Prompt19Plessey or
            // Prompt70UHF, leave this value in place, and the closing line is then added beneath
            // it.
            ObjText.Text = TxtStr;
            if (MyParameter.TreeItemNumber == 1)            //Interfaces Mode~~~~~~~~~~~~~~~~~
            {
                // A result of 2 means the helper wrote the live Code ID table. Returning here
                // leaves that table without the entry-97 closing line. Results 0 and 1 fall
                // through to the closing line.
                if (Prompt01_Interface(ObjText, TxtStr) == 2)        //ObjText
                    return;
            }
            else if (MyParameter.TreeItemNumber == 2)       //Reading Opteration~~~~~~~~~~~~~~~~
            {
                // Same convention as the interface branch: only the Code ID table result of 2 ends
                // the method early.
                if (Prompt02_Reading(ObjText, TxtStr) == 2)        //ObjText
                    return;
            }
            else if (MyParameter.TreeItemNumber == 5 && Properties.Settings.Default.Run_LineType != 200 || Properties.Settings.Default.Run_LineType == 200 && MyParameter.TreeItemNumber == 3)           //Others
                Prompt05CommonOthers(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == 4 && Properties.Settings.Default.Run_LineType == 200)      //1D Barcode~~~~~~~~~~~~~~~~
                Prompt11Code39(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == 5 && Properties.Settings.Default.Run_LineType == 200)
                Prompt12Codabar(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == 6 && Properties.Settings.Default.Run_LineType == 200)
            {
                // Each empty statement after an if ends the chain at the first helper returning 1.
                // Each helper tried here presets its symbology name before matching and leaves
                // that preset when it returns 0. If no caption matches, the box ends with the last
                // preset, "Toshiba", rather than the caption.
                if (Prompt13Interleaved(ObjText, TxtStr) == 1) ;
                else if (Prompt15Standard(ObjText, TxtStr) == 1) ;
                else if (Prompt16Matrix(ObjText, TxtStr) == 1) ;
                else if (Prompt17Industrial(ObjText, TxtStr) == 1) ;
                else if (Prompt18Code11(ObjText, TxtStr) == 1) ;
                else if (Prompt10NEC(ObjText, TxtStr) == 1) ;
                else if (Prompt14Toshiba(ObjText, TxtStr) == 1) ;
            }
            else if (MyParameter.TreeItemNumber == 7 && Properties.Settings.Default.Run_LineType == 200)
            {
                // Prompt19Plessey writes only on a match. If neither helper matches, the box holds
                // the "Telepen" preset that Prompt20Telepen wrote before failing.
                if (Prompt19Plessey(ObjText, TxtStr) == 1) ;
                else if (Prompt20Telepen(ObjText, TxtStr) == 1) ;
            }
            else if (MyParameter.TreeItemNumber == 8 && Properties.Settings.Default.Run_LineType == 200)
            {
                // Prompt_EAN_UPC runs first so the group caption "EAN-UPC with Supplementals" is
                // shown unchanged. The later helpers each preset their own name, so an unmatched
                // caption leaves "UPC-E" in the box.
                if (Prompt_EAN_UPC(ObjText, TxtStr) == 1) ;
                else if (Prompt21EAN13(ObjText, TxtStr) == 1) ;
                else if (Prompt22UPCA(ObjText, TxtStr) == 1) ;
                else if (Prompt23EAN8(ObjText, TxtStr) == 1) ;
                else if (Prompt24UPCE(ObjText, TxtStr) == 1) ;
            }
            else if (MyParameter.TreeItemNumber == 9 && Properties.Settings.Default.Run_LineType == 200)
            {
                // Prompt25Code93 presets "Code93", and Prompt26Code128 writes only on a match. An
                // unmatched caption therefore ends as "Code93".
                if (Prompt25Code93(ObjText, TxtStr) == 1) ;
                else if (Prompt26Code128(ObjText, TxtStr) == 1) ;
            }
            else if (MyParameter.TreeItemNumber == PS_U_I_NoDuplicates && Properties.Settings.Default.Run_LineType == 200)
            {
                // Prompt29GS1_Other returns 1 and writes text on every path, so this chain never
                // gets past it. Its first Substring call expects a caption of at least five
                // characters.
                if (Prompt27DataBar(ObjText, TxtStr) == 1) ;
                else if (Prompt29GS1_Other(ObjText, TxtStr) == 1) ;
            }
            else if (MyParameter.TreeItemNumber == PS_U_I_Metadata && Properties.Settings.Default.Run_LineType == 200)      //11
            {
                // Prompt09ChinaPostal and Prompt08KoreaPostal preset their names, while
                // Prompt07OtherPostal writes only on a match. An unmatched caption is therefore
                // left as "Korea Post".
                if (Prompt09ChinaPostal(ObjText, TxtStr) == 1) ;
                else if (Prompt08KoreaPostal(ObjText, TxtStr) == 1) ;
                else if (Prompt07OtherPostal(ObjText, TxtStr) == 1) ;
            }
            else if (MyParameter.TreeItemNumber == PS_U_I_D_F_Label && Properties.Settings.Default.Run_LineType == 200)      //12
            {
                // Prompt31QR_Code runs first and takes a nine-character prefix of every caption,
                // so each caption in this group needs at least nine characters or Substring throws
                // ArgumentOutOfRangeException. Prompt30PDF_417 empties the box when it fails, but
                // the helpers after it preset again. The last one leaves "Aztec" if nothing
                // matches.
                if (Prompt31QR_Code(ObjText, TxtStr) == 1) ;
                else if (Prompt30PDF_417(ObjText, TxtStr) == 1) ;
                else if (Prompt32DataMatrix(ObjText, TxtStr) == 1) ;
                else if (Prompt33Maxicode(ObjText, TxtStr) == 1) ;
                else if (Prompt36Han_Xin(ObjText, TxtStr) == 1) ;
                else if (Prompt34Codablock(ObjText, TxtStr) == 1) ;
                else if (Prompt35Aztec(ObjText, TxtStr) == 1) ;
            }
            
            //------------------------------------------------------------------------ 1Barcode 1D
            else if (MyParameter.TreeItemNumber == PS_U_I_Metadata && Properties.Settings.Default.Run_LineType != 200)       //11 //Code39
                Prompt11Code39(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_I_D_F_Label && Properties.Settings.Default.Run_LineType != 200)  //12
                Prompt12Codabar(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_I_O_State)       //13
                Prompt13Interleaved(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_I_T_Character)       //14
                Prompt14Toshiba(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_E_DataState)
                Prompt15Standard(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_E_Bank)
                Prompt16Matrix(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_E_WordCount)       //17
                Prompt17Industrial(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_E_R_Address)        //18
                Prompt18Code11(ObjText, TxtStr);
            //------ MSI, Telepen --------
            else if (MyParameter.TreeItemNumber == PS_U_E_A_P_State)        //19
                Prompt19Plessey(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_E_A_Password)     //20
                Prompt20Telepen(ObjText, TxtStr);
            //----- EAN, UPC  -----------
            else if (MyParameter.TreeItemNumber == PS_U_F_NormalMode)       //21
                Prompt21EAN13(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_F_N_Conditions)      //22
                Prompt22UPCA(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_F_N_S_Bit1)      //23
                Prompt23EAN8(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_F_N_Data1)      //24
                Prompt24UPCE(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_F_N_S_Bit2)     //25
                Prompt25Code93(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_F_N_Data2)      //26, Code128, EAN128
                Prompt26Code128(ObjText, TxtStr);
            //-------- GS1-128, GS1-DataBar is Auto
            else if (MyParameter.TreeItemNumber == PS_U_F_A_State)      //27     DataBar
                Prompt27DataBar(ObjText, TxtStr);
            //------- NEC 2/5
            else if (MyParameter.TreeItemNumber == PS_U_I_NoDuplicates && Properties.Settings.Default.Run_LineType != 200)        //10
                Prompt10NEC(ObjText, TxtStr);
            //-------- 2D Bar --------
            else if (MyParameter.TreeItemNumber == PS_U_F_A_Option)          //28
                Prompt28Barcode2D(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_F_A_Rule)         //29, Composite
                Prompt29GS1_Other(ObjText, TxtStr);
            // -------- Postal Codes 7, 8, 9 --------
            else if (MyParameter.TreeItemNumber == 9 && Properties.Settings.Default.Run_LineType != 200)     //9
                Prompt09ChinaPostal(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == 8 && Properties.Settings.Default.Run_LineType != 200)     //8
                Prompt08KoreaPostal(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == 7 && Properties.Settings.Default.Run_LineType != 200)   //7
                Prompt07OtherPostal(ObjText, TxtStr);
            //---------- 2D BarCode ------------------------
            else if (MyParameter.TreeItemNumber == PS_U_F_A_S_Address)       //30
                Prompt30PDF_417(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_F_A_Length)         //31
                Prompt31QR_Code(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_F_A_Data)          //32
                Prompt32DataMatrix(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_P_R_APP)           //33
                Prompt33Maxicode(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_A_R_Power)         //34
                Prompt34Codablock(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_A_W_Power)         //35
                Prompt35Aztec(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == PS_U_A_Channel)       //36
                Prompt36Han_Xin(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == 50)          //50
                Prompt50_2D_Other(ObjText, TxtStr);
            //---- Format Setting ----
            else if (MyParameter.TreeItemNumber == PS_U_G_ValueQ)       //41
                Prompt41FormatSet(ObjText, TxtStr);
            else if (MyParameter.TreeItemNumber == 42 || MyParameter.TreeItemNumber == 43 || MyParameter.TreeItemNumber == 44)            //42
                Prompt42Block(ObjText, TxtStr, (byte)(MyParameter.TreeItemNumber - PS_U_G_ValueQ));
            else if (MyParameter.TreeItemNumber == 45)         //45
                ObjText.Text = TxtStr + MyParameter.LanguageCollectStr[180];
            else if (MyParameter.TreeItemNumber == 46)         //46
                Prompt46CodeSequence(ObjText, TxtStr);

            //------ UHF ---------
            else if (MyParameter.TreeItemNumber > 69 && MyParameter.TreeItemNumber < 80)        //70.-79.
                Prompt70UHF(ObjText, TxtStr);

            // Closing line for every path except the early returns after a Code ID table. Even
            // when no helper matched, the raw caption written at the start gets this entry
            // appended, so the box is never left with only a helper's empty result unless a helper
            // blanked it.
            ObjText.Text = ObjText.Text + "\r\n" + MyParameter.LanguageCollectStr[97];
        }


        //----- 功能表：Interfaces Mode
        private byte Prompt01_Interface(TextBox ObjText, string TxtStr)
        {
            // Matches the Interfaces Mode captions. It returns 1 when a prompt was written, 2 for
            // the Code ID table and 0 when nothing matched. Captions not listed here go on to
            // Prompt03Keyboard and then Prompt04RS232, in that order, before 0 is returned.
            // Comparison is exact and case-sensitive, including leading spaces.
            if (TxtStr == "Interface")
            {
                // Three entries are joined with CR-LF pairs, the sequence a multi-line WinForms
                // TextBox breaks lines on. A bare "\n" would not start a new line there.
                ObjText.Text = MyParameter.LanguageCollectStr[116] + "\r\n" + MyParameter.LanguageCollectStr[188] + "\r\n" + MyParameter.LanguageCollectStr[189];
                return 1;
            }
            else if (TxtStr == "Computer Type")
            {
                // A single entry with no second line, unlike most of the Bluetooth and batch
                // captions below, which add entry 111 on a new line.
                ObjText.Text = MyParameter.LanguageCollectStr[115];
                return 1;
            }
            else if (TxtStr == "BT Profile")
            {
                // Entry 111 recurs on its own line after many prompts in this class, for example
                // here, in Prompt02_Reading, and in Prompt28Barcode2D and Prompt29GS1_Other.
                ObjText.Text = MyParameter.LanguageCollectStr[242] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Batch Mode")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[243] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "iOS Hotkey") //OTG Keyboard Emulation
            {
                ObjText.Text = MyParameter.LanguageCollectStr[244];
                return 1;
            }
            else if (TxtStr == "Power-off Timeout (mm:ss)")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[245] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "SPP-Pin Code")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[246];
                return 1;
            }
            else if (TxtStr == "BT-ID")          //BT-Class ID
            {
                ObjText.Text = MyParameter.LanguageCollectStr[247];
                return 1;
            }
            else if (TxtStr == "Terminator")
            {
                // Terminator and the two delay captions each map to one entry with no second line.
                ObjText.Text = MyParameter.LanguageCollectStr[122];
                return 1;
            }
            else if (TxtStr == "Interblock Delay")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[126];
                return 1;
            }
            else if (TxtStr == "Intercharacter Delay")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[127];
                return 1;
            }
            else if (TxtStr == "Memory Status")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[249];
                return 1;
            }
            else if (TxtStr == "Qty Status")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[250];
                return 1;
            }
            else if (TxtStr == " Date format")
            {
                // These four captions are matched with their leading space. The same words without
                // the space match none of the branches here and fall through to the keyboard and
                // RS-232 helpers, which return 0.
                ObjText.Text = MyParameter.LanguageCollectStr[251];
                return 1;
            }
            else if (TxtStr == " Time format")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[252];
                return 1;
            }
            else if (TxtStr == " Field Separator")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[253];
                return 1;
            }
            else if (TxtStr == " Data Format")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[254];
                return 1;
            }
            else if (TxtStr == "Send Data Length")          //26,27
            {
                // "Send Data Length" and "Data Length Digits" are also handled in Prompt02_Reading
                // with the same entries, so the prompt is the same in either group.
                ObjText.Text = MyParameter.LanguageCollectStr[123];
                return 1;
            }
            else if (TxtStr == "Data Length Digits")          
            {
                ObjText.Text = MyParameter.LanguageCollectStr[278] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Code ID")          //28
            {
                // A non-empty Code_ID_TAB selects the live text from
                // MyParameter.Show_CodeID_Text(). An empty table falls back to fixed entry 124 and
                // returns 1, so that fallback still gets the caller's closing line.
                if (MyParameter.Code_ID_TAB.Length > 0)
                {
                    ObjText.Text = MyParameter.Show_CodeID_Text();
                    return 2;
                }
                else
                {
                    ObjText.Text = MyParameter.LanguageCollectStr[124];
                    return 1;
                }
            }
            else if (TxtStr == "Preamble")    //Function Code
            {
                ObjText.Text = MyParameter.LanguageCollectStr[138];
                return 1;
            }
            else if (TxtStr == "Postamble")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[139];
                return 1;
            }
            else if (TxtStr == "Item No." || TxtStr == "Date & Time" || TxtStr == "USB Descriptor" || TxtStr == "Keyboard Device")
            {
                // These captions have no translated help; the caption itself becomes the prompt.
                ObjText.Text = TxtStr;
                return 1;
            }
            //Keyboard Mode, # = 36 -------
            else if (Prompt03Keyboard(ObjText, TxtStr) == 1)
                return 1;
            //RS-232 Mode, # = 37, ---------
            else if (Prompt04RS232(ObjText, TxtStr) == 1)
                return 1;
            else return 0;
        }


        /// <summary>
        /// Handles serial-port captions and returns 1 on a match, 0 otherwise. It is reached only
        /// from Prompt01_Interface, after the interface and keyboard captions have failed. Most
        /// prompts are entry 132 followed directly by a second entry.
        /// </summary>
        private byte Prompt04RS232(TextBox ObjText, string TxtStr)
        {
            if (TxtStr == "Baud Rate")          //RS-232 Mode
            {
                // Here the caption itself follows entry 132, so the prompt is entry 132 followed
                // by "Baud Rate", with no separator added.
                ObjText.Text = MyParameter.LanguageCollectStr[132] + TxtStr;
                return 1;
            }
            else if (TxtStr == "Data Length")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[132] + MyParameter.LanguageCollectStr[262];
                return 1;
            }
            else if (TxtStr == "Data Parity")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[132] + MyParameter.LanguageCollectStr[263];
                return 1;
            }
            else if (TxtStr == "Data Stop Bits")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[132] + MyParameter.LanguageCollectStr[264];
                return 1;
            }
            else if (TxtStr == "Handshaking (RTS / CTS)")
            {
                // The handshaking prompt is two entries on separate lines instead of the entry-132
                // prefix used by the data-format captions above.
                ObjText.Text = MyParameter.LanguageCollectStr[133] + "\r\n" + MyParameter.LanguageCollectStr[134];
                return 1;
            }
            else if (TxtStr == "ACK / NAK")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[265];
                return 1;
            }
            else if (TxtStr == "Flow Control Timeout")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[135];
                return 1;
            }
            else if (TxtStr == "BCC Character")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[136];
                return 1;
            }
            else return 0;
        }


        /// <summary>
        /// Handles keyboard-output captions for Prompt01_Interface, which tries it before
        /// Prompt04RS232. It returns 1 on a match. On 0 the box is left unchanged so the RS-232
        /// helper can still write to it.
        /// </summary>
        private byte Prompt03Keyboard(TextBox ObjText, string TxtStr)
        {
            if (TxtStr == "Keyboard Layout")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[131];
                return 1;
            }
            else if (TxtStr == "Capital Lock Mode")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[129];
                return 1;
            }
            else if (TxtStr == "Numeric Keypad Output")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[130];
                return 1;
            }
            else if (TxtStr == "Function Code")        //Preamble has been check.
            {
                // Three entries stacked on separate lines.
                ObjText.Text = MyParameter.LanguageCollectStr[141] + "\r\n" + MyParameter.LanguageCollectStr[260] + "\r\n" + MyParameter.LanguageCollectStr[261];
                return 1;
            }
            else if (TxtStr == "HT/CR/ESC -> TAB/Enter/Escape" || TxtStr == "TAB/Enter/Escape Converts")
            {
                // Two wordings of the caption share entry 248.
                ObjText.Text = MyParameter.LanguageCollectStr[248];
                return 1;
            }
            else if (TxtStr == "UTF8 -> Unicode" || TxtStr == "UTF-8/Shift-JIS Converts" || TxtStr == "Country Code Page")
            {
                // The three code-page captions reuse entry 131, the same entry as "Keyboard
                // Layout".
                ObjText.Text = MyParameter.LanguageCollectStr[131];
                return 1;
            }
            else return 0;
        }


        /// <summary>
        /// Matches the Reading Operation captions with the same return codes as Prompt01_Interface,
        /// including 2 for the Code ID table. Unlike that method it has no fallback helpers. An
        /// unknown caption returns 0 and the box keeps the raw caption ListShowPrompt wrote.
        /// </summary>
        private byte Prompt02_Reading(TextBox ObjText, string TxtStr)
        {
            if (TxtStr == "Reading Mode")
            {
                // Most reading prompts are one entry followed by entry 111 on a new line.
                ObjText.Text = MyParameter.LanguageCollectStr[117] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Scan Timeout Control")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[236] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "LED Auto-Off Timeout")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[237] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Trigger Control")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[238] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Flash Timeout")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[239] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Scan Intervals")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[275] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Continuous Auto Off Timeout")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[240] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Identical Read Interval" || TxtStr == "Timeout Between Identical Read")
            {
                // Both captions share entry 241.
                ObjText.Text = MyParameter.LanguageCollectStr[241] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Scan Interval")
            {
                // "Scan Interval" and "Scan Intervals" are separate captions with different
                // entries, 268 and 275. Because matching is exact, the trailing "s" selects the
                // other prompt.
                ObjText.Text = MyParameter.LanguageCollectStr[268] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "CCD Sensor Sensitivity" || TxtStr == "Imager Sensitivity")
            {
                // Both sensitivity captions share entry 276.
                ObjText.Text = MyParameter.LanguageCollectStr[276] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Infrared Sensor Status")        //#46
            {
                ObjText.Text = MyParameter.LanguageCollectStr[277] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Auto-sensing Timeout")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[118] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Identical Read Auto-Off")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[119] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Magnetic Switch")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[121] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Auto-sensing Supplement LED")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[120] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Auto-sensing Range")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[255] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Accuracy Adjustment")    //1254 = Toshiba control
            {
                // The one reading prompt here with a single entry and no entry-111 line.
                ObjText.Text = MyParameter.LanguageCollectStr[128];
                return 1;
            }
            else if (TxtStr == "Send Data Length")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[123];
                return 1;
            }
            else if (TxtStr == "Data Length Digits")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[278] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Code ID")               //Output Setting
            {
                // Same Code ID rule as in Prompt01_Interface: a non-empty Code_ID_TAB returns 2 so
                // the caller skips its closing line.
                if (MyParameter.Code_ID_TAB.Length > 0)
                {
                    ObjText.Text = MyParameter.Show_CodeID_Text();
                    return 2;
                }
                else
                {
                    ObjText.Text = MyParameter.LanguageCollectStr[124];
                    return 1;
                }
            }
            else if (TxtStr == "No-Read Status")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[281] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "No-Read Message")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[282] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "LED Auto-Off Control" || TxtStr == "Start Scanning Character" || TxtStr == "Stop Scanning Character" || TxtStr == "Comparing String" || TxtStr == "Response String" || TxtStr == "Illumination Brightness" || TxtStr == "Aimer Status" || TxtStr == "Multicode Quantity")     //45,46,47,48,49,50,52,53
            {
                // Captions with no translated help show themselves unchanged.
                ObjText.Text = TxtStr;
                return 1;
            }
            else return 0;
        }



        //----- 功能表：Others
        private byte Prompt05CommonOthers(TextBox ObjText, string TxtStr)
        {
            // ListShowPrompt calls this without checking the result, so an unknown caption keeps
            // the raw text it wrote. Several captions here repeat the exact entries used in
            // Prompt01_Interface or Prompt02_Reading, such as "Preamble", "iOS Hotkey", "Power-off
            // Timeout (mm:ss)" and the two No-Read captions. Those items get the same help in
            // whichever group they appear.
            if (TxtStr == "Preamble")      //55,Preamble
            {
                ObjText.Text = MyParameter.LanguageCollectStr[138];
                return 1;
            }
            else if (TxtStr == "Postamble")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[139];
                return 1;
            }
            else if (TxtStr == "Negative Barcode" || TxtStr == "Inverse Barcode")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[140] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Setup Code")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[137];
                return 1;
            }
            else if (TxtStr == "Beep Tone")
            {
                // Beep Tone uses entry 189 as its second line instead of entry 111.
                ObjText.Text = MyParameter.LanguageCollectStr[125] + "\r\n" + MyParameter.LanguageCollectStr[189];
                return 1;
            }
            else if (TxtStr == "Beep Mode")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[266] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Good Read Beep Duration")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[235];
                return 1;
            }
            else if (TxtStr == "Vibration")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[267];
                return 1;
            }
            else if (TxtStr == "Anti-Sunlight" || TxtStr == "Anti-Sunlight (Toshiba CCD 1254)")  //Keyboard(380), 1254(383)
            {
                // Both anti-sunlight captions share entry 279 plus entry 111.
                ObjText.Text = MyParameter.LanguageCollectStr[279] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Idle Mode")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[184] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Idle Mode Timeout")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[185] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "LED Illumination")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[231];
                return 1;
            }
            else if (TxtStr == "Laser Intensity")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[232];
                return 1;
            }
            else if (TxtStr == "Ambient Sensitivity")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[233];
                return 1;
            }
            else if (TxtStr == "Good Read LED Indicator")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[234];
                return 1;
            }
            else if (TxtStr == "Good Read LED")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[280] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "No-Read Status")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[281] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "No-Read Message")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[282] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Bypass Mode Timeout")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[283] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "iOS Hotkey")//OTG Keyboard Emulation
            {
                ObjText.Text = MyParameter.LanguageCollectStr[244];
                return 1;
            }
            else if (TxtStr == "Power-off Timeout (mm:ss)")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[245] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else if (TxtStr == "Command Receipt" || TxtStr == "Wait Timeout" || TxtStr == "Temporary Capacity" || TxtStr == "Date & Time" || TxtStr == "Timing - New Trigger")
            {
                // Captions with no translated help show themselves unchanged.
                ObjText.Text = TxtStr;
                return 1;
            }
            else return 0;
        }




        //----- 功能表：1D Barcode
        private byte Prompt11Code39(TextBox ObjText, string TxtStr)
        {
            // The symbology helpers build a prompt from a name and a suffix entry. Throughout
            // them, the suffix index is tied to the kind of caption: 143 for State, 144 for CDV or
            // "Check Digit", 145 for "Check digit", 146 for start-stop, 147 for Set Code ID, and
            // 148 and 149 for the minimum and maximum length. Code39 captions are accepted with or
            // without a space after "Code".
            if (TxtStr == "Code39 State" || TxtStr == "Code 39 State")
            {
                // This helper has no preset, so each branch assigns the whole prompt. An unmatched
                // caption leaves the box as it was.
                ObjText.Text = "Code39" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Code39 CDV" || TxtStr == "Code 39 CDV")
            {
                ObjText.Text = "Code39" + MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Code39 Check digit")
            {
                ObjText.Text = "Code39" + MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "Code39 Start - Stop" || TxtStr == "Code 39 Start - Stop")
            {
                ObjText.Text = "Code39" + MyParameter.LanguageCollectStr[146];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Code 39)" || TxtStr == "Set Code ID (Code 39)")
            {
                ObjText.Text = "Code39" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "Code 39 Length Min")
            {
                ObjText.Text = "Code39" + MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Code 39 Length Max")
            {
                ObjText.Text = "Code39" + MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Full ASCII C39")
            {
                // The caption itself serves as the name, giving "Full ASCII C39" followed by entry
                // 143.
                ObjText.Text = TxtStr + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Full ASCII C39)")
            {
                ObjText.Text = "Full ASCII C39" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "Code32 State" || TxtStr == "Code 32 State")
            {
                ObjText.Text = "Code32" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Code32 Start - Stop")
            {
                ObjText.Text = "Code32" + MyParameter.LanguageCollectStr[146];
                return 1;
            }
            else if (TxtStr == "Code 32 Leading - Tailing")      //#getBarcode 895
            {
                // The leading-tailing caption reuses entry 146, the same suffix as the Code32
                // start-stop caption.
                ObjText.Text = "Code32" + MyParameter.LanguageCollectStr[146];
                return 1;
            }
            else if (TxtStr == "Code32 Leading")
            {
                // Code32 leading and tailing captions use entries 150 and 151.
                ObjText.Text = "Code32" + MyParameter.LanguageCollectStr[150];
                return 1;
            }
            else if (TxtStr == "Code32 Tailing")
            {
                ObjText.Text = "Code32" + MyParameter.LanguageCollectStr[151];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Code 32)" || TxtStr == "Set Code ID (Code 32)")
            {
                ObjText.Text = "Code32" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }


        /// <summary>
        /// Covers Codabar and its ABC, CX and Coupling variants. It writes only on a match and
        /// returns 0 otherwise, leaving the earlier text. Prompts come in two shapes: a name
        /// followed by a suffix entry, or a leading entry (153 or 154) followed by the full
        /// caption.
        /// </summary>
        private byte Prompt12Codabar(TextBox ObjText, string TxtStr)
        {
            if (TxtStr == "Codabar State")
            {
                ObjText.Text = "Codabar" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Codabar CDV")
            {
                ObjText.Text = "Codabar" + MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Codabar Check digit")
            {
                ObjText.Text = "Codabar" + MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "Codabar Start - Stop")
            {
                ObjText.Text = "Codabar" + MyParameter.LanguageCollectStr[146];
                return 1;
            }
            else if (TxtStr == "Codabar Start - Stop TYPE")
            {
                // The start-stop type caption gets entry 152 instead of the start-stop entry 146.
                ObjText.Text = "Codabar" + MyParameter.LanguageCollectStr[152];
                return 1;
            }
            else if (TxtStr == "Codabar CLSI Format" || TxtStr == "Symbol Concatenation")
            {
                // Here the entry comes first, so "Symbol Concatenation" shows as entry 153
                // followed by that caption.
                ObjText.Text = MyParameter.LanguageCollectStr[153] + TxtStr;
                return 1;
            }
            else if (TxtStr == "Set Code ID (Codabar)")
            {
                ObjText.Text = "Codabar" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "Codabar Length Min")
            {
                ObjText.Text = "Codabar" + MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Codabar Length Max")
            {
                ObjText.Text = "Codabar" + MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "ABC / CX / Coupling - Codabar Adjacent required")
            {
                // The adjacent-required caption is shown in full after entry 154.
                ObjText.Text = MyParameter.LanguageCollectStr[154] + TxtStr;
                return 1;
            }
            else if (TxtStr == "ABC-Codabar")
            {
                ObjText.Text = TxtStr + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "ABC-Codabar insert data")
            {
                // Insert-data captions use entry 155 and insert-character captions use entry 156
                // for each variant. ABC uses the short name "ABC", while CX keeps "CX-Codabar".
                ObjText.Text = "ABC" + MyParameter.LanguageCollectStr[155];
                return 1;
            }
            else if (TxtStr == "ABC-Codabar insert character")
            {
                ObjText.Text = "ABC" + MyParameter.LanguageCollectStr[156];
                return 1;
            }
            else if (TxtStr == "CX-Codabar")
            {
                ObjText.Text = TxtStr + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "CX-Codabar insert data")
            {
                ObjText.Text = "CX-Codabar" + MyParameter.LanguageCollectStr[155];
                return 1;
            }
            else if (TxtStr == "CX-Codabar insert character")
            {
                ObjText.Text = "CX-Codabar" + MyParameter.LanguageCollectStr[156];
                return 1;
            }
            else if (TxtStr == "Codabar-Coupling" || TxtStr == "Coupling")
            {
                // Coupling captions are accepted with or without the "Codabar-" prefix, and the
                // prompt uses the caption as given.
                ObjText.Text = TxtStr + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Codabar-Coupling insert data" || TxtStr == "Coupling insert data")
            {
                ObjText.Text = "Coupling" + MyParameter.LanguageCollectStr[155];
                return 1;
            }
            else if (TxtStr == "Codabar-Coupling insert character" || TxtStr == "Coupling insert character")
            {
                ObjText.Text = "Coupling" + MyParameter.LanguageCollectStr[156];
                return 1;
            }
            else return 0;
        }


        /// <summary>
        /// Presets the box to "Interleaved" and then appends the matched suffix with +=, so name
        /// and suffix join with no space. On no match it returns 0 with the preset still in the
        /// box, which the next helper in a ListShowPrompt chain overwrites.
        /// </summary>
        private byte Prompt13Interleaved(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Interleaved";
            if (TxtStr == "Interleaved 2/5 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Interleaved 2/5 CDV")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Interleaved 2/5 Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "First / Last digit suppressed")
            {
                // The digit-suppression caption takes entry 157 after the "Interleaved" preset.
                ObjText.Text += MyParameter.LanguageCollectStr[157];
                return 1;
            }
            else if (TxtStr == "Interleaved 2/5 Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Interleaved 2/5 Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Interleaved 2/5)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "ITF-14 State")
            {
                // The ITF captions replace the preset instead of appending to it, so their prompt
                // starts with "ITF-14 " or "ITF-6 " (with a trailing space). Both letter cases of
                // "Check digit" map to entry 145.
                ObjText.Text = "ITF-14 " + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "ITF-14 Check digit" || TxtStr == "ITF-14 Check Digit")
            {
                ObjText.Text = "ITF-14 " + MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "ITF-6 State")
            {
                ObjText.Text = "ITF-6 " + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "ITF-6 Check digit" || TxtStr == "ITF-6 Check Digit")
            {
                ObjText.Text = "ITF-6 " + MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// Same preset-and-append shape as Prompt13Interleaved, using "Toshiba". All six captions
        /// start with "Toshiba 2/5".
        /// </summary>
        private byte Prompt14Toshiba(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Toshiba";
            if (TxtStr == "Toshiba 2/5 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Toshiba 2/5 CDV")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Toshiba 2/5 Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "Toshiba 2/5 Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Toshiba 2/5 Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Toshiba 2/5)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// The Standard 2/5 and IATA 2/5 captions share each branch. Both show the combined preset
        /// "Standard(IATA)" before the suffix.
        /// </summary>
        private byte Prompt15Standard(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Standard(IATA)";
            if (TxtStr == "Standard 2/5 State" || TxtStr == "IATA 2/5 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Standard 2/5 CDV" || TxtStr == "IATA 2/5 CDV")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Standard 2/5 Check digit" || TxtStr == "IATA 2/5 Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "Standard 2/5 Length Min" || TxtStr == "IATA 2/5 Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Standard 2/5 Length Max" || TxtStr == "IATA 2/5 Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Standard 2/5)" || TxtStr == "Set Code ID (IATA 2/5)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// Matrix 2/5 version of the preset-and-append shape. When nothing matches it returns 0
        /// with "Matrix" left in the box.
        /// </summary>
        private byte Prompt16Matrix(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Matrix";
            if (TxtStr == "Matrix 2/5 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Matrix 2/5 CDV")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Matrix 2/5 Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "Matrix 2/5 Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Matrix 2/5 Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Matrix 2/5)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// Industrial 2/5 version of the preset-and-append shape. When nothing matches it returns 0
        /// with "Industrial" left in the box.
        /// </summary>
        private byte Prompt17Industrial(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Industrial";
            if (TxtStr == "Industrial 2/5 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Industrial 2/5 CDV")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Industrial 2/5 Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "Industrial 2/5 Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Industrial 2/5 Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Industrial 2/5)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// Code11 captions include a "2/5" infix. When nothing matches it returns 0 with "Code11"
        /// left in the box.
        /// </summary>
        private byte Prompt18Code11(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Code11";
            if (TxtStr == "Code11 2/5 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Code11 2/5 CDV")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Code11 2/5 Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "Code11 2/5 digits CD" || TxtStr == "Code11 2/5 CD Mode")
            {
                // Both check-digit mode captions take entry 158, the same entry the MSI Plessey CD
                // mode captions use.
                ObjText.Text += MyParameter.LanguageCollectStr[158];
                return 1;
            }
            else if (TxtStr == "Code11 2/5 Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Code11 2/5 Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Code11 2/5)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// Covers MSI and UK Plessey without a preset. Each branch assigns the full prompt, so an
        /// unmatched caption keeps what was already in the box. The names used are the short forms
        /// "MSI" and "UK".
        /// </summary>
        private byte Prompt19Plessey(TextBox ObjText, string TxtStr)
        {
            if (TxtStr == "MSI Plessey State")
            {
                ObjText.Text = "MSI" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "MSI Plessey CDV mod10" || TxtStr == "MSI Plessey CDV" || TxtStr == "MSI Plessey CD Mode")
            {
                // For MSI the three CDV and CD Mode captions take entry 158, not the CDV entry 144
                // used by most other helpers.
                ObjText.Text = "MSI" + MyParameter.LanguageCollectStr[158];
                return 1;
            }
            else if (TxtStr == "MSI Plessey Checksum")
            {
                // The MSI checksum caption is the one that takes entry 144 here.
                ObjText.Text = "MSI" + MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "MSI Plessey Check digit")
            {
                ObjText.Text = "MSI" + MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "MSI Plessey Length Min")
            {
                ObjText.Text = "MSI" + MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "MSI Plessey Length Max")
            {
                ObjText.Text = "MSI" + MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (MSI Plessey)")
            {
                ObjText.Text = "MSI" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "UK Plessey State")
            {
                // UK Plessey follows the usual suffix mapping, with Set Code ID listed before the
                // length captions. Order does not matter because each comparison is exact.
                ObjText.Text = "UK" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "UK Plessey CDV")
            {
                ObjText.Text = "UK" + MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "UK Plessey Check digit")
            {
                ObjText.Text = "UK" + MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "Set Code ID (UK Plessey)")
            {
                ObjText.Text = "UK" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "UK Plessey Length Min")
            {
                ObjText.Text = "UK" + MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "UK Plessey Length Max")
            {
                ObjText.Text = "UK" + MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Presets "Telepen". Only three captions are recognised, and "Telepen Code Output" is the
        /// only one using entry 159.
        /// </summary>
        private byte Prompt20Telepen(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Telepen";
            if (TxtStr == "Telepen State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Telepen Code Output")
            {
                // Entry 159 appears only in this helper.
                ObjText.Text += MyParameter.LanguageCollectStr[159];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Telepen)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// Matching is case-sensitive, which is what separates "EAN-13 Check Digit" (entry 144)
        /// from "EAN-13 Check digit" (entry 145). The supplement, space and addenda captions are
        /// accepted in both underscore and space spellings.
        /// </summary>
        private byte Prompt21EAN13(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "EAN-13";
            if (TxtStr == "EAN-13 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "EAN-13 Lead digit" || TxtStr == "EAN-13 Lead digit(Number System)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[160];
                return 1;
            }
            else if (TxtStr == "EAN-13 Check Digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "EAN-13 Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "EAN-13 Supplement_5" || TxtStr == "EAN-13 Supplement_2" || TxtStr == "EAN-13 Supplement-5" || TxtStr == "EAN-13 Supplement-2")
            {
                // The supplement prompts replace the "EAN-13" preset with the full caption, so
                // "EAN-13 Supplement-5" followed by entry 161.
                ObjText.Text = TxtStr + MyParameter.LanguageCollectStr[161];
                return 1;
            }
            else if (TxtStr == "EAN-13 Add_a_space" || TxtStr == "EAN-13 Add a space")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[162];
                return 1;
            }
            else if (TxtStr == "EAN-13 Addenda_required" || TxtStr == "EAN-13 Addenda Required")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[163];
                return 1;
            }
            else if (TxtStr == "Set Code ID (EAN-13)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "EAN-13 ISBN" || TxtStr == "EAN-13 ISSN" || TxtStr == "EAN-13 ISMN")
            {
                // The book and music number captions show entry 153 followed by the full caption.
                ObjText.Text = MyParameter.LanguageCollectStr[153] + TxtStr;
                return 1;
            }
            else if (TxtStr == "ISBN Format" || TxtStr == "ISBN-10 expand to ISBN-13" || TxtStr == "Expand ISBN-10")
            {
                // The ISBN format captions replace the preset with entry 285 alone.
                ObjText.Text = MyParameter.LanguageCollectStr[285];
                return 1;
            }
            else if (TxtStr == "ISBN State" || TxtStr == "ISSN State" || TxtStr == "ISMN State")
            {
                // Substring(0, 4) keeps the first four letters, so "ISSN State" yields entry 153
                // followed by "ISSN". All three captions are long enough for this.
                ObjText.Text = MyParameter.LanguageCollectStr[153] + TxtStr.Substring(0, 4);
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Same layout as Prompt21EAN13 with a "UPC-A" preset. It adds a Number System caption and
        /// an expand-to-EAN-13 caption. On no match it returns 0 with "UPC-A" in the box.
        /// </summary>
        private byte Prompt22UPCA(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "UPC-A";
            if (TxtStr == "UPC-A State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "UPC-A Lead digit" || TxtStr == "UPC-A Lead digit(Number System)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[160];
                return 1;
            }
            else if (TxtStr == "UPC-A Check Digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "UPC-A Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "UPC-A expand to EAN-13")
            {
                // The expand caption replaces the preset, giving entry 153 followed by "EAN-13".
                ObjText.Text = MyParameter.LanguageCollectStr[153] + "EAN-13";
                return 1;
            }
            else if (TxtStr == "UPC-A Number System")
            {
                // The Number System caption appends entry 270, also used by UPC-E.
                ObjText.Text += MyParameter.LanguageCollectStr[270];
                return 1;
            }
            else if (TxtStr == "UPC-A Supplement_5" || TxtStr == "UPC-A Supplement_2" || TxtStr == "UPC-A Supplement-5" || TxtStr == "UPC-A Supplement-2")
            {
                ObjText.Text = TxtStr + MyParameter.LanguageCollectStr[161];
                return 1;
            }
            else if (TxtStr == "UPC-A Add_a_space" || TxtStr == "UPC-A Add a space")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[162];
                return 1;
            }
            else if (TxtStr == "UPC-A Addenda_required" || TxtStr == "UPC-A Addenda Required")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[163];
                return 1;
            }
            else if (TxtStr == "Set Code ID (UPC-A)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Same layout as Prompt21EAN13 with an "EAN-8" preset and no book-number captions.
        /// </summary>
        private byte Prompt23EAN8(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "EAN-8";
            if (TxtStr == "EAN-8 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "EAN-8 Lead digit" || TxtStr == "EAN-8 Lead digit(Number System)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[160];
                return 1;
            }
            else if (TxtStr == "EAN-8 Check Digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "EAN-8 Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "EAN-8 Supplement_5" || TxtStr == "EAN-8 Supplement_2" || TxtStr == "EAN-8 Supplement-5" || TxtStr == "EAN-8 Supplement-2")
            {
                ObjText.Text = TxtStr + MyParameter.LanguageCollectStr[161];
                return 1;
            }
            else if (TxtStr == "EAN-8 Add_a_space" || TxtStr == "EAN-8 Add a space")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[162];
                return 1;
            }
            else if (TxtStr == "EAN-8 Addenda_required" || TxtStr == "EAN-8 Addenda Required")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[163];
                return 1;
            }
            else if (TxtStr == "Set Code ID (EAN-8)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "EAN-8 Zero Extend" || TxtStr == "EAN-8 Zero extend (Expand to EAN-13)")
            {
                // The zero-extend captions replace the preset with entry 269 alone.
                ObjText.Text = MyParameter.LanguageCollectStr[269];
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Same layout as Prompt22UPCA with a "UPC-E" preset, plus captions for the E0 and E1
        /// forms.
        /// </summary>
        private byte Prompt24UPCE(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "UPC-E";
            if (TxtStr == "UPC-E State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "UPC-E Lead digit" || TxtStr == "UPC-E Lead digit(Number System)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[160];
                return 1;
            }
            else if (TxtStr == "UPC-E Check Digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "UPC-E Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "UPC-E0" || TxtStr == "UPC-E1")
            {
                // Shows the caption itself, "UPC-E0" or "UPC-E1", followed by entry 164.
                ObjText.Text = TxtStr + MyParameter.LanguageCollectStr[164];
                return 1;
            }
            else if (TxtStr == "UPC-E Mode")
            {
                // The mode caption uses the fixed text "E0 or E1" followed by the same entry 164.
                ObjText.Text = "E0 or E1" + MyParameter.LanguageCollectStr[164];
                return 1;
            }
            else if (TxtStr == "UPC-E expand to UPC-A")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[153] + "UPC-A";
                return 1;
            }
            else if (TxtStr == "UPC-E Number System")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[270];
                return 1;
            }
            else if (TxtStr == "UPC-E Supplement_5" || TxtStr == "UPC-E Supplement_2" || TxtStr == "UPC-E Supplement-5" || TxtStr == "UPC-E Supplement-2")
            {
                ObjText.Text = TxtStr + MyParameter.LanguageCollectStr[161];
                return 1;
            }
            else if (TxtStr == "UPC-E Add_a_space" || TxtStr == "UPC-E Add a space")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[162];
                return 1;
            }
            else if (TxtStr == "UPC-E Addenda_required" || TxtStr == "UPC-E Addenda Required")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[163];
                return 1;
            }
            else if (TxtStr == "Set Code ID (UPC-E)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Recognises one group caption and shows it unchanged. Returning 0 for anything else lets
        /// the line-type-200 chain in ListShowPrompt go on to Prompt21EAN13.
        /// </summary>
        private byte Prompt_EAN_UPC(TextBox ObjText, string TxtStr)
        {
            if (TxtStr == "EAN-UPC with Supplementals")
            {
                ObjText.Text = TxtStr;
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Presets "Code93" and accepts most captions with or without a space after "Code".
        /// </summary>
        private byte Prompt25Code93(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Code93";
            if (TxtStr == "Code93 State" || TxtStr == "Code 93 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Code 93 Check Digit")
            {
                // "Code 93 Check Digit" (spaced, capital D) takes entry 144, while the next
                // branch's "Code93 Check digit" takes entry 145.
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Code93 Check digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "Code93 Length Min" || TxtStr == "Code 93 Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Code93 Length Max" || TxtStr == "Code 93 Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Code93)" || TxtStr == "Set Code ID (Code 93)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Writes only on a match, with no preset. It covers the Code128, EAN-128, ISBT and GS1 128
        /// captions.
        /// </summary>
        private byte Prompt26Code128(TextBox ObjText, string TxtStr)
        {
            if (TxtStr == "Code128 State" || TxtStr == "Code 128 State")
            {
                ObjText.Text = "Code128" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Code128 Length Min" || TxtStr == "Code 128 Length Min")
            {
                ObjText.Text = "Code128" + MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Code128 Length Max" || TxtStr == "Code 128 Length Max")
            {
                ObjText.Text = "Code128" + MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Code128)" || TxtStr == "Set Code ID (Code 128)")
            {
                ObjText.Text = "Code128" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "EAN-128 State")
            {
                ObjText.Text = "EAN-128" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "EAN-128 code_id" || TxtStr == "AIM-128 (Code ID)")
            {
                // Both Code ID captions map to entry 165 under the name "EAN-128".
                ObjText.Text = "EAN-128" + MyParameter.LanguageCollectStr[165];
                return 1;
            }
            else if (TxtStr == "Set Code ID (EAN-128)")
            {
                ObjText.Text = "EAN-128" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "EAN-128 FUNC1")
            {
                // The FUNC1 pair uses entries 166 and 167, the same pair used by the MicroPDF417
                // and GS1 Composite FUNC1 captions.
                ObjText.Text = "EAN-128" + MyParameter.LanguageCollectStr[166];
                return 1;
            }
            else if (TxtStr == "EAN-128 Customized FUNC1 character")
            {
                ObjText.Text = "EAN-128" + MyParameter.LanguageCollectStr[167];
                return 1;
            }
            else if (TxtStr == "ISBT Concatenation")
            {
                // The concatenation caption reuses the State suffix, entry 143, under the name
                // "ISBT".
                ObjText.Text = "ISBT" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "GS1 128 State")
            {
                ObjText.Text = "GS1 128" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "GS1 128 Length Min")
            {
                ObjText.Text = "GS1 128" + MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "GS1 128 Length Max")
            {
                ObjText.Text = "GS1 128" + MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (GS1 128)")
            {
                ObjText.Text = "GS1 128" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Covers the base, Limited and Expanded families of GS1 DataBar, with no preset. Because
        /// each comparison is whole-string, "GS1 DataBar State" does not catch the Limited or
        /// Expanded captions even though they begin the same way. Prefix-number captions take entry
        /// 168.
        /// </summary>
        private byte Prompt27DataBar(TextBox ObjText, string TxtStr)
        {
            if (TxtStr == "GS1 DataBar State")
            {
                ObjText.Text = "GS1 DataBar" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Check Digit")
            {
                ObjText.Text = "GS1 DataBar" + MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Check digit")
            {
                ObjText.Text = "GS1 DataBar" + MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Prefix number")
            {
                ObjText.Text = "GS1 DataBar" + MyParameter.LanguageCollectStr[168];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Stacked / Omnidiectional")
            {
                // Stacked captions take entry 169 in both the base and the Expanded families.
                ObjText.Text = "GS1 DataBar" + MyParameter.LanguageCollectStr[169];
                return 1;
            }
            else if (TxtStr == "Set Code ID (GS1 DataBar)")
            {
                ObjText.Text = "GS1 DataBar" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Limited" || TxtStr == "GS1 DataBar Limited State")
            {
                ObjText.Text = "GS1 DataBar Limited" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Limited Check Digit")
            {
                ObjText.Text = "GS1 DataBar Limited" + MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Limited Check digit")
            {
                ObjText.Text = "GS1 DataBar Limited" + MyParameter.LanguageCollectStr[145];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Limited Prefix number")
            {
                ObjText.Text = "GS1 DataBar Limited" + MyParameter.LanguageCollectStr[168];
                return 1;
            }
            else if (TxtStr == "Set Code ID (GS1 DataBar Limited)")
            {
                ObjText.Text = "GS1 DataBar Limited" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Expanded" || TxtStr == "GS1 DataBar Expanded State")
            {
                ObjText.Text = "GS1 DataBar Expanded" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Expanded Stacked")
            {
                ObjText.Text = "GS1 DataBar Expanded" + MyParameter.LanguageCollectStr[169];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Expanded Length Min")
            {
                ObjText.Text = "GS1 DataBar Expanded" + MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "GS1 DataBar Expanded Length Max")
            {
                ObjText.Text = "GS1 DataBar Expanded" + MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (GS1 DataBar Expanded)")
            {
                ObjText.Text = "GS1 DataBar Expanded" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Presets "NEC". It has no check-digit caption, only State, CDV, the length pair and Set
        /// Code ID.
        /// </summary>
        private byte Prompt10NEC(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "NEC";
            if (TxtStr == "NEC 2/5 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "NEC 2/5 CDV")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "NEC 2/5 Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "NEC 2/5 Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (NEC 2/5)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        //-------- 2D Bar --------
        private byte Prompt28Barcode2D(TextBox ObjText, string TxtStr)
        {
            // Handles generic 2D captions by pattern rather than by list, so it returns 1 on every
            // path. "Negative Barcode" gets the same entry-140 prompt as in Prompt05CommonOthers.
            if (TxtStr == "Negative Barcode")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[140] + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
            else
            {
                // A caption ending in "State" loses its last six characters, the word and the
                // space before it, so "Aztec State" becomes "Aztec" followed by entry 143. This
                // test runs first and needs at least five characters, because a shorter caption
                // makes Substring throw ArgumentOutOfRangeException.
                if (TxtStr.Substring(TxtStr.Length - 5, 5) == "State")
                    ObjText.Text = TxtStr.Substring(0, TxtStr.Length - 6) + MyParameter.LanguageCollectStr[143];
                else if (TxtStr.Length > 13 && TxtStr.Substring(0, 13) == "Set Code ID (")
                    ObjText.Text = TxtStr.Substring(13, TxtStr.Length - 14) + MyParameter.LanguageCollectStr[147];
                else ObjText.Text = TxtStr;
                // The Set Code ID branch above keeps the text between "(" and the last character:
                // "Set Code ID (Aztec)" has 19 characters, so Substring(13, 5) gives "Aztec", then
                // entry 147. Any other caption is shown unchanged. Every result then gets entry
                // 111 on a new line.
                ObjText.Text = ObjText.Text + "\r\n" + MyParameter.LanguageCollectStr[111];
                return 1;
            }
        }


        //-------- Composite ------------
        private byte Prompt29GS1_Other(TextBox ObjText, string TxtStr)
        {
            // Pattern-based like Prompt28Barcode2D, and it returns 1 on every path. "GS1 Composite
            // State" becomes "GS1 Composite" followed by entry 143. Any "Set Code ID (" caption
            // shows "GS1 Composite" followed by entry 147, whatever name is in the parentheses.
            // The Length > 12 test keeps Substring(0, 13) within range.
            if (TxtStr.Substring(TxtStr.Length - 5, 5) == "State")
                ObjText.Text = TxtStr.Substring(0, TxtStr.Length - 6) + MyParameter.LanguageCollectStr[143];
            else if (TxtStr == "GS1 Composite Length Min")
                ObjText.Text = "GS1 Composite " + MyParameter.LanguageCollectStr[148];
            else if (TxtStr == "GS1 Composite Length Max")
                ObjText.Text = "GS1 Composite " + MyParameter.LanguageCollectStr[149];
            else if (TxtStr.Length > 12 && TxtStr.Substring(0, 13) == "Set Code ID (")
                ObjText.Text = "GS1 Composite" + MyParameter.LanguageCollectStr[147];
            else
            {
                // The two FUNC1 captions return from inside this block, so they skip the entry-111
                // line. Any other unmatched caption is shown unchanged with that line.
                if (TxtStr == "GS1 Composite FUNC1")
                {
                    ObjText.Text = "GS1 Composite" + MyParameter.LanguageCollectStr[166];
                    return 1;
                }
                else if (TxtStr == "GS1 Composite Customized FUNC1 character")
                {
                    ObjText.Text = "GS1 Composite" + MyParameter.LanguageCollectStr[167];
                    return 1;
                }
                ObjText.Text = TxtStr;
            }
            ObjText.Text = ObjText.Text + "\r\n" + MyParameter.LanguageCollectStr[111];
            return 1;
        }


        //-------- Postal Code 7,8,9 --------
        private byte Prompt09ChinaPostal(TextBox ObjText, string TxtStr)
        {
            // Presets "China Post" and accepts State, length and Set Code ID captions. For
            // anything else it returns 0 with the preset left in the box.
            ObjText.Text = "China Post";
            if (TxtStr == "China Post State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "China Post Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "China Post Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (China Post)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Like Prompt09ChinaPostal, plus a check-digit caption in both letter cases that maps to
        /// entry 144.
        /// </summary>
        private byte Prompt08KoreaPostal(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Korea Post";
            if (TxtStr == "Korea Post State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Korea Post Check digit" || TxtStr == "Korea Post Check Digit")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Korea Post Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Korea Post Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Korea Post)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Has no preset. "Other Postal Codes" acts as the group's State caption, the Australian
        /// caption is shown unchanged, and the Planet and Postnet check digits take entry 144.
        /// </summary>
        private byte Prompt07OtherPostal(TextBox ObjText, string TxtStr)
        {
            if (TxtStr == "Other Postal Codes")
            {
                ObjText.Text = "Other Postal" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Australian Post Interpretation")
            {
                ObjText.Text = TxtStr;
                return 1;
            }
            else if (TxtStr == "Planet Check Digit")
            {
                ObjText.Text = "Planet" + MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else if (TxtStr == "Postnet Check Digit")
            {
                ObjText.Text = "Postnet" + MyParameter.LanguageCollectStr[144];
                return 1;
            }
            else
            {
                // Length > 13 must hold before Substring(0, 13) is taken. Any "Set Code ID (...)"
                // caption then shows "Other Postal" followed by entry 147, whatever the name.
                // Other captions return 0 without touching the box.
                if (TxtStr.Length > 13)
                    if (TxtStr.Substring(0, 13) == "Set Code ID (")
                    {
                        ObjText.Text = "Other Postal" + MyParameter.LanguageCollectStr[147];
                        return 1;
                    }
                return 0;
            }
        }



        //-------- 2D Bar Code

        private byte Prompt30PDF_417(TextBox ObjText, string TxtStr)
        {
            // Tries the PDF417 captions with a "PDF417" preset, then switches to "MicroPDF417" and
            // tries those. In the line-type-200 group 12 chain, a following helper presets again
            // after a failure. Called directly for tree item 30, a failure leaves only the
            // caller's closing line.
            ObjText.Text = "PDF417";
            if (TxtStr == "PDF417 State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "PDF417 Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "PDF417 Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (PDF417)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else
            {
                // The second preset replaces the first, so the MicroPDF417 suffixes append to the
                // right name.
                ObjText.Text = "MicroPDF417";
                if (TxtStr == "MicroPDF417 State")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[143];
                    return 1;
                }
                else if (TxtStr == "MicroPDF417 FUNC1")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[166];
                    return 1;
                }
                else if (TxtStr == "MicroPDF417 Customized FUNC1 character")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[167];
                    return 1;
                }
                else if (TxtStr == "MicroPDF417 Length Min")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[148];
                    return 1;
                }
                else if (TxtStr == "MicroPDF417 Length Max")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[149];
                    return 1;
                }
                else if (TxtStr == "Set Code ID (MicroPDF417)")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[147];
                    return 1;
                }
                else
                {
                    // Empties the box before returning 0.
                    ObjText.Text = "";
                    return 0;
                }
            }
        }

        /// <summary>
        /// Chooses the name from the caption's prefix and then appends the suffix. A caption with
        /// none of the three prefixes, such as "Set Code ID (QR Code)", keeps whatever the box
        /// held. When this helper is called directly, or first in the group-12 chain, that is the
        /// raw caption, so the caption shows itself followed by entry 147.
        /// </summary>
        private byte Prompt31QR_Code(TextBox ObjText, string TxtStr)
        {
            // The nine-character prefix is taken first, so every caption reaching here needs at
            // least nine characters. The seven- and eight-character prefixes are only tried when
            // the first test fails.
            if (TxtStr.Substring(0, 9) == "QR(Micro)") ObjText.Text = "QR(Micro)";
            else if (TxtStr.Substring(0, 7) == "QR Code") ObjText.Text = "QR Code";
            else if (TxtStr.Substring(0, 8) == "Micro-QR") ObjText.Text = "Micro-QR";
            if (TxtStr == "QR(Micro) State" || TxtStr == "QR Code State" || TxtStr == "Micro-QR State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "QR(Micro) Length Min" || TxtStr == "QR Code Length Min" || TxtStr == "Micro-QR Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "QR(Micro) Length Max" || TxtStr == "QR Code Length Max" || TxtStr == "Micro-QR Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (QR & Micro)" || TxtStr == "Set Code ID (QR Code)" || TxtStr == "Set Code ID (Micro-QR)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// Presets "Data Matrix" and accepts State, length and Set Code ID captions. For anything
        /// else it returns 0 with the preset left in the box.
        /// </summary>
        private byte Prompt32DataMatrix(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Data Matrix";
            if (TxtStr == "Data Matrix State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Data Matrix Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Data Matrix Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Data Matrix)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }


        /// <summary>
        /// Presets "Maxicode" and follows the same four-caption pattern as Prompt32DataMatrix.
        /// </summary>
        private byte Prompt33Maxicode(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Maxicode";
            if (TxtStr == "Maxicode State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Maxicode Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Maxicode Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Maxicode)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }


        /// <summary>
        /// Tries the Codablock A captions with a "Codablock A" preset, then the F captions. An
        /// unmatched caption returns 0 with "Codablock F" in the box.
        /// </summary>
        private byte Prompt34Codablock(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Codablock A";
            if (TxtStr == "Codablock A State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Codablock A Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Codablock A Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Codablock A)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else
            {
                // Resets the preset before the F captions so their suffixes append to the right
                // name.
                ObjText.Text = "Codablock F";
                if (TxtStr == "Codablock F State")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[143];
                    return 1;
                }
                else if (TxtStr == "Codablock F Length Min")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[148];
                    return 1;
                }
                else if (TxtStr == "Codablock F Length Max")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[149];
                    return 1;
                }
                else if (TxtStr == "Set Code ID (Codablock F)")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[147];
                    return 1;
                }
                else return 0;
            }
        }


        /// <summary>
        /// Presets "Aztec". Each caption is accepted both as "Aztec ..." and as "Aztec Code ...",
        /// and either form gives the same prompt.
        /// </summary>
        private byte Prompt35Aztec(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Aztec";
            if (TxtStr == "Aztec State" || TxtStr == "Aztec Code State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Aztec Length Min" || TxtStr == "Aztec Code Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Aztec Length Max" || TxtStr == "Aztec Code Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Aztec)" || TxtStr == "Set Code ID (Aztec Code)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        /// <summary>
        /// Presets "Han Xin Code" and follows the same four-caption pattern as the other 2D
        /// helpers.
        /// </summary>
        private byte Prompt36Han_Xin(TextBox ObjText, string TxtStr)
        {
            ObjText.Text = "Han Xin Code";
            if (TxtStr == "Han Xin Code State")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Han Xin Code Length Min")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[148];
                return 1;
            }
            else if (TxtStr == "Han Xin Code Length Max")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[149];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Han Xin Code)")
            {
                ObjText.Text += MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        //----------- other 2D barcode -----------

        private byte Prompt50_2D_Other(TextBox ObjText, string TxtStr)
        {
            // Covers TLC39, DotCode and Grid Matrix with only a State and a Set Code ID caption
            // each. With no preset, an unmatched caption leaves the raw text for ListShowPrompt's
            // closing line.
            if (TxtStr == "TLC39 State")
            {
                ObjText.Text = "TLC39" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Set Code ID (TLC39)")
            {
                ObjText.Text = "TLC39" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "DotCode State")
            {
                ObjText.Text = "DotCode" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Set Code ID (DotCode)")
            {
                ObjText.Text = "DotCode" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else if (TxtStr == "Grid Matrix State")
            {
                ObjText.Text = "Grid Matrix" + MyParameter.LanguageCollectStr[143];
                return 1;
            }
            else if (TxtStr == "Set Code ID (Grid Matrix)")
            {
                ObjText.Text = "Grid Matrix" + MyParameter.LanguageCollectStr[147];
                return 1;
            }
            else return 0;
        }

        //---- Format Setting ----
        private byte Prompt41FormatSet(TextBox ObjText, string TxtStr)
        {
            // The two fixed captions are checked before the EditFormatShow test, so they get their
            // prompt whatever that value is. When EditFormatShow is 0 the method returns 0 and the
            // box keeps the raw caption.
            if (TxtStr == "Force Data Edit")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[170];
                return 1;
            }
            else if (TxtStr == "Format On / Off")
            {
                ObjText.Text = MyParameter.LanguageCollectStr[171];
                return 1;
            }
            //----- 無此數值，但是前面兩個數值中卻有出現！
            else if (MyParameter.EditFormatShow == 0) return 0;
            else
            {

                // The preset is the current format name and a space. The remaining captions must
                // be built from the same EditFormatStr, since each is compared with that string
                // plus a fixed suffix.
                ObjText.Text = MyParameter.EditFormatStr + " ";
                if (TxtStr == MyParameter.EditFormatStr + " Clear Format")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[172];
                    return 1;
                }
                else if (TxtStr == MyParameter.EditFormatStr + " Min Length")
                {
                    // For a format name X, the caption "X Min Length" becomes "X Edit " followed
                    // by entry 186. The Max Length caption works the same way with entry 187.
                    ObjText.Text = ObjText.Text + "Edit " + MyParameter.LanguageCollectStr[186];
                    return 1;
                }
                else if (TxtStr == MyParameter.EditFormatStr + " Max Length")
                {
                    ObjText.Text = ObjText.Text + "Edit " + MyParameter.LanguageCollectStr[187];
                    return 1;
                }
                else if (TxtStr == MyParameter.EditFormatStr + " Find String Position")   //文字處理格式，分塊組成
                {
                    // The three Find captions append entries 173, 174 and 175 to the preset.
                    ObjText.Text += MyParameter.LanguageCollectStr[173];
                    return 1;
                }
                else if (TxtStr == MyParameter.EditFormatStr + " Find Data Length")        //文字處理格式，分塊組成
                {
                    ObjText.Text = ObjText.Text + MyParameter.LanguageCollectStr[174];
                    return 1;
                }
                else if (TxtStr == MyParameter.EditFormatStr + " Find String Data")        //文字處理格式，分塊組成
                {
                    ObjText.Text = ObjText.Text + MyParameter.LanguageCollectStr[175];
                    return 1;
                }
                else return 0;
            }
        }

        /// <summary>
        /// Block is 1, 2 or 3, passed by ListShowPrompt as TreeItemNumber minus 41 for tree items
        /// 42 to 44. With EditFormatShow 0 it returns 0 and writes nothing. Otherwise the prefix is
        /// EditFormatStr, " Block ", the number and a space, so for block 2 of format X the caption
        /// "X Block 2 Find String" yields "X Block 2 " followed by entry 179.
        /// </summary>
        private byte Prompt42Block(TextBox ObjText, string TxtStr, byte Block)
        {
            if (MyParameter.EditFormatShow == 0) return 0;
            else
            {
                string Nstr = MyParameter.EditFormatStr + " Block " + Block.ToString() + " ";
                ObjText.Text = Nstr;
                // Because each comparison is exact, "Find String" and "Find String Data" stay
                // distinct whatever order they are tested in.
                if (TxtStr == Nstr + "Data Length")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[176];
                    return 1;
                }
                else if (TxtStr == Nstr + "Find Data Length")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[177];
                    return 1;
                }
                else if (TxtStr == Nstr + "Find String Data")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[178];
                    return 1;
                }
                else if (TxtStr == Nstr + "Find String")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[179];
                    return 1;
                }
                else return 0;
            }
        }

        /// <summary>
        /// Returns 1 without writing anything when EditFormatShow is 0, unlike Prompt41FormatSet
        /// and Prompt42Block, which return 0 there. ListShowPrompt ignores the value either way.
        /// </summary>
        private byte Prompt46CodeSequence(TextBox ObjText, string TxtStr)
        {
            if (MyParameter.EditFormatShow == 0) return 1;
            else
            {
                ObjText.Text = MyParameter.EditFormatStr + " ";
                if (TxtStr == MyParameter.EditFormatStr + " Code Type")
                {
                    ObjText.Text += MyParameter.LanguageCollectStr[181];
                    return 1;
                }
                else
                {
                    // Any caption other than the Code Type one still gets a prompt, entry 182
                    // after the format name, even though 0 is returned.
                    ObjText.Text += MyParameter.LanguageCollectStr[182];
                    return 0;
                }
            }
        }

        //------ UHF -------------
        private byte Prompt70UHF(TextBox ObjText, string TxtStr)
        {
            // Serves tree items 70 to 79 by looking the caption up in a fixed list and copying the
            // matching MyParameter.UHF_PS_TAB entry, indexed by the PS_U_ constants. UHF_PS_TAB
            // needs an entry at every index read, up to 41. An unlisted caption leaves the raw
            // caption in place.
            if (TxtStr == "UHF F/W VER1") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_FW1_VER];
            else if (TxtStr == "UHF-Module F/W VER2") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_FWM2_VER];
            else if (TxtStr == "Default UHF-AP") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_DF_AP];
            else if (TxtStr == "Default UHF-Module") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_DF_TAG];
            else if (TxtStr == "Set Sys Time") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_SysTime];
            else if (TxtStr == "System Idle") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_Idle_SW];
            else if (TxtStr == "Idle Timeout") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_IdleTimeout];
            else if (TxtStr == "Inventory Reading Mode") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_I_R_Mode];
            else if (TxtStr == "Inventory Timeout") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_I_Timeout];
            else if (TxtStr == "Inventory Match Quantity") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_I_M_Quantity];
            else if (TxtStr == "Inventory No Duplicates") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_I_NoDuplicates];
            else if (TxtStr == "Inventory Metadata") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_I_Metadata];
            else if (TxtStr == "Inventory Data Format Label") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_I_D_F_Label];
            else if (TxtStr == "Inventory Output State") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_I_O_State];
            else if (TxtStr == "Inventory Terminating Character") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_I_T_Character];
            else if (TxtStr == "Embedded Data State") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_E_DataState];
            else if (TxtStr == "Embedded Bank") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_E_Bank];
            else if (TxtStr == "Embedded Word Count") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_E_WordCount];
            else if (TxtStr == "Embedded Read Address") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_E_R_Address];
            else if (TxtStr == "Embedded Access Password State") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_E_A_P_State];
            else if (TxtStr == "Embedded Access Password") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_E_A_Password];
            else if (TxtStr == "Filter Normal Mode (EPC)") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_NormalMode];
            else if (TxtStr == "Filter Normal Conditions") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_N_Conditions];
            else if (TxtStr == "Filter Normal Start Bit1") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_N_S_Bit1];
            else if (TxtStr == "Filter Normal Data1 (Max 62 bytes)") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_N_Data1];
            else if (TxtStr == "Filter Normal Start Bit2") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_N_S_Bit2];
            else if (TxtStr == "Filter Normal Data2 (Max 62 bytes)") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_N_Data2];
            else if (TxtStr == "Filter Advanced State") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_A_State];
            else if (TxtStr == "Filter Advanced Option") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_A_Option];
            else if (TxtStr == "Filter Advanced Rule") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_A_Rule];
            else if (TxtStr == "Filter Advanced Start Address") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_A_S_Address];
            else if (TxtStr == "Filter Advanced Length") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_A_Length];
            else if (TxtStr == "Filter Advanced Data (Max 32 bytes)") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_F_A_Data];
            else if (TxtStr == "Power On to Run APP") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_P_R_APP];
            else if (TxtStr == "Antenna Read Power") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_A_R_Power];
            else if (TxtStr == "Antenna Write Power") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_A_W_Power];
            else if (TxtStr == "Antenna Channel") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_A_Channel];
            else if (TxtStr == "Antenna Frequency") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_A_Frequency];
            else if (TxtStr == "Gen2 Session") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_G_Session];
            else if (TxtStr == "Gen2 Target") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_G_Target];
            else if (TxtStr == "Gen2 Profile") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_G_Profile];
            else if (TxtStr == "Gen2 Q Value") ObjText.Text = MyParameter.UHF_PS_TAB[PS_U_G_ValueQ];
            // The result is 0 even after a match; ListShowPrompt does not check it and adds its
            // closing line in every case.
            return 0;
        }
    }
}
