/*
 * Provides two in-place editors that float over the second column of a settings ListView and write
 * into row 3 of MyParameter.BarcodeSetTable. CreateObj_NUD_From builds a minutes:seconds pair with
 * save and cancel buttons, stored as single bytes at columns 162 and 169. CreateObj_NumericUpDown
 * builds one spinner for a 16-bit value held as two bytes starting at MyParameter.CheckTab_Place.
 * Both keep their controls in MyParameter and the list in ObjListView, and on closing they unhook
 * handlers, dispose the controls and call LVI_Place for the focused row.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;

namespace BrideTo
{
    public partial class ZALRIVO_Window
    {
        Byte ItemIndex = 0;
        /// <summary>
        /// Disposing controls left from an earlier call keeps repeated opens from stacking controls
        /// on the list. All controls sit on the row of subitem 1, offset from its left edge:
        /// minutes at +0, colon at +51, seconds at +67, save at +120, cancel at +150.
        /// </summary>
        void CreateObj_NUD_From(ListView ObjList, ListViewItem ObjLVI)
        {
            if (MyParameter.Obj_ButtonExit != null) MyParameter.Obj_ButtonExit.Dispose();
            if (MyParameter.Obj_ButtonSave != null) MyParameter.Obj_ButtonSave.Dispose();
            if (MyParameter.Obj_NUD_Minute != null) MyParameter.Obj_NUD_Minute.Dispose();
            if (MyParameter.Obj_NUD_Sec != null) MyParameter.Obj_NUD_Sec.Dispose();
            if (MyParameter.Obj_LabelShow != null) MyParameter.Obj_LabelShow.Dispose();
            ObjListView = ObjList; Int32 Add_X = 150; String ObjFile;
            MyParameter.Obj_ButtonExit = new Button(); MyParameter.Obj_ButtonExit.Location = new Point(ObjLVI.SubItems[1].Bounds.Location.X + Add_X, ObjLVI.SubItems[1].Bounds.Location.Y);
            MyParameter.Obj_ButtonExit.Size = new Size(25, ObjLVI.SubItems[1].Bounds.Height);
            MyParameter.Obj_ButtonExit.Text = ""; ObjFile = MyParameter.ProgramPlace + "\\Picture\\Disable.bmp";
            MyParameter.Obj_ButtonExit.BackgroundImage = new Bitmap(ObjFile, true); MyParameter.Obj_ButtonExit.BackgroundImageLayout = ImageLayout.Zoom;
            ObjListView.Controls.Add(MyParameter.Obj_ButtonExit);

            // Save
            MyParameter.Obj_ButtonSave = new Button(); MyParameter.Obj_ButtonSave.Location = new Point(ObjLVI.SubItems[1].Bounds.Location.X + Add_X - 30, ObjLVI.SubItems[1].Bounds.Location.Y);
            MyParameter.Obj_ButtonSave.Size = new Size(25, ObjLVI.SubItems[1].Bounds.Height);
            MyParameter.Obj_ButtonSave.Text = ""; ObjFile = MyParameter.ProgramPlace + "\\Picture\\Enable.Bmp";
            MyParameter.Obj_ButtonSave.BackgroundImage = new Bitmap(ObjFile, true); MyParameter.Obj_ButtonSave.BackgroundImageLayout = ImageLayout.Zoom;
            ObjListView.Controls.Add(MyParameter.Obj_ButtonSave);

            
            MyParameter.Obj_NUD_Sec = new NumericUpDown(); MyParameter.Obj_NUD_Sec.Location = new Point(ObjLVI.SubItems[1].Bounds.Location.X + 67, ObjLVI.SubItems[1].Bounds.Location.Y);
            // Assigning a value outside a NumericUpDown's Minimum..Maximum throws
            // ArgumentOutOfRangeException, so column 169 must hold at most 59 here.
            MyParameter.Obj_NUD_Sec.Font = new Font("Tahoma", 9, FontStyle.Bold); MyParameter.Obj_NUD_Sec.Maximum = 59;
            MyParameter.Obj_NUD_Sec.Size = new Size(50, ObjLVI.SubItems[1].Bounds.Height); MyParameter.Obj_NUD_Sec.ForeColor = Color.MediumBlue;
            MyParameter.Obj_NUD_Sec.Value = MyParameter.BarcodeSetTable[3, 169]; ObjListView.Controls.Add(MyParameter.Obj_NUD_Sec);

            MyParameter.Obj_LabelShow = new Label(); MyParameter.Obj_LabelShow.Text = ":"; MyParameter.Obj_LabelShow.BorderStyle = BorderStyle.Fixed3D;
            MyParameter.Obj_LabelShow.Font = new Font("Tahoma", 12, FontStyle.Bold);
            MyParameter.Obj_LabelShow.Location = new Point(ObjLVI.SubItems[1].Bounds.Location.X + 51, ObjLVI.SubItems[1].Bounds.Location.Y);
            MyParameter.Obj_LabelShow.Size = new Size(15, ObjLVI.SubItems[1].Bounds.Height);
            ObjListView.Controls.Add(MyParameter.Obj_LabelShow);

            MyParameter.Obj_NUD_Minute = new NumericUpDown(); MyParameter.Obj_NUD_Minute.Location = new Point(ObjLVI.SubItems[1].Bounds.Location.X, ObjLVI.SubItems[1].Bounds.Location.Y);
            // The same limit applies to minutes: column 162 must hold at most 60.
            MyParameter.Obj_NUD_Minute.Font = new Font("Tahoma", 9, FontStyle.Bold); MyParameter.Obj_NUD_Minute.Maximum = 60;
            MyParameter.Obj_NUD_Minute.Size = new Size(50, ObjLVI.SubItems[1].Bounds.Height); MyParameter.Obj_NUD_Minute.ForeColor = Color.MediumBlue;
            MyParameter.Obj_NUD_Minute.Value = MyParameter.BarcodeSetTable[3, 162]; MyParameter.Obj_NUD_Minute.RightToLeft = RightToLeft.Yes;
            ObjListView.Controls.Add(MyParameter.Obj_NUD_Minute);

            // Marks the minute editor as open; the cancel handler sets it back to 0.
            MyParameter.bObj_RunType = 1;
            MyParameter.Obj_ButtonSave.Click += new EventHandler(Obj_ButtonSave_Click);
            MyParameter.Obj_ButtonExit.Click += new EventHandler(Obj_ButtonExit_Click);
            
            MyParameter.Obj_NUD_Minute.Focus();
        }
        void Obj_ButtonSave_Click(Object sender, EventArgs e) 
        {
            // Minutes are stored as entered. Below 60 minutes, a total under 10 seconds is raised
            // to 10 seconds: 0:05 saves as 0:10, while 1:05 keeps 5. At 60 minutes the seconds are
            // forced to 0, so 60:30 saves as 60:00.
            MyParameter.BarcodeSetTable[3, 162] = (Byte)MyParameter.Obj_NUD_Minute.Value;
            if (MyParameter.Obj_NUD_Minute.Value < 60) {
                if (MyParameter.Obj_NUD_Minute.Value < 1 && MyParameter.Obj_NUD_Sec.Value < 10) MyParameter.BarcodeSetTable[3, 169] = 10;
                else MyParameter.BarcodeSetTable[3, 169] = (Byte)MyParameter.Obj_NUD_Sec.Value;
            } else MyParameter.BarcodeSetTable[3, 169] = 0;

            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            MyParameter.Obj_ButtonSave.Click -= new EventHandler(Obj_ButtonSave_Click);
            MyParameter.Obj_ButtonExit.Click -= new EventHandler(Obj_ButtonExit_Click);
            MyParameter.Obj_NUD_Minute.Dispose(); MyParameter.Obj_NUD_Sec.Dispose();
            MyParameter.Obj_LabelShow.Dispose();
            MyParameter.Obj_ButtonSave.Dispose(); MyParameter.Obj_ButtonExit.Dispose();
            if (ObjListView.FocusedItem != null) LVI_Place(ObjListView.FocusedItem.Index);
        }
        void Obj_ButtonExit_Click(Object sender, EventArgs e)
        {
            // Cancel leaves both table bytes unchanged and only tears down the controls.
            MyParameter.bObj_RunType = 0;
            MyParameter.Obj_ButtonSave.Click -= new EventHandler(Obj_ButtonSave_Click);
            MyParameter.Obj_ButtonExit.Click -= new EventHandler(Obj_ButtonExit_Click);
            MyParameter.Obj_NUD_Minute.Dispose(); MyParameter.Obj_NUD_Sec.Dispose();
            MyParameter.Obj_LabelShow.Dispose();
            MyParameter.Obj_ButtonSave.Dispose(); MyParameter.Obj_ButtonExit.Dispose();
            if (ObjListView.FocusedItem != null) LVI_Place(ObjListView.FocusedItem.Index);
        }
        /// <summary>
        /// The spinner takes the font, position and size of subitem 1 so it covers that cell. Its
        /// range is 1..DefaultIndexInt, so the value read by NUD_Value must fall in that range or
        /// the Value assignment throws.
        /// </summary>
        void CreateObj_NumericUpDown(ListView ObjList, ListViewItem ObjLVI)
        {
            if (MyParameter.ObjNUD_Int != null) MyParameter.ObjNUD_Int.Dispose();
            ObjListView = ObjList;
            MyParameter.ObjNUD_Int = new NumericUpDown(); MyParameter.ObjNUD_Int.Font = ObjLVI.Font; MyParameter.ObjNUD_Int.Location = ObjLVI.SubItems[1].Bounds.Location;
            MyParameter.ObjNUD_Int.Minimum = 1; MyParameter.ObjNUD_Int.Maximum = DefaultIndexInt;
            MyParameter.ObjNUD_Int.Size = ObjLVI.SubItems[1].Bounds.Size; MyParameter.ObjNUD_Int.ForeColor = Color.MediumBlue;
            MyParameter.ObjNUD_Int.Value = NUD_Value(); ObjListView.Controls.Add(MyParameter.ObjNUD_Int); MyParameter.ObjNUD_Int.Focus();
            MyParameter.ObjNUD_Int.Leave += new EventHandler(ObjNUD_Int_Leave);
            MyParameter.ObjNUD_Int.KeyPress += new KeyPressEventHandler(ObjNUD_Int_KeyPress);
        }
        /// <summary>
        /// Joins the bytes at CheckTab_Place (high) and CheckTab_Place+1 (low) as hex text and
        /// parses it: 0x01 and 0x2C give "012C", which is 300.
        /// </summary>
        UInt16 NUD_Value()
        {
            String TempStr = ""; 
            for (Byte sz1 = 0; sz1 < 2; sz1++){
                TempStr += System.Convert.ToString(MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place + sz1], 16).PadLeft(2, '0').ToUpper();
            } return System.Convert.ToUInt16(TempStr, 16);
        }
        /// <summary>
        /// Enter saves then closes, Escape closes without saving; both call ObjNUD_Int_Leave
        /// directly.
        /// </summary>
        void ObjNUD_Int_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 || e.KeyChar == 27) {
                if (e.KeyChar == 13) WriteObjNUD_Int();
                ObjNUD_Int_Leave(sender, e);
            } else if (e.KeyChar >= 48 && e.KeyChar <= 57) {
                // When the value is already at Maximum, a digit starts a new number instead of
                // appending: '0' sets Minimum, another digit d sets max(d, Minimum). Zeroing
                // KeyChar swallows the key and {END} moves the caret after the new text.
                if (MyParameter.ObjNUD_Int.Value >= MyParameter.ObjNUD_Int.Maximum) {
                    if (e.KeyChar == 48) MyParameter.ObjNUD_Int.Value = MyParameter.ObjNUD_Int.Minimum;
                    else MyParameter.ObjNUD_Int.Value = Math.Max(e.KeyChar - 48, MyParameter.ObjNUD_Int.Minimum);
                    e.KeyChar = (Char)0; SendKeys.Send("{END}");
                }
                else
                {
                    // Check2Int is the largest value that may still take another digit: 99 when
                    // Maximum exceeds 1000, 9 when it exceeds 100, otherwise Maximum itself. With
                    // Maximum 500, a value of 60 is above 9 and 600 exceeds 500, so it is clamped
                    // to 500 and the digit dropped.
                    Int32 Check2Int = (Int32)MyParameter.ObjNUD_Int.Maximum;
                    if (MyParameter.ObjNUD_Int.Maximum > 1000) Check2Int = 99;
                    else if (MyParameter.ObjNUD_Int.Maximum > 100) Check2Int = 9;
                    if (MyParameter.ObjNUD_Int.Value > Check2Int)
                    {
                        if (MyParameter.ObjNUD_Int.Value * 10 > MyParameter.ObjNUD_Int.Maximum) {
                            MyParameter.ObjNUD_Int.Value = MyParameter.ObjNUD_Int.Maximum; e.KeyChar = (Char)0; SendKeys.Send("{END}");
                        }
                    }
                }
            }
        }
        void ObjNUD_Int_Leave(Object sender, EventArgs e)
        {
            // Unhooking before Dispose keeps a Leave raised during disposal from running this
            // teardown a second time.
            MyParameter.ObjNUD_Int.KeyPress -= new KeyPressEventHandler(ObjNUD_Int_KeyPress);
            MyParameter.ObjNUD_Int.Leave -= new EventHandler(ObjNUD_Int_Leave);
            MyParameter.ObjNUD_Int.Dispose();
            if (ObjListView.FocusedItem != null) LVI_Place(ObjListView.FocusedItem.Index);
        }
        void WriteObjNUD_Int()
        {
            // Splits the value into big-endian bytes, the reverse of NUD_Value: 300 becomes
            // "012C", writing 0x01 at CheckTab_Place and 0x2C after it.
            String TempStr = System.Convert.ToString((Int32)MyParameter.ObjNUD_Int.Value, 16).PadLeft(4, '0').ToUpper();
            MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place] = System.Convert.ToByte(TempStr.Substring(0, 2), 16);
            MyParameter.BarcodeSetTable[3, (MyParameter.CheckTab_Place +1)] = System.Convert.ToByte(TempStr.Substring(2, 2), 16);

        }
    }         
}
