/*
 * Builds a text command sequence from the user's choices and stores it as bytes in
 * OBJ_Parameter.ME_XXX. Each Add button appends one dot-terminated token to Edit_listBox1: an
 * F-I., F-L., F-M. or E-O. item, or a quoted string. The constructor fills the barcode checklist
 * from the MS_XXX flags, then InitItemText splits previously saved text back into list items.
 * BTN_OK_Click joins the items, encodes them and writes a length byte plus the bytes into a
 * 200-slot area, zeroing the rest.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace BrideTo
{
    public partial class SET_NewEdit : Form
    {
        /// <summary>
        /// ItemText is the saved command text that InitItemText splits into list items.
        /// InitializeComponent must run first because it creates the list boxes both steps use.
        /// </summary>
        public SET_NewEdit(string ItemText)
        {
            InitializeComponent();

            //-------------
            // Set Program Icon
            string MyICO = MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico";
            // The icon is read from a file under MyParameter.ProgramPlace each time the form is
            // built.
            this.Icon = new System.Drawing.Icon(MyICO);

            //---------------------------------------
            // Init CheckedListBox of Filter Content
            //---------------------------------------
            if (CLB_Barcode.Items.Count > 0) CLB_Barcode.Items.Clear();
            // The designer's fixed list has already been discarded, so only codes whose MS_XXX[4,
            // code, 0] flag equals 1 appear. The code is the second index, and it is also the
            // two-character prefix that BTN_Add_FI_Click copies out of each entry.
            if (OBJ_Parameter.MS_XXX[4, 1, 0] == 1) CLB_Barcode.Items.Add("01 - Code 39");
            if (OBJ_Parameter.MS_XXX[4, 2, 0] == 1) CLB_Barcode.Items.Add("02 - Full ASCII Code39");
            if (OBJ_Parameter.MS_XXX[4, 3, 0] == 1) CLB_Barcode.Items.Add("03 - Code 32");
            if (OBJ_Parameter.MS_XXX[4, 5, 0] == 1) CLB_Barcode.Items.Add("05 - Codbar");
            if (OBJ_Parameter.MS_XXX[4, 9, 0] == 1) CLB_Barcode.Items.Add("09 - Interleaved 2 of 5");
            if (OBJ_Parameter.MS_XXX[4, 12, 0] == 1) CLB_Barcode.Items.Add("12 - IATA 2 of 5");
            if (OBJ_Parameter.MS_XXX[4, 13, 0] == 1) CLB_Barcode.Items.Add("13 - Matrix 2 of 5");
            if (OBJ_Parameter.MS_XXX[4, 14, 0] == 1) CLB_Barcode.Items.Add("14 - Industrial 2 of 5");
            if (OBJ_Parameter.MS_XXX[4, 15, 0] == 1) CLB_Barcode.Items.Add("15 - Code 11");

            if (OBJ_Parameter.MS_XXX[4, 16, 0] == 1) CLB_Barcode.Items.Add("16 - NEC 2 of 5");
            if (OBJ_Parameter.MS_XXX[4, 17, 0] == 1) CLB_Barcode.Items.Add("17 - Toshiba Code");
            if (OBJ_Parameter.MS_XXX[4, 18, 0] == 1) CLB_Barcode.Items.Add("18 - MSI Plessey");
            if (OBJ_Parameter.MS_XXX[4, 19, 0] == 1) CLB_Barcode.Items.Add("19 - UK Plessey");
            if (OBJ_Parameter.MS_XXX[4, 20, 0] == 1) CLB_Barcode.Items.Add("20 - Telepen");
            if (OBJ_Parameter.MS_XXX[4, 21, 0] == 1) CLB_Barcode.Items.Add("21 - EAN-13");
            if (OBJ_Parameter.MS_XXX[4, 22, 0] == 1) CLB_Barcode.Items.Add("22 - UPC-A");
            if (OBJ_Parameter.MS_XXX[4, 23, 0] == 1) CLB_Barcode.Items.Add("23 - EAN-8");
            if (OBJ_Parameter.MS_XXX[4, 24, 0] == 1) CLB_Barcode.Items.Add("24 - UPC-E");

            if (OBJ_Parameter.MS_XXX[4, 28, 0] == 1) CLB_Barcode.Items.Add("28 - Code 93");
            if (OBJ_Parameter.MS_XXX[4, 29, 0] == 1) CLB_Barcode.Items.Add("29 - Code 128");
            if (OBJ_Parameter.MS_XXX[4, 30, 0] == 1) CLB_Barcode.Items.Add("30 - EAN-128");
            if (OBJ_Parameter.MS_XXX[4, 32, 0] == 1) CLB_Barcode.Items.Add("32 - Databar 14");
            if (OBJ_Parameter.MS_XXX[4, 33, 0] == 1) CLB_Barcode.Items.Add("33 - Databar Limited");
            if (OBJ_Parameter.MS_XXX[4, 34, 0] == 1) CLB_Barcode.Items.Add("34 - Databar Expanded");

            if (OBJ_Parameter.MS_XXX[4, 70, 0] == 1) CLB_Barcode.Items.Add("70 - QR Code");
            if (OBJ_Parameter.MS_XXX[4, 71, 0] == 1) CLB_Barcode.Items.Add("71 - Micro QR");
            if (OBJ_Parameter.MS_XXX[4, 72, 0] == 1) CLB_Barcode.Items.Add("72 - PDF417");
            if (OBJ_Parameter.MS_XXX[4, 73, 0] == 1) CLB_Barcode.Items.Add("73 - MicroPDF417");
            if (OBJ_Parameter.MS_XXX[4, 74, 0] == 1) CLB_Barcode.Items.Add("74 - Data Matrix");
            if (OBJ_Parameter.MS_XXX[4, 75, 0] == 1) CLB_Barcode.Items.Add("75 - MaxiCode");
            if (OBJ_Parameter.MS_XXX[4, 76, 0] == 1) CLB_Barcode.Items.Add("76 - HanXin Code");
            if (OBJ_Parameter.MS_XXX[4, 79, 0] == 1) CLB_Barcode.Items.Add("79 - Aztec Code");

            //--------------------
            // Init Current Value
            InitItemText(ItemText);
        }

        /// <summary>
        /// Walks the text one character at a time, starting a new item at each four-character flag
        /// and keeping quoted text as its own item. For example, "F-L.1.99.\"AB\"." yields
        /// "F-L.1.99." and "\"AB\".": the closing quote pushes the pending flag text first, then
        /// the quoted part with its dot.
        /// </summary>
        private void InitItemText(string ShowText)
        {
            // sText gathers the current flag item; mText gathers quoted text, including its quote
            // marks, while IsString is true.
            string sText = "";                       // Single Information
            string mText = "";                       // Special Information
            bool IsString = false;
            for (byte i = 0; i < ShowText.Length; i++)
            {
                string sFlag = ShowText.Substring(i, 1);
                // Four characters are read only while i < Length - 4, so the last positions are
                // handled one character at a time and cannot start a flag.
                if (i < ShowText.Length - 4) sFlag = ShowText.Substring(i, 4);
                if (sFlag == "F-I." || sFlag == "F-L." || sFlag == "F-M." || sFlag == "E-O.")
                {
                    // An unclosed quote is folded into the pending item before that item is
                    // pushed, so its text is not lost.
                    if (IsString) sText += mText;
                    if (sText.Length > 0) Edit_listBox1.Items.Add(sText);

                    sText = sFlag;
                    // Skips the three remaining flag characters; the loop's own increment steps
                    // past the fourth.
                    i = (byte)(i + 3);
                    IsString = false;
                    mText = "";
                }
                else if (ShowText.Substring(i, 1) == "\"")
                {
                    mText += ShowText.Substring(i, 1);
                    
                    if (IsString)
                    {
                        if (sText.Length > 0) Edit_listBox1.Items.Add(sText);

                        // A dot right after the closing quote stays with the quoted item, giving
                        // the same shape BTN_Add_ES_Click produces.
                        if (ShowText.Substring(i + 1, 1) == ".")
                        {
                            mText += ShowText.Substring(i + 1, 1);
                            i++;
                        }
                        Edit_listBox1.Items.Add(mText);
                        IsString = false;
                        mText = "";
                        sText = "";
                    }
                    else IsString = true;
                }
                else
                {
                    if (IsString) mText += ShowText.Substring(i, 1);
                    else sText += ShowText.Substring(i, 1);
                }
            }
            // Text left over at the end, whether a flag item or an unclosed quote, is still added.
            if (sText.Length > 0) Edit_listBox1.Items.Add(sText);
            if (mText.Length > 0) Edit_listBox1.Items.Add(mText);
        }

        private void BTN_ClearAll_Click(object sender, EventArgs e)
        {
            if (Edit_listBox1.Items.Count > 0) Edit_listBox1.Items.Clear();
        }

        private void BTN_DeleteItem_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and then the list is left unchanged.
            if (Edit_listBox1.SelectedIndex != -1) Edit_listBox1.Items.RemoveAt(Edit_listBox1.SelectedIndex);
        }


        //==================
        // Filter ID Code
        //==================
        private void BTN_ClearID_Click(object sender, EventArgs e)
        {
            // Only unchecks the boxes; items already added to the command list stay.
            for (byte a = 0; a < CLB_Barcode.Items.Count; a++)
            {
                CLB_Barcode.SetItemChecked(a, false);
            }
        }

        private void BTN_Add_FI_Click(object sender, EventArgs e)
        {
            string saveInfo = "F-I.";

            // Each checked entry contributes its first two characters plus a dot. Checking "21 -
            // EAN-13" and "29 - Code 128" gives "F-I.21.29.".
            for (byte a = 0; a < CLB_Barcode.Items.Count; a++)
            {
                if (CLB_Barcode.GetItemChecked(a))
                {
                    string saveID = CLB_Barcode.Items[a].ToString();
                    saveInfo = saveInfo + saveID.Substring(0, 2) + ".";
                }
            }

            // A length of exactly 4 means nothing was checked, and then no item is added.
            if (saveInfo.Length > 4)
            {
                Edit_listBox1.Items.Add(saveInfo);
                // Scrolls so the newest item is visible.
                Edit_listBox1.TopIndex = Edit_listBox1.Items.Count - 1;
            }
        }

        //==================
        // Filter Length
        //==================
        private void BTN_Add_FL_Click(object sender, EventArgs e)
        {
            string saveInfo = "F-L.";
            // Both values lie in 1..99, and the defaults give "F-L.1.99.". Min is not compared
            // with Max.
            saveInfo = saveInfo + Convert.ToString(NUD_Min.Value) + ".";
            saveInfo = saveInfo + Convert.ToString(NUD_Max.Value) + ".";
            Edit_listBox1.Items.Add(saveInfo);
            Edit_listBox1.TopIndex = Edit_listBox1.Items.Count - 1;
        }

        //==================
        // Filter Identical
        //==================
        private void BTN_Add_FM_Click(object sender, EventArgs e)
        {
            string saveInfo = "F-M.";

            // Position 5 gives "F-M.5."; Any Position gives "F-M.<a>.".
            if (RB_Position.Checked)
            {
                saveInfo += Convert.ToString(NUD_Position.Value) + ".";
            }
            else if (RB_AnyPosition.Checked)
            {
                saveInfo += "<a>.";
            }
            else if (RB_LastPosition.Checked)
            {
                // The stored offset is NUD_Minus minus 1. A value of 1 gives "<e>." and a value of
                // 3 gives "<e>-2.".
                saveInfo += "<e>";
                if (NUD_Minus.Value > 1)
                {
                    saveInfo += "-" + Convert.ToString(NUD_Minus.Value - 1);
                }
                saveInfo += ".";
            }

            // With an empty string, the position part built above is dropped and nothing is added.
            if (Txt_IdenticalString.Text != "")
            {
                saveInfo += "\"" + Txt_IdenticalString.Text + "\".";
                Edit_listBox1.Items.Add(saveInfo);
                Edit_listBox1.TopIndex = Edit_listBox1.Items.Count - 1;
            }
        }

        //==================
        // Additional String
        //==================
        private void BTN_Add_ES_Click(object sender, EventArgs e)
        {
            if (Txt_Additional.Text != "")
            {
                // The label warns against some characters, but the text is not checked before it
                // is quoted and stored.
                string saveInfo = "\"" + Txt_Additional.Text + "\".";
                Edit_listBox1.Items.Add(saveInfo);
                Edit_listBox1.TopIndex = Edit_listBox1.Items.Count - 1;
            }
        }

        //==================
        // Edit Output
        //==================
        private void BTN_Add_EO_Click(object sender, EventArgs e)
        {
            // The item holds a start part followed by an end part, e.g. From Position 1 and Number
            // 5 give "E-O.1.5.".
            string saveInfo = "E-O.";

            //------------------------
            // StartPosition - Begin
            //------------------------
            if (RB_FromPosition.Checked)
            {
                saveInfo += Convert.ToString(NUD_FromPosition.Value) + ".";
            }
            else if (RB_FromLast.Checked)
            {
                saveInfo += "<e>";
                if (NUD_FromLast.Value > 1)
                {
                    saveInfo += "-" + Convert.ToString(NUD_FromLast.Value - 1);
                }
                saveInfo += ".";
            }
            else if (RB_FromAfter.Checked)
            {
                // An empty match text returns at once, so no item is added at all.
                if (Txt_Start.Text == "") return;
                saveInfo += "\"" + Txt_Start.Text + "\"";

                // NUD_FromAfter has no Minimum set, so it can be 0, and 0 adds no modifier.
                // Otherwise "Offset -", "Offset +" and "Find N-th" append "-n", "+n" or "*n". Text
                // "AB" with Offset + 2 gives "\"AB\"+2.".
                if (NUD_FromAfter.Value < 1) { }
                else if (CB_FromAfter.SelectedIndex == 0 || CB_FromAfter.Text == "Offset -")
                {
                    saveInfo += "-" + Convert.ToString(NUD_FromAfter.Value);
                }
                else if (CB_FromAfter.SelectedIndex == 1 || CB_FromAfter.Text == "Offset +")
                {
                    saveInfo += "+" + Convert.ToString(NUD_FromAfter.Value);
                }
                else if (CB_FromAfter.SelectedIndex == 2 || CB_FromAfter.Text == "Find N-th")
                {
                    saveInfo += "*" + Convert.ToString(NUD_FromAfter.Value);
                }
                saveInfo += ".";
            }

            //------------------------
            // EndPosition - End
            //------------------------
            if (RB_End_Number.Checked)
            {
                saveInfo += Convert.ToString(NUD_End_Number.Value) + ".";
            }
            else if (RB_All_Remaing.Checked)
            {
                saveInfo += "<e>";
                // Same rule as the start side: a value of 1 gives "<e>." and a value of 4 gives
                // "<e>-3.".
                if (NUD_All_Remaing.Value > 1)
                {
                    saveInfo += "-" + Convert.ToString(NUD_All_Remaing.Value - 1);
                }
                saveInfo += ".";
            }
            else if (RB_End_After.Checked)
            {
                // Returning here also discards the start part already built.
                if (Txt_End_After.Text == "") return;
                saveInfo += "\"" + Txt_End_After.Text + "\"";

                if (NUD_End_After.Value < 1) { }
                else if (CB_End_After.SelectedIndex == 0 || CB_End_After.Text == "Offset -")
                {
                    saveInfo += "-" + Convert.ToString(NUD_End_After.Value);
                }
                else if (CB_End_After.SelectedIndex == 1 || CB_End_After.Text == "Offset +")
                {
                    saveInfo += "+" + Convert.ToString(NUD_End_After.Value);
                }
                else if (CB_End_After.SelectedIndex == 2 || CB_End_After.Text == "Find N-th")
                {
                    saveInfo += "*" + Convert.ToString(NUD_End_After.Value);
                }
                saveInfo += ".";
            }

            Edit_listBox1.Items.Add(saveInfo);
            Edit_listBox1.TopIndex = Edit_listBox1.Items.Count - 1;
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            //------------------
            // Save to Mem
            int i = 0; string sText = "";
            if (Edit_listBox1.Items.Count > 0)
            {
                // Items are joined with no separator; each already ends in its own dot.
                for (i = 0; i < Edit_listBox1.Items.Count; i++) sText += Edit_listBox1.Items[i].ToString();
                // The count is taken in bytes from the system ANSI code page, so it can differ
                // from the character count. The text must fit the 200-slot area.
                byte[] bText = Encoding.Default.GetBytes(sText);
                if (bText.Length > 200)
                {
                    // After this message nothing is stored and the form stays open for editing.
                    MessageBox.Show("The command text is longer than 200 bytes. Please remove some items.");
                    return;
                }

                // The byte count goes at CheckTab_Place, and the bytes themselves start at
                // CheckTab_Index.
                OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place] = (byte)bText.Length;
                for (i = 0; i < bText.Length; i++) OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Index + i] = bText[i];
            }
            else OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place] = 0;

            // i continues from where the copy stopped, or from 0 for an empty list. With 37 bytes,
            // slots 37 to 199 are zeroed so old bytes never remain.
            for (; i < 200; i++) OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Index + i] = 0;

            // Closes without setting a DialogResult; the result is read back through ME_XXX.
            this.Close();
        }
    }
}
