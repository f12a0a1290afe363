using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZALRIVO
{
  public partial class Workplace : Form
    {
    private System.ComponentModel.IContainer components=null;
    private ToolStripMenuItem tsmi_Home;
    private ToolStripMenuItem tsmi_Workplace;
    private ToolStripMenuItem tsmi_Title;
    private ToolStripMenuItem tsmi_Prompt;
    private ToolStripMenuItem tsmi_Message;
    private ListView listView1;
    private ColumnHeader vch_Text;
    private ColumnHeader vch_Edit;
    private MenuStrip menuStrip1;
    private OpenFileDialog openFileDialog1;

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
      this.menuStrip1    = new System.Windows.Forms.MenuStrip();
      this.tsmi_Home     = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmi_Workplace= new System.Windows.Forms.ToolStripMenuItem();
      this.tsmi_Title    = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmi_Prompt   = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmi_Message  = new System.Windows.Forms.ToolStripMenuItem();
      this.listView1     = new System.Windows.Forms.ListView();
      this.vch_Text      = new System.Windows.Forms.ColumnHeader();
      this.vch_Edit      = new System.Windows.Forms.ColumnHeader();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

      this.menuStrip1.SuspendLayout();
      this.SuspendLayout();

      // menuStrip1
      this.menuStrip1.AllowMerge = false;
      this.menuStrip1.Items.AddRange(new ToolStripItem[]{this.tsmi_Home      ,
                                                         this.tsmi_Workplace , 
                                                         this.tsmi_Title     , 
                                                         this.tsmi_Prompt    , 
                                                         this.tsmi_Message});
      this.menuStrip1.LayoutStyle=System.Windows.Forms.ToolStripLayoutStyle.Flow ;
      this.menuStrip1.Location   = new System.Drawing.Point(0, 0);
      this.menuStrip1.Name       = "menuStrip1";
      this.menuStrip1.Size       = new System.Drawing.Size(632, 23);
      this.menuStrip1.TabIndex   = 0;
      this.menuStrip1.Text       = "menuStrip1";

      // tsmi_Home
      this.tsmi_Home.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.tsmi_Home.Name                  = "tsmi_Home";
      this.tsmi_Home.Size                  = new System.Drawing.Size(62, 16);
      this.tsmi_Home.Text                  = "Save-Exit";
      this.tsmi_Home.Click += new System.EventHandler(this.tsmi_Workplace_Click);
      // tsmi_Workplace
      this.tsmi_Workplace.ForeColor        = System.Drawing.Color.Brown;
      this.tsmi_Workplace.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.tsmi_Workplace.Name             = "tsmi_Workplace";
      this.tsmi_Workplace.Size             = new System.Drawing.Size(68, 16);
      this.tsmi_Workplace.Text             = "Workplace";
      this.tsmi_Workplace.Click += new System.EventHandler(this.tsmi_Workplace_Click);
      // tsmi_Title
      this.tsmi_Title.ImageTransparentColor= System.Drawing.Color.Transparent;
      this.tsmi_Title.Name                 = "tsmi_Title";
      this.tsmi_Title.Size                 = new System.Drawing.Size(62, 16);
      this.tsmi_Title.Text                 = "Title Item";
      this.tsmi_Title.Click += new System.EventHandler(this.tsmi_Workplace_Click);
      // tsmi_Prompt
      this.tsmi_Prompt.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.tsmi_Prompt.Name                = "tsmi_Prompt";
      this.tsmi_Prompt.Size                = new System.Drawing.Size(51, 16);
      this.tsmi_Prompt.Text                = "Prompt";
      this.tsmi_Prompt.Click += new System.EventHandler(this.tsmi_Workplace_Click);
      // tsmi_Message
      this.tsmi_Message.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.tsmi_Message.Name               = "tsmi_Message";
      this.tsmi_Message.Size               = new System.Drawing.Size(56, 16);
      this.tsmi_Message.Text               = "Message";
      this.tsmi_Message.Click += new System.EventHandler(this.tsmi_Workplace_Click);
      // listView1
      this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                              | System.Windows.Forms.AnchorStyles.Left)
                              | System.Windows.Forms.AnchorStyles.Right));
      this.listView1.AutoArrange = false;
      this.listView1.Columns.AddRange(new ColumnHeader[]{this.vch_Text,this.vch_Edit});
      this.listView1.FullRowSelect = true;
      this.listView1.GridLines     = true;
      this.listView1.Location      = new System.Drawing.Point(0, 25);
      this.listView1.Name          = "listView1";
      this.listView1.Size          = new System.Drawing.Size(632, 421);
      this.listView1.TabIndex      = 1;
      this.listView1.UseCompatibleStateImageBehavior = false;
      this.listView1.View          = System.Windows.Forms.View.Details;
      this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
      this.listView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView1_KeyPress);
      // vch_Text
      this.vch_Text.Text = "Text";
      this.vch_Text.Width= 250;
      // vch_Edit
      this.vch_Edit.Text = "Edit";
      this.vch_Edit.Width= 370;
      // Workplace
      this.openFileDialog1.FileName = "openFileDialog1";
      this.AutoScaleDimensions      = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode            = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize               = new System.Drawing.Size(632, 446);
      this.Controls.Add(this.listView1);
      this.Controls.Add(menuStrip1);
      this.MainMenuStrip            = this.menuStrip1;
      this.Name                     = "Workplace";
      this.StartPosition            = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text                     = "Workplace";
      this.Load += new System.EventHandler(this.Workplace_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Workplace_FormClosing);
      this.menuStrip1.ResumeLayout(false);
      this.menuStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
      }
    }
}
