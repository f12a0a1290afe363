/*
 * Opens an in-place ComboBox over a ListView row, fills it with allowed choices, and writes the
 * chosen value back into parameter tables. CreateObjComboBox places the editor over sub-item 1,
 * stores it in MyParameter.ObjComboBox and hooks its events; ComboBoxAddTxt, Add_ShowItem and
 * Add_FixedItem fill its list. Add_ShowItem gets an allowed-item mask from Swap_BinaryData and
 * marks the table's current entry with "*". Enter, a second click or a text change calls
 * WriteObjComboBox. It turns the text into a byte through the Swap_* converter chosen by
 * Obj_ItemNumber and stores it at the slot picked by Check_Tab_Num, CheckTab_Place and
 * CheckTab_Index. A true result lets the caller close the editor.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

//// «ù§ð¦¸¶µ¥Ø¡G
//// OBJ_Windows.cs ¡÷ °õ¦æ ObjComboBox

namespace BrideTo
{
    /// <summary>
    /// ª«¥ó¤u§@¸ê°T
    /// </summary>
    internal partial class OBJ_Windows
    {
        #region # ±Ò°Ê combobox ²Å¦X§@·~µøµ¡ #

        /// <summary>
        /// Returns false only when typed input is active and the text is empty; every other path
        /// returns true, which is the signal for the event handlers to close the editor.
        /// </summary>
        private bool WriteObjComboBox()
        {
            // Empty typed text keeps the editor open.
            if (KeyInputState && MyParameter.ObjComboBox.Text.Length == 0) return false;
            // Stays 0 if no branch assigns it, which cannot happen here because the final else
            // always runs a converter.
            byte TempNum = 0;

            // The converter is chosen only by Obj_ItemNumber, and some converters serve several
            // item numbers (139/149/138 and 168/167). Item 112 uses its own converter only when
            // Is2D_N1 is true; otherwise it falls through to the fixed-text or numeric fallback at
            // the end.
            if (Obj_ItemNumber == 181)
                TempNum = Swap_Interface(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 182)
                TempNum = Swap_BaudRate(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 140)
                TempNum = Swap_Parity(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 120)
                TempNum = Swap_Handshaking(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 183)
                TempNum = Swap_KeyLayout(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 121)
                TempNum = Swap_KeyCapsLock(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 124)
                TempNum = Swap_TabEnterEscape(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 125)
                TempNum = Swap_Environment(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 130)
                TempNum = Swap_Code_ID_Type(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 184)
                TempNum = Swap_ReadingMode(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 129)
                TempNum = Swap_InfraredRange(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 131)
                TempNum = Swap_BeepTone(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 122)
                TempNum = Swap_BeepMode(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 126)
                TempNum = Swap_HID_OS_Type(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 127)
                TempNum = Swap_PickListMode(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 136)
                TempNum = Swap_SL10_FLSO(MyParameter.ObjComboBox.Text);
            
            else if (Obj_ItemNumber == 137)
                TempNum = Swap_SL10_RDO(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 132)
                TempNum = Swap_Code32_LeadingTailing(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 139 || Obj_ItemNumber == 149 || Obj_ItemNumber == 138)
                TempNum = Swap_TranscodingOut(MyParameter.ObjComboBox.Text);  
   
            else if (Obj_ItemNumber == 141)
                TempNum = Swap_Codabar_StartStop(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 112 && OBJ_Parameter.Is2D_N1())
                TempNum = Swap_C11_CheckMode(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 186)
                TempNum = Swap_MSI_CheckMode(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 133)
                TempNum = Swap_UPC_E_CheckMode(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 142)
                TempNum = Swap_GS1_Emulation_Mode(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 187)
                TempNum = Swap_OtherPostal(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 134)
                TempNum = Swap_Australian_CheckMode(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 135)
                TempNum = Swap_DE_Format_Mode(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 143)
                TempNum = Swap_DE_Output_Sequence(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 21)
                TempNum = Swap_DecimalPoint(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 144)
                TempNum = Swap_SwissQR_UseGroup(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 114)
                TempNum = Swap_Scan_Type(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 115)
                TempNum = Swap_OutUID_Type(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 116)
                TempNum = Swap_Out_UID_Format(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 117)
                TempNum = Swap_OutFormatConverts(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 118)
                TempNum = Swap_RFID_TagInfo(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 119)
                TempNum = Swap_RFID_Operation(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 199)
            {// «e¬q³]©wÀÉ®× EPC= ,TID= ,USER= ,DATA=
                // Items 199, 197 and 198 are applied by their own Swap_ methods and return here,
                // so nothing is written to the tab tables below for them.
                Swap_UHF_TAG_PORA(MyParameter.ObjComboBox.Text);
                return true;
            }
            else if (Obj_ItemNumber == 197)
            {// target = 0 Èô 1 Èô 2
                Swap_UHF_G2_Target(MyParameter.ObjComboBox.Text);
                return true;
            }
            else if (Obj_ItemNumber == 198)
            {// value Q = 0 ~ 15
                Swap_UHF_G2_ValueQ(MyParameter.ObjComboBox.Text);
                return true;
            }
            else if (Obj_ItemNumber == 170)
                TempNum = Swap_UHF_Filter1Bank(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 169)
            {// «e¬q³]©wÀÉ®× SetBank2Bit=Bank,Offset,Length
                // Only the last character of the text is used, parsed as a digit, so a text ending
                // in "2" gives 2. A non-digit last character makes byte.Parse throw.
                TempNum = byte.Parse(MyParameter.ObjComboBox.Text.Substring(MyParameter.ObjComboBox.Text.Length - 1,1));
                // Turns the digit into its ASCII code, so 2 becomes 50. Tab 9 subtracts 48 again
                // below, so it stores 2.
                TempNum += 48; // +48 = +"0"
            }
            else if (Obj_ItemNumber == 172)
                TempNum = Swap_UHF_EmbeddedBank(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 173)
                TempNum = Swap_UHF_OutInventory(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 174)
                TempNum = Swap_UHF_InvReadMode(MyParameter.ObjComboBox.Text);

           else if (Obj_ItemNumber == 175)
                TempNum = Swap_UHF_InvTermination(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 168 || Obj_ItemNumber == 167)
                TempNum = Swap_UHF_G2_Profile(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 177)
                TempNum = Swap_UHF_F2_Conditions(MyParameter.ObjComboBox.Text);

            else if (Obj_ItemNumber == 176)
                TempNum = Swap_UHF_F2_Mode(MyParameter.ObjComboBox.Text);

            else if (Check_FixedTxt())
                TempNum = Swap_FixedTxt(MyParameter.ObjComboBox.Text);

            else
                TempNum = Swap_NumberTxt(MyParameter.ObjComboBox.Text);

            // The converted byte always goes to row 3 of the selected table. Tabs 4 and 7 use
            // three-dimensional tables and also need CheckTab_Index. A Check_Tab_Num with no
            // branch stores nothing, yet the method still returns true.
            if (MyParameter.Check_Tab_Num == 1)
                OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place] = TempNum;

            else if (MyParameter.Check_Tab_Num == 2)
                OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place] = TempNum;

            else if (MyParameter.Check_Tab_Num == 3)
                OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place] = TempNum;

            else if (MyParameter.Check_Tab_Num == 8)
                OBJ_Parameter.MH_XXX[3, MyParameter.CheckTab_Place] = TempNum;

            else if (MyParameter.Check_Tab_Num == 5)
                OBJ_Parameter.MQ_XXX[3, MyParameter.CheckTab_Place] = TempNum;

            else if (MyParameter.Check_Tab_Num == 4)
                OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place , MyParameter.CheckTab_Index] = TempNum;

            else if (MyParameter.Check_Tab_Num == 7)
                OBJ_Parameter.SQR_XXX[3, MyParameter.CheckTab_Place , MyParameter.CheckTab_Index] = TempNum;

            else if (MyParameter.Check_Tab_Num == 6)
                OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place] = TempNum;

            else if (MyParameter.Check_Tab_Num == 9)
                UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place] = (byte)(TempNum - 48);

            // Tab 9 stores TempNum minus 48 in row 1 of UHF_XXX, so its converters are expected to
            // return ASCII digit codes; with 50 the stored value is 2.
            return true;
        }

        /// <summary>
        /// ¥u¯à¿é¤J¼Æ¦r¡B ,¡B -
        /// </summary>
        private void ObjComboBox_KeyPress(object sender,KeyPressEventArgs e)
        {
            // Filtering applies only to typed input with KeyInputType above 0. Enter and Esc
            // always skip to their own branches. With typing off, or KeyInputType 0, every other
            // key is swallowed by the last else.
            if (KeyInputState && KeyInputType > 0 && e.KeyChar != '\r' && e.KeyChar != 27)
            {// «öEsc©Î Enter ©Î©|¥¼°õ¦æ´¡¤º¤èªk®É¡A¤£°õ¦æ°£¥~º~: KeyInputType=0

                // && binds tighter than ||, so backspace (8) is always accepted. Type 3 accepts
                // any key, type 2 printable ASCII 32 to 126, and type 1 only '0' to '9'.
                if (KeyInputType == 3
                || KeyInputType == 2 && e.KeyChar > 31 && e.KeyChar < 127
                || KeyInputType == 1 && e.KeyChar > '/' && e.KeyChar < ':' || e.KeyChar == 8)
                {
                    // With a selection the typed key replaces selected text, so the length limit
                    // is not checked. Without one, a key other than backspace is dropped once the
                    // text has reached KeyInputMax.
                    if (MyParameter.ObjComboBox.SelectionLength > 0)
                    { }// ³Q©w¸q«ü¦V»Ý­n¿é¤Jªº¦r¤¸·í¤¤¬D¡A§@¸ê®Æ - ³¡¤Àªº¦r¦ê¸ê®Æ

                    else if (MyParameter.ObjComboBox.Text.Length == KeyInputMax && e.KeyChar != 8)
                        e.KeyChar = '\0';
                    // ¨S¦³¨â­ÓÀx¦s¦ì¸m¡A¨S¦³³Q©w¸q«ü¦V»Ý­n¿é¤Jªº¦r¤¸·í¤¤¬D¡A
                    // ¦ý¦r¤¸¦ê¤w¸g¹F¨ì³Ì¤j·í§O¡A¦r¤¸¦ê¤£¯à¤A¦h¤@¤¸¯À

                    if (e.KeyChar == '0'
                    && (MyParameter.ObjComboBox.Text.Length < 1 || MyParameter.ObjComboBox.SelectionLength > 0))
                    {// «ü¨S¦³¿é¤Jªºª«¥óÃ~«¬ -- ¹w³]¶·­n¬° 0 °ÝÃD

                        // A '0' typed into empty text or over a selection is kept only when the
                        // first list item is "Disable", "*Disable", "0" or "*0". In every other
                        // list a leading zero is dropped.
                        if (MyParameter.ObjComboBox.Items[0].ToString() == "Disable"
                        || MyParameter.ObjComboBox.Items[0].ToString() == "*Disable")
                        { }// «ü¥SMemory¸Ìªºª«¥ó¹w³Æ­È¨S¦³¿é¤J­n¥´¤Jªº¦ì¸m¬O "Disable",
                        else if (MyParameter.ObjComboBox.Items[0].ToString() == "0"
                        || MyParameter.ObjComboBox.Items[0].ToString() == "*0")
                        { }// «ü¥SMemory¸Ìªºª«¥ó¹w³Æ­È¨S¦³¿é¤J­n¥´¤Jªº¦ì¸m¬O "0",  ¤]³o¼Ë°µ
                        else
                            e.KeyChar = '\0';
                    }
                }
                else
                    e.KeyChar = '\0';
            }
            else if (e.KeyChar == '\r')
            {
                // Enter closes the editor only after a successful write. With empty typed text the
                // write returns false and the editor stays open. Esc below closes without writing.
                if (WriteObjComboBox())
                    ColseObjComboBox();
            }
            else if (e.KeyChar == 27)
                ColseObjComboBox();
            else
                e.KeyChar = '\0';
        }

        /// <summary>
        /// Unless KeyInputChanged is set, any text change, including picking a list entry, writes
        /// the value at once and closes the editor.
        /// </summary>
        private void ObjComboBox_TextChanged(object sender, EventArgs e)
        {
            // A set KeyInputChanged flag absorbs exactly one text change: it is cleared, the click
            // count is reset, and nothing is written.
            if (KeyInputChanged)
            {// «öTAB´«¦ì¸m½Õ±`, §ß«öMouseµLªkµø¾A¦X
                KeyInputChanged = false;
                MouseType = 0;
            }
            else
            {// «öBack space ´£«e¨ú§õTAB¿é¤Jª«¥ó, µL®Ä
                // Closed once the text change is over: Mono's ComboBox still uses its text box
                // after raising TextChanged, so disposing it here throws.
                if (WriteObjComboBox())
                    ObjListView.BeginInvoke(new MethodInvoker(ColseObjComboBox));
            }
        }

        /// <summary>
        /// Opening the list restarts the click count used by ObjComboBox_MouseClick.
        /// </summary>
        private void ObjComboBox_DropDown(object sender, EventArgs e)
        {
            MouseType = 0;
        }

        private void ObjComboBox_DropDownClosed(object sender, EventArgs e)
        {
            MouseType = 0;
        }

        /// <summary>
        /// Clicks are counted in MouseType, and the second click since the last reset writes and
        /// closes. DropDown, DropDownClosed and a skipped TextChanged all reset the count to 0.
        /// </summary>
        private void ObjComboBox_MouseClick(object sender, MouseEventArgs e)
        {
            if ((MouseType = (byte)(MouseType + 1)) == 2)
            {// ¦¹¥ó·í¿ï¶µ¤U©Ô®É, ¥i¶Ù±µ¿ï¶µÃ¸¹Ï®É¡A§@·~¡G¹	«æMouse¥ª«öÁä´¶¤J
                if (WriteObjComboBox())
                    ColseObjComboBox();
            } 
        }

        /// <summary>
        /// Does nothing when no editor exists. Otherwise it appends to whichever ComboBox
        /// CreateObjComboBox last stored.
        /// </summary>
        private void ComboBoxAddTxt(string TxtStr)
        {
            if (MyParameter.ObjComboBox == null) return;
            MyParameter.ObjComboBox.Items.Add(TxtStr);
        }

        /// <summary>
        /// Only one editor exists at a time: a previous ComboBox is disposed before a new one is
        /// built and stored in MyParameter.ObjComboBox. ObjListView keeps the ListView so that
        /// later closing and BeginInvoke calls can use it.
        /// </summary>
        private void CreateObjComboBox(ListView ObjList, ListViewItem ObjLVI, bool Input)
        {
            if (MyParameter.ObjComboBox != null) MyParameter.ObjComboBox.Dispose();

            ObjListView = ObjList;
            MyParameter.ObjComboBox = new ComboBox();
            MyParameter.ObjComboBox.BackColor = Color.DarkSeaGreen;
            MyParameter.ObjComboBox.Font = ObjLVI.Font;
            // Position and size come from sub-item 1's bounds, so the editor covers exactly the
            // value cell of the clicked row.
            MyParameter.ObjComboBox.Location = ObjLVI.SubItems[1].Bounds.Location;
            MyParameter.ObjComboBox.Size = ObjLVI.SubItems[1].Bounds.Size;
            string TempTxtStr = TextShow(ObjLVI.SubItems[1].Text);

            // When CheckParameter is true, the shown text gets a "*" prefix, the same marker
            // Add_ShowItem puts on the current list entry.
            if (CheckParameter())
                MyParameter.ObjComboBox.Text = "*" + TempTxtStr;
            else
            {
                // One exact display string is swapped for a fixed replacement before it is shown;
                // any other text is shown unchanged.
                if (TempTxtStr == "abcd / tn*e")//Bug Fix #3233 [Editor] Multibyte is not shown correctly
                    MyParameter.ObjComboBox.Text = "abc* / tn*e";
                else
                MyParameter.ObjComboBox.Text = TempTxtStr;
            }
            // §PÂ_¬O§_·í«eª«¥ó¶}±Òªº¬Odefault, §Y¹w³]­È

            ObjListView.Controls.Add(MyParameter.ObjComboBox);

            // Handlers are attached only after Text is set, so the initial text does not raise a
            // handled TextChanged and cause an immediate write.
            KeyInputState = Input;
            MyParameter.ObjComboBox.Focus();

            MyParameter.ObjComboBox.Leave += new EventHandler(ObjComboBox_Leave);
            MyParameter.ObjComboBox.KeyDown += new KeyEventHandler(ObjComboBox_KeyDown);
            MyParameter.ObjComboBox.KeyPress += new KeyPressEventHandler(ObjComboBox_KeyPress);
            MyParameter.ObjComboBox.TextChanged += new EventHandler(ObjComboBox_TextChanged);
            MyParameter.ObjComboBox.DropDown += new EventHandler(ObjComboBox_DropDown);
            MyParameter.ObjComboBox.DropDownClosed += new EventHandler(ObjComboBox_DropDownClosed);
            MyParameter.ObjComboBox.MouseClick += new MouseEventHandler(ObjComboBox_MouseClick);
        }
        
        #endregion

        #region # ­×§ï¦r¦ê¤º¦r¤¸ªº rich text #

        /// <summary>
        /// «Ø¥ß¨C­Ó¼h¦ìªº¨¤¦â¥]¸Ë¦v¦ì¦r¦ê (¥ý²£¥Í°w¦s¸ê°T¡A¦A¥Ñ¦°¦ìÀÉ§ó§ó§ï)
        /// </summary>
        private byte CheckBeepSong(byte Mode)
        {// Mode = 131 ¡÷ "Beep 1","Beep 2" ¨â­Ó©Ô­µ¼Ò¦¡ < 4, Ã¸¹Ï¦³¨â­Ó¤£¦P¹ï¸Ü¤è¶ô
            // Only the range string at index 1 of Range_MT_XXX decides the result. "0~3" gives 4
            // and any other string gives 3.
            if (OBJ_Parameter.Range_MT_XXX[1] == "0~3")
                return 4;
            else
                return 3;
        }

        /// <summary>
        /// ½Æ»s¦r¦ê, ¨Ã«OÃÒ¤£Ä²ÄÀ¨ì­è©l¸ê®Æªí
        /// </summary>
        private string Swap_BinaryData(string SwapData, string CheckData)
        {
            // Starts from SwapData's bytes and sets each position listed in CheckData to '1' (byte
            // 49). CheckData is a list of indexes and "a~b" ranges separated by "," or ":". For
            // example, "0000" with "0,2~3" gives "1011".
            byte[] TempData = System.Text.Encoding.Default.GetBytes(SwapData);
            string TempStr = "";
            byte TempNum = 0;
            bool TempB = false;
            byte Num = 0;

            // TempStr collects the digits of the current number, TempNum keeps the start of a
            // pending range, and TempB says a "~" has been seen.
            for (; Num < CheckData.Length; Num++)
            {
                if (CheckData.Substring(Num, 1) == "," ||
                CheckData.Substring(Num, 1) == ":")
                {
                    // A separator ends the current entry: a range sets every position from its
                    // start to its end inclusive, and a single number sets one position.
                    if (TempB)
                    {
                        byte i = TempNum;
                        for (; i <= byte.Parse(TempStr); i++)
                            TempData[i] = (byte)49;
                    }
                    else
                        TempData[byte.Parse(TempStr)] = (byte)49;

                    TempStr = "";
                    TempNum = 0;
                    TempB = false;
                }
                else if (CheckData.Substring(Num, 1) == "~")
                {
                    // A "~" turns the digits read so far into the range start and begins
                    // collecting the range end.
                    TempNum = byte.Parse(TempStr);
                    TempB = true;
                    TempStr = "";
                }
                else
                    TempStr += CheckData.Substring(Num, 1);
            }

            // The last entry has no trailing separator, so it is applied after the loop. Only this
            // final range clamps its end to the last byte of the data.
            if (TempB)
            {
                byte CheckNum = byte.Parse(TempStr);
                if (CheckNum >= TempData.Length)
                    CheckNum = (byte)(TempData.Length - 1);// §@¸ê®Æ¨¾¤Wª½±µ ++ ¤£·|¦³¿ù½T°ÝÃD

                byte i = TempNum;
                for (; i <= CheckNum; i++)
                    TempData[i] = (byte)49;
            }
            else if (TempStr.Length > 0)
            {// ­È¨S¦³¥²¶¡ ~ ¤@©w­n¦³¬°²Ä¤G­È,§PÂ_¦³µLÃö³sªº¦ì¸m
                // A final single index is set only when digits are pending, so an empty CheckData
                // or a trailing separator changes nothing.
                TempData[byte.Parse(TempStr)] = (byte)49;
            }
            
            // Encoding.Default is used for both conversions, so for ASCII masks of '0' and '1' the
            // result has the same length as SwapData.
            return System.Text.Encoding.Default.GetString(TempData);
        }

        /// <summary>
        /// CheckB is a mask of '1' and '0' characters, one per entry in sItem. When the current
        /// table has a non-empty range string, the mask is rebuilt from the all-zero ClearB, so
        /// only the positions that range lists are shown.
        /// </summary>
        private void Add_ShowItem(string CheckB, string ClearB, string[] sItem, byte Begin)
        {
            byte ColorY;

            if (MyParameter.Check_Tab_Num == 1)
            {// MG_XXX //¥¨¥§³]©w¶µ¥Ø
                // Each tab reads its range string and its row-0 value at CheckTab_Place. Tabs 4
                // and 7 also use CheckTab_Index. An unknown tab returns before any item is added.
                if (OBJ_Parameter.Range_MG_XXX[MyParameter.CheckTab_Place] != null && OBJ_Parameter.Range_MG_XXX[MyParameter.CheckTab_Place].Length > 0)
                    CheckB = Swap_BinaryData(ClearB, OBJ_Parameter.Range_MG_XXX[MyParameter.CheckTab_Place]);

                ColorY = OBJ_Parameter.MG_XXX[0, MyParameter.CheckTab_Place];// Åý¹w³]¶}±Òªº combobox ©ó«Øºc®É¶Âªí
            }
            else if (MyParameter.Check_Tab_Num == 2)
            {// MR_XXX //Ū¨ú³]©w¶µ¥Ø
                if (OBJ_Parameter.Range_MR_XXX[MyParameter.CheckTab_Place] != null && OBJ_Parameter.Range_MR_XXX[MyParameter.CheckTab_Place].Length > 0)
                    CheckB = Swap_BinaryData(ClearB, OBJ_Parameter.Range_MR_XXX[MyParameter.CheckTab_Place]);

                ColorY = OBJ_Parameter.MR_XXX[0, MyParameter.CheckTab_Place];
            }
            else if (MyParameter.Check_Tab_Num == 3)
            {// MT_XXX //©Ô­µ»P¿è§@³]©w¶µ¥Ø
                if (OBJ_Parameter.Range_MT_XXX[MyParameter.CheckTab_Place] != null && OBJ_Parameter.Range_MT_XXX[MyParameter.CheckTab_Place].Length > 0)
                    CheckB = Swap_BinaryData(ClearB, OBJ_Parameter.Range_MT_XXX[MyParameter.CheckTab_Place]);

                ColorY = OBJ_Parameter.MT_XXX[0, MyParameter.CheckTab_Place];
            }
            else if (MyParameter.Check_Tab_Num == 8)
            {// MH_XXX //¨ä¥L¶µ¥Ø
                if (OBJ_Parameter.Range_MH_XXX[MyParameter.CheckTab_Place] != null && OBJ_Parameter.Range_MH_XXX[MyParameter.CheckTab_Place].Length > 0)
                    CheckB = Swap_BinaryData(ClearB, OBJ_Parameter.Range_MH_XXX[MyParameter.CheckTab_Place]);

                ColorY = OBJ_Parameter.MH_XXX[0, MyParameter.CheckTab_Place];
            }
            else if (MyParameter.Check_Tab_Num == 5)
            {// MQ_XXX //¤@Ãþ¹Ï®æ½X³]©w¶µ¥Ø
                if (OBJ_Parameter.Range_MQ_XXX[MyParameter.CheckTab_Place] != null && OBJ_Parameter.Range_MQ_XXX[MyParameter.CheckTab_Place].Length > 0)
                    CheckB = Swap_BinaryData(ClearB, OBJ_Parameter.Range_MQ_XXX[MyParameter.CheckTab_Place]);

                ColorY = OBJ_Parameter.MQ_XXX[0, MyParameter.CheckTab_Place];
            }
            else if (MyParameter.Check_Tab_Num == 4)
            {// MS_XXX //¬YÃþ¹Ï®æ½X³]©w¶µ¥Ø
                if (OBJ_Parameter.Range_MS_XXX[MyParameter.CheckTab_Place, MyParameter.CheckTab_Index] != null && OBJ_Parameter.Range_MS_XXX[MyParameter.CheckTab_Place, MyParameter.CheckTab_Index].Length > 0)
                    CheckB = Swap_BinaryData(ClearB, OBJ_Parameter.Range_MS_XXX[MyParameter.CheckTab_Place, MyParameter.CheckTab_Index]);

                ColorY = OBJ_Parameter.MS_XXX[0, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index];
            }
            else if (MyParameter.Check_Tab_Num == 7)
            {// SQR_XXX //QR code ³]©w¶µ¥Ø
                if (OBJ_Parameter.Range_SQR_XXX[MyParameter.CheckTab_Place, MyParameter.CheckTab_Index] != null && OBJ_Parameter.Range_SQR_XXX[MyParameter.CheckTab_Place, MyParameter.CheckTab_Index].Length > 0)
                    CheckB = Swap_BinaryData(ClearB, OBJ_Parameter.Range_SQR_XXX[MyParameter.CheckTab_Place, MyParameter.CheckTab_Index]);

                ColorY = OBJ_Parameter.SQR_XXX[0, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index];
            }
            else if (MyParameter.Check_Tab_Num == 6)
            {// ME_XXX //ªí­±³]©w¶µ¥Ø
                if (OBJ_Parameter.Range_ME_XXX[MyParameter.CheckTab_Place] != null && OBJ_Parameter.Range_ME_XXX[MyParameter.CheckTab_Place].Length > 0)
                    CheckB = Swap_BinaryData(ClearB, OBJ_Parameter.Range_ME_XXX[MyParameter.CheckTab_Place]);

                ColorY = OBJ_Parameter.ME_XXX[0, MyParameter.CheckTab_Place];
            }
            else if (MyParameter.Check_Tab_Num == 9)
            {// UHF_Function.UHF_XXX //UHF³]©w¶µ¥Ø´ú¸Õ¥Îªº¡A©Ò¥H¨S¦³¦Z¦Xrange¤]³]«ü¬O¨â­Ó³£¤£¦P¤èªkªí¹F¤è¦¡½è°£Binary Fix
                // Tab 9 has no range table, so the CheckB passed in is used unchanged.
                ColorY = UHF_Function.UHF_XXX[0, MyParameter.CheckTab_Place];
            }
            else return;

            // The row-0 value minus DefaulfBegin is the entry index that gets the "*" marker. A
            // value of DefaulfBegin + 1 stars the second entry.
            ColorY -= DefaulfBegin;
            string TempTxt = "";

            // The loop starts at Begin, so entries before it are never shown.
            for (byte Num = Begin; Num < CheckB.Length; Num++)
            {
                // A null entry ends the list. Arrays only partly filled by Add_FixedItem stop
                // here.
                if (sItem[Num] == null) 
                    return;

                TempTxt = sItem[Num];

                // An entry is added only if the mask has '1' at its position and its text is not
                // empty.
                if (CheckB.Substring(Num, 1) == "1" && TempTxt.Length > 0)
                {
                    if (ColorY == Num)
                        ComboBoxAddTxt("*" + TempTxt);
                    else
                        ComboBoxAddTxt(TempTxt);
                }
            }
        }

        /// <summary>
        /// Fills up to three labels for Mode and passes a mask whose length sets how many are
        /// offered. Modes below 9 give two choices ("11"), Mode 9 shows only entries 1 and 2 ("011"
        /// starting at 1), and all others give three ("111"). A Mode without labels leaves entry 0
        /// null, so nothing is added.
        /// </summary>
        private void Add_FixedItem(byte Mode)
        {
            string[] TempStr = new string[3];// Number 
            /* Use Number */
            if (Mode == 1 || Mode == 11)
            {
                TempStr[0] = "Off";
                TempStr[1] = "On";

                if (Mode == 11)
                    TempStr[2] = "Require";
            }
            else if (Mode == 2 || Mode == 12)
            {
                TempStr[0] = "Disable";
                TempStr[1] = "Enable";
                if (Mode == 12)
                    TempStr[2] = "Necessary";
            }
            else if (Mode == 3)
            {
                TempStr[0] = "Not send";
                TempStr[1] = "Send";
            }
            else if (Mode == 7)
            {
                TempStr[0] = "Normal";
                TempStr[1] = "UTF-8";
            }
            else if (Mode == 8)
            {
                TempStr[0] = "Disable CDV";
                TempStr[1] = "Enable CDV";
            }
            else if (Mode == 6)
            {
                TempStr[0] = "Normal";
                TempStr[1] = "Screen";
            }
            else if (Mode == 9 || Mode == 10)
            {
                // Mode 10 uses its own three labels only when Is2D_N1 is true and CheckTab_Place
                // is 10 or 11. Mode 9 leaves entry 0 unset, which the Begin of 1 below skips.
                if (Mode == 10 && OBJ_Parameter.Is2D_N1() && (MyParameter.CheckTab_Place == 11 || MyParameter.CheckTab_Place == 10))
                {
                    TempStr[0] = "Disable";
                    TempStr[1] = "Enable & not send CD";
                    TempStr[2] = "Enable & Send CD";
                }
                else
                {
                    if (Mode == 10)
                        TempStr[0] = "Disable CDV";

                    TempStr[1] = "Enable CDV not send CD";
                    TempStr[2] = "Enable CDV & Send CD";
                }
            }
            else if (Mode == 13)
            {
                TempStr[0] = "Single";
                TempStr[1] = "Twin";
                TempStr[2] = "Both";
            }
            else if (Mode == 14)
            {
                TempStr[0] = "Off Preamble";
                TempStr[1] = "System Code";
                TempStr[2] = "Number System";
            }
            else if (Mode == 16)
            {
                TempStr[0] = "Ignore";
                TempStr[1] = "Decode";
                TempStr[2] = "Autodiscriminate";
            }

            // Modes 1 and 2 fill no third label, and their two-character mask would not show one
            // anyway. Modes 11 and 12 add that label and fall into the three-entry mask.
            if (Mode < 9)
                Add_ShowItem("11", "00", TempStr, 0);

            else if (Mode == 9)
                Add_ShowItem("011", "000", TempStr, 1);
            else
                Add_ShowItem("111", "000", TempStr, 0);
        }

        /// <summary>
        /// Returns true for any Mode below 110 and for 116, 171, 173 and 177. Any other value, for
        /// example 150, gives false.
        /// </summary>
        private bool ChkAdd2Item(byte Mode)
        {
            if (Mode < 110)
                return true;
            else
            {
                switch (Mode)
                {
                    case 116:
                    case 171:
                    case 173:
                        return true;
                }

                if (Mode == 177)
                    return true;

                return false;
            }
        }

        #endregion
        
    }
}
