/*
 * Turns a clicked settings row into an editor. CheckTableNumber picks a Chk* lookup by
 * MyParameter.TreeItemNumber. That lookup matches the row's text, records the setting's
 * CheckTab_Place and CheckTab_Index in MyParameter, sets DefaultIndex and sometimes a numeric
 * range in this class's fields, and returns a byte code. CreateTableObject then reads the code:
 * codes below 150 build an inline combo box or numeric up-down on the ListView, while codes above
 * 150 build a text box or numeric control or open a modal dialog, then rebuild the list and
 * restore focus through LVI_Place. The lookup must run first because code 10 passes the range it
 * just stored to Add_RangeTxt; a code of 0 creates nothing and skips the final save flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using System.Management;
using System.Threading;
using Microsoft.Win32;
using RichTextBoxPrintCtrl;



namespace BrideTo
{
    #region ZALRIVO_Window

    public partial class ZALRIVO_Window
    {
        bool KeyInputState;
        bool KeyInputChanged;
        byte MouseType;
        byte KeyInputLen;
        byte InputIndex;
        /// <summary>
        /// Default choice written by each Chk* lookup for the row being edited; it is a field
        /// because the lookups already use their return value for the editor code.
        /// </summary>
        byte DefaultIndex;
        ushort DefaultIndexInt;
        /// <summary>
        /// Bounds written by lookups that return code 10, 45 or 97-99, and handed to Add_RangeTxt
        /// for code 10; ushort rather than byte because several branches set a maximum of 256, one
        /// past the byte range.
        /// </summary>
        ushort BarCode_MaxLen;
        ushort BarCode_MinLen;
        /// <summary>
        /// Assigned only in the dialog branch of CreateTableObject, so LVI_Place can rebuild and
        /// refocus the same list after the dialog closes.
        /// </summary>
        ListView ObjListView;
        /// <summary>
        /// Edits one row: the row text is resolved to an editor code, and the lookup's side effects
        /// supply the place, index, default and range that editor needs; the code then selects an
        /// inline control or a dialog.
        /// </summary>
        public void CreateTableObject(ListView ObjList, ListViewItem ObjLVI)
        {

            MyParameter.Show_EditFormat(0);
            // Besides returning the code, the lookup writes CheckTab_Place, CheckTab_Index,
            // DefaultIndex and sometimes ItemIndex and the range bounds, so it has to come before
            // any editor is built.
            byte ListInfo = CheckTableNumber(ObjLVI.Text);
            if (ListInfo == 0)
            {
                // Unrecognised text, or a tree node with no lookup: no editor is created and
                // blSaveFile is left as it was.
                return;
            }
            else if (ListInfo < 150)
            {
                // Codes 1-149 are inline editors; 100 gets a numeric up-down instead of a combo
                // box.
                if (ListInfo == 100) CreateObj_NumericUpDown(ObjList, ObjLVI);
                else if ((ListInfo > 96) && (ListInfo < 100))
                {   //*20150717 add

                    // Codes 97-99 come from the Chk02_Reading timeout rows, which store
                    // BarCode_MinLen/MaxLen before returning; the combo box is built with the same
                    // false flag as the fixed lists, and only its filler differs.
                    CreateObjComboBox(ObjList, ObjLVI, false);

                    if (ListInfo == 97) Add_DelayTime();
                    else if (ListInfo == 98) Add_ScanTimer();
                    else Add_SameCodeUnwork();
                }
                else if (ListInfo == 10)
                {
                    // Code 10 is the only combo box built with the true flag and is filled from
                    // the stored range; for example, Intercharacter Delay on a matching line type
                    // stores 0 and 255, so Add_RangeTxt receives (0, 255).
                    CreateObjComboBox(ObjList, ObjLVI, true);
                    Add_RangeTxt(BarCode_MinLen, BarCode_MaxLen);
                }
                else
                {
                    CreateObjComboBox(ObjList, ObjLVI, false);

                    // Remaining codes are grouped by tens into list families. For example, Chk01
                    // returns 12 for Interface, which falls in 11-15 and reaches
                    // Add_ModeInterface(12), while Batch Mode returns 1 and reaches
                    // Add_FixedTxt(1).
                    if (ListInfo < 10) Add_FixedTxt(ListInfo);
                    else if ((ListInfo >= 11) && (ListInfo <= 15)) Add_ModeInterface(ListInfo);
                    else if ((ListInfo >= 16) && (ListInfo <= 19)) Add_DelayBeep(ListInfo);
                    else if ((ListInfo >= 20) && (ListInfo <= 30)) Add_InterfaceOthers(ListInfo);
                    else if ((ListInfo >= 31) && (ListInfo <= 39)) Add_Barcode(ListInfo);
                    else if ((ListInfo >= 40) && (ListInfo <= 49)) Add_OthersNew(ListInfo);
                    else if ((ListInfo >= 50) && (ListInfo <= 59)) Add_PostalCode(ListInfo);

                    else if ((ListInfo >= 60) && (ListInfo <= 69)) Add_PDC70_Item(ListInfo);
                }


            }
            else if (ListInfo > 150)
            {

                // Codes 152, 157 and 158 edit free text, as SPP-Pin Code and BT-ID do with 158;
                // 210 is the Power-off Timeout numeric control.
                if (ListInfo == 152 || ListInfo==157 || ListInfo==158) CreateObjTextBox(ObjList, ObjLVI);
                else if (ListInfo == 210) CreateObj_NUD_From(ObjList, ObjLVI);
                else
                {
                    // Stored because LVI_Place takes no list parameter and must refresh this list
                    // once the dialog closes.
                    ObjListView = ObjList;

                    if (ListInfo == 200)
                    {
                        // Code 200 asks for confirmation before clearing; answering No leaves the
                        // table untouched, but the method still sets blSaveFile at the end.
                        if (MessageBox.Show(MyParameter.EditFormatStr + " " + MyParameter.LanguageCollectStr[172], "Clear Format", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            // Zeroes consecutive cells of row 3 starting at EditFormatShow. When
                            // EditFormatShow is 256, the first pass bumps j to 1, so cells 257 to
                            // 335 (79 cells) are cleared and 256 is kept; with a start of 300,
                            // cells 300 to 379 (80 cells) are cleared.
                            for (int j = 0; j < 80; j++)
                            {
                                if (j == 0 && MyParameter.EditFormatShow == 256) j++;
                                MyParameter.BarcodeSetTable[3, MyParameter.EditFormatShow + j] = 0;
                            }
                        }
                    }
                    else if (ListInfo == 201)
                    {
                        // Codes 201-205 each open a fixed modal dialog; ShowDialog blocks, so the
                        // LVI_Place call below runs only after the dialog is closed.
                        SET_CodeType objCodeType = new SET_CodeType(1);
                        objCodeType.ShowDialog();

                    }
                    else if (ListInfo == 202)
                    {
                        SET_Priority objPriority = new SET_Priority();
                        objPriority.ShowDialog();
                    }
                    else if (ListInfo == 203)
                    {
                        SET_Memory objMemory = new SET_Memory(1);
                        objMemory.ShowDialog();
                    }
                    else if (ListInfo == 204)
                    {
                        SET_DateTime objDateTime = new SET_DateTime(1);
                        objDateTime.ShowDialog();
                    }
                    else if (ListInfo == 205)
                    {
                        // bRunType is set before each dialog is constructed: 205 uses 100, 206
                        // uses 6 and 212 uses 3, so codes 206 and 212 open the same WinKeyboard
                        // class with different run types.
                        MyParameter.bRunType = 100;
                        SET_GTIN_Mode objGTIN = new SET_GTIN_Mode(ObjLVI.SubItems[0].Text);
                        objGTIN.ShowDialog();
                    }
                    else if (ListInfo == 206)
                    {
                        MyParameter.bRunType = 6;
                        WinKeyboard objKeyboard = new WinKeyboard();
                        objKeyboard.ShowDialog();
                    }
                    else if (ListInfo == 212)
                    {
                        // Code 212 comes from the Terminator row on line type 5 with
                        // ScannerNumbers_Tab 51, after Chk01 has set ItemPlaceLen to 2.
                        MyParameter.bRunType = 3;
                        WinKeyboard objKeyboard = new WinKeyboard();
                        objKeyboard.ShowDialog();
                    }
                    
                    else if (ListInfo == 255)
                    {
                        // Code 255 opens the QR format editor.
                        EditQR_Format objQR = new EditQR_Format();
                        objQR.ShowDialog();
                    }
                    else
                    {
                        // Any other code above 150 that reaches this point, such as 211, opens
                        // SpeciallKeyboard with the row's first column appended to the title.
                        SpeciallKeyboard objKeyboard = new SpeciallKeyboard(1);
                        objKeyboard.Text += " - " + ObjLVI.SubItems[0].Text;
                        objKeyboard.ShowDialog();
                    }

                    // FocusedItem.Index is evaluated before LVI_Place rebuilds the list, so the
                    // row position from before the dialog is the one restored.
                    LVI_Place(ObjListView.FocusedItem.Index);  //*2018 0130
                }
            }

            // Reached by every code except 0, including a declined clear-format prompt and code
            // 150, which matches neither branch above.
            MyParameter.blSaveFile = true;
        }
        /// <summary>
        /// Rebuilds ObjListView from MyParameter.TreeItemName and reselects the row at LVI_Index;
        /// the rebuild can change the item count, so the index is range-checked first.
        /// </summary>
        void LVI_Place(int LVI_Index)
        {
            T_L_ViewObj objViewObj = new T_L_ViewObj();
            objViewObj.TreeShowListView(ObjListView, MyParameter.TreeItemName);
            ObjListView.Focus();

            // The status line is switched to "index , count" and restored only when the index is
            // valid, so an out-of-range index leaves text such as "12 , 10" showing.
            string str = MyParameter.LineMessage.Text;
            MyParameter.LineMessage.Text = LVI_Index.ToString() + " , " + ObjListView.Items.Count.ToString();
            if (LVI_Index < ObjListView.Items.Count)
            {
                ObjListView.Items[LVI_Index].Focused = true;
                ObjListView.Items[LVI_Index].Selected = true;
                MyParameter.LineMessage.Text = str;
            }
        }
        /// <summary>
        /// Selects the lookup for the current tree node. Nodes 1, 2, 5, 7, 8, 9, 10, 11 and 12 are
        /// tried only when Run_LineType is not 200; on line type 200 they reach the final else and
        /// return 0, so no editor opens. Nodes 42-44 share Chk42Block, with TreeItemNumber minus 41
        /// giving block 1, 2 or 3.
        /// </summary>
        byte CheckTableNumber(string TxtStr)
        {
            if (MyParameter.TreeItemNumber == 1 && Properties.Settings.Default.Run_LineType != 200) return Chk01_Interface(TxtStr);
            else if (MyParameter.TreeItemNumber == 2 && Properties.Settings.Default.Run_LineType != 200) return Chk02_Reading(TxtStr);
            else if (MyParameter.TreeItemNumber == 5 && Properties.Settings.Default.Run_LineType != 200) return Chk05CommonOthers(TxtStr);

            else if (MyParameter.TreeItemNumber == 10 && Properties.Settings.Default.Run_LineType != 200) return Chk10NEC(TxtStr);
            else if (MyParameter.TreeItemNumber == 11 && Properties.Settings.Default.Run_LineType != 200) return Chk11Code39(TxtStr);
            else if (MyParameter.TreeItemNumber == 12 && Properties.Settings.Default.Run_LineType != 200) return Chk12Codabar(TxtStr);
            else if (MyParameter.TreeItemNumber == 13) return Chk13Interleaved(TxtStr);
            else if (MyParameter.TreeItemNumber == 14) return Chk14Toshiba(TxtStr);
            else if (MyParameter.TreeItemNumber == 15) return Chk15Standard(TxtStr);
            else if (MyParameter.TreeItemNumber == 16) return Chk16Matrix(TxtStr);

            else if (MyParameter.TreeItemNumber == 17) return Chk17Industrial(TxtStr);
            else if (MyParameter.TreeItemNumber == 18) return Chk18Code11(TxtStr);
            else if (MyParameter.TreeItemNumber == 19) return Chk19Plessey(TxtStr);
            else if (MyParameter.TreeItemNumber == 20) return Chk20Telepen(TxtStr);
            else if (MyParameter.TreeItemNumber == 21) return Chk21EAN13(TxtStr);
            else if (MyParameter.TreeItemNumber == 22) return Chk22UPCA(TxtStr);
            else if (MyParameter.TreeItemNumber == 23) return Chk23EAN8(TxtStr);
            else if (MyParameter.TreeItemNumber == 24) return Chk24UPCE(TxtStr);
            else if (MyParameter.TreeItemNumber == 25) return Chk25Code93(TxtStr);
            else if (MyParameter.TreeItemNumber == 26) return Chk26Code128(TxtStr);
            else if (MyParameter.TreeItemNumber == 27) return Chk27DataBar(TxtStr);
            else if (MyParameter.TreeItemNumber == 29) return Chk29_GS1_Other(TxtStr);
            else if (MyParameter.TreeItemNumber == 39) return Chk39Composite1D(TxtStr);
            else if (MyParameter.TreeItemNumber == 28) return Chk28_2Dbarcode(TxtStr);

            else if (MyParameter.TreeItemNumber == 9 && Properties.Settings.Default.Run_LineType != 200) return Chk09ChinaPostal(TxtStr);
            else if (MyParameter.TreeItemNumber == 8 && Properties.Settings.Default.Run_LineType != 200) return Chk08KoreaPostal(TxtStr);
            else if (MyParameter.TreeItemNumber == 7 && Properties.Settings.Default.Run_LineType != 200) return Chk07OtherPostal(TxtStr);

            else if (MyParameter.TreeItemNumber == 30) return Chk30PDF_417(TxtStr);
            else if (MyParameter.TreeItemNumber == 31) return Chk31QR_Code(TxtStr);
            else if (MyParameter.TreeItemNumber == 32) return Chk32DataMatrix(TxtStr);
            else if (MyParameter.TreeItemNumber == 33) return Chk33Maxicode(TxtStr);
            else if (MyParameter.TreeItemNumber == 34) return Chk34Codablock(TxtStr);
            else if (MyParameter.TreeItemNumber == 35) return Chk35Aztec(TxtStr);
            else if (MyParameter.TreeItemNumber == 36) return Chk36Han_Xin(TxtStr);
            else if (MyParameter.TreeItemNumber == 50) return Chk50_2D_Other(TxtStr);
            else if (MyParameter.TreeItemNumber == 40) return Chk40EditFormatSet(TxtStr);
            else if (MyParameter.TreeItemNumber == 41) return Chk41FormatSet(TxtStr);
            else if (MyParameter.TreeItemNumber == 42 || MyParameter.TreeItemNumber == 43 || MyParameter.TreeItemNumber == 44)
                return Chk42Block(TxtStr, (byte)(MyParameter.TreeItemNumber - 41));  //*20150717 add
            else if (MyParameter.TreeItemNumber == 45)
                return Chk45Additional(TxtStr);//*20150717 add
            else if (MyParameter.TreeItemNumber == 46)
                return Chk46CodeSequence(TxtStr);
            else return 0;
        }
        /// <summary>
        /// Interface-node lookup. ItemIndex starts at 1 and changes only for BT Profile; text not
        /// matched here is tried against Chk03Keyboard and then Chk04RS232, so this one node also
        /// covers keyboard and serial rows.
        /// </summary>
        byte Chk01_Interface(string TxtStr)
        {
            ItemIndex = 1;

            if (TxtStr == "Interface")
            {
                MyParameter.CheckTab_Place = 140;
                MyParameter.CheckTab_Index = 9;
                // The default is 6 instead of 5 when the line-type mask matches; the returned 12
                // falls in CreateTableObject's 11-15 range.
                if (MyParameter.Check_RunLineType("0000001100")) DefaultIndex = 6;
                else DefaultIndex = 5;
                return 12;
            }
            else if (TxtStr == "Computer Type")
            {
                MyParameter.CheckTab_Place = 139;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                return 11;
            }
            else if (TxtStr == "BT Profile")
            {
                //*20150323 add, 
                ItemIndex = 4;
                // BT Profile, Batch Mode and iOS Hotkey share place 163 and differ only by
                // CheckTab_Index 4, 5 and 6.
                MyParameter.CheckTab_Place = 163;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 4;
                return 30;
            }
            else if(TxtStr=="Batch Mode"){
                MyParameter.CheckTab_Place = 163;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                return 1;

            }
            else if(TxtStr=="iOS Hotkey"){
                MyParameter.CheckTab_Place = 163;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 1;
                return 1;
            }
             else if (TxtStr == "Power-off Timeout (mm:ss)")
            {
                // Code 210 selects CreateObj_NUD_From instead of a list.
                MyParameter.CheckTab_Place = 162;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                return 210;
            }
             else if (TxtStr == "SPP-Pin Code")
             {
                 // SPP-Pin Code and BT-ID both return the text-box code 158, each with its own
                 // place and index.
                 MyParameter.CheckTab_Place = 225;
                 MyParameter.CheckTab_Index = 8;
                 DefaultIndex = 0;

                 return 158;
             }
             else if (TxtStr == "BT-ID")
             {
                 MyParameter.CheckTab_Place = 234;
                 MyParameter.CheckTab_Index = 16;

                 DefaultIndex = 0;
                 return 158; // for edit box BT-ID
             }
             else if (TxtStr == "Memory Status")
             {
                 // Memory Status and Qty Status share place 190, with CheckTab_Index 0 and 1.
                 MyParameter.CheckTab_Place = 190;
                 MyParameter.CheckTab_Index = 0;
                 DefaultIndex = 1;
                 return 4;
             }
             else if (TxtStr == "Qty Status")
             {
                 MyParameter.CheckTab_Place = 190;
                 MyParameter.CheckTab_Index = 1;
                 DefaultIndex = 1;
                 return 1;
             }
            else if (TxtStr == " Date format" || TxtStr == " Time format" ||TxtStr == " Field Separator" || TxtStr == " Data Format")
             {
                 // The four indented sub-rows all map to one place and open the SET_Memory dialog
                 // through code 203.
                 MyParameter.CheckTab_Place = 191;
                 MyParameter.CheckTab_Index = 9;
                 DefaultIndex = 0;
                 return 203;
             }
             else if (TxtStr == "Terminator")
             {
                 // Terminator has two editors: a WinKeyboard entry (212) for line type 5 with
                 // ScannerNumbers_Tab 51, and otherwise a mode list (14).
                 MyParameter.CheckTab_Place = 141;
                 if (Properties.Settings.Default.Run_LineType == 5 && MyParameter.ScannerNumbers_Tab == 51)
                 {
                     MyParameter.CheckTab_Index = 2;
                     // WinKeyboard takes up to this many characters (141 and 139).
                     MyParameter.ItemPlaceLen = 2;
                     DefaultIndex = 2;
                     return 212;
                 }
                 else
                 {
                     // The default follows the value already stored at BarcodeSetTable[3, 140],
                     // the Interface row's place: 1 or 4 gives default 4, anything else gives 3.
                     if (MyParameter.BarcodeSetTable[3, 140] == 1 || MyParameter.BarcodeSetTable[3, 140] == 4) DefaultIndex = 4;
                     else DefaultIndex = 3;
                     MyParameter.CheckTab_Index = 9;
                     return 14;
                 }
             }
             else if (TxtStr == "Interblock Delay")
             {

                 MyParameter.CheckTab_Place = 147;
                 MyParameter.CheckTab_Index = 9;
                 // Gives a 0-255 range list (code 10) unless the line type is 0 or
                 // ScannerNumbers_Tab is 9 and the mask check also fails. For example, line type 3
                 // with tab 12 gives code 10; line type 0 with tab 54 and a failed mask gives code
                 // 17 with default 4.
                 if ((Properties.Settings.Default.Run_LineType != 0 && MyParameter.ScannerNumbers_Tab != 9) || MyParameter.Check_RunLineType("0000000001"))
                 {
                     BarCode_MinLen = 0;
                     BarCode_MaxLen = 255;
                     DefaultIndex = 0;
                     return 10;
                 }
                 else
                 {
                     if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54) DefaultIndex = 4;
                     else DefaultIndex = 1;
                        return 17;
                 }
             }
             else if (TxtStr == "Intercharacter Delay")
             {

                 MyParameter.CheckTab_Place = 148;
                 MyParameter.CheckTab_Index = 9;
                 // Same condition as Interblock Delay; the fallback is list code 18 with default
                 // 1.
                 if ((Properties.Settings.Default.Run_LineType != 0 && MyParameter.ScannerNumbers_Tab != 9) || MyParameter.Check_RunLineType("0000000001"))
                 {
                     BarCode_MinLen = 0;
                     BarCode_MaxLen = 255;
                     DefaultIndex = 0;
                     return 10;
                 }
                 else
                 {
                     DefaultIndex = 1;
                     return 18;
                 }
             }
             else if (TxtStr == "Date & Time")
             {
                 // Code 204 opens SET_DateTime; DefaultIndex is not written on this path.
                 MyParameter.CheckTab_Place = 210;
                 MyParameter.CheckTab_Index = 9;
                 return 204;
             }
             else
             {
                 // A 0 from the keyboard lookup means the text is not a keyboard row, so the RS232
                 // lookup decides, and its 0 reaches CreateTableObject as "no editor".
                 byte ListInfo = Chk03Keyboard(TxtStr);
                 if (ListInfo == 0) return Chk04RS232(TxtStr);
                 else return ListInfo;
             }
        }
        /// <summary>
        /// Serial-port rows. ItemIndex is reset to 1 and raised to 2 or 3 only for Data Length,
        /// Data Parity, Data Stop Bits and Flow Control Timeout.
        /// </summary>
        byte Chk04RS232(string TxtStr)
        {
            ItemIndex = 1;
            if (TxtStr == "Baud Rate")
            {
                MyParameter.CheckTab_Place = 142;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 6;
                return 22;
            }
            else if (TxtStr == "Data Length")
            {
                ItemIndex = 2;
                // Place 143 holds three rows, told apart by CheckTab_Index 1, 4 and 6.
                MyParameter.CheckTab_Place = 143;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 2;
                return 23;
            }
            else if (TxtStr == "Data Parity")
            {
                ItemIndex = 3;
                MyParameter.CheckTab_Place = 143;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 5;
                return 24;
            }
            else if (TxtStr == "Data Stop Bits")
            {
                ItemIndex = 2;
                MyParameter.CheckTab_Place = 143;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 1;
                return 25;
            }
            else if (TxtStr == "Handshaking (RTS / CTS)")
            {
                MyParameter.CheckTab_Place = 144;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                return 26;
            }
            else if (TxtStr == "ACK / NAK")
            {
                // Place 145 is shared by ACK/NAK, Flow Control Timeout and BCC Character here, and
                // by the UTF8 and CR+LF rows in Chk03Keyboard, each with a distinct CheckTab_Index
                // (7, 1, 6, 4, 3).
                MyParameter.CheckTab_Place = 145;
                MyParameter.CheckTab_Index = 7;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "Flow Control Timeout")
            {
                ItemIndex = 2;
                MyParameter.CheckTab_Place = 145;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 27;
            }
            else if (TxtStr == "BCC Character")
            {
                MyParameter.CheckTab_Place = 145;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 1;
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Keyboard rows; returns 0 for anything else so that Chk01_Interface can try the RS232
        /// table.
        /// </summary>
        byte Chk03Keyboard(string TxtStr)
        {
            ItemIndex = 1;

            if (TxtStr == "Keyboard Layout")
            {
                MyParameter.CheckTab_Place = 146;
                MyParameter.CheckTab_Index = 9;
                // Default 10 applies only to line type 0 with ScannerNumbers_Tab 54, the same
                // pairing that changes other defaults in this class.
                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54) DefaultIndex = 10;
                else
                DefaultIndex = 1;
                return 20;
            }
            else if (TxtStr == "Capital Lock Mode")
            {
                ItemIndex = 2;
                // Place 149 is shared by four rows here (CheckTab_Index 1, 2, 5 and 6) and by Send
                // Data Length (index 3) in Chk02_Reading.
                MyParameter.CheckTab_Place = 149;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 21;
            }
            else if (TxtStr == "Numeric Keypad Output")
            {
                MyParameter.CheckTab_Place = 149;
                MyParameter.CheckTab_Index = 2;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "Function Code")
            {
                MyParameter.CheckTab_Place = 149;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 2;
                return 1;
            }
            else if (TxtStr == "HT/CR/ESC -> TAB/Enter/Escape")
            {
                MyParameter.CheckTab_Place = 149;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "TAB/Enter/Escape Converts")
            {
                // Code 47 falls in the 40-49 family handled by Add_OthersNew.
                MyParameter.CheckTab_Place = 176;
                MyParameter.CheckTab_Index = 6;
                DefaultIndex = 1;
                return 47;
            }
            else if (TxtStr == "UTF8 -> Unicode")
            {
                MyParameter.CheckTab_Place = 145;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "CR+LF Converts to CR")
            {
                MyParameter.CheckTab_Place = 145;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 4;
            }
            else return 0;
        }

        /// <summary>
        /// Reading-node lookup. Several timeout rows choose between a plain range list (10) and the
        /// 98/99 lists, depending on line-type masks, scanner and version checks, and store their
        /// bounds in BarCode_MinLen/MaxLen.
        /// </summary>
        byte Chk02_Reading(string TxtStr)
        {
            ItemIndex = 1;
            if (TxtStr == "Reading Mode")
            {
                MyParameter.CheckTab_Place = 150;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 2;
                return 13;
            }
            else if (TxtStr == "Scan Timeout Control")
            {
                MyParameter.CheckTab_Place = 164;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "LED Auto-Off Timeout")
            {
                MyParameter.CheckTab_Place = 168;
                MyParameter.CheckTab_Index = 9;

                // With this mask matched, the bounds start at 0-60 with default 0. A second mask
                // match then returns 99 for ScannerNumbers_Tab 51, otherwise 98. Failing that,
                // line type 7 or MT820x raises the default to 4, and VersionNumber(7, 1) above 1
                // or MT820x widens the max to 256 with code 99. Line type 7 with version 1 falls
                // through to code 10 over 0-60 with default 4.
                if (MyParameter.Check_RunLineType("0000011110"))
                {
                    DefaultIndex = 0;
                    BarCode_MinLen = 0;
                    BarCode_MaxLen = 60;
                    if (MyParameter.Check_RunLineType("0000010000"))
                    {
                        if (MyParameter.ScannerNumbers_Tab == 51) return 99;
                        else return 98;
                    }
                    if (BrideTo.Properties.Settings.Default.Run_LineType == 7 || MyParameter.IsMT820x(1))
                    {
                        DefaultIndex = 4;
                        if (MyParameter.VersionNumber(7, 1) > 1 || MyParameter.IsMT820x(1))
                        {
                            BarCode_MaxLen = 256;
                            return 99;
                        }
                    }
                }
                else
                {
                    // Without the mask match, the list runs 1-60 with default 3.
                    DefaultIndex = 3;
                    BarCode_MinLen = 1;
                    BarCode_MaxLen = 60;
                }
                return 10;
            }

            else if (TxtStr == "Trigger Control")
            {
                MyParameter.CheckTab_Place = 164;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 1;
                return 4;
            }

            else if (TxtStr == "Timeout Between Identical Read" || TxtStr == "Identical Read Interval")
            {
                // Both row names share place 165 and default 1 on every branch.
                MyParameter.CheckTab_Place = 165;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                if (MyParameter.Check_RunLineType("0000011110"))
                {
                    BarCode_MinLen = 0;
                    BarCode_MaxLen = 60;

                    // Line type 7 with VersionNumber(6, 2) above 1, or MT820x, widens the max to
                    // 256 with code 99. A second mask match also returns 99 but keeps the max at
                    // 60; otherwise the result is code 10 over 0-60.
                    if ((BrideTo.Properties.Settings.Default.Run_LineType == 7 && MyParameter.VersionNumber(6, 2) > 1) || MyParameter.IsMT820x(1))
                    {
                        BarCode_MaxLen = 256;
                        return 99;
                    }

                    if (MyParameter.Check_RunLineType("0000010010")) return 99;
                }
                else
                {
                    // Outside the mask, the list starts at 1 and tops out at 50 with RunNewSet,
                    // otherwise at 5.
                    BarCode_MinLen = 1;
                    if (MyParameter.RunNewSet) BarCode_MaxLen = 50;
                    else BarCode_MaxLen = 5;
                }
                return 10;
            }
            else if (TxtStr == "Flash Timeout")
            {
                MyParameter.CheckTab_Place = 166;
                MyParameter.CheckTab_Index = 9;
                // Fixed range 3-60; DefaultIndex 60 equals the range maximum.
                DefaultIndex = 60;

                BarCode_MinLen = 3;
                BarCode_MaxLen = 60;

                return 10;
                
                }

            else if (TxtStr == "Scan Intervals")
            {
                // Uses the same version test as the identical-read rows. When it holds, the row
                // moves to place 156 with a 0-256 code 99 list; otherwise it uses place 166
                // (shared with Flash Timeout), a 0-60 range, and code 98 or 10 depending on the
                // mask.
                if ( (BrideTo.Properties.Settings.Default.Run_LineType == 7 && MyParameter.VersionNumber(6, 2) > 1) || MyParameter.IsMT820x(1))
                {
                    MyParameter.CheckTab_Place = 156;
                    MyParameter.CheckTab_Index = 9;
                    DefaultIndex = 1;
                    BarCode_MinLen = 0;
                    BarCode_MaxLen = 256;
                    return 99;
                }
                else
                {
                    MyParameter.CheckTab_Place = 166;
                    MyParameter.CheckTab_Index = 9;
                    DefaultIndex = 1;
                    BarCode_MinLen = 0;
                    BarCode_MaxLen = 60;
                    if (MyParameter.Check_RunLineType("0000010000")) return 98;
                    else return 10;
                }
            }
            else if (TxtStr == "Continuous Auto Off Timeout")
            {
                MyParameter.CheckTab_Place = 167;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 60;
                // The minimum is 0 when the mask matches, else 3; the max is 60 either way.
                if (MyParameter.Check_RunLineType("0000011000"))
                {
                    BarCode_MinLen = 0;

                }   
                else BarCode_MinLen = 3;
                
                BarCode_MaxLen = 60;
                return 10;
            }
            else if (TxtStr == "CCD Sensor Sensitivity")
            {
                // Both sensitivity rows return 45 (Add_OthersNew family) and share place 171 but
                // store different bounds: CCD 1-24, imager 0-20, or imager 1-20 with default 5
                // when the line-type 7 version test or MT820x holds.
                MyParameter.CheckTab_Place = 171;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 10;
                BarCode_MinLen = 1;
                BarCode_MaxLen = 24;
                return 45;
            }

            else if (TxtStr == "Imager Sensitivity")
            {
                MyParameter.CheckTab_Place = 171;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 10;
                BarCode_MinLen = 0;
                if ((BrideTo.Properties.Settings.Default.Run_LineType == 7 && MyParameter.VersionNumber(6, 2) > 1) || MyParameter.IsMT820x(1))
                {
                    BarCode_MinLen = 1;
                    DefaultIndex = 5;
                }

                BarCode_MaxLen = 20;
                return 45;
            }

            else if (TxtStr == "Auto-sensing Timeout")
            {
                // Auto-sensing Timeout also uses place 171, with code 10 over 1-30 and default 3.
                MyParameter.CheckTab_Place = 171;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 3;
                BarCode_MinLen = 1;
                BarCode_MaxLen = 30;
                return 10;
            }
            //*20150327 ADD
            else if (TxtStr == "Identical Read Auto-Off")
            {
                // With the mask matched on a non-MT820x device, this row reuses the identical-read
                // place 165 with a 0-60 code 99 list. Otherwise it uses place 172 with default 30,
                // and either 0-256 with code 99 or 3-60 with code 10, by the same version test.
                if (MyParameter.Check_RunLineType("0000000010") && !MyParameter.IsMT820x(1))
                {
                    MyParameter.CheckTab_Place = 165;
                    MyParameter.CheckTab_Index = 9;
                    DefaultIndex = 1;
                    BarCode_MinLen = 0;
                    BarCode_MaxLen = 60;
                    return 99;
                }
                else
                {
                    MyParameter.CheckTab_Place = 172;
                    MyParameter.CheckTab_Index = 9;
                    DefaultIndex = 30;
                    if ((BrideTo.Properties.Settings.Default.Run_LineType == 7 && MyParameter.VersionNumber(6, 2) > 1) || MyParameter.IsMT820x(1))
                    {
                        BarCode_MinLen = 0;
                        BarCode_MaxLen = 256;
                        return 99;
                    }
                    else
                    {
                         BarCode_MinLen = 3;
                        BarCode_MaxLen = 60;
                        return 10;
                    }
                }
            }
            //*2015038
            else if (TxtStr == "Magnetic Switch")
            {
                MyParameter.CheckTab_Place = 173;
                MyParameter.CheckTab_Index = 1;
                DefaultIndex = 2;
                return 1;
            }
            else if (TxtStr == "SCAN Environment" || TxtStr == "Mobile Display Mode")
            {
                // Both rows share place 164 index 5 but return different fixed lists: 7 for SCAN
                // Environment, 4 for Mobile Display Mode.
                MyParameter.CheckTab_Place = 164;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                if (TxtStr == "SCAN Environment") return 7;
                else return 4;
            }
            else if (TxtStr == "Auto-sensing Supplement LED")
            {
                MyParameter.CheckTab_Place = 173;
                MyParameter.CheckTab_Index = 0;
                DefaultIndex = 2;
                return 1;
            }
            else if (TxtStr == "Auto-sensing Range")
            {
                // Code 44 belongs to the Add_OthersNew family.
                MyParameter.CheckTab_Place = 173;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 44;
            }
            else if (TxtStr == "Infrared Sensor Status")
            {
                MyParameter.CheckTab_Place = 173;
                MyParameter.CheckTab_Index = 4;
                DefaultIndex = 1;
                return 4;
            }
            else if (TxtStr == "Accuracy Adjustment")
            {
                MyParameter.CheckTab_Place = 151;
                MyParameter.CheckTab_Index = 9;
                // Range 0-9, with default 1 for line type 0 and ScannerNumbers_Tab 54, else 0.
                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54) DefaultIndex = 1;
                else DefaultIndex = 0;
                BarCode_MinLen = 0;
                BarCode_MaxLen = 9;
                return 10;
            }
            else if (TxtStr == "Send Data Length")
            {
                MyParameter.CheckTab_Place = 149;
                MyParameter.CheckTab_Index = 3;
                DefaultIndex = 1;
                return 1;
            }
            else if (TxtStr == "Data Length Digits")
            {
                // Code 46 is handled in the Add_OthersNew family.
                MyParameter.CheckTab_Place = 159;
                MyParameter.CheckTab_Index = 5;
                DefaultIndex = 1;
                return 46;
            }
            else if (TxtStr == "Code ID")
            {
                // Code 15 falls in 11-15 and reaches Add_ModeInterface.
                MyParameter.CheckTab_Place = 104;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                return 15;
            }
            else return 0;
        }
        /// <summary>
        /// Delay-and-beep lookup. Unlike Chk01_Interface, its Interblock and Intercharacter rows
        /// always return list codes 17 and 18 with no line-type check, and it leaves ItemIndex
        /// unchanged. Beep Tone maps to 16, the first code of the 16-19 Add_DelayBeep family.
        /// </summary>
        byte Chk02DelayBeep(string TxtStr)
        {
            if (TxtStr == "Beep Tone")
            {
                MyParameter.CheckTab_Place = 152;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 5;
                return 16;
            }
            else if (TxtStr == "Interblock Delay")
            {
                MyParameter.CheckTab_Place = 147;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                return 17;
            }
            else if (TxtStr == "Intercharacter Delay")
            {
                MyParameter.CheckTab_Place = 148;
                MyParameter.CheckTab_Index = 9;
                DefaultIndex = 1;
                return 18;
            }
            else if (TxtStr == "Accuracy Adjustment")
            {
                // Mirrors the Chk02_Reading Accuracy Adjustment row: place 151, range 0-9, and
                // default 1 only for line type 0 with tab 54.
                MyParameter.CheckTab_Place = 151;
                MyParameter.CheckTab_Index = 9;
                if (Properties.Settings.Default.Run_LineType == 0 && MyParameter.ScannerNumbers_Tab == 54) DefaultIndex = 1;
                else DefaultIndex = 0;
                BarCode_MinLen = 0;
                BarCode_MaxLen = 9;
                return 10;
            }
            else return 0;
        }


    }
    #endregion

}
