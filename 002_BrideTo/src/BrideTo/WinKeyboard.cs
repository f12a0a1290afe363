/*
 * Shows a hex grid in the form's background image and lets the user build byte values by clicking
 * its cells or by typing, then writes the result back into shared tables in MyParameter,
 * OBJ_Parameter and UHF_Function. MyParameter.bRunType selects the mode, and the constructor, the
 * OK handler, the mouse handler and the key filter all branch on it. Mode 50 returns a single
 * picked byte, mode 3 edits two barcode table bytes, mode 4 edits a count-prefixed byte run in the
 * table chosen by Check_Tab_Num, modes 5 and 6 edit a find/replace character pair, and the
 * remaining modes edit a command string and its name. A click first draws a pressed-cell overlay,
 * which the mouse-up handler removes, and then delivers the byte to the mode's target.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace BrideTo
{
	/// <summary>
	/// WinKeyboard 的摘要描述。
	/// </summary>
	public class WinKeyboard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Second entry box: holds the command name when bRunType is 1, or the replacement
		/// character in modes 5 and 6; it starts hidden.
		/// </summary>
		private System.Windows.Forms.TextBox txt_Name;
		private System.Windows.Forms.Label lab_Name;
		private System.Windows.Forms.Button btn_Clear;
		private System.Windows.Forms.Button btn_OK;
		/// <summary>
		/// Main entry box; grid clicks insert at its caret, and in modes 3 and 4 its text is parsed
		/// into bytes by btn_OK_Click.
		/// </summary>
		private System.Windows.Forms.TextBox txt_Input;

    /// <summary>
    /// Used only by CreateWordButton to copy the clicked grid cell from the form's surface into a
    /// bitmap.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("gdi32.dll")]
    private static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, Int32 dwRop);

    /// <summary>
    /// Overlay showing the pressed cell; each click disposes the previous one and adds a new one,
    /// and MouseUp disposes it.
    /// </summary>
    private PictureBox ObjPicture = new PictureBox();
    /// <summary>
    /// In modes 5 and 6, chooses which box the next grid click fills: 1 for txt_Input, 2 for
    /// txt_Name. The focus handlers and the click handler both set it.
    /// </summary>
    private Byte RunInText = 0;

    /// <summary>
    /// 設計工具所需的變數。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

		public WinKeyboard()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();

      // The icon is loaded from a fixed subfolder of MyParameter.ProgramPlace; the Icon
      // constructor throws if the file is missing.
      string IcoPath = MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico";
      this.Icon = new Icon(IcoPath);

      txt_Input.Text = "";

      // Picker mode: SendOrder is emptied and the entry controls are hidden, so the form can only
      // end by a grid click (which sets SendOrder and closes) or by closing the window, which
      // leaves SendOrder empty.
      if (MyParameter.bRunType == 50)
      {
        MyParameter.SendOrder = "";
        txt_Input.Visible = false;
        btn_Clear.Visible = false;
        btn_OK.Visible = false;
      }
      else if (MyParameter.bRunType == 3)
      {
        // Shows index 141 first and 139 second; btn_OK_Click writes DT[0] and DT[1] back to the
        // same indices in the same order.
        txt_Input.SelectedText = MyParameter.gSwapASCII((byte)MyParameter.BarcodeSetTable[3, 141]) + MyParameter.gSwapASCII((byte)MyParameter.BarcodeSetTable[3, 139]);
      }
      else if (MyParameter.bRunType == 4)
      {
        // The byte just before CheckTab_Place holds how many data bytes follow it. E.g.
        // CheckTab_Place 10 reads the count at [3,9] and the data at [3,10] onward. MS_XXX keeps
        // CheckTab_Place as a fixed middle index and offsets by CheckTab_Index instead. A
        // Check_Tab_Num outside 1, 2, 3, 4, 6 and 9 leaves the count at 0, so nothing is shown.
        Byte ItemCount = 0;
        if (MyParameter.Check_Tab_Num == 1)
          ItemCount = OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place - 1];
        else if (MyParameter.Check_Tab_Num == 2)
          ItemCount = OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place - 1];
        else if (MyParameter.Check_Tab_Num == 3)
          ItemCount = OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place - 1];
        else if (MyParameter.Check_Tab_Num == 4)
          ItemCount = OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index - 1];
        else if (MyParameter.Check_Tab_Num == 6)
          ItemCount = OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place - 1];
        else if (MyParameter.Check_Tab_Num == 9)
          ItemCount = UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place - 1];

        for (Byte count = 0; count < ItemCount; count++)
        {
          if (MyParameter.Check_Tab_Num == 1)
          {
            // At position 122 with O_IsEuropeType set, the two characters sit at the odd offsets
            // +1 and +3. The loop breaks after one pass, so exactly two characters are shown when
            // the count is at least 1. btn_OK_Click writes this same layout.
            if (MyParameter.O_IsEuropeType > 0 && MyParameter.CheckTab_Place == 122)
            {
              txt_Input.SelectedText = MyParameter.DT_CharSwapASCII(OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + 1]);
              txt_Input.SelectedText = MyParameter.DT_CharSwapASCII(OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + 3]);
              break;
            }
            else
              txt_Input.SelectedText = MyParameter.gSwapASCII(OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + count]);
          }
          else if (MyParameter.Check_Tab_Num == 2)
            txt_Input.SelectedText = MyParameter.gSwapASCII(OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place + count]);
          else if (MyParameter.Check_Tab_Num == 3)
            txt_Input.SelectedText = MyParameter.gSwapASCII(OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place + count]);
          else if (MyParameter.Check_Tab_Num == 4)
            txt_Input.SelectedText = MyParameter.gSwapASCII(OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + count]);
          else if (MyParameter.Check_Tab_Num == 6)
            txt_Input.SelectedText = MyParameter.gSwapASCII(OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place + count]);
          else if (MyParameter.Check_Tab_Num == 9)
            txt_Input.SelectedText = MyParameter.gSwapASCII(UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place + count]);
        }
      }
      else if (MyParameter.bRunType == 5 || MyParameter.bRunType == 6)
      {
        // The first grid click fills txt_Input; the click handler then switches RunInText to the
        // other box.
        RunInText = 1;

        // Both boxes shrink to the Clear button's width, and txt_Name moves up onto txt_Input's
        // row, so the two single characters sit side by side.
        txt_Input.Size = new Size(btn_Clear.Width, txt_Input.Height);

        txt_Name.Visible = true;
        txt_Name.Location = new Point(txt_Name.Location.X + 70, txt_Input.Location.Y);
        txt_Name.Size = new Size(btn_Clear.Width, txt_Name.Height);

        lab_Name.Visible = true;
        lab_Name.Location = new Point(lab_Name.Location.X - 24, txt_Input.Location.Y + 4);
        lab_Name.Text = "Replace character ->";

        Byte Value1, Value2;
        // Mode 6 keeps the pair in BarcodeSetTable, with the find character at CheckTab_Place+1
        // and the replacement at CheckTab_Place. Mode 5 keeps it in SQR_XXX rows 7 and 8 at column
        // CheckTab_Index. btn_OK_Click writes to the same slots.
        if (MyParameter.bRunType == 6)
        {
          Value1 = MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place + 1];
          Value2 = MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place];
        }
        else
        {
          Value1 = OBJ_Parameter.SQR_XXX[3, 7, MyParameter.CheckTab_Index];
          Value2 = OBJ_Parameter.SQR_XXX[3, 8, MyParameter.CheckTab_Index];
        }

        txt_Input.Text = MyParameter.DT_CharSwapASCII(Value1);
        txt_Name.Text = MyParameter.DT_CharSwapASCII(Value2);
      }
      else
      {
        // Any other mode edits the stored command text; the name controls are only made visible
        // when bRunType is 1.
        txt_Input.SelectedText = MyParameter.SendOrder;
        txt_Name.Text = MyParameter.OrderName;
        if (MyParameter.bRunType == 1)
        {
          lab_Name.Visible = true;
          txt_Name.Visible = true;
        }
      }
		}

		/// <summary>
		/// The name box is cleared only in the modes that use it.
		/// </summary>
		private void btn_Clear_Click(object sender, System.EventArgs e)
		{
			txt_Input.Text = "";
			if(MyParameter.bRunType == 1 || MyParameter.bRunType == 5 || MyParameter.bRunType == 6)
				txt_Name.Text = "";
		}

		/// <summary>
		/// Commits the edit for the current mode. Modes 3 and 4 parse the text into bytes. Modes 5
		/// and 6 check for a clashing rule before storing. Other modes store the raw strings. A
		/// validation failure returns without closing the form.
		/// </summary>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
      if (MyParameter.bRunType == 3 || MyParameter.bRunType == 4)
      {
        // Empty input erases the value. In mode 4, ItemPlaceLen data bytes and the count byte
        // before them are zeroed. The Europe position instead zeroes its fixed four bytes plus the
        // count.
        if (txt_Input.TextLength < 1)
        {
          if (MyParameter.bRunType == 4)
          {
            if (MyParameter.O_IsEuropeType > 0 && MyParameter.CheckTab_Place == 122)
            {
              for (Byte count = 0; count < 4; count++)
                OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + count] = 0;

              OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place - 1] = 0;
            }
            else
            {
              for (Byte count = 0; count < MyParameter.ItemPlaceLen; count++)
              {
                if (MyParameter.Check_Tab_Num == 1)
                  OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + count] = 0;
                else if (MyParameter.Check_Tab_Num == 2)
                  OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place + count] = 0;
                else if (MyParameter.Check_Tab_Num == 3)
                  OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place + count] = 0;
                else if (MyParameter.Check_Tab_Num == 4)
                  OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + count] = 0;
                else if (MyParameter.Check_Tab_Num == 6)
                  OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place + count] = 0;
                else if (MyParameter.Check_Tab_Num == 9)
                  UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place + count] = 0;
              }
              if (MyParameter.Check_Tab_Num == 1)
                OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place - 1] = 0;
              else if (MyParameter.Check_Tab_Num == 2)
                OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place - 1] = 0;
              else if (MyParameter.Check_Tab_Num == 3)
                OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place - 1] = 0;
              else if (MyParameter.Check_Tab_Num == 4)
                OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index - 1] = 0;
              else if (MyParameter.Check_Tab_Num == 6)
                OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place - 1] = 0;
              else if (MyParameter.Check_Tab_Num == 9)
                UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place - 1] = 0;
            }
          }
          else
          {
            MyParameter.BarcodeSetTable[3, 141] = 0x00;
            MyParameter.BarcodeSetTable[3, 139] = 0x00;
          }
        }
        else
        {
          // DT holds 2 bytes for mode 3 or ItemPlaceLen bytes for mode 4; a new array is all
          // zeros, so slots the text never fills are written back as 0. Each plain character
          // becomes one byte through Swap_Byte. A bracketed token such as "[AB]" is passed to
          // Swap_Byte whole and also yields one byte.
          Byte[] DT = new Byte[2];

          Byte Pnt_SW_DT = 0;
          String SW_DT = "";
          Byte CHK = 0;
          int CHK_Pnt = 0;

          if (MyParameter.bRunType == 4)
            DT = new Byte[MyParameter.ItemPlaceLen];

          for (int Count = 0; Count < txt_Input.TextLength; Count++)
          {
            // Branch order matters: a "]" closes a token only once at least one character follows
            // the "[". Inside an open token any other character, including another "[", is
            // appended. A "[" opens a token only when none is open.
            if (txt_Input.Text.Substring(Count, 1).ToString() == "]" && CHK > 1)
            {
              SW_DT += "]";
              DT[Pnt_SW_DT++] = MyParameter.Swap_Byte(SW_DT);
              SW_DT = "";
              CHK = 0;
              CHK_Pnt = Count;
            }
            else if (CHK > 0)
            {
              SW_DT += txt_Input.Text.Substring(Count, 1).ToString();
              CHK++;
            }
            else if (txt_Input.Text.Substring(Count, 1).ToString() == "[" && CHK == 0)
            {
              SW_DT = "[";
              CHK_Pnt = Count;
              CHK = 1;
            }
            else
              DT[Pnt_SW_DT++] = MyParameter.Swap_Byte(txt_Input.Text.Substring(Count, 1).ToString());

            // CHK counts the "[" plus the characters after it, so reaching 6 means five
            // characters with no closing "]"; a token still open at the end of the text ends the
            // same way. Falls back to a literal "[": 0x5B is its ASCII code. Rewinding to the "["
            // makes the loop's Count++ resume on the next character, so the abandoned characters
            // are converted one by one. E.g. "[ABCDEF" yields 0x5B followed by the bytes for A
            // through F.
            if (CHK > 5 || (CHK > 0 && Count == txt_Input.TextLength - 1))
            {
              Count = CHK_Pnt;
              DT[Pnt_SW_DT++] = 0x5B;
              SW_DT = "";
              CHK = 0;
            }

            // Mode 3 stops after two bytes, and every mode stops once DT is full, so any further
            // text is ignored.
            if (MyParameter.bRunType == 3 && Pnt_SW_DT > 1)
              break;
            if (Pnt_SW_DT >= MyParameter.ItemPlaceLen)
              break;
          }

          // All ItemPlaceLen slots are rewritten, so bytes from an earlier, longer value are
          // overwritten with zeros. The count byte before the run then receives the number of
          // bytes actually parsed.
          if (MyParameter.bRunType == 4)
          {
            for (Byte count = 0; count < MyParameter.ItemPlaceLen; count++)
            {
              if (MyParameter.Check_Tab_Num == 1)
              {
                // Mirrors the constructor's layout for this position: the even offsets +0 and +2
                // are zeroed, and the characters go to +1 and +3.
                if (MyParameter.O_IsEuropeType > 0 && MyParameter.CheckTab_Place == 122)
                {
                  if (count == 0)
                  {
                    OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place] = 0;
                    OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + 1] = DT[count];
                  }
                  else
                  {
                    OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + 2] = 0;
                    OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + 3] = DT[count];
                  }
                }
                else
                  OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place + count] = DT[count];
              }
              else if (MyParameter.Check_Tab_Num == 2)
                OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place + count] = DT[count];
              else if (MyParameter.Check_Tab_Num == 3)
                OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place + count] = DT[count];
              else if (MyParameter.Check_Tab_Num == 4)
                OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index + count] = DT[count];
              else if (MyParameter.Check_Tab_Num == 6)
                OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place + count] = DT[count];
              else if (MyParameter.Check_Tab_Num == 9)
                UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place + count] = DT[count];
            }
            if (MyParameter.Check_Tab_Num == 1)
              OBJ_Parameter.MG_XXX[3, MyParameter.CheckTab_Place - 1] = Pnt_SW_DT;
            else if (MyParameter.Check_Tab_Num == 2)
              OBJ_Parameter.MR_XXX[3, MyParameter.CheckTab_Place - 1] = Pnt_SW_DT;
            else if (MyParameter.Check_Tab_Num == 3)
              OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place - 1] = Pnt_SW_DT;
            else if (MyParameter.Check_Tab_Num == 4)
              OBJ_Parameter.MS_XXX[3, MyParameter.CheckTab_Place, MyParameter.CheckTab_Index - 1] = Pnt_SW_DT;
            else if (MyParameter.Check_Tab_Num == 6)
              OBJ_Parameter.ME_XXX[3, MyParameter.CheckTab_Place - 1] = Pnt_SW_DT;
            else if (MyParameter.Check_Tab_Num == 9)
              UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place - 1] = Pnt_SW_DT;
          }
          else
          {
            MyParameter.BarcodeSetTable[3, 141] = DT[0];
            MyParameter.BarcodeSetTable[3, 139] = DT[1];
          }
        }
        // Only modes 3 and 4 reset bRunType here; modes 5 and 6 keep their value after the form
        // closes.
        MyParameter.bRunType = 0;
      }
      else if (MyParameter.bRunType == 5 || MyParameter.bRunType == 6)
      {
        // A character may be the find character of only one of the three rules. The rules at the
        // other indices are checked, and 0 counts as an empty rule. In mode 6 their find
        // characters sit at 0x1F1 - 2*count, i.e. 0x1F1, 0x1EF and 0x1ED. On a clash the form
        // stays open.
        Byte FindChar = MyParameter.DT_ASCII_SwapByte(txt_Input.Text);

        for (byte count = 0; count < 3; count++)
        {
          if (count != MyParameter.CheckTab_Index)
          {
            Byte OrderValue = 0;
            if (MyParameter.bRunType == 6)
            {
              Byte RR = (Byte)(count * 2);
              OrderValue = MyParameter.BarcodeSetTable[3, 0x1F1 - RR];
            }
            else
              OrderValue = OBJ_Parameter.SQR_XXX[3, 7, count];

            if (FindChar == OrderValue && OrderValue != 0x00)
            {
              MessageBox.Show("A character cannot have more than one replacement rule!", "Replace character");
              return;
            }
          }
        }
        // Each box is converted back to a byte with DT_ASCII_SwapByte and stored in the slots the
        // constructor read from.
        if (MyParameter.bRunType == 6)
        {
          MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place + 1] = MyParameter.DT_ASCII_SwapByte(txt_Input.Text);
          MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place] = MyParameter.DT_ASCII_SwapByte(txt_Name.Text);
        }
        else
        {
          OBJ_Parameter.SQR_XXX[3, 7, MyParameter.CheckTab_Index] = MyParameter.DT_ASCII_SwapByte(txt_Input.Text);
          OBJ_Parameter.SQR_XXX[3, 8, MyParameter.CheckTab_Index] = MyParameter.DT_ASCII_SwapByte(txt_Name.Text);
        }
      }
			else
			{
        // In mode 1, OK with either box empty does nothing and the form stays open.
        if (MyParameter.bRunType == 1)
        {
          if (txt_Name.TextLength < 1 || txt_Input.TextLength < 1)
            return;
        }
        MyParameter.SendOrder = txt_Input.Text;
        MyParameter.OrderName = txt_Name.Text;
        // 2 marks that OK committed the strings. Closing the window by other means leaves bRunType
        // unchanged.
        MyParameter.bRunType = (byte)2;
			}
			this.Close();		
		}

    /// <summary>
    /// Copies the 37x15 screen area at the cell's top-left corner into a bitmap with BitBlt and a
    /// fixed raster operation, then places it as a PictureBox over the cell to show the press. The
    /// bitmap is form-sized, but only its top-left 37x15 pixels are filled and shown.
    /// </summary>
    void CreateWordButton(int Axis_X, int Axis_Y)
    {
      Graphics graph = this.CreateGraphics();
      Bitmap bmp = new Bitmap(this.Width - 1, this.Height - 2, graph);
      Graphics dGraph = Graphics.FromImage(bmp);

      IntPtr canvas = graph.GetHdc();
      IntPtr gobk = dGraph.GetHdc();
      BitBlt(gobk, 0, 0, 37, 15, canvas, Axis_X, Axis_Y, 3342344);
      graph.ReleaseHdc(canvas);
      dGraph.ReleaseHdc(gobk);

      if (ObjPicture != null) ObjPicture.Dispose();
      ObjPicture = new PictureBox();
      ObjPicture.Location = new System.Drawing.Point(Axis_X, Axis_Y);
      ObjPicture.Size = new System.Drawing.Size(37, 15);
      ObjPicture.Image = bmp;
      this.Controls.Add(ObjPicture);
    }

    /// <summary>
    /// Maps a click on the 16x16 grid to one byte. Rows 16 pixels tall starting at Y 67 give the
    /// high hex digit, and columns 38 pixels wide starting at X 42 give the low digit. E.g. a click
    /// at (100, 90) falls in row "1" (Y 83) and column "1" (X 80), giving "11", which is byte 0x11.
    /// Points exactly on a row or column boundary, such as Y 82 or X 79, match no range and are
    /// ignored.
    /// </summary>
    private void WinKeyboard_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      Int32 Axis_X, Axis_Y;
      string SendStr = "";

      // Clicks outside the grid, including on the text boxes and buttons around it, return before
      // any overlay is drawn.
      if (e.Y < 67 || e.Y > 321 || e.X < 42 || e.X > 648) return;

      if (e.Y > 66 && e.Y < 82)
      {
        SendStr = "0";
        Axis_Y = 67;
      }
      else if (e.Y > 82 && e.Y < 98)
      {
        SendStr = "1";
        Axis_Y = 83;
      }
      else if (e.Y > 98 && e.Y < 114)
      {
        SendStr = "2";
        Axis_Y = 99;
      }
      else if (e.Y > 114 && e.Y < 130)
      {
        SendStr = "3";
        Axis_Y = 115;
      }
      else if (e.Y > 130 && e.Y < 146)
      {
        SendStr = "4";
        Axis_Y = 131;
      }
      else if (e.Y > 146 && e.Y < 162)
      {
        SendStr = "5";
        Axis_Y = 147;
      }
      else if (e.Y > 162 && e.Y < 178)
      {
        SendStr = "6";
        Axis_Y = 163;
      }
      else if (e.Y > 178 && e.Y < 194)
      {
        SendStr = "7";
        Axis_Y = 179;
      }
      else if (e.Y > 194 && e.Y < 210)
      {
        SendStr = "8";
        Axis_Y = 195;
      }
      else if (e.Y > 210 && e.Y < 226)
      {
        SendStr = "9";
        Axis_Y = 211;
      }
      else if (e.Y > 226 && e.Y < 242)
      {
        SendStr = "A";
        Axis_Y = 227;
      }
      else if (e.Y > 242 && e.Y < 258)
      {
        SendStr = "B";
        Axis_Y = 243;
      }
      else if (e.Y > 258 && e.Y < 274)
      {
        SendStr = "C";
        Axis_Y = 259;
      }
      else if (e.Y > 274 && e.Y < 290)
      {
        SendStr = "D";
        Axis_Y = 275;
      }
      else if (e.Y > 290 && e.Y < 306)
      {
        SendStr = "E";
        Axis_Y = 291;
      }
      else if (e.Y > 306 && e.Y < 322)
      {
        SendStr = "F";
        Axis_Y = 307;
      }
      else
        return;

      if (e.X > 41 && e.X < 79)
      {
        SendStr += "0";
        Axis_X = 42;
      }
      else if (e.X > 79 && e.X < 117)
      {
        SendStr += "1";
        Axis_X = 80;
      }
      else if (e.X > 117 && e.X < 155)
      {
        SendStr += "2";
        Axis_X = 118;
      }
      else if (e.X > 155 && e.X < 193)
      {
        SendStr += "3";
        Axis_X = 156;
      }
      else if (e.X > 193 && e.X < 231)
      {
        SendStr += "4";
        Axis_X = 194;
      }
      else if (e.X > 231 && e.X < 269)
      {
        SendStr += "5";
        Axis_X = 232;
      }
      else if (e.X > 269 && e.X < 307)
      {
        SendStr += "6";
        Axis_X = 270;
      }
      else if (e.X > 307 && e.X < 345)
      {
        SendStr += "7";
        Axis_X = 308;
      }
      else if (e.X > 345 && e.X < 383)
      {
        SendStr += "8";
        Axis_X = 346;
      }
      else if (e.X > 383 && e.X < 421)
      {
        SendStr += "9";
        Axis_X = 384;
      }
      else if (e.X > 421 && e.X < 459)
      {
        SendStr += "A";
        Axis_X = 422;
      }
      else if (e.X > 459 && e.X < 497)
      {
        SendStr += "B";
        Axis_X = 460;
      }
      else if (e.X > 497 && e.X < 535)
      {
        SendStr += "C";
        Axis_X = 498;
      }
      else if (e.X > 535 && e.X < 573)
      {
        SendStr += "D";
        Axis_X = 536;
      }
      else if (e.X > 573 && e.X < 611)
      {
        SendStr += "E";
        Axis_X = 574;
      }
      else if (e.X > 611 && e.X < 649)
      {
        SendStr += "F";
        Axis_X = 612;
      }
      else
        return;

      // The overlay is drawn before the byte is delivered, so it appears even when the picker
      // closes the form.
      CreateWordButton(Axis_X, Axis_Y);

      // Picker mode returns the two-digit hex text rather than a byte and closes at once.
      if (MyParameter.bRunType == 50)
      {
        MyParameter.SendOrder = SendStr;
        Close();
      }
      else if (MyParameter.bRunType == 5 || MyParameter.bRunType == 6)
      {
        // Each click fills one box and moves focus to the other, so two clicks set both
        // characters. The Enter handlers also set RunInText, which keeps it in step with the
        // focused box.
        if (RunInText == 1)
        {
          txt_Input.Text = MyParameter.DT_CharSwapASCII(System.Convert.ToByte(SendStr, 16));
          RunInText = (byte)2;
          txt_Name.Focus();
        }
        else
        {
          txt_Name.Text = MyParameter.DT_CharSwapASCII(System.Convert.ToByte(SendStr, 16));
          RunInText = (byte)1;
          txt_Input.Focus();
        }
      }
      else
        txt_Input.SelectedText = MyParameter.gSwapASCII(System.Convert.ToByte(SendStr, 16));
    }

    /// <summary>
    /// Removes the pressed-cell overlay created on MouseDown.
    /// </summary>
    private void WinKeyboard_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (ObjPicture != null) ObjPicture.Dispose();
    }

		/// <summary>
		/// In modes 3 and 4, limits typing to ItemPlaceLen characters. Setting KeyChar to 0
		/// swallows the key. Backspace (8) always passes, and so does a key typed over a selection,
		/// since it replaces text. The limit counts characters, so a bracketed token uses several
		/// of them for one byte.
		/// </summary>
		private void txt_Input_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
      if (MyParameter.bRunType == 3 || MyParameter.bRunType == 4)
      {
        if (e.KeyChar != 8)
        {
          if (txt_Input.TextLength >= MyParameter.ItemPlaceLen && txt_Input.SelectionLength < 1)
            e.KeyChar = (char)0;
        }
      }
		}

    /// <summary>
    /// Focusing a box points RunInText at it and selects its text, so the next click or keypress
    /// replaces the content.
    /// </summary>
    private void txt_Input_Enter(object sender, System.EventArgs e)
    {
      RunInText = (byte)1;
      txt_Input.SelectAll();
    }

    private void txt_Name_Enter(object sender, System.EventArgs e)
    {
      RunInText = (byte)2;
      txt_Name.SelectAll();
    }

    /// <summary>
    /// 清除任何使用中的資源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }


    #region Windows Form 設計工具產生的程式碼
    /// <summary>
    /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
    /// 這個方法的內容。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinKeyboard));
      this.txt_Name = new System.Windows.Forms.TextBox();
      this.lab_Name = new System.Windows.Forms.Label();
      this.btn_Clear = new System.Windows.Forms.Button();
      this.btn_OK = new System.Windows.Forms.Button();
      this.txt_Input = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // txt_Name
      // 
      this.txt_Name.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.txt_Name.Location = new System.Drawing.Point(145, 330);
      this.txt_Name.Name = "txt_Name";
      this.txt_Name.Size = new System.Drawing.Size(400, 27);
      this.txt_Name.TabIndex = 1;
      this.txt_Name.Visible = false;
      this.txt_Name.Enter += new System.EventHandler(this.txt_Name_Enter);
      // 
      // lab_Name
      // 
      this.lab_Name.AutoSize = true;
      this.lab_Name.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
      this.lab_Name.Location = new System.Drawing.Point(95, 335);
      this.lab_Name.Name = "lab_Name";
      this.lab_Name.Size = new System.Drawing.Size(45, 16);
      this.lab_Name.TabIndex = 2;
      this.lab_Name.Text = "Name";
      this.lab_Name.Visible = false;
      // 
      // btn_Clear
      // 
      this.btn_Clear.BackColor = System.Drawing.Color.LightCyan;
      this.btn_Clear.Location = new System.Drawing.Point(10, 334);
      this.btn_Clear.Name = "btn_Clear";
      this.btn_Clear.Size = new System.Drawing.Size(60, 25);
      this.btn_Clear.TabIndex = 4;
      this.btn_Clear.Text = "Clear";
      this.btn_Clear.UseVisualStyleBackColor = false;
      this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
      // 
      // btn_OK
      // 
      this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
      this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btn_OK.Location = new System.Drawing.Point(580, 334);
      this.btn_OK.Name = "btn_OK";
      this.btn_OK.Size = new System.Drawing.Size(60, 25);
      this.btn_OK.TabIndex = 3;
      this.btn_OK.Text = "OK";
      this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btn_OK.UseVisualStyleBackColor = true;
      this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
      // 
      // txt_Input
      // 
      this.txt_Input.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txt_Input.Location = new System.Drawing.Point(3, 8);
      this.txt_Input.Name = "txt_Input";
      this.txt_Input.Size = new System.Drawing.Size(646, 27);
      this.txt_Input.TabIndex = 0;
      this.txt_Input.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Input_KeyPress);
      this.txt_Input.Enter += new System.EventHandler(this.txt_Input_Enter);
      // 
      // WinKeyboard
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.ClientSize = new System.Drawing.Size(652, 366);
      this.Controls.Add(this.txt_Name);
      this.Controls.Add(this.lab_Name);
      this.Controls.Add(this.btn_Clear);
      this.Controls.Add(this.btn_OK);
      this.Controls.Add(this.txt_Input);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WinKeyboard";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "WinKeyboard";
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.WinKeyboard_MouseUp);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WinKeyboard_MouseDown);
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
	}
}
