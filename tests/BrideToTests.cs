/*
 * Drives BrideTo's main window on the "New" line with no scanner attached, each fact starting the
 * window with Start and checking titles, tree pages, list rows, menus and saved settings. The
 * first group walks the user's jobs: opening, browsing pages, editing list values, the Workplace
 * window, languages, panels and exit. The second group checks the rules those jobs rest on: tree
 * leaves and pages, language files, machine and line types, range texts and character names.
 * Several facts write OBJ_Parameter tables, Settings or language files directly before acting, so
 * the order of setup steps inside a fact matters.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrideTo;
using Xunit;

namespace Tests
{
    /// <summary>BrideTo's main window on the "New" line without a scanner: the jobs of its start.</summary>
    public class BrideToTests : BrideToSession
    {
        // ---- the jobs

        [Fact]
        public void StartOpensTheNewLineWithItsTreeAfterTheConnectDialog()
        {
            // Start returns the main window after the connect dialog, which is why "Communication"
            // is among the windows seen.
            var m = Start();
            Assert.Contains("Communication", seen);
            Assert.Equal("BrideTo (Disconnected)", m.Text);
            Assert.Equal("New", F<ToolStripComboBox>(m, "tscb_MachineType").Text);
            // Without scanner-reported items the New line shows only these two root nodes.
            Assert.Equal(new[] { "Usualness", "Symbologies" }, Tree(m).Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(5, F<ImageList>(m, "imageList1").Images.Count);
            // With nothing selected the prompt is texts 96 and 97 joined directly, with no line
            // break between them.
            Assert.Equal(MyParameter.LanguageCollectStr[96] + MyParameter.LanguageCollectStr[97], Prompt(m));
            // Select takes a slash path of node texts, so each part must match the tree's spelling
            // exactly.
            Select(m, "Usualness/Interfaces Format");
            Assert.Equal("USB HID Keyboard", Row(m, "Interface").SubItems[1].Text);
        }

        [Fact]
        public void TreePagesShowTheirSettingsTheViewMenuJumpsAndThePromptHelps()
        {
            var m = Start();
            Select(m, "Usualness/Reading Opteration");
            // With row 4 of the tables left at zero, the page lists only Reading Mode; the editing
            // fact sets row 4 to bring in No-Read Message as well.
            Assert.Equal(new[] { "Reading Mode" }, List(m).Items.Cast<ListViewItem>().Select(i => i.Text));
            // A page's prompt is texts 101 and 113 separated by CRLF; selecting a row replaces it
            // with the row's help, which begins with text 117.
            Assert.Equal(MyParameter.LanguageCollectStr[101] + "\r\n" + MyParameter.LanguageCollectStr[113], Prompt(m));
            Row(m, "Reading Mode").Selected = true;
            // DoEvents lets the ListView's selection event run before the prompt is read.
            Application.DoEvents();
            Assert.StartsWith(MyParameter.LanguageCollectStr[117], Prompt(m));

            // Click takes the handler name and the menu item that fires it, so one handler serves
            // several items; Symbologies lands on the 1D Barcode page.
            Click(m, "tsmi_CommonBase_Click", "tsmi_Symbologies");
            Assert.Equal("1D Barcode", Tree(m).SelectedNode.Text);
            Click(m, "tsmi_CommonBase_Click", "tsmi_CommonBase");
            Assert.Equal("Interfaces Format", Tree(m).SelectedNode.Text);
            // Back on Interfaces Format, the Data Edit menu item stays disabled.
            Assert.False(F<ToolStripMenuItem>(m, "tsmi_DataEdit").Enabled);
        }

        [Fact]
        public void ListEditorsWriteTheNewValueAndMarkItChanged()
        {
            var m = Start();
            // Items the scanner reports (row 4), as a read would leave them.
            OBJ_Parameter.MR_XXX[4, 3] = 1;
            // Row 3 carries the current values, and the edits below write their results there too,
            // e.g. Reading Mode into MR_XXX[3,0].
            OBJ_Parameter.MR_XXX[3, 3] = 49;
            OBJ_Parameter.MT_XXX[4, 6] = 1;
            OBJ_Parameter.MS_XXX[4, 1, 0] = OBJ_Parameter.MS_XXX[4, 1, 1] = 1;
            OBJ_Parameter.MS_XXX[3, 1, 0] = 49;
            OBJ_Parameter.MS_XXX[3, 1, 2] = 2;

            Select(m, "Usualness/Reading Opteration");
            Edit(m, "Reading Mode");
            MyParameter.ObjComboBox.SelectedItem = "Toggle Mode";   // picked from the list
            // DoEvents runs the combo box's selection handler, which stores the choice and redraws
            // the row.
            Application.DoEvents();
            // Toggle Mode is stored as 3; the row then shows its text and image 3, the changed
            // mark.
            Assert.Equal(3, OBJ_Parameter.MR_XXX[3, 0]);
            Assert.Equal("Toggle Mode", Row(m, "Reading Mode").SubItems[1].Text);
            Assert.Equal(3, Row(m, "Reading Mode").ImageIndex);

            Edit(m, "No-Read Message");
            MyParameter.ObjTextBox.Text = "NR";
            Key(MyParameter.ObjTextBox, '\r');
            // The text editor commits on Enter and stores a length-prefixed string: "NR" becomes
            // 2, 'N', 'R' in MR_XXX[3,4..6].
            Assert.Equal(new byte[] { 2, (byte)'N', (byte)'R' }, new[] { OBJ_Parameter.MR_XXX[3, 4], OBJ_Parameter.MR_XXX[3, 5], OBJ_Parameter.MR_XXX[3, 6] });
            Assert.Equal(3, Row(m, "No-Read Message").ImageIndex);

            Select(m, "Usualness/Others");
            Edit(m, "Power-off Timeout (mm:ss)");
            MyParameter.Obj_NUD_Minute.Value = 2;
            MyParameter.Obj_NUD_Sec.Value = 30;
            // The minute/second editor commits on its Save button; 2 and 30 show as "02:30", two
            // digits each.
            MyParameter.Obj_ButtonSave.PerformClick();
            Assert.Equal("02:30", Row(m, "Power-off Timeout (mm:ss)").SubItems[1].Text);
            Assert.Equal(3, Row(m, "Power-off Timeout (mm:ss)").ImageIndex);

            Select(m, "Symbologies/1D Barcode/Code 39 & Code 32");
            Edit(m, "Code 39 Length Min");
            MyParameter.ObjNUD_Int.Value = 4;
            // The integer editor commits on Enter, and the value 4 shows as the row's text "4".
            Key(MyParameter.ObjNUD_Int, '\r');
            Assert.Equal("4", Row(m, "Code 39 Length Min").SubItems[1].Text);
        }

        [Fact]
        public void WorkplaceKeepsSizeAndUserTextsForTheNextStart()
        {
            var m = Start();
            // The actions for the Workplace window are registered before the menu click that shows
            // it.
            On("Workplace", w =>
            {
                var list = F<ListView>(w, "listView1");
                Call(w, "Run_Workplace_ItemEnter", list.Items[3]);              // Window-Width
                F<TextBox>(w, "ObjTextBox").Text = "700";
                Key(F<TextBox>(w, "ObjTextBox"), '\r');
                Click(w, "tsmi_Workplace_Click", "tsmi_Title");
                Call(w, "Run_Other_ItemEnter", F<ListView>(w, "listView1").Items[0]);   // text 16
                F<TextBox>(w, "ObjTextBox").Text = "Sys (&E)";
                Key(F<TextBox>(w, "ObjTextBox"), '\r');
                Click(w, "tsmi_Workplace_Click", "tsmi_Home");
            });
            Click(m, "tsmi_Workplace_Click", "tsmi_Workplace");
            Assert.Contains("Workplace", seen);
            Assert.Equal(700, m.Width);
            // The edited user text is written to the Definition language file.
            Assert.Equal("Sys (&E)", File.ReadAllLines(Definition)[16]);

            // Answer gives the reply to the exit question; with Yes the window closes and its
            // width is saved.
            Answer("Yes");
            Click(m, "tsmi_Exit_Click", "tsmi_Exit");
            Assert.True(m.IsDisposed);
            // Reload rereads the stored settings, so the check sees what exit wrote.
            Settings.Reload();
            Assert.Equal(700, Settings["MainWidth"]);
            // A fresh start takes its width from the saved MainWidth.
            Assert.Equal(700, Start().Width);
        }

        [Fact]
        public void LanguageMenuReloadsTheTextsAndAMissingFileFallsBackToEnglish()
        {
            var m = Start();
            string[] texts = File.ReadAllLines(Path.Combine(Paths.Run, "Language", "English.txt"));
            texts[16] = "Sys (&E)";
            File.WriteAllLines(Definition, texts);
            Click(m, "tsmi_SetLanguage_Click", "tsmi_Definition");
            Assert.Equal("Sys (&E)", F<ToolStripMenuItem>(m, "tsmi_System").Text);
            Assert.True(F<ToolStripMenuItem>(m, "tsmi_Definition").Checked);

            // Switching to Japanese reloads every text, tree node names included, and the choice
            // carries over to the next Start.
            Click(m, "tsmi_SetLanguage_Click", "tsmi_Japanese");
            Assert.Equal("システム (&E)", F<ToolStripMenuItem>(m, "tsmi_System").Text);
            Assert.Equal("一般設定", Tree(m).Nodes[0].Text);
            Assert.True(F<ToolStripMenuItem>(Start(), "tsmi_Japanese").Checked);

            File.Delete(Definition);
            // With Definition.txt gone, this click leaves the current Japanese texts in place.
            Click(m, "tsmi_SetLanguage_Click", "tsmi_Definition");       // no Definition.txt
            Assert.Equal("システム (&E)", F<ToolStripMenuItem>(m, "tsmi_System").Text);
            // The next start finds the Definition choice without its file, stores Language 0 and
            // uses English.
            var next = Start();
            Assert.Equal((byte)0, Settings["Language"]);
            Assert.True(F<ToolStripMenuItem>(next, "tsmi_English").Checked);
            Assert.Equal("System (&E)", F<ToolStripMenuItem>(next, "tsmi_System").Text);
        }

        [Fact]
        public void PanelsHideAndShowAndExitAsksThenSavesTheWindow()
        {
            var m = Start();
            // One handler, tsmi_Toolbar_Click, serves all three View items; each click hides its
            // panel and clears the item's check mark.
            foreach (var (item, panel) in new[] { ("tsmi_Toolbar", "toolStrip1"), ("tsmi_StatusBar", "statusStrip1"), ("tsmi_PromptPanel", "txt_Prompt") })
            {
                Click(m, "tsmi_Toolbar_Click", item);
                Assert.False(F<Control>(m, panel).Visible);
                Assert.False(F<ToolStripMenuItem>(m, item).Checked);
            }
            // A second click on Toolbar shows the strip again, while the status bar and prompt
            // stay hidden for exit to save.
            Click(m, "tsmi_Toolbar_Click", "tsmi_Toolbar");
            Assert.True(F<Control>(m, "toolStrip1").Visible);

            m.Size = new System.Drawing.Size(700, 500);
            // No to the exit question keeps the window open; the following Yes closes it.
            Answer("No");
            Click(m, "tsmi_Exit_Click", "tsmi_Exit");
            Assert.False(m.IsDisposed);
            Answer("Yes");
            Click(m, "tsmi_Exit_Click", "tsmi_Exit");
            Assert.True(m.IsDisposed);
            Assert.Equal(new[] { "Communication", "MessageBoxForm", "MessageBoxForm", "DialogForm" }, seen);   // the last: the offer to save the settings file
            Settings.Reload();
            // Exit saved the new size and the panel flags: toolbar on, status bar and prompt off.
            Assert.Equal(new object[] { 700, 500, true, false, false }, new[] { "MainWidth", "MainHeight", "Sys_Toolbar", "Sys_StatusBar", "Sys_Prompt" }.Select(n => Settings[n]));
        }

        // ---- rules the jobs rest on

        /// <summary>
        /// The "New" line's trees (plain and RFID) name every page as OBJ_T_L_View knows it: with
        /// a scanner that has every item, each leaf shows its page.
        /// </summary>
        [Fact]
        public void EveryPageOfTheNewLinesTreesIsKnownToTheList()
        {
            var m = Start();
            // Setting each byte of the last fifth to 1 marks every item present; for a [5,N] table
            // of length 5N that is bytes 4N to 5N-1, i.e. row 4.
            foreach (var t in new Array[] { OBJ_Parameter.MG_XXX, OBJ_Parameter.MR_XXX, OBJ_Parameter.MT_XXX, OBJ_Parameter.MQ_XXX, OBJ_Parameter.ME_XXX, OBJ_Parameter.MH_XXX, OBJ_Parameter.MS_XXX })
                for (int i = t.Length / 5 * 4; i < t.Length; i++) Buffer.SetByte(t, i, 1);
            OBJ_Parameter.RunMTE = true;
            var unknown = new List<string>();
            foreach (bool rfid in new[] { false, true })
            {
                OBJ_Parameter.IsRunRFID_Set = rfid;
                // Reforming_TreeView rebuilds the tree for the current RFID flag, so both trees
                // are walked.
                Call(m, "Reforming_TreeView");
                var leaves = new List<TreeNode>();
                Action<TreeNodeCollection> walk = null;
                // Only leaf nodes are collected; inner nodes are recursed into but not checked.
                walk = ns => { foreach (TreeNode n in ns) { if (n.Nodes.Count == 0) leaves.Add(n); walk(n.Nodes); } };
                walk(Tree(m).Nodes);
                foreach (var n in leaves)
                {
                    Tree(m).SelectedNode = n;
                    // Selecting a leaf sets TreeItemNumber; 0 means the list knows no page for
                    // that path, so the path is recorded.
                    if (MyParameter.TreeItemNumber == 0) unknown.Add(n.FullPath);
                }
            }
            // The RFID flag is turned off and Clear_RunTMx called before the assertion, so a
            // failure does not skip them.
            OBJ_Parameter.IsRunRFID_Set = false;
            OBJ_Parameter.Clear_RunTMx();
            // Comparing with an empty array makes a failure list every unknown path.
            Assert.Equal(new string[0], unknown);
        }

        /// <summary>
        /// A language file short of the 287 texts the program reads is refused, and without any
        /// file the built-in English is used and written out, the same as the one shipped.
        /// </summary>
        [Fact]
        public void ShortOrMissingLanguageFilesFallBackToTheBuiltInEnglish()
        {
            string english = Path.Combine(Paths.Run, "Language", "English.txt");
            string[] shipped = File.ReadAllLines(english);
            // A Definition file of 236 lines, short of the 287 read, is refused by LoadLanguage
            // while language 1 is selected.
            File.WriteAllLines(Definition, shipped.Take(236));
            Settings["Language"] = (byte)1;
            Assert.False(MyParameter.LoadLanguage());
            // With English.txt deleted, the start must write the built-in English out; finally
            // restores the shipped file whatever happens.
            File.Delete(english);
            try
            {
                var m = Start();
                Assert.Equal((byte)0, Settings["Language"]);
                Assert.Equal(shipped, File.ReadAllLines(english));
                Select(m, "Usualness/Interfaces Format");
                // Once a page is selected, the text table holds all 287 entries.
                Assert.Equal(287, MyParameter.LanguageCollectStr.Length);
            }
            finally { File.WriteAllLines(english, shipped); }
        }

        /// <summary>
        /// Each line type has its own machine type name, so reading a scanner (line type, then its
        /// name into the type box) keeps the line; each name in the type box selects its line.
        /// </summary>
        [Fact]
        public void MachineTypesAndLineTypesMapBothWays()
        {
            var m = Start();
            // Each tested line's name is struck from this copy, so an empty list at the end shows
            // every name in the box belongs to a tested line.
            var box = F<ToolStripComboBox>(m, "tscb_MachineType").Items.Cast<string>().ToList();
            foreach (byte line in new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 200 })
            {
                Settings["Run_LineType"] = line;
                MyParameter.RunMachineLineS(line);
                // Run_LineType is set to 99 before turning the name back, so only the name can
                // restore the original type.
                Settings["Run_LineType"] = (byte)99;
                MyParameter.RunMachineLineS((string)Settings["Run_LineMode"]);
                Assert.Equal(line, Settings["Run_LineType"]);
                // The mask "1111100000" holds for types 0 to 4 among those tested, and for none of
                // 5 to 8 or 200.
                Assert.Equal(line < 5, MyParameter.Check_RunLineType("1111100000"));
                box.Remove((string)Settings["Run_LineMode"]);
            }
            Assert.Empty(box);
        }

        [Fact]
        public void RangeTextsGiveTheirEndsAsNumbers()
        {
            // ReturnRange splits on '~' and returns end 0 or 1; '#' marks hex, so "#20~#7E" gives
            // 32 and 126, while a missing end or null text gives 0.
            Assert.Equal(new ushort[] { 1, 255, 0x20, 0x7E, 0, 0 }, new[] {
                OBJ_Parameter.ReturnRange("1~255", 0), OBJ_Parameter.ReturnRange("1~255", 1),
                OBJ_Parameter.ReturnRange("#20~#7E", 0), OBJ_Parameter.ReturnRange("#20~#7E", 1),
                OBJ_Parameter.ReturnRange("5~", 1), OBJ_Parameter.ReturnRange(null, 0) });
        }

        /// <summary>Replace characters are shown by name and read back from the name, for every byte.</summary>
        [Fact]
        public void CharacterNamesReadBackToTheirBytes()
        {
            // Byte 0 has no name and is checked on its own below.
            for (int b = 1; b < 256; b++)
            {
                Assert.Equal(b, MyParameter.DT_ASCII_SwapByte(MyParameter.DT_CharSwapASCII((byte)b)));
                // The gSwapASCII/Swap_Byte pair must round-trip every byte as the DT_ pair does.
                Assert.Equal(b, MyParameter.Swap_Byte(MyParameter.gSwapASCII((byte)b)));
            }
            Assert.Equal("", MyParameter.DT_CharSwapASCII(0));
            Assert.Equal(0, MyParameter.DT_ASCII_SwapByte(""));
        }
    }
}
