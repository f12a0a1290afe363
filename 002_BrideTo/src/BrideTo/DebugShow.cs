using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BrideTo
{
    /// <summary>
    /// Shows the bytes sent to and received from the scanner, one line each, while
    /// MyParameter.blWin_DebugShow is on; closing the window turns it off.
    /// </summary>
    public class DebugShow : Form
    {
        /// <summary>UHF frames are shown as hex.</summary>
        public bool UHF_ShowHex = false;

        public DebugShow()
        {
            InitializeComponent();
        }

        private void DebugShow_Load(object sender, EventArgs e)
        {
            this.Icon = new Icon(MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico");
        }

        private void DebugShow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The senders write here only while the flag is on.
            MyParameter.blWin_DebugShow = false;
        }

        public void ShowStr(byte[] Buff, int Len, bool Send)
        {
            if (UHF_ShowHex) ShowStr(BitConverter.ToString(Buff, 0, Len).Replace('-', ' '), Send);
            else ShowStr(Encoding.Default.GetString(Buff, 0, Len), Send);
        }

        public void ShowStr(string Str, bool Send)
        {
            // Callers pass some texts with their own line end; each shows as one line.
            txt_Show.AppendText((Send ? "Send    : " : "Receive : ") + Str.Replace("\0", "").TrimEnd('\r', '\n') + "\r\n");
        }

        #region Designer
        private TextBox txt_Show;

        private void InitializeComponent()
        {
            this.txt_Show = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // txt_Show
            //
            this.txt_Show.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_Show.Font = new System.Drawing.Font("Courier New", 9F);
            this.txt_Show.Multiline = true;
            this.txt_Show.Name = "txt_Show";
            this.txt_Show.ReadOnly = true;
            this.txt_Show.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_Show.TabIndex = 0;
            this.txt_Show.WordWrap = false;
            //
            // DebugShow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.txt_Show);
            this.Name = "DebugShow";
            this.Text = "Debug";
            this.Load += new System.EventHandler(this.DebugShow_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DebugShow_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
