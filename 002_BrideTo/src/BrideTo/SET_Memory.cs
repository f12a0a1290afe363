/*
 * Shows and edits a memory output format: the date and time formats, a one-byte field separator
 * and up to seven output fields, all kept in row 3 of Table from cell Base onward. The constructor
 * picks the table and Base before Load copies the cells into the controls. The OK button, or a
 * click on the form, writes the controls back, stores the field count and closes. The separator's
 * text box and number box mirror each other, with sChanged stopping each change handler from
 * setting off the other.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BrideTo
{
	public partial class SET_Memory : Form
	{
		/// <summary>
		/// Set to 1 while one separator handler updates the other control, so that control's
		/// handler returns at once.
		/// </summary>
		private byte sChanged = 0;		// 0:Changed 1:No change
		// Mode 1 edits cells 191 to 201 of BarcodeSetTable, mode 2 the "New" line's MG 39 to 49,
		// whose sequence codes are the characters '1' to '5' (Offset 48).
		private byte[,] Table = MyParameter.BarcodeSetTable;
		private int Base = 191;
		private byte Offset = 0;
		public SET_Memory()
		{
			InitializeComponent();
		}
		public SET_Memory(byte Mode) : this()
		{
			// Any Mode other than 2 keeps the defaults set in the field initialisers.
			if (Mode == 2)
			{
				Table = OBJ_Parameter.MG_XXX;
				Base = 39;
				Offset = 48;
			}
		}
		private void SET_Memory_Load(object sender, EventArgs e)
		{
			String File_Name;

			File_Name = MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico";
			this.Icon = new System.Drawing.Icon(File_Name);
			File_Name = MyParameter.ProgramPlace + "\\Picture\\Enable_S.bmp";
			btn_OK_Save.Image = new Bitmap(File_Name, true);
			// Stored date and time codes start at 1 and list indices at 0, so code 9 selects index
			// 8, "DD/MM/YYYY". A stored 0 gives -1, which leaves nothing selected.
			cb_Date.SelectedIndex = Table[3, Base + 0] - 1;
			cb_Time.SelectedIndex = Table[3, Base + 1] - 1;
			NUD_Separator.Value = Table[3, Base + 2];
			Byte[] Temp = { Table[3, Base + 2] };
			// The separator cell holds a character code, so the default 44 shows ",". Trimming
			// '\0' turns a zero byte into empty text.
			txt_Separator.Text = Encoding.Default.GetString(Temp).Trim('\0');
			// Sequence codes less Offset are list indices, with 0 as "NULL".
			cb_Sequence1.SelectedIndex = SequenceIndex(Table[3, Base + 4]);
			cb_Sequence2.SelectedIndex = SequenceIndex(Table[3, Base + 5]);
			cb_Sequence3.SelectedIndex = SequenceIndex(Table[3, Base + 6]);
			cb_Sequence4.SelectedIndex = SequenceIndex(Table[3, Base + 7]);
			cb_Sequence5.SelectedIndex = SequenceIndex(Table[3, Base + 8]);
			cb_Sequence6.SelectedIndex = SequenceIndex(Table[3, Base + 9]);
			cb_Sequence7.SelectedIndex = SequenceIndex(Table[3, Base + 10]);
		}

		private void ComboBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Typed characters are discarded, so the text normally comes from the list entries
			// that the Check_ methods recognise.
			e.KeyChar = '\0';
		}
		private void txt_Separator_TextChanged(object sender, EventArgs e)
		{
			if (sChanged == 1)
				return;
			// Empty text leaves the number unchanged.
			if (txt_Separator.TextLength < 1)
				return;
			sChanged = 1;
			Byte[] Temp = new Byte[1];
			// The first character's ASCII code becomes the number, so ";" gives 59. A non-ASCII
			// character encodes as '?' and gives 63.
			Temp = Encoding.ASCII.GetBytes(txt_Separator.Text.Trim('\0'));
			NUD_Separator.Value = Int32.Parse(Temp[0].ToString());
			sChanged = 0;
		}
		private void NUD_Separator_ValueChanged(object sender, EventArgs e)
		{
			if (sChanged == 1)
				return;
			sChanged = 1;
			txt_Separator.Text = MyParameter.Show_StringSwap((Byte)NUD_Separator.Value);
			sChanged = 0;
		}

		private void btn_OK_Save_Click(object sender, EventArgs e)
		{
			Table[3, Base + 0] = Check_YMD(cb_Date.Text);
			Table[3, Base + 1] = Check_HMS(cb_Time.Text);
			Table[3, Base + 2] = (Byte)NUD_Separator.Value;
			Table[3, Base + 4] = SequenceCode(cb_Sequence1.Text);
			Table[3, Base + 5] = SequenceCode(cb_Sequence2.Text);
			Table[3, Base + 6] = SequenceCode(cb_Sequence3.Text);
			Table[3, Base + 7] = SequenceCode(cb_Sequence4.Text);
			Table[3, Base + 8] = SequenceCode(cb_Sequence5.Text);
			Table[3, Base + 9] = SequenceCode(cb_Sequence6.Text);
			Table[3, Base + 10] = SequenceCode(cb_Sequence7.Text);
			// Counts the leading non-NULL fields. With fields 1 to 3 set and field 4 NULL the
			// count is 3, even if fields 5 to 7 are set.
			Byte Max_Field = 0;

			while (Max_Field < 7)
			{
				if (Table[3, Base + 4 + Max_Field] == 0)
					break;
				Max_Field++;
			}
			Table[3, Base + 3] = Max_Field;
			Close();
		}
		//---------------------------------------------
		//	判斷 Year, Month, Date = Byte
		//---------------------------------------------
		private Byte Check_YMD(String Texts)
		{
			if (Texts == "DD-MM-YYYY")
				return 1;
			if (Texts == "MM-DD-YYYY")
				return 2;
			if (Texts == "DD-MM-YY")
				return 3;
			if (Texts == "MM-DD-YY")
				return 4;
			if (Texts == "YYYY-MM-DD")
				return 5;
			if (Texts == "YY-MM-DD")
				return 6;
			if (Texts == "DD-MM")
				return 7;
			if (Texts == "MM-DD")
				return 8;
			if (Texts == "DD/MM/YYYY")
				return 9;
			if (Texts == "MM/DD/YYYY")
				return 10;
			if (Texts == "DD/MM/YY")
				return 11;
			if (Texts == "MM/DD/YY")
				return 12;
			if (Texts == "YYYY/MM/DD")
				return 13;
			if (Texts == "YY/MM/DD")
				return 14;
			if (Texts == "DD/MM")
				return 15;
			if (Texts == "MM/DD")
				return 16;
			// Unrecognised text stores 0, which Load turns into no selection.
			return 0;
		}
		//---------------------------------------------
		//	判斷 Hour, Minute, Second = Byte
		//---------------------------------------------
		private Byte Check_HMS(String Texts)
		{
			if (Texts == "HH:MM:SS")
				return 1;
			if (Texts == "HH:MM")
				return 2;
			else
				return 0;
		}
		private int SequenceIndex(byte Code)
		{
			// In mode 2, code 50 gives index 2, "Date". In mode 1 the code is the index itself.
			return Code == 0 ? 0 : Code - Offset;
		}
		private byte SequenceCode(String Texts)
		{
			byte Code = Check_Sequence(Texts);
			// NULL stays 0 in both modes, so the counting loop stops on it.
			return Code == 0 ? Code : (byte)(Code + Offset);
		}
		//---------------------------------------------
		//	判斷 Sequence = Byte
		//---------------------------------------------
		private Byte Check_Sequence(String Texts)
		{
			if (Texts == "Item No.")
				return 1;
			if (Texts == "Date")
				return 2;
			if (Texts == "Time")
				return 3;
			if (Texts == "Barcode Data")
				return 4;
			if (Texts == "Qty")
				return 5;
			return 0;
		}
	}
}
