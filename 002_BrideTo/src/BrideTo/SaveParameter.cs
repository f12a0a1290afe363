/*
 * Shows one dialog for four tasks, chosen by the Mode passed in (1 to 4). The constructor looks up
 * that mode's language texts and return codes, shows one radio button per code and hides the path
 * row unless the mode compares with a file. OK finds the checked button, stores the typed path in
 * Sys_MatchPath for a file comparison, turns a defaults Reset into CheckTableState 0, and leaves
 * the button's code in bRunType with blProgramUpdate set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrideTo.Properties;

namespace BrideTo
{
    /// <summary>
    /// Asks what to do for Save (1), Reset (2), Cloning Mode (3) and Match (4); on OK it sets
    /// MyParameter.blProgramUpdate and hands the choice back in MyParameter.bRunType. Closing the
    /// window without OK leaves both as the caller set them.
    /// </summary>
    public class SaveParameter : Form
    {
        private byte Mode;
        // The choices shown, in order, and the bRunType each hands back:
        // 1: a Bin (config) file 0, a text file 1.
        // 2: undo (copy back row CheckTableState) 1, defaults (row 0) 2, the scanner's defaults 0.
        // 3: compare with the defaults 0, with a file 1.  4: with the current table 0, with a file 1.
        private RadioButton[] rdb_Choice;
        /// <summary>
        /// Codes of the shown choices in button order: button i returns RunType[i], and the length
        /// is the number of visible buttons.
        /// </summary>
        private byte[] RunType;

        public SaveParameter(byte Mode)
        {
            InitializeComponent();
            this.Mode = Mode;
            // Window title, heading and choice texts (language entries) of each mode.
            int[][] Texts = { new int[] { 23, 71, 72, 73 }, new int[] { 25, 74, 75, 76, 77 },
                new int[] { 31, 74, 81, 82 }, new int[] { 28, 78, 79, 80 } };
            byte[][] RunTypes = { new byte[] { 0, 1 }, new byte[] { 1, 2, 0 }, new byte[] { 0, 1 }, new byte[] { 0, 1 } };
            // Mode picks row Mode - 1 of both tables; a Mode of 0 or above 4 throws
            // IndexOutOfRangeException here. Mode 2, for example, gives codes {1, 2, 0}: button 0
            // undo, 1 defaults, 2 the scanner's defaults.
            int[] Str = Texts[Mode - 1];
            RunType = RunTypes[Mode - 1];
            // Only the window title goes through DelText; the heading and choice texts use the
            // language entries as they are.
            this.Text = MyParameter.DelText(MyParameter.LanguageCollectStr[Str[0]]);
            grb_Choice.Text = MyParameter.LanguageCollectStr[Str[1]];
            for (int i = 0; i < rdb_Choice.Length; i++)
            {
                // Three buttons always exist; the modes with two codes hide the third.
                rdb_Choice[i].Visible = i < RunType.Length;
                if (i < RunType.Length) rdb_Choice[i].Text = MyParameter.LanguageCollectStr[Str[i + 2]];
            }
            // Starts with a choice made, so OK always has a checked button to find.
            rdb_Choice[0].Checked = true;
            // Only the compare modes take a file: the path row shows what Sys_MatchPath holds.
            if (Mode == 3 || Mode == 4)
            {
                txt_MatchPath.Text = Settings.Default.Sys_MatchPath;
                btn_Browse.Text = MyParameter.DelText(MyParameter.LanguageCollectStr[67]);
            }
            else
            {
                txt_MatchPath.Visible = false;
                btn_Browse.Visible = false;
                // Without the path row, OK moves up to that row and the window shrinks to 10
                // pixels below OK.
                btn_OK.Location = new Point(btn_OK.Location.X, txt_MatchPath.Location.Y);
                this.ClientSize = new Size(this.ClientSize.Width, btn_OK.Bottom + 10);
            }
        }

        private void SaveParameter_Load(object sender, EventArgs e)
        {
            this.Icon = new Icon(MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico");
            btn_OK.Image = new Bitmap(MyParameter.ProgramPlace + "\\Picture\\Enable_S.bmp", true);
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = txt_MatchPath.Text;
            openFileDialog1.DefaultExt = "Zalrivo";
            openFileDialog1.Filter = "ZALRIVO-File|*.zalrivo;*.Zalrivo;*.ZALRIVO;*.bin";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txt_MatchPath.Text = openFileDialog1.FileName;
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Radio buttons in one group box uncheck each other and button 0 starts checked, so
            // the search stops on exactly one visible button.
            int i = 0;
            while (!rdb_Choice[i].Checked) i++;
            // The path is kept only for the file choice (code 1) of modes 3 and 4; the other
            // choice leaves the saved path as it was, even if the box was edited.
            if (RunType[i] == 1 && (Mode == 3 || Mode == 4))
                Settings.Default.Sys_MatchPath = txt_MatchPath.Text;
            // The local defaults are copied from row 0 (Main_ZALRIVO's Reset copies row
            // CheckTableState into the working row).
            if (Mode == 2 && RunType[i] == 2)
                MyParameter.CheckTableState = 0;
            MyParameter.bRunType = RunType[i];
            MyParameter.blProgramUpdate = true;
            this.Close();
        }

        #region Designer
        private GroupBox grb_Choice;
        private TextBox txt_MatchPath;
        private Button btn_Browse;
        private Button btn_OK;
        private OpenFileDialog openFileDialog1;

        private void InitializeComponent()
        {
            this.grb_Choice = new System.Windows.Forms.GroupBox();
            this.rdb_Choice = new System.Windows.Forms.RadioButton[3];
            this.txt_MatchPath = new System.Windows.Forms.TextBox();
            this.btn_Browse = new System.Windows.Forms.Button();
            this.btn_OK = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.grb_Choice.SuspendLayout();
            this.SuspendLayout();
            //
            // grb_Choice, rdb_Choice
            //
            for (int i = 0; i < this.rdb_Choice.Length; i++)
            {
                this.rdb_Choice[i] = new System.Windows.Forms.RadioButton();
                this.rdb_Choice[i].Location = new System.Drawing.Point(15, 22 + i * 28);
                this.rdb_Choice[i].Name = "rdb_Choice" + i.ToString();
                this.rdb_Choice[i].Size = new System.Drawing.Size(320, 24);
                this.rdb_Choice[i].TabIndex = i;
                this.grb_Choice.Controls.Add(this.rdb_Choice[i]);
            }
            this.grb_Choice.Location = new System.Drawing.Point(10, 8);
            this.grb_Choice.Name = "grb_Choice";
            this.grb_Choice.Size = new System.Drawing.Size(345, 110);
            this.grb_Choice.TabIndex = 0;
            this.grb_Choice.TabStop = false;
            //
            // txt_MatchPath
            //
            this.txt_MatchPath.Location = new System.Drawing.Point(10, 126);
            this.txt_MatchPath.Name = "txt_MatchPath";
            this.txt_MatchPath.Size = new System.Drawing.Size(245, 21);
            this.txt_MatchPath.TabIndex = 1;
            //
            // btn_Browse
            //
            this.btn_Browse.Location = new System.Drawing.Point(260, 125);
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Size = new System.Drawing.Size(95, 23);
            this.btn_Browse.TabIndex = 2;
            this.btn_Browse.UseVisualStyleBackColor = true;
            this.btn_Browse.Click += new System.EventHandler(this.btn_Browse_Click);
            //
            // btn_OK
            //
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(285, 158);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(70, 25);
            this.btn_OK.TabIndex = 3;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            //
            // SaveParameter
            //
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 193);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.txt_MatchPath);
            this.Controls.Add(this.grb_Choice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SaveParameter_Load);
            this.grb_Choice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
