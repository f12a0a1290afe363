using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BrideTo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// BrideTo's choice window (SaveParameter: Save, Reset, Cloning Mode, Match), its debug window
    /// and its firmware success window, through Main_ZALRIVO on the "New" line (with the stand-in
    /// scanner where the job talks to one).
    /// </summary>
    public class BrideToChoiceWindowsTests : BrideToSession
    {
        static readonly string Folder = Path.Combine(Path.GetTempPath(), "brideto-choice-windows");

        static string Temp(string name)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name);
            File.Delete(path);
            return path;
        }


        // ---- the jobs

        [Fact]
        public void SaveWritesTheTextListingOrTheSettingsFileAsChosen()
        {
            var m = Start();
            string text = Temp("list.txt"), cmds = Temp("settings.cmds");
            Choose(1);
            AnswerFile(text);
            Click(m, "tsmi_Save_Click", "tsmi_Save");
            Assert.Equal(text, Settings["Sys_SaveTextPath"]);
            Assert.Contains("Interface", File.ReadAllText(text));

            Choose(0);
            AnswerFile(cmds);
            Click(m, "tsmi_Save_Click", "tsmi_Save");
            Assert.Equal(cmds, Settings["Sys_BackRunZALRIVO"]);
            Assert.Equal("{M VERR" + MyParameter.M_EzU_Vers + "}\r\n", File.ReadAllText(cmds));   // no scanner read: only the version line
            Assert.False(MyParameter.blSaveFile);
        }

        [Fact]
        public void ResetPutsTheDefaultsBackInTheWorkingRow()
        {
            var m = Start();
            OBJ_Parameter.MR_XXX[3, 0] = (byte)(OBJ_Parameter.MR_XXX[0, 0] + 1);
            MyParameter.blSaveFile = false;
            Choose(1);
            Click(m, "tsmi_Default_Click", "tsmi_Default");
            Assert.Equal(OBJ_Parameter.MR_XXX[0, 0], OBJ_Parameter.MR_XXX[3, 0]);
            Assert.Equal(0, MyParameter.CheckTableState);
            Assert.True(MyParameter.blSaveFile);
            Assert.Equal(new[] { "Communication", "SaveParameter", "MessageBoxForm" }, seen);   // done
        }

        /// <summary>
        /// The older lines' Cloning sheet reads the file the window chose; Match (older lines) takes
        /// the same hand-back once its scanner read (older-link) is there.
        /// </summary>
        [Fact]
        public void CloningTakesItsReferenceFileFromTheWindow()
        {
            var m = Start();
            string file = Temp("short.zalrivo");
            File.WriteAllBytes(file, new byte[10]);
            Settings["Run_LineType"] = (byte)0;
            var texts = new System.Collections.Generic.List<string>();
            Choose(1, file);
            Note(texts);
            Click(m, "tsmi_CheckView_Click", "tsmi_CheckView");
            Assert.Equal(file, Settings["Sys_MatchPath"]);
            Assert.Equal(new[] { L(219) }, texts);         // the file was read: not 515 or 517 bytes
            Assert.Contains("BarcodeClone", seen);
        }

        [Fact]
        public void TheDebugWindowShowsTheOrdersSentAndTheRepliesReceived()
        {
            using (var device = new Device("ScannerStandIn.exe"))
            {
                Link(device.Port);
                // Opened from the connect dialog, which then asks for the start-up read.
                On("Communication", f =>
                {
                    Call(f, "lab_Debug_DoubleClick", f, EventArgs.Empty);
                    Click(f, "tsmi_SaveExit_Click", "tsmi_SaveExit");
                });
                Start();
                var debug = MyParameter.Obj_ShowDebugWin;
                Assert.True(debug.Visible);
                var lines = F<TextBox>(debug, "txt_Show").Lines;
                Assert.Equal("Send    : {M VERR}", lines[0]);
                Assert.Equal("Receive : {M VERRXXX.XXX}", lines[1]);
                Assert.Contains("Receive : {MGA00?01,1:4:5;", string.Join("\n", lines));

                debug.UHF_ShowHex = true;                   // as UHF_Function sets it for its frames
                debug.ShowStr(new byte[] { 0x02, 0x7B, 0xFF }, 3, false);
                lines = F<TextBox>(debug, "txt_Show").Lines;
                Assert.Equal("Receive : 02 7B FF", lines[lines.Length - 2]);
                debug.Close();
                Assert.False(MyParameter.blWin_DebugShow);  // the senders stop writing to it
                debug.Dispose();
            }
        }

        /// <summary>
        /// What System > Firmware shows after an upload on an older line succeeds (the upload
        /// itself is older-link's ZALRIVO_Communication).
        /// </summary>
        [Fact]
        public void FlashSuccessShowsTheResultAndTheStepsAfterTheUpgrade()
        {
            Start();
            string shown = null;
            On("FlashSuccess", f =>
            {
                shown = f.Text + "|" + F<Label>(f, "lab_Success").Text + "|" + F<Label>(f, "lab_Procedure").Text;
                F<Button>(f, "btn_OK").PerformClick();
            });
            new FlashSuccess().ShowDialog();
            Assert.Equal(L(18) + "|" + L(18) + " : " + L(192) + "|" + string.Join("\r\n", L(198), L(199), L(200), L(201)), shown);
        }

        // ---- each mode's choices, OK and Cancel

        /// <summary>Closing the window is Cancel: Save and Reset then do nothing.</summary>
        [Fact]
        public void ClosingTheWindowSavesAndResetsNothing()
        {
            var m = Start();
            OBJ_Parameter.MR_XXX[3, 0] = (byte)(OBJ_Parameter.MR_XXX[0, 0] + 1);
            Click(m, "tsmi_Save_Click", "tsmi_Save");
            Click(m, "tsmi_Default_Click", "tsmi_Default");
            Assert.Equal(new[] { "Communication", "SaveParameter", "SaveParameter" }, seen);
            Assert.False(MyParameter.blProgramUpdate);
            Assert.NotEqual(OBJ_Parameter.MR_XXX[0, 0], OBJ_Parameter.MR_XXX[3, 0]);
        }

        /// <summary>Exit with changes offers the settings file as Save's first choice writes it.</summary>
        [Fact]
        public void ExitOffersTheSettingsFile()
        {
            var m = Start();
            string cmds = Temp("exit.cmds");
            Answer("Yes");
            AnswerFile(cmds);
            Click(m, "tsmi_Exit_Click", "tsmi_Exit");
            Assert.True(m.IsDisposed);
            Assert.Equal("{M VERR" + MyParameter.M_EzU_Vers + "}\r\n", File.ReadAllText(cmds));
        }

        /// <summary>
        /// On the older lines undo copies back the row the working row came from (2: the loaded
        /// file) and keeps the file; the defaults detach the window from it.
        /// </summary>
        [Fact]
        public void ResetUndoCopiesBackTheSourceRowAndDefaultsDetach()
        {
            var m = Start();
            Settings["Run_LineType"] = (byte)0;
            MyParameter.TreeItemName = "";
            MyParameter.CheckTableState = 2;
            MyParameter.BarcodeSetTable[2, 5] = 7;
            MyParameter.BarcodeSetTable[3, 5] = 9;
            MyParameter.blSaveFile = false;
            Choose(0);
            Click(m, "tsmi_Default_Click", "tsmi_Default");
            Assert.Equal(7, MyParameter.BarcodeSetTable[3, 5]);
            Assert.Equal(2, MyParameter.CheckTableState);
            Assert.False(MyParameter.blSaveFile);

            Choose(1);
            Click(m, "tsmi_Default_Click", "tsmi_Default");
            Assert.Equal(MyParameter.BarcodeSetTable[0, 5], MyParameter.BarcodeSetTable[3, 5]);
            Assert.Equal(0, MyParameter.CheckTableState);
            Assert.True(MyParameter.blSaveFile);
            Assert.Equal("Disconnected", Settings["Sys_BackRunZALRIVO"]);
        }

        /// <summary>Reset's third choice goes to the scanner, not the tables.</summary>
        [Fact]
        public void ResetToTheScannersDefaultsTalksToTheScanner()
        {
            using (var device = new Device("ScannerStandIn.exe"))
            {
                var m = Start();
                Link(device.Port);
                OBJ_Parameter.MR_XXX[3, 0] = (byte)(OBJ_Parameter.MR_XXX[0, 0] + 1);
                var texts = new System.Collections.Generic.List<string>();
                Choose(2);
                Note(texts);
                Click(m, "tsmi_Default_Click", "tsmi_Default");
                Assert.Equal(new[] { L(192) }, texts);
                Assert.Equal("Scanner " + L(25) + " : " + L(192), MyParameter.LineMessage.Text);
                Assert.NotEqual(OBJ_Parameter.MR_XXX[0, 0], OBJ_Parameter.MR_XXX[3, 0]);
            }
        }

        /// <summary>
        /// Match (and Cloning) hand back 1 and the file for the file choice, 0 for the other;
        /// the file stays as it was for the other choice.
        /// </summary>
        [Fact]
        public void MatchHandsBackTheFileOrTheCurrentTable()
        {
            Start();
            Choose(1, "/tmp/a.zalrivo");
            new SaveParameter(4).ShowDialog();
            Assert.Equal((byte)1, MyParameter.bRunType);
            Assert.True(MyParameter.blProgramUpdate);
            Assert.Equal("/tmp/a.zalrivo", Settings["Sys_MatchPath"]);

            Choose(0, "/tmp/b.zalrivo");
            new SaveParameter(4).ShowDialog();
            Assert.Equal((byte)0, MyParameter.bRunType);
            Assert.Equal("/tmp/a.zalrivo", Settings["Sys_MatchPath"]);
        }
    }
}
