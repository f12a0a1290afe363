/*
 * Hosts a scanner settings editor: selecting a tree node fills the list with property and value
 * rows, and the menu and toolbar commands open, save, print, reset, read, write, compare or flash
 * those settings. State is shared through the static MyParameter, OBJ_Parameter and
 * Settings.Default; edits live in row 3 of the tables, which can be filled from row 0, from row 1
 * after a device read or from row 2 after a file load. Most handlers first call toolStrip1_Click
 * to dispose leftover row editors. NotRunChang keeps the machine-type combo's change handler quiet
 * while code, not the user, sets its text.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;using System.Threading;
using BrideTo.Properties;using CommonBase;using System.Drawing;
using System.IO;using System.Text;
namespace BrideTo {
    /// <summary>
    /// Main window. The tree on the left lists setting groups, and the list on the right shows each
    /// property with its parameter for the selected group. Run_LineType 200 switches the whole form
    /// between two back ends. Line type 200 uses the OBJ_* tables, New_Communication_Obj and .cmds
    /// text files. Every other line type uses the 515-byte BarcodeSetTable, ZALRIVO_Communication and
    /// .zalrivo binary files.
    /// </summary>
    public class Main_ZALRIVO : Form {
        private ToolStripSeparator toolStripSeparator1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsmi_Communication;
        private ToolStripMenuItem tsmi_CommonBase;
        private ToolStripMenuItem tsmi_CheckView;
        private ToolStripMenuItem tsmi_DataEdit;
        private ToolStripMenuItem tsmi_Default;
        private ToolStripMenuItem tsmi_About;
        private ToolStripMenuItem tsmi_Exit;
        private ToolStripMenuItem tsmi_Match;
        private ToolStripMenuItem tsmi_Help;
        private ToolStripMenuItem tsmi_Language;
        private ToolStripMenuItem tsmi_System;
        private ToolStripMenuItem tsmi_View;
        private ToolStripMenuItem tsmi_Operation;
        private ToolStripMenuItem tsmi_Tools;
        private ToolStripMenuItem tsmi_ProgramFlash;
        private ToolStripMenuItem tsmi_Workplace;
        private ToolStripMenuItem tsmi_SettingView;
        private ToolStripMenuItem tsmi_Symbologies;
        private ToolStripMenuItem tsmi_TestView;
        private ToolStripMenuItem tsmi_Open;
        private ToolStripMenuItem tsmi_Save;
        private ToolStripMenuItem tsmi_Print;
        private ToolStripMenuItem tsmi_Update;
        private ToolStripMenuItem tsmi_Read;
        private ToolStripMenuItem tsmi_Toolbar;
        private ToolStripMenuItem tsmi_StatusBar;
        private ToolStripMenuItem tsmi_PromptPanel;
        private ToolStripMenuItem tsmi_English;
        private ToolStripMenuItem tsmi_Definition;
        private ToolStripMenuItem tsmi_Traditional;
        /// <summary>
        /// Hiding this bar through WindowShow moves splitContainer1 up and stores its old top in
        /// splitContainer1.Tag; showing it again reads that Tag back.
        /// </summary>
        private ToolStrip toolStrip1;
        /// <summary>
        /// WindowShow adds or removes this bar's height from splitContainer1 when the status bar
        /// setting is toggled.
        /// </summary>
        private StatusStrip statusStrip1;
        private ToolStripButton tsb_Exit;
        private ToolStripButton tsb_Port;
        private ToolStripButton tsb_Flash;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsb_Check;
        private ToolStripButton tsb_Test;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsb_Open;
        private ToolStripButton tsb_Save;
        private ToolStripButton tsb_Print;
        private ToolStripButton tsb_Update;
        private ToolStripButton tsb_Read;
        private ToolStripButton tsb_Default;
        private ToolStripButton tsb_Match;
        /// <summary>
        /// Holds the interface description and icon that ShowInterface writes after dialogs and
        /// device actions.
        /// </summary>
        private ToolStripStatusLabel tssl_rMessage;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Read-only help text below the tree, filled by ShowPrompt for the selected node or list
        /// row.
        /// </summary>
        private TextBox txt_Prompt;
        private TreeView treeView1;
        private ListView listView1;
        private ColumnHeader vch_Property;
        private ColumnHeader vch_Parameter;
        private ImageList imageList1;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private ToolStripSeparator tsSeparator1;
        private ToolStripSeparator tsSeparator2;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        /// <summary>
        /// Load hands this label to MyParameter.LineMessage, and the device handlers write progress
        /// and outcome text through that shared reference.
        /// </summary>
        private ToolStripStatusLabel tssl_LineMessage;
        /// <summary>
        /// Shows the config file path, the TFC path or the connection state; most handlers repeat
        /// the same text in the window title.
        /// </summary>
        private ToolStripStatusLabel tssl_PathState;
        /// <summary>
        /// Holds Settings.Default.Run_LineMode. Its items come from resources, and the key handlers
        /// block typing, so it changes only by picking an item or by code.
        /// </summary>
        private ToolStripComboBox tscb_MachineType;
        private ToolStripMenuItem tsmi_Japanese;
        /// <summary>
        /// ShowInterface makes this item and tsmi_UHFsend visible only while UHF is active and the
        /// debug window flag is set.
        /// </summary>
        private ToolStripMenuItem tsmi_UHFread;
        private ToolStripMenuItem tsmi_UHFsend;
        /// <summary>
        /// Load sets this false so that the first AfterSelect afterwards shows language strings 96
        /// and 97 instead of the prompt for the node. That handler then sets it true for the rest
        /// of the session.
        /// </summary>
        private bool I_S_Prompt;
        /// <summary>
        /// Index into ObjText.Lines of the next line to print. It carries over between PrintPage
        /// calls so each page continues where the last one stopped. TextParameter(1) resets it to
        /// 0, and so does the end of the last page.
        /// </summary>
        private int checkPrintCount;
        /// <summary>
        /// Disposes the designer container, which owns imageList1, before the base class disposes
        /// the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout, with texts, sizes and images taken from the form's resources. Several
        /// controls share handlers: the three setting-view items, the four language items and the
        /// three bar items each share one handler, and each toolbar button reuses its menu item's
        /// handler. Clicks on the menu strip, tool strip, status strip and left panel go to
        /// toolStrip1_Click. The shared handlers tell senders apart by Text or Name, so renaming an
        /// item here changes which branch runs.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                    new System.ComponentModel.ComponentResourceManager(
                    typeof(Main_ZALRIVO));
            menuStrip1 = new MenuStrip();
            tsmi_System = new ToolStripMenuItem();
            tsmi_Communication = new ToolStripMenuItem();
            tsmi_ProgramFlash = new ToolStripMenuItem();
            tsmi_Workplace = new ToolStripMenuItem();
            tsmi_Exit = new ToolStripMenuItem();
            tsmi_Operation = new ToolStripMenuItem();
            tsmi_Open = new ToolStripMenuItem();
            tsmi_Save = new ToolStripMenuItem();
            tsmi_Print = new ToolStripMenuItem();
            tsSeparator1 = new ToolStripSeparator();
            tsmi_Default = new ToolStripMenuItem();
            tsmi_Update = new ToolStripMenuItem();
            tsmi_Read = new ToolStripMenuItem();
            tsmi_Match = new ToolStripMenuItem();
            tsmi_View = new ToolStripMenuItem();
            tsmi_SettingView = new ToolStripMenuItem();
            tsmi_CommonBase = new ToolStripMenuItem();
            tsmi_Symbologies = new ToolStripMenuItem();
            tsmi_DataEdit = new ToolStripMenuItem();
            tsmi_CheckView = new ToolStripMenuItem();
            tsmi_TestView = new ToolStripMenuItem();
            tsmi_Tools = new ToolStripMenuItem();
            tsmi_Help = new ToolStripMenuItem();
            tsmi_Language = new ToolStripMenuItem();
            tsmi_English = new ToolStripMenuItem();
            tsmi_Traditional = new ToolStripMenuItem();
            tsmi_Japanese = new ToolStripMenuItem();
            tsmi_Definition = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            tsmi_Toolbar = new ToolStripMenuItem();
            tsmi_StatusBar = new ToolStripMenuItem();
            tsmi_PromptPanel = new ToolStripMenuItem();
            tsmi_About = new ToolStripMenuItem();
            tscb_MachineType = new ToolStripComboBox();
            tsmi_UHFread = new ToolStripMenuItem();
            tsmi_UHFsend = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            tsb_Exit = new ToolStripButton();
            tsb_Port = new ToolStripButton();
            tsb_Flash = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsb_Check = new ToolStripButton();
            tsb_Test = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            tsb_Open = new ToolStripButton();
            tsb_Save = new ToolStripButton();
            tsb_Print = new ToolStripButton();
            tsSeparator2 = new ToolStripSeparator();
            tsb_Default = new ToolStripButton();
            tsb_Update = new ToolStripButton();
            tsb_Read = new ToolStripButton();
            tsb_Match = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            tssl_rMessage = new ToolStripStatusLabel();
            tssl_LineMessage = new ToolStripStatusLabel();
            tssl_PathState = new ToolStripStatusLabel();
            splitContainer1 = new SplitContainer();
            treeView1 = new TreeView();
            imageList1 = new ImageList(components);
            txt_Prompt = new TextBox();
            listView1 = new ListView();
            vch_Property = new ColumnHeader();
            vch_Parameter = new ColumnHeader();
            saveFileDialog1 = new SaveFileDialog();
            openFileDialog1 = new OpenFileDialog();
            printDialog1 = new PrintDialog();
            printDocument1 = new PrintDocument();
            printPreviewDialog1 = new PrintPreviewDialog();
            menuStrip1.SuspendLayout();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            menuStrip1.Items.AddRange(new ToolStripItem[] {
                tsmi_System, tsmi_Operation, tsmi_View, tsmi_Tools,
                tscb_MachineType, tsmi_UHFread, tsmi_UHFsend });
            resources.ApplyResources(menuStrip1, "menuStrip1");
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Click += new EventHandler(toolStrip1_Click);
            tsmi_System.DropDownItems.AddRange(new ToolStripItem[] {
                tsmi_Communication, tsmi_ProgramFlash, tsmi_Workplace,
                tsmi_Exit });
            resources.ApplyResources(tsmi_System, "tsmi_System");
            tsmi_System.Name = "tsmi_System";
            resources.ApplyResources(tsmi_Communication, "tsmi_Communication");
            tsmi_Communication.Name = "tsmi_Communication";
            tsmi_Communication.Click += new EventHandler(tsmi_Communication_Click);
            resources.ApplyResources(tsmi_ProgramFlash, "tsmi_ProgramFlash");
            tsmi_ProgramFlash.Name = "tsmi_ProgramFlash";
            tsmi_ProgramFlash.Click += new EventHandler(tsmi_ProgramFlash_Click);
            resources.ApplyResources(tsmi_Workplace, "tsmi_Workplace");
            tsmi_Workplace.Name = "tsmi_Workplace";
            tsmi_Workplace.Click += new EventHandler(tsmi_Workplace_Click);
            resources.ApplyResources(tsmi_Exit, "tsmi_Exit");
            tsmi_Exit.Name = "tsmi_Exit";
            tsmi_Exit.Click += new EventHandler(tsmi_Exit_Click);
            tsmi_Operation.DropDownItems.AddRange(new ToolStripItem[] {
                tsmi_Open, tsmi_Save, tsmi_Print, tsSeparator1,
                tsmi_Default, tsmi_Update, tsmi_Read, tsmi_Match });
            resources.ApplyResources(tsmi_Operation, "tsmi_Operation");
            tsmi_Operation.Name = "tsmi_Operation";
            resources.ApplyResources(tsmi_Open, "tsmi_Open");
            tsmi_Open.Name = "tsmi_Open";
            tsmi_Open.Click += new EventHandler(tsmi_Open_Click);
            resources.ApplyResources(tsmi_Save, "tsmi_Save");
            tsmi_Save.Name = "tsmi_Save";
            tsmi_Save.Click += new EventHandler(tsmi_Save_Click);
            resources.ApplyResources(tsmi_Print, "tsmi_Print");
            tsmi_Print.Name = "tsmi_Print";
            tsmi_Print.Click += new EventHandler(tsmi_Print_Click);
            tsSeparator1.Name = "tsSeparator1";
            resources.ApplyResources(tsSeparator1, "tsSeparator1");
            resources.ApplyResources(tsmi_Default, "tsmi_Default");
            tsmi_Default.Name = "tsmi_Default";
            tsmi_Default.Click += new EventHandler(tsmi_Default_Click);
            resources.ApplyResources(tsmi_Update, "tsmi_Update");
            tsmi_Update.Name = "tsmi_Update";
            tsmi_Update.Click += new EventHandler(tsmi_Update_Click);
            resources.ApplyResources(tsmi_Read, "tsmi_Read");
            tsmi_Read.Name = "tsmi_Read";
            tsmi_Read.Click += new EventHandler(tsmi_Read_Click);
            resources.ApplyResources(tsmi_Match, "tsmi_Match");
            tsmi_Match.Name = "tsmi_Match";
            tsmi_Match.Click += new EventHandler(tsmi_Match_Click);
            tsmi_View.DropDownItems.AddRange(new ToolStripItem[] {
                tsmi_SettingView, tsmi_CheckView, tsmi_TestView });
            resources.ApplyResources(tsmi_View, "tsmi_View");
            tsmi_View.Name = "tsmi_View";
            tsmi_SettingView.DropDownItems.AddRange(new ToolStripItem[] {
                tsmi_CommonBase, tsmi_Symbologies, tsmi_DataEdit });
            resources.ApplyResources(tsmi_SettingView, "tsmi_SettingView");
            tsmi_SettingView.Name = "tsmi_SettingView";
            tsmi_CommonBase.Name = "tsmi_CommonBase";
            resources.ApplyResources(tsmi_CommonBase, "tsmi_CommonBase");
            tsmi_CommonBase.Click += new EventHandler(tsmi_CommonBase_Click);
            tsmi_Symbologies.Name = "tsmi_Symbologies";
            resources.ApplyResources(tsmi_Symbologies, "tsmi_Symbologies");
            tsmi_Symbologies.Click += new EventHandler(tsmi_CommonBase_Click);
            tsmi_DataEdit.Name = "tsmi_DataEdit";
            resources.ApplyResources(tsmi_DataEdit, "tsmi_DataEdit");
            tsmi_DataEdit.Click += new EventHandler(tsmi_CommonBase_Click);
            resources.ApplyResources(tsmi_CheckView, "tsmi_CheckView");
            tsmi_CheckView.Name = "tsmi_CheckView";
            tsmi_CheckView.Click += new EventHandler(tsmi_CheckView_Click);
            resources.ApplyResources(tsmi_TestView, "tsmi_TestView");
            tsmi_TestView.Name = "tsmi_TestView";
            tsmi_TestView.Click += new EventHandler(tsmi_TestView_Click);
            tsmi_Tools.DropDownItems.AddRange(new ToolStripItem[] {
                tsmi_Help, tsmi_Language, toolStripSeparator1, tsmi_Toolbar,
                tsmi_StatusBar, tsmi_PromptPanel, tsmi_About });
            resources.ApplyResources(tsmi_Tools, "tsmi_Tools");
            tsmi_Tools.Name = "tsmi_Tools";
            resources.ApplyResources(tsmi_Help, "tsmi_Help");
            tsmi_Help.Name = "tsmi_Help";
            tsmi_Help.Click += new EventHandler(tsmi_Help_Click);
            tsmi_Language.DropDownItems.AddRange(new ToolStripItem[] {
                tsmi_English, tsmi_Traditional, tsmi_Japanese,
                tsmi_Definition });
            resources.ApplyResources(tsmi_Language, "tsmi_Language");
            tsmi_Language.Name = "tsmi_Language";
            tsmi_English.Name = "tsmi_English";
            resources.ApplyResources(tsmi_English, "tsmi_English");
            tsmi_English.Click += new EventHandler(tsmi_SetLanguage_Click);
            tsmi_Traditional.Name = "tsmi_Traditional";
            resources.ApplyResources(tsmi_Traditional, "tsmi_Traditional");
            tsmi_Traditional.Click += new EventHandler(tsmi_SetLanguage_Click);
            tsmi_Japanese.Name = "tsmi_Japanese";
            resources.ApplyResources(tsmi_Japanese, "tsmi_Japanese");
            tsmi_Japanese.Click += new EventHandler(tsmi_SetLanguage_Click);
            tsmi_Definition.Name = "tsmi_Definition";
            resources.ApplyResources(tsmi_Definition, "tsmi_Definition");
            tsmi_Definition.Click += new EventHandler(tsmi_SetLanguage_Click);
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            tsmi_Toolbar.Name = "tsmi_Toolbar";
            resources.ApplyResources(tsmi_Toolbar, "tsmi_Toolbar");
            tsmi_Toolbar.Click += new EventHandler(tsmi_Toolbar_Click);
            tsmi_StatusBar.Name = "tsmi_StatusBar";
            resources.ApplyResources(tsmi_StatusBar, "tsmi_StatusBar");
            tsmi_StatusBar.Click += new EventHandler(tsmi_Toolbar_Click);
            tsmi_PromptPanel.Name = "tsmi_PromptPanel";
            resources.ApplyResources(tsmi_PromptPanel, "tsmi_PromptPanel");
            tsmi_PromptPanel.Click += new EventHandler(tsmi_Toolbar_Click);
            resources.ApplyResources(tsmi_About, "tsmi_About");
            tsmi_About.Name = "tsmi_About";
            resources.ApplyResources(tscb_MachineType, "tscb_MachineType");
            tscb_MachineType.AutoToolTip = true;
            tscb_MachineType.Items.AddRange(new object[] {
                resources.GetString("tscb_MachineType.Items"),
                resources.GetString("tscb_MachineType.Items1"),
                resources.GetString("tscb_MachineType.Items2"),
                resources.GetString("tscb_MachineType.Items3"),
                resources.GetString("tscb_MachineType.Items4"),
                resources.GetString("tscb_MachineType.Items5"),
                resources.GetString("tscb_MachineType.Items6"),
                resources.GetString("tscb_MachineType.Items7") });
            tscb_MachineType.Name = "tscb_MachineType";
            tscb_MachineType.KeyDown += new KeyEventHandler(tscb_MachineType_KeyDown);
            tscb_MachineType.TextChanged += new EventHandler(tscb_MachineType_TextChanged);
            tscb_MachineType.KeyPress += new KeyPressEventHandler(tscb_MachineType_KeyPress);
            tsmi_UHFread.Name = "tsmi_UHFread";
            resources.ApplyResources(tsmi_UHFread, "tsmi_UHFread");
            tsmi_UHFread.Click += new EventHandler(tsmi_UHFread_Click);
            tsmi_UHFsend.Name = "tsmi_UHFsend";
            resources.ApplyResources(tsmi_UHFsend, "tsmi_UHFsend");
            tsmi_UHFsend.Click += new EventHandler(tsmi_UHFsend_Click);
            toolStrip1.ImageScalingSize = new Size(24, 24);
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                tsb_Exit, tsb_Port, tsb_Flash, toolStripSeparator2,
                tsb_Check, tsb_Test, toolStripSeparator3, tsb_Open,
                tsb_Save, tsb_Print, tsSeparator2, tsb_Default,
                tsb_Update, tsb_Read, tsb_Match });
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Click += new EventHandler(toolStrip1_Click);
            tsb_Exit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Exit, "tsb_Exit");
            tsb_Exit.Name = "tsb_Exit";
            tsb_Exit.Click += new EventHandler(tsmi_Exit_Click);
            tsb_Port.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Port, "tsb_Port");
            tsb_Port.Name = "tsb_Port";
            tsb_Port.Click += new EventHandler(tsmi_Communication_Click);
            tsb_Flash.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Flash, "tsb_Flash");
            tsb_Flash.Name = "tsb_Flash";
            tsb_Flash.Click += new EventHandler(tsmi_ProgramFlash_Click);
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            tsb_Check.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Check, "tsb_Check");
            tsb_Check.Name = "tsb_Check";
            tsb_Check.Click += new EventHandler(tsmi_CheckView_Click);
            tsb_Test.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Test, "tsb_Test");
            tsb_Test.Name = "tsb_Test";
            tsb_Test.Click += new EventHandler(tsmi_TestView_Click);
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            tsb_Open.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Open, "tsb_Open");
            tsb_Open.Name = "tsb_Open";
            tsb_Open.Click += new EventHandler(tsmi_Open_Click);
            tsb_Save.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Save, "tsb_Save");
            tsb_Save.Name = "tsb_Save";
            tsb_Save.Click += new EventHandler(tsmi_Save_Click);
            tsb_Print.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Print, "tsb_Print");
            tsb_Print.Name = "tsb_Print";
            tsb_Print.Click += new EventHandler(tsmi_Print_Click);
            tsSeparator2.Name = "tsSeparator2";
            resources.ApplyResources(tsSeparator2, "tsSeparator2");
            tsb_Default.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Default, "tsb_Default");
            tsb_Default.Name = "tsb_Default";
            tsb_Default.Click += new EventHandler(tsmi_Default_Click);
            tsb_Update.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Update, "tsb_Update");
            tsb_Update.Name = "tsb_Update";
            tsb_Update.Click += new EventHandler(tsmi_Update_Click);
            tsb_Read.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Read, "tsb_Read");
            tsb_Read.Name = "tsb_Read";
            tsb_Read.Click += new EventHandler(tsmi_Read_Click);
            tsb_Match.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsb_Match, "tsb_Match");
            tsb_Match.Name = "tsb_Match";
            tsb_Match.Click += new EventHandler(tsmi_Match_Click);
            statusStrip1.Items.AddRange(new ToolStripItem[] {
                tssl_rMessage, tssl_LineMessage, tssl_PathState });
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Click += new EventHandler(toolStrip1_Click);
            resources.ApplyResources(tssl_rMessage, "tssl_rMessage");
            tssl_rMessage.Name = "tssl_rMessage";
            tssl_LineMessage.BorderSides = ToolStripStatusLabelBorderSides.All;
            tssl_LineMessage.ForeColor = Color.DarkGreen;
            tssl_LineMessage.Name = "tssl_LineMessage";
            resources.ApplyResources(tssl_LineMessage, "tssl_LineMessage");
            tssl_PathState.ForeColor = Color.RoyalBlue;
            tssl_PathState.Name = "tssl_PathState";
            resources.ApplyResources(tssl_PathState, "tssl_PathState");
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(treeView1);
            splitContainer1.Panel1.Controls.Add(txt_Prompt);
            splitContainer1.Panel1.Click += new EventHandler(toolStrip1_Click);
            splitContainer1.Panel2.Controls.Add(listView1);
            splitContainer1.TabStop = false;
            resources.ApplyResources(treeView1, "treeView1");
            treeView1.ImageList = imageList1;
            treeView1.ItemHeight = 16;
            treeView1.Name = "treeView1";
            treeView1.Enter += new EventHandler(treeView1_Enter);
            treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
            imageList1.ColorDepth = ColorDepth.Depth8Bit;
            resources.ApplyResources(imageList1, "imageList1");
            imageList1.TransparentColor = Color.Transparent;
            resources.ApplyResources(txt_Prompt, "txt_Prompt");
            txt_Prompt.BackColor = SystemColors.Control;
            txt_Prompt.ForeColor = Color.DarkBlue;
            txt_Prompt.Name = "txt_Prompt";
            txt_Prompt.ReadOnly = true;
            txt_Prompt.TabStop = false;
            resources.ApplyResources(listView1, "listView1");
            listView1.AutoArrange = false;
            listView1.BackgroundImageTiled = true;
            listView1.Columns.AddRange(new ColumnHeader[] {
                vch_Property, vch_Parameter });
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.Name = "listView1";
            listView1.SmallImageList = imageList1;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.DoubleClick += new EventHandler(listView1_DoubleClick);
            listView1.ItemSelectionChanged +=
                    new ListViewItemSelectionChangedEventHandler(
                    listView1_ItemSelectionChanged);
            listView1.KeyPress += new KeyPressEventHandler(listView1_KeyPress);
            resources.ApplyResources(vch_Property, "vch_Property");
            resources.ApplyResources(vch_Parameter, "vch_Parameter");
            openFileDialog1.FileName = "openFileDialog1";
            printDialog1.Document = printDocument1;
            printDialog1.ShowNetwork = false;
            printDialog1.UseEXDialog = true;
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            resources.ApplyResources(printPreviewDialog1, "printPreviewDialog1");
            printPreviewDialog1.Document = printDocument1;
            printPreviewDialog1.Name = "printPreviewDialog1";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainer1);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            Controls.Add(statusStrip1);
            HelpButton = true;
            MainMenuStrip = menuStrip1;
            Name = "Main_ZALRIVO";
            Load += new EventHandler(Main_ZALRIVO_Load);
            FormClosing += new FormClosingEventHandler(Main_ZALRIVO_FormClosing);
            HelpRequested += new HelpEventHandler(Main_ZALRIVO_HelpRequested);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// Owns imageList1 and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Off-screen text box that TextParameter fills with the report. Its Text is written to a
        /// file for export, and its Lines are drawn page by page when printing.
        /// </summary>
        private TextBox ObjText = new TextBox();
        /// <summary>
        /// Starts true so that tscb_MachineType_TextChanged returns at once while the constructor
        /// and Load set up the form. Load clears it at the end. tsmi_Open_Click sets it while a
        /// file loads, and tsmi_Read_Click holds it true while it sets the combo text.
        /// </summary>
        private bool NotRunChang = true;
        /// <summary>
        /// Marks that a config or TFC file was written or read during the current Save or Open
        /// action, which decides whether the TFC step shows the success message. tsmi_Save_Click
        /// and tsmi_Open_Click reset it before their dialogs.
        /// </summary>
        private bool RunSaveLoad = false;
        /// <summary>
        /// When MyParameter.RunedProgram is set, the form only shows a stop message and keeps its
        /// designer size. Otherwise the language text and the stored window size are prepared
        /// before Load runs.
        /// </summary>
        public Main_ZALRIVO() {
            InitializeComponent();
            if (MyParameter.RunedProgram) {
                MessageBox.Show("The Program is runing.", "Program Utility",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            } else {
                MyParameter.CheckDriverPS2();
                // Falls back in two steps: first the stored language, then language 0 after
                // overwriting the setting, then LoadEnglish if that also fails.
                if (!MyParameter.LoadLanguage()) {
                    Settings.Default.Language = 0;
                    if (!MyParameter.LoadLanguage())
                        MyParameter.LoadEnglish();
                } else {
                    // Code_ID_TAB is initialised here only when the first LoadLanguage succeeds
                    // and the table is null or empty.
                    if (MyParameter.Code_ID_TAB == null ||
                            MyParameter.Code_ID_TAB.Length < 1)
                        MyParameter.Init_Code_ID_TAB();
                }
                // A stored height below 35 is treated as unusable and replaced with 640 × 480.
                // Main_ZALRIVO_FormClosing applies the same guard.
                if (Settings.Default.MainHeight < 35) {
                    Settings.Default.MainWidth = 640;
                    Settings.Default.MainHeight = 480;
                }
                Size = new Size(Settings.Default.MainWidth,
                        Settings.Default.MainHeight);
            }
        }
        /// <summary>
        /// Runs one round of the start-up connection loop for Load: the communication dialog, then
        /// an automatic read when bRunType is 11 after Set_ScannerType. It returns true only when
        /// that read leaves bRunType at 13, which tsmi_Read_Click sets after a failed automatic
        /// read on line type 200; Load then runs another round. Every other outcome returns false
        /// and ends the loop.
        /// </summary>
        private bool LoopCommunication(object sender, System.EventArgs e) {
            // This is the same value Load sets before its first dialog. Whatever value the dialog
            // and Set_ScannerType leave decides the branch below.
            MyParameter.bRunType = 10;
            tsmi_Communication_Click(sender, e);
            MyParameter.Set_ScannerType();
            if (MyParameter.bRunType == 11) {
                // MH_RB remembers whether the debug window was already on. For line type 200 over
                // interface 1 (shown as USB by ShowInterface) on a 64-bit system, a minimized
                // DebugShow window is opened for the read, replacing any earlier instance.
                bool MH_RB = MyParameter.blWin_DebugShow;
                if (!MH_RB && Settings.Default.Run_LineType == 200) {
                    if (MyParameter.Is64BitOperatingSystem &&
                            Settings.Default.Sys_rInterface == 1) {
                        MyParameter.blWin_DebugShow = true;
                        if (MyParameter.Obj_ShowDebugWin != null)
                            MyParameter.Obj_ShowDebugWin.Dispose();
                        MyParameter.Obj_ShowDebugWin = new DebugShow();
                        MyParameter.Obj_ShowDebugWin.WindowState =
                                FormWindowState.Minimized;
                        MyParameter.Obj_ShowDebugWin.Show();
                    }
                }
                tsmi_Read_Click(sender, e);
                // The flag differs only when the block above turned the window on. So only a
                // window opened here is closed, flagged off and disposed, and one that was already
                // open stays.
                if (MH_RB != MyParameter.blWin_DebugShow) {
                    if (MyParameter.Obj_ShowDebugWin != null) {
                        MyParameter.Obj_ShowDebugWin.Close();
                        MyParameter.blWin_DebugShow = false;
                        MyParameter.Obj_ShowDebugWin.Dispose();
                    }
                }
                // 13 marks a failed automatic read; returning true makes Load show the dialog and
                // read again.
                if (MyParameter.bRunType == 13) return true;
            } else {
                // Without an automatic read the tree is rebuilt here for the line chosen in the
                // dialog. The read path rebuilds it itself at the end of tsmi_Read_Click.
                Reforming_TreeView();
                treeView1.Focus();
            }
            return false;
        }
        /// <summary>
        /// Sets up in a fixed order: menu texts and images, language ticks, the communication
        /// dialog and the icon. Then row 3 comes from the last .zalrivo file or from row 0,
        /// followed by title and status, layout, the combo, an optional automatic read and the
        /// retry loop. NotRunChang is cleared only at the very end, so no step here triggers the
        /// combo reset.
        /// </summary>
        private void Main_ZALRIVO_Load(object sender, System.EventArgs e) {
            // Set when another instance is running. The form closes without initialising, and
            // Main_ZALRIVO_FormClosing skips its prompt and saving for the same flag.
            if (MyParameter.blProgramRun) {
                Close();
            } else {
                // WindowsCreate empties the tree and must run before anything selects nodes.
                // LanguageState then ticks the menu item that matches Settings.Default.Language.
                WindowsCreate();
                LanguageState();
                MyParameter.bRunType = 10;
                // The same dialog-then-read sequence that LoopCommunication repeats. bRunType is
                // set to 10 first so the value the dialog leaves can be examined below.
                tsmi_Communication_Click(sender, e);
                MyParameter.Set_ScannerType();
                string ODibStr = MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico";
                // Icon throws if Picture\ZALRIVO.Ico is missing under ProgramPlace.
                Icon = new Icon(ODibStr);
                // RbBol is true only when the last config file was found and loaded. Line type 200
                // loads nothing here, so it always takes the row-0 branch.
                bool RbBol = false;
                UHF_Function.UHF_DefaultPS(0);
                if (Settings.Default.Run_LineType == 200)
                {
                }
                else
                    RbBol = LoadFileParameter(
                        Settings.Default.Sys_BackRunZALRIVO, true);
                // Without a file, row 3 starts from row 0. When ScannerNumbers_Tab is 0, each
                // OBJ_Parameter table also copies row 0 into row 3 and zeroes row 4: 137 MG_XXX,
                // 86 MR_XXX, 50 MT_XXX, 84 × 17 MS_XXX and 604 ME_XXX entries. All 515
                // BarcodeSetTable bytes are copied in every case.
                if (!RbBol) {
                    int i;
                    if (MyParameter.ScannerNumbers_Tab == 0) {
                        for (i = 0; i < 137; i++) {
                            OBJ_Parameter.MG_XXX[3, i] =
                                    OBJ_Parameter.MG_XXX[0, i];
                            OBJ_Parameter.MG_XXX[4, i] = 0;
                        }
                        for (i = 0; i < 86; i++) {
                            OBJ_Parameter.MR_XXX[3, i] =
                                    OBJ_Parameter.MR_XXX[0, i];
                            OBJ_Parameter.MR_XXX[4, i] = 0;
                        }
                        for (i = 0; i < 50; i++) {
                            OBJ_Parameter.MT_XXX[3, i] =
                                    OBJ_Parameter.MT_XXX[0, i];
                            OBJ_Parameter.MT_XXX[4, i] = 0;
                        }
                        for (i = 0; i < 84; i++) {
                            int j;
                            for (j = 0; j < 17; j++) {
                                OBJ_Parameter.MS_XXX[3, i, j] =
                                        OBJ_Parameter.MS_XXX[0, i, j];
                                OBJ_Parameter.MS_XXX[4, i, j] = 0;
                            }
                        }
                        for (i = 0; i < 604; i++) {
                            OBJ_Parameter.ME_XXX[3, i] =
                                    OBJ_Parameter.ME_XXX[0, i];
                            OBJ_Parameter.ME_XXX[4, i] = 0;
                        }
                    }
                    OBJ_Parameter.SwissQR_Default();
                    for (i = 0; i < 515; i++)
                        MyParameter.BarcodeSetTable[3, i] =
                                MyParameter.BarcodeSetTable[0, i];
                    // For MT820x and SwissQR scanners the status bar shows the TFC path instead of
                    // the connection state; the title still says Disconnected.
                    if (MyParameter.IsMT820x(2) || MyParameter.Is_SwissQR) {
                        tssl_PathState.Text = Settings.Default.QR_TFC_Path;
                        Text = "BrideTo (Disconnected)";
                    } else {
                        tssl_PathState.Text = "Disconnected";
                        Text = "BrideTo (" + tssl_PathState.Text + ")";
                    }
                } else {
                    // With a loaded file the title names the config path in both cases; only the
                    // status text differs.
                    if (MyParameter.IsMT820x(2) || MyParameter.Is_SwissQR) {
                        tssl_PathState.Text = Settings.Default.QR_TFC_Path;
                        Text = "BrideTo (" + Settings.Default.
                                Sys_BackRunZALRIVO + ")";
                    } else {
                        tssl_PathState.Text = "Config file, " + Settings.
                                Default.Sys_BackRunZALRIVO;
                        Text = "BrideTo (" + tssl_PathState.Text + ")";
                    }
                }
                // tsmi_Read_Click and the other device handlers write through
                // MyParameter.LineMessage, so it is set before the automatic read below.
                MyParameter.LineMessage = tssl_LineMessage;
                // Lays out the panels from the saved settings now that the window size is known.
                WindowShow();
                I_S_Prompt = false;
                // NotRunChang is still true, so restoring the stored mode does not run the reset
                // in tscb_MachineType_TextChanged.
                tscb_MachineType.Text = Settings.Default.Run_LineMode;
                // Match is hidden in "New" mode, and tsmi_Match_Click also returns at once for
                // line type 200.
                if (tscb_MachineType.Text == "New")
                    tsb_Match.Visible = false;
                else
                    tsb_Match.Visible = true;
                // Same automatic-read block as in LoopCommunication. It may open a minimized debug
                // window for line type 200 over USB on 64-bit systems, then reads, then closes a
                // window opened here.
                if (MyParameter.bRunType == 11) {
                    bool MH_RB = MyParameter.blWin_DebugShow;
                    if (!MH_RB && Settings.Default.Run_LineType == 200) {
                        if (MyParameter.Is64BitOperatingSystem &&
                                Settings.Default.Sys_rInterface == 1) {
                            MyParameter.blWin_DebugShow = true;
                            if (MyParameter.Obj_ShowDebugWin != null)
                                MyParameter.Obj_ShowDebugWin.Dispose();
                            MyParameter.Obj_ShowDebugWin = new DebugShow();
                            MyParameter.Obj_ShowDebugWin.WindowState =
                                    FormWindowState.Minimized;
                            MyParameter.Obj_ShowDebugWin.Show();
                        }
                    }
                    tsmi_Read_Click(sender, e);
                    if (MH_RB != MyParameter.blWin_DebugShow) {
                        if (MyParameter.Obj_ShowDebugWin != null) {
                            MyParameter.Obj_ShowDebugWin.Close();
                            MyParameter.blWin_DebugShow = false;
                            MyParameter.Obj_ShowDebugWin.Dispose();
                        }
                    }
                } else
                {
                    Reforming_TreeView();
                    treeView1.Focus();
                }
                // A failed automatic read leaves 13. LoopCommunication then repeats the dialog and
                // the read, with messages pumped between rounds, until a round returns false.
                // bRunType ends at 0 on both paths, so later handlers start from a neutral value.
                if (MyParameter.bRunType == 13) {
                    while (LoopCommunication(sender, e))
                    Application.DoEvents();
                    MyParameter.bRunType = 0;
                } else
                    MyParameter.bRunType = 0;
                // From now on, user changes to the combo run tscb_MachineType_TextChanged.
                NotRunChang = false;
            }
        }
        /// <summary>
        /// Records the selected node's text, and its parent's text (empty for a top-level node), in
        /// MyParameter. It then fills listView1 through the view class of the active back end,
        /// which reads TreeItemName. Reforming_TreeView later uses the same two names to find the
        /// node again after a rebuild.
        /// </summary>
        private void treeView1_AfterSelect(object sender,
                TreeViewEventArgs e) {
            TreeView cTTV = (TreeView)sender;
            MyParameter.TreeItemName = cTTV.SelectedNode.Text;
            if (cTTV.SelectedNode.Parent != null)
                MyParameter.TreeItemUpName =
                        cTTV.SelectedNode.Parent.Text;
            else
                MyParameter.TreeItemUpName = "";
            if (Settings.Default.Run_LineType == 200) {
                OBJ_T_L_View TLV = new OBJ_T_L_View();
                TLV.TreeShowListView(listView1, MyParameter.TreeItemName);
            } else {
                T_L_ViewObj TLV = new T_L_ViewObj();
                TLV.TreeShowListView(listView1, MyParameter.TreeItemName);
            }
            // Only the first selection after Load shows the fixed text; every later one shows the
            // node prompt.
            if (I_S_Prompt) {
                ShowPrompt CSP = new ShowPrompt();
                CSP.TreeShowPrompt(txt_Prompt);
            } else {
                txt_Prompt.Text = MyParameter.LanguageCollectStr[96] +
                        MyParameter.LanguageCollectStr[97];
                I_S_Prompt = true;
            }
        }
        /// <summary>
        /// Refreshes the prompt whenever the tree gets focus, for example after a dialog closes.
        /// </summary>
        private void treeView1_Enter(object sender, System.EventArgs e) {
            ShowPrompt CSP = new ShowPrompt();
            CSP.TreeShowPrompt(txt_Prompt);
        }
        /// <summary>
        /// Floating editors from an earlier row are disposed before the focused row's editor is
        /// created.
        /// </summary>
        private void listView1_DoubleClick(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            ListView cLLV = (ListView)sender;
            Run_LV_ItemEnter(cLLV.FocusedItem);
        }
        /// <summary>
        /// Key 13 is Enter. The focused item is checked because the key can arrive while no item is
        /// focused.
        /// </summary>
        private void listView1_KeyPress(object sender,
                KeyPressEventArgs e) {
            if (e.KeyChar == 13 && listView1.FocusedItem != null) {
                Run_LV_ItemEnter(listView1.FocusedItem);
            }
        }
        /// <summary>
        /// Opens the editor for a list row, after any warning chosen by ShowExclamation. Code 1
        /// stops when byte 140 of row 3 is neither 0 nor 3. Code 4 stops after its warning. Codes
        /// 2, 3, 5 and 6 warn and then go on to the editor. The editor is created by the back end's
        /// window class from the list and the row.
        /// </summary>
        private void Run_LV_ItemEnter(ListViewItem ObjLVI) {
            byte RB = ShowExclamation(ObjLVI.Text);
            if (RB == 1) {
                if (MyParameter.BarcodeSetTable[3, 140] != 0 &&
                        MyParameter.BarcodeSetTable[3, 140] != 3) {
                    MessageBox.Show(MyParameter.LanguageCollectStr[183],
                        MyParameter.LanguageCollectStr[47] + " : " +
                        ObjLVI.Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
            } else if (RB == 2) {
                MessageBox.Show(MyParameter.LanguageCollectStr[111],
                    MyParameter.LanguageCollectStr[47] + " : " + ObjLVI.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else if (RB == 3) {
                MessageBox.Show(MyParameter.LanguageCollectStr[195] +
                    "\r\n" + MyParameter.LanguageCollectStr[196] +
                    "\r\n" + MyParameter.LanguageCollectStr[197],
                    MyParameter.LanguageCollectStr[47] + " : Interface",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else if (RB == 4) {
                    MessageBox.Show(MyParameter.LanguageCollectStr[183],
                        MyParameter.LanguageCollectStr[47] + " : " +
                        ObjLVI.Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            } else if (RB == 5) {
                MessageBox.Show(MyParameter.LanguageCollectStr[189],
                    MyParameter.LanguageCollectStr[47] + " : " + ObjLVI.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } else if (RB == 6) {
                MessageBox.Show(
                    MyParameter.LanguageCollectStr[256] +
                    "\r\n" + MyParameter.LanguageCollectStr[257] +
                    "\r\n" + MyParameter.LanguageCollectStr[258] +
                    "\r\n" + MyParameter.LanguageCollectStr[259],
                    MyParameter.LanguageCollectStr[47] + " : " + ObjLVI.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (Settings.Default.Run_LineType == 200)
            {
                OBJ_Windows OPV = new OBJ_Windows();
                OPV.CreateTableObject(listView1, ObjLVI);
            }
            else
            {
                ZALRIVO_Window ATO = new ZALRIVO_Window();
                ATO.CreateTableObject(listView1, ObjLVI);
            }
        }
        /// <summary>
        /// Chooses the warning code for Run_LV_ItemEnter. Line type 200 gets 0. On other lines the
        /// row "Interface" gets 3 while TreeItemNumber is 1, and every other row gets 0, which
        /// means no warning.
        /// </summary>
        private byte ShowExclamation(string cText) {
            if (Settings.Default.Run_LineType == 200)
                return 0;
            else
            {
                if (MyParameter.TreeItemNumber == 1)
                {
                    if (cText == "Interface") return 3;
                }
                return 0;
            }
        }
        /// <summary>
        /// Only selections update the prompt, not deselections. If TreeItemName was cleared, as
        /// tsmi_SetLanguage_Click does, it is taken again from the selected node before ShowPrompt
        /// runs.
        /// </summary>
        private void listView1_ItemSelectionChanged(object sender,
                ListViewItemSelectionChangedEventArgs e) {
            if (e.IsSelected) {
                if (MyParameter.TreeItemName.Length < 1) {
                    MyParameter.TreeItemName = treeView1.
                            SelectedNode.Text;
                }
                ShowPrompt CSP = new ShowPrompt();
                CSP.ListShowPrompt(txt_Prompt, e.Item.Text);
            }
        }
        /// <summary>
        /// Zeroing KeyChar keeps typed characters out of the combo.
        /// </summary>
        private void tscb_MachineType_KeyPress(object sender,
                KeyPressEventArgs e) {
            e.KeyChar = '\0';
        }
        /// <summary>
        /// Lets through only Up (38), Down (40), Enter (13) and Escape (27). Every other key is
        /// marked handled, which together with the KeyPress handler blocks free typing.
        /// </summary>
        private void tscb_MachineType_KeyDown(object sender,
                KeyEventArgs e) {
            if (e.KeyValue != 38 && e.KeyValue != 40 && e.KeyValue != 13
                    && e.KeyValue != 27)
                e.Handled = true;
        }
        /// <summary>
        /// Switches the machine line, and does nothing while NotRunChang is set. A real change, or
        /// any change event while the text is "New", clears the stored version text and offers to
        /// save first. Then the mode is stored, the line and scanner type are set, row 3 is reset
        /// from row 0, and the list and tree are rebuilt.
        /// </summary>
        private void tscb_MachineType_TextChanged(object sender,
                System.EventArgs e) {
            if (NotRunChang) return;
            if (Settings.Default.Run_LineMode != tscb_MachineType.Text ||
                    tscb_MachineType.Text == "New") {
                MyParameter.M_EzU_Vers = "";
                CheckRunSave();
            }
            Settings.Default.Run_LineMode = tscb_MachineType.Text;
            MyParameter.RunMachineLineS(tscb_MachineType.Text);
            if (tscb_MachineType.Text == "New")
                tsb_Match.Visible = false;
            else
                tsb_Match.Visible = true;
            MyParameter.Set_ScannerType();
            int i;
            // Every change replaces the working values with row 0 for the new line, which is why
            // CheckRunSave has to run before this copy.
            for (i = 0; i < 515; i++)
                MyParameter.BarcodeSetTable[3, i] =
                        MyParameter.BarcodeSetTable[0, i];
            // The list is refilled before the tree is rebuilt. Reforming_TreeView then reselects
            // the same group in the new tree where one exists, and that refills the list again
            // through AfterSelect.
            if (Settings.Default.Run_LineType == 200)
            {
                OBJ_T_L_View TLV = new OBJ_T_L_View();
                TLV.TreeShowListView(listView1, MyParameter.TreeItemName);
            }
            else
            {
                T_L_ViewObj TLV = new T_L_ViewObj();
                TLV.TreeShowListView(listView1, MyParameter.TreeItemName);
            }
            Reforming_TreeView();
        }
        /// <summary>
        /// Ticks exactly one language item: 1 is Definition, 2 Traditional, 3 Japanese, and any
        /// other value English. tsmi_SetLanguage_Click writes the same numbers.
        /// </summary>
        private void LanguageState() {
            tsmi_English.Checked = false;
            tsmi_Definition.Checked = false;
            tsmi_Traditional.Checked = false;
            tsmi_Japanese.Checked = false;
            byte State = Settings.Default.Language;
            if (State == 1)
                tsmi_Definition.Checked = true;
            else if (State == 2)
                tsmi_Traditional.Checked = true;
            else if (State == 3)
                tsmi_Japanese.Checked = true;
            else
                tsmi_English.Checked = true;
        }
        /// <summary>
        /// Rebuilds the tree for the active line and options, then tries to reselect the node named
        /// by MyParameter.TreeItemName. The name is turned into indices: Unb for the top-level
        /// group, KiN for the child and Enb for a grandchild, with 0xFF meaning none. The same name
        /// can sit at different positions on different lines, so several names map to more than one
        /// KiN.
        /// </summary>
        private void Reforming_TreeView() {
            if (treeView1.Nodes.Count > 0) treeView1.Nodes.Clear();
            T_L_ViewObj TLV = new T_L_ViewObj();
            // Line type 200 has two layouts. When either RFID flag is set it gets three fixed RFID
            // groups. Otherwise it gets the common and symbology groups, an optional data-edit
            // group and the UHF group. With RunMTE the data-edit group is a single node without
            // children; with Is_SwissQR it is built by CTO_DataEdit.
            if (Settings.Default.Run_LineType == 200) {
                if (OBJ_Parameter.IsRunRFID_Set ||
                        OBJ_Parameter.RunMH_RFID) {
                    TLV.CTO_GeneralSet(treeView1, "General Settings");
                    TLV.CTO_BarcodeSet(treeView1, "Barcode Settings");
                    TLV.CTO_RFID_Set(treeView1, "HF-RFID Settings");
                } else {
                    TLV.CTO_CommonBase(treeView1, tsmi_CommonBase.Text);
                    TLV.CTO_M_Symbologies(treeView1, tsmi_Symbologies.Text);
                    if (OBJ_Parameter.RunMTE) {
                        TreeNode CTN = new TreeNode(tsmi_DataEdit.Text);
                        treeView1.Nodes.Add(CTN);
                        tsmi_DataEdit.Enabled = true;
                    } else if (MyParameter.Is_SwissQR) {
                        TLV.CTO_DataEdit(treeView1, tsmi_DataEdit.Text);
                        tsmi_DataEdit.Enabled = true;
                    } else
                        tsmi_DataEdit.Enabled = false;
                    if (MyParameter.Is_Run_UHF) {
                        TLV.CTO_UHF_Set(treeView1, "UHF Settings");
                    }
                }
            } else {
                // Other lines always get the common and symbology groups. The data-edit group is
                // added for lines matching mask "1111100000", except line type 0 with
                // ScannerNumbers_Tab 54. It is otherwise added only for line type 8 with
                // IsMT820x(2). tsmi_DataEdit is enabled exactly when that group was added.
                TLV.CTO_CommonBase(treeView1, tsmi_CommonBase.Text);
                TLV.CTO_Symbologies(treeView1, tsmi_Symbologies.Text);
                if (MyParameter.Check_RunLineType("1111100000")) {
                    if (Settings.Default.Run_LineType == 0 &&
                            MyParameter.ScannerNumbers_Tab == 54)
                        tsmi_DataEdit.Enabled = false;
                    else {
                        TLV.CTO_DataEdit(treeView1, tsmi_DataEdit.Text);
                        tsmi_DataEdit.Enabled = true;
                    }
                } else {
                    if (Settings.Default.Run_LineType == 8 &&
                            MyParameter.IsMT820x(2)) {
                        TLV.CTO_DataEdit(treeView1, tsmi_DataEdit.Text);
                        tsmi_DataEdit.Enabled = true;
                    } else
                        tsmi_DataEdit.Enabled = false;
                }
            }
            // 0xFF in any index means "not found". A found Enb is used only when Unb and KiN are
            // found too.
            byte Unb = 0xFF; byte KiN = 0xFF; byte Enb = 0xFF;
            // RFID layout: only child nodes are looked up. Under "HF-RFID Settings" the group is
            // 2, with two children. Any other parent maps to group 1, whose symbology families are
            // grandchildren of child 2 with Enb 0 to 7. Unknown names set Unb back to 0xFF.
            if (OBJ_Parameter.IsRunRFID_Set || OBJ_Parameter.RunMH_RFID) {
                if (MyParameter.TreeItemName.Length > 0) {
                    if (MyParameter.TreeItemUpName.Length > 0) {
                        if (MyParameter.TreeItemUpName ==
                                "HF-RFID Settings") {
                            Unb = 2;
                            if (MyParameter.TreeItemName ==
                                    "Reading Operation")
                                KiN = 0;
                            else if (MyParameter.TreeItemName ==
                                    "Data Output Format")
                                KiN = 1;
                            else
                                Unb = 0xFF;
                        } else {
                            Unb = 1;
                            if (MyParameter.TreeItemName ==
                                    "Reading Operation")
                                KiN = 0;
                            else if (MyParameter.TreeItemName ==
                                    "Data Output Format")
                                KiN = 1;
                            else if (MyParameter.TreeItemName ==
                                    "Symbologies")
                                KiN = 2;
                            else if (MyParameter.TreeItemName ==
                                    "Data Editing")
                                KiN = 3;
                            else if (MyParameter.TreeItemName ==
                                    "Code 39 & Code 32") {
                                KiN = 2;
                                Enb = 0;
                            } else if (MyParameter.TreeItemName ==
                                    "Codabar") {
                                KiN = 2;
                                Enb = 1;
                            } else if (MyParameter.TreeItemName ==
                                    "2 of 5 Code") {
                                KiN = 2;
                                Enb = 2;
                            } else if (MyParameter.TreeItemName ==
                                    "Plessey") {
                                KiN = 2;
                                Enb = 3;
                            } else if (MyParameter.TreeItemName ==
                                    "UPC/EAN Code") {
                                KiN = 2;
                                Enb = 4;
                            } else if (MyParameter.TreeItemName ==
                                    "Code 93 & Code 128") {
                                KiN = 2;
                                Enb = 5;
                            } else if (MyParameter.TreeItemName ==
                                    "GS1 DataBar") {
                                KiN = 2;
                                Enb = 6;
                            } else if (MyParameter.TreeItemName ==
                                    "2D Barcode") {
                                KiN = 2;
                                Enb = 7;
                            } else
                                Unb = 0xFF;
                        }
                    }
                }
            } else {
                // Normal layout: each known name maps to fixed indices. Names such as "Interfaces
                // Mode" and "Others" are children of group 0, code names are children of group 1,
                // and the data-edit entries are children of group 2.
                if (MyParameter.TreeItemName == "Interfaces Mode" ||
                        MyParameter.TreeItemName == "Interfaces Format") {
                    Unb = 0;
                    KiN = 0;
                } else if (MyParameter.TreeItemName == "Reading Opteration") {
                    Unb = 0;
                    KiN = 1;
                } else if (MyParameter.TreeItemName == "Others") {
                    Unb = 0;
                    KiN = 2;
                } else if (MyParameter.TreeItemName == "Code 39 & Code 32") {
                    // On line type 200 the codes are grouped by family, so the family node is a
                    // grandchild of child 0 of group 1 and Enb picks it. On other lines the code
                    // sits directly under group 1.
                    Unb = 1;
                    KiN = 0;
                    if (Settings.Default.Run_LineType == 200)
                        Enb = 0;
                } else if (MyParameter.TreeItemName == "Code 39") {
                    Unb = 1;
                    KiN = 0;
                } else if (MyParameter.TreeItemName == "Codabar") {
                    Unb = 1;
                    KiN = 1;
                    if (Settings.Default.Run_LineType == 200) {
                        KiN = 0; Enb = 1;
                    }
                } else if (MyParameter.TreeItemName == "Interleaved 2/5") {
                    Unb = 1;
                    KiN = 2;
                } else if (MyParameter.TreeItemName ==
                        "Toshiba 2/5 (China Post Code)" &&
                        MyParameter.Check_RunLineType("1111100000")) {
                    Unb = 1;
                    KiN = 3;
                } else if (MyParameter.TreeItemName == "NEC 2/5") {
                    Unb = 1;
                    KiN = 3;
                } else if (MyParameter.TreeItemName == "Standard (IATA) 2/5") {
                    // The position depends on the line. Mask "1111100000" gives 4, or 3 on line
                    // type 0 with ScannerNumbers_Tab 54. Mask "0000000110" gives 4, and any other
                    // line gives 3.
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100000")) {
                        if (Settings.Default.Run_LineType == 0 &&
                                MyParameter.ScannerNumbers_Tab == 54)
                            KiN = 3;
                        else
                            KiN = 4;
                    } else if (MyParameter.Check_RunLineType("0000000110"))
                        KiN = 4;
                    else
                        KiN = 3;
                } else if (MyParameter.TreeItemName == "Matrix 2/5") {
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100110"))
                        KiN = 5;
                    else
                        KiN = 4;
                } else if (MyParameter.TreeItemName == "Industrial 2/5" ||
                        MyParameter.TreeItemName ==
                        "Standard (Industrial) 2/5") {
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100000")) {
                        if (Settings.Default.Run_LineType == 0 &&
                                MyParameter.ScannerNumbers_Tab == 54)
                            KiN = 4;
                        else
                            KiN = 6;
                    } else if (MyParameter.Check_RunLineType("0000000110"))
                        KiN = 6;
                    else
                        KiN = 5;
                } else if (MyParameter.TreeItemName == "Code-11 2/5") {
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100110"))
                        KiN = 7;
                    else
                        KiN = 6;
                } else if (MyParameter.TreeItemName == "Plessey {MSI & UK}") {
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100000"))
                        KiN = 8;
                    else
                        KiN = 7;
                } else if (MyParameter.TreeItemName == "MSI-Plessey") {
                    Unb = 1;
                    KiN = 8;
                } else if (MyParameter.TreeItemName == "Telepen" &&
                        MyParameter.Check_RunLineType("1111100000")) {
                    Unb = 1;
                    KiN = 9;
                } else if (MyParameter.TreeItemName == "EAN-13") {
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100000")) {
                        if (Settings.Default.Run_LineType == 0 &&
                                MyParameter.ScannerNumbers_Tab == 54)
                            KiN = 5;
                        else
                            KiN = 10;
                    } else if (MyParameter.Check_RunLineType("0000000110"))
                        KiN = 9;
                    else
                        KiN = 8;
                } else if (MyParameter.TreeItemName == "UPC-A") {
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100000")) {
                        if (Settings.Default.Run_LineType == 0 &&
                                MyParameter.ScannerNumbers_Tab == 54)
                            KiN = 6;
                        else
                            KiN = 11;
                    } else if (MyParameter.Check_RunLineType("0000000110"))
                        KiN = 10;
                    else
                        KiN = 9;
                } else if (MyParameter.TreeItemName == "EAN-8") {
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100000")) {
                        if (Settings.Default.Run_LineType == 0 &&
                                MyParameter.ScannerNumbers_Tab == 54)
                            KiN = 7;
                        else
                            KiN = 12;
                    } else if (MyParameter.Check_RunLineType("0000000110"))
                        KiN = 11;
                    else
                        KiN = 10;
                } else if (MyParameter.TreeItemName == "UPC-E") {
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100000")) {
                        if (Settings.Default.Run_LineType == 0 &&
                                MyParameter.ScannerNumbers_Tab == 54)
                            KiN = 8;
                        else
                            KiN = 13;
                    } else if (MyParameter.Check_RunLineType("0000000110"))
                        KiN = 12;
                    else
                        KiN = 11;
                } else if (MyParameter.TreeItemName == "Code 93") {
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100000")) {
                        if (Settings.Default.Run_LineType == 0 &&
                                MyParameter.ScannerNumbers_Tab == 54)
                            KiN = 9;
                        else
                            KiN = 14;
                    } else if (MyParameter.Check_RunLineType("0000000110"))
                        KiN = 13;
                    else
                        KiN = 12;
                } else if (MyParameter.TreeItemName == "Code 128 {EAN 128}" ||
                        MyParameter.TreeItemName == "Code 128 & GS1 128") {
                    Unb = 1;
                    if (MyParameter.Check_RunLineType("1111100000")) {
                        if (Settings.Default.Run_LineType == 0 &&
                                MyParameter.ScannerNumbers_Tab == 54)
                            KiN = 10;
                        else
                            KiN = 15;
                    } else if (MyParameter.Check_RunLineType("0000000110"))
                        KiN = 14;
                    else
                        KiN = 13;
                } else if (MyParameter.TreeItemName == "GS1 DataBar") {
                    // On line type 200, GS1 DataBar is family grandchild 6 under child 0. On other
                    // lines it follows the same mask pattern as the 1D codes above it.
                    Unb = 1;
                    if (Settings.Default.Run_LineType == 200) {
                        KiN = 0; Enb = 6;
                    } else if (MyParameter.Check_RunLineType("1111100000")) {
                        if (Settings.Default.Run_LineType == 0 &&
                                MyParameter.ScannerNumbers_Tab == 54)
                            KiN = 11;
                        else
                            KiN = 16;
                    } else if (MyParameter.Check_RunLineType("0000000110"))
                        KiN = 15;
                    else
                        KiN = 14;
                } else if (MyParameter.TreeItemName == "Composite for 1D") {
                    Unb = 1;
                    KiN = 12;
                } else if (MyParameter.TreeItemName == "2D Barcode") {
                    // 2D Barcode is child 2 on line type 200, child 17 on lines in mask
                    // "1111100000", and child 15 otherwise.
                    Unb = 1;
                    if (Settings.Default.Run_LineType == 200)
                        KiN = 2;
                    else if (MyParameter.Check_RunLineType("1111100000"))
                        KiN = 17;
                    else
                        KiN = 15;
                } else if (MyParameter.TreeItemName ==
                        tsmi_DataEdit.Text &&
                        Settings.Default.Run_LineType == 200) {
                    // The data-edit group on line type 200 gets KiN 0xFF, so the check below fails
                    // and the tree only gets focus.
                    Unb = 2; KiN = 0xFF;
                } else if (MyParameter.TreeItemName == tsmi_DataEdit.Text &&
                        Settings.Default.Run_LineType == 8 &&
                        MyParameter.IsMT820x(2)) {
                    Unb = 2; KiN = 0;
                } else if (MyParameter.TreeItemName == "Format Setting" &&
                        MyParameter.Check_RunLineType("1111100001")) {
                    // "Format Setting", "Block 1" to "Block 3", "Additional" and "Code Type and
                    // Output" are matched only on lines in mask "1111100001". They become children
                    // 0 to 5 of group 2.
                    Unb = 2; KiN = 0;
                } else if (MyParameter.TreeItemName == "Block 1" &&
                        MyParameter.Check_RunLineType("1111100001")) {
                    Unb = 2; KiN = 1;
                } else if (MyParameter.TreeItemName == "Block 2" &&
                        MyParameter.Check_RunLineType("1111100001")) {
                    Unb = 2; KiN = 2;
                } else if (MyParameter.TreeItemName == "Block 3" &&
                        MyParameter.Check_RunLineType("1111100001")) {
                    Unb = 2; KiN = 3;
                } else if (MyParameter.TreeItemName == "Additional" &&
                        MyParameter.Check_RunLineType("1111100001")) {
                    Unb = 2; KiN = 4;
                } else if (MyParameter.TreeItemName ==
                        "Code Type and Output" &&
                        MyParameter.Check_RunLineType("1111100001")) {
                    Unb = 2; KiN = 5;
                } else if (MyParameter.TreeItemName == "2 of 5 Code") {
                    // These family names select grandchild Enb under child 0 of group 1, whatever
                    // the line type.
                    Unb = 1; KiN = 0; Enb = 2;
                } else if (MyParameter.TreeItemName == "Plessey & Telepen") {
                    Unb = 1; KiN = 0; Enb = 3;
                } else if (MyParameter.TreeItemName == "UPC/EAN Code") {
                    Unb = 1; KiN = 0; Enb = 4;
                } else if (MyParameter.TreeItemName == "Code 93 & Code 128") {
                    Unb = 1; KiN = 0; Enb = 5;
                } else if (MyParameter.TreeItemName == "GS1 - Other") {
                    Unb = 1; KiN = 16;
                } else if (MyParameter.TreeItemName == "China Post") {
                    Unb = 1; KiN = 17;
                } else if (MyParameter.TreeItemName == "Korea Post") {
                    Unb = 1; KiN = 18;
                } else if (MyParameter.TreeItemName == "Other Postal" ||
                        MyParameter.TreeItemName == "Other Postal Code") {
                    Unb = 1; KiN = 19;
                } else if (MyParameter.TreeItemName == "PDF417 & MicroPDF417") {
                    Unb = 1; KiN = 20;
                } else if (MyParameter.TreeItemName == "PDF417") {
                    Unb = 1; KiN = 15;
                } else if (MyParameter.TreeItemName == "QR Code & Micro-QR") {
                    // QR Code, Data Matrix and Han Xin Code move to 16, 17 and 18 on lines in mask
                    // "0000011000". The other 2D names keep a single position.
                    Unb = 1; KiN = 21;
                    if (MyParameter.Check_RunLineType("0000011000"))
                        KiN = 16;
                } else if (MyParameter.TreeItemName == "Data Matrix") {
                    Unb = 1; KiN = 22;
                    if (MyParameter.Check_RunLineType("0000011000"))
                        KiN = 17;
                } else if (MyParameter.TreeItemName == "MaxiCode") {
                    Unb = 1; KiN = 23;
                } else if (MyParameter.TreeItemName == "Codablock") {
                    Unb = 1; KiN = 24;
                } else if (MyParameter.TreeItemName == "Aztec" ||
                        MyParameter.TreeItemName == "Aztec Code") {
                    Unb = 1; KiN = 25;
                } else if (MyParameter.TreeItemName == "Han Xin Code") {
                    Unb = 1; KiN = 26;
                    if (MyParameter.Check_RunLineType("0000011000"))
                        KiN = 18;
                } else if (MyParameter.TreeItemName == "Other 2D") {
                    Unb = 1; KiN = 27;
                }
            }
            // Nothing is selected when no node was selected before the rebuild, or when the new
            // line's tree has no such node.
            if (Unb != 0xFF && KiN != 0xFF &&
                    treeView1.SelectedNode != null && Unb < treeView1.Nodes.Count &&
                    KiN < treeView1.Nodes[Unb].Nodes.Count) {
                // If the child has fewer grandchildren than Enb, Enb falls back to 0. Both
                // assignments reach the grandchild at index Enb through a neighbour:
                // Nodes[1].PrevNode for 0, and Nodes[Enb - 1].NextNode otherwise. For example, Enb
                // 3 selects Nodes[2].NextNode, the fourth grandchild.
                if (Enb != 0xFF) {
                    if (treeView1.Nodes[Unb].Nodes[KiN].Nodes.Count < Enb)
                        Enb = 0;
                    if (Enb == 0) {
                        treeView1.SelectedNode = treeView1.Nodes[Unb].
                            Nodes[KiN].Nodes[Enb + 1].PrevNode;
                    } else {
                        treeView1.SelectedNode = treeView1.Nodes[Unb].
                            Nodes[KiN].Nodes[Enb - 1].NextNode;
                    }
                } else {
                    // Same neighbour pattern for a child: KiN 0 is reached through
                    // Nodes[1].PrevNode, and KiN 12 through Nodes[11].NextNode.
                    if (KiN == 0) {
                        treeView1.SelectedNode = treeView1.Nodes[Unb].
                            Nodes[KiN + 1].PrevNode;
                    } else {
                        treeView1.SelectedNode = treeView1.Nodes[Unb].
                            Nodes[KiN - 1].NextNode;
                    }
                }
                // Setting SelectedNode raises AfterSelect, which refills listView1. Select then
                // moves focus to the tree.
                treeView1.Select();
            } else
                treeView1.Focus();
        }
        /// <summary>
        /// Applies a language text and a bitmap to every menu item and toolbar button through
        /// MyParameter, sets fonts from the settings and sets the column headers from language
        /// strings 46 and 47. It also empties the tree and appends five images to imageList1. It
        /// runs at load, after a language change and after the Workplace dialog, and each caller
        /// rebuilds the tree afterwards.
        /// </summary>
        private void WindowsCreate() {
            MyParameter.Create_tsmiObj(tsmi_System, 16,
                    "System.Bmp", 0, false);
            MyParameter.Create_tsmiObj(tsmi_Communication, 17,
                    "Communication.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_ProgramFlash, 18,
                    "Flash.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Workplace, 19,
                    "Workplace.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Exit, 20,
                    "Exit.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Operation, 21,
                    "Operation.Bmp", 0, false);
            MyParameter.Create_tsmiObj(tsmi_Open, 22,
                    "Open.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Save, 23,
                    "Save.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Print, 24,
                    "Print.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Default, 25,
                    "Default.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Update, 26,
                    "Update.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Read, 27,
                    "Read.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Match, 28,
                    "CheckView.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_View, 29,
                    "View.Bmp", 0, false);
            MyParameter.Create_tsmiObj(tsmi_SettingView, 30,
                    "SettingView.Bmp", 1, false);
            MyParameter.Create_tsmiObj(tsmi_CheckView, 31,
                    "CloningMode.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_TestView, 32,
                    "TestView.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_CommonBase, 33,
                    "NULL", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Symbologies, 34,
                    "NULL", 1, true);
            MyParameter.Create_tsmiObj(tsmi_DataEdit, 35,
                    "NULL", 1, true);
            MyParameter.Create_tsmiObj(tsmi_Tools, 36,
                    "Tools.Bmp", 0, false);
            MyParameter.Create_tsmiObj(tsmi_Help, 37,
                    "Help.Bmp", 1, false);
            MyParameter.Create_tsmiObj(tsmi_Language, 38,
                    "Language.Bmp", 1, false);
            MyParameter.Create_tsmiObj(tsmi_Toolbar, 39,
                    "NULL", 1, false);
            MyParameter.Create_tsmiObj(tsmi_StatusBar, 40,
                    "NULL", 1, false);
            MyParameter.Create_tsmiObj(tsmi_PromptPanel, 41,
                    "NULL", 1, false);
            MyParameter.Create_tsmiObj(tsmi_About, 42,
                    "About.Bmp", 1, true);
            MyParameter.Create_tsmiObj(tsmi_English, 43,
                    "NULL", 1, false);
            MyParameter.Create_tsmiObj(tsmi_Traditional, 44,
                    "NULL", 1, false);
            MyParameter.Create_tsmiObj(tsmi_Definition, 45,
                    "NULL", 1, false);
            MyParameter.Create_tsmiObj(tsmi_Japanese, 14,
                    "NULL", 1, false);
            MyParameter.Create_tsbObj(tsb_Exit, 48, "Exit.Bmp");
            MyParameter.Create_tsbObj(tsb_Port, 49, "Communication.Bmp");
            MyParameter.Create_tsbObj(tsb_Flash, 50, "Flash.Bmp");
            MyParameter.Create_tsbObj(tsb_Check, 51, "CloningMode.Bmp");
            MyParameter.Create_tsbObj(tsb_Test, 52, "TestView.Bmp");
            MyParameter.Create_tsbObj(tsb_Open, 53, "Open.Bmp");
            MyParameter.Create_tsbObj(tsb_Save, 54, "Save.Bmp");
            MyParameter.Create_tsbObj(tsb_Print, 55, "Print.Bmp");
            MyParameter.Create_tsbObj(tsb_Default, 56, "Default.Bmp");
            MyParameter.Create_tsbObj(tsb_Update, 57, "Update.Bmp");
            MyParameter.Create_tsbObj(tsb_Read, 58, "Read.Bmp");
            MyParameter.Create_tsbObj(tsb_Match, 59, "CheckView.Bmp");
            listView1.Font = Settings.Default.Sys_MenuFont;
            treeView1.Font = Settings.Default.Sys_UsuallyFont;
            txt_Prompt.Font = Settings.Default.Sys_UsuallyFont;
            vch_Property.Text = MyParameter.LanguageCollectStr[46];
            vch_Parameter.Text = MyParameter.LanguageCollectStr[47];
            if (treeView1.Nodes.Count > 0) treeView1.Nodes.Clear();
            T_L_ViewObj TLV = new T_L_ViewObj();
            TLV.Create_ImageObj(imageList1, "Scanner.Bmp");
            TLV.Create_ImageObj(imageList1, "BookIndex.Bmp");
            TLV.Create_ImageObj(imageList1, "Direction.Bmp");
            TLV.Create_ImageObj(imageList1, "Remarks.Bmp");
            TLV.Create_ImageObj(imageList1, "Edit.Bmp");
            // Tree nodes show the first image added, Scanner.Bmp, and the selected node shows the
            // second, BookIndex.Bmp.
            treeView1.ImageIndex = 0;
            treeView1.SelectedImageIndex = 1;
            tscb_MachineType.Font = Settings.Default.Sys_UsuallyFont;
        }
        /// <summary>
        /// Writes the current interface to the status label, with an icon from the Picture folder
        /// under ProgramPlace. Sys_rInterface 2 is Keyboard, 1 is USB, and any other value is RS232
        /// with its port settings. The UHF menu items are shown only while both Is_Run_UHF and the
        /// debug window flag are set.
        /// </summary>
        private void ShowInterface() {
            string cStr = MyParameter.ProgramPlace;
            if (Settings.Default.Sys_rInterface == 2) {
                Bitmap obj_rBitmap;
                cStr += "\\Picture\\Keyboard.Bmp";
                obj_rBitmap = new Bitmap(cStr, true);
                tssl_rMessage.Image = obj_rBitmap;
                tssl_rMessage.Text = "Interface : Keyboard";
            } else if (Settings.Default.Sys_rInterface == 1) {
                Bitmap obj_rBitmap;
                cStr += "\\Picture\\USB.Bmp";
                obj_rBitmap = new Bitmap(cStr, true);
                tssl_rMessage.Image = obj_rBitmap;
                tssl_rMessage.Text = "Interface : USB";
            } else {
                int i;
                Bitmap obj_rBitmap;
                cStr += "\\Picture\\RS232.Bmp";
                obj_rBitmap = new Bitmap(cStr, true);
                tssl_rMessage.Image = obj_rBitmap;
                tssl_rMessage.Text = "Interface : RS232 , ";
                tssl_rMessage.Text += Settings.Default.Sys_rCommPort + ",";
                tssl_rMessage.Text += Settings.Default.Sys_rBaudrate.
                        ToString() + ",";
                tssl_rMessage.Text += Settings.Default.Sys_rParity + ",";
                // Data bits and stop bits are stored as offsets: stored data bit 0 shows as 7 and
                // 1 as 8, and stored stop bit 0 shows as 1 and 1 as 2.
                i = Settings.Default.Sys_rDataBit + 7;
                tssl_rMessage.Text += i.ToString() + ",";
                i = Settings.Default.Sys_rStopBit + 1;
                tssl_rMessage.Text += i.ToString();
            }
            // The items are hidden only when currently visible, so repeated calls leave them
            // untouched.
            if (MyParameter.Is_Run_UHF && MyParameter.blWin_DebugShow) {
                tsmi_UHFread.Visible = true;
                tsmi_UHFsend.Visible = true;
            } else if (tsmi_UHFread.Visible) {
                tsmi_UHFread.Visible = false;
                tsmi_UHFsend.Visible = false;
            }
        }
        /// <summary>
        /// Enables or disables the menu, toolbar, status bar and both panels together. Device
        /// handlers turn them off before talking to the scanner and must turn them back on at every
        /// exit, including early returns.
        /// </summary>
        private void EnabledFormObj(bool Mode) {
            menuStrip1.Enabled = Mode;
            toolStrip1.Enabled = Mode;
            statusStrip1.Enabled = Mode;
            splitContainer1.Enabled = Mode;
        }
        /// <summary>
        /// Maps a device result code to its language message with a leading space. Codes 1 to 4
        /// give strings 221 to 224, 6 gives 218, and every other code, including 0 and 5, gives
        /// 193.
        /// </summary>
        private string ErrorMessage(byte Mode) {
            if (Mode == 1)
                return " " + MyParameter.LanguageCollectStr[221];
            else if (Mode == 2)
                return " " + MyParameter.LanguageCollectStr[222];
            else if (Mode == 3)
                return " " + MyParameter.LanguageCollectStr[223];
            else if (Mode == 4)
                return " " + MyParameter.LanguageCollectStr[224];
            else if (Mode == 6)
                return " " + MyParameter.LanguageCollectStr[218];
            else
                return " " + MyParameter.LanguageCollectStr[193];
        }
        /// <summary>
        /// Offers to save only when MyParameter.blSaveFile is set and TableCheckState(3,
        /// CheckTableState) returns true. bRunType is forced to 0 so that SaveFileParameter writes
        /// a config file rather than a text export. MT820x and SwissQR scanners are also offered
        /// the TFC save.
        /// </summary>
        private void CheckRunSave() {
            if (MyParameter.blSaveFile &&
                    MyParameter.TableCheckState(3,
                    MyParameter.CheckTableState)) {
                MyParameter.bRunType = 0;
                if (MessageBox.Show(MyParameter.LanguageCollectStr[95] +
                        "\r\n" + MyParameter.LanguageCollectStr[204],
                        MyParameter.LanguageCollectStr[54],
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Information) ==
                        DialogResult.Yes) {
                    SaveFileParameter(false);
                    if (MyParameter.IsMT820x(2) || MyParameter.Is_SwissQR)
                        Save_QR_Edit();
                }
            }
        }
        /// <summary>
        /// Sizes the list to the right panel and takes the splitter distance from the current left
        /// width. It then applies the toolbar, status bar and prompt settings, resizing
        /// splitContainer1 by each bar's height as the bar appears or disappears. Bars move things
        /// only when their visibility actually changes, so a repeated call with unchanged settings
        /// leaves them in place.
        /// </summary>
        private void WindowShow() {
            listView1.Height = splitContainer1.Panel2.Height;
            listView1.Width = splitContainer1.Panel2.Width;
            // SpD is the left width implied by the current layout and overwrites
            // MainSplitterDistance. For example, an 800-pixel container with a 600-pixel right
            // client area gives 200.
            int SpD = splitContainer1.Width -
                splitContainer1.Panel2.ClientSize.Width;
            if (SpD != Settings.Default.MainSplitterDistance)
                Settings.Default.MainSplitterDistance = SpD;
            splitContainer1.SplitterDistance = Settings.Default.
                        MainSplitterDistance;
            splitContainer1.IsSplitterFixed = false;
            vch_Property.Width = Settings.Default.MainPropertyWidth;
            vch_Parameter.Width = Settings.Default.MainParameterWidth;
            tsmi_Toolbar.Checked = Settings.Default.Sys_Toolbar;
            if (Settings.Default.Sys_Toolbar) {
                // Showing the toolbar restores the top stored in splitContainer1.Tag by an earlier
                // hide and shrinks the container by the bar's height. This path runs only when the
                // bar is invisible, which happens only after that hide.
                if (!toolStrip1.Visible) {
                    toolStrip1.Visible = true;
                    splitContainer1.Location = new Point(
                            splitContainer1.Location.X,
                            (int)splitContainer1.Tag);
                    splitContainer1.Size = new Size(splitContainer1.Width,
                            (splitContainer1.Height - toolStrip1.Height));
                }
            } else {
                // Hiding stores the current top in Tag, moves the container up to the bar's height
                // and grows it by the same amount.
                if (toolStrip1.Visible) {
                    splitContainer1.Tag = splitContainer1.Location.Y;
                    toolStrip1.Visible = false;
                    splitContainer1.Location = new Point(
                            splitContainer1.Location.X,
                            (toolStrip1.Height));
                    splitContainer1.Size = new Size(splitContainer1.Width,
                            (splitContainer1.Height + toolStrip1.Height));
                }
            }
            tsmi_StatusBar.Checked = Settings.Default.Sys_StatusBar;
            if (Settings.Default.Sys_StatusBar) {
                if (!statusStrip1.Visible) {
                    statusStrip1.Visible = true;
                    splitContainer1.Size = new Size(splitContainer1.Width,
                            (splitContainer1.Height - statusStrip1.Height));
                }
            } else {
                if (statusStrip1.Visible) {
                    statusStrip1.Visible = false;
                    splitContainer1.Size = new Size(splitContainer1.Width,
                            (splitContainer1.Height + statusStrip1.Height));
                }
            }
            tsmi_PromptPanel.Checked = Settings.Default.Sys_Prompt;
            if (splitContainer1.Panel1.Width != SpD)
                splitContainer1.Panel1.Width = SpD;
            // With the prompt on, the tree takes half the left panel plus 30 pixels and the prompt
            // fills the rest below a 2-pixel gap. For example, a 400-pixel panel gives a 230-pixel
            // tree and a prompt at 232 that is 165 pixels high. When the prompt is only now being
            // shown, just the tree is resized.
            if (Settings.Default.Sys_Prompt) {
                if (!txt_Prompt.Visible) {
                    txt_Prompt.Visible = true;
                    treeView1.Size = new Size(splitContainer1.Panel1.Width,
                            (splitContainer1.Panel1.Height / 2) + 30);
                } else {
                    treeView1.Size = new Size(splitContainer1.Panel1.Width,
                            (splitContainer1.Panel1.Height / 2) + 30);
                    txt_Prompt.Location = new Point(0,
                            treeView1.Size.Height + 2);
                    txt_Prompt.Size = new Size(splitContainer1.Panel1.Width,
                            splitContainer1.Panel1.Height -
                            (treeView1.Size.Height + 5));
                }
            } else {
                if (txt_Prompt.Visible) {
                    txt_Prompt.Visible = false;
                    treeView1.Size = new Size(splitContainer1.Panel1.Width,
                            splitContainer1.Panel1.Height);
                }
            }
        }
        /// <summary>
        /// Close raises FormClosing, which asks for confirmation and can cancel.
        /// </summary>
        private void tsmi_Exit_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            Close();
        }
        /// <summary>
        /// Unless blProgramRun is set, asks before closing and cancels on No. On Yes it stores the
        /// window size, splitter and column widths. It then offers the config save and, for MT820x
        /// or SwissQR, the TFC save, before writing the settings and shutting down the external
        /// program and the QR edit data.
        /// </summary>
        private void Main_ZALRIVO_FormClosing(object sender,
                FormClosingEventArgs e) {
            if (!MyParameter.blProgramRun) {
                if (MessageBox.Show(MyParameter.LanguageCollectStr[203] +
                        "\r\n" + MyParameter.LanguageCollectStr[204],
                        MyParameter.LanguageCollectStr[202] + "  Utility",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) !=
                        DialogResult.Yes) e.Cancel = true;
                else {
                    if (Size.Height < 35) {
                        Settings.Default.MainWidth = 640;
                        Settings.Default.MainHeight = 480;
                    } else {
                        Settings.Default.MainWidth = Size.Width;
                        Settings.Default.MainHeight = Size.Height;
                    }
                    // The splitter and column widths saved here are reapplied by WindowShow and
                    // the Workplace dialog.
                    Settings.Default.MainSplitterDistance =
                            splitContainer1.SplitterDistance;
                    Settings.Default.MainPropertyWidth =
                            vch_Property.Width;
                    Settings.Default.MainParameterWidth =
                            vch_Parameter.Width;
                    // bRunType 0 makes the save dialog below write a config file rather than a
                    // text export.
                    MyParameter.bRunType = 0;
                    SaveFileParameter(false);
                    if (MyParameter.IsMT820x(2) || MyParameter.Is_SwissQR)
                        Save_QR_Edit();
                    // Saved after the file dialogs because they can change Sys_BackRunZALRIVO and
                    // QR_TFC_Path.
                    Settings.Default.Save();
                    // Closes the external SybeVia program that tsmi_TestView_Click may have
                    // started.
                    MyParameter.CloseSoftRun("SybeVia",
                            "SybeVia");
                    // Releases the QR edit data only after its last possible save above.
                    EditQR_Obj.ReleaseEdit();
                    e.Cancel = false;
                }
            }
        }
        /// <summary>
        /// Shared by three View items; the sender's Text decides which group to open. The list is
        /// cleared and the tree collapsed first, then selecting the group's first child refills the
        /// list through AfterSelect. The data-edit group is group 2 and is selected only on lines
        /// in mask "1111100000".
        /// </summary>
        private void tsmi_CommonBase_Click(object sender,
                System.EventArgs e) {
            toolStrip1_Click(sender, e);
            ToolStripMenuItem cTSI = (ToolStripMenuItem)sender;
            listView1.Items.Clear();
            treeView1.CollapseAll();
            treeView1.Select();
            if (cTSI.Text == tsmi_CommonBase.Text) {
                treeView1.SelectedNode = treeView1.Nodes[0].FirstNode;
            } else if (cTSI.Text == tsmi_Symbologies.Text) {
                treeView1.SelectedNode = treeView1.Nodes[1].FirstNode;
            } else if (cTSI.Text == tsmi_DataEdit.Text &&
                    MyParameter.Check_RunLineType("1111100000")) {
                treeView1.SelectedNode = treeView1.Nodes[2].FirstNode;
            }
        }
        /// <summary>
        /// Shows the communication settings dialog in mode 1, then refreshes the interface status.
        /// A combo disabled after a device reported a version is enabled again when bRunType is 0
        /// and the stored mode no longer matches its text.
        /// </summary>
        private void tsmi_Communication_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            Communication fComm = new Communication(1);
            fComm.ShowDialog();
            ShowInterface();
            if (MyParameter.bRunType == 0 && !tscb_MachineType.Enabled)
            {
                if (tscb_MachineType.Text != Settings.Default.Run_LineMode) 
                    tscb_MachineType.Enabled = true;
            }
        }
        /// <summary>
        /// RunSaveLoad is not reset here. The success message also appears when an earlier step of
        /// the same action already set it, such as an .zalrivo save.
        /// </summary>
        private void Save_QR_Edit() {
            // The dialog starts from the stored TFC path. Only OK saves the group and updates the
            // path and status.
            saveFileDialog1.FileName = Settings.Default.QR_TFC_Path;
            saveFileDialog1.DefaultExt = "tfc";
            saveFileDialog1.Filter = "TFC|*.tfc;*.Tfc;*.TFC";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                Settings.Default.QR_TFC_Path = saveFileDialog1.FileName;
                EditQR_Obj.Edit_Save_Group(Settings.Default.QR_TFC_Path);
                RunSaveLoad = true;
                tssl_PathState.Text = Settings.Default.QR_TFC_Path;
            }
            if (RunSaveLoad) MessageBox.Show(MyParameter.LanguageCollectStr[192],
                MyParameter.DelText(MyParameter.LanguageCollectStr[23]));
        }
        /// <summary>
        /// SaveParameter(1) sets blProgramUpdate when confirmed, and the bRunType it leaves decides
        /// in SaveFileParameter between a config file and a text export. The TFC step does not
        /// depend on blProgramUpdate: it runs always for SwissQR, and for MT820x when bRunType is
        /// 0.
        /// </summary>
        private void tsmi_Save_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            SaveParameter SDV = new SaveParameter(1);
            MyParameter.blProgramUpdate = false;
            MyParameter.bRunType = 0;
            SDV.ShowDialog();
            RunSaveLoad = false;
            if (MyParameter.blProgramUpdate)
                SaveFileParameter(true);
            if ((MyParameter.IsMT820x(2) &&
                    MyParameter.bRunType == 0) ||
                    MyParameter.Is_SwissQR) {
                Save_QR_Edit();
            }
        }
        private void SaveFileParameter(bool Show) {
            // bRunType 0 saves a config file (.cmds or .zalrivo). Any other value exports the list as
            // text to Sys_SaveTextPath through TextParameter(0). Callers set bRunType before
            // calling.
            if (MyParameter.bRunType == 0) {
                // For line type 200 the suggested name is a fixed test path when the stored path
                // is "New", and otherwise the stored path with its extension turned into .cmds.
                if (Settings.Default.Run_LineType == 200) {
                    if (Settings.Default.Sys_BackRunZALRIVO == "New")
                        saveFileDialog1.FileName = "C:\\Test.cmds";
                    else {
                        string M_V = Settings.Default.Sys_BackRunZALRIVO;
                        // Replaces the last four characters when the name does not end in ".cmds".
                        // For example, "C:\a\cfg.zalrivo" becomes "C:\a\cfg.cmds". Substring needs a
                        // name of at least 5 characters.
                        if (M_V.Substring(M_V.Length - 5, 5) != ".cmds") {
                            M_V = M_V.Substring(0, M_V.Length - 4) +
                                ".cmds";
                        }
                        saveFileDialog1.FileName = M_V;
                    }
                    saveFileDialog1.DefaultExt = "cmds";
                    saveFileDialog1.Filter =
                        "CMDS-File|*.cmds;*CMDS;";
                } else {
                    if (Settings.Default.Sys_BackRunZALRIVO == "New")
                        saveFileDialog1.FileName = "C:\\Test.zalrivo";
                    else
                        saveFileDialog1.FileName = Settings.Default.
                            Sys_BackRunZALRIVO;
                    saveFileDialog1.DefaultExt = "Zalrivo";
                    saveFileDialog1.Filter =
                        "ZALRIVO-File|*.zalrivo;*.Zalrivo;*.ZALRIVO;*.bin";
                }
            } else {
                saveFileDialog1.FileName = Settings.Default.Sys_SaveTextPath;
                saveFileDialog1.DefaultExt = "Txt";
                saveFileDialog1.Filter = "All-File|*.*";
            }
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                int i; byte j;
                string cPath = saveFileDialog1.FileName;
                if (MyParameter.bRunType == 0) {
                    // The chosen path becomes the file Load reopens next time. blSaveFile is
                    // cleared so that CheckRunSave stops offering to save.
                    Settings.Default.Sys_BackRunZALRIVO = cPath;
                    MyParameter.blSaveFile = false;
                    if (MyParameter.IsMT820x(2) || MyParameter.Is_SwissQR)
                        tssl_PathState.Text = Settings.Default.QR_TFC_Path;
                    else
                        tssl_PathState.Text = "Config file, " +
                            Settings.Default.Sys_BackRunZALRIVO;
                    // The .cmds text is rebuilt from scratch: the file is deleted, then three
                    // passes over positions 2 to 83 append one command line for each position
                    // where Check_Run_OMT is non-zero. Swap_Order is given 5, 6 and then 2.
                    // File.Delete does nothing when the file does not exist.
                    if (Settings.Default.Run_LineType == 200) {
                        File.Delete(cPath);
                        string ctext = "";
                        for (j = 0; j < 3; j++) {
                            byte cJ = 5;
                            if (j == 2) cJ = 2;
                            else if (j == 1) cJ = 6;
                            short k = 2;
                            while (k < 84) {
                                if (OBJ_Parameter.Check_Run_OMT(k) != 0) {
                                    MyParameter.Check_Tab_Num = 99;
                                    MyParameter.CheckTab_Place = k;
                                    OBJ_OrderCheck OOC =
                                            new OBJ_OrderCheck();
                                    ctext = OOC.Swap_Order(cJ);
                                    if (ctext.Length > 0) {
                                        // For kind 2 the seventh character is replaced by "R", so
                                        // "abcdefXghi" becomes "abcdefRghi"; Substring needs at
                                        // least 7 characters here.
                                        if (cJ == 2) ctext = ctext.Substring(
                                            0, 6) + "R" + ctext.Substring(
                                            7, ctext.Length - 7) + "\r\n";
                                        else ctext += "\r\n";
                                        File.AppendAllText(cPath,
                                            ctext, Encoding.Default);
                                    }
                                }
                                k++;
                            }
                        }
                        // The table commands are followed by the version line, the SwissQR group
                        // commands 0 to 6 (plus 7 when IsMEQ08) and the UHF block.
                        ctext = "{M VERR" + MyParameter.M_EzU_Vers + "}\r\n";
                        File.AppendAllText(cPath, ctext, Encoding.Default);
                        if (MyParameter.Is_SwissQR) {
                            for (j = 0; j < 7; j++) {
                                ctext = EditQR_Obj.CMD_GroupOrder(j) +
                                    "\r\n";
                                File.AppendAllText(cPath, ctext,
                                    Encoding.Default);
                            }
                            if (OBJ_Parameter.IsMEQ08()) {
                                ctext = EditQR_Obj.CMD_GroupOrder(7) +
                                    "\r\n";
                                File.AppendAllText(cPath, ctext,
                                    Encoding.Default);
                            }
                            Text = "BrideTo (" + Settings.Default.
                                        Sys_BackRunZALRIVO + ")";
                        }
                        MyParameter.CheckRun_UHF();
                        if (MyParameter.Is_Run_UHF)
                            UHF_Function.WriteFileUHF(cPath);
                    } else {
                        // .zalrivo layout: bytes 0–514 are working row 3, byte 515 stays 0, and byte
                        // 516 holds ScannerNumbers_Tab cast to byte. LoadFileParameter reads bytes
                        // 515–516 back as one 16-bit number, high byte first.
                        byte[] bBuffer = new byte[517];
                        for (i = 0; i < 515; i++)
                            bBuffer[i] =
                                MyParameter.BarcodeSetTable[3, i];
                        bBuffer[516] = (byte)
                            MyParameter.ScannerNumbers_Tab;
                        File.WriteAllBytes(cPath, bBuffer);
                        if (MyParameter.IsMT820x(2))
                            Text = "BrideTo (" + Settings.Default.
                                Sys_BackRunZALRIVO + ")";
                        else
                            Text = "BrideTo (" + tssl_PathState.Text + ")";
                        // Only the .zalrivo branch sets RunSaveLoad.
                        RunSaveLoad = true;
                    }
                } else {
                    // Text export: TextParameter(0) walks the tree and writes the report to this
                    // path.
                    Settings.Default.Sys_SaveTextPath = cPath;
                    TextParameter(0);
                }
                // The message is skipped only when all three hold: MT820x, bRunType 0 and SwissQR;
                // in that case Save_QR_Edit shows its own. Cancelling the dialog writes nothing
                // and shows nothing.
                if (Show && (!MyParameter.IsMT820x(2) ||
                        MyParameter.bRunType != 0 ||
                        !MyParameter.Is_SwissQR)) {
                    MessageBox.Show(MyParameter.LanguageCollectStr[192],
                        MyParameter.DelText(MyParameter.LanguageCollectStr[23]));
                }
            }
        }
        /// <summary>
        /// In printed output, rows named here get one tab after their 70-character padding and all
        /// others get two. "Interface" gets one more tab in both Text_ListView and TextParameter.
        /// </summary>
        private bool Text2PrintCheck(string TxtStr) {
            if (TxtStr == "ABC / CX / Coupling - Codabar Adjacent required")
                return true;
            else if (TxtStr == "EAN-128 Customized FUNC1 character")
                return true;
            else if (TxtStr ==
                    "GS1 DataBar-14 Stacked / Omnidiectional")
                return true;
            else if (TxtStr ==
                    "GS1 DataBar-Limited Prefix number")
                return true;
            else if (TxtStr ==
                    "Set Code ID (GS1 DataBar-Limited)")
                return true;
            else if (TxtStr == "GS1 DataBar-Expanded Stacked")
                return true;
            else if (TxtStr ==
                    "GS1 DataBar-Expanded Length Min")
                return true;
            else if (TxtStr ==
                    "GS1 DataBar-Expanded Length Max")
                return true;
            else if (TxtStr ==
                    "Set Code ID (GS1 DataBar-Expanded)")
                return true;
            else
                return false;
        }
        /// <summary>
        /// Used for the file export: rows named here are padded to 70 characters plus a tab, and
        /// all others to 80 plus a tab.
        /// </summary>
        private bool Text2Check(string TxtStr) {
            if (TxtStr == "Anti-Sunlight (Toshiba CCD 1254)")
                return true;
            else if (TxtStr ==
                    "ABC / CX / Coupling - Codabar Adjacent required")
                return true;
            else if (TxtStr == "EAN-128 Customized FUNC1 character")
                return true;
            else if (TxtStr == "GS1 DataBar-14 Prefix number")
                return true;
            else if (TxtStr ==
                    "GS1 DataBar-14 Stacked / Omnidiectional")
                return true;
            else if (TxtStr ==
                    "GS1 DataBar-Limited Check digit")
                return true;
            else if (TxtStr ==
                    "GS1 DataBar-Limited Prefix number")
                return true;
            else if (TxtStr ==
                    "Set Code ID (GS1 DataBar-Limited)")
                return true;
            else if (TxtStr == "GS1 DataBar-Expanded Stacked")
                return true;
            else if (TxtStr ==
                    "GS1 DataBar-Expanded Length Min")
                return true;
            else if (TxtStr ==
                    "GS1 DataBar-Expanded Length Max")
                return true;
            else if (TxtStr ==
                    "Set Code ID (GS1 DataBar-Expanded)")
                return true;
            else
                return false;
        }
        /// <summary>
        /// Print mode only. It returns true for rows that are printed as a name line followed by a
        /// value line wrapped at 96 characters. A1 is the section index from TextParameter and
        /// Run_i the row: section 25 wraps every row, section 26 only row 0, section 21 only row 7,
        /// and section 2 rows 2–3 or 3–4 depending on the line mask.
        /// </summary>
        private bool Chk_NextPrint(byte Mode, int A1, int Run_i) {
            if (Mode != 1) return false;
            if (A1 == 2 && (Run_i == 2 || Run_i == 3)
                    && MyParameter.Check_RunLineType("1111010000"))
                return true;
            else if (A1 == 2 && (Run_i == 3 || Run_i == 4)
                    && MyParameter.Check_RunLineType("0000101110"))
                return true;
            else if (A1 == 21 && Run_i == 7)
                return true;
            else if (A1 == 25)
                return true;
            else if (A1 == 26 && Run_i == 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Appends one section for what listView1 currently shows: a blank line, the title in angle
        /// brackets, and a header with 86 spaces between the column names. Then come a rule of 110
        /// dashes (export) or 150 (print), one line per row, and a rule of 70 or 74 equals signs.
        /// Each SelectedText assignment inserts at the caret of ObjText, so sections build up in
        /// call order.
        /// </summary>
        private void Text_ListView(byte Mode, string Titles) {
            ObjText.SelectedText = "\r\n";
            ObjText.SelectedText = " <" + Titles + ">\r\n";
            ObjText.SelectedText = "            " + vch_Property.Text +
                MyParameter.FixedText(' ', 86) + vch_Parameter.Text + "\r\n";
            if (Mode == 0)
                ObjText.SelectedText = MyParameter.FixedText('-', 110) + "\r\n";
                else
                ObjText.SelectedText = MyParameter.FixedText('-', 150) + "\r\n";
            for (int i = 0; i < listView1.Items.Count; i++) {
                if (Mode == 1) {
                    if (Text2PrintCheck(listView1.Items[i].SubItems[0].Text))
                        ObjText.SelectedText = "   " + listView1.Items[i].SubItems[0].Text.
                                PadRight(70, ' ') + "\t";
                    else
                        ObjText.SelectedText = "   " + listView1.Items[i].SubItems[0].Text.
                                PadRight(70, ' ') + "\t\t";
                    if (listView1.Items[i].SubItems[0].Text == "Interface")
                        ObjText.SelectedText += "\t";
                } else {
                    if (Text2Check(listView1.Items[i].SubItems[0].Text))
                        ObjText.SelectedText = "   " + listView1.Items[i].SubItems[0].Text.
                                PadRight(70, ' ') + "\t";
                    else
                        ObjText.SelectedText = "   " + listView1.Items[i].SubItems[0].Text.
                                PadRight(80, ' ') + "\t";
                }
                ObjText.SelectedText += listView1.Items[i].SubItems[1].Text + "\r\n";
            }
            if (Mode == 0)
                ObjText.SelectedText = MyParameter.FixedText('=', 70) + "\r\n";
            else
                ObjText.SelectedText = MyParameter.FixedText('=', 74) + "\r\n";
            ObjText.SelectedText = "\r\n";
        }
        /// <summary>
        /// Builds the whole report by selecting tree nodes one after another, so that AfterSelect
        /// refills listView1 for each, and copying the list after every selection. Mode 0 writes
        /// ObjText to Sys_SaveTextPath; mode 1 leaves it for printing and resets checkPrintCount.
        /// The user's tree selection moves in the process.
        /// </summary>
        private void TextParameter(byte Mode) {
            ObjText.Clear();
            ObjText.Font = new Font("Tahoma", 9);
            // Line type 200: each grandchild becomes a section, or the child itself when it has no
            // grandchildren. Nodes whose list comes out empty are skipped.
            if (Settings.Default.Run_LineType == 200) {
                int i, j, k;
                string ctext;
                for (i = 0; i < treeView1.Nodes.Count; i++) {
                    if (treeView1.Nodes[i].Nodes.Count > 0) {
                        for (j = 0; j < treeView1.Nodes[i].Nodes.Count; j++) {
                            if (treeView1.Nodes[i].Nodes[j].Nodes.Count >
                                    0) {
                                for (k = 0; k < treeView1.Nodes[i].
                                        Nodes[j].Nodes.Count; k++) {
                                    if (k == 0) {
                                        treeView1.SelectedNode =
                                            treeView1.Nodes[i].
                                                Nodes[j].FirstNode;
                                        ctext = treeView1.Nodes[i].
                                            Nodes[j].FirstNode.Text;
                                    } else {
                                        treeView1.SelectedNode =
                                            treeView1.Nodes[i].
                                                Nodes[j].Nodes[k - 1].
                                                    NextNode;
                                        ctext = treeView1.Nodes[i].
                                            Nodes[j].Nodes[k - 1].
                                                NextNode.Text;
                                    }
                                    if (listView1.Items.Count > 0)
                                        Text_ListView(Mode, ctext);
                                }
                                // After a child's grandchildren, the group's first child is
                                // selected again before the next child is handled.
                                treeView1.SelectedNode =
                                            treeView1.Nodes[i].FirstNode;
                            } else if (treeView1.Nodes[i].Nodes[j].Nodes !=
                                    null) {
                                if (j == 0) {
                                    treeView1.SelectedNode =
                                            treeView1.Nodes[i].FirstNode;
                                    ctext = treeView1.Nodes[i].FirstNode.Text;
                                } else {
                                    treeView1.SelectedNode =
                                            treeView1.Nodes[i].Nodes[j - 1].
                                                NextNode;
                                    ctext = treeView1.Nodes[i].Nodes[j - 1].
                                            NextNode.Text;
                                }
                                if (listView1.Items.Count > 0)
                                        Text_ListView(Mode, ctext);
                            }
                        }
                    }
                }
            } else
            {
                // Other lines use up to 27 section slots. Slots 0, 3 and 21 start groups 0, 1 and
                // 2 and print their first child, stopping if that group does not exist. Every
                // other slot prints the node after child k and advances k. For example, at slot 4,
                // with group 1 started at slot 3, Nodes[1].Nodes[0].NextVisibleNode is printed and
                // k becomes 1.
                int i, j = 0, k = 0, Run_i = 0;
                for (i = 0; i < 27; i++) {
                    ObjText.SelectedText = "\r\n";
                    if (i == 0 || i == 3 || i == 21) {
                        if (i != 0) j++;
                        k = 0;
                        if (treeView1.Nodes.Count == j) {
                            break;
                        }
                        treeView1.SelectedNode = treeView1.Nodes[j].FirstNode;
                        ObjText.SelectedText =
                                " <" + treeView1.Nodes[j].FirstNode.Text + ">\r\n";
                    } else {
                        // Once k reaches the group's child count, the slots left before the next
                        // group start add only a blank line.
                        if (treeView1.Nodes[j].Nodes.Count == k) continue;
                        treeView1.SelectedNode =
                                treeView1.Nodes[j].Nodes[k].NextVisibleNode;
                        if (treeView1.SelectedNode == null) continue;
                        ObjText.SelectedText = " <" + treeView1.Nodes[j].
                                Nodes[k++].NextVisibleNode.Text + ">\r\n";
                    }
                    ObjText.SelectedText = "            " +
                            vch_Property.Text +
                            MyParameter.FixedText(' ', 86) +
                            vch_Parameter.Text + "\r\n";
                    if (Mode == 0)
                        ObjText.SelectedText = MyParameter.FixedText('-', 110) + 
                                "\r\n";
                    else
                        ObjText.SelectedText = MyParameter.FixedText('-', 150) +
                                "\r\n";
                    for (Run_i = 0; Run_i < listView1.Items.Count; Run_i++) {
                        // Row 2 of section 21 is left out.
                        if (i == 21 && Run_i == 2) {
                        } else {
                            if (Chk_NextPrint(Mode, i, Run_i)) {
                                ObjText.SelectedText = "   " +
                                        listView1.Items[Run_i].SubItems[0].Text + "\r\n";
                                // Long values are cut into 96-character pieces, each on its own
                                // line after the parameter header. A 200-character value gives
                                // pieces 0–95, 96–191 and 192–199.
                                if (listView1.Items[Run_i].SubItems[1].Text.Length >
                                        96) {
                                    int vC1 = 0;
                                    for (; vC1 < listView1.Items[Run_i].
                                            SubItems[1].Text.Length;
                                            vC1 += 96) {
                                        if (vC1 + 96 <
                                                listView1.Items[Run_i].
                                                SubItems[1].Text.Length) {
                                            ObjText.SelectedText = "    " +
                                                    vch_Parameter.Text + "     " +
                                                    listView1.Items[Run_i].
                                                    SubItems[1].Text.Substring(vC1, 96)
                                                    + "\r\n";
                                        }
                                        else {
                                            ObjText.SelectedText = "    " +
                                                    vch_Parameter.Text + "     " +
                                                    listView1.Items[Run_i].
                                                    SubItems[1].Text.Substring(
                                                    vC1, listView1.Items[Run_i].
                                                        SubItems[1].Text.
                                                        Length - vC1) + "\r\n";
                                        }
                                    }
                                } else {
                                    ObjText.SelectedText = "    " +
                                            vch_Parameter.Text + "     " +
                                            listView1.Items[Run_i].SubItems[1].Text + "\r\n";
                                }
                            } else {
                                if (Mode == 1) {
                                    if (Text2PrintCheck(listView1.Items[Run_i].SubItems[0].
                                            Text))
                                        ObjText.SelectedText = "   " +
                                                listView1.Items[Run_i].SubItems[0].Text.
                                                PadRight(70, ' ') + "\t";
                                    else
                                        ObjText.SelectedText = "   " +
                                                listView1.Items[Run_i].SubItems[0].Text.
                                                PadRight(70, ' ') + "\t\t";
                                    if (listView1.Items[Run_i].SubItems[0].Text == "Interface")
                                        ObjText.SelectedText += "\t";
                                } else {
                                    if (Text2Check(listView1.Items[Run_i].SubItems[0].Text))
                                        ObjText.SelectedText = "   " +
                                                listView1.Items[Run_i].SubItems[0].Text.
                                                PadRight(70, ' ') + "\t";
                                    else
                                        ObjText.SelectedText = "   " +
                                                listView1.Items[Run_i].SubItems[0].Text.
                                                PadRight(80, ' ') + "\t";
                                }
                                ObjText.SelectedText += listView1.Items[Run_i].
                                        SubItems[1].Text + "\r\n";
                            }
                        }
                    }
                    if (Mode == 0)
                        ObjText.SelectedText = MyParameter.FixedText('=', 70) + "\r\n";
                    else
                        ObjText.SelectedText = MyParameter.FixedText('=', 74) + "\r\n";
                    ObjText.SelectedText = "\r\n";
                    // The report ends after section 21 when byte 256 of row 3 is 0, and after
                    // section 18 on lines in mask "0000011110".
                    if (i == 21 && MyParameter.BarcodeSetTable[3, 256] == 0) {
                        break;
                    }
                    if (i == 18 && MyParameter.Check_RunLineType("0000011110")) {
                        break;
                    }
                }
            }
            if (Mode == 0)
                File.WriteAllText(Settings.Default.Sys_SaveTextPath, ObjText.Text);
            else
                checkPrintCount = 0;
        }
        /// <summary>
        /// Offers to save the current work, then opens a config file for the active back end. For
        /// MT820x or SwissQR it then offers a TFC file as well.
        /// </summary>
        private void tsmi_Open_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            CheckRunSave();
            if (Settings.Default.Run_LineType == 200)
            {
                if (Settings.Default.Sys_BackRunZALRIVO == "New")
                    openFileDialog1.FileName = "C:\\Test.cmds";
                else {
                    string M_V = Settings.Default.Sys_BackRunZALRIVO;
                    // Same .cmds name derivation, with the same 5-character minimum, as in
                    // SaveFileParameter.
                    if (M_V.Substring(M_V.Length - 5, 5) != ".cmds") {
                        M_V = M_V.Substring(0, M_V.Length - 4) +
                            ".cmds";
                    }
                    openFileDialog1.FileName = M_V;
                }
                openFileDialog1.DefaultExt = "cmds";
                openFileDialog1.Filter = "CMDS-File|*.cmds;*.CMDS;";
            } else {
                if (Settings.Default.Sys_BackRunZALRIVO == "New")
                    openFileDialog1.FileName = "C:\\Test.zalrivo";
                else
                    openFileDialog1.FileName = Settings.Default.Sys_BackRunZALRIVO;
                openFileDialog1.DefaultExt = "Zalrivo";
                openFileDialog1.Filter = "ZALRIVO-File|*.zalrivo;*.Zalrivo;*.ZALRIVO;*.bin";
            }
            RunSaveLoad = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)  {
                // NotRunChang is held true while loading because LoadFileParameter may set the
                // combo text. The RFID and UHF flags are cleared before the load.
                NotRunChang = true;
                OBJ_Parameter.RunMH_RFID = false;
                MyParameter.Is_Run_UHF = false;
                if (!LoadFileParameter(openFileDialog1.FileName, true))
                {
                    MessageBox.Show(MyParameter.LanguageCollectStr[193],
                        MyParameter.DelText(MyParameter.LanguageCollectStr[22]),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                } else {
                    // On success the path is stored. Line type 200 checks for UHF data and loads
                    // its tabs, and the list is refilled; only the .zalrivo branch sets
                    // RunSaveLoad.
                    Settings.Default.Sys_BackRunZALRIVO = openFileDialog1.FileName;
                    if (Settings.Default.Run_LineType == 200)
                    {
                        MyParameter.CheckRun_UHF();
                        if (MyParameter.Is_Run_UHF)
                            UHF_Function.LoadTabsD();
                        OBJ_T_L_View TLV = new OBJ_T_L_View();
                        TLV.TreeShowListView(listView1, MyParameter.TreeItemName);
                    }
                    else
                    {
                        T_L_ViewObj TLV = new T_L_ViewObj();
                        TLV.TreeShowListView(listView1, MyParameter.TreeItemName);
                        RunSaveLoad = true;
                    }
                    if (MyParameter.IsMT820x(2) || MyParameter.Is_SwissQR) {
                        tssl_PathState.Text = Settings.Default.QR_TFC_Path;
                        Text = "BrideTo (Config file, " +
                           Settings.Default.Sys_BackRunZALRIVO + ")";
                    } else {
                        tssl_PathState.Text = "Config file, " + Settings.Default.Sys_BackRunZALRIVO;
                        Text = "BrideTo (" + tssl_PathState.Text + ")";
                        // This success message appears only for scanners without TFC data; the
                        // others get theirs after the TFC step.
                        MessageBox.Show(MyParameter.LanguageCollectStr[192],
                            MyParameter.DelText(MyParameter.LanguageCollectStr[22]));
                    }
                    // Rebuilding reselects the previous group in the tree for the loaded line.
                    Reforming_TreeView();
                    treeView1.Focus();
                }
                NotRunChang = false;
            }
            // The TFC dialog opens for MT820x and SwissQR scanners even when the config dialog was
            // cancelled. The message appears when either file was loaded.
            if (MyParameter.IsMT820x(2) || MyParameter.Is_SwissQR) {
                openFileDialog1.FileName = Settings.Default.QR_TFC_Path;
                openFileDialog1.DefaultExt = "tfc";
                openFileDialog1.Filter = "TFC|*.tfc;*.Tfc;*.TFC";
                if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                    Settings.Default.QR_TFC_Path = openFileDialog1.FileName;
                    EditQR_Obj.Edit_Load_Group(Settings.Default.QR_TFC_Path);
                    RunSaveLoad = true;
                    tssl_PathState.Text = Settings.Default.QR_TFC_Path;
                }
                if (RunSaveLoad) MessageBox.Show(MyParameter.LanguageCollectStr[192],
                    MyParameter.DelText(MyParameter.LanguageCollectStr[22]));
            }
        }
        /// <summary>
        /// Loads a config file into the tables. It returns false when the file is missing, when a
        /// .zalrivo file has the wrong size, or when any line on line type 200 fails Chk_rCommand.
        /// Mode true writes row 3 as well as row 2 and sets CheckTableState to 2; Mode false fills
        /// row 2 only, for comparison. blSaveFile is cleared whenever the file is read.
        /// </summary>
        private bool LoadFileParameter(string sFilePath, bool Mode) {
            bool RbBol = true;
            if (!File.Exists(sFilePath)) return false;
            if (Settings.Default.Run_LineType == 200)
            {
                string[] remandLine =
                File.ReadAllLines(sFilePath, Encoding.Default);
                // Line type 200 clears the OBJ tables and then replays each line as a command.
                // Every line is processed even after a failure, and Mode has no effect.
                OBJ_Parameter.Clear_RunTMx();
                OBJ_OrderCheck OOC = new OBJ_OrderCheck();
                for (int i = 0; i < remandLine.Length; i++)
                {
                    MyParameter.ASK_MSG = OOC.Chk_rCommand(remandLine[i]);
                    if (MyParameter.ASK_MSG != 0) RbBol = false;
                }
                MyParameter.CheckTableState = 0;
            }
            else
            {
                byte[] bBuffer = File.ReadAllBytes(sFilePath);
                // A 515-byte file holds only the settings and keeps the current scanner. A
                // 517-byte file also names the scanner.
                if (bBuffer.Length != 515 && bBuffer.Length != 517)
                    return false;
                if (bBuffer.Length == 517) {
                    // Bytes 515 and 516 become two hex digits each and are parsed as one number,
                    // high byte first. For example, 0x00 and 0x9C give "009C", which is 156 and
                    // sets IsDT_MEQ to 2, as 160 does.
                    string cStr = Convert.ToString(bBuffer[515],
                            16).PadLeft(2, '0').ToUpper();
                    cStr += Convert.ToString(bBuffer[516],
                            16).PadLeft(2, '0').ToUpper();
                    MyParameter.ScannerNumbers_Tab = Convert.ToUInt16(
                            cStr, 16);
                    MyParameter.Is_SwissQR = MyParameter.IsMT820x(2);
                    if (MyParameter.ScannerNumbers_Tab == 156 ||
                            MyParameter.ScannerNumbers_Tab == 160)
                        MyParameter.IsDT_MEQ = 2;
                    else
                        MyParameter.IsDT_MEQ = 0;
                    // The new scanner's defaults, options and line settings are loaded, and the
                    // stored mode is shown in the combo.
                    MyParameter.ScannerDefault();
                    MyParameter.OptionScannerItem();
                    MyParameter.RunMachineLineS(
                            Settings.Default.Run_LineType);
                    tscb_MachineType.Text = Settings.Default.Run_LineMode;
                }
                for (int i = 0; i < 515; i++) {
                    MyParameter.BarcodeSetTable[2, i] = bBuffer[i];
                    if (Mode) {
                        MyParameter.BarcodeSetTable[3, i] = bBuffer[i];
                    }
                }
                if (Mode) MyParameter.CheckTableState = 2;
            }
            MyParameter.blSaveFile = false;
            return RbBol;
        }
        /// <summary>
        /// TextParameter(1) builds the report and resets checkPrintCount before the printer dialog
        /// appears. Print then raises PrintPage once per page.
        /// </summary>
        private void tsmi_Print_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            TextParameter(1);
            if (printDialog1.ShowDialog() == DialogResult.OK) {
                printDocument1.Print();
            }
        }
        /// <summary>
        /// Draws up to 61 lines per page, starting at checkPrintCount. The loop breaks only after
        /// drawing line index 60.
        /// </summary>
        private void printDocument1_PrintPage(object sender,
                PrintPageEventArgs e) {
            float LineY = 40;
            string MsgText = " ";
            int i = 0;
            e.Graphics.PageUnit = GraphicsUnit.Point;   // in points (0.72 x hundredths of an inch): Mono's libgdiplus prints text in points whatever the unit
            for (; checkPrintCount < ObjText.Lines.Length; i++) {
                MsgText = "          " + ObjText.Lines[checkPrintCount++];
                LineY = (40 + (18 * i)) * 0.72f;
                e.Graphics.DrawString(MsgText, new Font("Tahoma", 9), 
                    Brushes.Black, 0, LineY);
                if (i > 59) {
                    break;
                }
            }
            // More pages are requested while lines remain. After the last page the counter returns
            // to 0 and a completion message appears.
            if (checkPrintCount < ObjText.Lines.Length) e.HasMorePages = true;
            else {
                e.HasMorePages = false;
                checkPrintCount = 0;
                MessageBox.Show(MyParameter.LanguageCollectStr[227],
                    MyParameter.DelText(MyParameter.LanguageCollectStr[24]));
            }
        }
        /// <summary>
        /// SaveParameter(2) sets blProgramUpdate when confirmed and leaves bRunType. A non-zero
        /// bRunType refills row 3 in this program from row CheckTableState; bRunType 0 asks the
        /// scanner itself to restore its defaults. Lines other than 200 first call ScannerDefault.
        /// </summary>
        private void tsmi_Default_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            SaveParameter SDV = new SaveParameter(2);
            MyParameter.blProgramUpdate = false;
            MyParameter.bRunType = 0;
            SDV.ShowDialog();
            if (MyParameter.blProgramUpdate) {
                if (!(Settings.Default.Run_LineType == 200))
                    MyParameter.ScannerDefault();
                if (MyParameter.bRunType != 0) {
                    // CheckRunSave may offer a save and then sets bRunType to 0. The branch is
                    // already chosen, so this does not change the outcome here.
                    CheckRunSave();
                    // With CheckTableState 0 the result is marked unsaved and the title shows
                    // Disconnected; any other state clears blSaveFile.
                    if (MyParameter.CheckTableState == 0) {
                        MyParameter.blSaveFile = true;
                        if (!(Settings.Default.Run_LineType == 200))
                        {
                            Settings.Default.Sys_BackRunZALRIVO = "Disconnected";
                            if (MyParameter.IsMT820x(2)) {
                                tssl_PathState.Text = Settings.Default.QR_TFC_Path;
                                Text = "BrideTo (Disconnected)";
                            }
                            else {
                                tssl_PathState.Text = Settings.Default.Sys_BackRunZALRIVO;
                                Text = "BrideTo (" + tssl_PathState.Text + ")";
                            }
                        }
                        else if (MyParameter.Is_SwissQR)
                        {
                            tssl_PathState.Text = "Disconnected";
                            Text = "BrideTo (Disconnected)";
                        }
                    }
                    else
                        MyParameter.blSaveFile = false;
                    // Row 3 of every table is copied from the row named by CheckTableState. This
                    // includes the 29 MH_XXX entries, which Load does not copy.
                    int i;
                    if (Settings.Default.Run_LineType == 200)
                    {
                        for (i = 0; i < 137; i++)
                            OBJ_Parameter.MG_XXX[3, i] =
                                OBJ_Parameter.MG_XXX[(byte)MyParameter.CheckTableState, i];
                        for (i = 0; i < 86; i++)
                            OBJ_Parameter.MR_XXX[3, i] =
                                OBJ_Parameter.MR_XXX[(byte)MyParameter.CheckTableState, i];
                        for (i = 0; i < 50; i++)
                            OBJ_Parameter.MT_XXX[3, i] =
                                OBJ_Parameter.MT_XXX[(byte)MyParameter.CheckTableState, i];
                        for (i = 0; i < 84; i++)
                        {
                            int j;
                            for (j = 0; j < 17; j++)
                                OBJ_Parameter.MS_XXX[3, i, j] =
                                    OBJ_Parameter.MS_XXX[
                                        (byte)MyParameter.CheckTableState, i, j];
                        }
                        for (i = 0; i < 604; i++)
                            OBJ_Parameter.ME_XXX[3, i] =
                                OBJ_Parameter.ME_XXX[(byte)MyParameter.CheckTableState, i];
                        for (i = 0; i < 29; i++)
                            OBJ_Parameter.MH_XXX[3, i] =
                                OBJ_Parameter.MH_XXX[(byte)MyParameter.CheckTableState, i];
                        OBJ_T_L_View TLV = new OBJ_T_L_View();
                        TLV.TreeShowListView(listView1, MyParameter.TreeItemName);
                    }
                    else
                    {
                        for (i = 0; i < 515; i++)
                            MyParameter.BarcodeSetTable[3, i] =
                                MyParameter.BarcodeSetTable[
                                    (byte)MyParameter.CheckTableState, i];
                        T_L_ViewObj TLV = new T_L_ViewObj();
                        TLV.TreeShowListView(listView1, MyParameter.TreeItemName);
                    }
                    MessageBox.Show(MyParameter.LanguageCollectStr[192],
                        MyParameter.LanguageCollectStr[25]);
                    treeView1.Focus();
                } else {
                    MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[211] +
                            MyParameter.LanguageCollectStr[210];
                    EnabledFormObj(false);
                    byte RbTe;
                    // Line type 200 sends the text command "{M DEFW}"; the other lines call
                    // Get_Machinery_Set(0, 0). Get_Communication runs only when that call returns
                    // 0.
                    if (Settings.Default.Run_LineType == 200)
                    {
                        New_Communication_Obj NCO = new New_Communication_Obj();
                        RbTe = NCO.Get_Machinery_Set(
                            Encoding.Default.GetBytes("{M DEFW}"), 0);
                        if (RbTe == 0)
                            NCO.Get_Communication();
                    }
                    else
                    {
                        ZALRIVO_Communication SCC = new ZALRIVO_Communication();
                        RbTe = SCC.Get_Machinery_Set(0, 0);
                        if (RbTe == 0)
                            SCC.Get_Communication(true, 3);
                    }
                    // Lines in mask "0000011110", and scanners for which Check_WaitMachine is
                    // true, wait 5 seconds before the result is reported.
                    if (MyParameter.Check_RunLineType("0000011110") ||
                            MyParameter.Check_WaitMachine())
                        Thread.Sleep(5000);
                    if (RbTe == 0) {
                        ShowInterface();
                        MyParameter.LineMessage.Text = "Scanner " +
                            MyParameter.LanguageCollectStr[25] + " : " +
                            MyParameter.LanguageCollectStr[192];
                        MessageBox.Show(
                            MyParameter.LanguageCollectStr[192],
                            "Scanner " + MyParameter.LanguageCollectStr[25]);
                    } else {
                        MyParameter.LineMessage.Text = "Scanner " +
                            MyParameter.LanguageCollectStr[25] + " : " +
                            ErrorMessage(RbTe);
                        MessageBox.Show(ErrorMessage(RbTe),
                            "Scanner " + MyParameter.LanguageCollectStr[25],
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    EnabledFormObj(true);
                    treeView1.Focus();
                }
            }
        }
        /// <summary>
        /// Reads the scanner's settings into the working row. When called with bRunType 11 from
        /// Load or LoopCommunication it skips the save offer and the confirmation. A failure during
        /// such a read on line type 200 sets bRunType to 13 so the start-up loop tries again.
        /// </summary>
        private void tsmi_Read_Click(object sender, System.EventArgs e) {
            if (MyParameter.bRunType != 11) {
                toolStrip1_Click(sender, e);
                CheckRunSave();
                if (MessageBox.Show(MyParameter.LanguageCollectStr[58] + "\r\n" +
                        MyParameter.LanguageCollectStr[204],
                        MyParameter.LanguageCollectStr[27],
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    return;
                MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[211] +
                                MyParameter.LanguageCollectStr[210];
            }
            EnabledFormObj(false);
            OBJ_Parameter.RunMH_RFID = false;
            byte RbTe;
            if (Settings.Default.Run_LineType == 200)
            {
                // Line type 200 clears its flags and tables first, then starts with "{M VERR}" in
                // mode 1. The SwissQR groups, main data and UHF data are read only when that
                // returns 0.
                MyParameter.O_IsEuropeType = 0;
                OBJ_Parameter.RunMTE = false;
                OBJ_Parameter.Clear_RunTMx();
                MyParameter.Is_Run_UHF = false;
                New_Communication_Obj NCO = new New_Communication_Obj();
                MyParameter.Is_SwissQR = false;
                RbTe = NCO.Get_Machinery_Set(
                    Encoding.Default.GetBytes("{M VERR}"), 1);
                if (RbTe == 0)
                {
                    MyParameter.CheckTableState = 0;
                    if (MyParameter.Is_SwissQR)
                        EditQR_Obj.Edit_Read_Group(1);
                    NCO.Get_Communication();
                    MyParameter.CheckRun_UHF();
                    if (MyParameter.Is_Run_UHF) {
                        myProgress.CloseProgress();
                        MyParameter.LineMessage.Text = "Read ... UHF";
                        UHF_Function.UHF_ReadWriteSet(0);
                        UHF_Function.LoadTabsD();
                    }
                }
                myProgress.CloseProgress();
            }
            else
            {
                // Other lines read into row 1 and copy it to row 3. CheckTableState is set to 1,
                // so CheckRunSave compares with, and Default restores from, the values just read.
                ZALRIVO_Communication SCC = new ZALRIVO_Communication();
                RbTe = SCC.Get_Machinery_Set(1, 1);
                if (RbTe == 0)
                {
                    MyParameter.CheckTableState = 1;
                    for (int i = 0; i < 515; i++)
                        MyParameter.BarcodeSetTable[3, i] =
                            MyParameter.BarcodeSetTable[1, i];
                    SCC.Get_Communication(true, 3);
                }
            }
            if (RbTe == 0) {
                MyParameter.blSaveFile = false;
                if (MyParameter.IsMT820x(2) || MyParameter.Is_SwissQR) {
                    tssl_PathState.Text = Settings.Default.QR_TFC_Path;
                    if (MyParameter.Is_SwissQR)
                        Text = "BrideTo (Connected, " + MyParameter.M_EzU_Vers +
                                ")";
                    else
                        Text = "BrideTo (Connected)";
                } else {
                    // A version longer than 8 characters is shown in the status bar; otherwise
                    // only "Connected" is shown.
                    if (MyParameter.M_EzU_Vers.Length > 8)
                        tssl_PathState.Text = "Connected, "
                            + MyParameter.M_EzU_Vers;
                    else
                        tssl_PathState.Text = "Connected";
                    Text = "BrideTo (" + tssl_PathState.Text + ")";
                }
                ShowInterface();
                MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[27] +
                            " : " + MyParameter.LanguageCollectStr[192];
                MessageBox.Show(MyParameter.LanguageCollectStr[192],
                    MyParameter.LanguageCollectStr[27]);
                // The combo is locked once the device has reported a non-blank version, and left
                // enabled otherwise.
                if (MyParameter.M_EzU_Vers.Trim().Length > 0)
                    tscb_MachineType.Enabled = false;
                else
                {
                    if (!tscb_MachineType.Enabled) tscb_MachineType.Enabled = true;
                }
            }
            else {
                MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[27] +
                            " : " + ErrorMessage(RbTe);
                if (MyParameter.bRunType == 11 && Settings.Default.Run_LineType == 200)
                {
                    string RbText = "Retrieve Failed!\n";
                    RbText += "1. Please make sure interface is correctly selected.\n";
                    RbText += "2. If interface is correct, please select product genre other than ‘New’.\n";
                    MessageBox.Show(RbText, MyParameter.LanguageCollectStr[27],
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    MyParameter.bRunType = 13;
                }
                else
                {
                    MessageBox.Show(ErrorMessage(RbTe),
                        MyParameter.LanguageCollectStr[27],
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // After a failure the combo is enabled again.
                tscb_MachineType.Enabled = true;
            }
            EnabledFormObj(true);
            MyParameter.RunMachineLineS(Settings.Default.Run_LineType);
            // NotRunChang is held true while Text is set here, so tscb_MachineType_TextChanged
            // does not reset the working row that was just read; the line's defaults and options
            // are set as that handler sets them.
            if (tscb_MachineType.Text != Settings.Default.Run_LineMode) {
                MyParameter.Set_ScannerType();
                bool KeepNotRunChang = NotRunChang;
                NotRunChang = true;
                tscb_MachineType.Text = Settings.Default.Run_LineMode;
                NotRunChang = KeepNotRunChang;
                if (tscb_MachineType.Text == "New")
                    tsb_Match.Visible = false;
                else
                    tsb_Match.Visible = true;
            }
            // Here the list view class is chosen by whether the combo text is "New", not by line
            // type 200.
            if (tscb_MachineType.Text == "New")
            {
                OBJ_T_L_View TLV = new OBJ_T_L_View();
                TLV.TreeShowListView(listView1, MyParameter.TreeItemName);
            }
            else
            {
                T_L_ViewObj TLV = new T_L_ViewObj();
                TLV.TreeShowListView(listView1, MyParameter.TreeItemName);
            }
            Reforming_TreeView();
            treeView1.Focus();
        }
        /// <summary>
        /// Writes the working settings to the scanner after confirmation. Extra data goes first:
        /// UHF and SwissQR groups on line type 200, and the QR group on MT820x. A failed group
        /// write ends the command with error 6 before the main write is attempted.
        /// </summary>
        private void tsmi_Update_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            if (MessageBox.Show(MyParameter.LanguageCollectStr[57] + "\r\n" +
                    MyParameter.LanguageCollectStr[204],
                    MyParameter.LanguageCollectStr[26],
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information) == DialogResult.No)
            return;
            MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[211] +
                            MyParameter.LanguageCollectStr[210];
            EnabledFormObj(false);
            byte RbTe;
            if (Settings.Default.Run_LineType == 200)
            {
                MyParameter.CheckRun_UHF();
                if (MyParameter.Is_Run_UHF) {
                    myProgress.CloseProgress();
                    MyParameter.LineMessage.Text = "Write ... UHF";
                    UHF_Function.UHF_ReadWriteSet(1);
                    if (UHF_Function.IsRT_OK)
                        UHF_Function.LoadTabsD();
                }
                if (MyParameter.Is_SwissQR) {
                    if (!EditQR_Obj.Edit_Write_Group(1)) {
                        MyParameter.LineMessage.Text = MyParameter.
                                    LanguageCollectStr[26] + " : " +
                                    ErrorMessage(6);
                        MessageBox.Show(ErrorMessage(6),
                                    MyParameter.LanguageCollectStr[26],
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tscb_MachineType.Enabled = true;
                        EnabledFormObj(true);
                        treeView1.Focus();
                        return;
                    }
                }
                New_Communication_Obj NCO = new New_Communication_Obj();
                RbTe = NCO.Get_Machinery_Set(
                Encoding.Default.GetBytes("{M VERR}"), 2);
                if (RbTe == 0)
                    NCO.Get_Communication();
            }
            else
            {
                if (MyParameter.IsMT820x(2)) {
                    if (!EditQR_Obj.Edit_Write_Group(0)) {
                        MyParameter.LineMessage.Text = MyParameter.
                                    LanguageCollectStr[26] + " : " +
                                    ErrorMessage(6);
                        MessageBox.Show(ErrorMessage(6),
                                    MyParameter.LanguageCollectStr[26],
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tscb_MachineType.Enabled = true;
                        EnabledFormObj(true);
                        treeView1.Focus();
                        return;
                    }
                    // 100 ms pause between the QR group write and the main write.
                    Thread.Sleep(100);
                }
                ZALRIVO_Communication SCC = new ZALRIVO_Communication();
                RbTe = SCC.Get_Machinery_Set(3, 0);
                if (RbTe == 0)
                    SCC.Get_Communication(true, 3);
            }
            if (RbTe == 0) {
                ShowInterface();
                MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[26] +
                            " : " + MyParameter.LanguageCollectStr[192];
                if (MyParameter.Check_RunLineType("0000011110") ||
                        MyParameter.Check_WaitMachine())
                    Thread.Sleep(5000);
                // Byte 140 is the byte Run_LV_ItemEnter also checks. When it differs from the same
                // byte in row CheckTableState, language string 196 is added to the message.
                if (MyParameter.BarcodeSetTable[3, 140] !=
                        MyParameter.BarcodeSetTable[(byte)
                        MyParameter.CheckTableState, 140]) {
                    MessageBox.Show(
                            MyParameter.LanguageCollectStr[192] +
                            "\r\n" +
                            MyParameter.LanguageCollectStr[196],
                            MyParameter.LanguageCollectStr[26]);
                } else
                    MessageBox.Show(MyParameter.LanguageCollectStr[192],
                            MyParameter.LanguageCollectStr[26]);
                if (MyParameter.M_EzU_Vers.Trim().Length > 0)
                    tscb_MachineType.Enabled = false;
                else
                {
                    if (!tscb_MachineType.Enabled) tscb_MachineType.Enabled = true;
                }
            } else {
                MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[26] +
                            " : " + ErrorMessage(RbTe);
                MessageBox.Show(ErrorMessage(RbTe),
                            MyParameter.LanguageCollectStr[26],
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                tscb_MachineType.Enabled = true;
            }
            EnabledFormObj(true);
            treeView1.Focus();
        }
        /// <summary>
        /// Compares the scanner's settings with a reference; it does nothing on line type 200.
        /// After Get_Machinery_Set(1, 2) opens the link, SaveParameter(4) leaves bRunType: 1
        /// compares with the file at Sys_MatchPath (row 2), and any other value compares with the
        /// working row (row 3). When TableCheckState(1, row) returns true, the user may write that
        /// row to the scanner with Set_Machinery. Every path that does not call Set_Machinery
        /// closes the link itself.
        /// </summary>
        private void tsmi_Match_Click(object sender, System.EventArgs e) {
            if (Settings.Default.Run_LineType == 200) return;
            toolStrip1_Click(sender, e);
            CheckRunSave();
            MyParameter.LineMessage.Text = MyParameter.LanguageCollectStr[211] +
                            MyParameter.LanguageCollectStr[210];
            EnabledFormObj(false);
            ZALRIVO_Communication SCC = new ZALRIVO_Communication();
            byte RbTe = SCC.Get_Machinery_Set(1, 2);
            if (RbTe == 0) {
                MyParameter.LineMessage.Text = MyParameter.
                                LanguageCollectStr[78];
                SaveParameter SDV = new SaveParameter(4);
                MyParameter.blProgramUpdate = false;
                MyParameter.bRunType = 0;
                SDV.ShowDialog();
                if (MyParameter.blProgramUpdate) {
                    if (MyParameter.bRunType == 1) {
                        // bRunType briefly holds CheckTableState across LoadFileParameter(…,
                        // false), which fills row 2 only. The value is then put back, and bRunType
                        // becomes 2, the row to compare.
                        MyParameter.bRunType = MyParameter.CheckTableState;
                        if (LoadFileParameter(Settings.Default.Sys_MatchPath,
                                false)) {
                            MyParameter.CheckTableState = MyParameter.bRunType;
                            // LoadFileParameter cleared blSaveFile; it is set again here.
                            MyParameter.blSaveFile = true;
                            MyParameter.bRunType = 2;
                        } else {
                            MyParameter.LineMessage.Text = MyParameter.
                                    LanguageCollectStr[28] + " : " +
                                    MyParameter.LanguageCollectStr[218];
                            MessageBox.Show(MyParameter.LanguageCollectStr[218],
                                    MyParameter.LanguageCollectStr[28],
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            EnabledFormObj(true);
                            SCC.CloseCommunication();
                            return;
                        }
                    } else
                        MyParameter.bRunType = 3;
                    if (MyParameter.TableCheckState(1,
                            MyParameter.bRunType)) {
                        MyParameter.LineMessage.Text = MyParameter.
                                    LanguageCollectStr[209];
                        if (MessageBox.Show(MyParameter.
                                    LanguageCollectStr[209],
                                    MyParameter.LanguageCollectStr[28],
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning)
                                    == DialogResult.Yes) {
                            RbTe = SCC.Set_Machinery(MyParameter.bRunType);
                            if (RbTe == 0) {
                                MyParameter.LineMessage.Text = MyParameter.
                                    LanguageCollectStr[94] + " : " +
                                    MyParameter.LanguageCollectStr[192];
                                MessageBox.Show(MyParameter.LineMessage.Text,
                                    MyParameter.LanguageCollectStr[94]);
                            } else {
                                MyParameter.LineMessage.Text = MyParameter.
                                    LanguageCollectStr[28] + " : " +
                                    ErrorMessage(RbTe);
                                MessageBox.Show(ErrorMessage(RbTe),
                                    MyParameter.LanguageCollectStr[28],
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        } else
                            SCC.CloseCommunication();
                    } else {
                        MyParameter.LineMessage.Text = MyParameter.
                                    LanguageCollectStr[28] + " : " +
                                    MyParameter.LanguageCollectStr[192];
                        MessageBox.Show(MyParameter.LanguageCollectStr[192],
                            MyParameter.LanguageCollectStr[28]);
                        SCC.CloseCommunication();
                    }
                } else
                    SCC.CloseCommunication();
            } else {
                MyParameter.LineMessage.Text = MyParameter.
                        LanguageCollectStr[28] + " : " +
                        ErrorMessage(RbTe);
                MessageBox.Show(ErrorMessage(RbTe),
                        MyParameter.LanguageCollectStr[28],
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                SCC.CloseCommunication();
            }
            EnabledFormObj(true);
        }
        /// <summary>
        /// Firmware update. Line type 200 starts Flash\Uart_Ymode.exe and waits for it to exit.
        /// Other lines force interface 0 (RS232 in ShowInterface) in the stored settings and show
        /// the download dialog. They then either start Flash\Flash.exe or, once CheckFile accepts
        /// Sys_UpdatePath, send the file: bRunType 0 uses MTO_Update, 3 uses Xmodem_Update and any
        /// other value Ymodem_Update.
        /// </summary>
        private void tsmi_ProgramFlash_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            EnabledFormObj(false);
            if (Settings.Default.Run_LineType == 200)
            {
                string FN = MyParameter.ProgramPlace + "\\Flash\\Uart_Ymode.exe";
                string PN = "Uart_Ymode";
                string CN = "Uart_Ymode";
                // CheckSoftRun is polled after a one-second pause, with messages pumped while the
                // program runs. The window keeps repainting, but the handler does not return until
                // the program exits.
                MyParameter.RunSoftProgram(FN);
                Thread.Sleep(1000);
                while (MyParameter.CheckSoftRun(PN, CN))
                    Application.DoEvents();
            }
            else
            {
                Settings.Default.Sys_rInterface = 0;
                Communication fDownload = new Communication(0);
                fDownload.ShowDialog();
                if (MyParameter.blProgramUpdate) {
                    if (MyParameter.bRunType == 2) {
                        string FN = MyParameter.ProgramPlace + "\\Flash\\Flash.exe";
                        string PN = "Flash";
                        string CN = "FLASH MCU Programmer";
                        MyParameter.RunSoftProgram(FN);
                        Thread.Sleep(1000);
                        while (MyParameter.CheckSoftRun(PN, CN))
                            Application.DoEvents();
                    } else {
                        byte RbTe = MyParameter.CheckFile(
                                Settings.Default.Sys_UpdatePath, 0);
                        if (File.Exists(Settings.Default.Sys_UpdatePath)
                                && RbTe == 0) {
                            ZALRIVO_Communication SCC =
                                    new ZALRIVO_Communication();
                            MyParameter.LineMessage.Text =
                                    MyParameter.
                                    LanguageCollectStr[18] + " " +
                                    MyParameter.LanguageCollectStr[210];
                            if (MyParameter.bRunType == 0) {
                                RbTe = SCC.MTO_Update(Settings.Default.Sys_UpdatePath);
                            } else if (MyParameter.bRunType == 3) {
                                RbTe = SCC.Xmodem_Update(Settings.Default.Sys_UpdatePath);
                            } else {
                                RbTe = SCC.Ymodem_Update(Settings.Default.Sys_UpdatePath);
                            }
                            if (RbTe == 0) {
                                MyParameter.LineMessage.Text =
                                    MyParameter.LanguageCollectStr[18] + " : " +
                                    MyParameter.LanguageCollectStr[192];
                                FlashSuccess SPV = new FlashSuccess();
                                SPV.ShowDialog();
                            } else if (RbTe != 5) {
                                MyParameter.LineMessage.Text =
                                    MyParameter.LanguageCollectStr[18] +
                                    " : " + ErrorMessage(RbTe);
                                MessageBox.Show(ErrorMessage(RbTe),
                                    MyParameter.LanguageCollectStr[18],
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            } else
                                MyParameter.LineMessage.Text =
                                    MyParameter.LanguageCollectStr[18];
                        } else {
                            MyParameter.LineMessage.Text =
                                MyParameter.LanguageCollectStr[18] +
                                " : " + MyParameter.LanguageCollectStr[217];
                            MessageBox.Show(MyParameter.LanguageCollectStr[217],
                                    MyParameter.LanguageCollectStr[18],
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                ShowInterface();
            }
            EnabledFormObj(true);
            treeView1.Focus();
        }
        /// <summary>
        /// Opens the clone window at the main window's size. Lines other than 200 first need the
        /// SaveParameter(3) dialog to be confirmed.
        /// </summary>
        private void tsmi_CheckView_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            if (Settings.Default.Run_LineType == 200)
            {
                BarcodeClone BCV = new BarcodeClone();
                BCV.Size = new Size(Width, Height);
                BCV.ShowDialog();
            }
            else
            {
                SaveParameter SPV = new SaveParameter(3);
                MyParameter.blProgramUpdate = false;
                MyParameter.bRunType = 0;
                SPV.ShowDialog();
                if (MyParameter.blProgramUpdate) {
                    BarcodeClone BCV = new BarcodeClone();
                    BCV.Size = new Size(Width, Height);
                    BCV.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Line type 200 starts the external SybeVia program and waits for it;
        /// Main_ZALRIVO_FormClosing closes it at exit. Other line types open the in-app test window.
        /// </summary>
        private void tsmi_TestView_Click(object sender, System.EventArgs e) {
            if (Settings.Default.Run_LineType == 200)
            {
                string FN = MyParameter.ProgramPlace + "\\SybeVia.exe";
                string PN = "SybeVia";
                string CN = "SybeVia";
                // Same start-and-wait pattern as the flash tool. This branch does not call
                // toolStrip1_Click.
                MyParameter.RunSoftProgram(FN);
                Thread.Sleep(1000);
                while (MyParameter.CheckSoftRun(PN, CN))
                    Application.DoEvents();
            }
            else
            {
                toolStrip1_Click(sender, e);
                TestScan TVO = new TestScan();
                TVO.Size = new Size(Width, Height);
                TVO.ShowDialog();
                // The interface status is refreshed after the test window closes.
                ShowInterface();
            }
        }
        /// <summary>
        /// Stores the current size before the dialog so the dialog starts from it. When confirmed,
        /// the size, splitter, column widths, layout, texts and tree are all reapplied.
        /// WindowsCreate empties the tree, so Reforming_TreeView has to follow it.
        /// </summary>
        private void tsmi_Workplace_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            Workplace WPL = new Workplace();
            MyParameter.blProgramUpdate = false;
            Settings.Default.MainWidth = Size.Width;
            Settings.Default.MainHeight = Size.Height;
            WPL.Size = new Size(Width, Height);
            WPL.ShowDialog();
            if (MyParameter.blProgramUpdate) {
                Size = new Size(Settings.Default.MainWidth,
                        Settings.Default.MainHeight);
                splitContainer1.SplitterDistance = Settings.Default.
                        MainSplitterDistance;
                vch_Property.Width = Settings.Default.MainPropertyWidth;
                vch_Parameter.Width = Settings.Default.MainParameterWidth;
                WindowShow();
                WindowsCreate();
                Reforming_TreeView();
            }
            treeView1.Focus();
        }
        /// <summary>
        /// Each item flips its setting to the opposite of its current tick, and WindowShow then
        /// applies the layout and resets the ticks from the settings. For example, clicking a
        /// ticked Toolbar item sets Sys_Toolbar to false and hides the bar.
        /// </summary>
        private void tsmi_Toolbar_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            ToolStripMenuItem cTSI = (ToolStripMenuItem)sender;
            string cName = cTSI.Name;
            switch (cName) {
                case "tsmi_Toolbar":
                    Settings.Default.Sys_Toolbar = !cTSI.Checked;
                    break;
                case "tsmi_StatusBar":
                    Settings.Default.Sys_StatusBar = !cTSI.Checked;
                    break;
                case "tsmi_PromptPanel":
                    Settings.Default.Sys_Prompt = !cTSI.Checked;
                    break;
                default:
                    return;
            }
            WindowShow();
        }
        /// <summary>
        /// Uses the same language numbers as LanguageState. When LoadLanguage succeeds, the ticks,
        /// texts and tree are refreshed, and TreeItemName is cleared before the tree prompt is
        /// shown.
        /// </summary>
        private void tsmi_SetLanguage_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            ToolStripMenuItem cTSI = (ToolStripMenuItem)sender;
            string cName = cTSI.Name;
            switch (cName)
            {
                case "tsmi_English":
                    Settings.Default.Language = 0;
                    break;
                case "tsmi_Definition":
                    Settings.Default.Language = 1;
                    break;
                case "tsmi_Traditional":
                    Settings.Default.Language = 2;
                    break;
                case "tsmi_Japanese":
                    Settings.Default.Language = 3;
                    break;
                default:
                    return;
            }
            if (MyParameter.LoadLanguage()) {
                LanguageState();
                WindowsCreate();
                Reforming_TreeView();
                ShowPrompt CSP = new ShowPrompt();
                MyParameter.TreeItemName = "";
                CSP.TreeShowPrompt(txt_Prompt);
            }
        }
        /// <summary>
        /// Disposes the floating editor controls that MyParameter keeps for list editing, so none
        /// stay on screen when another command runs, and resets bObj_RunType from 1 to 0. Most
        /// handlers call it first, and clicks on the bars and the left panel call it directly.
        /// </summary>
        private void toolStrip1_Click(object sender, System.EventArgs e) {
            if (MyParameter.bObj_RunType == 1) MyParameter.bObj_RunType = 0;
            if (MyParameter.Obj_ButtonSave != null)
                MyParameter.Obj_ButtonSave.Dispose();
            if (MyParameter.Obj_ButtonExit != null)
                MyParameter.Obj_ButtonExit.Dispose();
            if (MyParameter.Obj_NUD_Sec != null)
                MyParameter.Obj_NUD_Sec.Dispose();
            if (MyParameter.Obj_NUD_Minute != null)
                MyParameter.Obj_NUD_Minute.Dispose();
            if (MyParameter.Obj_LabelShow != null)
                MyParameter.Obj_LabelShow.Dispose();
            if (MyParameter.ObjComboBox != null)
                MyParameter.ObjComboBox.Dispose();
            if (MyParameter.ObjTextBox != null)
                MyParameter.ObjTextBox.Dispose();
            if (MyParameter.ObjNUD_Int != null)
                MyParameter.ObjNUD_Int.Dispose();
        }
        private void tsmi_Help_Click(object sender, System.EventArgs e) {
            toolStrip1_Click(sender, e);
            MyParameter.CallHelpRun();
        }
        /// <summary>
        /// F1 on the form goes to the same help call as the Help menu item.
        /// </summary>
        private void Main_ZALRIVO_HelpRequested(object sender,
                HelpEventArgs hlpevent) {
            toolStrip1_Click(sender, hlpevent);
            MyParameter.CallHelpRun();
        }
        /// <summary>
        /// Reads the UHF settings on demand; it returns at once unless Is_Run_UHF is set. The
        /// progress window is closed before and after, the tabs reload only when
        /// UHF_Function.IsRT_OK is set, and the tree is rebuilt.
        /// </summary>
        private void tsmi_UHFread_Click(object sender, System.EventArgs e) {
            if (!MyParameter.Is_Run_UHF) return;
            myProgress.CloseProgress();
            MyParameter.LineMessage.Text = "Read ... UHF";
            UHF_Function.UHF_ReadWriteSet(0);
            if (UHF_Function.IsRT_OK)
                UHF_Function.LoadTabsD();
            myProgress.CloseProgress();
            Reforming_TreeView();
        }
        /// <summary>
        /// Writes the UHF settings in the same way, but leaves the tree unchanged.
        /// </summary>
        private void tsmi_UHFsend_Click(object sender, System.EventArgs e) {
            if (!MyParameter.Is_Run_UHF) return;
            myProgress.CloseProgress();
            MyParameter.LineMessage.Text = "Write ... UHF";
            UHF_Function.UHF_ReadWriteSet(1);
            if (UHF_Function.IsRT_OK)
                UHF_Function.LoadTabsD();
            myProgress.CloseProgress();
        }
    }
}
