/*
 * Runs a settings window that lists program options and localized strings in one list view and
 * lets the user change them before writing them back. A menu switches the list between four pages,
 * tracked by lv_ItemNumber: main settings, titles, prompts and messages. Double-click or Enter on
 * a row either opens a dialog or places a temporary TextBox over the row's second column. Edits go
 * into working copies (SetObjFont, SetObjWH, DefinitionPath, LanguageDefinition), and only the
 * Home menu item saves them to Settings.Default and Definition.txt before closing the form. RunSet
 * records whether anything changed and is passed on when saving.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using BrideTo.Properties;

namespace BrideTo
{
	public class Workplace : System.Windows.Forms.Form
	{
		#region WinForm
		/// <summary>
		/// Created per edit by CreateObjTextBox and disposed when the edit ends, so it is null
		/// until the first edit.
		/// </summary>
		private System.Windows.Forms.TextBox ObjTextBox;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Home;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Workplace;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Title;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Prompt;
		private System.Windows.Forms.ToolStripMenuItem tsmi_Message;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader vch_Text;
		private System.Windows.Forms.ColumnHeader vch_Edit;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// Working copies of the fonts: index 0 is the menu font and index 1 is the usual font,
		/// matching main rows 0 and 1.
		/// </summary>
		private System.Drawing.Font[] SetObjFont = new Font[2];
		/// <summary>
		/// Working copies of the window size: index 0 is the width and index 1 is the height,
		/// matching main rows 3 and 4 (row minus 3).
		/// </summary>
		private int[] SetObjWH           = new int[2];
		private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Editable copy of every localized string, indexed the same way as
        /// MyParameter.LanguageCollectStr.
        /// </summary>
        private string[] LanguageDefinition;
		/// <summary>
		/// Current page: 0 main, 1 titles, 2 prompts, 3 messages; the Enter handlers and LVI_Place
		/// branch on it.
		/// </summary>
		private byte lv_ItemNumber;
		private string DefinitionPath;
		/// <summary>
		/// SetText tells WriteObjTextBox whether the box edits a language string or a width/height
		/// value. SetDefault asks the save step to also reset the layout settings. RunSet becomes
		/// true after any change.
		/// </summary>
		private bool SetText, SetDefault, RunSet;
		/// <summary>
		/// ShowIndex is the row last activated, and LVI_Place reselects it after a redraw.
		/// IndexPlace is the LanguageDefinition index that row maps to.
		/// </summary>
		private int IndexPlace, ShowIndex;

		public Workplace()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			String OO_ico = MyParameter.ProgramPlace + @"\Picture\ZALRIVO.Ico";
			Icon = new Icon(OO_ico);
			//
			MyParameter.Create_tsmiObj(tsmi_Home, 0, @"Home.Bmp", 1, false); 
			MyParameter.Create_tsmiObj(tsmi_Workplace, 1, @"Workplace.Bmp", 0, false); 
			MyParameter.Create_tsmiObj(tsmi_Title, 2, @"Operation.Bmp", 1, false); 
			MyParameter.Create_tsmiObj(tsmi_Prompt, 3, @"Help.Bmp", 1, false); 
			MyParameter.Create_tsmiObj(tsmi_Message, 4, @"View.Bmp", 1, false); 
			//
			listView1.Font = Settings.Default.Sys_MenuFont;
			//
			vch_Text.Text      = MyParameter.LanguageCollectStr[5];
			vch_Edit.Text      = MyParameter.LanguageCollectStr[6];
			// The column headers and the window title come from the current language strings at
			// positions 5, 6 and 19.
			this.Text          = MyParameter.LanguageCollectStr[19];
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// All five menu items share the tsmi_Workplace_Click handler, which tells them apart by
		/// their Name.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Workplace));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.tsmi_Home = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Workplace = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Title = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Prompt = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmi_Message = new System.Windows.Forms.ToolStripMenuItem();
			this.listView1 = new System.Windows.Forms.ListView();
			this.vch_Text = new System.Windows.Forms.ColumnHeader();
			this.vch_Edit = new System.Windows.Forms.ColumnHeader();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.AllowMerge = false;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmi_Home,
			this.tsmi_Workplace,
			this.tsmi_Title,
			this.tsmi_Prompt,
			this.tsmi_Message});
			this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// tsmi_Home
			// 
			resources.ApplyResources(this.tsmi_Home, "tsmi_Home");
			this.tsmi_Home.Name = "tsmi_Home";
			this.tsmi_Home.Click += new System.EventHandler(this.tsmi_Workplace_Click);
			// 
			// tsmi_Workplace
			// 
			this.tsmi_Workplace.ForeColor = System.Drawing.Color.Brown;
			resources.ApplyResources(this.tsmi_Workplace, "tsmi_Workplace");
			this.tsmi_Workplace.Name = "tsmi_Workplace";
			this.tsmi_Workplace.Click += new System.EventHandler(this.tsmi_Workplace_Click);
			// 
			// tsmi_Title
			// 
			resources.ApplyResources(this.tsmi_Title, "tsmi_Title");
			this.tsmi_Title.Name = "tsmi_Title";
			this.tsmi_Title.Click += new System.EventHandler(this.tsmi_Workplace_Click);
			// 
			// tsmi_Prompt
			// 
			resources.ApplyResources(this.tsmi_Prompt, "tsmi_Prompt");
			this.tsmi_Prompt.Name = "tsmi_Prompt";
			this.tsmi_Prompt.Click += new System.EventHandler(this.tsmi_Workplace_Click);
			// 
			// tsmi_Message
			// 
			resources.ApplyResources(this.tsmi_Message, "tsmi_Message");
			this.tsmi_Message.Name = "tsmi_Message";
			this.tsmi_Message.Click += new System.EventHandler(this.tsmi_Workplace_Click);
			// 
			// listView1
			// 
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.AutoArrange = false;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.vch_Text,
			this.vch_Edit});
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Name = "listView1";
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			this.listView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView1_KeyPress);
			// 
			// vch_Text
			// 
			resources.ApplyResources(this.vch_Text, "vch_Text");
			// 
			// vch_Edit
			// 
			resources.ApplyResources(this.vch_Edit, "vch_Edit");
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// Workplace
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Workplace";
			this.Load += new System.EventHandler(this.Workplace_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Workplace_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Form_Event
		/// <summary>
		/// Loads the saved definition strings if the file exists. Otherwise it starts from a copy
		/// of the strings now in use. It then snapshots the current settings into the working
		/// fields and shows the main page.
		/// </summary>
		private void Workplace_Load(object sender, System.EventArgs e)
		{
			String DefinitionFilp = MyParameter.ProgramPlace + @"\Language\Definition.txt";
			if(File.Exists(DefinitionFilp))
			{
				LanguageDefinition = File.ReadAllLines(DefinitionFilp, System.Text.Encoding.Default);
			}
			else
			{
				LanguageDefinition = new String[MyParameter.LanguageCollectStr.Length];
				for(int i=0; i<MyParameter.LanguageCollectStr.Length; i++) LanguageDefinition[i] = MyParameter.LanguageCollectStr[i];
			}

			SetObjFont[0] = Settings.Default.Sys_MenuFont;
			SetObjFont[1] = Settings.Default.Sys_UsuallyFont;
			SetObjWH[0] = Settings.Default.MainWidth;
			SetObjWH[1] = Settings.Default.MainHeight;
			DefinitionPath = Settings.Default.DefinitionHelp;

			Show_MainWorkplace();

			RunSet = false;
			SetDefault = false;
		}

		/// <summary>
		/// Adds one row: the label in the default color and the value in navy. Setting
		/// UseItemStyleForSubItems to false is what lets the subitem keep its own color.
		/// </summary>
		private void WriteItemListView(String Str1Property, String Str2Parameter)
		{
			ListViewItem lvi2 = new ListViewItem(Str1Property);
			lvi2.UseItemStyleForSubItems = false;
			lvi2.Font = Settings.Default.Sys_UsuallyFont;
			lvi2.SubItems.Add(Str2Parameter, Color.Navy, lvi2.BackColor, lvi2.Font);
			listView1.Items.Add(lvi2);
		}

		/// <summary>
		/// Main page rows are positional, and Run_Workplace_ItemEnter switches on these indexes: 0
		/// menu font, 1 usual font, 2 reset, 3 width, 4 height, 5 language reset, 6 definition
		/// path, then the UHF row (only if Is_Run_UHF) and the version row.
		/// </summary>
		private void Show_MainWorkplace()
		{
			listView1.Items.Clear();
			lv_ItemNumber = 0;

			WriteItemListView(MyParameter.LanguageCollectStr[7], SetObjFont[0].ToString());
			WriteItemListView(MyParameter.LanguageCollectStr[8], SetObjFont[1].ToString());
			WriteItemListView(MyParameter.LanguageCollectStr[9], " Double-click to default  640 * 480 ");
			WriteItemListView(MyParameter.LanguageCollectStr[10], SetObjWH[0].ToString());
			WriteItemListView(MyParameter.LanguageCollectStr[11], SetObjWH[1].ToString());
			WriteItemListView(MyParameter.LanguageCollectStr[12], "Language : " + DefinitionDefault());
			WriteItemListView(MyParameter.LanguageCollectStr[13], DefinitionPath);

			if(MyParameter.Is_Run_UHF) WriteItemListView(@"UHF-TAG Read and Write", " Double-click to Operation ");

			WriteItemListView(@"The Software Version", @"V7.08  (Date:2026/01/05)");
		}

		/// <summary>
		/// Maps Settings.Default.Language to a display name; values other than 1, 2 or 3 show as
		/// English.
		/// </summary>
		private String DefinitionDefault()
		{
			if(Settings.Default.Language == 1)
				return @"Definition";
			else if(Settings.Default.Language == 2)
				return @"Traditional";
			else if(Settings.Default.Language == 3)
				return @"Japanese";
			else
				return @"English";
		}

		/// <summary>
		/// Lists strings 16–95 first (rows 0–79) and then strings 0–14 (rows 80–94).
		/// Run_Other_ItemEnter reverses this mapping.
		/// </summary>
		private void Show_TitleItem()
		{
			listView1.Items.Clear();
			lv_ItemNumber = 1;

			for(int i=16; i<96; i++)
			{
				WriteItemListView(MyParameter.LanguageCollectStr[i], LanguageDefinition[i]);
			}
			for(int i=0; i<15; i++)
			{
				WriteItemListView(MyParameter.LanguageCollectStr[i], LanguageDefinition[i]);
			}
		}

		/// <summary>
		/// Lists strings 96–189 (rows 0–93) and then 231–285 (rows 94–148), leaving out 190–230,
		/// which belong to the message page.
		/// </summary>
		private void Show_PromptData()
		{
			listView1.Items.Clear();
			lv_ItemNumber = 2;

			for(int i=96; i<190; i++)
			{
				WriteItemListView(MyParameter.LanguageCollectStr[i], LanguageDefinition[i]);
			}
			for(int i=231; i<286; i++)
			{
				WriteItemListView(MyParameter.LanguageCollectStr[i], LanguageDefinition[i]);
			}
		}

		/// <summary>
		/// Lists strings 190–230 as rows 0–40.
		/// </summary>
		private void Show_MessageData()
		{
			listView1.Items.Clear();
			lv_ItemNumber = 3;

			for(int i=190; i<231; i++)
			{
				WriteItemListView(MyParameter.LanguageCollectStr[i], LanguageDefinition[i]);
			}
		}

		/// <summary>
		/// Rebuilds the current page so edited values show, then refocuses and reselects row
		/// ShowIndex if that row still exists on the page.
		/// </summary>
		private void LVI_Place()
		{
			if(lv_ItemNumber == 1)
				Show_TitleItem();
			else if(lv_ItemNumber == 2)
				Show_PromptData();
			else if(lv_ItemNumber == 3)
				Show_MessageData();
			else
				Show_MainWorkplace();
			//
			listView1.Focus();		//必須
			if(ShowIndex >= listView1.Items.Count) return;
				listView1.Items[ShowIndex].Focused = true;
				listView1.Items[ShowIndex].Selected = true;
			listView1.Items[ShowIndex].EnsureVisible();
		}
        #endregion


		/// <summary>
		/// Highlights the chosen menu item and shows its page. Home has no case of its own, so it
		/// falls through to default, which commits all working values and closes the form.
		/// </summary>
		private void tsmi_Workplace_Click(object sender, System.EventArgs e)
		{
			ToolStripMenuItem mnuTag = (ToolStripMenuItem)sender;
			//
			tsmi_Home.Font = SetObjFont[1];
			tsmi_Workplace.Font = SetObjFont[1];   
				tsmi_Workplace.ForeColor = SystemColors.ControlText;   
			tsmi_Title.Font = SetObjFont[1];   
				tsmi_Title.ForeColor = SystemColors.ControlText;   
			tsmi_Prompt.Font = SetObjFont[1];   
				tsmi_Prompt.ForeColor = SystemColors.ControlText;   
			tsmi_Message.Font = SetObjFont[1];   
				tsmi_Message.ForeColor = SystemColors.ControlText;   

			switch(mnuTag.Name)
			{
				case "tsmi_Workplace" :
					tsmi_Workplace.Font = SetObjFont[0];   
						tsmi_Workplace.ForeColor = Color.Brown;   
						Show_MainWorkplace();
					break;
				case "tsmi_Title" :
					tsmi_Title.Font = SetObjFont[0];   
						tsmi_Title.ForeColor = Color.Brown;   
						Show_TitleItem();
					break;
				case "tsmi_Prompt" :
					tsmi_Prompt.Font = SetObjFont[0];   
						tsmi_Prompt.ForeColor = Color.Brown;   
						Show_PromptData();
					break;
				case "tsmi_Message" :
					tsmi_Message.Font = SetObjFont[0];   
						tsmi_Message.ForeColor = Color.Brown;   
						Show_MessageData();
					break;
				default :
					// Set only by the reset row (main row 2). Editing width or height afterwards
					// clears it, so the layout values here are reset only when the reset was the
					// last such action.
					if(SetDefault)
					{
                        Settings.Default.MainSplitterDistance = 175;
                        Settings.Default.MainPropertyWidth = 220;
                        Settings.Default.MainParameterWidth = 220;
                        Settings.Default.Sys_Toolbar = true;
						Settings.Default.Sys_StatusBar = true;
						Settings.Default.Sys_Prompt = true;
					}

					Settings.Default.Sys_MenuFont = SetObjFont[0];
					Settings.Default.Sys_UsuallyFont = SetObjFont[1];
					Settings.Default.MainWidth = SetObjWH[0];
					Settings.Default.MainHeight = SetObjWH[1];

					Settings.Default.DefinitionHelp = DefinitionPath;
					// Language 1 uses the definition strings, so the edited copies go straight
					// into the strings now in use.
					if(Settings.Default.Language == 1)
						for(int i=0; i<MyParameter.LanguageCollectStr.Length; i++) MyParameter.LanguageCollectStr[i] = LanguageDefinition[i];
					//
					String DefinitionFilp = MyParameter.ProgramPlace + @"\Language\Definition.txt";
					File.WriteAllLines(DefinitionFilp, LanguageDefinition, System.Text.Encoding.Default);

					// Tells the rest of the program whether any setting changed during this
					// session.
					MyParameter.blProgramUpdate = RunSet;		//重新設定執行參數
					this.Close();
					break;
			}

			listView1.Focus();
		}



        #region Edit
        /// <summary>
        /// Unhooks and disposes an edit box that is still open when the form closes.
        /// </summary>
        private void Workplace_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(ObjTextBox != null)
			{
				ObjTextBox.KeyPress -= ObjTextBox_KeyPress ;
				ObjTextBox.Leave -= new EventHandler(ObjTextBox_Leave);
				ObjTextBox.Dispose ();
			}
		}

		/// <summary>
		/// Replaces any previous edit box with one sized and placed over the row's value column and
		/// filled with its current text. Saving happens later, in the KeyPress or Leave handlers.
		/// </summary>
		private void CreateObjTextBox(ListViewItem ObjLVI)
		{
			if(ObjTextBox != null) ObjTextBox.Dispose();

			ObjTextBox = new System.Windows.Forms.TextBox();
			ObjTextBox.Font = ObjLVI.Font;
			ObjTextBox.Location = ObjLVI.SubItems[1].Bounds.Location; 
			ObjTextBox.Size = ObjLVI.SubItems[1].Bounds.Size; 
			ObjTextBox.Text = ObjLVI.SubItems[1].Text; 

			listView1.Controls.Add(ObjTextBox);
			ObjTextBox.Focus();
			ObjTextBox.Leave += new EventHandler(ObjTextBox_Leave);
			ObjTextBox.KeyPress += new KeyPressEventHandler(ObjTextBox_KeyPress);
		}

		private void ObjTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter (13) saves and ends the edit. Escape (27) ends it without saving. Every other
			// key types normally.
			if(e.KeyChar == '\r' || e.KeyChar == 27)
			{
				if(e.KeyChar == '\r') WriteObjTextBox();
				ObjTextBox_Leave(sender, e);
			}
		}

		/// <summary>
		/// Unhooks the handlers before disposing, so the disposed box cannot reach them again. It
		/// then redraws the page so any saved value appears.
		/// </summary>
		private void ObjTextBox_Leave(object sender, System.EventArgs e)
		{
			ObjTextBox.KeyPress -= ObjTextBox_KeyPress ;
			ObjTextBox.Leave -= new EventHandler(ObjTextBox_Leave);
			ObjTextBox.Dispose ();
			LVI_Place();
		}

		/// <summary>
		/// For width/height (main rows 3 and 4), the text must be all digits, parse as an Int32, be
		/// greater than 0 and differ from the current value; otherwise nothing changes. For
		/// example, "800" on row 3 sets SetObjWH[0] = 800. An empty or overflowing entry fails
		/// TryParse. An empty language string is ignored, so the old value stays.
		/// </summary>
		private void WriteObjTextBox()
		{
			if(SetText)
			{
				if(ObjTextBox.Text.Length > 0) LanguageDefinition[IndexPlace] = ObjTextBox.Text;
			}
			else
			{
				if(ShowIndex<5 && ShowIndex>2)
				{
					for(int i=0; i<ObjTextBox.Text.Length; i++)
					{
						if(!Char.IsNumber(ObjTextBox.Text, i)) return;
					}
					//
					int RunData;
					if(!Int32.TryParse(ObjTextBox.Text, out RunData)) return;			//必須寬度
					if(RunData > 0)
					{
						if(SetObjWH[ShowIndex-3] == RunData) return;
						SetObjWH[ShowIndex-3] = RunData;
						RunSet = true;
					}
				}
			}
		}

		/// <summary>
		/// Enter acts like a double-click on the focused row.
		/// </summary>
		private void listView1_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(e.KeyChar == '\r') 
			{
				if(lv_ItemNumber == 0)
					Run_Workplace_ItemEnter(listView1.FocusedItem);
				else
					Run_Other_ItemEnter(listView1.FocusedItem);
			}
		}

		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			ListView ObjLV = (ListView)sender;
			if(lv_ItemNumber == 0)
				Run_Workplace_ItemEnter(ObjLV.FocusedItem);
			else
				Run_Other_ItemEnter(ObjLV.FocusedItem);
		}

		/// <summary>
		/// Runs the action for a main-page row. Dialog cases break to redraw through LVI_Place,
		/// while the edit cases return early because the edit box redraws when it closes.
		/// </summary>
		private void Run_Workplace_ItemEnter(ListViewItem ObjLVI)
		{
			if(ObjLVI == null) return;
			ShowIndex = ObjLVI.Index;
			//
			switch(ShowIndex)
			{
				case 0:
				case 1:
					FontDialog FO = new FontDialog();
					FO.Font = SetObjFont[ShowIndex];
					if(FO.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						SetObjFont[ShowIndex] = FO.Font;
						RunSet = true;
					}
					break;
				// Resets only the working copies to Arial 11 bold / Arial 9 and 640 × 480. Nothing
				// is stored until the save in tsmi_Workplace_Click.
				case 2:
					if(MessageBox.Show(MyParameter.LanguageCollectStr[225] + "\r\n" + MyParameter.LanguageCollectStr[204],
						@"Change", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)==System.Windows.Forms.DialogResult.Yes)
					{
						SetObjFont[0] = new Font("Arial", 11, FontStyle.Bold);
						SetObjFont[1] = new Font("Arial", 9);
						SetObjWH[0] = 640;
						SetObjWH[1] = 480;
						SetDefault = true;
						RunSet = true;
					}
					break;
				case 3:
				case 4:
					SetText = false;
					SetDefault = false;
					CreateObjTextBox(ObjLVI);
					return;		//於Edit完畢後，啟動LVI_Place()
				// Overwrites every edited definition string with the strings now in use.
				case 5:
					if(MessageBox.Show(MyParameter.LanguageCollectStr[226] + DefinitionDefault() + "?\r\n" + MyParameter.LanguageCollectStr[204],
						@"Change", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)==System.Windows.Forms.DialogResult.Yes)
					{
						for(int i=0; i<MyParameter.LanguageCollectStr.Length; i++) LanguageDefinition[i] = MyParameter.LanguageCollectStr[i];
					}
					break;
				case 6:
					openFileDialog1.FileName = DefinitionPath;
					openFileDialog1.DefaultExt="Txt";
					openFileDialog1.Filter="All-File|*.*";
					if(openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						DefinitionPath = openFileDialog1.FileName;
					}
					break;
				// Row 7 is the UHF row only when Is_Run_UHF is set. Otherwise rows 7 and 8 go
				// through the Check_RunLineType branch, which sets MyParameter.RunNewSet and
				// RunBTset from the user's answer.
				case 7:
				case 8:
					if(ShowIndex == 7 && MyParameter.Is_Run_UHF)
					{
						MyParameter.CallCMDS(@"UHF_TAG_AP.exe", Settings.Default.Sys_rCommPort);
					}
					else
					{
						if(MyParameter.Check_RunLineType(@"1110100000"))
						{
							if(MessageBox.Show("Run New-Function Setting?\r\n" + MyParameter.LanguageCollectStr[208],
								@"New Set", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
							{
								MyParameter.RunNewSet = true;
								if(MyParameter.Check_RunLineType(@"0000100000"))
									MyParameter.RunBTset = true;
								else
									MyParameter.RunBTset = false;
							}
							else
							{
								MyParameter.RunNewSet = false;
								MyParameter.RunBTset = false;
							}
						}
					}
					return;
				default :
					return;
			}
			LVI_Place();
		}

		/// <summary>
		/// Turns a row on the title, prompt or message page into its LanguageDefinition index,
		/// following the order the Show_ methods wrote. For example, title row 85 maps to 5, prompt
		/// row 100 maps to 196, and prompt row 100+ beyond 93, such as 94, maps to 231. Rows
		/// outside the mapped ranges are ignored.
		/// </summary>
		private void Run_Other_ItemEnter(ListViewItem ObjLVI)
		{
			if(ObjLVI == null) return;
			ShowIndex = ObjLVI.Index;
			if(ShowIndex < 0) return;
			//
			if(lv_ItemNumber == 1)
			{
				if(ShowIndex<80)
					IndexPlace = ShowIndex + 16;
				else if(ShowIndex>79 && ShowIndex <95)
					IndexPlace = ShowIndex - 80;
				else
					return;
			}
			else if(lv_ItemNumber == 2)
			{
				if(ShowIndex<94)
					IndexPlace = ShowIndex + 96;
				else if(ShowIndex>93 && ShowIndex <149)
					IndexPlace = ShowIndex + 137;	//231 + (ShowIndex - 94);
				else
					return;
			}
			else if(lv_ItemNumber == 3)
			{
				if(ShowIndex<41)
					IndexPlace = ShowIndex + 190;
				else
					return;
			}
			else
				return;

			SetText = true;
			// Under Language 1, saving copies these strings into the ones in use, so the edit
			// counts as a change.
			if(Settings.Default.Language == 1) RunSet = true;
			CreateObjTextBox(ObjLVI);
		}
		#endregion
	}
}
