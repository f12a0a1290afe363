using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// Hex entry of a UHF reader value: ItemPlaceLen bytes at CheckTab_Place of row 1 of
    /// UHF_Function.UHF_XXX, where the reader's values are kept. Up to 30 bytes it is a number of
    /// fixed width (an address or a password) and leading zeros fill it; a longer one is filter
    /// data, whose count of hex digits sits in the byte before it, as Show_UHF_M_Address reads
    /// it. OK writes the value; closing the window keeps the old one.
    /// </summary>
    public class Set_WinHexTxt : Form
    {
        private TextBox txt_Hex;
        private Label lab_Max;
        private Button btn_OK;

        public Set_WinHexTxt(string ItemName)
        {
            InitializeComponent();
            this.Icon = new Icon(MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico");
            this.Text = ItemName;
            txt_Hex.MaxLength = MyParameter.ItemPlaceLen * 2;
            lab_Max.Text = "Hex, max " + txt_Hex.MaxLength.ToString() + " digits";
            txt_Hex.Text = UHF_Function.Show_UHF_M_Address(MyParameter.CheckTab_Place, (byte)MyParameter.ItemPlaceLen);
        }

        private void txt_Hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only hex digits and backspace are typed; pasting is off (ShortcutsEnabled).
            if (e.KeyChar != 8 && !Uri.IsHexDigit(e.KeyChar)) e.Handled = true;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            short Place = MyParameter.CheckTab_Place;
            int Len = MyParameter.ItemPlaceLen;
            string Hex = txt_Hex.Text;
            if (Len > 30)
            {
                UHF_Function.UHF_XXX[1, Place - 1] = (byte)Hex.Length;
                Hex = Hex.PadRight(Len * 2, '0');
            }
            else Hex = Hex.PadLeft(Len * 2, '0');
            for (int i = 0; i < Len; i++) UHF_Function.UHF_XXX[1, Place + i] = Convert.ToByte(Hex.Substring(i * 2, 2), 16);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txt_Hex = new TextBox();
            this.lab_Max = new Label();
            this.btn_OK = new Button();
            this.SuspendLayout();
            this.txt_Hex.CharacterCasing = CharacterCasing.Upper;
            this.txt_Hex.Font = new Font("Tahoma", 9.75F);
            this.txt_Hex.Location = new Point(5, 10);
            this.txt_Hex.Name = "txt_Hex";
            this.txt_Hex.ShortcutsEnabled = false;
            this.txt_Hex.Size = new Size(480, 23);
            this.txt_Hex.KeyPress += new KeyPressEventHandler(this.txt_Hex_KeyPress);
            this.lab_Max.ForeColor = SystemColors.AppWorkspace;
            this.lab_Max.Location = new Point(6, 42);
            this.lab_Max.Size = new Size(300, 15);
            this.btn_OK.Location = new Point(435, 40);
            this.btn_OK.Size = new Size(50, 23);
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new Size(490, 68);
            this.Controls.Add(this.txt_Hex);
            this.Controls.Add(this.lab_Max);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Set_WinHexTxt";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
