using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrideTo;
using Xunit;
using ZXing;
using PageControl = RichTextBoxPrintCtrl.RichTextBoxPrintCtrl;

namespace Tests
{
    /// <summary>
    /// BrideTo's Cloning Mode sheet (BarcodeClone): the settings that differ from a reference as
    /// configuration barcodes with a readable list, for the "New" and the older lines; then the
    /// older lines' clone entries and the sheet's page (the RichTextBoxPrintCtrl stand-in).
    /// </summary>
    public class BrideToCloningSheetTests : BrideToSession
    {
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "brideto-cloning-sheet");

        public BrideToCloningSheetTests()
        {
            Directory.CreateDirectory(Folder);
            MyParameter.ScannerNumbers_Tab = 0;
            MyParameter.bRunType = 0;
        }

        public override void Dispose()
        {
            base.Dispose();
            Directory.Delete(Folder, true);
            MyParameter.ScannerNumbers_Tab = 0;
            MyParameter.CheckTableState = 0;
        }

        static PageControl Page(Form sheet) => F<PageControl>(sheet, "richTextBoxPrintCtrl1");
        static List<Bitmap> Images(Control page) => page.Controls.OfType<PictureBox>().Select(p => (Bitmap)p.Image).ToList();
        static string Decode(Bitmap image) => new BarcodeReader().Decode(image)?.Text;

        /// <summary>Once the sheet View > Cloning Mode opens is up, act runs on it, then it closes.</summary>
        void Sheet(Main_ZALRIVO m, Action<Form> act)
        {
            // Run after the timer's tick, so the timer answers the windows act opens.
            On("BarcodeClone", f => f.BeginInvoke((Action)(() => { try { act(f); } finally { f.Close(); } })));
            Click(m, "tsmi_CheckView_Click", "tsmi_CheckView");
            Assert.Contains("BarcodeClone", seen);
        }

        /// <summary>The next file dialog of this FileDialog is answered with path.</summary>
        void FileName(FileDialog dialog, string path) => On("DialogForm", f =>
        {
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
        });

        /// <summary>Picks the older machine type in the type box, as the user does.</summary>
        static void Type(Main_ZALRIVO m, string type)
        {
            F<ToolStripComboBox>(m, "tscb_MachineType").SelectedItem = type;
            Application.DoEvents();
        }

        // ---- the jobs

        [Fact]
        public void NewLineSheetShowsTheChangedOrdersAsQrCodesWithTheList()
        {
            using (var device = new Device("ScannerStandIn.exe"))
            {
                Settings["Sys_rInterface"] = (byte)0;
                Settings["Sys_rCommPort"] = device.Port;
                Settings["Sys_rDelayRS232"] = 2;
                On("Communication", f => Click(f, "tsmi_SaveExit_Click", "tsmi_SaveExit"));
                var m = Start();
                OBJ_Parameter.MG_XXX[3, 0] = (byte)(OBJ_Parameter.MG_XXX[3, 0] == 1 ? 3 : 1);
                MyParameter.ScannerNumbers_Tab = 55;                    // a QR code model
                string text = null, orders = null;
                List<Bitmap> images = null;
                Sheet(m, f =>
                {
                    text = Page(f).Text;
                    images = Images(Page(f));
                    orders = F<string>(f, "TextClone");
                });
                Assert.StartsWith("{MGA00W01," + OBJ_Parameter.MG_XXX[3, 0] + ";", orders);
                Assert.True(images.Count > 1);                          // pieces of some 600 characters, each ending with an order
                Assert.Equal(orders, string.Concat(images.Select(Decode)));
                Assert.Contains("   Interface : ", text);
            }
        }

        [Fact]
        public void OlderLineSheetShowsEachChangeFromTheChosenFileAsCode39Labels()
        {
            var m = Start();
            Type(m, "General");
            string reference = Path.Combine(Folder, "reference.zalrivo");
            byte[] table = Enumerable.Range(0, 515).Select(i => MyParameter.BarcodeSetTable[3, i]).ToArray();
            File.WriteAllBytes(reference, table);
            MyParameter.BarcodeSetTable[3, 140] = 0;                    // Keyboard
            MyParameter.BarcodeSetTable[3, 152] = (byte)(table[152] ^ 1);
            On("SaveParameter", f =>
            {
                F<RadioButton[]>(f, "rdb_Choice")[1].Checked = true;
                F<TextBox>(f, "txt_MatchPath").Text = reference;
                F<Button>(f, "btn_OK").PerformClick();
            });
            string text = null;
            List<Bitmap> images = null;
            Sheet(m, f =>
            {
                text = Page(f).Text;
                images = Images(Page(f));
            });
            Assert.Equal(new[] { "8C00" + "98" + MyParameter.BarcodeSetTable[3, 152].ToString("X2") }, images.Select(Decode));
            Assert.Contains("   Interface : Keyboard", text);
            Assert.Contains("   Beep Tone : ", text);
            Assert.Contains(reference, text);
        }

        [Fact]
        public void DefaultDrawsTheFactoryDefaultSaveAndLoadKeepThePageAndHomeCloses()
        {
            var m = Start();
            string file = Path.Combine(Folder, "sheet.rtf");
            string saved = null, loaded = null;
            List<Bitmap> images = null;
            bool closed = false;
            Sheet(m, f =>
            {
                Answer("Yes");
                Click(f, "tsmi_Click", "tsmi_Default");
                Assert.Equal(".A001$", Decode(Images(Page(f)).Single()));
                FileName(F<SaveFileDialog>(f, "saveFileDialog1"), file);
                Click(f, "tsmi_Click", "tsmi_Save");
                saved = Page(f).Text;
                Page(f).Clear();
                FileName(F<OpenFileDialog>(f, "openFileDialog1"), file);
                Click(f, "tsmi_Click", "tsmi_Load");
                loaded = Page(f).Text;
                images = Images(Page(f));
                f.FormClosed += delegate { closed = true; };
                Click(f, "tsmi_Click", "tsmi_Home");
                Assert.True(closed);
            });
            Assert.Contains(" Default", saved);
            Assert.Equal(saved, loaded);
            Assert.Equal(".A001$", Decode(images.Single()));
            Assert.Equal(file, Settings["Sys_RTF_Path"]);
            Assert.StartsWith(@"{\rtf", File.ReadAllText(file));
        }
    }
}
