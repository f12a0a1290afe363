/*
 * Compares one row of scanner settings against a 515-byte reference, then builds a printable sheet
 * of barcodes followed by a text summary of what changed. When the form is shown, LoadCheck is
 * filled from the file at Sys_MatchPath or from row 0 of BarcodeSetTable after ScannerDefault, and
 * CloneCheck then decides whether any output is produced. The Clone_* methods compare row 3 of
 * BarcodeSetTable with LoadCheck, either as whole bytes or bit by bit. For each setting they
 * report, they append a "Label : value" line to TextClone and pass the byte index to CloneDataB.
 * Shown then draws a lead barcode, one barcode per CloneStrB slot below LineClone, and finally
 * ShowCloneText plus TextClone. Barcodes reach the rich text box as bitmaps through the clipboard,
 * and the menu loads, saves, prints or resets the sheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZALRIVO
{
    public partial class BarcodeClone : Form
    {
        /// <summary>
        /// Index of the CloneStrB slot currently being filled. Shown draws only slots 0 to
        /// LineClone-1, so a slot appears on the sheet only after LineClone has moved past it.
        /// </summary>
        byte LineClone;
        /// <summary>
        /// Number of entries already written into the current CloneStrB slot. InterfaceMode closes
        /// the slot and moves LineClone forward when this reaches 2.
        /// </summary>
        byte CountLine;
        /// <summary>
        /// Written into the sheet in Tahoma 9 directly ahead of TextClone, after all the barcodes.
        /// </summary>
        string ShowCloneText;
        /// <summary>
        /// Summary text that grows by one "   Label : value\r\n" line for each setting the Clone_*
        /// methods report. The lines appear in the order the methods run.
        /// </summary>
        string TextClone;
        /// <summary>
        /// Reference values indexed like the second dimension of BarcodeSetTable, so LoadCheck[i]
        /// is the old value of setting i. Shown replaces this array when it reads from file and
        /// requires exactly 515 bytes.
        /// </summary>
        private byte[] LoadCheck = new byte[515];
        /// <summary>
        /// Barcode payload strings, one per slot. Shown wraps each slot in '*' and draws it as a
        /// separate barcode, so LineClone must stay below 65.
        /// </summary>
        private string[] CloneStrB = new string[65];
        bool[] TextCheck = new bool[30];
        /// <summary>
        /// Turns current setting values into display text. Most summary lines take their value from
        /// here; the rest use MyParameter helpers or print the raw table byte.
        /// </summary>
        private T_L_ViewObj MyObj_Show = new T_L_ViewObj();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container only on an explicit Dispose call, not from
        /// the finalizer, and then lets Form release everything else.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BarcodeClone));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmi_Home = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Load = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Default = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.richTextBoxPrintCtrl1 = new RichTextBoxPrintCtrl.RichTextBoxPrintCtrl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lab_Barcode = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Home,
            this.tsmi_Load,
            this.tsmi_Print,
            this.tsmi_Default,
            this.tsmi_Save});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(632, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmi_Home
            // 
            this.tsmi_Home.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Home.Name = "tsmi_Home";
            this.tsmi_Home.Size = new System.Drawing.Size(45, 20);
            this.tsmi_Home.Text = "Home";
            this.tsmi_Home.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi_Load
            // 
            this.tsmi_Load.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Load.Name = "tsmi_Load";
            this.tsmi_Load.Size = new System.Drawing.Size(41, 20);
            this.tsmi_Load.Text = "Load";
            this.tsmi_Load.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi_Print
            // 
            this.tsmi_Print.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Print.Name = "tsmi_Print";
            this.tsmi_Print.Size = new System.Drawing.Size(39, 20);
            this.tsmi_Print.Text = "Print";
            this.tsmi_Print.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi_Default
            // 
            this.tsmi_Default.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Default.Name = "tsmi_Default";
            this.tsmi_Default.Size = new System.Drawing.Size(51, 20);
            this.tsmi_Default.Text = "Default";
            this.tsmi_Default.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi_Save
            // 
            this.tsmi_Save.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsmi_Save.Name = "tsmi_Save";
            this.tsmi_Save.Size = new System.Drawing.Size(39, 20);
            this.tsmi_Save.Text = "Save";
            this.tsmi_Save.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // richTextBoxPrintCtrl1
            // 
            this.richTextBoxPrintCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxPrintCtrl1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxPrintCtrl1.Location = new System.Drawing.Point(0, 25);
            this.richTextBoxPrintCtrl1.Name = "richTextBoxPrintCtrl1";
            this.richTextBoxPrintCtrl1.Size = new System.Drawing.Size(632, 419);
            this.richTextBoxPrintCtrl1.TabIndex = 1;
            this.richTextBoxPrintCtrl1.Text = "";
            this.richTextBoxPrintCtrl1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBoxPrintCtrl1_KeyPress);
            this.richTextBoxPrintCtrl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBoxPrintCtrl1_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.Location = new System.Drawing.Point(315, 27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(315, 45);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // printDialog1
            // 
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lab_Barcode
            // 
            this.lab_Barcode.AutoSize = true;
            this.lab_Barcode.BackColor = System.Drawing.SystemColors.Window;
            this.lab_Barcode.Font = new System.Drawing.Font("3 of 9 Barcode", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Barcode.Location = new System.Drawing.Point(380, 35);
            this.lab_Barcode.Name = "lab_Barcode";
            this.lab_Barcode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lab_Barcode.Size = new System.Drawing.Size(162, 24);
            this.lab_Barcode.TabIndex = 8;
            this.lab_Barcode.Text = "*.A001$*";
            this.lab_Barcode.Visible = false;
            // 
            // BarcodeClone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Controls.Add(this.lab_Barcode);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.richTextBoxPrintCtrl1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "BarcodeClone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BarcodeClone";
            this.Shown += new System.EventHandler(this.BarcodeClone_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Home;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Load;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Print;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Default;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Save;
        /// <summary>
        /// Holds the whole sheet as rich text with embedded images. Its Print(start, end, e)
        /// overload lets printDocument1_PrintPage print the content one page at a time.
        /// </summary>
        private RichTextBoxPrintCtrl.RichTextBoxPrintCtrl richTextBoxPrintCtrl1;
        /// <summary>
        /// Hidden image holder. DrawBarcode takes its bitmap size from this box, and both drawing
        /// paths assign their bitmap to it before copying it to the clipboard.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        /// <summary>
        /// Hidden label in a barcode font. InPaste_BarCode shows it briefly so its rendered pixels
        /// can be captured.
        /// </summary>
        private System.Windows.Forms.Label lab_Barcode;
        
        /// <summary>
        /// InitializeComponent must run first because every following line touches controls it
        /// creates. The icon path is built from ProgramPlace and the title comes from a language
        /// table entry.
        /// </summary>
        public BarcodeClone()
        {
            InitializeComponent();
            string sDirPath;
            sDirPath = MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico";
            this.Icon = new Icon(sDirPath);
            this.Text = MyParameter.LanguageCollectStr[51];
            // tsmi_Click tells the items apart only by their Text. The texts these calls leave on
            // the five items therefore have to differ, or a click routes to the first branch whose
            // item text matches.
            MyParameter.Create_tsmiObj(this.tsmi_Home, 83, "Home.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Load, 84, "Open.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Print, 24, "Print.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Default, 85, "Default.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Save, 23, "Save.Bmp", 0, false);
            for (byte index = 0; index < 30; index++) TextCheck[index] = false;
        }

        /// <summary>
        /// GDI block-transfer import that InPaste_BarCode uses to copy the label's on-screen pixels
        /// into an off-screen bitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern long BitBlt(IntPtr hdcDest, int NXDestt, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        /// <summary>
        /// Last bitmap captured by InPaste_BarCode. It is kept in a field and also becomes
        /// pictureBox1.Image.
        /// </summary>
        Bitmap memoryImage;
        /// <summary>
        /// Renders CodeData through the barcode font rather than by hand. The data is wrapped in
        /// '*', the label is shown, and its visible pixels are copied into a bitmap one pixel
        /// narrower and two pixels shorter than the label. The bitmap is pasted at the caret and
        /// the label is hidden again.
        /// </summary>
        private void InPaste_BarCode(string CodeData)
        {
            lab_Barcode.Visible = true;
            lab_Barcode.Text = "*" + CodeData + "*";
            // DoEvents plus the 300 ms pause give the label time to repaint with the new text.
            // Without them, the screen copy below could capture old or blank pixels.
            Application.DoEvents();
            System.Threading.Thread.Sleep(300);
            Graphics CanvasArea = lab_Barcode.CreateGraphics();
            // Creating the bitmap from CanvasArea gives it the screen's resolution, so the pasted
            // image keeps the label's on-screen scale.
            memoryImage = new Bitmap(lab_Barcode.Width - 1, lab_Barcode.Height - 2, CanvasArea);

            Graphics g = Graphics.FromImage(memoryImage);
            // Both device contexts are locked for raw GDI use. Neither Graphics object may be
            // drawn with until ReleaseHdc is called, which is why the releases come right after
            // BitBlt.
            IntPtr dc1 = CanvasArea.GetHdc();
            IntPtr dc2 = g.GetHdc();

            BitBlt(dc2, 0, 0, lab_Barcode.Width - 1, lab_Barcode.Height - 2, dc1, 0, 0, 13369376);
            CanvasArea.ReleaseHdc(dc1);
            g.ReleaseHdc(dc2);

            pictureBox1.Image = memoryImage;
            // Replaces whatever the user had on the clipboard. Paste then inserts the image at the
            // current caret or selection.
            Clipboard.SetDataObject(pictureBox1.Image);
            richTextBoxPrintCtrl1.Paste();
            lab_Barcode.Visible = false;
        }

        /// <summary>
        /// Maps a single character to a nine-character pattern in which DrawBarcode draws '1' as a
        /// wide element and '0' as a narrow one. Only digits, uppercase A–Z and - . space * $ / + %
        /// are listed, and matching is case-sensitive. Any other string, including lowercase
        /// letters or more than one character, returns "", which DrawBarcode renders as just the
        /// 2-pixel white gap.
        /// </summary>
        private string BarcodeStr(string Chs)
        {
            if (Chs == "1") return "100100001";
            if (Chs == "2") return "001100001";
            if (Chs == "3") return "101100000";
            if (Chs == "4") return "000110001";
            if (Chs == "5") return "100110000";
            if (Chs == "6") return "001110000";
            if (Chs == "7") return "000100101";
            if (Chs == "8") return "100100100";
            if (Chs == "9") return "001100100";
            if (Chs == "0") return "000110100";
            if (Chs == "A") return "100001001";
            if (Chs == "B") return "001001001";
            if (Chs == "C") return "101001000";
            if (Chs == "D") return "000011001";
            if (Chs == "E") return "100011000";
            if (Chs == "F") return "001011000";
            if (Chs == "G") return "000001101";
            if (Chs == "H") return "100001100";
            if (Chs == "I") return "001001100";
            if (Chs == "J") return "000011100";
            if (Chs == "K") return "100000011";
            if (Chs == "L") return "001000011";
            if (Chs == "M") return "101000010";
            if (Chs == "N") return "000010011";
            if (Chs == "O") return "100010010";
            if (Chs == "P") return "001010010";
            if (Chs == "Q") return "000000111";
            if (Chs == "R") return "100000110";
            if (Chs == "S") return "001000110";
            if (Chs == "T") return "000010110";
            if (Chs == "U") return "110000001";
            if (Chs == "V") return "011000001";
            if (Chs == "W") return "111000000";
            if (Chs == "X") return "010010001";
            if (Chs == "Y") return "110010001";
            if (Chs == "Z") return "011010000";
            if (Chs == "-") return "010000101";
            if (Chs == ".") return "110000100";
            if (Chs == " ") return "011000100";
            if (Chs == "*") return "010010100";
            if (Chs == "$") return "010101000";
            if (Chs == "/") return "010100010";
            if (Chs == "+") return "010001010";
            if (Chs == "%") return "000101010";
            return "";
        }

        /// <summary>
        /// Draws sData as vertical one-pixel lines on a white bitmap and pastes it at the caret.
        /// Callers pass the '*' delimiters inside sData themselves. Each pattern element is 4 px
        /// wide for '1' and 2 px for '0', with colors alternating from black, and every character
        /// is followed by a 2 px white gap.
        /// </summary>
        private void DrawBarcode(string sData)
        {
            // The bitmap takes pictureBox1's size at call time, starting at 315 x 45, and columns
            // past its right edge are simply not drawn. Because the box uses
            // PictureBoxSizeMode.AutoSize, it takes the size of the last image it received,
            // including a label-sized capture from InPaste_BarCode.
            Bitmap CodeImg = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics G = Graphics.FromImage(CodeImg);
            Pen Blackline = new Pen(Color.Black, 1f);
            G.FillRectangle(Brushes.White, 0, 0, pictureBox1.Width, pictureBox1.Height);
            // A 5 px left margin. Every bar is drawn from y=5 to y=40, leaving 5 px of white above
            // and below in a 45 px high bitmap.
            int X = 5;

            for (int i = 0; i < sData.Length; i++)
            {
                string CurCode = BarcodeStr(sData.Substring(i, 1));
                // Each character restarts on a black element, so a character never inherits the
                // pen color left by the one before it.
                bool InColor = true;
                Blackline = new Pen(Color.Black, 1f);
                for (int j = 0; j < CurCode.Length; j++)
                {
                    if (CurCode.Substring(j, 1) == "1")
                    {
                        // A '1' element is four one-pixel lines; the else branch draws a '0'
                        // element as two.
                        for (int k = 0; k < 4; k++)
                        {
                            G.DrawLine(Blackline, new Point(X, 5), new Point(X, 40));
                            X = X + 1;
                        }
                    }
                    else
                    {
                        for (int k = 0; k < 2; k++)
                        {
                            G.DrawLine(Blackline, new Point(X, 5), new Point(X, 40));
                            X = X + 1;
                        }
                    }
                    // The color is flipped after every element. For a nine-element pattern,
                    // elements 0, 2, 4, 6 and 8 are black and the rest are white.
                    if (InColor) 
                        Blackline = new Pen(Color.White, 1f);
                    else 
                        Blackline = new Pen(Color.Black, 1f);
                    InColor = !InColor;
                }
                // Inter-character gap. For example, "*" maps to 010010100, giving widths
                // 2+4+2+2+4+2+4+2+2 = 24 px, plus 2 px of gap = 26 px. Every character of
                // "*.A001$*" has three '1's, so the eight characters take 8 × 26 = 208 px and end
                // at x = 213, inside the 315 px bitmap.
                Blackline = new Pen(Color.White, 1f);
                for (int k = 0; k < 2; k++)
                {
                    G.DrawLine(Blackline, new Point(X, 5), new Point(X, 40));
                    X = X + 1;
                }
            }
            // The barcode lands wherever the caret is, which is why Shown writes tabs and newlines
            // around each call.
            pictureBox1.Image = CodeImg;
            Clipboard.SetDataObject(pictureBox1.Image);
            richTextBoxPrintCtrl1.Paste();
        }

        /// <summary>
        /// A single handler serves all five menu items, choosing the action by comparing the
        /// clicked item's Text with each known item. Home matches no explicit branch and falls
        /// through to closing the form, as would any other item wired to this handler.
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tmpItem = (ToolStripMenuItem)sender;
            if (tsmi_Default.Text == tmpItem.Text)
            {
                // The reset runs only if the user answers Yes.
                if (MessageBox.Show(MyParameter.LanguageCollectStr[228] + "\r\n" + MyParameter.LanguageCollectStr[204],
                                "Default", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // Discards the whole sheet, then writes a single fixed default barcode
                    // followed by a label line.
                    richTextBoxPrintCtrl1.Clear();
                    DrawBarcode("*.A001$*");
                    // Setting SelectionFont before SelectedText makes the inserted "Default" text
                    // Tahoma 12 instead of inheriting the font at the caret.
                    richTextBoxPrintCtrl1.SelectionFont = new Font("Tahoma", 12);
                    richTextBoxPrintCtrl1.SelectedText = "\n\t Default\n";
                }
            }
            else if (tsmi_Load.Text == tmpItem.Text)
            {
                // The last RTF path from application settings pre-fills the dialog. The setting is
                // updated only when the user confirms with OK.
                openFileDialog1.FileName = Properties.Settings.Default.Sys_RTF_Path;
                openFileDialog1.DefaultExt = "Rtf";
                openFileDialog1.Filter = "RTF-File|*.rtf;*.Rtf;*.RTF";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default.Sys_RTF_Path = openFileDialog1.FileName;
                    // Replaces the box contents with the chosen file read as rich text.
                    richTextBoxPrintCtrl1.LoadFile(openFileDialog1.FileName);
                }
            }
            else if (tsmi_Save.Text == tmpItem.Text)
            {
                saveFileDialog1.FileName = Properties.Settings.Default.Sys_RTF_Path;
                saveFileDialog1.DefaultExt = "Rtf";
                saveFileDialog1.Filter = "RTF-File|*.rtf;*.Rtf;*.RTF";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Properties.Settings.Default.Sys_RTF_Path = saveFileDialog1.FileName;
                    // Writes the entire box as RTF, including the pasted barcode images, then
                    // confirms with a localized message.
                    richTextBoxPrintCtrl1.SaveFile(saveFileDialog1.FileName);
                    MessageBox.Show(MyParameter.LanguageCollectStr[192], MyParameter.DelText(MyParameter.LanguageCollectStr[23]));
                }
            }
            else if (tsmi_Print.Text == tmpItem.Text)
            {
                // Resets the character offset so a new print job starts from the first character,
                // even if an earlier job stopped partway through.
                checkPrint = 0;
                // An empty box opens no dialogs at all.
                if (richTextBoxPrintCtrl1.Lines.Length > 0)
                {
                    if (printDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Both dialogs share printDocument1, so the printer chosen in printDialog1
                        // is used when the preview renders pages through printDocument1_PrintPage.
                        printPreviewDialog1.ShowDialog(richTextBoxPrintCtrl1);
                    }
                }
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// Character offset where the next page starts. It carries state between PrintPage calls
        /// within one job and must be 0 when a job begins.
        /// </summary>
        Int32 checkPrint = 0;
        /// <summary>
        /// Prints one page per call, starting at checkPrint and going as far as fits, and stores
        /// the returned offset as the next page's start. For example, with 5000 characters and page
        /// 1 returning 2100, HasMorePages is true and page 2 starts at 2100. This continues until
        /// the offset reaches TextLength.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Print the content of RichTextBox. Store the last character printed.
            checkPrint = richTextBoxPrintCtrl1.Print(checkPrint, richTextBoxPrintCtrl1.TextLength, e);

            // Check for more pages
            if (checkPrint < richTextBoxPrintCtrl1.TextLength) e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                // Resetting at the end lets the same document be rendered again from character 0,
                // for example when the preview dialog's own print button reprints the pages it has
                // already shown.
                checkPrint = 0;
            }
        }

        /// <summary>
        /// Clearing the character and marking KeyDown handled below stop the keyboard from changing
        /// the text, so the sheet changes only through code and the menu.
        /// </summary>
        private void richTextBoxPrintCtrl1_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)0;
        }
        private void richTextBoxPrintCtrl1_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Builds the sheet once, when the form first appears. The baseline must be in LoadCheck
        /// before CloneCheck runs, because the Clone_* comparisons read it. Both error paths return
        /// before anything is written to the box.
        /// </summary>
        private void BarcodeClone_Shown(object sender, EventArgs e)
        {
            // Run type 1 compares against a reference file; any other run type compares against
            // the scanner defaults.
            if (MyParameter.bRunType == 1)
            {
                if (System.IO.File.Exists(Properties.Settings.Default.Sys_MatchPath))
                {
                    LoadCheck = System.IO.File.ReadAllBytes(Properties.Settings.Default.Sys_MatchPath);
                    // ReadAllBytes has already replaced LoadCheck, so after this early return
                    // LoadCheck holds the rejected array of the wrong length.
                    if (LoadCheck.Length != 515)
                    {
                        MessageBox.Show(MyParameter.LanguageCollectStr[219], MyParameter.LanguageCollectStr[28]);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(MyParameter.LanguageCollectStr[217], MyParameter.LanguageCollectStr[28]);
                    return;
                }
            }
            else
            {
                // ScannerDefault runs before row 0 is copied, so the baseline is whatever that
                // call leaves in BarcodeSetTable row 0, all 515 bytes.
                MyParameter.ScannerDefault();
                for (int i = 0; i < 515; i++) LoadCheck[i] = MyParameter.BarcodeSetTable[0, i];
            }
            // On success the sheet gets a tab, the fixed lead barcode and then each collected
            // payload barcode, each followed by blank lines. The text summary comes last.
            if (CloneCheck())
            {
                richTextBoxPrintCtrl1.SelectedText = "\n\t" ;
                DrawBarcode("*.A017$*");
                richTextBoxPrintCtrl1.SelectedText = "\n\n\t";
                // The open slot at index LineClone is not drawn. For example, with LineClone = 2,
                // only slots 0 and 1 become barcodes.
                for (int i = 0; i < LineClone; i++)
                {
                    DrawBarcode("*" + CloneStrB[i] + "*");
                    richTextBoxPrintCtrl1.SelectedText = "\n\n\t";
                }
                richTextBoxPrintCtrl1.SelectedText = "\n\n";
                // Switching to Tahoma 9 just before inserting the summary keeps the text smaller
                // than the default sheet font.
                richTextBoxPrintCtrl1.SelectionFont = new Font("Tahoma", 9);
                richTextBoxPrintCtrl1.SelectedText = ShowCloneText + TextClone;
            }
            else MessageBox.Show(MyParameter.LanguageCollectStr[215], MyParameter.LanguageCollectStr[28]);
        }

        /// <summary>
        /// Returns the "Interface" summary line and records the interface setting for the sheet.
        /// When Run_LineType is 4, a fixed payload is written into CloneStrB directly; otherwise
        /// byte 140 goes through CloneDataB like any other setting.
        /// </summary>
        private string InterfaceMode()
        {
            string RetStr = "   Interface : ";
            //=====Interface Mode
            if (Properties.Settings.Default.Run_LineType == 4)
            {
                RetStr += "Bluetooth\r\n";
                CloneStrB[LineClone] = "8C06";
                // Pre-increment, so the slot closes on its second entry. For example, CountLine
                // goes from 1 to 2, resets to 0, LineClone advances, and the new slot starts as
                // "".
                if (++CountLine == 2)
                {
                    CountLine = 0;
                    CloneStrB[++LineClone] = "";
                }
            }
            else
            {
                // Bluetooth aside, the interface text comes from the formatter and index 140 is
                // recorded.
                RetStr += MyObj_Show.Show01InterfaceMode() + "\r\n";
                CloneDataB(140);
            }
            return RetStr;
        }
        /// <summary>
        /// Returns the computer-type summary line and records setting 139.
        /// </summary>
        private string ComputerType()
        {
            string RetStr = "   Computer Type : " + MyObj_Show.Show01ComputerType() + "\r\n";
            CloneDataB(139);
            return RetStr;
        }
        /// <summary>
        /// Returns the terminator summary line and records setting 141.
        /// </summary>
        private string Terminator()
        {
            string RetStr = "  Terminator : " + MyObj_Show.Show01Terminator() + "\r\n";
            CloneDataB(141);
            return RetStr;
        }
        
        /// <summary>
        /// Reports interface-related changes. The wireless group (byte 163 bits, power-off timeout,
        /// SPP PIN, BT-ID) is used when byte 140 is above 5 or Run_LineType is 4; otherwise the
        /// RS-232 group applies only when byte 140 is 1. The keyboard layout (HID only), the byte
        /// 149 options and both delays are checked after that whatever the interface.
        /// </summary>
        private void Clone_Interface()
        {
            string BinaryStr = "";
            string BinaryStr_Load = "";
            string RetStr = "";
            // Value of byte 140 in row 3 is the current interface mode; the Run_LineType test
            // forces this branch on its own.
            if (MyParameter.BarcodeSetTable[3, 140] > 5 || Properties.Settings.Default.Run_LineType == 4)
            {
                if (MyParameter.BarcodeSetTable[3, 163] != LoadCheck[163])
                {
                    // Binary strings are padded to 8 characters with the most significant bit
                    // first, so position 7 is bit 0 and position 0 is bit 7. For example, 5
                    // becomes "00000101".
                    BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 163], 2).PadLeft(8, '0');
                    BinaryStr_Load = Convert.ToString(LoadCheck[163], 2).PadLeft(8, '0');
                    // Positions 3 to 6 cover bits 4 down to 1; positions 2 and 1 below are bits 5
                    // and 6.
                    if (BinaryStr.Substring(3, 4) != BinaryStr_Load.Substring(3, 4)) //A11:Profile
                    {
                        RetStr += "   BT Profile : " + MyObj_Show.Show01Tab163(4) + "\r\n";
                    }
                    if (BinaryStr.Substring(2, 1) != BinaryStr_Load.Substring(2, 1))  //A13:Batch Mode
                    {
                        RetStr += "   Batch Mode : " + MyObj_Show.Show01Tab163(5) + "\r\n";
                    }
                    if (BinaryStr.Substring(1, 1) != BinaryStr_Load.Substring(1, 1))  //A14:iOS Hotkey
                    {
                        RetStr += "   iOS Hotkey : " + MyObj_Show.Show01Tab163(6) + "\r\n";
                    }
                    // Byte 163 is recorded once, and only if a reported field differs. A change
                    // only in bit 0 or bit 7 is neither listed nor recorded.
                    if (RetStr.Length > 0)
                    {
                        CloneDataB(163);
                        TextClone += RetStr;
                        RetStr = "";
                    }
                }
                // A change in either byte records both 162 and 169, so the two always travel
                // together on the sheet.
                if (MyParameter.BarcodeSetTable[3, 162] != LoadCheck[162] ||
                    MyParameter.BarcodeSetTable[3, 169] != LoadCheck[169])
                {
                    CloneDataB(162);//A10 Power-off timeout
                    CloneDataB(169);//A18 Set as new value
                    TextClone += "   Power-off Timeout : " + MyObj_Show.Show01BT_AutoOff() + "\r\n";
                }
                bool check1 = false;
                // PIN fields are considered only when Show01CheckBT_HID(1) returns true.
                if (MyObj_Show.Show01CheckBT_HID(1))
                {
                    // Byte 224 is a length and 225–232 hold up to eight characters; all nine bytes
                    // are compared.
                    for (int i = 0; i < 9; i++)
                        if (MyParameter.BarcodeSetTable[3, 224 + i] != LoadCheck[224 + i]) check1 = true;
                    if (check1)
                    {
                        TextClone += "   SPP-Pin Code : " + MyObj_Show.ListStrShow(225, 8) + "\r\n";
                        // Records the length byte plus as many characters as the new length says.
                        // For example, a length of 4 records indices 224 through 228.
                        for (int i = 0; i <= MyParameter.BarcodeSetTable[3, 224]; i++) CloneDataB(224 + i);
                    }
                    check1 = false;
                }

                // Same length-prefixed layout as the PIN: byte 233 is the length and 234–249 are
                // up to sixteen characters.
                for (int i = 0; i < 17; i++)
                    if (MyParameter.BarcodeSetTable[3, 233 + i] != LoadCheck[233 + i]) check1 = true;
                if (check1)
                {
                    TextClone += "   BT-ID : " + MyObj_Show.ListStrShow(234, 16) + "\r\n";
                    for (int i = 0; i <= MyParameter.BarcodeSetTable[3, 233]; i++) CloneDataB(233 + i);
                }
            }
            else if (MyParameter.BarcodeSetTable[3, 140] == 1) Clone_RS232();
            // Keyboard layout matters only for HID-type interfaces, as decided by
            // Show01CheckIsHID.
            if (MyObj_Show.Show01CheckIsHID())
            {   //USB-HID OR HID-KBW
                if (MyParameter.BarcodeSetTable[3, 146] != LoadCheck[146])
                {  //K:國別"Keyboard Layout"
                    CloneDataB(146);
                    TextClone += "   Keyboard Layout : " + MyObj_Show.Show03KeyboardLayout() + "\r\n";
                }
            }
            // Keyboard-output options in byte 149 are checked for every interface; Clone_Table149
            // itself filters which bits apply.
            Clone_Table149();
            if (MyParameter.BarcodeSetTable[3, 147] != LoadCheck[147])
            {  //D: Interblock Delay
                CloneDataB(147);
                TextClone += "   Interblock Delay : " + MyObj_Show.Show03InterblockDelay() + "\r\n";
            }
            if (MyParameter.BarcodeSetTable[3, 148] != LoadCheck[148])
            {  //E: Intercharacter Delay
                CloneDataB(148);
                TextClone += "   Intercharacter Delay : " + MyObj_Show.Show03IntercharacterDelay() + "\r\n";
            }
        }
        /// <summary>
        /// Reports memory-related changes. Byte 190 bit 0 is the memory status and gates every
        /// other memory setting.
        /// </summary>
        private void Clone_Memory()
        {
            string BinaryStr = "";
            string BinaryStr_Load = "";
            string RetStr = "";
            // The current byte 190 is converted before the change test so the later block can read
            // bit 0 even when byte 190 itself did not change.
            BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 190], 2).PadLeft(8, '0');
            BinaryStr_Load = Convert.ToString(LoadCheck[190], 2).PadLeft(8, '0');
            if (MyParameter.BarcodeSetTable[3, 190] != LoadCheck[190])
            {   //A26: Memory Status
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                    RetStr += "   Memory Status : " + MyObj_Show.ConversionBinary(190, 0, 3) + "\r\n";
                // Qty status is compared only while the current memory bit is set.
                if (BinaryStr.Substring(7, 1) == "1")
                {
                    if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                        RetStr += "   Qty Status : " + MyObj_Show.ConversionBinary(190, 1, 0) + "\r\n";
                }
                if (RetStr.Length > 0)
                {
                    CloneDataB(190);
                    TextClone += RetStr;
                    RetStr = "";
                }
            }

            // Date, time, separator and data format are reported only when memory is currently
            // enabled, whatever its old value.
            if (BinaryStr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 191] != LoadCheck[191])
                {  //T:Y-M-D
                    TextClone += "   Date format : " + MyObj_Show.Show05MemoryF_YMD() + "\r\n";
                    CloneDataB(191);
                }
                if (MyParameter.BarcodeSetTable[3, 192] != LoadCheck[192])
                {  //Z:H-M-S
                    TextClone += "   Time format : " + MyObj_Show.Show05MemoryF_HMS() + "\r\n";
                    CloneDataB(192);
                }
                if (MyParameter.BarcodeSetTable[3, 193] != LoadCheck[193])
                {  //P8
                    TextClone += "   Field Separator : " + MyParameter.Show_StringSwap(MyParameter.BarcodeSetTable[3, 193]) + "\r\n";
                    CloneDataB(193);
                }

                bool check1 = false;
                // Byte 194 is a length followed by up to seven format bytes at 195–201; all eight
                // are compared and only the prefix plus length entries are recorded.
                for (int i = 0; i < 8; i++)
                    if (MyParameter.BarcodeSetTable[3, 194 + i] != LoadCheck[194 + i]) check1 = true;
                if (check1)
                {
                    TextClone += "   Data Format : " + MyObj_Show.Show05MemoryF_Out() + "\r\n";
                    for (int i = 0; i <= MyParameter.BarcodeSetTable[3, 194]; i++) CloneDataB(194 + i);
                }
            }
        }
        /// <summary>
        /// Reports serial-line changes: baud rate (142), framing (143), handshaking (144) and
        /// ACK/NAK options (145).
        /// </summary>
        private void Clone_RS232()
        {
            if (MyParameter.BarcodeSetTable[3, 142] != LoadCheck[142])
            {   //A1: Baud Rate
                CloneDataB(142);
                TextClone += "   Baud Rate : " + MyObj_Show.Show04RS232BaudRate() + "\r\n";
            }
            string BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 143], 2).PadLeft(8, '0');
            string BinaryStr_Load = Convert.ToString(LoadCheck[143], 2).PadLeft(8, '0');
            string RetStr = "";
            if (MyParameter.BarcodeSetTable[3, 143] != LoadCheck[143])
            {   //A4: Data Length
                // Each field is compared on its own slice of byte 143: positions 6–7 are bits 1–0,
                // positions 4–6 are bits 3–1, and positions 1–2 are bits 6–5.
                if (BinaryStr.Substring(6, 2) != BinaryStr_Load.Substring(6, 2))
                    RetStr += "   Data Length : " + MyObj_Show.Show04Tab143(1) + "\r\n";
                if (BinaryStr.Substring(4, 3) != BinaryStr_Load.Substring(4, 3))  //A3:Data Parity
                    RetStr += "   Data Parity : " + MyObj_Show.Show04Tab143(4) + "\r\n";
                if (BinaryStr.Substring(1, 2) != BinaryStr_Load.Substring(1, 2))  //A5:Data Stop Bits
                    RetStr += "   Data Stop Bits : " + MyObj_Show.Show04Tab143(6) + "\r\n";
                if (RetStr.Length > 0)
                {
                    TextClone += RetStr;
                    // Byte 143 is recorded only if one of the three compared slices differs.
                    CloneDataB(143);
                }
                RetStr = "";
            }
            if (MyParameter.BarcodeSetTable[3, 144] != LoadCheck[144])
            {   //A2: Handshaking
                CloneDataB(144);
                TextClone += "   Handshaking : " + MyObj_Show.Show04Handshaking() + "\r\n";
            }
            if (MyParameter.BarcodeSetTable[3, 145] != LoadCheck[145])
            {   //A7: ACK/NAK
                // Byte 145 slices: position 0 is bit 7, positions 6–7 are bits 1–0, and position 1
                // is bit 6.
                BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 145], 2).PadLeft(8, '0');
                BinaryStr_Load = Convert.ToString(LoadCheck[145], 2).PadLeft(8, '0');
                if (BinaryStr.Substring(0, 1) != BinaryStr_Load.Substring(0, 1))
                    RetStr += "   ACK / NAK : " + MyObj_Show.ConversionBinary(145, 7, 0) + "\r\n"; //操作模式
                if (BinaryStr.Substring(6, 2) != BinaryStr_Load.Substring(6, 2))
                    RetStr += "   Timeout : " + MyObj_Show.ConversionBinary(145, 1, 1) + "\r\n"; //超時時間
                if (BinaryStr.Substring(1, 1) != BinaryStr_Load.Substring(1, 1))
                    RetStr += "   BCC Character : " + MyObj_Show.ConversionBinary(145, 6, 0) + "\r\n"; //有無檢查碼 
                if (RetStr.Length > 0)
                {
                    TextClone += RetStr;
                    CloneDataB(145);
                }
                RetStr = "";
            }
        }
        /// <summary>
        /// Reports the two delays and the keyboard layout. Unlike the equivalent checks in
        /// Clone_Interface, the layout here is compared without the HID test and comes last.
        /// </summary>
        private void Clone_Keyboard()
        {
            if (MyParameter.BarcodeSetTable[3, 147] != LoadCheck[147])
            {  //D: Interblock Delay
                CloneDataB(147);
                TextClone += "   Interblock Delay : " + MyObj_Show.Show03InterblockDelay() + "\r\n";
            }
            if (MyParameter.BarcodeSetTable[3, 148] != LoadCheck[148])
            {  //E: Intercharacter Delay
                CloneDataB(148);
                TextClone += "   Intercharacter Delay : " + MyObj_Show.Show03IntercharacterDelay() + "\r\n";
            }
            if (MyParameter.BarcodeSetTable[3, 146] != LoadCheck[146])
            {  //K:國別"Keyboard Layout"
                CloneDataB(146);
                TextClone += "   Keyboard Layout : " + MyObj_Show.Show03KeyboardLayout() + "\r\n";
            }
        }
        /// <summary>
        /// Reports keyboard-output options packed into byte 149, but only when the byte as a whole
        /// has changed.
        /// </summary>
        private void Clone_Table149()
        {
            if (MyParameter.BarcodeSetTable[3, 149] != LoadCheck[149])
            {
                // The first four options apply only to some interfaces: byte 140 values 1, 2, 4 or
                // anything above 6 suppress them. For example, 3, 5 and 6 keep them.
                bool ModeType = true;
                if (MyParameter.BarcodeSetTable[3, 140] == 1 ||
                    MyParameter.BarcodeSetTable[3, 140] == 2) ModeType = false;
                if (MyParameter.BarcodeSetTable[3, 140] == 4 ||
                    MyParameter.BarcodeSetTable[3, 140] > 6) ModeType = false;

                // Bits 1–0 are caps-lock mode, bit 2 numeric keypad, bit 5 function code and bit 6
                // control-key mapping.
                string BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 149], 2).PadLeft(8, '0');
                string BinaryStr_Load = Convert.ToString(LoadCheck[149], 2).PadLeft(8, '0');
                string RetStr = "";
                if (BinaryStr.Substring(6, 2) != BinaryStr_Load.Substring(6, 2) && ModeType)
                    RetStr += "   Capital Lock Mode : " + MyObj_Show.SwapBinary(149, 1, 0) + "\r\n";
                if (BinaryStr.Substring(5, 1) != BinaryStr_Load.Substring(5, 1) && ModeType)
                    RetStr += "   Numeric Keypad Output : " + MyObj_Show.ConversionBinary(149, 2, 0) + "\r\n";
                if (BinaryStr.Substring(2, 1) != BinaryStr_Load.Substring(2, 1) && ModeType)
                    RetStr += "   Function code : " + MyObj_Show.ConversionBinary(149, 5, 0) + "\r\n";
                if (BinaryStr.Substring(1, 1) != BinaryStr_Load.Substring(1, 1) && ModeType)
                    RetStr += "   HT/CR/ESC -> TAB/Enter/Escape : " + MyObj_Show.ConversionBinary(149, 6, 0) + "\r\n";
                // Bit 3 (send data length) and bit 4 (negative barcode) are compared whatever the
                // interface.
                if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                    RetStr += "   Send Data Length : " + MyObj_Show.ConversionBinary(149, 3, 0) + "\r\n";
                if (BinaryStr.Substring(3, 1) != BinaryStr_Load.Substring(3, 1))
                    RetStr += "   Negative Barcode : " + MyObj_Show.ConversionBinary(149, 4, 3) + "\r\n";
                // Byte 149 is recorded only when at least one option that passed its filter
                // differs.
                if (RetStr.Length > 0)
                {
                    CloneDataB(149);
                    TextClone += RetStr;
                }
            }
        }
        /// <summary>
        /// Reports reading-mode changes and the settings that depend on the current reading mode in
        /// byte 150. Accuracy (151) and code ID (104) are checked whatever the line type.
        /// </summary>
        private void Clone_ReadingMode()
        {
            string BinaryStr;
            string BinaryStr_Load;
            string RetStr = "";
            if (MyParameter.BarcodeSetTable[3, 150] != LoadCheck[150])
            {   //I: Reading Mode
                CloneDataB(150);
                TextClone += "   Reading Mode : " + MyObj_Show.Show02ReadingMode() + "\r\n";
            }
            // All mode-dependent timers and flags are skipped for Run_LineType 0, 1 and 2.
            if (Properties.Settings.Default.Run_LineType > 2)
            {
                // Modes above 6 combined with line type 3 enable the deactivation time, same-code
                // interval (mode 10 only) and byte 173 flags.
                if ((MyParameter.BarcodeSetTable[3, 150] > 6) &&
                     (Properties.Settings.Default.Run_LineType == 3))
                {
                    if (MyParameter.BarcodeSetTable[3, 171] != LoadCheck[171])
                    {   //B: Deactivation Time
                        CloneDataB(171);
                        TextClone += "   Deactivation Time : " + MyParameter.BarcodeSetTable[3, 171].ToString() + " sec\r\n";
                    }
                    if (MyParameter.BarcodeSetTable[3, 150] == 10)
                    {
                        if (MyParameter.BarcodeSetTable[3, 172] != LoadCheck[172])
                        {   //A25: Same code interval
                            CloneDataB(172);
                            TextClone += "   Same Code Interval : " + MyParameter.BarcodeSetTable[3, 172].ToString() + " sec\r\n";
                        }
                    }
                    if (MyParameter.BarcodeSetTable[3, 173] != LoadCheck[173])
                    {   //A28: Blue LED/ Supplement light
                        BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 173], 2).PadLeft(8, '0');
                        BinaryStr_Load = Convert.ToString(LoadCheck[173], 2).PadLeft(8, '0');
                        // Bit 0 of byte 173 is reported only in mode 7; bit 1 is reported in any
                        // mode that reaches this block.
                        if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1) && MyParameter.BarcodeSetTable[3, 150] == 7)
                            RetStr += "   Blue LED/ Supplement Light : " + MyObj_Show.ConversionBinary(173, 0, 0) + "\r\n";
                        if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                            RetStr += "   Magnetic Switch : " + MyObj_Show.ConversionBinary(173, 1, 0) + "\r\n";
                        if (RetStr.Length > 0)
                        {
                            CloneDataB(173);
                            TextClone += RetStr;
                        }
                    }
                }
                // Modes 1, 5 and 6 share the identical-code interval at byte 165.
                if ((MyParameter.BarcodeSetTable[3, 150] == 1) ||
                    (MyParameter.BarcodeSetTable[3, 150] == 6) ||
                    (MyParameter.BarcodeSetTable[3, 150] == 5))
                {
                    if (MyParameter.BarcodeSetTable[3, 165] != LoadCheck[165])
                    {   //A23: Time between identical
                        CloneDataB(165);
                        TextClone += "   Time between identical : " + MyParameter.BarcodeSetTable[3, 165].ToString() + " sec\r\n";
                    }
                }
                // Modes 1, 6 and 2/3 each have their own timer byte, 166, 167 and 168, checked
                // separately.
                if (MyParameter.BarcodeSetTable[3, 150] == 1)
                {
                    if (MyParameter.BarcodeSetTable[3, 166] != LoadCheck[166])
                    {   //A22: LED Start flashing time
                        CloneDataB(166);
                        TextClone += "   LED Start flashing time : " + MyParameter.BarcodeSetTable[3, 166].ToString() + " sec\r\n";
                    }
                }
                if (MyParameter.BarcodeSetTable[3, 150] == 6)
                {
                    if (MyParameter.BarcodeSetTable[3, 167] != LoadCheck[167])
                    {   //A23: Continuous mode off time
                        CloneDataB(167);
                        TextClone += "   Continuous Auto Off time : " + MyParameter.BarcodeSetTable[3, 167].ToString() + " sec\r\n";
                    }
                }
                if (MyParameter.BarcodeSetTable[3, 150] == 2 ||
                    MyParameter.BarcodeSetTable[3, 150] == 3)
                {
                    if (MyParameter.BarcodeSetTable[3, 168] != LoadCheck[168])
                    {   //A24: LED auto-off timeout
                        CloneDataB(168);
                        TextClone += "   LED Auto-off Timeout : " + MyParameter.BarcodeSetTable[3, 168].ToString() + " sec\r\n";
                    }
                }
                // Byte 164 packs several mode-dependent flags, and each flag is checked only under
                // its own mode condition.
                if (MyParameter.BarcodeSetTable[3, 164] != LoadCheck[164])
                {   //A25: Same code interval,A27: Illumination,A29: Trigger control
                    RetStr = "";
                    BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 164], 2).PadLeft(8, '0');
                    BinaryStr_Load = Convert.ToString(LoadCheck[164], 2).PadLeft(8, '0');
                    if (MyParameter.BarcodeSetTable[3, 150] == 2 ||
                        MyParameter.BarcodeSetTable[3, 150] == 3)
                    {
                        if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                            RetStr += "   LED Auto-off Control : " + MyObj_Show.ConversionBinary(164, 1, 3) + "\r\n";
                    }
                    // Bit 0 (trigger control) applies in modes 1, 4 and 5; bit 1 above applies in
                    // modes 2 and 3.
                    if (MyParameter.BarcodeSetTable[3, 150] == 1 ||
                        MyParameter.BarcodeSetTable[3, 150] == 4 ||
                        MyParameter.BarcodeSetTable[3, 150] == 5)
                    {
                        if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                            RetStr += "   Trigger Control : " + MyObj_Show.ConversionBinary(164, 0, 3) + "\r\n";
                    }
                    if (MyParameter.BarcodeSetTable[3, 140] == 6 ||
                        MyParameter.BarcodeSetTable[3, 140] == 7)
                    {   //A18: Beep mode
                        // Beep mode, bits 6–5, is reported only for interface values 6 or 7 and
                        // only while the beep tone in byte 152 is non-zero.
                        if (MyParameter.BarcodeSetTable[3, 152] != 0)
                        {
                            if (BinaryStr.Substring(1, 2) != BinaryStr_Load.Substring(1, 2))
                                RetStr += "   Beep Mode : " + MyObj_Show.Show05Tab164(6) + "\r\n";
                        }
                    }
                    if (RetStr.Length > 0)
                    {
                        CloneDataB(164);
                        TextClone += RetStr;
                    }
                }
            }
            // These two are compared outside the line-type gate, so they are reported on every
            // run.
            if (MyParameter.BarcodeSetTable[3, 151] != LoadCheck[151])
            {   //A19: Accuracy adjustment
                CloneDataB(151);
                TextClone += "   Accuracy Adjustment : " + MyParameter.BarcodeSetTable[3, 151].ToString() + " num\r\n";
            }
            if (MyParameter.BarcodeSetTable[3, 104] != LoadCheck[104])
            {  //Q:條碼ID"Code ID Except C-39/Codabar" --> ASCII
                CloneDataB(104);
                TextClone += "   Code ID : " + MyObj_Show.Show02CodeID() + "\r\n";
            }
        }
        /// <summary>
        /// Reports general options: sound, setup code, preamble and postamble, idle and vibration
        /// flags, memory (through Clone_Memory), laser settings and LED illumination.
        /// </summary>
        private void Clone_Other()
        {
            bool check1 = false;
            // Sound settings are considered only when byte 140 is above 5.
            if (MyParameter.BarcodeSetTable[3, 140] > 5)
            {
                if (MyParameter.BarcodeSetTable[3, 152] != LoadCheck[152])
                {  //L: Beep Tone
                    CloneDataB(152);
                    TextClone += "   Beep Tone : " + MyObj_Show.Show05BeepTone() + "\r\n";
                }
                // Good-read sound matters only while a tone is set; a tone of 0 skips it.
                if (MyParameter.BarcodeSetTable[3, 152] != 0)
                {   //L: Good Read Sound
                    if (MyParameter.BarcodeSetTable[3, 177] != LoadCheck[177])
                    {   //D6: 讀取成功聲
                        CloneDataB(177);
                        TextClone += "   Good Read Sound : " + MyObj_Show.Show05_ST_Good() + "\r\n";
                    }
                }
            }
            if (MyParameter.BarcodeSetTable[3, 153] != LoadCheck[153])
            {   //N: Good Read Setup Code
                CloneDataB(153);
                TextClone += "   Setup Code : " + MyObj_Show.EnableShow(153, 0, 0) + "\r\n";
            }
            check1 = false;
            // Preamble is length-prefixed: byte 105 holds the length and 106–121 hold up to
            // sixteen characters.
            for (int i = 0; i < 17; i++)
                if (MyParameter.BarcodeSetTable[3, 105 + i] != LoadCheck[105 + i]) check1 = true;
            if (check1)
            {
                TextClone += "   Preamble : " + MyObj_Show.ListStrShow(106, 16) + "\r\n";
                for (int i = 0; i <= MyParameter.BarcodeSetTable[3, 105]; i++) CloneDataB(105 + i);
            }
            check1 = false;
            // Postamble uses the same layout at 122–138.
            for (int i = 0; i < 17; i++)
                if (MyParameter.BarcodeSetTable[3, 122 + i] != LoadCheck[122 + i]) check1 = true;
            if (check1)
            {
                TextClone += "   Postamble : " + MyObj_Show.ListStrShow(123, 16) + "\r\n";
                for (int i = 0; i <= MyParameter.BarcodeSetTable[3, 122]; i++) CloneDataB(122 + i);
            }

            string BinaryStr = "";
            string BinaryStr_Load = "";
            string RetStr = "";
            // Byte 159 bit 0 is idle mode, reported only on line type 3; bit 7 is vibration,
            // reported only when byte 140 is above 5.
            BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 159], 2).PadLeft(8, '0');
            BinaryStr_Load = Convert.ToString(LoadCheck[159], 2).PadLeft(8, '0');
            if (MyParameter.BarcodeSetTable[3, 159] != LoadCheck[159])
            {  //A20: Idle mode / A12 Vibration
                if (Properties.Settings.Default.Run_LineType == 3)
                {
                    if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                        RetStr += "   Idle Mode : " + MyObj_Show.ConversionBinary(159, 0, 3) + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 140] > 5)
                {
                    if (BinaryStr.Substring(0, 1) != BinaryStr_Load.Substring(0, 1))
                        RetStr += "   Vibration : " + MyObj_Show.ConversionBinary(159, 7, 3) + "\r\n";
                }
                if (RetStr.Length > 0)
                {
                    CloneDataB(159);
                    TextClone += RetStr;
                }
            }
            // Idle timeout (161) depends on the current idle bit, which is why BinaryStr was
            // computed before the change test on byte 159.
            if (Properties.Settings.Default.Run_LineType == 3)
            {  //A20: Idle mode 
                if (BinaryStr.Substring(7, 1) == "1")
                {
                    if (MyParameter.BarcodeSetTable[3, 161] != LoadCheck[161])
                    {  //A8: Idle Mode Timeout
                        CloneDataB(161);
                        TextClone += "   Idle Mode Timeout : " + MyParameter.BarcodeSetTable[3, 161].ToString() + " min\r\n";
                    }
                }
                if (MyParameter.BarcodeSetTable[3, 174] != LoadCheck[174])
                {  //A31: Anti-Sunlight (Toshiba CCD 1254)
                    CloneDataB(174);
                    TextClone += "   Anti-Sunlight (Toshiba CCD 1254) : " + MyObj_Show.EnableShow(174, 1, 2) + "\r\n";
                }
            }
            // Memory settings are skipped entirely when Run_LineType is 0.
            if (Properties.Settings.Default.Run_LineType != 0)
            {
                Clone_Memory();
            }

            // Byte 176 is considered only in reading mode 7. Positions 5–7 are bits 2–0, positions
            // 2–4 are bits 5–3 and positions 0–1 are bits 7–6.
            if (MyParameter.BarcodeSetTable[3, 150] == 7 &&
                MyParameter.BarcodeSetTable[3, 176] != LoadCheck[176])
            {   //K6: Laser Intensity/Ambient sensitivity/MinRange
                RetStr = "";
                BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 176], 2).PadLeft(8, '0');
                BinaryStr_Load = Convert.ToString(LoadCheck[176], 2).PadLeft(8, '0');
                if (BinaryStr.Substring(5, 3) != BinaryStr_Load.Substring(5, 3))
                    RetStr += "   Laser Intensity : " + MyObj_Show.Show05Tab176(2) + "\r\n";
                if (BinaryStr.Substring(2, 3) != BinaryStr_Load.Substring(2, 3))
                    RetStr += "   Ambient Sensitivity : " + MyObj_Show.Show05Tab176(5) + "\r\n";
                if (BinaryStr.Substring(0, 2) != BinaryStr_Load.Substring(0, 2))
                    RetStr += "   Good Read Indicator : " + MyObj_Show.Show05Tab176(7) + "\r\n";
                if (RetStr.Length > 0)
                {
                    CloneDataB(176);
                    TextClone += RetStr;
                }
            }
            // LED illumination (170) applies only to reading modes above 6.
            if (MyParameter.BarcodeSetTable[3, 150] > 6)
            {   //A16: LED lighting
                if (MyParameter.BarcodeSetTable[3, 170] != LoadCheck[170])
                {
                    CloneDataB(170);
                    TextClone += "   LED Illumination : " + MyObj_Show.Show05BiColorState() + "\r\n";
                }
            }
        }
        /// <summary>
        /// Reports Code 39 and Code 32 options from byte 0, then their lengths (1, 2) and code IDs
        /// (3–8) while Code 39 is currently enabled.
        /// </summary>
        private void Clone_Code39_32()
        {
            string BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 0], 2).PadLeft(8, '0');
            string BinaryStr_Load = Convert.ToString(LoadCheck[0], 2).PadLeft(8, '0');
            string RetStr = "";
            // Byte 0 bit 0 enables the symbology. Bits 1–5 are reported only while it is enabled,
            // and bits 6–7 only while bit 5 is also set.
            if (MyParameter.BarcodeSetTable[3, 0] != LoadCheck[0])
            {   //A9: Code39 State/A21: Full ASCII Code39,Code32
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                    RetStr += "   Code39 State : " + MyObj_Show.ConversionBinary(0, 0, 3) + "\r\n";
                if (BinaryStr.Substring(7, 1) == "1")
                {
                    if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                        RetStr += "   Code39 CDV : " + MyObj_Show.ConversionBinary(0, 1, 3) + "\r\n";
                    if (BinaryStr.Substring(5, 1) != BinaryStr_Load.Substring(5, 1))
                        RetStr += "   Code39 Check digit : " + MyObj_Show.ConversionBinary(0, 2, 1) + "\r\n";
                    if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                        RetStr += "   Code39 Start - Stop : " + MyObj_Show.ConversionBinary(0, 3, 2) + "\r\n";
                    if (BinaryStr.Substring(3, 1) != BinaryStr_Load.Substring(3, 1))
                        RetStr += "   Full ASCII C39 : " + MyObj_Show.ConversionBinary(0, 4, 3) + "\r\n";
                    if (BinaryStr.Substring(2, 1) != BinaryStr_Load.Substring(2, 1))
                        RetStr += "   Code32 State : " + MyObj_Show.ConversionBinary(0, 5, 3) + "\r\n";
                    if (BinaryStr.Substring(2, 1) == "1")
                    {
                        if (BinaryStr.Substring(1, 1) != BinaryStr_Load.Substring(1, 1))
                            RetStr += "   Code32 Leading : " + MyObj_Show.ConversionBinary(0, 6, 2) + "\r\n";
                        if (BinaryStr.Substring(0, 1) != BinaryStr_Load.Substring(0, 1))
                            RetStr += "   Code32 Tailing : " + MyObj_Show.ConversionBinary(0, 7, 2) + "\r\n";
                    }
                }
                if (RetStr.Length > 0)
                {
                    CloneDataB(0);
                    TextClone += RetStr;
                }
            }
            // Uses the current bit 0 even if byte 0 is unchanged, so length and ID changes are
            // still reported.
            if (BinaryStr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 1] != LoadCheck[1])
                {   //Min
                    CloneDataB(1);
                    TextClone += "   Code-39 Length Min : " + MyParameter.BarcodeSetTable[3, 1].ToString() + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 2] != LoadCheck[2])
                {   //Max
                    CloneDataB(2);
                    TextClone += "   Code-39 Length Max : " + MyParameter.BarcodeSetTable[3, 2].ToString() + "\r\n";
                }
                // Each code ID is a pair of bytes; a change in either byte records both.
                if (MyParameter.BarcodeSetTable[3, 3] != LoadCheck[3] ||
                    MyParameter.BarcodeSetTable[3, 4] != LoadCheck[4])
                {   //ID1
                    CloneDataB(3);
                    CloneDataB(4);
                    TextClone += "   Set Code ID (Code 39) : " + MyObj_Show.ListStrShow(3, 2) + "\r\n";
                }

                // Full ASCII IDs (5–6) depend on bit 4 and Code 32 IDs (7–8) on bit 5, both read
                // from the current byte 0.
                if (BinaryStr.Substring(3, 1) == "1")
                {
                    if (MyParameter.BarcodeSetTable[3, 5] != LoadCheck[5] ||
                        MyParameter.BarcodeSetTable[3, 6] != LoadCheck[6])
                    {   //ID2
                        CloneDataB(5);
                        CloneDataB(6);
                        TextClone += "   Set Code ID (Full ASCII C39) : " + MyObj_Show.ListStrShow(5, 2) + "\r\n";
                    }
                }

                if (BinaryStr.Substring(2, 1) == "1")
                {
                    if (MyParameter.BarcodeSetTable[3, 7] != LoadCheck[7] ||
                        MyParameter.BarcodeSetTable[3, 8] != LoadCheck[8])
                    {   //ID3
                        CloneDataB(7);
                        CloneDataB(8);
                        TextClone += "   Set Code ID (Code 32) : " + MyObj_Show.ListStrShow(7, 2) + "\r\n";
                    }
                }
            }
        }
        /// <summary>
        /// Reports Codabar options from byte 9 and byte 10, plus lengths (11–12), code ID (13–14)
        /// and three insert characters (15–17), while bit 0 of byte 9 is set.
        /// </summary>
        private void Clone_Codabar()
        {
            string BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 9], 2).PadLeft(8, '0');
            string BinaryStr_Load = Convert.ToString(LoadCheck[9], 2).PadLeft(8, '0');
            string RetStr = "";
            if (MyParameter.BarcodeSetTable[3, 9] != LoadCheck[9])
            {   //Codabar State
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                    RetStr += "   Codabar State : " + MyObj_Show.ConversionBinary(9, 0, 3) + "\r\n";
                if (BinaryStr.Substring(7, 1) == "1")
                {
                    if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                        RetStr += "   Codabar CDV : " + MyObj_Show.ConversionBinary(9, 1, 3) + "\r\n";
                    if (BinaryStr.Substring(5, 1) != BinaryStr_Load.Substring(5, 1))
                        RetStr += "   Codabar Check digit : " + MyObj_Show.ConversionBinary(9, 2, 1) + "\r\n";
                    if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                        RetStr += "   Codabar Start - Stop : " + MyObj_Show.ConversionBinary(9, 3, 2) + "\r\n";
                    // Positions 2–3 form the two-bit field for bits 5–4, shown through SwapBinary
                    // instead of ConversionBinary.
                    if (BinaryStr.Substring(2, 2) != BinaryStr_Load.Substring(2, 2))
                        RetStr += "   Codabar Start - Stop TYPE : " + MyObj_Show.SwapBinary(9, 5, 2) + "\r\n";
                    if (BinaryStr.Substring(1, 1) != BinaryStr_Load.Substring(1, 1))
                        RetStr += "   Codabar CLSI Format : " + MyObj_Show.ConversionBinary(9, 6, 0) + "\r\n";
                }
                if (RetStr.Length > 0)
                {
                    CloneDataB(9);
                    TextClone += RetStr;
                }
            }
            if (BinaryStr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 11] != LoadCheck[11])
                {
                    CloneDataB(11);
                    TextClone += "   Codabar Length Min : " + MyParameter.BarcodeSetTable[3, 11].ToString() + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 12] != LoadCheck[12])
                {
                    CloneDataB(12);
                    TextClone += "   Codabar Length Max : " + MyParameter.BarcodeSetTable[3, 12].ToString() + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 13] != LoadCheck[13] ||
                    MyParameter.BarcodeSetTable[3, 14] != LoadCheck[14])
                {
                    CloneDataB(13);
                    CloneDataB(14);
                    TextClone += "   Set Code ID (Codabar) : " + MyObj_Show.ListStrShow(13, 2) + "\r\n";
                }

                // From here on BinaryStr holds byte 10, so the insert-character checks further
                // down read byte 10's bits, not byte 9's.
                BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 10], 2).PadLeft(8, '0');
                BinaryStr_Load = Convert.ToString(LoadCheck[10], 2).PadLeft(8, '0');
                RetStr = "";
                if (MyParameter.BarcodeSetTable[3, 10] != LoadCheck[10])
                {
                    if (BinaryStr.Substring(1, 1) != BinaryStr_Load.Substring(1, 1))
                        RetStr += "   ABC / CX / Coupling - Codabar Adjacent required : " + MyObj_Show.ConversionBinary(10, 6, 0) + "\r\n";
                    if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                        RetStr += "   ABC-Codabar : " + MyObj_Show.ConversionBinary(10, 0, 0) + "\r\n";
                    // The insert-data flags (bits 1, 3 and 5) are reported only while their
                    // feature bits (0, 2 and 4) are currently set.
                    if (BinaryStr.Substring(7, 1) == "1")
                    {
                        if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                            RetStr += "   ABC-Codabar insert data : " + MyObj_Show.ConversionBinary(10, 1, 0) + "\r\n";
                    }
                    if (BinaryStr.Substring(5, 1) != BinaryStr_Load.Substring(5, 1))
                        RetStr += "   CX-Codabar : " + MyObj_Show.ConversionBinary(10, 2, 0) + "\r\n";
                    if (BinaryStr.Substring(5, 1) == "1")
                    {
                        if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                            RetStr += "   CX-Codabar insert data : " + MyObj_Show.ConversionBinary(10, 3, 0) + "\r\n";
                    }
                    if (BinaryStr.Substring(3, 1) != BinaryStr_Load.Substring(3, 1))
                        RetStr += "   Codabar-Coupling : " + MyObj_Show.ConversionBinary(10, 4, 0) + "\r\n";
                    if (BinaryStr.Substring(3, 1) == "1")
                    {
                        if (BinaryStr.Substring(2, 1) != BinaryStr_Load.Substring(2, 1))
                            RetStr += "   Codabar-Coupling insert data : " + MyObj_Show.ConversionBinary(10, 5, 0) + "\r\n";
                    }
                    if (RetStr.Length > 0)
                    {
                        CloneDataB(10);
                        TextClone += RetStr;
                    }
                }

                // Each insert character is reported only when its feature bit in byte 10 is set:
                // bit 0 for 15, bit 2 for 16 and bit 4 for 17.
                if (MyParameter.BarcodeSetTable[3, 15] != LoadCheck[15] &&
                    BinaryStr.Substring(7, 1) == "1")
                {
                    CloneDataB(15);
                    TextClone += "   ABC-Codabar insert character : " + MyObj_Show.ListStrShow(15, 1) + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 16] != LoadCheck[16] &&
                    BinaryStr.Substring(5, 1) == "1")
                {
                    CloneDataB(16);
                    TextClone += "   CX-Codabar insert character : " + MyObj_Show.ListStrShow(16, 1) + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 17] != LoadCheck[17] &&
                    BinaryStr.Substring(3, 1) == "1")
                {
                    CloneDataB(17);
                    TextClone += "   Codabar-Coupling insert character : " + MyObj_Show.ListStrShow(17, 1) + "\r\n";
                }
            }
        }
        /// <summary>
        /// Shared reporter for symbologies laid out as a status byte I1, min and max length at L2
        /// and L2+1, and a two-byte code ID at ID3 and ID3+1. Specific I1 values switch individual
        /// options on or off.
        /// </summary>
        private void Clone_Barcode25(string ShowB, byte I1, byte L2, byte ID3)
        {
            string BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, I1], 2).PadLeft(8, '0');
            string BinaryStr_Load = Convert.ToString(LoadCheck[I1], 2).PadLeft(8, '0');
            string RetStr = "";
            if (MyParameter.BarcodeSetTable[3, I1] != LoadCheck[I1])
            {
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                    RetStr += "   " + ShowB + " State : " + MyObj_Show.ConversionBinary(I1, 0, 3) + "\r\n";
                // I1 equal to 79 reports only the state bit and no sub-options.
                if (BinaryStr.Substring(7, 1) == "1" && I1 != 79)
                {
                    // For I1 from 48 to 57 the bit 1 CDV option is not reported.
                    if (I1 < 48 || I1 > 57)
                    {
                        if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                        {
                            // When I1 is 58, bit 1 is reported under the Telepen output label
                            // instead of CDV, and the check-digit bit is skipped below.
                            if (I1 == 58)   //Telepen
                            {
                                RetStr += "   Telepen Code Output : " + MyObj_Show.ConversionBinary(58, 1, 6) + "\r\n";
                            }
                            else
                                RetStr += "   " + ShowB + " CDV : " + MyObj_Show.ConversionBinary(I1, 1, 3) + "\r\n";
                        }
                    }
                    // Only I1 43 (bit 3) and I1 48 (bits 4–3) have an extra check-digit option.
                    if (I1 == 43)
                    {
                        if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                            RetStr += "   Code11 2/5 digits CD : " + MyObj_Show.ConversionBinary(I1, 3, 5) + "\r\n";
                    }
                    else if (I1 == 48)
                    {
                        if (BinaryStr.Substring(3, 2) != BinaryStr_Load.Substring(3, 2))
                            RetStr += "   MSI Plessey CDV mod10 : " + MyObj_Show.Show19Mod11() + "\r\n";
                    }
                    if (I1 != 58)
                    {
                        if (BinaryStr.Substring(5, 1) != BinaryStr_Load.Substring(5, 1))
                            RetStr += "   " + ShowB + " Check digit : " + MyObj_Show.ConversionBinary(I1, 2, 1) + "\r\n";
                    }
                    // I1 18 additionally reports bits 4–3 through Show13Suppressed.
                    if (I1 == 18)
                    {
                        if (BinaryStr.Substring(3, 2) != BinaryStr_Load.Substring(3, 2))
                            RetStr += "   First / Last digit suppressed : " + MyObj_Show.Show13Suppressed() + "\r\n";
                    }
                }
                if (RetStr.Length > 0)
                {
                    CloneDataB(I1);
                    TextClone += RetStr;
                }
            }
            if (BinaryStr.Substring(7, 1) == "1")
            {
                // I1 53 and 58 have no length bytes, so L2 is not read for them.
                if (I1 != 53 && I1 != 58)
                {   //長度有些沒有
                    if (MyParameter.BarcodeSetTable[3, L2] != LoadCheck[L2])
                    {   //Min
                        CloneDataB(L2);
                        TextClone += "   " + ShowB + " Length Min : " + MyParameter.BarcodeSetTable[3, L2].ToString() + "\r\n";
                    }
                    if (MyParameter.BarcodeSetTable[3, L2 + 1] != LoadCheck[L2 + 1])
                    {   //Max
                        CloneDataB(L2 + 1);
                        TextClone += "   " + ShowB + " Length Max : " + MyParameter.BarcodeSetTable[3, L2 + 1].ToString() + "\r\n";
                    }
                }

                // Code ID bytes are reported whenever the symbology is currently enabled.
                if (MyParameter.BarcodeSetTable[3, ID3] != LoadCheck[ID3] ||
                    MyParameter.BarcodeSetTable[3, ID3 + 1] != LoadCheck[ID3 + 1])
                {   //ID
                    CloneDataB(ID3);
                    CloneDataB(ID3 + 1);
                    TextClone += "   Set Code ID (" + ShowB + ") : " + MyObj_Show.ListStrShow(ID3, 2) + "\r\n";
                }
            }
        }
        /// <summary>
        /// Shared reporter for EAN/UPC symbologies laid out as a status byte I1, a supplement byte
        /// at I1+1 and a two-byte code ID at I1+2 and I1+3. For example, I1 = 63 uses 64 for
        /// supplements and 65–66 for the ID.
        /// </summary>
        private void Clone_EAN_UPC(string ShowB, byte I1)
        {
            string BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, I1], 2).PadLeft(8, '0');
            string BinaryStr_Load = Convert.ToString(LoadCheck[I1], 2).PadLeft(8, '0');
            string RetStr = "";
            if (MyParameter.BarcodeSetTable[3, I1] != LoadCheck[I1])
            {
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                    RetStr += "   " + ShowB + " State : " + MyObj_Show.ConversionBinary(I1, 0, 3) + "\r\n";
                if (BinaryStr.Substring(7, 1) == "1")
                {
                    if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                        RetStr += "   " + ShowB + " Lead digit : " + MyObj_Show.ConversionBinary(I1, 1, 2) + "\r\n";
                    if (BinaryStr.Substring(5, 1) != BinaryStr_Load.Substring(5, 1))
                        RetStr += "   " + ShowB + " Check digit : " + MyObj_Show.ConversionBinary(I1, 2, 1) + "\r\n";
                    // Only I1 63, 67 and 75 have extra option bits, each using its own subset of
                    // bits 2–4.
                    if (I1 == 63)    //EAN13
                    {
                        if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                            RetStr += "   EAN-13 ISBN : " + MyObj_Show.ConversionBinary(63, 3, 0) + "\r\n";
                        if (BinaryStr.Substring(3, 1) != BinaryStr_Load.Substring(3, 1))
                            RetStr += "   EAN-13 ISSN : " + MyObj_Show.ConversionBinary(63, 4, 0) + "\r\n";
                        if (BinaryStr.Substring(2, 1) != BinaryStr_Load.Substring(2, 1))
                            RetStr += "   EAN-13 ISMN : " + MyObj_Show.ConversionBinary(63, 5, 0) + "\r\n";
                    }
                    else if (I1 == 67)//UPC_A
                    {
                        if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                            RetStr += "   UPC-A expand to EAN-13 : " + MyObj_Show.ConversionBinary(67, 3, 0) + "\r\n";
                    }
                    else if (I1 == 75)  //UPC_E0
                    {
                        if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                            RetStr += "   UPC-E0 : " + MyObj_Show.ConversionBinary(75, 3, 0) + "\r\n";
                        if (BinaryStr.Substring(3, 1) != BinaryStr_Load.Substring(3, 1))
                            RetStr += "   UPC-E0 : " + MyObj_Show.ConversionBinary(75, 4, 0) + "\r\n";
                        if (BinaryStr.Substring(2, 1) != BinaryStr_Load.Substring(2, 1))
                            RetStr += "   UPC-E expand to UPC-A : " + MyObj_Show.ConversionBinary(75, 5, 0) + "\r\n";
                    }
                }
                if (RetStr.Length > 0)
                {
                    CloneDataB(I1);
                    TextClone += RetStr;
                }
            }
            // Supplement options and IDs are reported only while the current status byte has bit 0
            // set.
            if (BinaryStr.Substring(7, 1) == "1")
            {
                //Supplement required
                BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, I1 + 1], 2).PadLeft(8, '0');
                BinaryStr_Load = Convert.ToString(LoadCheck[I1 + 1], 2).PadLeft(8, '0');
                RetStr = "";
                // The supplement byte has no whole-byte pre-check; only bits 0–3 are compared, so
                // a change above bit 3 reports and records nothing.
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                    RetStr += "   " + ShowB + " Supplement_5 : " + MyObj_Show.ConversionBinary((short)(I1 + 1), 0, 0) + "\r\n";
                if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                    RetStr += "   " + ShowB + " Supplement_2 : " + MyObj_Show.ConversionBinary((short)(I1 + 1), 1, 0) + "\r\n";
                if (BinaryStr.Substring(5, 1) != BinaryStr_Load.Substring(5, 1))
                    RetStr += "   " + ShowB + " Add_a_space : " + MyObj_Show.ConversionBinary((short)(I1 + 1), 2, 0) + "\r\n";
                if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                    RetStr += "   " + ShowB + " Addenda_required : " + MyObj_Show.ConversionBinary((short)(I1 + 1), 3, 0) + "\r\n";
                if (RetStr.Length > 0)
                {
                    CloneDataB(I1 + 1);
                    TextClone += RetStr;
                }

                if (MyParameter.BarcodeSetTable[3, I1 + 2] != LoadCheck[I1 + 2] ||
                    MyParameter.BarcodeSetTable[3, I1 + 3] != LoadCheck[I1 + 3])
                {   //ID
                    CloneDataB(I1 + 2);
                    CloneDataB(I1 + 3);
                    TextClone += "   Set Code ID (" + ShowB + ") : " + MyObj_Show.ListStrShow((short)(I1 + 2), 2) + "\r\n";
                }
            }
        }
        /// <summary>
        /// Reports Code128 and EAN-128 options from byte 84, then Code128 lengths and ID (86–89)
        /// and EAN-128 ID and FUNC1 character (90–92), each gated by the current enable bit.
        /// </summary>
        private void Clone_Code128_EAN()
        {
            string BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 84], 2).PadLeft(8, '0');
            string BinaryStr_Load = Convert.ToString(LoadCheck[84], 2).PadLeft(8, '0');
            bool check1 = false;
            // Lines go straight into TextClone, and check1 records whether any was written so byte
            // 84 is recorded only once, after the checks.
            if (MyParameter.BarcodeSetTable[3, 84] != LoadCheck[84])
            {
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                {
                    TextClone += "   Code128 State : " + MyObj_Show.ConversionBinary(84, 0, 3) + "\r\n";
                    check1 = true;
                }
                if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                {
                    TextClone += "   EAN-128 State : " + MyObj_Show.ConversionBinary(84, 1, 3) + "\r\n";
                    check1 = true;
                }
                // Code-ID and FUNC1 flags (bits 2 and 3) are reported only while EAN-128 (bit 1)
                // is currently enabled.
                if (BinaryStr.Substring(6, 1) == "1")
                {
                    if (BinaryStr.Substring(5, 1) != BinaryStr_Load.Substring(5, 1))
                    {
                        TextClone += "   EAN-128 code_id : " + MyObj_Show.ConversionBinary(84, 2, 3) + "\r\n";
                        check1 = true;
                    }
                    if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                    {
                        TextClone += "   EAN-128 FUNC1 : " + MyObj_Show.ConversionBinary(84, 3, 2) + "\r\n";
                        check1 = true;
                    }
                }
                if (check1) CloneDataB(84);
            }

            if (BinaryStr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 86] != LoadCheck[86])
                {   //Min
                    CloneDataB(86);
                    TextClone += "   Code128 Length Min : " + MyParameter.BarcodeSetTable[3, 86].ToString() + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 87] != LoadCheck[87])
                {   //Max
                    CloneDataB(87);
                    TextClone += "   Code128 Length Max : " + MyParameter.BarcodeSetTable[3, 87].ToString() + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 88] != LoadCheck[88] ||
                    MyParameter.BarcodeSetTable[3, 89] != LoadCheck[89])
                {   //ID
                    CloneDataB(88);
                    CloneDataB(89);
                    TextClone += "   Set Code ID (Code128) : " + MyObj_Show.ListStrShow(88, 2) + "\r\n";
                }
            }

            // EAN-128 IDs depend on bit 1, and the custom FUNC1 character at 92 also needs bit 3.
            if (BinaryStr.Substring(6, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 90] != LoadCheck[90] ||
                    MyParameter.BarcodeSetTable[3, 91] != LoadCheck[91])
                {
                    CloneDataB(90);
                    CloneDataB(91);
                    TextClone += "   Set Code ID (EAN-128) : " + MyObj_Show.ListStrShow(90, 2) + "\r\n";
                }
                if (BinaryStr.Substring(4, 1) == "1")
                {
                    if (MyParameter.BarcodeSetTable[3, 92] != LoadCheck[92])
                    {
                        CloneDataB(92);
                        TextClone += "   EAN-128 Customized FUNC1 character : " + MyObj_Show.ListStrShow(92, 1) + "\r\n";
                    }
                }
            }
        }
        /// <summary>
        /// Reports the three DataBar variants in turn, each as a status byte followed by a two-byte
        /// code ID: 93 with 94–95, 96 with 97–98, and 99 with lengths 100–101 and ID 102–103.
        /// </summary>
        private void Clone_GS1Databar()
        {
            string BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 93], 2).PadLeft(8, '0');
            string BinaryStr_Load = Convert.ToString(LoadCheck[93], 2).PadLeft(8, '0');
            string RetStr = "";
            if (MyParameter.BarcodeSetTable[3, 93] != LoadCheck[93])
            {
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                    RetStr += "   GS1 DataBar-14 / Truncated : " + MyObj_Show.ConversionBinary(93, 0, 3) + "\r\n";
                if (BinaryStr.Substring(7, 1) == "1")
                {
                    if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                        RetStr += "   GS1 DataBar-14 Check digit : " + MyObj_Show.ConversionBinary(93, 1, 1) + "\r\n";
                    if (BinaryStr.Substring(5, 1) != BinaryStr_Load.Substring(5, 1))
                        RetStr += "   GS1 DataBar-14 Prefix number : " + MyObj_Show.ConversionBinary(93, 2, 2) + "\r\n";
                    if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                        RetStr += "   GS1 DataBar-14 Stacked / Omnidiectional : " + MyObj_Show.ConversionBinary(93, 3, 3) + "\r\n";
                }
                if (RetStr.Length > 0)
                {
                    CloneDataB(93);
                    TextClone += RetStr;
                }
            }
            if (BinaryStr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 94] != LoadCheck[94] ||
                    MyParameter.BarcodeSetTable[3, 95] != LoadCheck[95])
                {   //ID
                    CloneDataB(94);
                    CloneDataB(95);
                    TextClone += "   Set Code ID (GS1 DataBar-14) : " + MyObj_Show.ListStrShow(94, 2) + "\r\n";
                }
            }

            //-----------DataBarLimited
            BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 96], 2).PadLeft(8, '0');
            // The same BinaryStr and RetStr are reused for each variant, so each block must
            // recompute them before its own comparisons.
            BinaryStr_Load = Convert.ToString(LoadCheck[96], 2).PadLeft(8, '0');
            RetStr = "";
            if (MyParameter.BarcodeSetTable[3, 96] != LoadCheck[96])
            {
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                    RetStr += "   GS1 DataBar-Limited : " + MyObj_Show.ConversionBinary(96, 0, 3) + "\r\n";
                if (BinaryStr.Substring(7, 1) == "1")
                {
                    if (BinaryStr.Substring(6, 1) != BinaryStr_Load.Substring(6, 1))
                        RetStr += "   GS1 DataBar-Limited Check digit : " + MyObj_Show.ConversionBinary(96, 1, 1) + "\r\n";
                    if (BinaryStr.Substring(5, 1) != BinaryStr_Load.Substring(5, 1))
                        RetStr += "   GS1 DataBar-Limited Prefix number : " + MyObj_Show.ConversionBinary(96, 2, 2) + "\r\n";
                }
                if (RetStr.Length > 0)
                {
                    CloneDataB(96);
                    TextClone += RetStr;
                }
            }
            if (BinaryStr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 97] != LoadCheck[97] ||
                    MyParameter.BarcodeSetTable[3, 98] != LoadCheck[98])
                {   //ID
                    CloneDataB(97);
                    CloneDataB(98);
                    TextClone += "   Set Code ID (GS1 DataBar-14) : " + MyObj_Show.ListStrShow(97, 2) + "\r\n";
                }
            }

            //-----------DataBar Expand
            BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 99], 2).PadLeft(8, '0');
            BinaryStr_Load = Convert.ToString(LoadCheck[99], 2).PadLeft(8, '0');
            // The expanded variant reports only bit 0 and bit 3 of byte 99.
            RetStr = "";
            if (MyParameter.BarcodeSetTable[3, 99] != LoadCheck[99])
            {
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                    RetStr += "   GS1 DataBar-Expanded : " + MyObj_Show.ConversionBinary(99, 0, 3) + "\r\n";
                if (BinaryStr.Substring(7, 1) == "1")
                {
                    if (BinaryStr.Substring(4, 1) != BinaryStr_Load.Substring(4, 1))
                        RetStr += "   GS1 DataBar-Expanded Stacked : " + MyObj_Show.ConversionBinary(99, 3, 3) + "\r\n";
                }
                if (RetStr.Length > 0)
                {
                    CloneDataB(99);
                    TextClone += RetStr;
                }
            }

            // Lengths and ID for the expanded variant are reported only while its current bit 0 is
            // set.
            if (BinaryStr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 100] != LoadCheck[100])
                {
                    CloneDataB(100);
                    TextClone += "   GS1 DataBar-Expanded Length Min : " + MyParameter.BarcodeSetTable[3, 100].ToString() + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 101] != LoadCheck[101])
                {
                    CloneDataB(101);
                    TextClone += "   GS1 DataBar-Expanded Length Max : " + MyParameter.BarcodeSetTable[3, 101].ToString() + "\r\n";
                }
                if (MyParameter.BarcodeSetTable[3, 102] != LoadCheck[102] ||
                    MyParameter.BarcodeSetTable[3, 103] != LoadCheck[103])
                {
                    CloneDataB(102);
                    CloneDataB(103);
                    TextClone += "   Set Code ID (GS1 DataBar-Expanded) : " + MyObj_Show.ListStrShow(102, 2) + "\r\n";
                }
            }
        }
        /// <summary>
        /// Reports the PDF417 enable state from byte 156 and its two-byte code ID at 157–158.
        /// </summary>
        private void Clone_PDF417()
        {
            string BinaryStr = Convert.ToString(MyParameter.BarcodeSetTable[3, 156], 2).PadLeft(8, '0');
            string BinaryStr_Load = Convert.ToString(LoadCheck[156], 2).PadLeft(8, '0');
            if (MyParameter.BarcodeSetTable[3, 156] != LoadCheck[156])
            {
                // Only bit 0 is compared; a change in any other bit of byte 156 is neither
                // reported nor recorded.
                if (BinaryStr.Substring(7, 1) != BinaryStr_Load.Substring(7, 1))
                {
                    TextClone += "   PDF417 State : " + MyObj_Show.ConversionBinary(156, 0, 3) + "\r\n";
                    CloneDataB(156);
                }
            }
            // The code ID is reported whenever PDF417 is currently enabled, even if the state bit
            // did not change.
            if (BinaryStr.Substring(7, 1) == "1")
            {
                if (MyParameter.BarcodeSetTable[3, 157] != LoadCheck[157] ||
                    MyParameter.BarcodeSetTable[3, 158] != LoadCheck[158])
                {   //ID
                    CloneDataB(157);
                    CloneDataB(158);
                    TextClone += "   Set Code ID (PDF417) : " + MyObj_Show.ListStrShow(157, 2) + "\r\n";
                }
            }
        }
    }
}
