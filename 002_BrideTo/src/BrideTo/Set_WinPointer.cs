/*
 * Shows a dialog where the user picks a value with a track bar and a numeric box kept in step,
 * seeded from UHF_Function.Show_UHF_M_Timeout and bounded by In_NUD_Min and In_NUD_Max. On OK the
 * value is written into row 1 of UHF_Function.UHF_XXX at MyParameter.CheckTab_Place as one or two
 * bytes. RB_Change stops each control's handler from re-triggering the other.
 */
using System;
using System.Windows.Forms;


namespace BrideTo
{
    public partial class Set_WinPointer : Form
    {
        private Boolean RB_Change = false;
        public Set_WinPointer(string ItemText)
        {
            InitializeComponent();
            this.Text = ItemText;
        }

        private void Set_WinPointer_Load(object sender, EventArgs e)
        {
            int In = UHF_Function.Show_UHF_M_Timeout((byte)MyParameter.CheckTab_Place, 1);

            // NUD_Pointer raises ValueChanged even when Value is set from code, so the guard stays
            // up through setup.
            RB_Change = true;

            TB_Pointer.Minimum = (int)UHF_Function.In_NUD_Min;
            TB_Pointer.Maximum = (int)UHF_Function.In_NUD_Max;

            // Setting TrackBar.Value outside Minimum..Maximum throws, so the device value is
            // clamped first.
            if (In > TB_Pointer.Maximum) In = TB_Pointer.Maximum;
            else if (In < TB_Pointer.Minimum) In = TB_Pointer.Minimum;

            TB_Pointer.Value = In;

            // The range is set before Value, so the copied value is always within range.
            NUD_Pointer.Minimum = TB_Pointer.Minimum;
            NUD_Pointer.Maximum = TB_Pointer.Maximum;
            NUD_Pointer.Value = TB_Pointer.Value;


            lab_S_Begin.Text = UHF_Function.In_NUD_Min.ToString();
            lab_S_End.Text = UHF_Function.In_NUD_Max.ToString();

            RB_Change = false;
        }

        private void NUD_Pointer_ValueChanged(object sender, EventArgs e)
        {
            if (RB_Change) return;
            RB_Change = true;
            TB_Pointer.Value = (int)NUD_Pointer.Value;
            RB_Change = false;
        }

        private void TB_Pointer_Scroll(object sender, EventArgs e)
        {
            if (RB_Change) return;
            RB_Change = true;
            NUD_Pointer.Value = TB_Pointer.Value;
            RB_Change = false;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string str = "";
            if (MyParameter.ItemPlaceLen < 2)
            {
                str = Convert.ToString(TB_Pointer.Value, 16).PadLeft(2, '0').ToUpper();
                UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place] = Convert.ToByte(str, 16);
            }
            else
            {
                // The value is split high byte first: 300 becomes "012C", storing 0x01 at
                // CheckTab_Place and 0x2C at the next index.
                str = Convert.ToString(TB_Pointer.Value, 16).PadLeft(4, '0').ToUpper();
                UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place] = Convert.ToByte(str.Substring(0, 2), 16);
                UHF_Function.UHF_XXX[1, MyParameter.CheckTab_Place + 1] = Convert.ToByte(str.Substring(2, 2), 16);
            }
            this.Close();
        }
    }  //Set_WinPointer
}
