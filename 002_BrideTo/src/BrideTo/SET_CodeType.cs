/*
 * Edits 22 symbology on/off bits kept as three bytes in row 3 of a byte table, with one checkbox
 * per bit. The constructor picks the table and the column of the first byte. Load maps each
 * checkbox to its bit position, then CodeTypeShow copies the bits into the boxes. Save packs the
 * boxes back into the table and closes the window. All Enable and All Disable write every bit
 * straight into the table and re-read it, so the table has changed even without a later Save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mtAPIr;
using Microsoft.VisualBasic.CompilerServices;

namespace BrideTo
{
	public class SET_CodeType : System.Windows.Forms.Form
	{
#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.tsmi_SaveExit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Enable = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Disable = new System.Windows.Forms.ToolStripMenuItem();
			this.ckb_Code39 = new System.Windows.Forms.CheckBox();
			this.ckb_FullCode39 = new System.Windows.Forms.CheckBox();
			this.ckb_Code32 = new System.Windows.Forms.CheckBox();
			this.ckb_Codabar = new System.Windows.Forms.CheckBox();
			this.ckb_Interleaved = new System.Windows.Forms.CheckBox();
			this.ckb_Industial = new System.Windows.Forms.CheckBox();
			this.ckb_IATA = new System.Windows.Forms.CheckBox();
			this.ckb_Toshiba = new System.Windows.Forms.CheckBox();
			this.ckb_Code11 = new System.Windows.Forms.CheckBox();
			this.ckb_EAN13 = new System.Windows.Forms.CheckBox();
			this.ckb_EAN8 = new System.Windows.Forms.CheckBox();
			this.ckb_UPCA = new System.Windows.Forms.CheckBox();
			this.ckb_UPCE = new System.Windows.Forms.CheckBox();
			this.ckb_Code128 = new System.Windows.Forms.CheckBox();
			this.ckb_EAN128 = new System.Windows.Forms.CheckBox();
			this.ckb_Code93 = new System.Windows.Forms.CheckBox();
			this.ckb_MSI = new System.Windows.Forms.CheckBox();
			this.ckb_UK = new System.Windows.Forms.CheckBox();
			this.ckb_Telepen = new System.Windows.Forms.CheckBox();
			this.ckb_DataBar14 = new System.Windows.Forms.CheckBox();
			this.ckb_Limited = new System.Windows.Forms.CheckBox();
			this.ckb_Expand = new System.Windows.Forms.CheckBox();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_SaveExit,
            this.tsmi_Enable,
            this.tsmi_Disable});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(374, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// tsmi_SaveExit
			// 
			this.tsmi_SaveExit.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.tsmi_SaveExit.Name = "tsmi_SaveExit";
			this.tsmi_SaveExit.Size = new System.Drawing.Size(77, 20);
			this.tsmi_SaveExit.Text = "SaveExit (&H)";
			this.tsmi_SaveExit.Click += new System.EventHandler(this.tsmi_SaveExit_Click);
			// 
			// tsmi_Enable
			// 
			this.tsmi_Enable.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.tsmi_Enable.Name = "tsmi_Enable";
			this.tsmi_Enable.Size = new System.Drawing.Size(84, 20);
			this.tsmi_Enable.Text = "All Enable (&E)";
			this.tsmi_Enable.Click += new System.EventHandler(this.tsmi_Enable_Click);
			// 
			// tsmi_Disable
			// 
			this.tsmi_Disable.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.tsmi_Disable.Name = "tsmi_Disable";
			this.tsmi_Disable.Size = new System.Drawing.Size(87, 20);
			this.tsmi_Disable.Text = "All Disable (&D)";
			this.tsmi_Disable.Click += new System.EventHandler(this.tsmi_Disable_Click);
			// 
			// ckb_Code39
			// 
			this.ckb_Code39.AutoSize = true;
			this.ckb_Code39.Location = new System.Drawing.Point(8, 30);
			this.ckb_Code39.Name = "ckb_Code39";
			this.ckb_Code39.Size = new System.Drawing.Size(64, 16);
			this.ckb_Code39.TabIndex = 1;
			this.ckb_Code39.Text = "Code 39";
			this.ckb_Code39.UseVisualStyleBackColor = true;
			// 
			// ckb_FullCode39
			// 
			this.ckb_FullCode39.AutoSize = true;
			this.ckb_FullCode39.Location = new System.Drawing.Point(135, 30);
			this.ckb_FullCode39.Name = "ckb_FullCode39";
			this.ckb_FullCode39.Size = new System.Drawing.Size(82, 16);
			this.ckb_FullCode39.TabIndex = 2;
			this.ckb_FullCode39.Text = "Full Code39";
			this.ckb_FullCode39.UseVisualStyleBackColor = true;
			// 
			// ckb_Code32
			// 
			this.ckb_Code32.AutoSize = true;
			this.ckb_Code32.Location = new System.Drawing.Point(263, 30);
			this.ckb_Code32.Name = "ckb_Code32";
			this.ckb_Code32.Size = new System.Drawing.Size(64, 16);
			this.ckb_Code32.TabIndex = 3;
			this.ckb_Code32.Text = "Code 32";
			this.ckb_Code32.UseVisualStyleBackColor = true;
			// 
			// ckb_Codabar
			// 
			this.ckb_Codabar.AutoSize = true;
			this.ckb_Codabar.Location = new System.Drawing.Point(8, 54);
			this.ckb_Codabar.Name = "ckb_Codabar";
			this.ckb_Codabar.Size = new System.Drawing.Size(64, 16);
			this.ckb_Codabar.TabIndex = 4;
			this.ckb_Codabar.Text = "Codabar";
			this.ckb_Codabar.UseVisualStyleBackColor = true;
			// 
			// ckb_Interleaved
			// 
			this.ckb_Interleaved.AutoSize = true;
			this.ckb_Interleaved.Location = new System.Drawing.Point(135, 54);
			this.ckb_Interleaved.Name = "ckb_Interleaved";
			this.ckb_Interleaved.Size = new System.Drawing.Size(107, 16);
			this.ckb_Interleaved.TabIndex = 5;
			this.ckb_Interleaved.Text = "Interleaved 2 of 5";
			this.ckb_Interleaved.UseVisualStyleBackColor = true;
			// 
			// ckb_Industial
			// 
			this.ckb_Industial.AutoSize = true;
			this.ckb_Industial.Location = new System.Drawing.Point(263, 54);
			this.ckb_Industial.Name = "ckb_Industial";
			this.ckb_Industial.Size = new System.Drawing.Size(95, 16);
			this.ckb_Industial.TabIndex = 6;
			this.ckb_Industial.Text = "Industial 2 of 5";
			this.ckb_Industial.UseVisualStyleBackColor = true;
			// 
			// ckb_IATA
			// 
			this.ckb_IATA.AutoSize = true;
			this.ckb_IATA.Location = new System.Drawing.Point(8, 78);
			this.ckb_IATA.Name = "ckb_IATA";
			this.ckb_IATA.Size = new System.Drawing.Size(100, 16);
			this.ckb_IATA.TabIndex = 7;
			this.ckb_IATA.Text = "Standard(IATA)";
			this.ckb_IATA.UseVisualStyleBackColor = true;
			// 
			// ckb_Toshiba
			// 
			this.ckb_Toshiba.AutoSize = true;
			this.ckb_Toshiba.Location = new System.Drawing.Point(135, 78);
			this.ckb_Toshiba.Name = "ckb_Toshiba";
			this.ckb_Toshiba.Size = new System.Drawing.Size(89, 16);
			this.ckb_Toshiba.TabIndex = 8;
			this.ckb_Toshiba.Text = "Toshiba Code";
			this.ckb_Toshiba.UseVisualStyleBackColor = true;
			// 
			// ckb_Code11
			// 
			this.ckb_Code11.AutoSize = true;
			this.ckb_Code11.Location = new System.Drawing.Point(263, 78);
			this.ckb_Code11.Name = "ckb_Code11";
			this.ckb_Code11.Size = new System.Drawing.Size(64, 16);
			this.ckb_Code11.TabIndex = 9;
			this.ckb_Code11.Text = "Code 11";
			this.ckb_Code11.UseVisualStyleBackColor = true;
			// 
			// ckb_EAN13
			// 
			this.ckb_EAN13.AutoSize = true;
			this.ckb_EAN13.Location = new System.Drawing.Point(8, 102);
			this.ckb_EAN13.Name = "ckb_EAN13";
			this.ckb_EAN13.Size = new System.Drawing.Size(63, 16);
			this.ckb_EAN13.TabIndex = 10;
			this.ckb_EAN13.Text = "EAN-13";
			this.ckb_EAN13.UseVisualStyleBackColor = true;
			// 
			// ckb_EAN8
			// 
			this.ckb_EAN8.AutoSize = true;
			this.ckb_EAN8.Location = new System.Drawing.Point(135, 102);
			this.ckb_EAN8.Name = "ckb_EAN8";
			this.ckb_EAN8.Size = new System.Drawing.Size(57, 16);
			this.ckb_EAN8.TabIndex = 11;
			this.ckb_EAN8.Text = "EAN-8";
			this.ckb_EAN8.UseVisualStyleBackColor = true;
			// 
			// ckb_UPCA
			// 
			this.ckb_UPCA.AutoSize = true;
			this.ckb_UPCA.Location = new System.Drawing.Point(8, 126);
			this.ckb_UPCA.Name = "ckb_UPCA";
			this.ckb_UPCA.Size = new System.Drawing.Size(58, 16);
			this.ckb_UPCA.TabIndex = 12;
			this.ckb_UPCA.Text = "UPC-A";
			this.ckb_UPCA.UseVisualStyleBackColor = true;
			// 
			// ckb_UPCE
			// 
			this.ckb_UPCE.AutoSize = true;
			this.ckb_UPCE.Location = new System.Drawing.Point(135, 126);
			this.ckb_UPCE.Name = "ckb_UPCE";
			this.ckb_UPCE.Size = new System.Drawing.Size(57, 16);
			this.ckb_UPCE.TabIndex = 13;
			this.ckb_UPCE.Text = "UPC-E";
			this.ckb_UPCE.UseVisualStyleBackColor = true;
			// 
			// ckb_Code128
			// 
			this.ckb_Code128.AutoSize = true;
			this.ckb_Code128.Location = new System.Drawing.Point(8, 150);
			this.ckb_Code128.Name = "ckb_Code128";
			this.ckb_Code128.Size = new System.Drawing.Size(70, 16);
			this.ckb_Code128.TabIndex = 14;
			this.ckb_Code128.Text = "Code 128";
			this.ckb_Code128.UseVisualStyleBackColor = true;
			// 
			// ckb_EAN128
			// 
			this.ckb_EAN128.AutoSize = true;
			this.ckb_EAN128.Location = new System.Drawing.Point(135, 150);
			this.ckb_EAN128.Name = "ckb_EAN128";
			this.ckb_EAN128.Size = new System.Drawing.Size(69, 16);
			this.ckb_EAN128.TabIndex = 15;
			this.ckb_EAN128.Text = "EAN-128";
			this.ckb_EAN128.UseVisualStyleBackColor = true;
			// 
			// ckb_Code93
			// 
			this.ckb_Code93.AutoSize = true;
			this.ckb_Code93.Location = new System.Drawing.Point(263, 150);
			this.ckb_Code93.Name = "ckb_Code93";
			this.ckb_Code93.Size = new System.Drawing.Size(64, 16);
			this.ckb_Code93.TabIndex = 16;
			this.ckb_Code93.Text = "Code 93";
			this.ckb_Code93.UseVisualStyleBackColor = true;
			// 
			// ckb_MSI
			// 
			this.ckb_MSI.AutoSize = true;
			this.ckb_MSI.Location = new System.Drawing.Point(8, 174);
			this.ckb_MSI.Name = "ckb_MSI";
			this.ckb_MSI.Size = new System.Drawing.Size(87, 16);
			this.ckb_MSI.TabIndex = 17;
			this.ckb_MSI.Text = "MSI - Plessey";
			this.ckb_MSI.UseVisualStyleBackColor = true;
			// 
			// ckb_UK
			// 
			this.ckb_UK.AutoSize = true;
			this.ckb_UK.Location = new System.Drawing.Point(135, 174);
			this.ckb_UK.Name = "ckb_UK";
			this.ckb_UK.Size = new System.Drawing.Size(83, 16);
			this.ckb_UK.TabIndex = 18;
			this.ckb_UK.Text = "UK - Plessey";
			this.ckb_UK.UseVisualStyleBackColor = true;
			// 
			// ckb_Telepen
			// 
			this.ckb_Telepen.AutoSize = true;
			this.ckb_Telepen.Location = new System.Drawing.Point(263, 174);
			this.ckb_Telepen.Name = "ckb_Telepen";
			this.ckb_Telepen.Size = new System.Drawing.Size(61, 16);
			this.ckb_Telepen.TabIndex = 19;
			this.ckb_Telepen.Text = "Telepen";
			this.ckb_Telepen.UseVisualStyleBackColor = true;
			// 
			// ckb_DataBar14
			// 
			this.ckb_DataBar14.AutoSize = true;
			this.ckb_DataBar14.Location = new System.Drawing.Point(8, 198);
			this.ckb_DataBar14.Name = "ckb_DataBar14";
			this.ckb_DataBar14.Size = new System.Drawing.Size(80, 16);
			this.ckb_DataBar14.TabIndex = 20;
			this.ckb_DataBar14.Text = "GS1 DataBar14";
			this.ckb_DataBar14.UseVisualStyleBackColor = true;
			// 
			// ckb_Limited
			// 
			this.ckb_Limited.AutoSize = true;
			this.ckb_Limited.Location = new System.Drawing.Point(135, 198);
			this.ckb_Limited.Name = "ckb_Limited";
			this.ckb_Limited.Size = new System.Drawing.Size(101, 16);
			this.ckb_Limited.TabIndex = 21;
			this.ckb_Limited.Text = "DataBar Limited";
			this.ckb_Limited.UseVisualStyleBackColor = true;
			// 
			// ckb_Expand
			// 
			this.ckb_Expand.AutoSize = true;
			this.ckb_Expand.Location = new System.Drawing.Point(263, 198);
			this.ckb_Expand.Name = "ckb_Expand";
			this.ckb_Expand.Size = new System.Drawing.Size(101, 16);
			this.ckb_Expand.TabIndex = 22;
			this.ckb_Expand.Text = "DataBar Expand";
			this.ckb_Expand.UseVisualStyleBackColor = true;
			// 
			// SET_CodeType
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(374, 226);
			this.Controls.Add(this.ckb_Expand);
			this.Controls.Add(this.ckb_Limited);
			this.Controls.Add(this.ckb_DataBar14);
			this.Controls.Add(this.ckb_Telepen);
			this.Controls.Add(this.ckb_UK);
			this.Controls.Add(this.ckb_MSI);
			this.Controls.Add(this.ckb_Code93);
			this.Controls.Add(this.ckb_EAN128);
			this.Controls.Add(this.ckb_Code128);
			this.Controls.Add(this.ckb_UPCE);
			this.Controls.Add(this.ckb_UPCA);
			this.Controls.Add(this.ckb_EAN8);
			this.Controls.Add(this.ckb_EAN13);
			this.Controls.Add(this.ckb_Code11);
			this.Controls.Add(this.ckb_Toshiba);
			this.Controls.Add(this.ckb_IATA);
			this.Controls.Add(this.ckb_Industial);
			this.Controls.Add(this.ckb_Interleaved);
			this.Controls.Add(this.ckb_Codabar);
			this.Controls.Add(this.ckb_Code32);
			this.Controls.Add(this.ckb_FullCode39);
			this.Controls.Add(this.ckb_Code39);
			this.Controls.Add(this.menuStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SET_CodeType";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SET_CodeType";
			this.Load += new System.EventHandler(this.SET_CodeType_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem tsmi_SaveExit;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Enable;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Disable;
		private System.Windows.Forms.CheckBox ckb_Code39;
		private System.Windows.Forms.CheckBox ckb_FullCode39;
		private System.Windows.Forms.CheckBox ckb_Code32;
		private System.Windows.Forms.CheckBox ckb_Codabar;
		private System.Windows.Forms.CheckBox ckb_Interleaved;
		private System.Windows.Forms.CheckBox ckb_Industial;
		private System.Windows.Forms.CheckBox ckb_IATA;
		private System.Windows.Forms.CheckBox ckb_Toshiba;
		private System.Windows.Forms.CheckBox ckb_Code11;
		private System.Windows.Forms.CheckBox ckb_EAN13;
		private System.Windows.Forms.CheckBox ckb_EAN8;
		private System.Windows.Forms.CheckBox ckb_UPCA;
		private System.Windows.Forms.CheckBox ckb_UPCE;
		private System.Windows.Forms.CheckBox ckb_Code128;
		private System.Windows.Forms.CheckBox ckb_EAN128;
		private System.Windows.Forms.CheckBox ckb_Code93;
		private System.Windows.Forms.CheckBox ckb_MSI;
		private System.Windows.Forms.CheckBox ckb_UK;
		private System.Windows.Forms.CheckBox ckb_Telepen;
		private System.Windows.Forms.CheckBox ckb_DataBar14;
		private System.Windows.Forms.CheckBox ckb_Limited;
		private System.Windows.Forms.CheckBox ckb_Expand;
#endregion
		/// <summary>
		/// Indexed by bit position across the three code-type bytes, filled in Load.
		/// </summary>
		CheckBox[] ObjBarcode = new CheckBox[22];
		/// <summary>
		/// Menu items get their images and settings here, after InitializeComponent has created
		/// them.
		/// </summary>
		// Mode 1 edits three bytes of BarcodeSetTable at CheckTab_Place, mode 2 the "New" line's
		// ME_XXX at CheckTab_Place + CheckTab_Index, mode 3 the seven EAN-13 prefix bits of MS 21
		// field 13 (kept in Table while the window is open).
		private byte[,] Table = MyParameter.BarcodeSetTable;
		/// <summary>
		/// Column of the first of the three bytes. CodeTypeShow and Command1State use Table[3,
		/// Base] to Table[3, Base + 2].
		/// </summary>
		private int Base = MyParameter.CheckTab_Place;
		/// <summary>
		/// Any Mode other than 2 or 3 keeps the field defaults. The parameterless constructor runs
		/// first, so the controls and the designer's Load handler already exist when Table and Base
		/// are swapped.
		/// </summary>
		public SET_CodeType(byte Mode) : this()
		{
			if (Mode == 2)
			{
				// The form holds the ME_XXX array itself, not a copy, so edits land in it
				// directly.
				Table = OBJ_Parameter.ME_XXX;
				Base = MyParameter.CheckTab_Place + MyParameter.CheckTab_Index;
			}
			else if (Mode == 3)
			{
				// A private scratch table of which only row 3 is used; with Base 0 the three bytes
				// sit in columns 0 to 2. Only column 0 is loaded and copied back, so bytes 1 and 2
				// start at 0 and are dropped on close.
				Table = new byte[4, 3];
				Base = 0;
				Table[3, 0] = OBJ_Parameter.MS_XXX[3, 21, 13];
				// Runs on every close, title-bar close included, so whatever Table[3, 0] holds
				// then is copied back, whether it came from Save, All Enable or All Disable.
				FormClosed += delegate { OBJ_Parameter.MS_XXX[3, 21, 13] = Table[3, 0]; };
				// Subscribed after the designer's Load handler, so ObjBarcode is already filled
				// and CodeTypeShow has run before the boxes are relabelled. The title set here
				// replaces the format title.
				Load += delegate
				{
					string[] Prefix = { "290", "378", "414", "434", "977", "978", "979" };
					Text = "EAN-13 Beginning xxx required affixation";
					// Boxes 0 to 6 take the seven prefixes in bit order, so bit 0 is "290". Boxes
					// 7 to 21 are hidden but still read and written. Bit 7 of the byte therefore
					// keeps its loaded state unless All Enable or All Disable changes it.
					for (int i = 0; i < 22; i++)
					{
						if (i < 7) ObjBarcode[i].Text = Prefix[i];
						else ObjBarcode[i].Visible = false;
					}
				};
			}
		}
		public SET_CodeType() { InitializeComponent(); MyParameter.Create_tsmiObj(tsmi_SaveExit, (byte)0, "Home.Bmp", 1, false); MyParameter.Create_tsmiObj(tsmi_Enable, (byte)65, "Enable.Bmp", 1, false); MyParameter.Create_tsmiObj(tsmi_Disable, (byte)66, "Disable.Bmp", 1, false); }
		/// <summary>
		/// ObjBarcode order is the bit order in the table, not the screen order, so reordering it
		/// changes which bit each box reads and writes. It must be filled before CodeTypeShow runs.
		/// </summary>
		private void SET_CodeType_Load(System.Object sender, System.EventArgs e) { System.Drawing.Icon MyIcon = new System.Drawing.Icon(MyParameter.ProgramPlace +"\\Picture\\ZALRIVO.Ico"); System.Windows.Forms.Form Arg0 = this; Arg0.Icon = MyIcon; ObjBarcode[0] = ckb_UPCA; ObjBarcode[1] = ckb_Code32; ObjBarcode[2] = ckb_UPCE; ObjBarcode[3] = ckb_FullCode39; ObjBarcode[4] = ckb_Limited; ObjBarcode[5] = ckb_EAN13; ObjBarcode[6] = ckb_DataBar14; ObjBarcode[7] = ckb_Toshiba; ObjBarcode[8] = ckb_Interleaved; ObjBarcode[9] = ckb_Code11; ObjBarcode[10] = ckb_Code128; ObjBarcode[11] = ckb_Code93; ObjBarcode[12] = ckb_Code39; ObjBarcode[13] = ckb_Codabar; ObjBarcode[14] = ckb_MSI; ObjBarcode[15] = ckb_UK; ObjBarcode[16] = ckb_Expand; ObjBarcode[17] = ckb_IATA; ObjBarcode[18] = ckb_EAN8; ObjBarcode[19] = ckb_EAN128; ObjBarcode[20] = ckb_Telepen; ObjBarcode[21] = ckb_Industial; if (MyParameter.CheckTab_Place == 274) { this.Text = ("Format 1 Code Type"); } else { if (MyParameter.CheckTab_Place == 354) { this.Text = ("Format 2 Code Type"); } else { if (MyParameter.CheckTab_Place == 434) { this.Text = ("Format 3 Code Type"); } } } CodeTypeShow(); }
		/// <summary>
		/// Each of the three bytes at CheckTab_Place, +1 and +2 in row 3 holds eight symbology
		/// bits, least significant bit first. Bit ABDI of byte LOOP maps to ObjBarcode[ABDI +
		/// 8*LOOP], so byte 2 uses only bits 0 to 5, which gives 22 boxes. Example: 0x05 in the
		/// first byte checks ckb_UPCA (bit 0) and ckb_UPCE (bit 2).
		/// </summary>
		private void CodeTypeShow() { int LOOP; string REData; int ABDI; for (LOOP = 0; LOOP <= 2; LOOP++) { REData = System.Convert.ToString(Table[3, Base + LOOP], 2).PadLeft(8, Microsoft.VisualBasic.CompilerServices.Conversions.ToChar("0")); for (ABDI = 0; ABDI < 8; ABDI++) { if (LOOP == 2 && ABDI > 5) { break; } if (REData.Substring(7 - ABDI, 1) == "1") { ObjBarcode[ABDI + 8 * LOOP].Checked = true; } else { ObjBarcode[ABDI + 8 * LOOP].Checked = false; } } } }
		/// <summary>
		/// Mode 0 writes the checkboxes back to the table and closes the form, mode 1 sets every
		/// bit and mode 2 clears every bit, then the boxes are refreshed. Checkbox state is
		/// prepended so that index 0 becomes the lowest bit. A byte is stored after index 7, 15 and
		/// 21. The third byte gets only six bits, so its top two bits are always written as 0 on
		/// save.
		/// </summary>
		private void Command1State(byte Mode) { int LOOP; string SData; int ABD; if (Mode != 0) { for (LOOP = 0; LOOP <= 2; LOOP++) { if (Mode == 1) { Table[3, Base + LOOP] = 255; } else { Table[3, Base + LOOP] = 0; } } CodeTypeShow(); } else { SData = ""; for (ABD = 0; ABD < 22; ABD++) { if (ObjBarcode[ABD].Checked) { SData = "1" + SData; } else { SData = "0" + SData; } if (ABD == 7) { Table[3, Base] = System.Convert.ToByte(SData, 2); SData = ""; } else { if (ABD == 15) { Table[3, Base + 1] = System.Convert.ToByte(SData, 2); SData = ""; } else { if (ABD == 21) { Table[3, Base + 2] = System.Convert.ToByte(SData, 2); } } } } Close(); } }
        /// <summary>
        /// Packs the 22 boxes into the three bytes and closes.
        /// </summary>
        private void tsmi_SaveExit_Click(object sender, EventArgs e)
        {
            Command1State(0);
        }

        /// <summary>
        /// Writes 255 into all three bytes at once; the table keeps this even if the window is
        /// closed without Save.
        /// </summary>
        private void tsmi_Enable_Click(object sender, EventArgs e)
        {
            Command1State(1);
        }

        /// <summary>
        /// Writes 0 into all three bytes at once, with the same immediate effect on the table as
        /// All Enable.
        /// </summary>
        private void tsmi_Disable_Click(object sender, EventArgs e)
        {
            Command1State(2);
        }
    }
}
