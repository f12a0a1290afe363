using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTo
{
    public partial class Set_WinPointer : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Set_WinPointer));
            this.NUD_Pointer = new System.Windows.Forms.NumericUpDown();
            this.TB_Pointer = new System.Windows.Forms.TrackBar();
            this.lab_S_End = new System.Windows.Forms.Label();
            this.lab_S_Begin = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Pointer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Pointer)).BeginInit();
            this.SuspendLayout();
            // 
            // NUD_Pointer
            // 
            this.NUD_Pointer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_Pointer.Location = new System.Drawing.Point(420, 10);
            this.NUD_Pointer.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_Pointer.Name = "NUD_Pointer";
            this.NUD_Pointer.Size = new System.Drawing.Size(65, 23);
            this.NUD_Pointer.TabIndex = 3;
            this.NUD_Pointer.ValueChanged += new System.EventHandler(this.NUD_Pointer_ValueChanged);
            // 
            // TB_Pointer
            // 
            this.TB_Pointer.LargeChange = 1;
            this.TB_Pointer.Location = new System.Drawing.Point(5, 10);
            this.TB_Pointer.Maximum = 255;
            this.TB_Pointer.Name = "TB_Pointer";
            this.TB_Pointer.Size = new System.Drawing.Size(410, 45);
            this.TB_Pointer.TabIndex = 2;
            this.TB_Pointer.Scroll += new System.EventHandler(this.TB_Pointer_Scroll);
            // 
            // lab_S_End
            // 
            this.lab_S_End.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lab_S_End.Location = new System.Drawing.Point(385, 42);
            this.lab_S_End.Name = "lab_S_End";
            this.lab_S_End.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lab_S_End.Size = new System.Drawing.Size(40, 15);
            this.lab_S_End.TabIndex = 10;
            this.lab_S_End.Text = "255";
            // 
            // lab_S_Begin
            // 
            this.lab_S_Begin.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lab_S_Begin.Location = new System.Drawing.Point(6, 42);
            this.lab_S_Begin.Name = "lab_S_Begin";
            this.lab_S_Begin.Size = new System.Drawing.Size(30, 15);
            this.lab_S_Begin.TabIndex = 9;
            this.lab_S_Begin.Text = "0";
            // 
            // btn_OK
            // 
            this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(440, 40);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(50, 23);
            this.btn_OK.TabIndex = 11;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // Set_WinPointer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 64);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.lab_S_End);
            this.Controls.Add(this.lab_S_Begin);
            this.Controls.Add(this.NUD_Pointer);
            this.Controls.Add(this.TB_Pointer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Set_WinPointer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set_WinPointer";
            this.Load += new System.EventHandler(this.Set_WinPointer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Pointer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TB_Pointer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private NumericUpDown NUD_Pointer;
        private TrackBar TB_Pointer;
        private Label lab_S_End;
        private Label lab_S_Begin;
        private Button btn_OK;
    }  //Set_WinPointer
}
