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
        // Files right in the temp folder: Mono's file dialogs start in the last folder used, which must stay.
        static string Temp(string name) => Path.Combine(Path.GetTempPath(), "brideto-cloning-" + name);

        public override void Dispose()
        {
            base.Dispose();
            foreach (string name in new[] { "reference.zalrivo", "sheet.rtf" }) File.Delete(Temp(name));
        }

        static PageControl Page(Form sheet) => F<PageControl>(sheet, "richTextBoxPrintCtrl1");
        static List<Bitmap> Images(Control page) => page.Controls.OfType<PictureBox>().Select(p => (Bitmap)p.Image).ToList();
        /// <summary>The key message msg reaches the control as from the keyboard.</summary>
        static void Typed(Control c, int msg, int key) =>
            typeof(Control).GetMethod("WndProc", Any).Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)key, IntPtr.Zero) });
        static string Decode(Bitmap image) => new BarcodeReader().Decode(image)?.Text;

        /// <summary>Once the sheet View > Cloning Mode opens is up, act runs on it, then it closes.</summary>
        void Sheet(Main_ZALRIVO m, Action<Form> act)
        {
            // Run after the timer's tick, so the timer answers the windows act opens.
            On("BarcodeClone", f => f.BeginInvoke((Action)(() => { try { act(f); } finally { f.Close(); } })));
            Click(m, "tsmi_CheckView_Click", "tsmi_CheckView");
            Assert.Contains("BarcodeClone", seen);
        }

        /// <summary>Picks the older machine type in the type box, as the user does.</summary>
        static void Type(Main_ZALRIVO m, string type)
        {
            F<ToolStripComboBox>(m, "tscb_MachineType").SelectedItem = type;
            Application.DoEvents();
        }

        /// <summary>The working table, row 3, as a match file holds it.</summary>
        static byte[] Row3() => Enumerable.Range(0, 515).Select(i => MyParameter.BarcodeSetTable[3, i]).ToArray();

        static string Match(byte[] table)
        {
            string path = Temp("reference.zalrivo");
            File.WriteAllBytes(path, table);
            return path;
        }

        // ---- the jobs

        /// <summary>BrideTo on the "New" line reads the stand-in scanner, one setting is edited, then the sheet opens for scanner model tab.</summary>
        void NewLineSheet(ushort tab, Action<Form> act)
        {
            using (var device = new Device("ScannerStandIn.exe"))
            {
                var m = StartConnected(device.Port);
                OBJ_Parameter.MG_XXX[3, 0] = (byte)(OBJ_Parameter.MG_XXX[3, 0] == 1 ? 3 : 1);
                MyParameter.ScannerNumbers_Tab = tab;
                Sheet(m, act);
            }
        }

        [Fact]
        public void NewLineSheetShowsTheChangedOrdersAsQrCodesWithTheList()
        {
            string text = null, orders = null;
            List<Bitmap> images = null;
            NewLineSheet(55, f =>                                       // a QR code model
            {
                text = Page(f).Text;
                images = Images(Page(f));
                orders = F<string>(f, "TextClone");
            });
            Assert.StartsWith("{MGA00W01," + OBJ_Parameter.MG_XXX[3, 0] + ";", orders);
            Assert.Contains(";09,8,2,#20,2,23;", orders);               // the stand-in's memory format, time format 2 kept
            Assert.True(images.Count > 1);                              // pieces of some 600 characters, each ending with an order
            Assert.Equal(orders, string.Concat(images.Select(Decode)));
            Assert.Contains("   Interface : ", text);
        }

        [Fact]
        public void NewLineCode39ModelsGetTheHeaderLabelThenNumberedTenCharacterPieces()
        {
            string orders = null;
            List<Bitmap> images = null;
            NewLineSheet(54, f =>
            {
                images = Images(Page(f));
                orders = F<string>(f, "TextClone");
            });
            Assert.Equal(".A017$", Decode(images[0]));
            var fullAscii = new BarcodeReader { Options = { UseCode39ExtendedMode = true } };
            var pieces = images.Skip(1).Select(i => fullAscii.Decode(i).Text).ToList();
            Assert.Equal(Enumerable.Range(1, pieces.Count).Select(n => n.ToString("D2")), pieces.Select(p => p.Substring(0, 2)));
            Assert.All(pieces.Take(pieces.Count - 1), p => Assert.Equal(12, p.Length));
            Assert.EndsWith(".", pieces.Last());
            Assert.Equal(orders + ".", string.Concat(pieces.Select(p => p.Substring(2))));
        }

        [Fact]
        public void OlderLineSheetShowsEachChangeFromTheChosenFileAsCode39Labels()
        {
            var m = Start();
            Type(m, "General");
            byte[] table = Row3();
            string reference = Match(table);
            MyParameter.BarcodeSetTable[3, 140] = 0;                    // Keyboard
            MyParameter.BarcodeSetTable[3, 152] = (byte)(table[152] ^ 1);
            Choose(1, reference);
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
            string file = Temp("sheet.rtf");
            Settings["Sys_RTF_Path"] = Temp("earlier.rtf");             // Mono's dialog starts in its folder
            string saved = null, loaded = null;
            List<Bitmap> images = null;
            bool closed = false;
            Sheet(m, f =>
            {
                Answer("Yes");
                Click(f, "tsmi_Click", "tsmi_Default");
                Assert.Equal(".A001$", Decode(Images(Page(f)).Single()));
                AnswerFile(file);
                Click(f, "tsmi_Click", "tsmi_Save");
                saved = Page(f).Text;
                Page(f).Clear();
                AnswerFile(file);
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

        [Fact]
        public void ThePageTakesNoTyping()
        {
            var m = Start();
            string before = null, after = null;
            Sheet(m, f =>
            {
                Answer("Yes");
                Click(f, "tsmi_Click", "tsmi_Default");
                before = Page(f).Text;
                Page(f).SelectAll();
                Typed(Page(f), 0x100, (int)Keys.Delete);                // WM_KEYDOWN
                Typed(Page(f), 0x102, 'x');                             // WM_CHAR
                after = Page(f).Text;
            });
            Assert.Contains(" Default", before);
            Assert.Equal(before, after);
        }

        // ---- the older lines' entries and references

        [Fact]
        public void OlderLineQrModelsTakeAllEntriesInOneCodeWithOneAreaEntryBeforePlacesPast255()
        {
            var m = Start();
            Type(m, "2D Imager");
            MyParameter.M_EzU_Vers = "HM3-1.0";                         // a model that takes QR
            byte[] table = Row3();
            Choose(1, Match(table));
            MyParameter.BarcodeSetTable[3, 310] ^= 1;                   // PDF417 on or off
            MyParameter.BarcodeSetTable[3, 327] ^= 1;                   // QR (Micro) on or off
            List<Bitmap> images = null;
            Sheet(m, f => images = Images(Page(f)));
            Assert.Equal(new[] { "{FF01" + "36" + (table[310] ^ 1).ToString("X2") + "47" + (table[327] ^ 1).ToString("X2") + "}" },
                images.Select(Decode));
        }

        [Fact]
        public void AMatchFileOfAnotherSizeIsRefusedAndAnUnchangedTableDrawsNothing()
        {
            var m = Start();
            Type(m, "General");
            var texts = new List<string>();
            Action note = () => On("MessageBoxForm", f => { texts.Add(F<string>(f, "msgbox_text")); f.Close(); });
            string page = null;
            Choose(1, Match(new byte[100]));
            note();
            Sheet(m, f => page = Page(f).Text);
            Assert.Equal("", page);
            Choose(1, Match(Row3()));
            note();
            Sheet(m, f => page = Page(f).Text);
            Assert.Equal(new[] { MyParameter.LanguageCollectStr[219], MyParameter.LanguageCollectStr[215] }, texts);
        }
    }
}
