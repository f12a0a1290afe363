/*
 * Lets the user pick a region's channel plan and the frequencies to use, editing row 1 of the
 * shared UHF_Function.UHF_XXX table in place. Column 0x100 holds the region code. The 200 bytes
 * from column 0x101 hold up to 50 frequencies, four bytes each, most significant first, ended by
 * an all-zero group. SwitchChannel rebuilds the checkboxes from that table on load and after each
 * region change, and OK writes the ticked boxes back before calling UHF_TAG_SwitchChannel(0x01).
 * RunCK stops the radio-button handler from reacting to changes the code makes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrideTo
{
	public class Set_AntennasChannel : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox GB_Channel;
		private System.Windows.Forms.GroupBox GB_Frequency;
		private System.Windows.Forms.Button btn_OK;
		private System.Windows.Forms.RadioButton RB_NAc;
		private System.Windows.Forms.RadioButton RB_EUc;
		private System.Windows.Forms.RadioButton RB_PRC1;
		private System.Windows.Forms.CheckBox CB_01;
		private System.Windows.Forms.CheckBox CB_02;
		private System.Windows.Forms.CheckBox CB_07;
		private System.Windows.Forms.CheckBox CB_06;
		private System.Windows.Forms.CheckBox CB_05;
		private System.Windows.Forms.CheckBox CB_04;
		private System.Windows.Forms.CheckBox CB_03;
		private System.Windows.Forms.CheckBox CB_10;
		private System.Windows.Forms.CheckBox CB_09;
		private System.Windows.Forms.CheckBox CB_08;
		private System.Windows.Forms.CheckBox CB_20;
		private System.Windows.Forms.CheckBox CB_19;
		private System.Windows.Forms.CheckBox CB_18;
		private System.Windows.Forms.CheckBox CB_17;
		private System.Windows.Forms.CheckBox CB_16;
		private System.Windows.Forms.CheckBox CB_15;
		private System.Windows.Forms.CheckBox CB_14;
		private System.Windows.Forms.CheckBox CB_13;
		private System.Windows.Forms.CheckBox CB_12;
		private System.Windows.Forms.CheckBox CB_11;
		private System.Windows.Forms.CheckBox CB_30;
		private System.Windows.Forms.CheckBox CB_29;
		private System.Windows.Forms.CheckBox CB_28;
		private System.Windows.Forms.CheckBox CB_27;
		private System.Windows.Forms.CheckBox CB_26;
		private System.Windows.Forms.CheckBox CB_25;
		private System.Windows.Forms.CheckBox CB_24;
		private System.Windows.Forms.CheckBox CB_23;
		private System.Windows.Forms.CheckBox CB_22;
		private System.Windows.Forms.CheckBox CB_21;
		private System.Windows.Forms.CheckBox CB_41;
		private System.Windows.Forms.CheckBox CB_40;
		private System.Windows.Forms.CheckBox CB_39;
		private System.Windows.Forms.CheckBox CB_38;
		private System.Windows.Forms.CheckBox CB_37;
		private System.Windows.Forms.CheckBox CB_36;
		private System.Windows.Forms.CheckBox CB_35;
		private System.Windows.Forms.CheckBox CB_34;
		private System.Windows.Forms.CheckBox CB_33;
		private System.Windows.Forms.CheckBox CB_32;
		private System.Windows.Forms.CheckBox CB_31;
		private System.Windows.Forms.CheckBox CB_50;
		private System.Windows.Forms.CheckBox CB_49;
		private System.Windows.Forms.CheckBox CB_48;
		private System.Windows.Forms.CheckBox CB_47;
		private System.Windows.Forms.CheckBox CB_46;
		private System.Windows.Forms.CheckBox CB_45;
		private System.Windows.Forms.CheckBox CB_44;
		private System.Windows.Forms.CheckBox CB_43;
		private System.Windows.Forms.CheckBox CB_42;
		private System.Windows.Forms.Button btn_All;
		private System.Windows.Forms.Button btn_Cancel;
		/// <summary>
		/// Holds checkbox CB_(i+1) at index i, so the boxes can be addressed by position; filled in
		/// the constructor.
		/// </summary>
		private CheckBox[] Obj_MyCB=new CheckBox[50];
		/// <summary>
		/// Number of leading boxes in Obj_MyCB shown for the current plan: 50, 16 or 4.
		/// </summary>
		private byte CK_Max=0;
		/// <summary>
		/// Region code the boxes were last built for; btn_OK_Click writes it back to the table.
		/// </summary>
		private byte CF_Work=0;
		/// <summary>
		/// True while code changes the radio buttons, so RB_Obj_CheckedChanged ignores the events
		/// this raises.
		/// </summary>
		private bool RunCK=false;

		private System.ComponentModel.Container components = null;
		public Set_AntennasChannel()
		{
			InitializeComponent();

			Obj_MyCB[00]=CB_01;
			Obj_MyCB[01]=CB_02;
			Obj_MyCB[02]=CB_03;
			Obj_MyCB[03]=CB_04;
			Obj_MyCB[04]=CB_05;
			Obj_MyCB[05]=CB_06;
			Obj_MyCB[06]=CB_07;
			Obj_MyCB[07]=CB_08;
			Obj_MyCB[08]=CB_09;
			Obj_MyCB[09]=CB_10;
			Obj_MyCB[10]=CB_11;
			Obj_MyCB[11]=CB_12;
			Obj_MyCB[12]=CB_13;
			Obj_MyCB[13]=CB_14;
			Obj_MyCB[14]=CB_15;
			Obj_MyCB[15]=CB_16;
			Obj_MyCB[16]=CB_17;
			Obj_MyCB[17]=CB_18;
			Obj_MyCB[18]=CB_19;
			Obj_MyCB[19]=CB_20;
			Obj_MyCB[20]=CB_21;
			Obj_MyCB[21]=CB_22;
			Obj_MyCB[22]=CB_23;
			Obj_MyCB[23]=CB_24;
			Obj_MyCB[24]=CB_25;
			Obj_MyCB[25]=CB_26;
			Obj_MyCB[26]=CB_27;
			Obj_MyCB[27]=CB_28;
			Obj_MyCB[28]=CB_29;
			Obj_MyCB[29]=CB_30;
			Obj_MyCB[30]=CB_31;
			Obj_MyCB[31]=CB_32;
			Obj_MyCB[32]=CB_33;
			Obj_MyCB[33]=CB_34;
			Obj_MyCB[34]=CB_35;
			Obj_MyCB[35]=CB_36;
			Obj_MyCB[36]=CB_37;
			Obj_MyCB[37]=CB_38;
			Obj_MyCB[38]=CB_39;
			Obj_MyCB[39]=CB_40;
			Obj_MyCB[40]=CB_41;
			Obj_MyCB[41]=CB_42;
			Obj_MyCB[42]=CB_43;
			Obj_MyCB[43]=CB_44;
			Obj_MyCB[44]=CB_45;
			Obj_MyCB[45]=CB_46;
			Obj_MyCB[46]=CB_47;
			Obj_MyCB[47]=CB_48;
			Obj_MyCB[48]=CB_49;
			Obj_MyCB[49]=CB_50;
		}

		/// <summary>
		/// Shows the first CK_Max boxes labelled with an evenly spaced frequency list, and hides
		/// the rest. Code 0x06 gives 16 values from 920625 in steps of 250. Code 0x08 gives 865700,
		/// 866300, 866900 and 867500. Any other code gives 50 values from 902750 in steps of 500,
		/// ending at 927250.
		/// </summary>
		private void AdjustmentFrequency(byte T_Work)
		{
			uint xF=902750;
			uint xK=500;
			CK_Max=50;
			CF_Work=T_Work;
			if(CF_Work==0x06)
			{
				CK_Max=16;
				xF=920625;
				xK=250;
			}
			else if(CF_Work==0x08)
			{
				CK_Max=4;
				xF=865700;
				xK=600;
			}
			// Every box is cleared first, so no tick from a previous plan survives in a hidden or
			// relabelled box.
			for(byte i=0;i<50;i++)
			{
				Obj_MyCB[i].Checked=false;
				Obj_MyCB[i].Visible=false;
			}
			for(byte i=0;i<CK_Max;i++)
			{
				Obj_MyCB[i].Visible=true;
				Obj_MyCB[i].Text=xF.ToString();
				xF+=xK;
			}
		}
	
		/// <summary>
		/// Rebuilds the boxes for the stored region code and ticks each box whose label equals a
		/// stored frequency.
		/// </summary>
		private void SwitchChannel()
		{
			byte xH=UHF_Function.UHF_XXX[1,0x100];
			byte xC=50;
			AdjustmentFrequency(xH);
			if(xH==0x06)
			{
				RB_PRC1.Checked=true;
				xC=16;
			}
			else if(xH==0x08)
			{
				RB_EUc.Checked=true;
				xC=4;
			}
			else
				RB_NAc.Checked=true;
			// Reads four-byte groups from column 257. The first all-zero group ends the list,
			// which matches how btn_OK_Click packs values and zero-fills the rest.
			for(byte iTmp=0;iTmp<200;iTmp+=4)
			{
				if(UHF_Function.UHF_XXX[1,257+iTmp+0]==0x00 && UHF_Function.UHF_XXX[1,257+iTmp+1]==0x00 && UHF_Function.UHF_XXX[1,257+iTmp+2]==0x00 && UHF_Function.UHF_XXX[1,257+iTmp+3]==0x00)
					return;
				string xSR="";
				for(byte iFun=0;iFun<4;iFun++)
					xSR+=System.Convert.ToString(UHF_Function.UHF_XXX[1,257+iTmp+iFun],16).PadLeft(2,'0').ToUpper();
				// Joining the four bytes' hex digits in order gives a big-endian value, e.g. 00 0D
				// C6 5E gives 902750.
				uint xF=System.Convert.ToUInt32(xSR,16);
				// Only the current plan's boxes are searched, so a stored value that is not on its
				// list ticks nothing.
				for(byte iFun=0;iFun<xC;iFun++)
				{
					if(xF.ToString()==Obj_MyCB[iFun].Text)
						Obj_MyCB[iFun].Checked =true;
				}
			}
		}

		private void Set_AntennasChannel_Load(object sender, System.EventArgs e)
		{
			// Set so that ticking a radio button inside SwitchChannel doesn't re-enter the change
			// handler.
			RunCK=true;
			SwitchChannel();
			RunCK=false;
		}

		/// <summary>
		/// All three radio buttons share this handler, and only the one becoming checked acts. It
		/// stores the region code matching the button's text, calls UHF_TAG_SwitchChannel(0x00),
		/// then rebuilds the boxes from the table. Both group boxes stay disabled meanwhile.
		/// </summary>
		private void RB_Obj_CheckedChanged(object sender, System.EventArgs e)
		{
			if(RunCK)
				return;
			RunCK=true;
			GB_Channel.Enabled =false;
			GB_Frequency.Enabled =false;
			RadioButton _this=(RadioButton)sender;
			if(_this.Checked)
			{
				// These strings must match the designer texts; North America, or any unmatched
				// text, stores 0x01.
				if(_this.Text=="China(PRC1)")
				{
					UHF_Function.UHF_XXX[1,0x100]=0x06;
				}
				else if(_this.Text=="European Union")
				{
					UHF_Function.UHF_XXX[1,0x100]=0x08;
				}
				else
				{
					UHF_Function.UHF_XXX[1,0x100]=0x01;
				}
				UHF_Function.UHF_TAG_SwitchChannel(0x00);
				SwitchChannel();
			}
			GB_Channel.Enabled =true;
			GB_Frequency.Enabled =true;
			RunCK=false;
		}

		private void btn_All_Click(object sender, System.EventArgs e)
		{
			// Only the CK_Max visible boxes are touched.
			for(byte iTmp=0;iTmp<CK_Max;iTmp++)
				Obj_MyCB[iTmp].Checked=true;
		}

		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			// Clears the visible boxes; the button is labelled Recall on screen.
			for(byte iTmp=0;iTmp<CK_Max;iTmp++)
				Obj_MyCB[iTmp].Checked=false;
		}

		/// <summary>
		/// Writes the region code, then packs each ticked frequency into four bytes from column
		/// 0x101, most significant first: 902750 is 0x000DC65E and becomes 00 0D C6 5E. At most 50
		/// boxes give 200 bytes, the size of the area zeroed first.
		/// </summary>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			UHF_Function.UHF_XXX[1,0x100]=CF_Work;
			// Zeroing first leaves an all-zero group after the last packed value, which
			// SwitchChannel reads as the end.
			for(byte iTmp =0;iTmp<200;iTmp++)
				UHF_Function.UHF_XXX[1,257+iTmp]=0x00;
			byte xSA=0;
			byte xFN=0;
			for(byte iTmp=0;iTmp<CK_Max;iTmp++)
			{
				if(Obj_MyCB[iTmp].Checked==true)
				{
					uint xF=System.Convert.ToUInt32(Obj_MyCB[iTmp].Text);
					string xSR=System.Convert.ToString(xF,16).PadLeft(8,'0').ToUpper();
					xFN=1;
					UHF_Function.UHF_XXX[1,0x101+xSA]=System.Convert.ToByte(xSR.Substring(0,2),16);
					xSA++;
					UHF_Function.UHF_XXX[1,0x101+xSA]=System.Convert.ToByte(xSR.Substring(2,2),16);
					xSA++;
					UHF_Function.UHF_XXX[1,0x101+xSA]=System.Convert.ToByte(xSR.Substring(4,2),16);
					xSA++;
					UHF_Function.UHF_XXX[1,0x101+xSA]=System.Convert.ToByte(xSR.Substring(6,2),16);
					xSA++;
				}
			}
			// With nothing ticked, the 201 bytes from column 0x100 of row 1 are copied back from
			// row 0, undoing the writes above, and the form stays open.
			if(xFN==0)
			{
				for(byte iTmp=0;iTmp<0xC9;iTmp++)
					UHF_Function.UHF_XXX[1,0x100+iTmp]=UHF_Function.UHF_XXX[0,0x100+iTmp];
				MessageBox.Show ("You cannot cancel all, please select at least one.",this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error );
				return;
			}
			// Reached only with at least one frequency packed; the form then closes.
			UHF_Function.UHF_TAG_SwitchChannel(0x01);
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only when disposing is true, but the base
			// Dispose always runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Set_AntennasChannel));
			this.GB_Channel = new System.Windows.Forms.GroupBox();
			this.RB_EUc = new System.Windows.Forms.RadioButton();
			this.RB_PRC1 = new System.Windows.Forms.RadioButton();
			this.RB_NAc = new System.Windows.Forms.RadioButton();
			this.GB_Frequency = new System.Windows.Forms.GroupBox();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_All = new System.Windows.Forms.Button();
			this.CB_50 = new System.Windows.Forms.CheckBox();
			this.CB_49 = new System.Windows.Forms.CheckBox();
			this.CB_48 = new System.Windows.Forms.CheckBox();
			this.CB_47 = new System.Windows.Forms.CheckBox();
			this.CB_46 = new System.Windows.Forms.CheckBox();
			this.CB_45 = new System.Windows.Forms.CheckBox();
			this.CB_44 = new System.Windows.Forms.CheckBox();
			this.CB_43 = new System.Windows.Forms.CheckBox();
			this.CB_42 = new System.Windows.Forms.CheckBox();
			this.CB_41 = new System.Windows.Forms.CheckBox();
			this.CB_40 = new System.Windows.Forms.CheckBox();
			this.CB_39 = new System.Windows.Forms.CheckBox();
			this.CB_38 = new System.Windows.Forms.CheckBox();
			this.CB_37 = new System.Windows.Forms.CheckBox();
			this.CB_36 = new System.Windows.Forms.CheckBox();
			this.CB_35 = new System.Windows.Forms.CheckBox();
			this.CB_34 = new System.Windows.Forms.CheckBox();
			this.CB_33 = new System.Windows.Forms.CheckBox();
			this.CB_32 = new System.Windows.Forms.CheckBox();
			this.CB_31 = new System.Windows.Forms.CheckBox();
			this.CB_30 = new System.Windows.Forms.CheckBox();
			this.CB_29 = new System.Windows.Forms.CheckBox();
			this.CB_28 = new System.Windows.Forms.CheckBox();
			this.CB_27 = new System.Windows.Forms.CheckBox();
			this.CB_26 = new System.Windows.Forms.CheckBox();
			this.CB_25 = new System.Windows.Forms.CheckBox();
			this.CB_24 = new System.Windows.Forms.CheckBox();
			this.CB_23 = new System.Windows.Forms.CheckBox();
			this.CB_22 = new System.Windows.Forms.CheckBox();
			this.CB_21 = new System.Windows.Forms.CheckBox();
			this.CB_20 = new System.Windows.Forms.CheckBox();
			this.CB_19 = new System.Windows.Forms.CheckBox();
			this.CB_18 = new System.Windows.Forms.CheckBox();
			this.CB_17 = new System.Windows.Forms.CheckBox();
			this.CB_16 = new System.Windows.Forms.CheckBox();
			this.CB_15 = new System.Windows.Forms.CheckBox();
			this.CB_14 = new System.Windows.Forms.CheckBox();
			this.CB_13 = new System.Windows.Forms.CheckBox();
			this.CB_12 = new System.Windows.Forms.CheckBox();
			this.CB_11 = new System.Windows.Forms.CheckBox();
			this.CB_10 = new System.Windows.Forms.CheckBox();
			this.CB_09 = new System.Windows.Forms.CheckBox();
			this.CB_08 = new System.Windows.Forms.CheckBox();
			this.CB_07 = new System.Windows.Forms.CheckBox();
			this.CB_06 = new System.Windows.Forms.CheckBox();
			this.CB_05 = new System.Windows.Forms.CheckBox();
			this.CB_04 = new System.Windows.Forms.CheckBox();
			this.CB_03 = new System.Windows.Forms.CheckBox();
			this.CB_02 = new System.Windows.Forms.CheckBox();
			this.CB_01 = new System.Windows.Forms.CheckBox();
			this.btn_OK = new System.Windows.Forms.Button();
			this.GB_Channel.SuspendLayout();
			this.GB_Frequency.SuspendLayout();
			this.SuspendLayout();
			// 
			// GB_Channel
			// 
			this.GB_Channel.Controls.Add(this.RB_EUc);
			this.GB_Channel.Controls.Add(this.RB_PRC1);
			this.GB_Channel.Controls.Add(this.RB_NAc);
			this.GB_Channel.Location = new System.Drawing.Point(2, 2);
			this.GB_Channel.Name = "GB_Channel";
			this.GB_Channel.Size = new System.Drawing.Size(536, 50);
			this.GB_Channel.TabIndex = 0;
			this.GB_Channel.TabStop = false;
			this.GB_Channel.Text = "Channel";
			// 
			// RB_EUc
			// 
			this.RB_EUc.AutoSize = true;
			this.RB_EUc.Location = new System.Drawing.Point(360, 20);
			this.RB_EUc.Name = "RB_EUc";
			this.RB_EUc.Size = new System.Drawing.Size(100, 16);
			this.RB_EUc.TabIndex = 2;
			this.RB_EUc.TabStop = true;
			this.RB_EUc.Text = "European Union";
			this.RB_EUc.UseVisualStyleBackColor = true;
			this.RB_EUc.CheckedChanged += new System.EventHandler(this.RB_Obj_CheckedChanged);
			// 
			// RB_PRC1
			// 
			this.RB_PRC1.AutoSize = true;
			this.RB_PRC1.Location = new System.Drawing.Point(170, 20);
			this.RB_PRC1.Name = "RB_PRC1";
			this.RB_PRC1.Size = new System.Drawing.Size(87, 16);
			this.RB_PRC1.TabIndex = 1;
			this.RB_PRC1.TabStop = true;
			this.RB_PRC1.Text = "China(PRC1)";
			this.RB_PRC1.UseVisualStyleBackColor = true;
			this.RB_PRC1.CheckedChanged += new System.EventHandler(this.RB_Obj_CheckedChanged);
			// 
			// RB_NAc
			// 
			this.RB_NAc.AutoSize = true;
			this.RB_NAc.Location = new System.Drawing.Point(5, 20);
			this.RB_NAc.Name = "RB_NAc";
			this.RB_NAc.Size = new System.Drawing.Size(92, 16);
			this.RB_NAc.TabIndex = 0;
			this.RB_NAc.TabStop = true;
			this.RB_NAc.Text = "North America";
			this.RB_NAc.UseVisualStyleBackColor = true;
			this.RB_NAc.CheckedChanged += new System.EventHandler(this.RB_Obj_CheckedChanged);
			// 
			// GB_Frequency
			// 
			this.GB_Frequency.Controls.Add(this.btn_Cancel);
			this.GB_Frequency.Controls.Add(this.btn_All);
			this.GB_Frequency.Controls.Add(this.CB_50);
			this.GB_Frequency.Controls.Add(this.CB_49);
			this.GB_Frequency.Controls.Add(this.CB_48);
			this.GB_Frequency.Controls.Add(this.CB_47);
			this.GB_Frequency.Controls.Add(this.CB_46);
			this.GB_Frequency.Controls.Add(this.CB_45);
			this.GB_Frequency.Controls.Add(this.CB_44);
			this.GB_Frequency.Controls.Add(this.CB_43);
			this.GB_Frequency.Controls.Add(this.CB_42);
			this.GB_Frequency.Controls.Add(this.CB_41);
			this.GB_Frequency.Controls.Add(this.CB_40);
			this.GB_Frequency.Controls.Add(this.CB_39);
			this.GB_Frequency.Controls.Add(this.CB_38);
			this.GB_Frequency.Controls.Add(this.CB_37);
			this.GB_Frequency.Controls.Add(this.CB_36);
			this.GB_Frequency.Controls.Add(this.CB_35);
			this.GB_Frequency.Controls.Add(this.CB_34);
			this.GB_Frequency.Controls.Add(this.CB_33);
			this.GB_Frequency.Controls.Add(this.CB_32);
			this.GB_Frequency.Controls.Add(this.CB_31);
			this.GB_Frequency.Controls.Add(this.CB_30);
			this.GB_Frequency.Controls.Add(this.CB_29);
			this.GB_Frequency.Controls.Add(this.CB_28);
			this.GB_Frequency.Controls.Add(this.CB_27);
			this.GB_Frequency.Controls.Add(this.CB_26);
			this.GB_Frequency.Controls.Add(this.CB_25);
			this.GB_Frequency.Controls.Add(this.CB_24);
			this.GB_Frequency.Controls.Add(this.CB_23);
			this.GB_Frequency.Controls.Add(this.CB_22);
			this.GB_Frequency.Controls.Add(this.CB_21);
			this.GB_Frequency.Controls.Add(this.CB_20);
			this.GB_Frequency.Controls.Add(this.CB_19);
			this.GB_Frequency.Controls.Add(this.CB_18);
			this.GB_Frequency.Controls.Add(this.CB_17);
			this.GB_Frequency.Controls.Add(this.CB_16);
			this.GB_Frequency.Controls.Add(this.CB_15);
			this.GB_Frequency.Controls.Add(this.CB_14);
			this.GB_Frequency.Controls.Add(this.CB_13);
			this.GB_Frequency.Controls.Add(this.CB_12);
			this.GB_Frequency.Controls.Add(this.CB_11);
			this.GB_Frequency.Controls.Add(this.CB_10);
			this.GB_Frequency.Controls.Add(this.CB_09);
			this.GB_Frequency.Controls.Add(this.CB_08);
			this.GB_Frequency.Controls.Add(this.CB_07);
			this.GB_Frequency.Controls.Add(this.CB_06);
			this.GB_Frequency.Controls.Add(this.CB_05);
			this.GB_Frequency.Controls.Add(this.CB_04);
			this.GB_Frequency.Controls.Add(this.CB_03);
			this.GB_Frequency.Controls.Add(this.CB_02);
			this.GB_Frequency.Controls.Add(this.CB_01);
			this.GB_Frequency.Location = new System.Drawing.Point(2, 55);
			this.GB_Frequency.Name = "GB_Frequency";
			this.GB_Frequency.Size = new System.Drawing.Size(626, 216);
			this.GB_Frequency.TabIndex = 1;
			this.GB_Frequency.TabStop = false;
			this.GB_Frequency.Text = "Frequency";
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Location = new System.Drawing.Point(542, 190);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(56, 25);
			this.btn_Cancel.TabIndex = 51;
			this.btn_Cancel.Text = "Recall";
			this.btn_Cancel.UseVisualStyleBackColor = true;
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_All
			// 
			this.btn_All.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_All.Image = ((System.Drawing.Image)(resources.GetObject("btn_All.Image")));
			this.btn_All.Location = new System.Drawing.Point(458, 190);
			this.btn_All.Name = "btn_All";
			this.btn_All.Size = new System.Drawing.Size(56, 25);
			this.btn_All.TabIndex = 50;
			this.btn_All.Text = "All";
			this.btn_All.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_All.UseVisualStyleBackColor = true;
			this.btn_All.Click += new System.EventHandler(this.btn_All_Click);
			// 
			// CB_50
			// 
			this.CB_50.AutoSize = true;
			this.CB_50.Location = new System.Drawing.Point(3, 193);
			this.CB_50.Name = "CB_50";
			this.CB_50.Size = new System.Drawing.Size(73, 16);
			this.CB_50.TabIndex = 49;
			this.CB_50.Text = "Frequency";
			this.CB_50.UseVisualStyleBackColor = true;
			// 
			// CB_49
			// 
			this.CB_49.AutoSize = true;
			this.CB_49.Location = new System.Drawing.Point(543, 168);
			this.CB_49.Name = "CB_49";
			this.CB_49.Size = new System.Drawing.Size(73, 16);
			this.CB_49.TabIndex = 48;
			this.CB_49.Text = "Frequency";
			this.CB_49.UseVisualStyleBackColor = true;
			// 
			// CB_48
			// 
			this.CB_48.AutoSize = true;
			this.CB_48.Location = new System.Drawing.Point(453, 168);
			this.CB_48.Name = "CB_48";
			this.CB_48.Size = new System.Drawing.Size(73, 16);
			this.CB_48.TabIndex = 47;
			this.CB_48.Text = "Frequency";
			this.CB_48.UseVisualStyleBackColor = true;
			// 
			// CB_47
			// 
			this.CB_47.AutoSize = true;
			this.CB_47.Location = new System.Drawing.Point(363, 168);
			this.CB_47.Name = "CB_47";
			this.CB_47.Size = new System.Drawing.Size(73, 16);
			this.CB_47.TabIndex = 46;
			this.CB_47.Text = "Frequency";
			this.CB_47.UseVisualStyleBackColor = true;
			// 
			// CB_46
			// 
			this.CB_46.AutoSize = true;
			this.CB_46.Location = new System.Drawing.Point(273, 168);
			this.CB_46.Name = "CB_46";
			this.CB_46.Size = new System.Drawing.Size(73, 16);
			this.CB_46.TabIndex = 45;
			this.CB_46.Text = "Frequency";
			this.CB_46.UseVisualStyleBackColor = true;
			// 
			// CB_45
			// 
			this.CB_45.AutoSize = true;
			this.CB_45.Location = new System.Drawing.Point(183, 168);
			this.CB_45.Name = "CB_45";
			this.CB_45.Size = new System.Drawing.Size(73, 16);
			this.CB_45.TabIndex = 44;
			this.CB_45.Text = "Frequency";
			this.CB_45.UseVisualStyleBackColor = true;
			// 
			// CB_44
			// 
			this.CB_44.AutoSize = true;
			this.CB_44.Location = new System.Drawing.Point(93, 168);
			this.CB_44.Name = "CB_44";
			this.CB_44.Size = new System.Drawing.Size(73, 16);
			this.CB_44.TabIndex = 43;
			this.CB_44.Text = "Frequency";
			this.CB_44.UseVisualStyleBackColor = true;
			// 
			// CB_43
			// 
			this.CB_43.AutoSize = true;
			this.CB_43.Location = new System.Drawing.Point(3, 168);
			this.CB_43.Name = "CB_43";
			this.CB_43.Size = new System.Drawing.Size(73, 16);
			this.CB_43.TabIndex = 42;
			this.CB_43.Text = "Frequency";
			this.CB_43.UseVisualStyleBackColor = true;
			// 
			// CB_42
			// 
			this.CB_42.AutoSize = true;
			this.CB_42.Location = new System.Drawing.Point(543, 143);
			this.CB_42.Name = "CB_42";
			this.CB_42.Size = new System.Drawing.Size(73, 16);
			this.CB_42.TabIndex = 41;
			this.CB_42.Text = "Frequency";
			this.CB_42.UseVisualStyleBackColor = true;
			// 
			// CB_41
			// 
			this.CB_41.AutoSize = true;
			this.CB_41.Location = new System.Drawing.Point(453, 143);
			this.CB_41.Name = "CB_41";
			this.CB_41.Size = new System.Drawing.Size(73, 16);
			this.CB_41.TabIndex = 40;
			this.CB_41.Text = "Frequency";
			this.CB_41.UseVisualStyleBackColor = true;
			// 
			// CB_40
			// 
			this.CB_40.AutoSize = true;
			this.CB_40.Location = new System.Drawing.Point(363, 143);
			this.CB_40.Name = "CB_40";
			this.CB_40.Size = new System.Drawing.Size(73, 16);
			this.CB_40.TabIndex = 39;
			this.CB_40.Text = "Frequency";
			this.CB_40.UseVisualStyleBackColor = true;
			// 
			// CB_39
			// 
			this.CB_39.AutoSize = true;
			this.CB_39.Location = new System.Drawing.Point(273, 143);
			this.CB_39.Name = "CB_39";
			this.CB_39.Size = new System.Drawing.Size(73, 16);
			this.CB_39.TabIndex = 38;
			this.CB_39.Text = "Frequency";
			this.CB_39.UseVisualStyleBackColor = true;
			// 
			// CB_38
			// 
			this.CB_38.AutoSize = true;
			this.CB_38.Location = new System.Drawing.Point(183, 143);
			this.CB_38.Name = "CB_38";
			this.CB_38.Size = new System.Drawing.Size(73, 16);
			this.CB_38.TabIndex = 37;
			this.CB_38.Text = "Frequency";
			this.CB_38.UseVisualStyleBackColor = true;
			// 
			// CB_37
			// 
			this.CB_37.AutoSize = true;
			this.CB_37.Location = new System.Drawing.Point(93, 143);
			this.CB_37.Name = "CB_37";
			this.CB_37.Size = new System.Drawing.Size(73, 16);
			this.CB_37.TabIndex = 36;
			this.CB_37.Text = "Frequency";
			this.CB_37.UseVisualStyleBackColor = true;
			// 
			// CB_36
			// 
			this.CB_36.AutoSize = true;
			this.CB_36.Location = new System.Drawing.Point(3, 143);
			this.CB_36.Name = "CB_36";
			this.CB_36.Size = new System.Drawing.Size(73, 16);
			this.CB_36.TabIndex = 35;
			this.CB_36.Text = "Frequency";
			this.CB_36.UseVisualStyleBackColor = true;
			// 
			// CB_35
			// 
			this.CB_35.AutoSize = true;
			this.CB_35.Location = new System.Drawing.Point(543, 118);
			this.CB_35.Name = "CB_35";
			this.CB_35.Size = new System.Drawing.Size(73, 16);
			this.CB_35.TabIndex = 34;
			this.CB_35.Text = "Frequency";
			this.CB_35.UseVisualStyleBackColor = true;
			// 
			// CB_34
			// 
			this.CB_34.AutoSize = true;
			this.CB_34.Location = new System.Drawing.Point(453, 118);
			this.CB_34.Name = "CB_34";
			this.CB_34.Size = new System.Drawing.Size(73, 16);
			this.CB_34.TabIndex = 33;
			this.CB_34.Text = "Frequency";
			this.CB_34.UseVisualStyleBackColor = true;
			// 
			// CB_33
			// 
			this.CB_33.AutoSize = true;
			this.CB_33.Location = new System.Drawing.Point(363, 118);
			this.CB_33.Name = "CB_33";
			this.CB_33.Size = new System.Drawing.Size(73, 16);
			this.CB_33.TabIndex = 32;
			this.CB_33.Text = "Frequency";
			this.CB_33.UseVisualStyleBackColor = true;
			// 
			// CB_32
			// 
			this.CB_32.AutoSize = true;
			this.CB_32.Location = new System.Drawing.Point(273, 118);
			this.CB_32.Name = "CB_32";
			this.CB_32.Size = new System.Drawing.Size(73, 16);
			this.CB_32.TabIndex = 31;
			this.CB_32.Text = "Frequency";
			this.CB_32.UseVisualStyleBackColor = true;
			// 
			// CB_31
			// 
			this.CB_31.AutoSize = true;
			this.CB_31.Location = new System.Drawing.Point(183, 118);
			this.CB_31.Name = "CB_31";
			this.CB_31.Size = new System.Drawing.Size(73, 16);
			this.CB_31.TabIndex = 30;
			this.CB_31.Text = "Frequency";
			this.CB_31.UseVisualStyleBackColor = true;
			// 
			// CB_30
			// 
			this.CB_30.AutoSize = true;
			this.CB_30.Location = new System.Drawing.Point(93, 118);
			this.CB_30.Name = "CB_30";
			this.CB_30.Size = new System.Drawing.Size(73, 16);
			this.CB_30.TabIndex = 29;
			this.CB_30.Text = "Frequency";
			this.CB_30.UseVisualStyleBackColor = true;
			// 
			// CB_29
			// 
			this.CB_29.AutoSize = true;
			this.CB_29.Location = new System.Drawing.Point(3, 118);
			this.CB_29.Name = "CB_29";
			this.CB_29.Size = new System.Drawing.Size(73, 16);
			this.CB_29.TabIndex = 28;
			this.CB_29.Text = "Frequency";
			this.CB_29.UseVisualStyleBackColor = true;
			// 
			// CB_28
			// 
			this.CB_28.AutoSize = true;
			this.CB_28.Location = new System.Drawing.Point(543, 93);
			this.CB_28.Name = "CB_28";
			this.CB_28.Size = new System.Drawing.Size(73, 16);
			this.CB_28.TabIndex = 27;
			this.CB_28.Text = "Frequency";
			this.CB_28.UseVisualStyleBackColor = true;
			// 
			// CB_27
			// 
			this.CB_27.AutoSize = true;
			this.CB_27.Location = new System.Drawing.Point(453, 93);
			this.CB_27.Name = "CB_27";
			this.CB_27.Size = new System.Drawing.Size(73, 16);
			this.CB_27.TabIndex = 26;
			this.CB_27.Text = "Frequency";
			this.CB_27.UseVisualStyleBackColor = true;
			// 
			// CB_26
			// 
			this.CB_26.AutoSize = true;
			this.CB_26.Location = new System.Drawing.Point(363, 93);
			this.CB_26.Name = "CB_26";
			this.CB_26.Size = new System.Drawing.Size(73, 16);
			this.CB_26.TabIndex = 25;
			this.CB_26.Text = "Frequency";
			this.CB_26.UseVisualStyleBackColor = true;
			// 
			// CB_25
			// 
			this.CB_25.AutoSize = true;
			this.CB_25.Location = new System.Drawing.Point(273, 93);
			this.CB_25.Name = "CB_25";
			this.CB_25.Size = new System.Drawing.Size(73, 16);
			this.CB_25.TabIndex = 24;
			this.CB_25.Text = "Frequency";
			this.CB_25.UseVisualStyleBackColor = true;
			// 
			// CB_24
			// 
			this.CB_24.AutoSize = true;
			this.CB_24.Location = new System.Drawing.Point(183, 93);
			this.CB_24.Name = "CB_24";
			this.CB_24.Size = new System.Drawing.Size(73, 16);
			this.CB_24.TabIndex = 23;
			this.CB_24.Text = "Frequency";
			this.CB_24.UseVisualStyleBackColor = true;
			// 
			// CB_23
			// 
			this.CB_23.AutoSize = true;
			this.CB_23.Location = new System.Drawing.Point(93, 93);
			this.CB_23.Name = "CB_23";
			this.CB_23.Size = new System.Drawing.Size(73, 16);
			this.CB_23.TabIndex = 22;
			this.CB_23.Text = "Frequency";
			this.CB_23.UseVisualStyleBackColor = true;
			// 
			// CB_22
			// 
			this.CB_22.AutoSize = true;
			this.CB_22.Location = new System.Drawing.Point(3, 93);
			this.CB_22.Name = "CB_22";
			this.CB_22.Size = new System.Drawing.Size(73, 16);
			this.CB_22.TabIndex = 21;
			this.CB_22.Text = "Frequency";
			this.CB_22.UseVisualStyleBackColor = true;
			// 
			// CB_21
			// 
			this.CB_21.AutoSize = true;
			this.CB_21.Location = new System.Drawing.Point(543, 68);
			this.CB_21.Name = "CB_21";
			this.CB_21.Size = new System.Drawing.Size(73, 16);
			this.CB_21.TabIndex = 20;
			this.CB_21.Text = "Frequency";
			this.CB_21.UseVisualStyleBackColor = true;
			// 
			// CB_20
			// 
			this.CB_20.AutoSize = true;
			this.CB_20.Location = new System.Drawing.Point(453, 68);
			this.CB_20.Name = "CB_20";
			this.CB_20.Size = new System.Drawing.Size(73, 16);
			this.CB_20.TabIndex = 19;
			this.CB_20.Text = "Frequency";
			this.CB_20.UseVisualStyleBackColor = true;
			// 
			// CB_19
			// 
			this.CB_19.AutoSize = true;
			this.CB_19.Location = new System.Drawing.Point(363, 68);
			this.CB_19.Name = "CB_19";
			this.CB_19.Size = new System.Drawing.Size(73, 16);
			this.CB_19.TabIndex = 18;
			this.CB_19.Text = "Frequency";
			this.CB_19.UseVisualStyleBackColor = true;
			// 
			// CB_18
			// 
			this.CB_18.AutoSize = true;
			this.CB_18.Location = new System.Drawing.Point(273, 68);
			this.CB_18.Name = "CB_18";
			this.CB_18.Size = new System.Drawing.Size(73, 16);
			this.CB_18.TabIndex = 17;
			this.CB_18.Text = "Frequency";
			this.CB_18.UseVisualStyleBackColor = true;
			// 
			// CB_17
			// 
			this.CB_17.AutoSize = true;
			this.CB_17.Location = new System.Drawing.Point(183, 68);
			this.CB_17.Name = "CB_17";
			this.CB_17.Size = new System.Drawing.Size(73, 16);
			this.CB_17.TabIndex = 16;
			this.CB_17.Text = "Frequency";
			this.CB_17.UseVisualStyleBackColor = true;
			// 
			// CB_16
			// 
			this.CB_16.AutoSize = true;
			this.CB_16.Location = new System.Drawing.Point(93, 68);
			this.CB_16.Name = "CB_16";
			this.CB_16.Size = new System.Drawing.Size(73, 16);
			this.CB_16.TabIndex = 15;
			this.CB_16.Text = "Frequency";
			this.CB_16.UseVisualStyleBackColor = true;
			// 
			// CB_15
			// 
			this.CB_15.AutoSize = true;
			this.CB_15.Location = new System.Drawing.Point(3, 68);
			this.CB_15.Name = "CB_15";
			this.CB_15.Size = new System.Drawing.Size(73, 16);
			this.CB_15.TabIndex = 14;
			this.CB_15.Text = "Frequency";
			this.CB_15.UseVisualStyleBackColor = true;
			// 
			// CB_14
			// 
			this.CB_14.AutoSize = true;
			this.CB_14.Location = new System.Drawing.Point(543, 43);
			this.CB_14.Name = "CB_14";
			this.CB_14.Size = new System.Drawing.Size(73, 16);
			this.CB_14.TabIndex = 13;
			this.CB_14.Text = "Frequency";
			this.CB_14.UseVisualStyleBackColor = true;
			// 
			// CB_13
			// 
			this.CB_13.AutoSize = true;
			this.CB_13.Location = new System.Drawing.Point(453, 43);
			this.CB_13.Name = "CB_13";
			this.CB_13.Size = new System.Drawing.Size(73, 16);
			this.CB_13.TabIndex = 12;
			this.CB_13.Text = "Frequency";
			this.CB_13.UseVisualStyleBackColor = true;
			// 
			// CB_12
			// 
			this.CB_12.AutoSize = true;
			this.CB_12.Location = new System.Drawing.Point(363, 43);
			this.CB_12.Name = "CB_12";
			this.CB_12.Size = new System.Drawing.Size(73, 16);
			this.CB_12.TabIndex = 11;
			this.CB_12.Text = "Frequency";
			this.CB_12.UseVisualStyleBackColor = true;
			// 
			// CB_11
			// 
			this.CB_11.AutoSize = true;
			this.CB_11.Location = new System.Drawing.Point(273, 43);
			this.CB_11.Name = "CB_11";
			this.CB_11.Size = new System.Drawing.Size(73, 16);
			this.CB_11.TabIndex = 10;
			this.CB_11.Text = "Frequency";
			this.CB_11.UseVisualStyleBackColor = true;
			// 
			// CB_10
			// 
			this.CB_10.AutoSize = true;
			this.CB_10.Location = new System.Drawing.Point(183, 43);
			this.CB_10.Name = "CB_10";
			this.CB_10.Size = new System.Drawing.Size(73, 16);
			this.CB_10.TabIndex = 9;
			this.CB_10.Text = "Frequency";
			this.CB_10.UseVisualStyleBackColor = true;
			// 
			// CB_09
			// 
			this.CB_09.AutoSize = true;
			this.CB_09.Location = new System.Drawing.Point(93, 43);
			this.CB_09.Name = "CB_09";
			this.CB_09.Size = new System.Drawing.Size(73, 16);
			this.CB_09.TabIndex = 8;
			this.CB_09.Text = "Frequency";
			this.CB_09.UseVisualStyleBackColor = true;
			// 
			// CB_08
			// 
			this.CB_08.AutoSize = true;
			this.CB_08.Location = new System.Drawing.Point(3, 43);
			this.CB_08.Name = "CB_08";
			this.CB_08.Size = new System.Drawing.Size(73, 16);
			this.CB_08.TabIndex = 7;
			this.CB_08.Text = "Frequency";
			this.CB_08.UseVisualStyleBackColor = true;
			// 
			// CB_07
			// 
			this.CB_07.AutoSize = true;
			this.CB_07.Location = new System.Drawing.Point(543, 18);
			this.CB_07.Name = "CB_07";
			this.CB_07.Size = new System.Drawing.Size(73, 16);
			this.CB_07.TabIndex = 6;
			this.CB_07.Text = "Frequency";
			this.CB_07.UseVisualStyleBackColor = true;
			// 
			// CB_06
			// 
			this.CB_06.AutoSize = true;
			this.CB_06.Location = new System.Drawing.Point(453, 18);
			this.CB_06.Name = "CB_06";
			this.CB_06.Size = new System.Drawing.Size(73, 16);
			this.CB_06.TabIndex = 5;
			this.CB_06.Text = "Frequency";
			this.CB_06.UseVisualStyleBackColor = true;
			// 
			// CB_05
			// 
			this.CB_05.AutoSize = true;
			this.CB_05.Location = new System.Drawing.Point(363, 18);
			this.CB_05.Name = "CB_05";
			this.CB_05.Size = new System.Drawing.Size(73, 16);
			this.CB_05.TabIndex = 4;
			this.CB_05.Text = "Frequency";
			this.CB_05.UseVisualStyleBackColor = true;
			// 
			// CB_04
			// 
			this.CB_04.AutoSize = true;
			this.CB_04.Location = new System.Drawing.Point(273, 18);
			this.CB_04.Name = "CB_04";
			this.CB_04.Size = new System.Drawing.Size(73, 16);
			this.CB_04.TabIndex = 3;
			this.CB_04.Text = "Frequency";
			this.CB_04.UseVisualStyleBackColor = true;
			// 
			// CB_03
			// 
			this.CB_03.AutoSize = true;
			this.CB_03.Location = new System.Drawing.Point(183, 18);
			this.CB_03.Name = "CB_03";
			this.CB_03.Size = new System.Drawing.Size(73, 16);
			this.CB_03.TabIndex = 2;
			this.CB_03.Text = "Frequency";
			this.CB_03.UseVisualStyleBackColor = true;
			// 
			// CB_02
			// 
			this.CB_02.AutoSize = true;
			this.CB_02.Location = new System.Drawing.Point(93, 18);
			this.CB_02.Name = "CB_02";
			this.CB_02.Size = new System.Drawing.Size(73, 16);
			this.CB_02.TabIndex = 1;
			this.CB_02.Text = "Frequency";
			this.CB_02.UseVisualStyleBackColor = true;
			// 
			// CB_01
			// 
			this.CB_01.AutoSize = true;
			this.CB_01.Location = new System.Drawing.Point(3, 18);
			this.CB_01.Name = "CB_01";
			this.CB_01.Size = new System.Drawing.Size(73, 16);
			this.CB_01.TabIndex = 0;
			this.CB_01.Text = "Frequency";
			this.CB_01.UseVisualStyleBackColor = true;
			// 
			// btn_OK
			// 
			this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
			this.btn_OK.Location = new System.Drawing.Point(562, 18);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(56, 25);
			this.btn_OK.TabIndex = 13;
			this.btn_OK.Text = "OK";
			this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// Set_AntennasChannel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(630, 274);
			this.Controls.Add(this.btn_OK);
			this.Controls.Add(this.GB_Frequency);
			this.Controls.Add(this.GB_Channel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Set_AntennasChannel";
			this.Text = "Antenna Channel";
			this.Load += new System.EventHandler(this.Set_AntennasChannel_Load);
			this.GB_Channel.ResumeLayout(false);
			this.GB_Channel.PerformLayout();
			this.GB_Frequency.ResumeLayout(false);
			this.GB_Frequency.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
