using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// Date and time. Modes 1 and 2 keep them in the scanner's table as the 12 digit characters
    /// YYMMDDhhmmss at CheckTab_Place (shown as 20YY/MM/DD hh:mm:ss): mode 1 in BarcodeSetTable,
    /// mode 2 in the "New" line's MT_XXX. Mode 3 is the UHF reader's clock: OK leaves
    /// YYYYMMDDhhmmss in MyParameter.SendOrder, the seven BCD bytes that
    /// UHF_Function.UHF_TAG_Default(47) sends, and the window closed without OK leaves it empty.
    /// </summary>
    public class SET_DateTime : Form
    {
        private const string DigitsForm = "yyyyMMddHHmmss";
        private DateTimePicker dtp_DateTime;
        private Button btn_OK;
        private byte Mode;

        public SET_DateTime(byte Mode)
        {
            this.Mode = Mode;
            InitializeComponent();
            this.Icon = new Icon(MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico");
            string Digits = "20";
            if (Mode == 3)
            {
                MyParameter.SendOrder = "";
                Digits = UHF_Function.Show_UHF_DateTime().Replace("/", "").Replace(" ", "").Replace(":", "");
            }
            else for (int i = 0; i < 12; i++) Digits += (char)Cell(i);
            // A value that is no date of the picker's range (an empty table, a clock never read)
            // starts at the computer's time.
            DateTime Value;
            if (!DateTime.TryParseExact(Digits, DigitsForm, CultureInfo.InvariantCulture, DateTimeStyles.None, out Value)
                || Value < dtp_DateTime.MinDate || Value > dtp_DateTime.MaxDate) Value = DateTime.Now;
            dtp_DateTime.Value = Value;
        }

        private byte Cell(int i)
        {
            if (Mode == 1) return MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place + i];
            return OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place + i];
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string Digits = dtp_DateTime.Value.ToString(DigitsForm, CultureInfo.InvariantCulture);
            if (Mode == 3) MyParameter.SendOrder = Digits;
            else
            {
                for (int i = 0; i < 12; i++)
                {
                    if (Mode == 1) MyParameter.BarcodeSetTable[3, MyParameter.CheckTab_Place + i] = (byte)Digits[i + 2];
                    else OBJ_Parameter.MT_XXX[3, MyParameter.CheckTab_Place + i] = (byte)Digits[i + 2];
                }
            }
            this.Close();
        }

        private void InitializeComponent()
        {
            this.dtp_DateTime = new DateTimePicker();
            this.btn_OK = new Button();
            this.SuspendLayout();
            this.dtp_DateTime.CustomFormat = "yyyy/MM/dd HH:mm:ss";
            this.dtp_DateTime.Format = DateTimePickerFormat.Custom;
            this.dtp_DateTime.Font = new Font("Tahoma", 9.75F);
            this.dtp_DateTime.Location = new Point(10, 10);
            // The tables keep a two-digit year after "20".
            this.dtp_DateTime.MinDate = new DateTime(2000, 1, 1);
            this.dtp_DateTime.MaxDate = new DateTime(2099, 12, 31, 23, 59, 59);
            this.dtp_DateTime.Name = "dtp_DateTime";
            this.dtp_DateTime.ShowUpDown = true;
            this.dtp_DateTime.Size = new Size(180, 23);
            this.btn_OK.Location = new Point(200, 10);
            this.btn_OK.Size = new Size(50, 23);
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            this.AcceptButton = this.btn_OK;
            this.ClientSize = new Size(260, 43);
            this.Controls.Add(this.dtp_DateTime);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SET_DateTime";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Date & Time";
            this.ResumeLayout(false);
        }
    }
}
