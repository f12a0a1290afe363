/*
 * Drives a serial-attached tag reader from a Windows Forms window. The user picks Read, Write,
 * Lock or Kill and fills in the bank, password, block range and an optional filter; Start then
 * builds a binary frame in SendBuf, adds a CRC and writes it to the port at 115200 baud. A
 * background thread polls the port and appends each chunk of received bytes to a shared ArrayList.
 * A UI timer walks that list, rebuilds reply frames byte by byte in CK_CMD, and prints the decoded
 * status or the read data into the rich text box. ClearArray must run before each new command, so
 * that SendLen starts at zero and the reply parser starts fresh; the first open also sends two
 * setup frames, and closing sends one more.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace UHF_TAG_AP
{
    public class MainF01 : Form
    {
        private IContainer components = null;

        /// <summary>
        /// Worker state. 0 makes the polling loop exit, 1 means the thread runs but does not read,
        /// 2 allows reading, and 3 marks a Read call in progress. F_CloseUART waits while the state
        /// is 3, so the port is not closed under a read.
        /// </summary>
        private byte ChkRun_T_State = 0;
        /// <summary>
        /// Received chunks, one byte array per Read call. The worker thread appends them,
        /// Timer_UART_Tick consumes them in order, and only ClearArray empties the list.
        /// </summary>
        private ArrayList MyObj_ArrD_UART = new ArrayList();
        private Thread Obj_MyThread_UART;
        /// <summary>
        /// Index of the next chunk the timer has not parsed yet. It is reset to 0 whenever the list
        /// is cleared, so it never points past the end.
        /// </summary>
        private int ObjArrayIndex = 0;
        /// <summary>
        /// Set once the setup frames have gone out on the first successful open, so later reopens
        /// skip them.
        /// </summary>
        private bool RunSet = false;
        /// <summary>
        /// Set while Timer_UART_Tick walks the chunk list, so a tick entered meanwhile returns
        /// without touching it.
        /// </summary>
        private bool ChkShow = false;
        /// <summary>
        /// Parser position in CK_CMD: after a byte is stored at index k it becomes k + 1, so at
        /// frame end it equals the frame length. ClearArray leaves it alone; the next 0xFF header
        /// resets it to 1.
        /// </summary>
        private int ChkOK = 0;
        /// <summary>
        /// Index of the last byte of the reply being parsed, which is the length byte plus 5. It is
        /// 0 while no frame is open, and that is what lets the next 0xFF start one.
        /// </summary>
        private int CK_Len;
        /// <summary>
        /// Status bytes taken from reply indices 3 and 4, which ChkR_CMD maps to messages. They are
        /// set to 0xFF when a header arrives and to 1 by ClearArray.
        /// </summary>
        private byte RS01 = 1;
        private byte RS02 = 1;
        /// <summary>
        /// Reply being assembled; each incoming byte is written at CK_CMD[ChkOK] before ChkOK moves
        /// on.
        /// </summary>
        private byte[] CK_CMD = new byte[300];
        /// <summary>
        /// Outgoing frame. SendCMD fills [0] with 0xFF and [1] with the length, the builders fill
        /// [2] onward, and SendCMD appends two CRC bytes after the payload.
        /// </summary>
        private byte[] SendBuf = new byte[300];
        /// <summary>
        /// Count of bytes stored from SendBuf[3] onward. Every builder adds one per byte it writes
        /// there and SendCMD adds 2 for the CRC, so it must be zeroed before a new frame is built.
        /// </summary>
        private byte SendLen = 0;
        /// <summary>
        /// Running CRC register; SendCMD seeds it with 0xFFFF and CalcCrc16 updates it.
        /// </summary>
        private UInt16 SendChecksum = 0;

        private System.Windows.Forms.ToolStrip TS_Menu;
        private System.Windows.Forms.ToolStripButton TSB_ColorFont;
        private System.Windows.Forms.ToolStripButton TSB_OpenClose;
        private System.Windows.Forms.RichTextBox RTB_Show;
        private System.Windows.Forms.ToolStripComboBox TSCB_Port;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.ToolStripComboBox TSCB_rMode;
        private System.Windows.Forms.ToolStripButton TSB_RunD;
        private System.Windows.Forms.ToolStripButton TSB_Clear;
        private System.Windows.Forms.Label lab_Bank;
        private System.Windows.Forms.ComboBox CB_Bank;
        private System.Windows.Forms.CheckBox CK_AccessPW;
        private System.Windows.Forms.TextBox txt_AccessPW;
        private System.Windows.Forms.GroupBox GB_Filter;
        private System.Windows.Forms.Label lab_F_Access;
        private System.Windows.Forms.Label lab_F_Data;
        private System.Windows.Forms.TextBox txt_F_Data;
        private System.Windows.Forms.Label lab_S_Access;
        private System.Windows.Forms.Label lab_ReadBlock;
        private System.Windows.Forms.Label lab_WriteData;
        private System.Windows.Forms.TextBox txt_WriteData;
        private System.Windows.Forms.Timer Timer_UART;
        private System.Windows.Forms.NumericUpDown NUD_F_Access;
        private System.Windows.Forms.NumericUpDown NUD_Start;
        private System.Windows.Forms.NumericUpDown NUD_ReadBlock;
        private System.Windows.Forms.ComboBox CB_FS_Type;
        private System.Windows.Forms.ComboBox CB_Lock;
        private System.Windows.Forms.Label lab_Lock;
        private System.Windows.Forms.Label lab_Prompt;
        private System.Windows.Forms.CheckBox CK_Match;

        /// <summary>
        /// Disposing the components container also disposes serialPort1 and Timer_UART, because
        /// both were created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The ranges and lengths set here are starting values: filter pointer
        /// 1–128, start 1–31, block count 1–32, and 56 and 128 characters for write and filter
        /// data. The TextChanged handlers below replace several of them at run time. Timer_UART
        /// keeps its default interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainF01));
            this.TS_Menu = new System.Windows.Forms.ToolStrip();
            this.TSB_ColorFont = new System.Windows.Forms.ToolStripButton();
            this.TSCB_rMode = new System.Windows.Forms.ToolStripComboBox();
            this.TSB_Clear = new System.Windows.Forms.ToolStripButton();
            this.TSB_OpenClose = new System.Windows.Forms.ToolStripButton();
            this.TSCB_Port = new System.Windows.Forms.ToolStripComboBox();
            this.TSB_RunD = new System.Windows.Forms.ToolStripButton();
            this.RTB_Show = new System.Windows.Forms.RichTextBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.lab_Bank = new System.Windows.Forms.Label();
            this.CB_Bank = new System.Windows.Forms.ComboBox();
            this.CK_AccessPW = new System.Windows.Forms.CheckBox();
            this.txt_AccessPW = new System.Windows.Forms.TextBox();
            this.GB_Filter = new System.Windows.Forms.GroupBox();
            this.CB_FS_Type = new System.Windows.Forms.ComboBox();
            this.NUD_F_Access = new System.Windows.Forms.NumericUpDown();
            this.txt_F_Data = new System.Windows.Forms.TextBox();
            this.lab_F_Data = new System.Windows.Forms.Label();
            this.lab_F_Access = new System.Windows.Forms.Label();
            this.CK_Match = new System.Windows.Forms.CheckBox();
            this.lab_S_Access = new System.Windows.Forms.Label();
            this.lab_ReadBlock = new System.Windows.Forms.Label();
            this.lab_WriteData = new System.Windows.Forms.Label();
            this.txt_WriteData = new System.Windows.Forms.TextBox();
            this.Timer_UART = new System.Windows.Forms.Timer(this.components);
            this.NUD_Start = new System.Windows.Forms.NumericUpDown();
            this.NUD_ReadBlock = new System.Windows.Forms.NumericUpDown();
            this.CB_Lock = new System.Windows.Forms.ComboBox();
            this.lab_Lock = new System.Windows.Forms.Label();
            this.lab_Prompt = new System.Windows.Forms.Label();
            this.TS_Menu.SuspendLayout();
            this.GB_Filter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_F_Access)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ReadBlock)).BeginInit();
            this.SuspendLayout();
            // 
            // TS_Menu
            // 
            this.TS_Menu.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TS_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSB_ColorFont,
            this.TSCB_rMode,
            this.TSB_Clear,
            this.TSB_OpenClose,
            this.TSCB_Port,
            this.TSB_RunD});
            this.TS_Menu.Location = new System.Drawing.Point(0, 0);
            this.TS_Menu.Name = "TS_Menu";
            this.TS_Menu.Size = new System.Drawing.Size(790, 27);
            this.TS_Menu.TabIndex = 0;
            this.TS_Menu.Text = "toolStrip1";
            // 
            // TSB_ColorFont
            // 
            this.TSB_ColorFont.Image = ((System.Drawing.Image)(resources.GetObject("TSB_ColorFont.Image")));
            this.TSB_ColorFont.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_ColorFont.Name = "TSB_ColorFont";
            this.TSB_ColorFont.Size = new System.Drawing.Size(78, 24);
            this.TSB_ColorFont.Text = "Setting";
            this.TSB_ColorFont.Click += new System.EventHandler(this.TSB_ColorFont_Click);
            // 
            // TSCB_rMode
            // 
            this.TSCB_rMode.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.TSCB_rMode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSCB_rMode.Items.AddRange(new object[] {
            "Read",
            "Write",
            "Lock",
            "Kill"});
            this.TSCB_rMode.Name = "TSCB_rMode";
            this.TSCB_rMode.Size = new System.Drawing.Size(80, 27);
            this.TSCB_rMode.Text = "Read";
            this.TSCB_rMode.Enter += new System.EventHandler(this.TSCB_Enter_Prompt);
            this.TSCB_rMode.TextChanged += new System.EventHandler(this.TSCB_rMode_TextChanged);
            // 
            // TSB_Clear
            // 
            this.TSB_Clear.Image = ((System.Drawing.Image)(resources.GetObject("TSB_Clear.Image")));
            this.TSB_Clear.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_Clear.Name = "TSB_Clear";
            this.TSB_Clear.Size = new System.Drawing.Size(65, 24);
            this.TSB_Clear.Text = "Clear";
            this.TSB_Clear.Click += new System.EventHandler(this.TSB_Clear_Click);
            // 
            // TSB_OpenClose
            // 
            this.TSB_OpenClose.Image = ((System.Drawing.Image)(resources.GetObject("TSB_OpenClose.Image")));
            this.TSB_OpenClose.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_OpenClose.Name = "TSB_OpenClose";
            this.TSB_OpenClose.Size = new System.Drawing.Size(67, 24);
            this.TSB_OpenClose.Text = "Open";
            this.TSB_OpenClose.Click += new System.EventHandler(this.TSB_OpenClose_Click);
            // 
            // TSCB_Port
            // 
            this.TSCB_Port.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSCB_Port.Name = "TSCB_Port";
            this.TSCB_Port.Size = new System.Drawing.Size(150, 27);
            // 
            // TSB_RunD
            // 
            this.TSB_RunD.Image = ((System.Drawing.Image)(resources.GetObject("TSB_RunD.Image")));
            this.TSB_RunD.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_RunD.Name = "TSB_RunD";
            this.TSB_RunD.Size = new System.Drawing.Size(62, 24);
            this.TSB_RunD.Text = "Start";
            this.TSB_RunD.Click += new System.EventHandler(this.TSB_RunD_Click);
            // 
            // RTB_Show
            // 
            this.RTB_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RTB_Show.Location = new System.Drawing.Point(0, 200);
            this.RTB_Show.Name = "RTB_Show";
            this.RTB_Show.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.RTB_Show.Size = new System.Drawing.Size(790, 360);
            this.RTB_Show.TabIndex = 13;
            this.RTB_Show.Text = "";
            this.RTB_Show.Enter += new System.EventHandler(this.RTB_Enter_Prompt);
            // 
            // lab_Bank
            // 
            this.lab_Bank.AutoSize = true;
            this.lab_Bank.Location = new System.Drawing.Point(3, 30);
            this.lab_Bank.Name = "lab_Bank";
            this.lab_Bank.Size = new System.Drawing.Size(38, 38);
            this.lab_Bank.TabIndex = 14;
            this.lab_Bank.Text = "Tag\r\nInfo";
            // 
            // CB_Bank
            // 
            this.CB_Bank.FormattingEnabled = true;
            this.CB_Bank.Location = new System.Drawing.Point(50, 35);
            this.CB_Bank.Name = "CB_Bank";
            this.CB_Bank.Size = new System.Drawing.Size(130, 27);
            this.CB_Bank.TabIndex = 1;
            this.CB_Bank.Enter += new System.EventHandler(this.CB_Enter_Prompt);
            this.CB_Bank.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NoInput_KeyPress);
            this.CB_Bank.TextChanged += new System.EventHandler(this.CB_Bank_TextChanged);
            // 
            // CK_AccessPW
            // 
            this.CK_AccessPW.AutoSize = true;
            this.CK_AccessPW.Location = new System.Drawing.Point(205, 30);
            this.CK_AccessPW.Name = "CK_AccessPW";
            this.CK_AccessPW.Size = new System.Drawing.Size(95, 42);
            this.CK_AccessPW.TabIndex = 2;
            this.CK_AccessPW.Text = "Access\r\nPassword";
            this.CK_AccessPW.UseVisualStyleBackColor = true;
            this.CK_AccessPW.Enter += new System.EventHandler(this.CK_Enter_Prompt);
            // 
            // txt_AccessPW
            // 
            this.txt_AccessPW.Location = new System.Drawing.Point(300, 35);
            this.txt_AccessPW.MaxLength = 8;
            this.txt_AccessPW.Name = "txt_AccessPW";
            this.txt_AccessPW.Size = new System.Drawing.Size(120, 27);
            this.txt_AccessPW.TabIndex = 3;
            this.txt_AccessPW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Hexadecimal_KeyPress);
            this.txt_AccessPW.Enter += new System.EventHandler(this.Txt_Enter_Prompt);
            // 
            // GB_Filter
            // 
            this.GB_Filter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_Filter.Controls.Add(this.CB_FS_Type);
            this.GB_Filter.Controls.Add(this.NUD_F_Access);
            this.GB_Filter.Controls.Add(this.txt_F_Data);
            this.GB_Filter.Controls.Add(this.lab_F_Data);
            this.GB_Filter.Controls.Add(this.lab_F_Access);
            this.GB_Filter.Controls.Add(this.CK_Match);
            this.GB_Filter.Location = new System.Drawing.Point(0, 130);
            this.GB_Filter.Name = "GB_Filter";
            this.GB_Filter.Size = new System.Drawing.Size(790, 60);
            this.GB_Filter.TabIndex = 8;
            this.GB_Filter.TabStop = false;
            // 
            // CB_FS_Type
            // 
            this.CB_FS_Type.FormattingEnabled = true;
            this.CB_FS_Type.Items.AddRange(new object[] {
            "No filtering",
            "EPC",
            "TID",
            "USER"});
            this.CB_FS_Type.Location = new System.Drawing.Point(65, 22);
            this.CB_FS_Type.Name = "CB_FS_Type";
            this.CB_FS_Type.Size = new System.Drawing.Size(100, 27);
            this.CB_FS_Type.TabIndex = 9;
            this.CB_FS_Type.Enter += new System.EventHandler(this.CB_Enter_Prompt);
            this.CB_FS_Type.TextChanged += new System.EventHandler(this.CB_FS_Type_TextChanged);
            // 
            // NUD_F_Access
            // 
            this.NUD_F_Access.Location = new System.Drawing.Point(250, 22);
            this.NUD_F_Access.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.NUD_F_Access.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_F_Access.Name = "NUD_F_Access";
            this.NUD_F_Access.Size = new System.Drawing.Size(70, 27);
            this.NUD_F_Access.TabIndex = 11;
            this.NUD_F_Access.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_F_Access.ValueChanged += new System.EventHandler(this.NUD_F_Access_ValueChanged);
            this.NUD_F_Access.Enter += new System.EventHandler(this.NUD_Enter_Prompt);
            // 
            // txt_F_Data
            // 
            this.txt_F_Data.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_F_Data.Location = new System.Drawing.Point(390, 12);
            this.txt_F_Data.MaxLength = 128;
            this.txt_F_Data.Multiline = true;
            this.txt_F_Data.Name = "txt_F_Data";
            this.txt_F_Data.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_F_Data.Size = new System.Drawing.Size(400, 45);
            this.txt_F_Data.TabIndex = 12;
            this.txt_F_Data.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Hexadecimal_KeyPress);
            this.txt_F_Data.Enter += new System.EventHandler(this.Txt_Enter_Prompt);
            // 
            // lab_F_Data
            // 
            this.lab_F_Data.AutoSize = true;
            this.lab_F_Data.Location = new System.Drawing.Point(340, 15);
            this.lab_F_Data.Name = "lab_F_Data";
            this.lab_F_Data.Size = new System.Drawing.Size(44, 38);
            this.lab_F_Data.TabIndex = 21;
            this.lab_F_Data.Text = "Filter\r\nData";
            // 
            // lab_F_Access
            // 
            this.lab_F_Access.AutoSize = true;
            this.lab_F_Access.Location = new System.Drawing.Point(180, 15);
            this.lab_F_Access.Name = "lab_F_Access";
            this.lab_F_Access.Size = new System.Drawing.Size(64, 38);
            this.lab_F_Access.TabIndex = 20;
            this.lab_F_Access.Text = "Starting\r\nPointer";
            // 
            // CK_Match
            // 
            this.CK_Match.AutoSize = true;
            this.CK_Match.Location = new System.Drawing.Point(5, 24);
            this.CK_Match.Name = "CK_Match";
            this.CK_Match.Size = new System.Drawing.Size(63, 23);
            this.CK_Match.TabIndex = 22;
            this.CK_Match.Text = "Filter";
            this.CK_Match.UseVisualStyleBackColor = true;
            this.CK_Match.Enter += new System.EventHandler(this.CK_Enter_Prompt);
            // 
            // lab_S_Access
            // 
            this.lab_S_Access.AutoSize = true;
            this.lab_S_Access.Location = new System.Drawing.Point(1, 85);
            this.lab_S_Access.Name = "lab_S_Access";
            this.lab_S_Access.Size = new System.Drawing.Size(64, 38);
            this.lab_S_Access.TabIndex = 16;
            this.lab_S_Access.Text = "Starting\r\nBlock";
            // 
            // lab_ReadBlock
            // 
            this.lab_ReadBlock.AutoSize = true;
            this.lab_ReadBlock.Location = new System.Drawing.Point(130, 85);
            this.lab_ReadBlock.Name = "lab_ReadBlock";
            this.lab_ReadBlock.Size = new System.Drawing.Size(46, 38);
            this.lab_ReadBlock.TabIndex = 17;
            this.lab_ReadBlock.Text = "Data\r\nBlock";
            // 
            // lab_WriteData
            // 
            this.lab_WriteData.AutoSize = true;
            this.lab_WriteData.Location = new System.Drawing.Point(250, 85);
            this.lab_WriteData.Name = "lab_WriteData";
            this.lab_WriteData.Size = new System.Drawing.Size(46, 38);
            this.lab_WriteData.TabIndex = 18;
            this.lab_WriteData.Text = "Write\r\nData";
            // 
            // txt_WriteData
            // 
            this.txt_WriteData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_WriteData.Location = new System.Drawing.Point(300, 80);
            this.txt_WriteData.MaxLength = 56;
            this.txt_WriteData.Multiline = true;
            this.txt_WriteData.Name = "txt_WriteData";
            this.txt_WriteData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_WriteData.Size = new System.Drawing.Size(490, 50);
            this.txt_WriteData.TabIndex = 7;
            this.txt_WriteData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Hexadecimal_KeyPress);
            this.txt_WriteData.Enter += new System.EventHandler(this.Txt_Enter_Prompt);
            // 
            // Timer_UART
            // 
            this.Timer_UART.Tick += new System.EventHandler(this.Timer_UART_Tick);
            // 
            // NUD_Start
            // 
            this.NUD_Start.Location = new System.Drawing.Point(64, 90);
            this.NUD_Start.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.NUD_Start.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_Start.Name = "NUD_Start";
            this.NUD_Start.Size = new System.Drawing.Size(50, 27);
            this.NUD_Start.TabIndex = 5;
            this.NUD_Start.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_Start.ValueChanged += new System.EventHandler(this.NUD_Start_ValueChanged);
            this.NUD_Start.Enter += new System.EventHandler(this.NUD_Enter_Prompt);
            // 
            // NUD_ReadBlock
            // 
            this.NUD_ReadBlock.Location = new System.Drawing.Point(180, 90);
            this.NUD_ReadBlock.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.NUD_ReadBlock.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_ReadBlock.Name = "NUD_ReadBlock";
            this.NUD_ReadBlock.Size = new System.Drawing.Size(50, 27);
            this.NUD_ReadBlock.TabIndex = 6;
            this.NUD_ReadBlock.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_ReadBlock.Enter += new System.EventHandler(this.NUD_Enter_Prompt);
            // 
            // CB_Lock
            // 
            this.CB_Lock.FormattingEnabled = true;
            this.CB_Lock.Items.AddRange(new object[] {
            "Temporary",
            "Unlock",
            "Permanent"});
            this.CB_Lock.Location = new System.Drawing.Point(470, 35);
            this.CB_Lock.Name = "CB_Lock";
            this.CB_Lock.Size = new System.Drawing.Size(100, 27);
            this.CB_Lock.TabIndex = 19;
            this.CB_Lock.Enter += new System.EventHandler(this.CB_Enter_Prompt);
            // 
            // lab_Lock
            // 
            this.lab_Lock.AutoSize = true;
            this.lab_Lock.Location = new System.Drawing.Point(430, 38);
            this.lab_Lock.Name = "lab_Lock";
            this.lab_Lock.Size = new System.Drawing.Size(41, 19);
            this.lab_Lock.TabIndex = 20;
            this.lab_Lock.Text = "Lock";
            // 
            // lab_Prompt
            // 
            this.lab_Prompt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_Prompt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_Prompt.ForeColor = System.Drawing.Color.Green;
            this.lab_Prompt.Location = new System.Drawing.Point(575, 34);
            this.lab_Prompt.Name = "lab_Prompt";
            this.lab_Prompt.Size = new System.Drawing.Size(210, 40);
            this.lab_Prompt.TabIndex = 21;
            this.lab_Prompt.Text = "Prompt";
            // 
            // MainF01
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 564);
            this.Controls.Add(this.lab_Prompt);
            this.Controls.Add(this.CB_Lock);
            this.Controls.Add(this.lab_Lock);
            this.Controls.Add(this.NUD_ReadBlock);
            this.Controls.Add(this.txt_WriteData);
            this.Controls.Add(this.lab_WriteData);
            this.Controls.Add(this.lab_ReadBlock);
            this.Controls.Add(this.txt_AccessPW);
            this.Controls.Add(this.CK_AccessPW);
            this.Controls.Add(this.CB_Bank);
            this.Controls.Add(this.lab_Bank);
            this.Controls.Add(this.RTB_Show);
            this.Controls.Add(this.TS_Menu);
            this.Controls.Add(this.NUD_Start);
            this.Controls.Add(this.lab_S_Access);
            this.Controls.Add(this.GB_Filter);
            this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "MainF01";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RW-TAG 20250101";
            this.Load += new System.EventHandler(this.MainF01_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_F1_FormClosing);
            this.TS_Menu.ResumeLayout(false);
            this.TS_Menu.PerformLayout();
            this.GB_Filter.ResumeLayout(false);
            this.GB_Filter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_F_Access)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_ReadBlock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// With any command-line argument, the port controls are hidden and the first real argument
        /// becomes the port name; MainF01_Load then opens it automatically. Without arguments, the
        /// name saved in the settings is used.
        /// </summary>
        public MainF01()
        {
            InitializeComponent();
            string[] cmds = Environment.GetCommandLineArgs();
            if (cmds.Length > 1)
            {
                TSB_OpenClose.Visible = false;
                TSCB_Port.Visible = false;
                byte count = 0;
                // count reaches 2 on cmds[1], so later arguments are ignored.
                foreach (string cmd in cmds)
                {
                    if (++count == 2)
                        TSCB_Port.Text = cmd;
                }
            }
            else
                TSCB_Port.Text = Properties.Settings.Default.rCommPort;

            // Fills the drop-down with the ports present now. The text chosen above stays even if
            // it is not in the list; F_OpenUART refuses it later.
            PortExists("", 1);
        }

        /// <summary>
        /// Runs the mode handler once so the bank list and the enabled controls match the initial
        /// Read mode. It opens the port straight away when the constructor hid the Open button.
        /// </summary>
        private void MainF01_Load(object sender, EventArgs e)
        {
            RTB_Show.Font = Properties.Settings.Default.ShowFont;
            RTB_Show.BackColor = Properties.Settings.Default.BackColor;
            TSCB_rMode_TextChanged(sender, e);
            if (TSB_OpenClose.Visible != true)
                TSB_OpenClose_Click(sender, e);
        }
        /// <summary>
        /// After the dialog closes, the display is refreshed from the saved settings only when
        /// MyFunction.bRunType is 1.
        /// </summary>
        private void TSB_ColorFont_Click(object sender, EventArgs e)
        {
            Form ColorFontForm = new ColorFont();
            ColorFontForm.ShowDialog();
            if (MyFunction.bRunType == 1)
            {
                RTB_Show.BackColor = Properties.Settings.Default.BackColor;
                RTB_Show.Font = Properties.Settings.Default.ShowFont;
            }
        }
        private void TSB_Clear_Click(object sender, EventArgs e)
        {
            if (RTB_Show.TextLength < 1) return;
            RTB_Show.Text = "";
        }
        /// <summary>
        /// Saves the port name and sets the state to 0 so the worker loop ends, then aborts the
        /// worker and closes the port. e.Cancel is set to false, so closing is not vetoed here.
        /// </summary>
        private void Main_F1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.rCommPort = TSCB_Port.Text;
            Properties.Settings.Default.Save();
            ChkRun_T_State = 0;
            if (Obj_MyThread_UART != null)
            {
                Obj_MyThread_UART.Abort();
                F_CloseUART();
            }
            e.Cancel = false;
        }

        /// <summary>
        /// Appends one line: a coloured prefix (-&gt;: in SendColor when Mode is true, &lt;-: in
        /// ReadColor otherwise), the text and a line break. Each SelectedText assignment at an
        /// empty selection inserts and moves past the insert, so the pieces land in order.
        /// </summary>
        private void ShowStr(string sData, Boolean Mode)
        {
            RTB_Show.SelectionStart = RTB_Show.TextLength;
            if (Mode == true)
            {
                RTB_Show.SelectionColor = Properties.Settings.Default.SendColor;
                RTB_Show.SelectedText = "->: ";
            }
            else
            {
                RTB_Show.SelectionColor = Properties.Settings.Default.ReadColor;
                RTB_Show.SelectedText = "<-: ";
            }
            RTB_Show.SelectedText = sData;
            RTB_Show.SelectedText = "\r\n";
            RTB_Show.ScrollToCaret();
        }

        /// <summary>
        /// Prints each byte as two upper-case hex digits plus a space; for example {0x0A, 0xFF}
        /// becomes "0A FF ". Only sent frames get a line break, so received bytes leave the line
        /// open for ChkR_CMD to add the result.
        /// </summary>
        private void ShowStr(byte[] sBuf, int sLen, Boolean Mode)
        {
            RTB_Show.SelectionStart = RTB_Show.TextLength;
            if (Mode == true)
            {
                RTB_Show.SelectionColor = Properties.Settings.Default.SendColor;
                RTB_Show.SelectedText = "->: ";
            }
            else
            {
                RTB_Show.SelectionColor = Properties.Settings.Default.ReadColor;
                RTB_Show.SelectedText = "<-: ";
            }
            for (int i = 0; i < sLen; i++)
                RTB_Show.SelectedText = Convert.ToString(sBuf[i], 16).PadLeft(2, '0').ToUpper() + " ";
            if (Mode) RTB_Show.SelectedText = "\r\n";
            RTB_Show.ScrollToCaret();
        }

        /// <summary>
        /// Mode 1 fills the port list; any other mode checks whether rPort exists. Names are cut at
        /// the first non-digit after "COM", so any extra characters after the digits are ignored in
        /// both uses. Mono's /dev/tty* names are taken whole.
        /// </summary>
        private bool PortExists(string rPort, byte Mode)
        {
            foreach (string PortName in SerialPort.GetPortNames())
            {
                if (PortName.Substring(0, 3) == "COM" || PortName.StartsWith("/dev/"))
                {
                    string CleanName = PortName;
                    for (int i = 3; i < PortName.Length && PortName[0] != '/'; i++)
                    {
                        byte[] CharCode = Encoding.Default.GetBytes(PortName.Substring(i, 1));
                        // 48 to 57 are the character codes of 0 to 9.
                        if (CharCode[0] > 57 || CharCode[0] < 48)
                        {
                            CleanName = PortName.Substring(0, i);
                            break;
                        }
                    }
                    // Every matching name is added in mode 1, so a second call would list each
                    // port twice; the constructor is the one caller with mode 1.
                    if (Mode == 1)
                        TSCB_Port.Items.Add(CleanName);
                    else if (CleanName == rPort)
                        return true;
                }
            }
            // Mode 1 also ends here after filling the list, so the result only means something in
            // check mode.
            return false;
        }

        /// <summary>
        /// Worker loop that runs until the state is 0. In state 2 it reads the waiting bytes into a
        /// new array and appends it to the shared list. When the state is not 2, it moves to 2 once
        /// the toolbar button reads Close, which happens after a successful open.
        /// </summary>
        private void Thread_ReadUART()
        {
            Int32 NumByte;
            Byte[] ByteArray;

            try
            {
                ChkRun_T_State = 1;
                while (ChkRun_T_State != 0)
                {
                    // A pause between polls: the window's events are the UI thread's to take.
                    Thread.Sleep(1);
                    if ((serialPort1 != null) && (ChkRun_T_State == 2))
                    {
                        if ((serialPort1.BytesToRead > 0) && (serialPort1.IsOpen))
                        {
                            NumByte = serialPort1.BytesToRead;
                            ByteArray = new Byte[NumByte];

                            // State 3 makes F_CloseUART wait until this read returns.
                            ChkRun_T_State = 3;    // Read Start           

                            NumByte = serialPort1.Read(ByteArray, 0, NumByte);

                            if (NumByte > 0)
                            {
                                MyObj_ArrD_UART.Add(ByteArray);
                            }

                            // Goes back to 2 only if nothing changed the state during the read, so
                            // a stop (0) or a close (1) set meanwhile is kept.
                            if (ChkRun_T_State == 3)
                                ChkRun_T_State = 2;    // Read End
                        }
                    }
                    else
                    {
                        if (TSB_OpenClose.Text == "Close")
                            ChkRun_T_State = 2;
                    }
                }
                Obj_MyThread_UART.Join();
            }
            catch (Exception)
            {
                ChkRun_T_State = 0;
                if (Obj_MyThread_UART != null) Obj_MyThread_UART.Abort();
            }

        }
        /// <summary>
        /// Returns false without a message when the name is not among the present ports. Otherwise
        /// it opens the port as 8 data bits, no parity and one stop bit, and raises DTR and RTS
        /// after opening. Open errors are logged as a send-side line and also return false.
        /// </summary>
        private bool F_OpenUART(String rPort)
        {
            try
            {
                if (this.PortExists(rPort, 0) == false)
                {
                    return false;
                }

                serialPort1.PortName = rPort;
                serialPort1.BaudRate = 115200;    // 鮑率 設定
                serialPort1.Parity = Parity.None;    // 檢查碼
                serialPort1.DataBits = 8;
                serialPort1.StopBits = StopBits.One;
                serialPort1.Open();
                serialPort1.DtrEnable = true;
                serialPort1.RtsEnable = true;
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                ShowStr("The COM Port may be in use and cannot be opened!", true);
                return false;
            }
            catch (Exception ex)
            {
                this.ShowStr(ex.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Pumps window messages while the worker is mid-read (state 3), then closes the port. It
        /// returns true only when the close throws nothing; the caller changes the button and the
        /// timer only in that case.
        /// </summary>
        private Boolean F_CloseUART()
        {
            try
            {
                if (serialPort1 != null)
                {
                    while (ChkRun_T_State == 3)
                        System.Windows.Forms.Application.DoEvents();
                    serialPort1.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                this.ShowStr(ex.Message, true);
            }
            return false;
        }

        /// <summary>
        /// Resets everything a command shares with its reply. It drops the received chunks and the
        /// read index, zeroes SendLen for the next frame and reseeds the CRC. It also sets both
        /// status bytes to 1 and clears CK_Len, so the parser waits for a fresh 0xFF header.
        /// </summary>
        private void ClearArray()
        {
            if (MyObj_ArrD_UART.Count > 0)
                MyObj_ArrD_UART.Clear();
            ObjArrayIndex = 0;
            SendLen = 0;
            SendChecksum = 0xFFFF;
            RS01 = 1;
            RS02 = 1;
            CK_Len = 0;
        }
        private void TSB_OpenClose_Click(object sender, EventArgs e)
        {
            if(TSB_OpenClose.Text == "Open")
            {
                if (this.F_OpenUART(TSCB_Port.Text) == true)
                {
                    // A new worker starts only if none exists or the last one reached state 0.
                    // After a Close the worker stays alive in state 1 and is reused.
                    if (ChkRun_T_State == 0 || Obj_MyThread_UART == null)
                    {
                        Obj_MyThread_UART = new Thread(this.Thread_ReadUART);
                        Obj_MyThread_UART.Start();
                    }

                    // State 2 lets the worker start reading.
                    ChkRun_T_State = 2;
                    TSB_OpenClose.Text = "Close";
                    Timer_UART.Enabled = true;
                    // On the first successful open, the first setup frame is FF 02 E0 00 02 plus
                    // two CRC bytes, 7 bytes in all. About half a second later, with one message
                    // pump in between, ClearArray discards whatever arrived for it. ClearArray
                    // also zeroes SendLen, which SendCMD had left at 4, so the next frame is built
                    // from zero.
                    if (RunSet == false)
                    {
                        //關閉Fast ID(如果有開Fast ID)
                        SendLen = 0;
                        SendBuf[2] = 0xE0;
                        SendBuf[3] = 0x00;
                        SendLen++;
                        SendBuf[4] = 0x02;    // Len
                        SendLen++;
                        SendCMD();
                        System.Threading.Thread.Sleep(250);
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(250);
                        ClearArray();
                        //RS485 Address
                        SendBuf[2] = 0x91;
                        // The second setup frame is FF 03 91 00 01 01 plus CRC.
                        SendBuf[3] = 0x00;
                        SendLen++;
                        SendBuf[4] = 0x01;    // Len
                        SendLen++;
                        SendBuf[5] = 0x01;
                        SendLen++;
                        SendCMD();
                        RunSet = true;
                    }
                }
            }
            else
            {
                //關閉Fast ID(如果有開Fast ID)
                SendLen = 0;
                // Before the port is closed, the same E0 00 command is sent with payload byte 03
                // and the same half-second pause, while the port is still open to write it.
                SendBuf[2] = 0xE0;
                SendBuf[3] = 0x00;
                SendLen++;
                SendBuf[4] = 0x03;    // Len
                SendLen++;
                SendCMD();
                System.Threading.Thread.Sleep(250);
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(250);

                if (this.F_CloseUART() == true)
                {
                    // The worker drops to state 1 and keeps running without reading. The timer
                    // stops, so any late chunks stay in the list until the next ClearArray.
                    if (ChkRun_T_State > 1) ChkRun_T_State = 1;
                    Timer_UART.Enabled = false;
                    TSB_OpenClose.Text = "Open";
                }
            }
        }

        /// <summary>
        /// Runs once per complete reply frame and turns the RS01/RS02 pair into a message; pairs
        /// not listed fall through to Fail. In debug mode the raw bytes are already printed, so
        /// only a bracketed suffix is added to that open line.
        /// </summary>
        private void ChkR_CMD()
        {
            byte[] S_BUF;
            byte i;

            if (MyFunction.ShowDebug == true)
            {
                if (RS01 == 0x00 && RS02 == 0x00)
                    RTB_Show.SelectedText = " (Success)\r\n";
                else if (RS01 == 0x04 && RS02 == 0x00)
                    RTB_Show.SelectedText = " (TAG not found)\r\n";
                else if (RS01 == 0x04 && RS02 == 0x24)
                    RTB_Show.SelectedText = " (This area is locked and cannot be rewritten)\r\n";
                else if (RS01 == 0x04 && RS02 == 0x04)
                    RTB_Show.SelectedText = " (Write failed)\r\n";
                else if (RS01 == 0x04 && RS02 == 0x20)
                    RTB_Show.SelectedText = " (Other errors)\r\n";
                else if (RS01 == 0x04 && RS02 == 0x0A)
                    RTB_Show.SelectedText = " (General labeling error)\r\n";
                else if (RS01 == 0x04 && RS02 == 0x0C)
                    RTB_Show.SelectedText = " (Unable to use the delete password)\r\n";
                else if (RS01 == 0x01 && RS02 == 0x00)
                    RTB_Show.SelectedText = " (The data length is incorrect)\r\n";
                else if (RS01 == 0x01 && RS02 == 0x05)
                    RTB_Show.SelectedText = " (The parameters are incorrect)\r\n";
                else
                    RTB_Show.SelectedText = " (Fail)\r\n";
            }
            else
            {
                if (RS01 == 0x00 && RS02 == 0x00)
                {
                    // A successful Read prints CK_CMD[6] through CK_CMD[ChkOK - 2], which is ChkOK
                    // - 7 bytes. Example: length byte 0x05 gives CK_Len 10, the frame ends with
                    // ChkOK 11, and the four bytes at indices 6 to 9 are shown. The branch follows
                    // the mode shown now, not the mode at send time.
                    if (TSCB_rMode.Text == "Read")
                    {
                        S_BUF = new byte[ChkOK];
                        for (i = 0; i < ChkOK - 7; i++)
                            S_BUF[i] = CK_CMD[i + 6];
                        ShowStr(S_BUF, i, false);
                        RTB_Show.SelectedText = " (Success)\r\n";
                    }
                    else
                        ShowStr("Success", false);
                }
                else if (RS01 == 0x04 && RS02 == 0x00)
                    ShowStr("TAG not found", false);
                else if (RS01 == 0x04 && RS02 == 0x24)
                    ShowStr("This area is locked and cannot be rewritten", false);
                else if (RS01 == 0x04 && RS02 == 0x04)
                    ShowStr("Write failed", false);
                else if (RS01 == 0x04 && RS02 == 0x20)
                    ShowStr("Other errors", false);
                else if (RS01 == 0x04 && RS02 == 0x0A)
                    ShowStr("General labeling error", false);
                else if (RS01 == 0x04 && RS02 == 0x0C)
                    ShowStr("Unable to use the delete password", false);
                else if (RS01 == 0x01 && RS02 == 0x00)
                    ShowStr("The data length is incorrect", false);
                else if (RS01 == 0x01 && RS02 == 0x05)
                    ShowStr("The parameters are incorrect", false);
                else
                    ShowStr("Fail", false);
            }
        }

        /// <summary>
        /// Runs on the UI thread and parses every chunk not yet consumed, one byte at a time.
        /// CK_CMD, ChkOK and CK_Len carry over between chunks and ticks, so a reply split across
        /// several reads is pieced together.
        /// </summary>
        private void Timer_UART_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();

            if (!ChkShow && MyObj_ArrD_UART != null)
            {
                ChkShow = true;
                if (ObjArrayIndex < MyObj_ArrD_UART.Count)
                {
                    do
                    {
                        byte[] CKArr = (byte[])MyObj_ArrD_UART[ObjArrayIndex];
                        if (MyFunction.ShowDebug == true)
                            ShowStr(CKArr, CKArr.Length, false);

                        foreach (byte v in CKArr)
                        {
                            CK_CMD[ChkOK] = v;

                            // 0xFF starts a frame only when no frame is open (CK_Len 0); inside a
                            // frame it is an ordinary byte. The status bytes are preset to 0xFF
                            // because a 0xFF status byte takes this branch and is never assigned
                            // below.
                            if (v == 0xFF)
                            {
                                if (CK_Len == 0)
                                {
                                    ChkOK = 1;
                                    RS01 = 0xFF;
                                    RS02 = 0xFF;
                                    CK_CMD[0] = 0xFF;
                                }
                                else
                                    ChkOK++;
                            }
                            else
                            {
                                // The byte just stored at index 3 is the first status byte, and
                                // the one at index 4 is the second.
                                if (ChkOK == 3)
                                {
                                    RS01 = v;
                                    ChkOK = 4;
                                }
                                else if (ChkOK == 4)
                                {
                                    RS02 = v;
                                    ChkOK = 5;
                                }
                                else
                                    ChkOK++;
                            }
                            // ChkOK is 2 right after the length byte at index 1, so CK_Len =
                            // length + 5 is the last index. Example: length 0x02 gives CK_Len 7,
                            // and the frame goes to ChkR_CMD after CK_CMD[7] is stored, 8 bytes in
                            // all. A length byte of 0xFF is instead read as a new header.
                            if (ChkOK == 2)
                            {
                                CK_Len = v + 5;
                            }
                            else
                            {
                                // Resetting CK_Len to 0 closes the frame, so the next 0xFF opens
                                // another.
                                if (ChkOK > CK_Len && CK_Len > 0)
                                {
                                    this.ChkR_CMD();
                                    CK_Len = 0;
                                }
                            }
                        }
                        ObjArrayIndex++;

                    } while (ObjArrayIndex < MyObj_ArrD_UART.Count);
                }
                ChkShow = false;
            }

        }
        /// <summary>
        /// These focus handlers choose the lab_Prompt hint by the sender's Name property, so a
        /// renamed control loses its hint.
        /// </summary>
        private void CB_Enter_Prompt(object sender, EventArgs e)
        {
            ComboBox Obj = (ComboBox)sender;
            if (Obj.Name == "CB_Bank")
                lab_Prompt.Text = "Select the memory bank for the task.";
            else if (Obj.Name == "CB_Lock")
                lab_Prompt.Text = "Select the lock mode.";
            else if (Obj.Name == "CB_FS_Type")
                lab_Prompt.Text = "Select the memory bank for filtering.";
        }
        private void Txt_Enter_Prompt(object sender, EventArgs e)
        {
            TextBox Obj = (TextBox)sender;
            if (Obj.Name == "txt_AccessPW")
                lab_Prompt.Text = "Enter an 8-digit password.";
            else if (Obj.Name == "txt_WriteData")
                lab_Prompt.Text = "Enter up to 32 digits of data to write.";
            else if (Obj.Name == "txt_F_Data")
                lab_Prompt.Text = "Enter the data for filtering.";
        }
        private void NUD_Enter_Prompt(object sender, EventArgs e)
        {
            NumericUpDown Obj = (NumericUpDown)sender;
            if (Obj.Name == "NUD_F_Access")
                lab_Prompt.Text = "Select the starting position for filtering.";
            else if (Obj.Name == "NUD_Start")
                lab_Prompt.Text = "Set the starting position for the task.";
            else if (Obj.Name == "NUD_ReadBlock")
                lab_Prompt.Text = "Set the number of blocks to read.";
        }
        private void CK_Enter_Prompt(object sender, EventArgs e)
        {
            CheckBox Obj = (CheckBox)sender;
            if (Obj.Name == "CK_AccessPW")
                lab_Prompt.Text = "Check if an access code is required.";
            else if (Obj.Name == "CK_Match")
                lab_Prompt.Text = "Check if filtering is required.";
        }
        private void RTB_Enter_Prompt(object sender, EventArgs e)
        {
            RichTextBox Obj = (RichTextBox)sender;
            lab_Prompt.Text = "View the operation results.";
        }
        private void TSCB_Enter_Prompt(object sender, EventArgs e)
        {
            ToolStripComboBox Obj = (ToolStripComboBox)sender;
            lab_Prompt.Text = "Select the task to perform.";
        }
        /// <summary>
        /// Kill works on a fixed target: the bank shows Kill all and is locked, and the password is
        /// relabelled and forced on. The block and write inputs are reset and disabled. CK_BinkS
        /// maps Kill all to 0.
        /// </summary>
        private void ShowKillItem()
        {
            CB_Bank.Text = "Kill all";
            CB_Bank.Enabled = false;
            CK_AccessPW.Text = "Kill\r\nPassword";
            CK_AccessPW.Checked = true;
            CK_AccessPW.Enabled = false;
            NUD_Start.Enabled = false;
            NUD_Start.Value = 1;
            NUD_ReadBlock.Enabled = false;
            NUD_ReadBlock.Value = 1;
            txt_WriteData.Enabled = false;
            txt_WriteData.Text = "";
        }
        /// <summary>
        /// Lock lists the five lockable areas and forces the password on. It resets the filter
        /// pointer to the lowest value allowed for the current filter bank (9 for EPC, otherwise 1)
        /// and empties the filter data; Permanent is preselected.
        /// </summary>
        private void ShowLockItem()
        {
            CB_Bank.Items.Add("Access Pwd");
            CB_Bank.Items.Add("Kill Pwd");
            CB_Bank.Items.Add("EPC");
            CB_Bank.Items.Add("TID");
            CB_Bank.Items.Add("USER");
            CK_AccessPW.Checked = true;
            CK_AccessPW.Enabled = false;
            if (CB_FS_Type.Text == "EPC")
                NUD_F_Access.Value = 9;
            else
                NUD_F_Access.Value = 1;
            txt_F_Data.Text = "";
            NUD_Start.Enabled = false;
            NUD_Start.Value = 1;
            NUD_ReadBlock.Enabled = false;
            NUD_ReadBlock.Value = 1;
            txt_WriteData.Enabled = false;
            txt_WriteData.Text = "";
            CB_Lock.Text = "Permanent";
        }
        /// <summary>
        /// Write offers no TID. The data length sets the block count in RunWriteSend, so the count
        /// control is pinned to 1 and disabled.
        /// </summary>
        private void ShowWriteItem()
        {
            CB_Bank.Items.Add("Reserve");
            CB_Bank.Items.Add("EPC");
            CB_Bank.Items.Add("USER");
            CK_AccessPW.Enabled = true;
            NUD_Start.Enabled = true;
            NUD_ReadBlock.Enabled = false;
            NUD_ReadBlock.Value = 1;
            txt_WriteData.Enabled = true;
        }
        /// <summary>
        /// Read lists all four banks and enables the block count; write data is cleared because the
        /// Read frame does not carry it.
        /// </summary>
        private void ShowReadItem()
        {
            CB_Bank.Items.Add("Reserve");
            CB_Bank.Items.Add("EPC");
            CB_Bank.Items.Add("TID");
            CB_Bank.Items.Add("USER");
            CK_AccessPW.Enabled = true;
            NUD_Start.Enabled = true;
            NUD_ReadBlock.Enabled = true;
            txt_WriteData.Enabled = false;
            txt_WriteData.Text = "";
        }

        /// <summary>
        /// Resets the controls every mode shares, then lets one Show*Item method apply the chosen
        /// mode. Items are cleared before the text is set to USER, and that change raises
        /// CB_Bank_TextChanged (when the text differs), which sets the USER ranges before the mode
        /// method runs.
        /// </summary>
        private void TSCB_rMode_TextChanged(object sender, EventArgs e)
        {
            CK_AccessPW.Text = "Access\r\nPassword";
            GB_Filter.Enabled = true;
            CB_Bank.Items.Clear();
            CB_Bank.Text = "USER";
            CB_Bank.Enabled = true;
            txt_AccessPW.Enabled = true;
            CB_Lock.Text = "";
            if (TSCB_rMode.Text == "Kill")
                ShowKillItem();
            else if (TSCB_rMode.Text == "Lock")
                ShowLockItem();
            else if (TSCB_rMode.Text == "Write")
                ShowWriteItem();
            else
                ShowReadItem();
        }
        /// <summary>
        /// Sets the pointer range for each filter bank and caps the filter data length at the range
        /// maximum. The cap is kept in Tag for NUD_F_Access_ValueChanged. Minimum is set to 1
        /// first, so leaving EPC (9–32) does not keep a minimum of 9. For No filtering, the match
        /// box is cleared and disabled and the old maximum stays.
        /// </summary>
        private void CB_FS_Type_TextChanged(object sender, EventArgs e)
        {
            CK_Match.Enabled = true;
            NUD_F_Access.Minimum = 1;
            if (CB_FS_Type.Text == "EPC")
            {
                NUD_F_Access.Minimum = 9;
                NUD_F_Access.Maximum = 32;
            }
            else if (CB_FS_Type.Text == "TID")
                NUD_F_Access.Maximum = 48;
            else if (CB_FS_Type.Text == "USER")
                NUD_F_Access.Maximum = 128;
            else
            {
                CK_Match.Enabled = false;
                CK_Match.Checked = false;
            }
            txt_F_Data.MaxLength = (int)NUD_F_Access.Maximum;
            txt_F_Data.Tag = txt_F_Data.MaxLength;
        }
        /// <summary>
        /// Removes one character per pointer step: the cap minus (pointer − 1). Example: USER cap
        /// 128 with pointer 5 allows 124 hex characters. Until a filter type is chosen, Tag is null
        /// and nothing changes.
        /// </summary>
        private void NUD_F_Access_ValueChanged(object sender, EventArgs e)
        {
            if (txt_F_Data.Tag == null) return;

            txt_F_Data.MaxLength = (int)txt_F_Data.Tag - (int)(NUD_F_Access.Value - 1);
        }
        /// <summary>
        /// Sets start and block ranges per bank and keeps the block maximum in Tag for
        /// NUD_Start_ValueChanged. In Write mode an EPC start stays at 3 or above; the value is
        /// raised before the minimum, so the control never holds a value under its minimum.
        /// Reserve, the Lock password entries and Kill all get 4.
        /// </summary>
        private void CB_Bank_TextChanged(object sender, EventArgs e)
        {
            NUD_Start.Minimum = 1;
            if (CB_Bank.Text == "EPC")
            {
                if (TSCB_rMode.Text == "Write")
                {
                    if (NUD_Start.Value < 3)
                        NUD_Start.Value = 3;
                    NUD_Start.Minimum = 3;
                }
                NUD_Start.Maximum = 8;
                NUD_ReadBlock.Maximum = 8;
            }
            else if (CB_Bank.Text == "TID")
            {
                NUD_Start.Maximum = 12;
                NUD_ReadBlock.Maximum = 12;
            }
            else if (CB_Bank.Text == "USER")
            {
                NUD_Start.Maximum = 32;
                NUD_ReadBlock.Maximum = 32;
            }
            else
            {
                NUD_Start.Maximum = 4;
                NUD_ReadBlock.Maximum = 4;
            }
            NUD_Start.Tag = NUD_Start.Maximum;
            NUD_ReadBlock.Tag = NUD_ReadBlock.Maximum;

            // Reading Reserve disables the filter and password, matching RunReadSend, which sends
            // neither for bank code 0.
            if (TSCB_rMode.Text == "Read")
            {
                if (CB_Bank.Text == "Reserve")
                {
                    GB_Filter.Enabled = false;
                    CB_FS_Type.Text = "No filtering";
                    CK_AccessPW.Checked = false;
                    CK_AccessPW.Enabled = false;
                    txt_AccessPW.Enabled = false;
                }
                else
                {
                    GB_Filter.Enabled = true;
                    CK_AccessPW.Enabled = true;
                    txt_AccessPW.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Keeps start plus count inside the bank. The count maximum becomes the bank maximum minus
        /// (start − 1), and a larger count is lowered. Example: USER (32) with start 5 allows up to
        /// 28 blocks.
        /// </summary>
        private void NUD_Start_ValueChanged(object sender, EventArgs e)
        {
            if (NUD_ReadBlock.Tag == null) return;

            NUD_ReadBlock.Maximum = (decimal)NUD_ReadBlock.Tag - (NUD_Start.Value - 1);
            if (NUD_ReadBlock.Value > NUD_ReadBlock.Maximum)
                NUD_ReadBlock.Value = NUD_ReadBlock.Maximum;
        }
        /// <summary>
        /// Swallows every typed character, so CB_Bank changes only through its list or by code.
        /// </summary>
        private void NoInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)0;
        }
        /// <summary>
        /// Lets backspace (8), '.' (46) and digits through; any other key becomes character 0 and
        /// is dropped.
        /// </summary>
        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8 || e.KeyChar == 46)
            { }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
                e.KeyChar = (char)0;
        }
        /// <summary>
        /// Allows backspace, A–F and 0–9, and turns a–f into upper case. Every other key is
        /// swallowed by setting the key character to 0.
        /// </summary>
        private void Hexadecimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 65–70 are A–F and 97–102 are a–f; subtracting 32 gives the matching upper-case
            // letter.
            if (e.KeyChar == 8)
            { }
            else if (e.KeyChar > 64 && e.KeyChar < 71)
            { }
            else if (e.KeyChar > 96 && e.KeyChar < 103)
                e.KeyChar = (char)(e.KeyChar - 32);
            else if (e.KeyChar < '0' || e.KeyChar > '9')
                e.KeyChar = (char)0;
        }

        //CRC校驗
        private void CalcCrc16(Byte SumChar)
        {
            // Feeds one byte into SendChecksum, most significant bit first. Each step shifts the
            // register left, moves the next data bit into bit 0, and XORs 0x1021 when the bit
            // shifted out of bit 15 was 1. Changing this order changes the checksum the reader
            // receives.
            UInt16 CK16, CCIT_CRC16;
            UInt16 BitCa = 0x80;

            for (byte i = 0; i < 8; i++)
            {
                CK16 = (UInt16)(SendChecksum & 0x8000);
                SendChecksum <<= 1;
                if ((SumChar & BitCa) == BitCa)
                    CCIT_CRC16 = 1;
                else
                    CCIT_CRC16 = 0;
                SendChecksum |= CCIT_CRC16;
                if (CK16 > 0)
                    SendChecksum = (UInt16)(SendChecksum ^ 0x1021);
                BitCa >>= 1;
            }
        }

        /// <summary>
        /// Completes and writes the frame. It puts 0xFF and SendLen at indices 0 and 1 and runs the
        /// CRC over indices 1 to SendLen + 2, from the length byte to the last payload byte. It
        /// then appends the CRC high byte and low byte and writes SendLen + 3 bytes. Example:
        /// SendLen 2 gives a CRC over 4 bytes and a 7-byte frame. SendLen ends 2 higher.
        /// </summary>
        private void SendCMD()
        {
            SendChecksum = 0xFFFF;
            SendBuf[0] = 0xFF;
            SendBuf[1] = SendLen;
            for (int i = 1; i < SendLen + 3; i++)
                CalcCrc16(SendBuf[i]);
            String Sp;
            // Formatting as four hex digits and parsing each half back splits the 16-bit value
            // into high and low bytes.
            Sp = Convert.ToString((int)SendChecksum, 16).PadLeft(4, '0').ToUpper();
            SendBuf[3 + SendLen++] = Convert.ToByte(Sp.Substring(0, 2), 16);
            SendBuf[3 + SendLen++] = Convert.ToByte(Sp.Substring(2, 2), 16);

            if (MyFunction.ShowDebug == true)
                ShowStr(SendBuf, (3 + SendLen), true);

            serialPort1.Write(SendBuf, 0, (3 + SendLen));
        }

        /// <summary>
        /// Adds a selector to RWS. Without a filter bank, it adds 5 when the password box is
        /// checked, and nothing for Kill or without a password. With a filter bank, an unchecked
        /// Filter box adds 12, 10 or 11 for EPC, TID or USER, and a checked one adds 4, 2 or 3.
        /// Example: Write passes 0x40, so EPC with Filter unchecked gives 0x4C.
        /// </summary>
        private Byte FilterMatches(Byte RWS)
        {
            byte BinkF;

            if (CB_FS_Type.Text == "USER")
                BinkF = 3;
            else if (CB_FS_Type.Text == "TID")
                BinkF = 2;
            else if (CB_FS_Type.Text == "EPC")
                BinkF = 1;
            else
                BinkF = 0;

            if (CB_FS_Type.Text == "No filtering" || BinkF == 0)
            {
                if (TSCB_rMode.Text == "Kill")
                { }
                else if (CK_AccessPW.Checked == true) RWS += 5;
                else RWS = RWS;

            }
            else if (CK_Match.Checked == false)
            {
                if (BinkF == 1) RWS += 12;
                else if (BinkF == 2) RWS += 10;
                else if (BinkF == 3) RWS += 11;
            }
            else
            {
                if (BinkF == 1) RWS += 4;
                else if (BinkF == 2) RWS += 2;
                else if (BinkF == 3) RWS += 3;
            }

            return RWS;
        }

        /// <summary>
        /// Bank code for the frame: USER 3, TID 2, EPC 1, and 0 for any other text, including
        /// Reserve and Kill all.
        /// </summary>
        private byte CK_BinkS()
        {
            if (CB_Bank.Text == "USER")
                return 3;
            else if (CB_Bank.Text == "TID")
                return 2;
            else if (CB_Bank.Text == "EPC")
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// Appends the filter fields at SendBuf[AddS], adds each byte to SendLen, and returns the
        /// index after them. The fields are a two-byte big-endian (pointer − 1) × 4, a size of
        /// characters × 4 (one byte up to 0xFF, two bytes above) and the hex data as bytes.
        /// Example: pointer 9 with data 3000 writes 00 20, 10, 30 00.
        /// </summary>
        private byte FilterAddLenD(byte AddS)
        {
            UInt16 F_Size;
            byte F_Sum;
            String Sp;
            byte SBuf;

            // The largest pointer, 128, gives 127 × 4 = 508, which needs both bytes.
            F_Size = (byte)(NUD_F_Access.Value - 1);
            F_Size *= 4;
            //Access_Location (3 + 1)
            Sp = Convert.ToString(F_Size, 16).PadLeft(4, '0').ToUpper();
            SendBuf[AddS++] = Convert.ToByte(Sp.Substring(0, 2), 16);
            SendBuf[AddS++] = Convert.ToByte(Sp.Substring(2, 2), 16);
            SendLen += 2;
            // The size is taken before the odd-length padding below, so 3 characters give a size
            // of 12 even though two bytes follow.
            F_Size = (UInt16)(txt_F_Data.Text.Length * 4);
            //Data_Size8
            if(F_Size > 0xFF)
            {
                Sp = Convert.ToString(F_Size, 16).PadLeft(4, '0').ToUpper();
                SendBuf[AddS++] = Convert.ToByte(Sp.Substring(0, 2), 16);
                SendBuf[AddS++] = Convert.ToByte(Sp.Substring(2, 2), 16);
                SendLen += 2;
            }
            else
            {
                SendBuf[AddS++] = (byte)F_Size;
                SendLen++;
            }
            //Data
            if (txt_F_Data.Text.Length % 2 != 0)
                txt_F_Data.Text += "0";
            F_Sum = 0;
            SBuf = 0;
            // Converts two hex characters per byte. The text box was padded to an even length just
            // above, so the visible text changes too.
            while (SBuf < txt_F_Data.Text.Length)
            {
                F_Size = Convert.ToByte(txt_F_Data.Text.Substring(SBuf, 2), 16);
                SendBuf[AddS++] = (byte)F_Size;
                SendLen++;
                F_Sum++;
                SBuf += 2;
            }
            return AddS;
        }

        /// <summary>
        /// Kill frame: 26 03 E8, the selector at [5], four password bytes at [6..9] and 00 at [10].
        /// When [5] is not 0, two 00 bytes and the filter fields follow. Every failed check returns
        /// before SendCMD, so nothing is written.
        /// </summary>
        private void RunKillSend()
        {
            SendBuf[2] = 0x26;
            SendBuf[3] = 0x03;
            SendLen++;
            SendBuf[4] = 0xE8;
            SendLen++;

            Byte Sp, CS_Len;

            if (CB_FS_Type.Text != "No filtering" && CB_FS_Type.Text.Length > 0)
            {
                if (txt_F_Data.Text.Length < 1)
                {
                    ShowStr("No filtering information!", true);
                    return;
                }
            }
            if (txt_AccessPW.Text.Length != 8)
            {
                ShowStr("Kill password not entered!", true);
                return;
            }
            // For Kill with No filtering, FilterMatches returns 0, so [5] is non-zero only when a
            // filter bank is chosen; that decides below whether the filter fields are added.
            if (CB_FS_Type.Text.Length < 1)
                SendBuf[5] = 0x00;
            else
                SendBuf[5] = FilterMatches(0);
            SendLen++;

            //Password Kill
            CS_Len = 6;
            // Eight hex characters become four bytes in order; for example 0A0B0C0D gives 0A 0B 0C
            // 0D.
            for (Sp = 0; Sp < 4; Sp++)
            {
                SendBuf[CS_Len + Sp] = Convert.ToByte(txt_AccessPW.Text.Substring(Sp * 2, 2), 16);
                SendLen++;
            }
            CS_Len += 4;

            //MemBank
            SendBuf[CS_Len++] = 0x00;
            SendLen++;
            if (SendBuf[5] > 0)
            {
                //Start_Address
                for (Sp = 0; Sp < 2; Sp++)
                {
                    SendBuf[CS_Len + Sp] = 0x00;
                    SendLen++;
                }
                CS_Len += 2;

                //Access_Location、Data_Size and Accessdata
                CS_Len = FilterAddLenD(CS_Len);
            }
            SendCMD();
        }

        /// <summary>
        /// Lock frame: 25 03 E8, the selector, four password bytes, four bytes chosen by area and
        /// mode, then optional filter fields. In every area, Temporary and Permanent repeat one
        /// two-byte pair, and any other non-empty mode sends the Temporary pair followed by 00 00.
        /// Example for EPC: Temporary 00 20 00 20, Permanent 00 30 00 30, Unlock 00 20 00 00.
        /// </summary>
        private void RunLockSend()
        {
            SendBuf[2] = 0x25;
            SendBuf[3] = 0x03;
            SendLen++;
            SendBuf[4] = 0xE8;
            SendLen++;

            Byte Sp, CS_Len;

            if (CB_Lock.Text.Length < 1)
            {
                ShowStr("Please select a lock mode!", true);
                return;
            }
            if (CB_FS_Type.Text != "No filtering" && CB_FS_Type.Text.Length > 0)
            {
                if (txt_F_Data.Text.Length < 1)
                {
                    ShowStr("No filtering information!", true);
                    return;
                }
            }
            if (txt_AccessPW.Text.Length != 8)
            {
                ShowStr("Access password not entered!", true);
                return;
            }

            if (CB_FS_Type.Text.Length < 1 || CB_FS_Type.Text == "No filtering")
                SendBuf[5] = 0x00;
            else
                SendBuf[5] = FilterMatches(0);
            SendLen++;

            //Payload
            CS_Len = 6;
            for (Sp = 0; Sp < 4; Sp++)
            {
                SendBuf[CS_Len + Sp] = Convert.ToByte(txt_AccessPW.Text.Substring(Sp * 2, 2), 16);
                SendLen++;
            }
            CS_Len += 4;
            // Areas are matched by display text; USER and any unlisted text take the final branch.
            if (CB_Bank.Text == "Access Pwd")
            {
                if (CB_Lock.Text == "Temporary")
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x80;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x80;
                    SendLen++;
                }
                else if (CB_Lock.Text == "Permanent")
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0xC0;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0xC0;
                    SendLen++;
                }
                else
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x80;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                }
            }
            else if (CB_Bank.Text == "Kill Pwd")
            {
                if (CB_Lock.Text == "Temporary")
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x02;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x02;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                }
                else if (CB_Lock.Text == "Permanent")
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x03;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x03;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                }
                else
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x02;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                }
            }
            else if (CB_Bank.Text == "EPC")
            {
                if (CB_Lock.Text == "Temporary")
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x20;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x20;
                    SendLen++;
                }
                else if (CB_Lock.Text == "Permanent")
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x30;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x30;
                    SendLen++;
                }
                else
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x20;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                }
            }
            else if (CB_Bank.Text == "TID")
            {
                if (CB_Lock.Text == "Temporary")
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x08;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x08;
                    SendLen++;
                }
                else if (CB_Lock.Text == "Permanent")
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x0C;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x0C;
                    SendLen++;
                }
                else
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x08;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                }
            }
            else
            {
                if (CB_Lock.Text == "Temporary")
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x02;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x02;
                    SendLen++;
                }
                else if (CB_Lock.Text == "Permanent")
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x03;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x03;
                    SendLen++;
                }
                else
                {
                    //行為控制
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x02;
                    SendLen++;

                    //屏蔽碼
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                    SendBuf[CS_Len++] = 0x00;
                    SendLen++;
                }
            }
            // The filter fields follow the same condition that made [5] non-zero.
            if (CB_FS_Type.Text != "No filtering" && CB_FS_Type.Text.Length > 0)
            {
                for (Sp = 0; Sp < 2; Sp++)
                {
                    SendBuf[CS_Len + Sp] = 0x00;
                    SendLen++;
                }
                CS_Len += 2;

                //Access_Location、Data_Size and Accessdata
                CS_Len = FilterAddLenD(CS_Len);
            }
            SendCMD();
        }

        /// <summary>
        /// Write frame: 2D 03 E8 00, FilterMatches(0x40) at [6] and 00 C7. If a password or filter
        /// is used, four password bytes follow (zeros when the box is unchecked), then the filter
        /// fields. Next come 00, the bank code, three 00 bytes, the 0-based start block, the block
        /// count and the data. Failed checks return before SendCMD.
        /// </summary>
        private void RunWriteSend()
        {
            SendBuf[2] = 0x2D;
            SendBuf[3] = 0x03;
            SendLen++;
            SendBuf[4] = 0xE8;
            SendLen++;
            SendBuf[5] = 0x00;
            SendLen++;

            Byte Sp, BinkS, CS_Len;
            UInt16 Double;

            SendBuf[6] = FilterMatches(0x40);
            SendLen++;

            SendBuf[7] = 0x00;
            SendLen++;
            SendBuf[8] = 0xC7;
            SendLen++;

            CS_Len = 9;

            if (CK_AccessPW.Checked == false && (CB_FS_Type.Text == "No filtering" || CB_FS_Type.Text.Length < 1))
            { }
            else
            {
                if (CK_AccessPW.Checked == true)
                {
                    if (txt_AccessPW.Text.Length != 8)
                    {
                        ShowStr("Access password not entered!", true);
                        return;
                    }
                    for (Sp = 0; Sp < 4; Sp++)
                    {
                        SendBuf[CS_Len + Sp] = Convert.ToByte(txt_AccessPW.Text.Substring((byte)(Sp * 2), 2), 16);
                        SendLen++;
                    }
                }
                else
                {
                    for (Sp = 0; (byte)Sp < 4; Sp++)
                    {
                        SendBuf[CS_Len + Sp] = 0x00;
                        SendLen++;
                    }
                }
                CS_Len += 4;

                if (CB_FS_Type.Text != "No filtering" && CB_FS_Type.Text.Length > 0)
                {
                    if (txt_F_Data.Text.Length < 1)
                    {
                        ShowStr("No filtering information!", true);
                        return;
                    }
                    for (Sp = 0; Sp < 2; Sp++)
                    {
                        SendBuf[CS_Len + Sp] = 0x00;
                        SendLen++;
                    }
                    CS_Len += 2;
                    // Odd filter data is refused here, so FilterAddLenD never pads it for a write.
                    if (txt_F_Data.Text.Length % 2 != 0)
                    {
                        ShowStr("Filter data error!", true);
                        return;
                    }
                    //Access_Location、Data_Size and Accessdata
                    CS_Len = FilterAddLenD(CS_Len);
                }
            }
            //MemBank
            SendBuf[CS_Len++] = 0x00;
            SendLen++;
            //BinkS
            BinkS = CK_BinkS();
            SendBuf[CS_Len++] = BinkS;
            SendLen++;
            //Start_Address
            for (Sp = 0; Sp < 3; Sp++)
            {
                SendBuf[CS_Len++] = 0x00;
                SendLen++;
            }
            // The control counts from 1 and the frame counts from 0.
            Sp = (byte)(NUD_Start.Value - 1);
            SendBuf[CS_Len++] = Sp;
            SendLen++;
            // One block is four hex characters (two bytes), so the data must be a non-empty
            // multiple of 4. Example: 12345678 gives a count of 2 and bytes 12 34 56 78. The
            // 56-character limit allows up to 14 blocks.
            Double = (UInt16)(txt_WriteData.Text.Length % 4);
            if (Double != 0 || txt_WriteData.Text.Length == 0)
            {
                ShowStr("Write data not entered!", true);
                return;
            }
            Double = (UInt16)(txt_WriteData.Text.Length / 4);
            SendBuf[CS_Len++] = (Byte)Double;
            SendLen++;
            //Writedata
            for (Sp = 0; Sp < txt_WriteData.Text.Length; Sp += 2)
            {
                Double = Convert.ToByte(txt_WriteData.Text.Substring(Sp, 2), 16);
                SendBuf[CS_Len++] = (Byte)Double;
                SendLen++;
            }
            SendCMD();
        }

        /// <summary>
        /// Returns true when the read would leave the bank. The start becomes 0-based, and the
        /// count and start plus count must stay within the bank size (USER 32, TID 12, EPC 8,
        /// others 4), with a separate cap on the start index. Example: USER start 31 gives index
        /// 30, and with 3 blocks 33 &gt; 32, so it is rejected.
        /// </summary>
        private Boolean R_Chk_StartAddBlock(Byte BankS, out Byte StartAdd, out Byte TAG_Block)
        {
            Boolean ChkA = false;

            StartAdd = (byte)(NUD_Start.Value - 1);
            TAG_Block = (byte)NUD_ReadBlock.Value;
            if (TAG_Block < 1)
                TAG_Block = 1;

            if (BankS == 3)
            {
                if (StartAdd > 30)
                    ChkA = true;
                else if (TAG_Block > 32)
                    ChkA = true;
                else if (StartAdd + TAG_Block > 32)
                    ChkA = true;
            }
            else if (BankS == 2)
            {
                if (StartAdd > 8)
                    ChkA = true;
                else if (TAG_Block > 12)
                    ChkA = true;
                else if (StartAdd + TAG_Block > 12)
                    ChkA = true;
            }
            else if (BankS == 1)
            {
                if (StartAdd > 6)
                    ChkA = true;
                else if (TAG_Block > 8)
                    ChkA = true;
                else if (StartAdd + TAG_Block > 8)
                    ChkA = true;
            }
            else
            {
                if (StartAdd > 3)
                    ChkA = true;
                else if (TAG_Block > 4)
                    ChkA = true;
                else if (StartAdd + TAG_Block > 4)
                    ChkA = true;
            }
            return ChkA;
        }

        /// <summary>
        /// Read frame: 28 03 E8, the selector at [5], the bank code at [6], three 00 bytes, the
        /// start index at [10] and the block count at [11], then optional password and filter
        /// fields. [6] is written before [5] because a bank code of 0 forces the selector to 0.
        /// </summary>
        private void RunReadSend()
        {
            SendBuf[2] = 0x28;
            SendBuf[3] = 0x03;
            SendLen++;
            SendBuf[4] = 0xE8;
            SendLen++;

            SendBuf[6] = CK_BinkS();
            SendLen++;
            if (SendBuf[6] == 0)
                SendBuf[5] = 0x00;
            else
                SendBuf[5] = FilterMatches(0);
            SendLen++;
            Byte Sp;
            for (Sp = 0; Sp < 3; Sp++)
            {
                SendBuf[7 + Sp] = 0x00;
                SendLen++;
            }
            Byte StartA, BlockA;

            if (R_Chk_StartAddBlock(SendBuf[6], out StartA, out BlockA))
            {
                ShowStr("The starting address or Block is not within the range!", true);
                return;
            }

            SendBuf[10] = StartA;
            SendLen++;
            SendBuf[11] = BlockA;
            SendLen++;


            // Reserve (code 0) never gets password or filter fields. Other banks get them when the
            // password box is checked or a filter bank is chosen, with zero password bytes when
            // only the filter is used.
            if (SendBuf[6] != 0 && (CK_AccessPW.Checked == true || (CB_FS_Type.Text != "No filtering" && CB_FS_Type.Text.Length > 0)))
            {
                Byte SBuf;

                SBuf = 12;
                if (CK_AccessPW.Checked == true)
                {
                    if (txt_AccessPW.Text.Length != 8)
                    {
                        ShowStr("Access password not entered!", true);
                        return;
                    }
                    for (Sp = 0; Sp < 4; Sp++)
                    {
                        SendBuf[SBuf + Sp] = Convert.ToByte(txt_AccessPW.Text.Substring((byte)(Sp * 2), 2), 16);
                        SendLen++;
                    }
                }
                else
                {
                    for (Sp = 0; (byte)Sp < 4; Sp++)
                    {
                        SendBuf[SBuf + Sp] = 0x00;
                        SendLen++;
                    }
                }
                SBuf += 4;

                if (CB_FS_Type.Text != "No filtering" && CB_FS_Type.Text.Length > 0)
                {
                    if (txt_F_Data.Text.Length < 1)
                    {
                        ShowStr("No filtering information!", true);
                        return;
                    }
                    for (Sp = 0; Sp < 2; Sp++)
                    {
                        SendBuf[SBuf + Sp] = 0x00;
                        SendLen++;
                    }
                    SBuf += 2;

                    //Access_Location、Data_Size and Accessdata
                    SBuf = FilterAddLenD(SBuf);
                }

                SendCMD();
            }
            else
                SendCMD();
        }

        /// <summary>
        /// Does nothing while the port is closed. ClearArray runs first so the frame starts at
        /// SendLen 0 and the parser starts fresh; any mode text other than Kill, Lock or Write
        /// falls back to Read.
        /// </summary>
        private void TSB_RunD_Click(object sender, EventArgs e)
        {
            if (TSB_OpenClose.Text == "Open") return;

            ClearArray();

            if (TSCB_rMode.Text == "Kill")
                RunKillSend();
            else if (TSCB_rMode.Text == "Lock")
                RunLockSend();
            else if (TSCB_rMode.Text == "Write")
                RunWriteSend();
            else
                RunReadSend();

        }
    }
}
