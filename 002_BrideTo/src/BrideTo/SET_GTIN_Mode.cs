using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// The choices of row ItemName, one check box each, written on OK; closing the window keeps
    /// the old value. bRunType 101 is the "New" line's scan type at MR CheckTab_Place (76): with
    /// the range "1~3" one choice (49 Decode, 50 RFID, 51 Both), else the four flags 2D, HF, LF
    /// and UHF at 76 to 79 (49 on, 48 off), as Show_MR025_ScanType reads them. bRunType 100 is an
    /// older line's GTIN state: the four GTIN rows share the byte at CheckTab_Place (84, whole
    /// byte) with the Code 128 bits 0 to 3, so their states are bits 4 to 7 in row order.
    /// </summary>
    public class SET_GTIN_Mode : Form
    {
        private static readonly string[] GTIN_Items = { "GTIN-14(EAN/UPC/ITF) State", "GTIN-16(EAN/UPC/ITF) State",
            "GTIN-13(GS1 128/GS1 DataBar) State", "GTIN-14(GS1 128/GS1 DataBar) State" };
        private CheckBox[] ckb_Item;
        private Button btn_OK;
        private byte RunType;
        private short Place;
        /// <summary>Scan Type "1~3": a click checks its box and clears the others.</summary>
        private bool OneChoice;

        public SET_GTIN_Mode(string ItemName)
        {
            RunType = MyParameter.bRunType;
            Place = MyParameter.CheckTab_Place;
            string[] Items = GTIN_Items;
            if (RunType != 100)
            {
                OneChoice = OBJ_Parameter.Range_MR_XXX[Place] == "1~3";
                Items = OneChoice ? new[] { "Decode", "RFID", "Both" } : new[] { "2D", "HF", "LF", "UHF" };
            }
            InitializeComponent(Items);
            this.Icon = new Icon(MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico");
            this.Text = ItemName;
            for (int i = 0; i < Items.Length; i++)
            {
                if (RunType == 100) ckb_Item[i].Checked = (MyParameter.BarcodeSetTable[3, Place] & (0x10 << i)) != 0;
                else if (OneChoice) ckb_Item[i].Checked = OBJ_Parameter.MR_XXX[3, Place] == 49 + i;
                else ckb_Item[i].Checked = OBJ_Parameter.MR_XXX[3, Place + i] == 49;
                if (Items[i] == ItemName) ActiveControl = ckb_Item[i];
            }
        }

        private void ckb_Item_Click(object sender, EventArgs e)
        {
            foreach (CheckBox Box in ckb_Item) Box.Checked = Box == sender;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (RunType == 100)
            {
                byte Value = (byte)(MyParameter.BarcodeSetTable[3, Place] & 0x0F);
                for (int i = 0; i < 4; i++) if (ckb_Item[i].Checked) Value |= (byte)(0x10 << i);
                MyParameter.BarcodeSetTable[3, Place] = Value;
            }
            else if (OneChoice)
            {
                for (int i = 0; i < 3; i++) if (ckb_Item[i].Checked) OBJ_Parameter.MR_XXX[3, Place] = (byte)(49 + i);
            }
            else
            {
                for (int i = 0; i < 4; i++) OBJ_Parameter.MR_XXX[3, Place + i] = (byte)(ckb_Item[i].Checked ? 49 : 48);
            }
            this.Close();
        }

        private void InitializeComponent(string[] Items)
        {
            this.SuspendLayout();
            ckb_Item = new CheckBox[Items.Length];
            for (int i = 0; i < Items.Length; i++)
            {
                ckb_Item[i] = new CheckBox();
                ckb_Item[i].Location = new Point(12, 10 + 24 * i);
                ckb_Item[i].Size = new Size(260, 20);
                ckb_Item[i].Text = Items[i];
                if (OneChoice)
                {
                    ckb_Item[i].AutoCheck = false;
                    ckb_Item[i].Click += new EventHandler(this.ckb_Item_Click);
                }
                this.Controls.Add(ckb_Item[i]);
            }
            this.btn_OK = new Button();
            this.btn_OK.Location = new Point(210, 16 + 24 * Items.Length);
            this.btn_OK.Size = new Size(60, 25);
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.Controls.Add(this.btn_OK);
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new Size(284, 50 + 24 * Items.Length);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SET_GTIN_Mode";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
