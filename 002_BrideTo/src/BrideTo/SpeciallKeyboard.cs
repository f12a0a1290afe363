using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// The special-keyboard editor of preambles, postambles, terminators and insert characters:
    /// a list of entries, each a key from the key table (F1, Enter, Tab ...) or a typed
    /// character, shown by MyParameter.CharSwapSymbol and stored by SymbolSwapByte. OK writes
    /// them; closing the window keeps the old ones.
    /// Mode 1 (older lines): BarcodeSetTable at CheckTab_Place, at most CheckTab_Index entries;
    /// more than one keeps its count in the byte before. Mode 2 (the "New" line): table
    /// Check_Tab_Num, at most ItemPlaceLen entries. MG keeps the count in the byte before; with a
    /// European code page (O_IsEuropeType) each entry is a pair, 0x80 and the code for a key, 0
    /// and the character otherwise, as Show_MG015_17CodePageStr reads them. MS and SQR hold the
    /// bytes from field CheckTab_Index on, without a count, up to the first 0.
    /// </summary>
    public class SpeciallKeyboard : Form
    {
        private ListBox lst_Data;
        private ListBox lst_Keys;
        private TextBox txt_Char;
        private Button btn_Add;
        private Button btn_Delete;
        private Button btn_Clear;
        private Button btn_OK;
        private byte Mode;
        private int MaxCount;
        private bool Counted;
        private bool Pairs;

        public SpeciallKeyboard(byte Mode)
        {
            this.Mode = Mode;
            InitializeComponent();
            this.Icon = new Icon(MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico");
            for (int Code = 0xD0; Code <= 0xF3; Code++) lst_Keys.Items.Add(MyParameter.CharSwapSymbol((byte)Code));

            bool TabMG = MyParameter.Check_Tab_Num == MyParameter.TabSelect_MG;
            MaxCount = Mode == 1 ? MyParameter.CheckTab_Index : MyParameter.ItemPlaceLen;
            Counted = Mode == 1 ? MaxCount > 1 : TabMG;
            Pairs = Mode == 2 && TabMG && MyParameter.O_IsEuropeType > 0;

            int Count = Counted ? Math.Min((int)Cell(-1), MaxCount) : MaxCount;
            for (int i = 0; i < Count; i++)
            {
                byte Value = Pairs ? Cell(i * 2 + 1) : Cell(i);
                if (!Counted && Value == 0) break;
                lst_Data.Items.Add(MyParameter.CharSwapSymbol(Value));
            }
        }

        /// <summary>Byte i of the item in working row 3 (-1 is the count before it).</summary>
        private byte Cell(int i)
        {
            short Place = MyParameter.CheckTab_Place, Index = MyParameter.CheckTab_Index;
            if (Mode == 1) return MyParameter.BarcodeSetTable[3, Place + i];
            if (MyParameter.Check_Tab_Num == MyParameter.TabSelect_MS) return OBJ_Parameter.MS_XXX[3, Place, Index + i];
            if (MyParameter.Check_Tab_Num == MyParameter.TabSelect_SQR) return OBJ_Parameter.SQR_XXX[3, Place, Index + i];
            return OBJ_Parameter.MG_XXX[3, Place + i];
        }

        private void SetCell(int i, byte Value)
        {
            short Place = MyParameter.CheckTab_Place, Index = MyParameter.CheckTab_Index;
            if (Mode == 1) MyParameter.BarcodeSetTable[3, Place + i] = Value;
            else if (MyParameter.Check_Tab_Num == MyParameter.TabSelect_MS) OBJ_Parameter.MS_XXX[3, Place, Index + i] = Value;
            else if (MyParameter.Check_Tab_Num == MyParameter.TabSelect_SQR) OBJ_Parameter.SQR_XXX[3, Place, Index + i] = Value;
            else OBJ_Parameter.MG_XXX[3, Place + i] = Value;
        }

        /// <summary>Adds an entry while there is room for it.</summary>
        private void AddEntry(string Symbol)
        {
            if (Symbol.Length > 0 && lst_Data.Items.Count < MaxCount) lst_Data.Items.Add(Symbol);
        }

        private void lst_Keys_DoubleClick(object sender, EventArgs e)
        {
            if (lst_Keys.SelectedItem != null) AddEntry((string)lst_Keys.SelectedItem);
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            AddEntry(txt_Char.Text);
            txt_Char.Text = "";
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (lst_Data.SelectedIndex >= 0) lst_Data.Items.RemoveAt(lst_Data.SelectedIndex);
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            lst_Data.Items.Clear();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            int Count = lst_Data.Items.Count;
            for (int i = 0; i < MaxCount; i++)
            {
                string Symbol = i < Count ? (string)lst_Data.Items[i] : "";
                byte Value = MyParameter.SymbolSwapByte(Symbol);
                if (Pairs)
                {
                    // A key's name is longer than one character.
                    SetCell(i * 2, (byte)(Symbol.Length > 1 ? 0x80 : 0));
                    SetCell(i * 2 + 1, Value);
                }
                else SetCell(i, Value);
            }
            if (Counted) SetCell(-1, (byte)Count);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lst_Data = new ListBox();
            this.lst_Keys = new ListBox();
            this.txt_Char = new TextBox();
            this.btn_Add = new Button();
            this.btn_Delete = new Button();
            this.btn_Clear = new Button();
            this.btn_OK = new Button();
            this.SuspendLayout();
            this.lst_Data.Location = new Point(10, 10);
            this.lst_Data.Size = new Size(160, 238);
            this.lst_Keys.Location = new Point(180, 10);
            this.lst_Keys.Size = new Size(160, 238);
            this.lst_Keys.DoubleClick += new EventHandler(this.lst_Keys_DoubleClick);
            this.txt_Char.Location = new Point(350, 10);
            this.txt_Char.MaxLength = 1;
            this.txt_Char.Size = new Size(30, 20);
            this.btn_Add.Location = new Point(390, 8);
            this.btn_Add.Size = new Size(70, 25);
            this.btn_Add.Text = "Add";
            this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
            this.btn_Delete.Location = new Point(390, 40);
            this.btn_Delete.Size = new Size(70, 25);
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.Click += new EventHandler(this.btn_Delete_Click);
            this.btn_Clear.BackColor = Color.LightCyan;
            this.btn_Clear.Location = new Point(390, 72);
            this.btn_Clear.Size = new Size(70, 25);
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.Click += new EventHandler(this.btn_Clear_Click);
            this.btn_OK.Location = new Point(390, 223);
            this.btn_OK.Size = new Size(70, 25);
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.ClientSize = new Size(470, 258);
            this.Controls.Add(this.lst_Data);
            this.Controls.Add(this.lst_Keys);
            this.Controls.Add(this.txt_Char);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.btn_Delete);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpeciallKeyboard";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Special Keyboard";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
