/*
 * Builds a printable rich-text document of barcode images from configuration data held in
 * MyParameter and OBJ_Parameter. When the form first appears, BarcodeClone_Shown picks a path from
 * Settings.Default.Run_LineType and MyParameter state, and turns the data into QR codes or Code 39
 * images with captions between them. Every drawing method renders a bitmap, shows it in
 * pictureBox1, puts it on the clipboard and pastes it at the caret, so images land in call order
 * after whatever text was inserted just before. QR_Group empties the box, so it must run ahead of
 * any other output. The menu handler resets, loads, saves or prints the document, and printing
 * walks the text page by page through the checkPrint offset.
 */
using BrideTo.Properties;
using RichTextBoxPrintCtrl;
using System;
using System.Collections;
using System.Collections.Generic; // List
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode.Internal;

namespace BrideTo {
    public partial class BarcodeClone : Form
    {
        /// <summary>
        /// Copies a block of pixels from one device context to another; InPaste_BarCode uses it to
        /// copy the on-screen label into a bitmap.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern long BitBlt(IntPtr hdcDest, int NXDestt, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsmi_Home;
        private ToolStripMenuItem tsmi_Load;
        private ToolStripMenuItem tsmi_Print;
        private ToolStripMenuItem tsmi_Default;
        private ToolStripMenuItem tsmi_Save;
        private RichTextBoxPrintCtrl.RichTextBoxPrintCtrl richTextBoxPrintCtrl1;
        private PictureBox pictureBox1;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private Label lab_Barcode;
        /// <summary>
        /// Holds the last bitmap captured from lab_Barcode by InPaste_BarCode; the same object is
        /// also handed to pictureBox1 and the clipboard.
        /// </summary>
        private Bitmap memoryImage;
        /// <summary>
        /// Reference bytes compared by MatchParameter. BarcodeClone_Shown either replaces this
        /// array with the match file's contents (515 or 517 bytes) or fills its first 515 entries
        /// from MyParameter.BarcodeSetTable row 0.
        /// </summary>
        private byte[] LoadCheck = new byte[517];
        private ushort Tab_Area;
        /// <summary>
        /// Pieces of clone data: the Code 39 path draws entries 0 to LineClone-1, while the QR path
        /// draws only entry 0.
        /// </summary>
        private string[] CloneStrB = new string[260];
        /// <summary>
        /// Serves as the running two-digit piece number in the Code 39 part of the Run_LineType 200
        /// branch, and as the count of CloneStrB entries to draw in the other branch.
        /// </summary>
        private ushort LineClone;
        private byte CountLine;
        private string ShowCloneText;
        private string TextClone;
        /// <summary>
        /// Character offset into richTextBoxPrintCtrl1 where the next printed page starts; it is
        /// set to 0 before each print run and after the last page.
        /// </summary>
        private int checkPrint;
        T_L_ViewObj MyObj_Show = new T_L_ViewObj();
        ArrayList Array_Text = new ArrayList();
        ArrayList Array_Barcode = new ArrayList();
        OBJ_T_L_View ShowOrder = new OBJ_T_L_View();
        private bool IsQR_Setcode=false;
        /// <summary>
        /// The icon is loaded from the Picture folder under MyParameter.ProgramPlace, so a missing
        /// file makes the Icon constructor throw and the form is not created; the title is entry 51
        /// of MyParameter.LanguageCollectStr.
        /// </summary>
        public BarcodeClone()
        {
            InitializeComponent();
            string IcoPath = MyParameter.ProgramPlace + "\\" + @"Picture\ZALRIVO.Ico";
            this.Icon = new Icon(IcoPath);
            this.Text = MyParameter.LanguageCollectStr[51];
            MyParameter.Create_tsmiObj(this.tsmi_Home, 83, "Home.Bmp",  0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Load, 84, "Open.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Print, 24, "Print.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Default, 85, "Default.Bmp", 0, false);
            MyParameter.Create_tsmiObj(this.tsmi_Save, 23, "Save.Bmp", 0, false);
        }
        /// <summary>
        /// Writes CodeData framed by '*' into lab_Barcode, copies what the label shows on screen
        /// into memoryImage and pastes that image into the document. The label has to be visible
        /// and painted before the copy, hence Visible = true, DoEvents and the 300 ms pause. The
        /// bitmap is one pixel narrower and two pixels shorter than the label.
        /// </summary>
        private void InPaste_BarCode(string CodeData)
        {
            lab_Barcode.Visible = true;
            lab_Barcode.Text = "*" + CodeData + "*";
            Application.DoEvents();
            Thread.Sleep(300);
            Graphics _LabGraphics = lab_Barcode.CreateGraphics();
            memoryImage = new Bitmap(lab_Barcode.Width - 1, lab_Barcode.Height - 2, _LabGraphics);
            Graphics memoryGraphics = Graphics.FromImage(memoryImage);
            // Both device contexts stay locked until ReleaseHdc, so neither Graphics object can
            // draw between GetHdc and the two release calls.
            IntPtr daDC = _LabGraphics.GetHdc();
            IntPtr mdDC = memoryGraphics.GetHdc();
            BitBlt(mdDC, 0, 0, lab_Barcode.Width - 1, lab_Barcode.Height - 2, daDC, 0, 0, 13369376);
            _LabGraphics.ReleaseHdc(daDC);
            memoryGraphics.ReleaseHdc(mdDC);
            pictureBox1.Image = memoryImage;
            // Putting the image on the clipboard replaces whatever the user had copied; Paste then
            // inserts it at the caret of the rich text box.
            Clipboard.SetDataObject(pictureBox1.Image);
            richTextBoxPrintCtrl1.Paste();
            lab_Barcode.Visible = false;
        }
        /// <summary>results 9-Bit String</summary>
        /// <param name="Chs">ASCII</param>
        /// <returns>results 9-Bit String</returns>
        private string BarcodeStr(string Chs)
        {
            // Lookup is an exact, case-sensitive match on a one-character string. 44 characters
            // have a 9-digit pattern, and the other listed characters return 18 digits made of two
            // 9-digit patterns from this same table; for example '!' gives the '/' pattern
            // followed by the 'A' pattern. Any other input, including an empty or longer string,
            // returns "", so DrawBarcode draws only the trailing gap for it.
            if (Chs == "1") return "100100001"; else if (Chs == "2") return "001100001"; else if (Chs == "3") return "101100000"; else if (Chs == "4") return "000110001"; else if (Chs == "5") return "100110000"; else if (Chs == "6") return "001110000"; else if (Chs == "7") return "000100101"; else if (Chs == "8") return "100100100"; else if (Chs == "9") return "001100100"; else if (Chs == "0") return "000110100"; else if (Chs == "A") return "100001001"; else if (Chs == "B") return "001001001"; else if (Chs == "C") return "101001000"; else if (Chs == "D") return "000011001"; else if (Chs == "E") return "100011000"; else if (Chs == "F") return "001011000"; else if (Chs == "G") return "000001101"; else if (Chs == "H") return "100001100"; else if (Chs == "I") return "001001100"; else if (Chs == "J") return "000011100"; else if (Chs == "K") return "100000011"; else if (Chs == "L") return "001000011"; else if (Chs == "M") return "101000010"; else if (Chs == "N") return "000010011"; else if (Chs == "O") return "100010010"; else if (Chs == "P") return "001010010"; else if (Chs == "Q") return "000000111"; else if (Chs == "R") return "100000110"; else if (Chs == "S") return "001000110"; else if (Chs == "T") return "000010110"; else if (Chs == "U") return "110000001"; else if (Chs == "V") return "011000001"; else if (Chs == "W") return "111000000"; else if (Chs == "X") return "010010001"; else if (Chs == "Y") return "110010001"; else if (Chs == "Z") return "011010000"; else if (Chs == "-") return "010000101"; else if (Chs == ".") return "110000100"; else if (Chs == " ") return "011000100"; else if (Chs == "*") return "010010100"; else if (Chs == "$") return "010101000"; else if (Chs == "/") return "010100010"; else if (Chs == "+") return "010001010"; else if (Chs == "%") return "000101010"; else if (Chs == "!") return "010100010100001001"; else if (Chs == "\"") return "010100010001001001"; else if (Chs == "#") return "010100010101001000"; else if (Chs == "&") return "010100010001011000"; else if (Chs == "'") return "010100010000001101"; else if (Chs == "(") return "010100010100001100"; else if (Chs == ")") return "010100010001001100"; else if (Chs == ",") return "010100010001000011"; else if (Chs == ":") return "010100010011010000"; else if (Chs == ";") return "000101010001011000"; else if (Chs == "<") return "000101010000001101"; else if (Chs == "=") return "000101010100001100"; else if (Chs == ">") return "000101010001001100"; else if (Chs == "?") return "000101010000011100"; else if (Chs == "@") return "000101010011000001"; else if (Chs == "[") return "000101010100000011"; else if (Chs == @"\") return "000101010001000011"; else if (Chs == "]") return "000101010101000010"; else if (Chs == "^") return "000101010000010011"; else if (Chs == "_") return "000101010100010010"; else if (Chs == "`") return "000101010111000000"; else if (Chs == "a") return "010001010100001001"; else if (Chs == "b") return "010001010001001001"; else if (Chs == "c") return "010001010101001000"; else if (Chs == "d") return "010001010000011001"; else if (Chs == "e") return "010001010100011000"; else if (Chs == "f") return "010001010001011000"; else if (Chs == "g") return "010001010000001101"; else if (Chs == "h") return "010001010100001100"; else if (Chs == "i") return "010001010001001100"; else if (Chs == "j") return "010001010000011100"; else if (Chs == "k") return "010001010100000011"; else if (Chs == "l") return "010001010001000011"; else if (Chs == "m") return "010001010101000010"; else if (Chs == "n") return "010001010000010011"; else if (Chs == "o") return "010001010100010010"; else if (Chs == "p") return "010001010001010010"; else if (Chs == "q") return "010001010000000111"; else if (Chs == "r") return "010001010100000110"; else if (Chs == "s") return "010001010001000110"; else if (Chs == "t") return "010001010000010110"; else if (Chs == "u") return "010001010110000001"; else if (Chs == "v") return "010001010011000001"; else if (Chs == "w") return "010001010111000000"; else if (Chs == "x") return "010001010010010001"; else if (Chs == "y") return "010001010110010001"; else if (Chs == "z") return "010001010011010000"; else if (Chs == "{") return "000101010001010010"; else if (Chs == "|") return "000101010000000111"; else if (Chs == "}") return "000101010100000110"; else if (Chs == "~") return "000101010001000110"; else return "";
        }
        /// <summary>
        /// Draws sData as Code 39 bars on a white bitmap the size of pictureBox1 and pastes it into
        /// the document; callers must include the '*' start and stop characters themselves. Each
        /// '1' in a pattern becomes LineMany one-pixel columns and each '0' becomes LineS columns,
        /// from y=5 to y=40, starting at x=5.
        /// </summary>
        private void DrawBarcode(string sData) // 繪圖Code39
        {//20211110
            Bitmap myBitmap = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics myGraphics = Graphics.FromImage(myBitmap);
            Pen myPen = new Pen(Color.Black, 1);
            myGraphics.FillRectangle(Brushes.White, 0, 0, pictureBox1.Width, pictureBox1.Height);
            // Wide elements are 4 px and narrow ones 2 px, or 2 px and 1 px when Run_LineType is
            // 200. '*' (010010100: three wide, six narrow) takes 3*4+6*2 = 24 px plus a 2 px gap
            // by default, and 3*2+6*1+1 = 13 px at line type 200. Columns past the bitmap width
            // are not visible, so long data is cut off.
            int LinePoint = 5; byte LineMany = 4; byte LineS = 2;
            if (Settings.Default.Run_LineType == 200)
            {
                LineMany = 2;
                LineS = 1;
            }
            for (int LC1 = 0; LC1 < sData.Length; LC1++)
            {
                string EnBarCode = BarcodeStr(sData.Substring(LC1, 1));
                // Every character starts with a black element, and the colour flips after each
                // digit of the pattern. An 18-digit pattern is two characters, so its second half
                // follows a white gap and starts black again.
                bool bwColor = true;
                myPen = new Pen(Color.Black, 1);
                for (int LC2 = 0; LC2 < EnBarCode.Length; LC2++)
                {
                    if (LC2 == 9)
                    {
                        // The gap between the two halves is only skipped, not drawn, because the
                        // background is already white.
                        LinePoint += LineS;
                        bwColor = true;
                        myPen = new Pen(Color.Black, 1);
                    }
                    if (EnBarCode.Substring(LC2, 1) == "1")
                    {
                        for (int LC3 = 0; LC3 < LineMany; LC3++)
                        {
                            myGraphics.DrawLine(myPen, new Point(LinePoint, 5), new Point(LinePoint, 40));
                            LinePoint++;
                        }
                    }
                    else
                    {
                        for (int LC3 = 0; LC3 < LineS; LC3++)
                        {
                            myGraphics.DrawLine(myPen, new Point(LinePoint, 5), new Point(LinePoint, 40));
                            LinePoint++;
                        }
                    }
                    if (bwColor)
                        myPen = new Pen(Color.White, 1);
                    else myPen = new Pen(Color.Black, 1);
                    bwColor = !bwColor;
                }
                // A narrow white gap follows every character, including the last one.
                myPen = new Pen(Color.White, 1);
                for (int LC4 = 0; LC4 < LineS; LC4++)
                {
                    myGraphics.DrawLine(myPen, new Point(LinePoint, 5), new Point(LinePoint, 40));
                    LinePoint++;
                }
            }
            pictureBox1.Image = myBitmap;
            // Passing true keeps the image on the clipboard after the application exits.
            Clipboard.SetDataObject(pictureBox1.Image, true);
            Thread.Sleep(100);
            richTextBoxPrintCtrl1.Paste();
        }
        /// <summary>
        /// Draws sData as Code 39 through ZXing, 60 x 35 with a margin of 2 and no human-readable
        /// text, and pastes it. Unlike DrawBarcode, callers pass the data without '*' delimiters.
        /// Exceptions from Write are not caught here and go to the caller.
        /// </summary>
        private void DrawNewBarcodeC39(string sData)
        {
            BarcodeWriter QR_Barcode = new BarcodeWriter();//20211110
            QR_Barcode.Format = BarcodeFormat.CODE_39;
            QR_Barcode.Options.Width = 60;
            QR_Barcode.Options.Height = 35;
            QR_Barcode.Options.Margin = 2;
            QR_Barcode.Options.PureBarcode = true;
            QR_Barcode.Options.Hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.M);
            Bitmap QR_BarcodeImage = QR_Barcode.Write(sData);
            pictureBox1.Image = QR_BarcodeImage;
            Clipboard.SetDataObject(pictureBox1.Image, true);
            Thread.Sleep(150);
            richTextBoxPrintCtrl1.Paste();
        }
        /// <summary>
        /// Draws sData as a 400 x 400 QR code with a margin of 20 and error correction level M, and
        /// pastes it. Any exception, such as data too long for a QR code, is shown in a message box
        /// and nothing is pasted, so callers carry on with their next piece.
        /// </summary>
        private void DrawQR_Barcode(string sData)
        {// QR_Barcode
            try
            {
                BarcodeWriter QR_Barcode = new BarcodeWriter();
                QR_Barcode.Format = BarcodeFormat.QR_CODE;
                QR_Barcode.Options.Width = 400;
                QR_Barcode.Options.Height = 400;
                QR_Barcode.Options.Margin = 20;
                QR_Barcode.Options.PureBarcode = true;
                QR_Barcode.Options.Hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.M);
                Bitmap QR_BarcodeImage = QR_Barcode.Write(sData);
                pictureBox1.Image = QR_BarcodeImage;
                Clipboard.SetDataObject(pictureBox1.Image, true);
                Thread.Sleep(150);
                richTextBoxPrintCtrl1.Paste();
            }
            catch (Exception Ex) 
            { MessageBox.Show(Ex.Message, "QR Draw"); }
        }
        /// <summary>
        /// Shared Click handler for all five menu items. It tells them apart by comparing the
        /// sender's Text with each item's Text, so two items with equal text would both take the
        /// first matching branch. An item that matches none of Default, Load, Save or Print, such
        /// as tsmi_Home, closes the form.
        /// </summary>
        private void tsmi_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem Item = (ToolStripMenuItem)sender;
            if (tsmi_Default.Text == Item.Text)
            {
                // After confirmation, the document is replaced by one fixed Code 39 image of
                // '*.A001$*' and a 'Default' caption in Tahoma 12.
                if (MessageBox.Show(MyParameter.LanguageCollectStr[228] + "\r\n" + MyParameter.LanguageCollectStr[204], "Default", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    richTextBoxPrintCtrl1.Clear();
                    DrawBarcode("*.A001$*");
                    this.richTextBoxPrintCtrl1.SelectionFont = new Font("Tahoma", 12);
                    this.richTextBoxPrintCtrl1.SelectedText = "\n\t" + " Default" + "\n";
                }
            }
            else if (tsmi_Load.Text == Item.Text)
            {
                // The last used path is offered as the starting file name, and a chosen file's
                // path is written back to Settings.Default.Sys_RTF_Path; LoadFile replaces the
                // whole document.
                openFileDialog1.FileName = Settings.Default.Sys_RTF_Path;
                openFileDialog1.DefaultExt = "Rtf";
                openFileDialog1.Filter = "RTF-File|*.rtf;*.Rtf;*.RTF";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.Sys_RTF_Path = openFileDialog1.FileName;
                    richTextBoxPrintCtrl1.LoadFile(openFileDialog1.FileName);
                }
            }
            else if (tsmi_Save.Text == Item.Text)
            {
                // Shares Sys_RTF_Path with Load, so saving and loading start from the same file.
                saveFileDialog1.FileName = Settings.Default.Sys_RTF_Path;
                saveFileDialog1.DefaultExt = "Rtf";
                saveFileDialog1.Filter = "RTF-File|*.rtf;*.Rtf;*.RTF";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    Settings.Default.Sys_RTF_Path = saveFileDialog1.FileName;
                    richTextBoxPrintCtrl1.SaveFile(saveFileDialog1.FileName);
                    MessageBox.Show(MyParameter.LanguageCollectStr[192], MyParameter.DelText(MyParameter.LanguageCollectStr[23]));
                }
            }
            else if (tsmi_Print.Text == Item.Text)
            {
                // Printing starts at character 0, and nothing opens when the document has no
                // lines. The print dialog and the preview share printDocument1, so the printer
                // chosen in the dialog is the one the preview prints to.
                checkPrint = 0;
                if (richTextBoxPrintCtrl1.Lines.Length > 0)
                {
                    if (printDialog1.ShowDialog() == DialogResult.OK)
                    {
                        printPreviewDialog1.ShowDialog(richTextBoxPrintCtrl1);
                    }
                }
            }
            else
            {
                this.Close();
            }
        }
        /// <summary>
        /// Prints one page per call, starting at checkPrint; Print returns the offset just past the
        /// last character that fitted. With 3000 characters and a first page ending at 1800, the
        /// first call asks for another page; the second call reaches 3000, ends the run and resets
        /// checkPrint to 0, so a later run, such as printing from the preview after it has
        /// rendered, starts at the top.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            checkPrint = richTextBoxPrintCtrl1.Print(checkPrint, richTextBoxPrintCtrl1.TextLength, e);
            if (checkPrint < richTextBoxPrintCtrl1.TextLength)
                e.HasMorePages = true;
            else
            {
                e.HasMorePages = false;
                checkPrint = 0;
            }
        }
        /// <summary>
        /// KeyPress replaces every typed character with the NUL character, and KeyDown marks every
        /// key as handled.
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
        /// Clears the document and draws six QR codes, one for each bi from 1 to 6. Each code
        /// covers six consecutive entries of MyParameter.Obj_ListBox and MyParameter.OrderLen, so
        /// Group_Number runs from 0 to 35 in total. Because it sets Text to empty, it must run
        /// before anything else is added. Mode 0 takes each code's header value from
        /// BarcodeSetTable[3, 506..511], and Mode 1 takes it from OBJ_Parameter.SQR_XXX[3, bi, 0].
        /// </summary>
        private void QR_Group(byte Mode)
        {
            // An exception, for example from an index outside the tables, shows 'QR-Error' and
            // skips the remaining groups. Failures inside DrawQR_Barcode are reported there
            // instead and do not stop the loop.
            try
            {
                int Item_Len = 0;
                byte Group_Number=0;
          
                richTextBoxPrintCtrl1.Text = "";
                richTextBoxPrintCtrl1.SelectedText = "\n\t";
                for (byte bi = 1; bi < 7; bi++)
                {
                    // With every OrderLen at 0 and a header value of 2, bi = 1 yields
                    // '{MEQ01W2;1,0,;2,0,;3,0,;4,0,;5,0,;6,0,}'.
                    EditQR_Obj.ContentStr = "{MEQ0" + bi.ToString() + "W";
                    if (Mode == 0)
                    {
                       // Values above 3 are replaced by 2, and the replacement is written back
                       // into the shared table, not only into the string.
                       if (MyParameter.BarcodeSetTable[3, 505 + bi] > 3) MyParameter.BarcodeSetTable[3, 505 + bi] = 2;
                        EditQR_Obj.ContentStr = EditQR_Obj.ContentStr + MyParameter.BarcodeSetTable[3, 505 + bi] + ";";
                    }
                    else
                    {//--------------------20220318
                        byte[] StrLineByte = new byte[1];
                        string StrLine = "";
                        // Values above 51 are clamped to 50 in OBJ_Parameter itself. The byte is
                        // then turned into one character through the system default code page and
                        // NUL characters are trimmed, so a value of 0 adds nothing before the ';'.
                        if (OBJ_Parameter.SQR_XXX[3, bi, 0] > 51) OBJ_Parameter.SQR_XXX[3, bi, 0] = 50; //--------------------20220317
                        StrLineByte[0] = OBJ_Parameter.SQR_XXX[3, bi, 0];
                        StrLine = System.Text.Encoding.Default.GetString(StrLineByte).Trim(new char[] { '\0' });
                        EditQR_Obj.ContentStr = EditQR_Obj.ContentStr + StrLine +";";

                    }
                    for (byte bj=1;bj<7;bj++)
                    {
                        // Missing list boxes are created empty on demand, so the later reads of
                        // Items never meet null.
                        if (MyParameter.Obj_ListBox[Group_Number]==null) MyParameter.Obj_ListBox[Group_Number]=new ListBox();
                        EditQR_Obj.ContentStr = EditQR_Obj.ContentStr + bj.ToString() + ",";
                        if(MyParameter.OrderLen[Group_Number]>0)
                        {      
                             string Str="",ShowStr="";
                             // bwIsOnlyAll is cleared before the items pass through Check_Special
                             // and read afterwards; when it is true at that point, a '>' ends the
                             // item list.
                             EditQR_Obj.bwIsOnlyAll = false;
                             for (int  kk = 0; kk < MyParameter.Obj_ListBox[Group_Number].Items.Count; kk++)
                            {
                                Str = MyParameter.Obj_ListBox[Group_Number].Items[kk].ToString();
                                ShowStr = ShowStr + EditQR_Obj.Check_Special(Str);  
                            }
                            if (EditQR_Obj.bwIsOnlyAll) ShowStr = ShowStr + ">";
                            Item_Len = MyParameter.OrderLen[Group_Number];
                            // A group with entries adds its length and the joined item text; for
                            // example, bj 3 with OrderLen 2 adds '3,2,' followed by the items. An
                            // empty group adds '0,' instead.
                            EditQR_Obj.ContentStr = EditQR_Obj.ContentStr + MyParameter.OrderLen[Group_Number] + "," + ShowStr;
                        }
                        else{
                               EditQR_Obj.ContentStr= EditQR_Obj.ContentStr+ "0,"; 
                        }
                        Group_Number++;
                        // Groups are separated by ';', and the sixth group closes the string with
                        // '}'.
                        if (bj == 6) EditQR_Obj.ContentStr = EditQR_Obj.ContentStr + "}";
                        else EditQR_Obj.ContentStr = EditQR_Obj.ContentStr + ";";
                    }
                    richTextBoxPrintCtrl1.SelectedText = "Group " + bi.ToString()+"\n\t";
                    DrawQR_Barcode(EditQR_Obj.ContentStr);
                    richTextBoxPrintCtrl1.SelectedText = "\n\t";

                }

            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message, "QR-Error"); }
        }
        /// <summary>
        /// Sets MyParameter.bRunType; in the Run_LineType 200 branch of BarcodeClone_Shown, 2 leads
        /// to QR codes and 1 to numbered Code 39 pieces. Tab values up to 54 give 1 and values
        /// above 54 give 2. The exception is 200, which gives 2 only when OBJ_Parameter.MS_XXX[4,
        /// 70, 0] is 1. For example, 30 gives 1, 60 gives 2, and 200 with that flag at 0 gives 1.
        /// </summary>
        private void ChkOrder_1D2D()
        {
           MyParameter.bRunType = 1;
            if (MyParameter.ScannerNumbers_Tab > 54)
            {
                if (MyParameter.ScannerNumbers_Tab == 200)
                {
                   if (OBJ_Parameter.MS_XXX[4, 70, 0] == 1) MyParameter.bRunType = 2;
                }
                else
                    MyParameter.bRunType = 2;
            }
        }
        /// <summary>
        /// Builds the whole document once, when the form is first displayed. Run_LineType 200 takes
        /// the first branch, where OrderClone's result decides whether TextClone is drawn. Any
        /// other line type uses the match file or the defaults, then CloneCheck and CloneStrB. On
        /// failure a message box is shown, and output drawn before that point stays in the
        /// document.
        /// </summary>
        private void BarcodeClone_Shown(object sender, EventArgs e)
        {
            if (Settings.Default.Run_LineType == 200)
            {//--------------------20220318  FX6000&FX6100_QR
                if (MyParameter.Is_SwissQR)
                {
                    // QR_Group clears the document, so it is called before any other output.
                    this.QR_Group(1); //MT230
                    richTextBoxPrintCtrl1.SelectedText = "\n\tNormal(CMDS)";  // ADD 2022/3/1
                }
                this.ChkOrder_1D2D();
                // bRunType is set just above and passed to OrderClone; TextClone and ShowCloneText
                // are read only after it returns true.
                if (OrderClone(MyParameter.bRunType))
                {
                    string ClearStrByte = "";
                    int CountByte = 0;
                    richTextBoxPrintCtrl1.SelectedText = "\n\t";
                    if (MyParameter.bRunType == 2)                    
                    {  // 1.0.40
                        // Long text is split into several QR codes, each cut just after a '}'. The
                        // search for '}' starts 600 characters into each piece, so every piece but
                        // the last holds at least 601 characters, and a '}' within those first 600
                        // is not a split point. For example, 1000 characters whose first '}' after
                        // position 600 sits at index 650 give the pieces 0..650 and 651..999.
                        if (TextClone.Length > 600)
                        {
                            ClearStrByte = TextClone.Substring(0, 600);
                            CountByte = 600;
                            for (; CountByte < TextClone.Length; CountByte++)
                            {
                                ClearStrByte += TextClone.Substring(CountByte, 1);
                                if (TextClone.Substring(CountByte, 1) == "}")  // 1.0.40
                                {                                
                                    DrawQR_Barcode(ClearStrByte);
                                    richTextBoxPrintCtrl1.SelectedText = "\n\n\t";
                                    // The next piece is preloaded with the 600 characters after
                                    // the '}', and CountByte jumps to its last character, so the
                                    // loop's increment resumes at the first character not yet
                                    // taken. When Length - CountByte is 600 or less, the loop
                                    // stops and the tail is drawn below.
                                    if (TextClone.Length - CountByte > 600)
                                    {    
                                        ClearStrByte = TextClone.Substring(CountByte + 1, 600);
                                        CountByte = CountByte + 600;
                                    }
                                    else break;
                                }

                            }
                            // After the loop, CountByte points at the last "}" used, so whatever
                            // follows it becomes the final QR code, or at the end of the text, so
                            // the accumulated piece is drawn; an empty remainder draws nothing.
                            if (CountByte < TextClone.Length)
                                ClearStrByte = TextClone.Substring(CountByte + 1, TextClone.Length - (CountByte + 1));
                            if (ClearStrByte.Length > 0) DrawQR_Barcode(ClearStrByte);
                        }
                        else DrawQR_Barcode(TextClone);
                    }
                    else
                    {
                        // The Code 39 output opens with a fixed image of '.A017$' and then splits
                        // TextClone into 10-character pieces, each prefixed with its two-digit
                        // number starting at 01.
                        DrawNewBarcodeC39(".A017$");
                        richTextBoxPrintCtrl1.SelectedText = "\n\n\t";
                        LineClone = 1;
                        for (CountByte = 0; CountByte < TextClone.Length; CountByte++)
                        {
                            ClearStrByte += TextClone.Substring(CountByte, 1);
                            if (ClearStrByte.Length == 10)
                            {
                                ClearStrByte = Convert.ToString(LineClone, 10).PadLeft(2, '0') + ClearStrByte;
                                DrawNewBarcodeC39(ClearStrByte);
                                richTextBoxPrintCtrl1.SelectedText = "\n\n\t";
                                LineClone += 1;
                                ClearStrByte = "";

                            }
                        }
                        // The last image adds a '.' to whatever is left. For 23 characters the
                        // images are '01'+0..9, '02'+10..19 and '03'+20..22+'.'; for exactly 20
                        // characters the last image is just '03.'. PadLeft never shortens, so
                        // piece 100 is prefixed '100'.
                        if (ClearStrByte.Length > 0)
                            ClearStrByte = Convert.ToString(LineClone, 10).PadLeft(2, '0') + ClearStrByte + ".";
                        else ClearStrByte = Convert.ToString(LineClone, 10).PadLeft(2, '0') + ".";
                        DrawNewBarcodeC39(ClearStrByte);
                    }
                    richTextBoxPrintCtrl1.SelectedText = "\n\n\t\n\n";
                    this.richTextBoxPrintCtrl1.SelectionFont = new Font("Tahoma", 9);
                    // This branch writes only ShowCloneText after the images, while the other
                    // branch also appends TextClone.
                    this.richTextBoxPrintCtrl1.SelectedText = ShowCloneText + "\n";
                }
                else MessageBox.Show(MyParameter.LanguageCollectStr[215], MyParameter.LanguageCollectStr[28]);
            }
            else
            {   //--------------------20220318
                // This branch does not call ChkOrder_1D2D, so it uses whatever bRunType
                // MyParameter already holds. With 1, the match file must exist and be 515 or 517
                // bytes long, or a message is shown and nothing is drawn. With any other value,
                // MyParameter.ScannerDefault runs and the first 515 entries of BarcodeSetTable row
                // 0 become the reference.
                if (MyParameter.bRunType == 1)
                {
                    if (File.Exists(Settings.Default.Sys_MatchPath))
                    {
                        // ReadAllBytes replaces the 517-byte array, so LoadCheck may now hold 515
                        // bytes, and MatchParameter indexes must stay below that.
                        LoadCheck = File.ReadAllBytes(Settings.Default.Sys_MatchPath);
                        if (LoadCheck.Length != 515 && LoadCheck.Length != 517)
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
                    MyParameter.ScannerDefault();
                    for (int i = 0; i < 515; i++)
                    {
                        LoadCheck[i] = MyParameter.BarcodeSetTable[0, i];
                    }
                }
                // The QR group codes come first here too, because QR_Group clears the document; if
                // CloneCheck then fails, they remain even though the message box reports failure.
                if (Settings.Default.Run_LineType == 8 && MyParameter.IsMT820x(2))//--------------------20220318
                {//--------------------20220318  FX6000&FX6100_QR
                    this.QR_Group(0); //MT230
                }
                if (CloneCheck())
                {
                    richTextBoxPrintCtrl1.SelectedText = "\n\t";
                    // && binds tighter than ||, so the QR path is taken for line type 8 with
                    // IsMT820x(2), or for IsNewHoneywell(2) on any line type, even where QR_Group
                    // did not run.
                    if (Settings.Default.Run_LineType == 8 && MyParameter.IsMT820x(2) || MyParameter.IsNewHoneywell(2))//--------------------20220318
                    {
                        richTextBoxPrintCtrl1.SelectedText = "Normal\n\t"; // ADD 2022/3/1
                        // Only entry 0 is used on this path; it is closed with '}' before drawing,
                        // and an entry of one character or less is skipped.
                        if (CloneStrB[0].Length > 1)
                        {
                            CloneStrB[0] += "}";
                            DrawQR_Barcode(CloneStrB[0]);
                        }
                        richTextBoxPrintCtrl1.SelectedText = "\n\t";
                    }
                    else
                    {//--------------------20220316 ModuloType[Q]  settings
                        // Entries of one character or less draw no image but still add their blank
                        // lines.
                        for (int i = 0; i < LineClone; i++)
                        {
                            if (CloneStrB[i].Length > 1)
                                DrawBarcode("*" + CloneStrB[i] + "*");
                            richTextBoxPrintCtrl1.SelectedText = "\n\n\t";
                        }
                    }
                    richTextBoxPrintCtrl1.SelectedText = "\n\n";
                    this.richTextBoxPrintCtrl1.SelectionFont = new Font("Tahoma", 9);
                    this.richTextBoxPrintCtrl1.SelectedText = ShowCloneText + TextClone;
                }
                else MessageBox.Show(MyParameter.LanguageCollectStr[215], MyParameter.LanguageCollectStr[28]);
            }
        }
        /// <summary>
        /// Compares StrLen bytes from index TabS of BarcodeSetTable row 3 with LoadCheck. It
        /// returns true at the first real difference and false when all bytes agree. 0x00 and 0xFF
        /// count as equal to each other, so table bytes {0x01, 0xFF} against loaded {0x01, 0x00}
        /// give false, while 0x02 against 0x03 gives true. TabS + StrLen must not exceed the length
        /// of LoadCheck, which can be 515.
        /// </summary>
        private bool MatchParameter(int TabS, byte StrLen)
        {
            byte bData, BwData;
            for (byte bi = 0; bi < StrLen; bi++)
            {
                bData = MyParameter.BarcodeSetTable[3, TabS + bi];
                BwData = LoadCheck[TabS + bi];
                if (bData == BwData) continue;
                else
                {
                    if (bData == 0x00 && BwData == 0xFF) continue;
                    else if (bData == 0xFF && BwData == 0x00) continue;
                    else return true;
                }
            }
            return false;
        }
		#region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All five menu items share tsmi_Click, and both print dialogs share printDocument1, whose
        /// PrintPage handler does the paging. Shown is wired to BarcodeClone_Shown, so the document
        /// is built once the form first appears; layout and text come from the form's resources.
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
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // tsmi_Home
            // 
            resources.ApplyResources(this.tsmi_Home, "tsmi_Home");
            this.tsmi_Home.Name = "tsmi_Home";
            this.tsmi_Home.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi_Load
            // 
            resources.ApplyResources(this.tsmi_Load, "tsmi_Load");
            this.tsmi_Load.Name = "tsmi_Load";
            this.tsmi_Load.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi_Print
            // 
            resources.ApplyResources(this.tsmi_Print, "tsmi_Print");
            this.tsmi_Print.Name = "tsmi_Print";
            this.tsmi_Print.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi_Default
            // 
            resources.ApplyResources(this.tsmi_Default, "tsmi_Default");
            this.tsmi_Default.Name = "tsmi_Default";
            this.tsmi_Default.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // tsmi_Save
            // 
            resources.ApplyResources(this.tsmi_Save, "tsmi_Save");
            this.tsmi_Save.Name = "tsmi_Save";
            this.tsmi_Save.Click += new System.EventHandler(this.tsmi_Click);
            // 
            // richTextBoxPrintCtrl1
            // 
            resources.ApplyResources(this.richTextBoxPrintCtrl1, "richTextBoxPrintCtrl1");
            this.richTextBoxPrintCtrl1.Name = "richTextBoxPrintCtrl1";
            this.richTextBoxPrintCtrl1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.richTextBoxPrintCtrl1_KeyPress);
            this.richTextBoxPrintCtrl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBoxPrintCtrl1_KeyDown);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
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
            resources.ApplyResources(this.printPreviewDialog1, "printPreviewDialog1");
            this.printPreviewDialog1.Document = this.printDocument1;
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lab_Barcode
            // 
            resources.ApplyResources(this.lab_Barcode, "lab_Barcode");
            this.lab_Barcode.BackColor = System.Drawing.SystemColors.Window;
            this.lab_Barcode.Name = "lab_Barcode";
            // 
            // BarcodeClone
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lab_Barcode);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.richTextBoxPrintCtrl1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "BarcodeClone";
            this.Shown += new System.EventHandler(this.BarcodeClone_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion
	}
}
