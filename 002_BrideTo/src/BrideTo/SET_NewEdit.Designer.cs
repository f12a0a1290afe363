using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTo
{
    partial class SET_NewEdit : Form
    {
        private System.Windows.Forms.GroupBox GB_FilterBarcode;
        private System.Windows.Forms.CheckedListBox CLB_Barcode;
        private System.Windows.Forms.Button BTN_Add_FI;
        private System.Windows.Forms.Button BTN_ClearID;
        private System.Windows.Forms.GroupBox GB_FilterLength;
        private System.Windows.Forms.NumericUpDown NUD_Min;
        private System.Windows.Forms.Label LAB_Max;
        private System.Windows.Forms.Label LAB_Min;
        private System.Windows.Forms.NumericUpDown NUD_Max;
        private System.Windows.Forms.Button BTN_Add_FL;
        private System.Windows.Forms.GroupBox GB_FilterIdentical;
        private System.Windows.Forms.RadioButton RB_AnyPosition;
        private System.Windows.Forms.RadioButton RB_Position;
        private System.Windows.Forms.RadioButton RB_LastPosition;
        private System.Windows.Forms.NumericUpDown NUD_Minus;
        private System.Windows.Forms.NumericUpDown NUD_Position;
        private System.Windows.Forms.Label LAB_Identical;
        private System.Windows.Forms.Button BTN_Add_FM;
        private System.Windows.Forms.TextBox Txt_IdenticalString;
        private System.Windows.Forms.GroupBox GB_Standard;
        private System.Windows.Forms.GroupBox GB_Additional;
        private System.Windows.Forms.Label LAB_Additional;
        private System.Windows.Forms.GroupBox GB_Start;
        private System.Windows.Forms.Button BTN_Add_ES;
        private System.Windows.Forms.TextBox Txt_Additional;
        private System.Windows.Forms.Button BTN_Add_EO;
        private System.Windows.Forms.GroupBox GB_EditList;
        private System.Windows.Forms.RadioButton RB_FromLast;
        private System.Windows.Forms.RadioButton RB_FromPosition;
        private System.Windows.Forms.RadioButton RB_FromAfter;
        private System.Windows.Forms.NumericUpDown NUD_FromAfter;
        private System.Windows.Forms.NumericUpDown NUD_FromLast;
        private System.Windows.Forms.NumericUpDown NUD_FromPosition;
        private System.Windows.Forms.ComboBox CB_FromAfter;
        private System.Windows.Forms.TextBox Txt_Start;
        private System.Windows.Forms.GroupBox GB_End;
        private System.Windows.Forms.TextBox Txt_End_After;
        private System.Windows.Forms.ComboBox CB_End_After;
        private System.Windows.Forms.NumericUpDown NUD_End_After;
        private System.Windows.Forms.NumericUpDown NUD_All_Remaing;
        private System.Windows.Forms.NumericUpDown NUD_End_Number;
        private System.Windows.Forms.RadioButton RB_End_After;
        private System.Windows.Forms.RadioButton RB_All_Remaing;
        private System.Windows.Forms.RadioButton RB_End_Number;
        private System.Windows.Forms.ListBox Edit_listBox1;
        private System.Windows.Forms.Button BTN_DeleteItem;
        private System.Windows.Forms.Button BTN_ClearAll;
        private System.Windows.Forms.Button BTN_OK;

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
            this.CLB_Barcode = new System.Windows.Forms.CheckedListBox();
            this.GB_FilterBarcode = new System.Windows.Forms.GroupBox();
            this.BTN_Add_FI = new System.Windows.Forms.Button();
            this.BTN_ClearID = new System.Windows.Forms.Button();
            this.GB_FilterLength = new System.Windows.Forms.GroupBox();
            this.BTN_Add_FL = new System.Windows.Forms.Button();
            this.NUD_Max = new System.Windows.Forms.NumericUpDown();
            this.NUD_Min = new System.Windows.Forms.NumericUpDown();
            this.LAB_Max = new System.Windows.Forms.Label();
            this.LAB_Min = new System.Windows.Forms.Label();
            this.GB_FilterIdentical = new System.Windows.Forms.GroupBox();
            this.BTN_Add_FM = new System.Windows.Forms.Button();
            this.Txt_IdenticalString = new System.Windows.Forms.TextBox();
            this.LAB_Identical = new System.Windows.Forms.Label();
            this.NUD_Minus = new System.Windows.Forms.NumericUpDown();
            this.NUD_Position = new System.Windows.Forms.NumericUpDown();
            this.RB_LastPosition = new System.Windows.Forms.RadioButton();
            this.RB_AnyPosition = new System.Windows.Forms.RadioButton();
            this.RB_Position = new System.Windows.Forms.RadioButton();
            this.GB_Standard = new System.Windows.Forms.GroupBox();
            this.GB_End = new System.Windows.Forms.GroupBox();
            this.Txt_End_After = new System.Windows.Forms.TextBox();
            this.CB_End_After = new System.Windows.Forms.ComboBox();
            this.NUD_End_After = new System.Windows.Forms.NumericUpDown();
            this.NUD_All_Remaing = new System.Windows.Forms.NumericUpDown();
            this.NUD_End_Number = new System.Windows.Forms.NumericUpDown();
            this.RB_End_After = new System.Windows.Forms.RadioButton();
            this.RB_All_Remaing = new System.Windows.Forms.RadioButton();
            this.RB_End_Number = new System.Windows.Forms.RadioButton();
            this.BTN_Add_EO = new System.Windows.Forms.Button();
            this.GB_Start = new System.Windows.Forms.GroupBox();
            this.Txt_Start = new System.Windows.Forms.TextBox();
            this.CB_FromAfter = new System.Windows.Forms.ComboBox();
            this.NUD_FromAfter = new System.Windows.Forms.NumericUpDown();
            this.NUD_FromLast = new System.Windows.Forms.NumericUpDown();
            this.NUD_FromPosition = new System.Windows.Forms.NumericUpDown();
            this.RB_FromAfter = new System.Windows.Forms.RadioButton();
            this.RB_FromLast = new System.Windows.Forms.RadioButton();
            this.RB_FromPosition = new System.Windows.Forms.RadioButton();
            this.GB_Additional = new System.Windows.Forms.GroupBox();
            this.BTN_Add_ES = new System.Windows.Forms.Button();
            this.Txt_Additional = new System.Windows.Forms.TextBox();
            this.LAB_Additional = new System.Windows.Forms.Label();
            this.GB_EditList = new System.Windows.Forms.GroupBox();
            this.BTN_OK = new System.Windows.Forms.Button();
            this.BTN_DeleteItem = new System.Windows.Forms.Button();
            this.BTN_ClearAll = new System.Windows.Forms.Button();
            this.Edit_listBox1 = new System.Windows.Forms.ListBox();
            this.GB_FilterBarcode.SuspendLayout();
            this.GB_FilterLength.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Min)).BeginInit();
            this.GB_FilterIdentical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Minus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Position)).BeginInit();
            this.GB_Standard.SuspendLayout();
            this.GB_End.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_End_After)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_All_Remaing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_End_Number)).BeginInit();
            this.GB_Start.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FromAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FromLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FromPosition)).BeginInit();
            this.GB_Additional.SuspendLayout();
            this.GB_EditList.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_FilterBarcode
            // 
            this.GB_FilterBarcode.Controls.Add(this.BTN_Add_FI);
            this.GB_FilterBarcode.Controls.Add(this.BTN_ClearID);
            this.GB_FilterBarcode.Controls.Add(this.CLB_Barcode);
            this.GB_FilterBarcode.Location = new System.Drawing.Point(5, 5);
            this.GB_FilterBarcode.Name = "GB_FilterBarcode";
            this.GB_FilterBarcode.Size = new System.Drawing.Size(310, 90);
            this.GB_FilterBarcode.TabIndex = 0;
            this.GB_FilterBarcode.TabStop = false;
            this.GB_FilterBarcode.Text = "Filter Barcode";
            // 
            // BTN_Add_FI
            // 
            this.BTN_Add_FI.BackColor = System.Drawing.Color.LightSkyBlue;
            this.BTN_Add_FI.Location = new System.Drawing.Point(230, 55);
            this.BTN_Add_FI.Name = "BTN_Add_FI";
            this.BTN_Add_FI.Size = new System.Drawing.Size(70, 23);
            this.BTN_Add_FI.TabIndex = 2;
            this.BTN_Add_FI.Text = "Add";
            this.BTN_Add_FI.UseVisualStyleBackColor = false;
            this.BTN_Add_FI.Click += new System.EventHandler(this.BTN_Add_FI_Click);
            // 
            // BTN_ClearID
            // 
            this.BTN_ClearID.Location = new System.Drawing.Point(230, 20);
            this.BTN_ClearID.Name = "BTN_ClearID";
            this.BTN_ClearID.Size = new System.Drawing.Size(70, 23);
            this.BTN_ClearID.TabIndex = 1;
            this.BTN_ClearID.Text = "Clear All";
            this.BTN_ClearID.UseVisualStyleBackColor = true;
            this.BTN_ClearID.Click += new System.EventHandler(this.BTN_ClearID_Click);
            // 
            // CLB_Barcode
            // 
            this.CLB_Barcode.FormattingEnabled = true;
            this.CLB_Barcode.Items.AddRange(new object[] {
            "01 - Code 39",
            "02 - Full ASCII Code39",
            "03 - Code 32",
            "05 - Codbar",
            "09 - Interleaved 2 of 5",
            "12 - IATA 2 of 5",
            "13 - Matrix 2 of 5",
            "14 - Industrial 2 of 5",
            "15 - Code 11",
            "17 - Toshiba Code",
            "18 - MSI Plessey",
            "19 - UK Plessey",
            "20 - Telepen",
            "21 - EAN-13",
            "22 - UPC-A",
            "23 - EAN-8",
            "24 - UPC-E",
            "28 - Code 93",
            "29 - Code 128",
            "30 - EAN-128",
            "32 - Databar 14",
            "33 - Databar Limited",
            "34 - Databar Expanded"});
            this.CLB_Barcode.Location = new System.Drawing.Point(5, 15);
            this.CLB_Barcode.Name = "CLB_Barcode";
            this.CLB_Barcode.ScrollAlwaysVisible = true;
            this.CLB_Barcode.Size = new System.Drawing.Size(210, 72);
            this.CLB_Barcode.TabIndex = 0;
            // 
            // GB_FilterLength
            // 
            this.GB_FilterLength.Controls.Add(this.BTN_Add_FL);
            this.GB_FilterLength.Controls.Add(this.NUD_Max);
            this.GB_FilterLength.Controls.Add(this.NUD_Min);
            this.GB_FilterLength.Controls.Add(this.LAB_Max);
            this.GB_FilterLength.Controls.Add(this.LAB_Min);
            this.GB_FilterLength.Location = new System.Drawing.Point(5, 100);
            this.GB_FilterLength.Name = "GB_FilterLength";
            this.GB_FilterLength.Size = new System.Drawing.Size(310, 50);
            this.GB_FilterLength.TabIndex = 1;
            this.GB_FilterLength.TabStop = false;
            this.GB_FilterLength.Text = "Filter Length";
            // 
            // BTN_Add_FL
            // 
            this.BTN_Add_FL.BackColor = System.Drawing.Color.LightSkyBlue;
            this.BTN_Add_FL.Location = new System.Drawing.Point(230, 18);
            this.BTN_Add_FL.Name = "BTN_Add_FL";
            this.BTN_Add_FL.Size = new System.Drawing.Size(70, 23);
            this.BTN_Add_FL.TabIndex = 4;
            this.BTN_Add_FL.Text = "Add";
            this.BTN_Add_FL.UseVisualStyleBackColor = false;
            this.BTN_Add_FL.Click += new System.EventHandler(this.BTN_Add_FL_Click);
            // 
            // NUD_Max
            // 
            this.NUD_Max.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_Max.Location = new System.Drawing.Point(162, 18);
            this.NUD_Max.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.NUD_Max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_Max.Name = "NUD_Max";
            this.NUD_Max.Size = new System.Drawing.Size(50, 22);
            this.NUD_Max.TabIndex = 3;
            this.NUD_Max.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // NUD_Min
            // 
            this.NUD_Min.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_Min.Location = new System.Drawing.Point(42, 18);
            this.NUD_Min.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.NUD_Min.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_Min.Name = "NUD_Min";
            this.NUD_Min.Size = new System.Drawing.Size(50, 22);
            this.NUD_Min.TabIndex = 2;
            this.NUD_Min.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LAB_Max
            // 
            this.LAB_Max.AutoSize = true;
            this.LAB_Max.Location = new System.Drawing.Point(125, 22);
            this.LAB_Max.Name = "LAB_Max";
            this.LAB_Max.Size = new System.Drawing.Size(29, 12);
            this.LAB_Max.TabIndex = 1;
            this.LAB_Max.Text = "Max.";
            // 
            // LAB_Min
            // 
            this.LAB_Min.AutoSize = true;
            this.LAB_Min.Location = new System.Drawing.Point(8, 22);
            this.LAB_Min.Name = "LAB_Min";
            this.LAB_Min.Size = new System.Drawing.Size(27, 12);
            this.LAB_Min.TabIndex = 0;
            this.LAB_Min.Text = "Min.";
            // 
            // GB_FilterIdentical
            // 
            this.GB_FilterIdentical.Controls.Add(this.BTN_Add_FM);
            this.GB_FilterIdentical.Controls.Add(this.Txt_IdenticalString);
            this.GB_FilterIdentical.Controls.Add(this.LAB_Identical);
            this.GB_FilterIdentical.Controls.Add(this.NUD_Minus);
            this.GB_FilterIdentical.Controls.Add(this.NUD_Position);
            this.GB_FilterIdentical.Controls.Add(this.RB_LastPosition);
            this.GB_FilterIdentical.Controls.Add(this.RB_AnyPosition);
            this.GB_FilterIdentical.Controls.Add(this.RB_Position);
            this.GB_FilterIdentical.Location = new System.Drawing.Point(5, 155);
            this.GB_FilterIdentical.Name = "GB_FilterIdentical";
            this.GB_FilterIdentical.Size = new System.Drawing.Size(310, 140);
            this.GB_FilterIdentical.TabIndex = 2;
            this.GB_FilterIdentical.TabStop = false;
            this.GB_FilterIdentical.Text = "Filter String";
            // 
            // BTN_Add_FM
            // 
            this.BTN_Add_FM.BackColor = System.Drawing.Color.LightSkyBlue;
            this.BTN_Add_FM.Location = new System.Drawing.Point(230, 85);
            this.BTN_Add_FM.Name = "BTN_Add_FM";
            this.BTN_Add_FM.Size = new System.Drawing.Size(70, 23);
            this.BTN_Add_FM.TabIndex = 8;
            this.BTN_Add_FM.Text = "Add";
            this.BTN_Add_FM.UseVisualStyleBackColor = false;
            this.BTN_Add_FM.Click += new System.EventHandler(this.BTN_Add_FM_Click);
            // 
            // Txt_IdenticalString
            // 
            this.Txt_IdenticalString.Location = new System.Drawing.Point(8, 110);
            this.Txt_IdenticalString.Name = "Txt_IdenticalString";
            this.Txt_IdenticalString.Size = new System.Drawing.Size(295, 22);
            this.Txt_IdenticalString.TabIndex = 7;
            // 
            // LAB_Identical
            // 
            this.LAB_Identical.AutoSize = true;
            this.LAB_Identical.Location = new System.Drawing.Point(10, 90);
            this.LAB_Identical.Name = "LAB_Identical";
            this.LAB_Identical.Size = new System.Drawing.Size(76, 12);
            this.LAB_Identical.TabIndex = 6;
            this.LAB_Identical.Text = "Identical String";
            // 
            // NUD_Minus
            // 
            this.NUD_Minus.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_Minus.Location = new System.Drawing.Point(232, 55);
            this.NUD_Minus.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.NUD_Minus.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_Minus.Name = "NUD_Minus";
            this.NUD_Minus.Size = new System.Drawing.Size(50, 22);
            this.NUD_Minus.TabIndex = 5;
            this.NUD_Minus.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // NUD_Position
            // 
            this.NUD_Position.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_Position.Location = new System.Drawing.Point(232, 15);
            this.NUD_Position.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.NUD_Position.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_Position.Name = "NUD_Position";
            this.NUD_Position.Size = new System.Drawing.Size(50, 22);
            this.NUD_Position.TabIndex = 4;
            this.NUD_Position.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RB_LastPosition
            // 
            this.RB_LastPosition.AutoSize = true;
            this.RB_LastPosition.Location = new System.Drawing.Point(8, 60);
            this.RB_LastPosition.Name = "RB_LastPosition";
            this.RB_LastPosition.Size = new System.Drawing.Size(82, 16);
            this.RB_LastPosition.TabIndex = 2;
            this.RB_LastPosition.Text = "Last Position";
            this.RB_LastPosition.UseVisualStyleBackColor = true;
            // 
            // RB_AnyPosition
            // 
            this.RB_AnyPosition.AutoSize = true;
            this.RB_AnyPosition.Location = new System.Drawing.Point(8, 40);
            this.RB_AnyPosition.Name = "RB_AnyPosition";
            this.RB_AnyPosition.Size = new System.Drawing.Size(83, 16);
            this.RB_AnyPosition.TabIndex = 1;
            this.RB_AnyPosition.Text = "Any Position";
            this.RB_AnyPosition.UseVisualStyleBackColor = true;
            // 
            // RB_Position
            // 
            this.RB_Position.AutoSize = true;
            this.RB_Position.Checked = true;
            this.RB_Position.Location = new System.Drawing.Point(8, 20);
            this.RB_Position.Name = "RB_Position";
            this.RB_Position.Size = new System.Drawing.Size(60, 16);
            this.RB_Position.TabIndex = 0;
            this.RB_Position.TabStop = true;
            this.RB_Position.Text = "Position";
            this.RB_Position.UseVisualStyleBackColor = true;
            // 
            // GB_Standard
            // 
            this.GB_Standard.Controls.Add(this.GB_End);
            this.GB_Standard.Controls.Add(this.BTN_Add_EO);
            this.GB_Standard.Controls.Add(this.GB_Start);
            this.GB_Standard.Location = new System.Drawing.Point(318, 5);
            this.GB_Standard.Name = "GB_Standard";
            this.GB_Standard.Size = new System.Drawing.Size(310, 289);
            this.GB_Standard.TabIndex = 3;
            this.GB_Standard.TabStop = false;
            this.GB_Standard.Text = "Output";
            // 
            // GB_End
            // 
            this.GB_End.Controls.Add(this.Txt_End_After);
            this.GB_End.Controls.Add(this.CB_End_After);
            this.GB_End.Controls.Add(this.NUD_End_After);
            this.GB_End.Controls.Add(this.NUD_All_Remaing);
            this.GB_End.Controls.Add(this.NUD_End_Number);
            this.GB_End.Controls.Add(this.RB_End_After);
            this.GB_End.Controls.Add(this.RB_All_Remaing);
            this.GB_End.Controls.Add(this.RB_End_Number);
            this.GB_End.Location = new System.Drawing.Point(5, 140);
            this.GB_End.Name = "GB_End";
            this.GB_End.Size = new System.Drawing.Size(300, 120);
            this.GB_End.TabIndex = 11;
            this.GB_End.TabStop = false;
            this.GB_End.Text = "End";
            // 
            // Txt_End_After
            // 
            this.Txt_End_After.Location = new System.Drawing.Point(4, 88);
            this.Txt_End_After.Name = "Txt_End_After";
            this.Txt_End_After.Size = new System.Drawing.Size(290, 22);
            this.Txt_End_After.TabIndex = 9;
            // 
            // CB_End_After
            // 
            this.CB_End_After.FormattingEnabled = true;
            this.CB_End_After.Items.AddRange(new object[] {
            "Offset -",
            "Offset +",
            "Find N-th"});
            this.CB_End_After.Location = new System.Drawing.Point(120, 61);
            this.CB_End_After.Name = "CB_End_After";
            this.CB_End_After.Size = new System.Drawing.Size(120, 20);
            this.CB_End_After.TabIndex = 8;
            this.CB_End_After.Text = "Find N-th";
            // 
            // NUD_End_After
            // 
            this.NUD_End_After.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_End_After.Location = new System.Drawing.Point(246, 60);
            this.NUD_End_After.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.NUD_End_After.Name = "NUD_End_After";
            this.NUD_End_After.Size = new System.Drawing.Size(50, 22);
            this.NUD_End_After.TabIndex = 7;
            // 
            // NUD_All_Remaing
            // 
            this.NUD_All_Remaing.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_All_Remaing.Location = new System.Drawing.Point(246, 35);
            this.NUD_All_Remaing.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.NUD_All_Remaing.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_All_Remaing.Name = "NUD_All_Remaing";
            this.NUD_All_Remaing.Size = new System.Drawing.Size(50, 22);
            this.NUD_All_Remaing.TabIndex = 6;
            this.NUD_All_Remaing.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // NUD_End_Number
            // 
            this.NUD_End_Number.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_End_Number.Location = new System.Drawing.Point(246, 10);
            this.NUD_End_Number.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.NUD_End_Number.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_End_Number.Name = "NUD_End_Number";
            this.NUD_End_Number.Size = new System.Drawing.Size(50, 22);
            this.NUD_End_Number.TabIndex = 5;
            this.NUD_End_Number.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RB_End_After
            // 
            this.RB_End_After.AutoSize = true;
            this.RB_End_After.Location = new System.Drawing.Point(5, 63);
            this.RB_End_After.Name = "RB_End_After";
            this.RB_End_After.Size = new System.Drawing.Size(94, 16);
            this.RB_End_After.TabIndex = 3;
            this.RB_End_After.Text = "After Matching";
            this.RB_End_After.UseVisualStyleBackColor = true;
            // 
            // RB_All_Remaing
            // 
            this.RB_All_Remaing.AutoSize = true;
            this.RB_All_Remaing.Location = new System.Drawing.Point(5, 38);
            this.RB_All_Remaing.Name = "RB_All_Remaing";
            this.RB_All_Remaing.Size = new System.Drawing.Size(207, 16);
            this.RB_All_Remaing.TabIndex = 2;
            this.RB_All_Remaing.Text = "All Remaining Chars until Last Position";
            this.RB_All_Remaing.UseVisualStyleBackColor = true;
            // 
            // RB_End_Number
            // 
            this.RB_End_Number.AutoSize = true;
            this.RB_End_Number.Checked = true;
            this.RB_End_Number.Location = new System.Drawing.Point(5, 15);
            this.RB_End_Number.Name = "RB_End_Number";
            this.RB_End_Number.Size = new System.Drawing.Size(151, 16);
            this.RB_End_Number.TabIndex = 1;
            this.RB_End_Number.TabStop = true;
            this.RB_End_Number.Text = "Number of Chars to Output";
            this.RB_End_Number.UseVisualStyleBackColor = true;
            // 
            // BTN_Add_EO
            // 
            this.BTN_Add_EO.BackColor = System.Drawing.Color.LightSkyBlue;
            this.BTN_Add_EO.Location = new System.Drawing.Point(238, 266);
            this.BTN_Add_EO.Name = "BTN_Add_EO";
            this.BTN_Add_EO.Size = new System.Drawing.Size(70, 23);
            this.BTN_Add_EO.TabIndex = 10;
            this.BTN_Add_EO.Text = "Add";
            this.BTN_Add_EO.UseVisualStyleBackColor = false;
            this.BTN_Add_EO.Click += new System.EventHandler(this.BTN_Add_EO_Click);
            // 
            // GB_Start
            // 
            this.GB_Start.Controls.Add(this.Txt_Start);
            this.GB_Start.Controls.Add(this.CB_FromAfter);
            this.GB_Start.Controls.Add(this.NUD_FromAfter);
            this.GB_Start.Controls.Add(this.NUD_FromLast);
            this.GB_Start.Controls.Add(this.NUD_FromPosition);
            this.GB_Start.Controls.Add(this.RB_FromAfter);
            this.GB_Start.Controls.Add(this.RB_FromLast);
            this.GB_Start.Controls.Add(this.RB_FromPosition);
            this.GB_Start.Location = new System.Drawing.Point(5, 15);
            this.GB_Start.Name = "GB_Start";
            this.GB_Start.Size = new System.Drawing.Size(300, 120);
            this.GB_Start.TabIndex = 0;
            this.GB_Start.TabStop = false;
            this.GB_Start.Text = "Start";
            // 
            // Txt_Start
            // 
            this.Txt_Start.Location = new System.Drawing.Point(4, 88);
            this.Txt_Start.Name = "Txt_Start";
            this.Txt_Start.Size = new System.Drawing.Size(290, 22);
            this.Txt_Start.TabIndex = 9;
            // 
            // CB_FromAfter
            // 
            this.CB_FromAfter.FormattingEnabled = true;
            this.CB_FromAfter.Items.AddRange(new object[] {
            "Offset -",
            "Offset +",
            "Find N-th"});
            this.CB_FromAfter.Location = new System.Drawing.Point(120, 61);
            this.CB_FromAfter.Name = "CB_FromAfter";
            this.CB_FromAfter.Size = new System.Drawing.Size(120, 20);
            this.CB_FromAfter.TabIndex = 8;
            this.CB_FromAfter.Text = "Find N-th";
            // 
            // NUD_FromAfter
            // 
            this.NUD_FromAfter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_FromAfter.Location = new System.Drawing.Point(246, 60);
            this.NUD_FromAfter.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.NUD_FromAfter.Name = "NUD_FromAfter";
            this.NUD_FromAfter.Size = new System.Drawing.Size(50, 22);
            this.NUD_FromAfter.TabIndex = 7;
            // 
            // NUD_FromLast
            // 
            this.NUD_FromLast.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_FromLast.Location = new System.Drawing.Point(246, 35);
            this.NUD_FromLast.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.NUD_FromLast.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_FromLast.Name = "NUD_FromLast";
            this.NUD_FromLast.Size = new System.Drawing.Size(50, 22);
            this.NUD_FromLast.TabIndex = 6;
            this.NUD_FromLast.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // NUD_FromPosition
            // 
            this.NUD_FromPosition.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NUD_FromPosition.Location = new System.Drawing.Point(246, 10);
            this.NUD_FromPosition.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.NUD_FromPosition.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_FromPosition.Name = "NUD_FromPosition";
            this.NUD_FromPosition.Size = new System.Drawing.Size(50, 22);
            this.NUD_FromPosition.TabIndex = 5;
            this.NUD_FromPosition.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RB_FromAfter
            // 
            this.RB_FromAfter.AutoSize = true;
            this.RB_FromAfter.Location = new System.Drawing.Point(5, 63);
            this.RB_FromAfter.Name = "RB_FromAfter";
            this.RB_FromAfter.Size = new System.Drawing.Size(94, 16);
            this.RB_FromAfter.TabIndex = 3;
            this.RB_FromAfter.Text = "After Matching";
            this.RB_FromAfter.UseVisualStyleBackColor = true;
            // 
            // RB_FromLast
            // 
            this.RB_FromLast.AutoSize = true;
            this.RB_FromLast.Location = new System.Drawing.Point(5, 38);
            this.RB_FromLast.Name = "RB_FromLast";
            this.RB_FromLast.Size = new System.Drawing.Size(110, 16);
            this.RB_FromLast.TabIndex = 2;
            this.RB_FromLast.Text = "From Last Position";
            this.RB_FromLast.UseVisualStyleBackColor = true;
            // 
            // RB_FromPosition
            // 
            this.RB_FromPosition.AutoSize = true;
            this.RB_FromPosition.Checked = true;
            this.RB_FromPosition.Location = new System.Drawing.Point(5, 15);
            this.RB_FromPosition.Name = "RB_FromPosition";
            this.RB_FromPosition.Size = new System.Drawing.Size(88, 16);
            this.RB_FromPosition.TabIndex = 1;
            this.RB_FromPosition.TabStop = true;
            this.RB_FromPosition.Text = "From Position";
            this.RB_FromPosition.UseVisualStyleBackColor = true;
            // 
            // GB_Additional
            // 
            this.GB_Additional.Controls.Add(this.BTN_Add_ES);
            this.GB_Additional.Controls.Add(this.Txt_Additional);
            this.GB_Additional.Controls.Add(this.LAB_Additional);
            this.GB_Additional.Location = new System.Drawing.Point(5, 300);
            this.GB_Additional.Name = "GB_Additional";
            this.GB_Additional.Size = new System.Drawing.Size(623, 40);
            this.GB_Additional.TabIndex = 4;
            this.GB_Additional.TabStop = false;
            this.GB_Additional.Text = "Insert String";
            // 
            // BTN_Add_ES
            // 
            this.BTN_Add_ES.BackColor = System.Drawing.Color.LightSkyBlue;
            this.BTN_Add_ES.Location = new System.Drawing.Point(552, 14);
            this.BTN_Add_ES.Name = "BTN_Add_ES";
            this.BTN_Add_ES.Size = new System.Drawing.Size(70, 23);
            this.BTN_Add_ES.TabIndex = 9;
            this.BTN_Add_ES.Text = "Add";
            this.BTN_Add_ES.UseVisualStyleBackColor = false;
            this.BTN_Add_ES.Click += new System.EventHandler(this.BTN_Add_ES_Click);
            // 
            // Txt_Additional
            // 
            this.Txt_Additional.Location = new System.Drawing.Point(150, 14);
            this.Txt_Additional.Name = "Txt_Additional";
            this.Txt_Additional.Size = new System.Drawing.Size(390, 22);
            this.Txt_Additional.TabIndex = 1;
            // 
            // LAB_Additional
            // 
            this.LAB_Additional.AutoSize = true;
            this.LAB_Additional.Location = new System.Drawing.Point(5, 18);
            this.LAB_Additional.Name = "LAB_Additional";
            this.LAB_Additional.Size = new System.Drawing.Size(141, 12);
            this.LAB_Additional.TabIndex = 0;
            this.LAB_Additional.Text = "Note : Don\'t use # . , ; { } etc.";
            // 
            // GB_EditList
            // 
            this.GB_EditList.Controls.Add(this.BTN_OK);
            this.GB_EditList.Controls.Add(this.BTN_DeleteItem);
            this.GB_EditList.Controls.Add(this.BTN_ClearAll);
            this.GB_EditList.Controls.Add(this.Edit_listBox1);
            this.GB_EditList.Location = new System.Drawing.Point(5, 345);
            this.GB_EditList.Name = "GB_EditList";
            this.GB_EditList.Size = new System.Drawing.Size(623, 110);
            this.GB_EditList.TabIndex = 5;
            this.GB_EditList.TabStop = false;
            this.GB_EditList.Text = "Command Sequence";
            // 
            // BTN_OK
            // 
            this.BTN_OK.BackColor = System.Drawing.Color.YellowGreen;
            this.BTN_OK.Location = new System.Drawing.Point(551, 82);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(70, 23);
            this.BTN_OK.TabIndex = 10;
            this.BTN_OK.Text = "OK";
            this.BTN_OK.UseVisualStyleBackColor = false;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_DeleteItem
            // 
            this.BTN_DeleteItem.Location = new System.Drawing.Point(115, 82);
            this.BTN_DeleteItem.Name = "BTN_DeleteItem";
            this.BTN_DeleteItem.Size = new System.Drawing.Size(100, 23);
            this.BTN_DeleteItem.TabIndex = 2;
            this.BTN_DeleteItem.Text = "Delete Item";
            this.BTN_DeleteItem.UseVisualStyleBackColor = true;
            this.BTN_DeleteItem.Click += new System.EventHandler(this.BTN_DeleteItem_Click);
            // 
            // BTN_ClearAll
            // 
            this.BTN_ClearAll.Location = new System.Drawing.Point(6, 82);
            this.BTN_ClearAll.Name = "BTN_ClearAll";
            this.BTN_ClearAll.Size = new System.Drawing.Size(100, 23);
            this.BTN_ClearAll.TabIndex = 1;
            this.BTN_ClearAll.Text = "Delete All Items";
            this.BTN_ClearAll.UseVisualStyleBackColor = true;
            this.BTN_ClearAll.Click += new System.EventHandler(this.BTN_ClearAll_Click);
            // 
            // Edit_listBox1
            // 
            this.Edit_listBox1.FormattingEnabled = true;
            this.Edit_listBox1.ItemHeight = 12;
            this.Edit_listBox1.Location = new System.Drawing.Point(5, 15);
            this.Edit_listBox1.Name = "Edit_listBox1";
            this.Edit_listBox1.ScrollAlwaysVisible = true;
            this.Edit_listBox1.Size = new System.Drawing.Size(618, 64);
            this.Edit_listBox1.TabIndex = 0;
            // 
            // SET_NewEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 456);
            this.Controls.Add(this.GB_EditList);
            this.Controls.Add(this.GB_Additional);
            this.Controls.Add(this.GB_Standard);
            this.Controls.Add(this.GB_FilterIdentical);
            this.Controls.Add(this.GB_FilterLength);
            this.Controls.Add(this.GB_FilterBarcode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SET_NewEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Editing";
            this.GB_FilterBarcode.ResumeLayout(false);
            this.GB_FilterLength.ResumeLayout(false);
            this.GB_FilterLength.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Min)).EndInit();
            this.GB_FilterIdentical.ResumeLayout(false);
            this.GB_FilterIdentical.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Minus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_Position)).EndInit();
            this.GB_Standard.ResumeLayout(false);
            this.GB_End.ResumeLayout(false);
            this.GB_End.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_End_After)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_All_Remaing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_End_Number)).EndInit();
            this.GB_Start.ResumeLayout(false);
            this.GB_Start.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FromAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FromLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_FromPosition)).EndInit();
            this.GB_Additional.ResumeLayout(false);
            this.GB_Additional.PerformLayout();
            this.GB_EditList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
