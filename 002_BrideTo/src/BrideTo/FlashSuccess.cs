/*
 * Reports a successful firmware upgrade in a fixed dialog. The constructor fills the title and
 * both labels from MyParameter.LanguageCollectStr. The Load handler loads the icon and the OK
 * button image from the program folder, and OK closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// Shown after a firmware upgrade succeeds: the result and the steps that bring the scanner
    /// back to its defaults (language entries 198 to 201).
    /// </summary>
    public class FlashSuccess : Form
    {
        public FlashSuccess()
        {
            InitializeComponent();
            this.Text = MyParameter.LanguageCollectStr[18];
            lab_Success.Text = MyParameter.LanguageCollectStr[18] + " : " + MyParameter.LanguageCollectStr[192];
            // Entries 198 to 201 go on four lines, one per step.
            lab_Procedure.Text = MyParameter.LanguageCollectStr[198] + "\r\n" + MyParameter.LanguageCollectStr[199] +
                "\r\n" + MyParameter.LanguageCollectStr[200] + "\r\n" + MyParameter.LanguageCollectStr[201];
        }

        private void FlashSuccess_Load(object sender, EventArgs e)
        {
            this.Icon = new Icon(MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico");
            btn_OK.Image = new Bitmap(MyParameter.ProgramPlace + "\\Picture\\Enable_S.bmp", true);
        }

        /// <summary>
        /// Enter also reaches this handler, since btn_OK is the form's AcceptButton.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Designer
        private Label lab_Success;
        private Label lab_Procedure;
        private Button btn_OK;

        private void InitializeComponent()
        {
            this.lab_Success = new System.Windows.Forms.Label();
            this.lab_Procedure = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lab_Success
            //
            this.lab_Success.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lab_Success.ForeColor = System.Drawing.Color.MediumBlue;
            this.lab_Success.Location = new System.Drawing.Point(10, 10);
            this.lab_Success.Name = "lab_Success";
            this.lab_Success.Size = new System.Drawing.Size(440, 25);
            this.lab_Success.TabIndex = 0;
            //
            // lab_Procedure
            //
            this.lab_Procedure.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lab_Procedure.Location = new System.Drawing.Point(10, 45);
            this.lab_Procedure.Name = "lab_Procedure";
            this.lab_Procedure.Size = new System.Drawing.Size(440, 80);
            this.lab_Procedure.TabIndex = 1;
            //
            // btn_OK
            //
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(380, 130);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(70, 25);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            //
            // FlashSuccess
            //
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 165);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lab_Procedure);
            this.Controls.Add(this.lab_Success);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FlashSuccess";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.FlashSuccess_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
