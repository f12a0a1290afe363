using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BrideTo;
using Xunit;
using ZXing;

namespace Tests
{
    /// <summary>
    /// BrideTo's two print paths to this machine's default printer, the cups-pdf queue that
    /// .ci/run sets up: the settings listing (Operation > Print) and the Cloning Mode sheet's Print
    /// with its preview. Each job's PDF is read back.
    /// </summary>
    public class BrideToPrintingTests : BrideToSession
    {
        /// <summary>Where cups-pdf writes (its Out setting; ${HOME} is the printing user's).</summary>
        static readonly string Out = File.ReadLines("/etc/cups/cups-pdf.conf").Select(l => Regex.Match(l, @"^Out\s+(.+)$"))
            .Where(x => x.Success).Select(x => x.Groups[1].Value.Trim().Replace("${HOME}", Environment.GetEnvironmentVariable("HOME")))
            .Last();

        static string Tool(string name, string args)
        {
            var p = Process.Start(new ProcessStartInfo(name, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>Runs print and returns the PDF file it made, once the queue is empty.</summary>
        static string Printed(Action print)
        {
            var before = Directory.Exists(Out) ? Directory.GetFiles(Out, "*.pdf") : new string[0];
            print();
            string pdf = null;
            Assert.True(Pump(() => (pdf = Directory.Exists(Out) ? Directory.GetFiles(Out, "*.pdf").Except(before).FirstOrDefault() : null) != null
                && Tool("lpstat", "-o").Trim() == "", 30000), "no PDF in " + Out);
            return pdf;
        }

        /// <summary>
        /// The text's lines that are not blank, compared as a PDF's text reads back: without spaces,
        /// ligatures (pdftotext gives "ff", "fi", "fl" as a control character) or the length of rules (cut at the page's edge).
        /// </summary>
        static string[] Lines(string text) => text.Split('\n', '\f').Select(l => Regex.Replace(Regex.Replace(l, @"[^!-~]|f[fil]", ""), @"([-=])\1+", "$1"))
            .Where(l => l != "").ToArray();

        static int Pages(string pdf) => int.Parse(Regex.Match(Tool("pdfinfo", "\"" + pdf + "\""), @"Pages:\s+(\d+)").Groups[1].Value);

        /// <summary>The next print dialog (Mono's is a DialogForm too) is answered with Print.</summary>
        void PrintIn(PrintDialog dialog) => On("DialogForm", f =>
            ((Button)typeof(PrintDialog).GetField("accept_button", Any).GetValue(dialog)).PerformClick());

        [Fact]
        public void PrintWritesTheSettingsListing()
        {
            using (var device = new Device("ScannerStandIn.exe"))
            {
                var m = StartConnected(device.Port);
                PrintIn(F<PrintDialog>(m, "printDialog1"));
                string pdf = Printed(() => Click(m, "tsmi_Print_Click", "tsmi_Print"));
                string[] listing = F<TextBox>(m, "ObjText").Lines;
                Assert.True(listing.Length > 61);                     // more than a page: every page's last lines too
                Assert.Equal(Lines(string.Join("\n", listing)), Lines(Tool("pdftotext", "-layout \"" + pdf + "\" -")));
                Assert.Equal((listing.Length + 60) / 61, Pages(pdf));
                File.Delete(pdf);
            }
        }

        [Fact]
        public void CloningSheetPrintsItsTextAndBarcodesThroughThePreview()
        {
            using (var device = new Device("ScannerStandIn.exe"))
            {
                var m = StartConnected(device.Port);
                OBJ_Parameter.MG_XXX[3, 0] = (byte)(OBJ_Parameter.MG_XXX[3, 0] == 1 ? 3 : 1);
                MyParameter.ScannerNumbers_Tab = 55;                    // a QR code model: a sheet of pages
                string text = null, orders = null, pdf = null;
                On("BarcodeClone", f => f.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        text = F<Control>(f, "richTextBoxPrintCtrl1").Text;
                        orders = F<string>(f, "TextClone");
                        PrintIn(F<PrintDialog>(f, "printDialog1"));
                        // Mono's preview sends the document to the printer as it draws the pages (its own
                        // Print button does nothing).
                        On("PrintPreviewDialog", p =>
                        {
                            ((PrintPreviewDialog)p).PrintPreviewControl.Refresh();
                            p.Close();
                        });
                        pdf = Printed(() => Click(f, "tsmi_Click", "tsmi_Print"));
                    }
                    finally { f.Close(); }
                })));
                Click(m, "tsmi_CheckView_Click", "tsmi_CheckView");
                Assert.Contains("PrintPreviewDialog", seen);
                Assert.Equal(Lines(text.Replace("\uFFFC", "")), Lines(Tool("pdftotext", "-layout \"" + pdf + "\" -")));
                string folder = Path.Combine(Path.GetTempPath(), "brideto-printing");
                Directory.CreateDirectory(folder);
                Tool("pdfimages", "-png \"" + pdf + "\" " + folder + "/image");
                var images = Directory.GetFiles(folder).OrderBy(x => x).Select(x => new BarcodeReader().Decode(new Bitmap(x))?.Text).ToList();
                Directory.Delete(folder, true);
                Assert.Equal(orders, string.Concat(images));
                Assert.True(Pages(pdf) > 1);
                File.Delete(pdf);
            }
        }
    }
}
