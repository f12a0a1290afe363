/*
 * Puts an in-place editor over the value column of a list view row and writes numeric edits back
 * into the parameter byte tables. CreateTableObject is the entry point: CheckTableNumber turns the
 * row text into a table number, and the range it falls in picks a combo box, a text box, a numeric
 * up-down or a modal dialog. For the numeric editor, NUD_Value reads one or two bytes from row 3
 * of the table chosen by MyParameter.Check_Tab_Num, first byte most significant. WriteObjNUD_Int
 * splits the edited value back into those same bytes when Enter is pressed. MyParameter holds the
 * live editor controls and the table position, while ObjListView remembers the hosting list so the
 * focused row can be redrawn through LVI_Place once editing ends.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BrideTo
{
    partial class OBJ_Windows
    {
        byte KeyInputType = 0;
        byte KeyInputMax = 0;
        /// <summary>
        /// Table number of the row being edited, set by CreateTableObject from CheckTableNumber; 0
        /// means no editor is created.
        /// </summary>
        byte Obj_ItemNumber = 0;
        byte DefaulfBegin = 0;
        /// <summary>
        /// Upper bound given to the numeric editor, and also the exclusive end index when clear
        /// format zeroes ME_XXX row 3.
        /// </summary>
        ushort NUD_Max = 0;
        ushort NUD_Min = 0;
        /// <summary>
        /// List view that hosts the current editor, kept so the Leave handler and the dialog branch
        /// can call LVI_Place on its focused row after editing ends.
        /// </summary>
        ListView ObjListView;
        //====================================================================================================
		void CreateObjTextBox(ListView ObjList, ListViewItem ObjLVI)
		{
            // Only one text box editor is kept in MyParameter; any earlier one is disposed before
            // a new one replaces it.
            if (MyParameter.ObjTextBox != null) MyParameter.ObjTextBox.Dispose();
            ObjListView = ObjList;
            MyParameter.ObjTextBox = new TextBox();
            MyParameter.ObjTextBox.Font = ObjLVI.Font;
            // Location and size come from subitem 1 bounds, so the box covers the value column of
            // the clicked row in the list view's own coordinates.
            MyParameter.ObjTextBox.Location = ObjLVI.SubItems[1].Bounds.Location;
            MyParameter.ObjTextBox.BackColor = Color.DarkSeaGreen;
            MyParameter.ObjTextBox.Size = ObjLVI.SubItems[1].Bounds.Size;
            // MaxLength is the field's byte count from ItemPlaceLen, and that same length is
            // passed to Swap_Text to get the starting text.
            MyParameter.ObjTextBox.MaxLength = (int)MyParameter.ItemPlaceLen;
            MyParameter.ObjTextBox.Text = Swap_Text(MyParameter.ObjTextBox.MaxLength);
            ObjListView.Controls.Add(MyParameter.ObjTextBox);
            MyParameter.ObjTextBox.Focus();
            MyParameter.ObjTextBox.Leave += new EventHandler(ObjTextBox_Leave);
            MyParameter.ObjTextBox.KeyPress += new KeyPressEventHandler(ObjTextBox_KeyPress);
        }
        //====================================================================================================
        ushort NUD_Value()
        {
            // Builds a hex string two digits per byte, first byte most significant: bytes 0x01 and
            // 0x2C at CheckTab_Place give "012C", which parses as 300.
            string rStr = "";
            for (byte i = 0; i < MyParameter.ItemPlaceLen; i++)
            {
                // Check_Tab_Num picks the table, always at row 3; MS_XXX is three-dimensional, so
                // its bytes step along CheckTab_Index while CheckTab_Place stays fixed. A tab
                // number not listed adds nothing.
                if (MyParameter.Check_Tab_Num == 1)
                    rStr += Convert.ToString(OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + i], 16).PadLeft(2,'0').ToUpper();
                else if (MyParameter.Check_Tab_Num == 2)
                    rStr += Convert.ToString(OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place + i], 16).PadLeft(2, '0').ToUpper();
                else if (MyParameter.Check_Tab_Num == 3)
                    rStr += Convert.ToString(OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place + i], 16).PadLeft(2, '0').ToUpper();
                else if (MyParameter.Check_Tab_Num == 8)
                    rStr += Convert.ToString(OBJ_Parameter.MH_XXX[3, MyParameter.CheckTab_Place + i], 16).PadLeft(2, '0').ToUpper();
                else if (MyParameter.Check_Tab_Num == 4)
                    rStr += Convert.ToString(OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + i], 16).PadLeft(2, '0').ToUpper();
                else if (MyParameter.Check_Tab_Num == 6)
                    rStr += Convert.ToString(OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place + i], 16).PadLeft(2, '0').ToUpper();              
            }
            return Convert.ToUInt16(rStr, 16);
        }
        //====================================================================================================
        void WriteObjNUD_Int()
        {
            string TempStr;
            // Four hex digits for a two-byte field keep the high byte in the first two characters:
            // 300 gives "012C", so 0x01 goes to CheckTab_Place and 0x2C to the next slot, the
            // inverse of NUD_Value.
            if (MyParameter.ItemPlaceLen == 2)
                TempStr = Convert.ToString((int)MyParameter.ObjNUD_Int.Value, 16).PadLeft(4, '0').ToUpper();
            else
                TempStr = Convert.ToString((int)MyParameter.ObjNUD_Int.Value, 16).PadLeft(2, '0').ToUpper();
            // Same table selection as NUD_Value, so the write lands on the bytes the editor was
            // loaded from; MS_XXX again steps along CheckTab_Index.
            if (MyParameter.Check_Tab_Num == 1)
            {
                OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place] = Convert.ToByte(TempStr.Substring(0, 2), 16);
                if (MyParameter.ItemPlaceLen == 2) OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + 1] = Convert.ToByte(TempStr.Substring(2, 2), 16);
            }
            else if (MyParameter.Check_Tab_Num == 2)
            {
                OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place] = Convert.ToByte(TempStr.Substring(0, 2), 16);
                if (MyParameter.ItemPlaceLen == 2) OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place + 1] = Convert.ToByte(TempStr.Substring(2, 2), 16);
            }
            else if (MyParameter.Check_Tab_Num == 3)
            {
                OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place] = Convert.ToByte(TempStr.Substring(0, 2), 16);
                if (MyParameter.ItemPlaceLen == 2) OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place + 1] = Convert.ToByte(TempStr.Substring(2, 2), 16);
            }
            else if (MyParameter.Check_Tab_Num == 8)
            {
                OBJ_Parameter.MH_XXX[3, MyParameter.CheckTab_Place] = Convert.ToByte(TempStr.Substring(0, 2), 16);
                if (MyParameter.ItemPlaceLen == 2) OBJ_Parameter.MH_XXX[3, MyParameter.CheckTab_Place + 1] = Convert.ToByte(TempStr.Substring(2, 2), 16);
            }
            else if (MyParameter.Check_Tab_Num == 4)
            {
                OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index] = Convert.ToByte(TempStr.Substring(0, 2), 16);
                if (MyParameter.ItemPlaceLen == 2) OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + 1] = Convert.ToByte(TempStr.Substring(2, 2), 16);
            }
            else if (MyParameter.Check_Tab_Num == 6)
            {
                OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place] = Convert.ToByte(TempStr.Substring(0, 2), 16);
                if (MyParameter.ItemPlaceLen == 2) OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place + 1] = Convert.ToByte(TempStr.Substring(2, 2), 16);
            }
        }
        //====================================================================================================
        void ObjNUD_Int_Leave(object sender, EventArgs e)
        {
            // Handlers are removed before Dispose so neither runs again on the control being torn
            // down; the focused row is then redrawn, skipped when no row has focus.
            MyParameter.ObjNUD_Int.KeyPress -= new KeyPressEventHandler(ObjNUD_Int_KeyPress);
            MyParameter.ObjNUD_Int.Leave -= new EventHandler(ObjNUD_Int_Leave);
            MyParameter.ObjNUD_Int.Dispose();
            if(ObjListView.FocusedItem != null) LVI_Place(ObjListView.FocusedItem.Index);
        }
        //====================================================================================================
        void ObjNUD_Int_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits the value to the tables before closing; Escape closes without writing,
            // discarding the edit. Keys other than these and the digits pass through unchanged.
            if (e.KeyChar == (char)Keys.Enter || e.KeyChar == (char)Keys.Escape)
            {
                if (e.KeyChar == (char)Keys.Enter) WriteObjNUD_Int();
                ObjNUD_Int_Leave(sender, e);
            }
            else if (e.KeyChar >= (char)Keys.D0 && e.KeyChar <= (char)Keys.D9)
            {
                // When the value already sits at Maximum, a new digit starts over rather than
                // appending. 0 jumps to Minimum, and any other digit becomes that digit, but no
                // less than Minimum. The keystroke is swallowed and the caret is moved to the end.
                if (MyParameter.ObjNUD_Int.Value >= MyParameter.ObjNUD_Int.Maximum) {
                    if (e.KeyChar == (char)Keys.D0) MyParameter.ObjNUD_Int.Value = MyParameter.ObjNUD_Int.Minimum;
                    else MyParameter.ObjNUD_Int.Value = Math.Max((decimal)(e.KeyChar - 48), MyParameter.ObjNUD_Int.Minimum); //0 = 48
                    e.KeyChar = (char)0;
                    SendKeys.Send("{END}");
                    return; 
                }
                // TN is the largest value that may still take another digit: 99 when Maximum
                // exceeds 1000, 9 when it exceeds 100, otherwise Maximum itself.
                int TN = (int)MyParameter.ObjNUD_Int.Maximum;
                if (MyParameter.ObjNUD_Int.Maximum > 1000)
                    TN = 99;
                else if (MyParameter.ObjNUD_Int.Maximum > 100)
                    TN = 9;
                // Above TN, a digit that would push the value past Maximum is swallowed and the
                // value clamped to Maximum. With Maximum 255, TN is 9: at 30, 300 > 255 so it
                // becomes 255; at 20, 200 fits and the digit goes through. With Maximum 5000, TN
                // is 99: 600 clamps, 400 does not.
                if (MyParameter.ObjNUD_Int.Value > TN)
                {
                    if ((MyParameter.ObjNUD_Int.Value * 10) > MyParameter.ObjNUD_Int.Maximum)
                    {
                        MyParameter.ObjNUD_Int.Value = MyParameter.ObjNUD_Int.Maximum;
                        e.KeyChar = (char)0;
                        SendKeys.Send("{END}");
                    }
                }
            }
        }
        //====================================================================================================
        void CreateObj_NumericUpDown(ListView ObjList, ListViewItem ObjLVI)
        {
            // Replaces any earlier numeric editor so MyParameter holds only the current one.
            if (MyParameter.ObjNUD_Int != null) MyParameter.ObjNUD_Int.Dispose();
            ObjListView = ObjList;
            MyParameter.ObjNUD_Int = new NumericUpDown();
            MyParameter.ObjNUD_Int.Font = ObjLVI.Font;
            MyParameter.ObjNUD_Int.Location = ObjLVI.SubItems[1].Bounds.Location;
            // Minimum and Maximum are set before Value, because NumericUpDown throws when Value
            // falls outside its range; the bounds come from NUD_Min and NUD_Max.
            MyParameter.ObjNUD_Int.Minimum = NUD_Min;
            MyParameter.ObjNUD_Int.Maximum = NUD_Max;
            MyParameter.ObjNUD_Int.Size = ObjLVI.SubItems[1].Bounds.Size;
            MyParameter.ObjNUD_Int.ForeColor = Color.MediumBlue;
            // Loads the stored bytes through NUD_Value, so the editor opens on the table's current
            // number.
            MyParameter.ObjNUD_Int.Value = NUD_Value();
            ObjListView.Controls.Add(MyParameter.ObjNUD_Int);
            MyParameter.ObjNUD_Int.Focus();
            MyParameter.ObjNUD_Int.Leave += new EventHandler(ObjNUD_Int_Leave);
            MyParameter.ObjNUD_Int.KeyPress += new KeyPressEventHandler(ObjNUD_Int_KeyPress);
            // TabChoose counts the decimal digits of the value, capped at 4, and Select highlights
            // that many characters from the start so the first typed digit replaces the whole
            // number; 300 selects 3 characters.
            byte TabChoose = 1;
            if (MyParameter.ObjNUD_Int.Value > 999)
                TabChoose = 4;
            else if (MyParameter.ObjNUD_Int.Value > 99)
                TabChoose = 3;
            else if (MyParameter.ObjNUD_Int.Value > 9)
                TabChoose = 2;
            MyParameter.ObjNUD_Int.Select(0, TabChoose);
        }
        //====================================================================================================
        public void CreateTableObject(ListView ObjList, ListViewItem ObjLVI) {
            // Runs before the table lookup, so it happens even when the number turns out to be 0
            // and no editor appears.
            MyParameter.Show_EditFormat(1);
			Obj_ItemNumber = CheckTableNumber(ObjLVI.Text);
            if (Obj_ItemNumber == 0) return;
            // 1 to 18 get a combo box of fixed items; 19 matches no editor range and drops to the
            // final else branch, where it only redraws the row.
            if (Obj_ItemNumber > 0 && Obj_ItemNumber < 19) //Hex ASCII
            {
                CreateObjComboBox(ObjList, ObjLVI, false);
                Add_FixedItem(Obj_ItemNumber);
            }
            else if (Obj_ItemNumber > 19 && Obj_ItemNumber < 50) //0.0 Range Type RangeTxt
            {
                // 20 to 49 use a combo box created with the flag true; 21 lists decimal points and
                // the rest list range text.
                CreateObjComboBox(ObjList, ObjLVI, true);
                if (Obj_ItemNumber == 21)   // 0.0 Decimal Point
                    Add_DecimalPointItem();
                else
                    Add_RangeTxt(Obj_ItemNumber);
            }
            else if (Obj_ItemNumber == 50) CreateObjTextBox(ObjList, ObjLVI); //NickName          
            else if (Obj_ItemNumber == 100) CreateObj_NumericUpDown(ObjList, ObjLVI); //---------- NumericUpDown -----------
            else if (Obj_ItemNumber == 180) CreateObj_NUD_PowerOff(ObjList, ObjLVI); // Power off time
            else if (Obj_ItemNumber > 100 && Obj_ItemNumber < 200)
            {
                // 100 and 180 are tested earlier and get their own editors; the rest of 101 to 199
                // get a combo box, filled only for 101 to 179, 181 to 187 and 197 to 199.
                CreateObjComboBox(ObjList, ObjLVI, false);
                if (Obj_ItemNumber > 100 && Obj_ItemNumber < 180) Add_SmallUniqueItem(Obj_ItemNumber);
                else if (Obj_ItemNumber == 181) Add_InterfaceType(); //Interface type
                else if (Obj_ItemNumber == 182) Add_BaudRateItem(); //Baud rate
                else if (Obj_ItemNumber == 183) Add_KeyLayoutItem(); //Keyboard Layout
                else if (Obj_ItemNumber == 184) Add_ReadingMode(); //Reading Mode
                else if (Obj_ItemNumber == 185) Add_SensitivityItem(); //Sensitivity Mode
                else if (Obj_ItemNumber == 186) Add_MSI_CheckMode(); //MSI Checkcode Mode
                else if (Obj_ItemNumber == 187) Add_OtherPostalItem(); //Other Postal Mode                
                else if (Obj_ItemNumber == 199) Add_UHF_TAG_PORA(); //UHF TAG Type
                else if (Obj_ItemNumber == 197) Add_UHF_G2_Target(); //UHF TAG G2 Target
                else if (Obj_ItemNumber == 198) Add_UHF_G2_ValueQ(); //UHF TAG G2 Value Q           
            }
            else
            {
                // Set here because these branches build no editor of their own, yet LVI_Place at
                // the end reads ObjListView's focused row.
                ObjListView = ObjList;
                if (Obj_ItemNumber == 200) //clear format
                {
                    // Clear format asks for confirmation, then zeroes ME_XXX row 3 from index
                    // NUD_Min up to but not including NUD_Max; No leaves the table unchanged.
                    if (MessageBox.Show(MyParameter.EditFormatStr + " " + MyParameter.LanguageCollectStr[172], "Clear Format", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        for (int i = NUD_Min; i < NUD_Max; i++) OBJ_Parameter.ME_XXX[3, i] = 0;
                    }
                }                
                else if (Obj_ItemNumber == 80) //Serial (GTIN)
                {
                    // bRunType is a shared MyParameter value set before the dialog is built: 101
                    // here, 4 for String and 5 for WinKeyboard.
                    MyParameter.bRunType = 101;
                    SET_GTIN_Mode SG = new SET_GTIN_Mode(ObjLVI.SubItems[0].Text);
                    SG.ShowDialog();                    
                }
                else if (Obj_ItemNumber == 52) //String
                {
                    MyParameter.bRunType = 4;
                    WinKeyboard WK = new WinKeyboard();
                    WK.ShowDialog();
                }
                else if (Obj_ItemNumber == 53) //WinHex
                {
                    string TempStr = ObjLVI.SubItems[0].Text;
                    Set_WinHexTxt SWHT = new Set_WinHexTxt(TempStr);
                    SWHT.ShowDialog();
                }
                else if (Obj_ItemNumber == 51) //Special keyboard
                {
                    SpeciallKeyboard SK = new SpeciallKeyboard(2);
                    SK.Text = SK.Text + " - " + ObjLVI.SubItems[0].Text;
                    SK.ShowDialog();
                }
                else if (Obj_ItemNumber == 60) //Set Memory(Low/High)
                {
                    SET_Memory SM = new SET_Memory(2);
                    SM.ShowDialog();
                }
                else if (Obj_ItemNumber == 61) //Yna,m,d
                {
                    // At place 47 the date dialog opens in mode 3, and a non-empty SendOrder after
                    // it closes triggers UHF_TAG_Default for that place; any other place uses mode
                    // 2 with no follow-up.
                    if (MyParameter.CheckTab_Place == 47) //UHF ETC Clear Total Read Times
                    {
                        SET_DateTime SD = new SET_DateTime(3);
                        SD.ShowDialog();
                        if (MyParameter.SendOrder.Length > 0) UHF_Function.UHF_TAG_Default((byte)MyParameter.CheckTab_Place);
                    }
                    else
                    {
                        SET_DateTime SD = new SET_DateTime(2);
                        SD.ShowDialog();
                    }                    
                }
                else if (Obj_ItemNumber == 62) //Time h,m
                {
                    SET_CodeType SCT = new SET_CodeType(2);
                    SCT.ShowDialog();
                }
                else if (Obj_ItemNumber == 63) //Time m,s
                {
                    SET_CodeType SCT = new SET_CodeType(3);
                    SCT.ShowDialog();
                }
                else if (Obj_ItemNumber == 201) //Data Process
                {
                    string TempStr = ObjLVI.SubItems[1].Text;
                    SET_NewEdit SNE = new SET_NewEdit(TempStr);
                    SNE.ShowDialog();
                }
                else if (Obj_ItemNumber == 202) //InQR format
                {
                    EditQR_Format EQF = new EditQR_Format();
                    EQF.ShowDialog();
                }
                else if (Obj_ItemNumber == 203) //WinKeyboard
                {
                    MyParameter.bRunType = 5;
                    WinKeyboard WK = new WinKeyboard();
                    WK.ShowDialog();
                }
                else if (Obj_ItemNumber == 204) //Win Pointer
                {
                    string TempStr = ObjLVI.SubItems[0].Text;
                    Set_WinPointer SWP = new Set_WinPointer(TempStr);
                    SWP.ShowDialog();
                }
                else if (Obj_ItemNumber == 205) //UHF Metadata
                {
                    string TempStr = ObjLVI.SubItems[0].Text;
                    Set_UHF_Metadata SUMT = new Set_UHF_Metadata(TempStr);
                    SUMT.ShowDialog();
                }
                else if (Obj_ItemNumber == 206) //UHF Antennas Channel
                {
                    Set_AntennasChannel SAC = new Set_AntennasChannel();
                    SAC.ShowDialog();
                }
                else if (Obj_ItemNumber == 250) //for UHF Default
                {
                    // On Yes the steps run in this order: reset tag settings for CheckTab_Place,
                    // wait 200 ms, read settings back with UHF_ReadWriteSet(0), reload the tabs,
                    // then close the shared progress display.
                    if (MessageBox.Show(ObjLVI.SubItems[0].Text, "Default", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        UHF_Function.UHF_TAG_Default((byte)MyParameter.CheckTab_Place);
                        System.Threading.Thread.Sleep(200);
                        UHF_Function.UHF_ReadWriteSet(0);
                        UHF_Function.LoadTabsD();
                        CommonBase.myProgress.CloseProgress();
                    }
                }                
                // Every dialog here is shown modally, so this redraw of the focused row runs only
                // after the dialog has closed.
                LVI_Place(ObjListView.FocusedItem.Index);
            }
        }
    }
}
