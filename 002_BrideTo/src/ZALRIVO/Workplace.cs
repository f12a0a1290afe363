/*
 * Lets the user edit display settings and a table of interface strings in one list view, then
 * saves everything when the Save-Exit item is clicked. The constructor sets the icon, menu items
 * and captions. Load reads the string table from a text file beside the program, or copies the
 * built-in strings when the file is absent, and copies fonts, size and help path from settings
 * into working fields. Menu clicks switch the list among four pages, recording the page in
 * lv_ItemNumber. Enter or double-click on a row opens a dialog or a TextBox laid over the row's
 * second column. All edits stay in the fields until the save branch writes them to settings and to
 * the file.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRIVO
{

public partial class Workplace : Form
  {
   /// <summary>
   /// Current page: 0 main settings, 1 titles, 2 prompts, 3 messages; LVI_Place uses it to redraw,
   /// and the key handlers use it to choose how a row is edited.
   /// </summary>
   private byte  lv_ItemNumber;
   /// <summary>
   /// SetText tells WriteObjTextBox whether the open TextBox edits a string entry (true) or a
   /// width/height row (false); SetDefault makes the save branch also reset layout settings; RunSet
   /// is passed to MyParameter.blProgramUpdate on save.
   /// </summary>
   private bool  SetText, SetDefault, RunSet;
   /// <summary>
   /// IndexPlace is the LanguageDefinition index of the string being edited; ShowIndex is the row
   /// last entered, which is reselected after each redraw.
   /// </summary>
   private int   IndexPlace, ShowIndex;

   /// <summary>
   /// Working copies, [0] menu font and [1] usual font; they reach the settings only on save.
   /// </summary>
   private Font[]         SetObjFont = new Font[2];
   /// <summary>
   /// [0] width and [1] height; main-page rows 3 and 4 map to these through ShowIndex - 3.
   /// </summary>
   private int[]          SetObjWH   = new int[2];

   private TextBox        ObjTextBox;
   /// <summary>
   /// Editable copy of the strings, indexed like MyParameter.LanguageCollectStr; lines read from
   /// the file are matched by position.
   /// </summary>
   private string[]       LanguageDefinition;
   private string DefinitionPath;

  public Workplace()
    {
     InitializeComponent();

     String IconPath = MyParameter.ProgramPlace + "\\Picture\\ZALRIVO.Ico";
     this.Icon = new Icon(IconPath);

     MyParameter.Create_tsmiObj( tsmi_Home     ,  0, "Home.Bmp"        , 1, false);
     MyParameter.Create_tsmiObj( tsmi_Workplace,  1, "Workplace.Bmp"   , 0, false);
     MyParameter.Create_tsmiObj( tsmi_Title    ,  2, "Operation.Bmp"   , 1, false);
     MyParameter.Create_tsmiObj( tsmi_Prompt   ,  3, "Help.Bmp"        , 1, false);
     MyParameter.Create_tsmiObj( tsmi_Message  ,  4, "View.Bmp"        , 1, false);

     listView1.Font = Properties.Settings.Default.Sys_MenuFont;

     // Column headers and window title come from fixed slots of the current string table.
     vch_Text .Text = MyParameter.LanguageCollectStr[ 5];
     vch_Edit .Text = MyParameter.LanguageCollectStr[ 6];
     this.Text      = MyParameter.LanguageCollectStr[19];
    }

  private void Workplace_Load(object sender, EventArgs e)
    {
     string DefinitionFileName = MyParameter.ProgramPlace + "\\Language\\Definition.txt";
     // The pages read indices up to 235, so a definition file needs at least 236 lines to fill
     // every row.
     if( File.Exists(DefinitionFileName) )
         LanguageDefinition = File.ReadAllLines(DefinitionFileName,Encoding.Default);
     else
       {
        LanguageDefinition = new string[MyParameter.LanguageCollectStr.Length];
        for(int i=0;i<MyParameter.LanguageCollectStr.Length;i++)
            LanguageDefinition[i] = MyParameter.LanguageCollectStr[i];
       }

     SetObjFont[0] = Properties.Settings.Default.Sys_MenuFont;
     SetObjFont[1] = Properties.Settings.Default.Sys_UsuallyFont;
     SetObjWH  [0] = Properties.Settings.Default.MainWidth ;
     SetObjWH  [1] = Properties.Settings.Default.MainHeight;
     DefinitionPath= Properties.Settings.Default.DefinitionHelp;
     
     // Page 0 is shown first, and the flags are cleared so nothing counts as changed on opening.
     Show_MainWorkplace();
     RunSet = false;  SetDefault = false;
    }

  private void WriteItemListView(string Str1Property , string Str2Parameter)
    {
     // The first column uses the usual font; the second is a navy sub-item, which shows its own
     // colour only because UseItemStyleForSubItems is false.
     ListViewItem lv_Item = new ListViewItem( Str1Property );
     lv_Item.UseItemStyleForSubItems = false;
     lv_Item.Font                    = Properties.Settings.Default.Sys_UsuallyFont;
     lv_Item.SubItems.Add( Str2Parameter ,Color.Navy, lv_Item.BackColor,lv_Item.Font );
     listView1.Items.Add( lv_Item );
    }

  private void Show_MainWorkplace()
    {
     // Row order is what Run_Workplace_ItemEnter switches on: 0 menu font, 1 usual font, 2 reset,
     // 3 width, 4 height, 5 language reset, 6 help path, 7 version.
     listView1.Items.Clear();
     lv_ItemNumber = 0;

     WriteItemListView(MyParameter.LanguageCollectStr[ 7], SetObjFont[0].ToString() );
     WriteItemListView(MyParameter.LanguageCollectStr[ 8], SetObjFont[1].ToString() );
     WriteItemListView(MyParameter.LanguageCollectStr[ 9], " Double-click to default  640 * 480 " );
     WriteItemListView(MyParameter.LanguageCollectStr[10], SetObjWH[0].ToString() );
     WriteItemListView(MyParameter.LanguageCollectStr[11], SetObjWH[1].ToString() );
     WriteItemListView(MyParameter.LanguageCollectStr[12], "Language : " + DefinitionDefault()  );
     WriteItemListView(MyParameter.LanguageCollectStr[13],  DefinitionPath );
     WriteItemListView( "The Software Version" , "V4.20  (Date:2014/11/25)");

    }
  private string DefinitionDefault()
    {
     // Language 2 gives "Definition", 1 gives "Traditional", any other value gives "English".
     if(Properties.Settings.Default.Language == 2)  return "Definition";
     if(Properties.Settings.Default.Language == 1)  return "Traditional";
     return "English";
    }
// -----------  Set ListView Data Event ----------------------------------------------
  private void Show_TitleItem()
    {
     listView1.Items.Clear();
     lv_ItemNumber = 1;
     // Rows 0-79 show entries 16-95 and rows 80-93 show entries 0-13; Run_Other_ItemEnter reverses
     // this mapping, so both must change together.
     for(int i = 16 ; i < 96 ; i++)  WriteItemListView(MyParameter.LanguageCollectStr[i], LanguageDefinition[i] );
     for(int i = 0  ; i < 14 ; i++)  WriteItemListView(MyParameter.LanguageCollectStr[i], LanguageDefinition[i] );
    }
  private void Show_PromptData()
    {
     listView1.Items.Clear();
     lv_ItemNumber = 2;
     // Rows 0-91 show entries 96-187 and rows 92-96 show entries 231-235; Run_Other_ItemEnter maps
     // only rows below 92.
     for(int i = 96 ; i < 188 ; i++)  WriteItemListView(MyParameter.LanguageCollectStr[i], LanguageDefinition[i] );
     for(int i = 231; i < 236 ; i++)  WriteItemListView(MyParameter.LanguageCollectStr[i], LanguageDefinition[i] );
    }
  private void Show_MessageData()
    {
     listView1.Items.Clear();
     lv_ItemNumber = 3;
     // Row r shows entry r + 190, for rows 0-40.
     for(int i =190 ; i < 231 ; i++)  WriteItemListView(MyParameter.LanguageCollectStr[i], LanguageDefinition[i] );
    }
  private void LVI_Place()
    {
     if( lv_ItemNumber == 1 )  Show_TitleItem();else
     if( lv_ItemNumber == 2 )  Show_PromptData();else
     if( lv_ItemNumber == 3 )  Show_MessageData();else Show_MainWorkplace();

     listView1.Focus();
     // Reselects the last entered row if it still exists, so the user stays in place after an edit
     // or dialog.
     if(ShowIndex < listView1.Items.Count)
       {
        listView1.Items[ShowIndex].Focused  = true;
        listView1.Items[ShowIndex].Selected = true;
        listView1.Items[ShowIndex].EnsureVisible();
       }
    }
// --------------------------------------------------------------------------------
  private void tsmi_Workplace_Click(object sender, EventArgs e)
    {
     // Every menu item shares this handler: all items are reset to the usual font and default
     // colour, then the clicked one is highlighted and its page shown; Save-Exit matches no case
     // and falls to default.
     ToolStripMenuItem ObjTSMI = (ToolStripMenuItem)sender;
     tsmi_Home     .Font      = SetObjFont[1];
     tsmi_Workplace.Font      = SetObjFont[1];
     tsmi_Workplace.ForeColor = System.Drawing.SystemColors.ControlText;
     tsmi_Title    .Font      = SetObjFont[1];
     tsmi_Title    .ForeColor = System.Drawing.SystemColors.ControlText;
     tsmi_Prompt   .Font      = SetObjFont[1];
     tsmi_Prompt   .ForeColor = System.Drawing.SystemColors.ControlText;
     tsmi_Message  .Font      = SetObjFont[1];
     tsmi_Message  .ForeColor = System.Drawing.SystemColors.ControlText;
     switch(ObjTSMI.Name)
       {
        case "tsmi_Workplace":
            tsmi_Workplace.Font      = SetObjFont[0];
            tsmi_Workplace.ForeColor = System.Drawing.Color.Brown;
            Show_MainWorkplace();
            break;
        case "tsmi_Title":
            tsmi_Title.Font      = SetObjFont[0];
            tsmi_Title.ForeColor = System.Drawing.Color.Brown;
            Show_TitleItem();
            break;
        case "tsmi_Prompt":
            tsmi_Prompt.Font      = SetObjFont[0];
            tsmi_Prompt.ForeColor = System.Drawing.Color.Brown;
            Show_PromptData();
            break;
        case "tsmi_Message":
            tsmi_Message.Font      = SetObjFont[0];
            tsmi_Message.ForeColor = System.Drawing.Color.Brown;
            Show_MessageData();
            break;
       default:
         // Layout values are reset only after the defaults row was confirmed.
         if(SetDefault)
           {
            Properties.Settings.Default.MainSplitterDistance = 175;
            Properties.Settings.Default.MainPropertyWidth    = 220;
            Properties.Settings.Default.MainParameterWidth   = 220;
            Properties.Settings.Default.Sys_Toolbar   = true;
            Properties.Settings.Default.Sys_StatusBar = true;
            Properties.Settings.Default.Sys_Prompt    = true;
           }
          Properties.Settings.Default.Sys_MenuFont   = SetObjFont[0];
          Properties.Settings.Default.Sys_UsuallyFont= SetObjFont[1];
          Properties.Settings.Default.MainWidth   = SetObjWH[0];
          Properties.Settings.Default.MainHeight  = SetObjWH[1];

          Properties.Settings.Default.DefinitionHelp  = DefinitionPath;

          // With Language 2 the edited table replaces the live strings at once; otherwise only the
          // file receives the edits.
          if( Properties.Settings.Default.Language == 2 )
            for(int i = 0; i < MyParameter.LanguageCollectStr.Length ; i++)
               MyParameter.LanguageCollectStr[i] = LanguageDefinition[i];

          string DefinitionFile = MyParameter.ProgramPlace + "\\Language\\Definition.txt";
          // Written on every save, whatever the language, so the next Load reads these edits.
          File.WriteAllLines( DefinitionFile , LanguageDefinition, Encoding.Default);

          MyParameter.blProgramUpdate = RunSet ;
          this.Close();
          break;
       }
     listView1.Focus();
    }

  private void Workplace_FormClosing(object sender, FormClosingEventArgs e)
    {
     if(ObjTextBox != null)
       {
        ObjTextBox.KeyPress -= new KeyPressEventHandler( ObjTextBox_KeyPress );
        ObjTextBox.Leave    -= new EventHandler        ( ObjTextBox_Leave   );
        ObjTextBox.Dispose();
       }
    }
  private void CreateObjTextBox(ListViewItem ObjLVI)
    {
     // Only one editor exists at a time; an earlier one is disposed before a new one is placed.
     if(ObjTextBox != null) ObjTextBox.Dispose();

     ObjTextBox          = new TextBox();
     ObjTextBox.Font     = ObjLVI.Font;
     // Sub-item bounds are in list view client coordinates, so adding the box to
     // listView1.Controls lays it over the second column.
     ObjTextBox.Location = ObjLVI.SubItems[1].Bounds.Location;
     ObjTextBox.Size     = ObjLVI.SubItems[1].Bounds.Size;
     ObjTextBox.Text     = ObjLVI.SubItems[1].Text;
     listView1.Controls.Add(ObjTextBox);
     ObjTextBox.Focus();
     ObjTextBox.Leave += new EventHandler( ObjTextBox_Leave );
     ObjTextBox. KeyPress += new KeyPressEventHandler( ObjTextBox_KeyPress );
    }
  private void ObjTextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
     // Enter (0x0d) commits and closes; Escape (0x1b) closes without writing; other keys type
     // normally.
     if(e.KeyChar == 0x0d || e.KeyChar == 0x1b)
       {
        if(e.KeyChar == 0x0d)  WriteObjTextBox();
        ObjTextBox_Leave(sender , e);
       }
    }
  private void ObjTextBox_Leave(object sender, EventArgs e)
    {
     ObjTextBox.KeyPress -= new KeyPressEventHandler( ObjTextBox_KeyPress );
     ObjTextBox.Leave    -= new EventHandler        ( ObjTextBox_Leave   );
     ObjTextBox.Dispose();
     // Rebuilds the page so the row shows the new value and is reselected.
     LVI_Place();
    }
  private void WriteObjTextBox() 
    {
     int i , SetValues;
     if(SetText)
       {
        // An empty text leaves the string entry unchanged.
        if(ObjTextBox.Text.Length > 0) LanguageDefinition[IndexPlace] = ObjTextBox.Text ;
       }
     else
        if( (ShowIndex < 5) && (ShowIndex > 2) )
          {
           for(i = 0 ; i < ObjTextBox.Text.Length ; i++ )
              if(! char.IsNumber(ObjTextBox.Text,i) )  return;
           if(! int.TryParse(ObjTextBox.Text, out SetValues) )  return;
           if( SetValues > 0 )
             if( SetObjWH[ShowIndex - 3] != SetValues )
               {
                SetObjWH[ShowIndex - 3] = SetValues;
                RunSet = true;
               }
          }
    }
  private void listView1_KeyPress(object sender, KeyPressEventArgs e)
    {
     // Enter on the focused row acts like a double-click.
     if(e.KeyChar == 0x0d && listView1.FocusedItem != null)
       {
        if(lv_ItemNumber == 0)   Run_Workplace_ItemEnter(listView1.FocusedItem);
        else Run_Other_ItemEnter(listView1.FocusedItem);
       }
    }
  private void listView1_DoubleClick(object sender, EventArgs e)
    {
     ListView lv = (ListView)sender;
     if(lv_ItemNumber == 0)   Run_Workplace_ItemEnter(lv.FocusedItem);
     else Run_Other_ItemEnter(lv.FocusedItem);
    }

  private void Run_Workplace_ItemEnter(ListViewItem ObjLVI ) 
    {
     // ShowIndex also marks the row for LVI_Place to reselect afterwards.
     ShowIndex = ObjLVI.Index;
     switch(ShowIndex)
       {
// ----------------------------------------
        case 0 :
        // Rows 0 and 1 edit the matching font; Cancel keeps the old one.
        case 1:
             FontDialog FN_Dialog= new FontDialog();
             FN_Dialog.Font      = SetObjFont[ShowIndex];
             if( FN_Dialog.ShowDialog() == DialogResult.OK )
               {
                SetObjFont[ShowIndex] = FN_Dialog.Font;
                RunSet = true;
               }
             break;
        // A confirmed reset sets Arial fonts and 640 by 480, and sets SetDefault so the save also
        // resets layout settings.
        case 2 :
             if( MessageBox.Show( MyParameter.LanguageCollectStr[225] + "\r\n"
                                + MyParameter.LanguageCollectStr[204], "Change" , 
                                  MessageBoxButtons.YesNo , MessageBoxIcon.Asterisk ) == DialogResult.Yes )
                   {
                    SetObjFont[0] = new Font("Arial", 11, FontStyle.Bold);
                    SetObjFont[1] = new Font("Arial",  9);
                    SetObjWH[0]   = 640;
                    SetObjWH[1]   = 480;
                    SetDefault    = true;
                    RunSet        = true;
                   }
             break;
// -----------------------------------------
        case 3:
        // Returns instead of breaking: LVI_Place would move focus to the list, and the editor's
        // Leave handler would then close it at once.
        case 4:
           SetText    = false;
           SetDefault = false;
           CreateObjTextBox(ObjLVI);
           return;

        // When confirmed, discards string edits by copying the live strings back into the table.
        case 5:
             if( MessageBox.Show( MyParameter.LanguageCollectStr[226] + 
                                  DefinitionDefault() + "?\r\n" + 
                                  MyParameter.LanguageCollectStr[204], "Change", 
                                  MessageBoxButtons.YesNo , MessageBoxIcon.Asterisk) == DialogResult.Yes )
                for(int i = 0; i < MyParameter.LanguageCollectStr.Length ; i++)
                    LanguageDefinition[i] = MyParameter.LanguageCollectStr[i];

             break;

        // Only the chosen path is recorded; nothing is read from it here.
        case 6:
             openFileDialog1.FileName   = DefinitionPath;
             openFileDialog1.DefaultExt = "Txt";
             openFileDialog1.Filter     = "All-File|*.*";
             if( openFileDialog1.ShowDialog() == DialogResult.OK )
               {
                DefinitionPath = openFileDialog1.FileName;
               }
             break;
//-----------------------------------------
        default:
             return;
       }
     LVI_Place();
    }

  private void Run_Other_ItemEnter(ListViewItem ObjLVI )
    {
     ShowIndex = ObjLVI.Index;
     if(ShowIndex < 0 )  return;
     if( lv_ItemNumber == 1 )  
       {
        // Inverse of the page mappings: title row 85 gives 85 - 80 = 5, prompt row 10 gives 106; a
        // row outside a mapped range returns with no editor.
        if( ShowIndex < 80 ) IndexPlace = ShowIndex + 16  ;else
        if( (ShowIndex > 79 ) && (ShowIndex < 94) )  IndexPlace = ShowIndex - 80 ;else return;
       } 
     else
     if( lv_ItemNumber == 2 )  
       {
        if( ShowIndex < 92 ) IndexPlace = ShowIndex + 96  ;else  return;
       } 
     else
     if( lv_ItemNumber == 3 )  
       {
        if( ShowIndex < 41 ) IndexPlace = ShowIndex + 190 ;
        else  return;
       }
     else  return;
     SetText = true;
     // Under Language 2 the live strings change on save, so RunSet is set as soon as the editor
     // opens.
     if( Properties.Settings.Default.Language == 2 )  RunSet = true;
     CreateObjTextBox(ObjLVI);
    }
  }
}
