namespace SybeVia
{
    partial class Command
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Command));
            this.TS_OrderItem = new System.Windows.Forms.ToolStrip();
            this.TSB_OK_exit = new System.Windows.Forms.ToolStripButton();
            this.TSCB_Category = new System.Windows.Forms.ToolStripComboBox();
            this.TSCB_TypeCode = new System.Windows.Forms.ToolStripComboBox();
            this.TSCB_BarID = new System.Windows.Forms.ToolStripComboBox();
            this.TSB_Default = new System.Windows.Forms.ToolStripButton();
            this.Txt_Parameter = new System.Windows.Forms.TextBox();
            this.TS_OrderItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // TS_OrderItem
            // 
            this.TS_OrderItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TS_OrderItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSCB_Category,
            this.TSCB_TypeCode,
            this.TSCB_BarID,
            this.TSB_Default,
            this.TSB_OK_exit});
            this.TS_OrderItem.Location = new System.Drawing.Point(0, 0);
            this.TS_OrderItem.Name = "TS_OrderItem";
            this.TS_OrderItem.Size = new System.Drawing.Size(634, 25);
            this.TS_OrderItem.TabIndex = 0;
            this.TS_OrderItem.Text = "TS_OrderItem";
            // 
            // TSB_OK_exit
            // 
            this.TSB_OK_exit.Image = ((System.Drawing.Image)(resources.GetObject("TSB_OK_exit.Image")));
            this.TSB_OK_exit.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_OK_exit.Name = "TSB_OK_exit";
            this.TSB_OK_exit.Size = new System.Drawing.Size(60, 22);
            this.TSB_OK_exit.Text = "Send";
            this.TSB_OK_exit.Click += new System.EventHandler(this.TSB_OK_exit_Click);
            // 
            // TSCB_Category
            // 
            this.TSCB_Category.Items.AddRange(new object[] {
            "Read(R)",
            "Write(W)",
            "Range(?)",
            "Default(*)"});
            this.TSCB_Category.Name = "TSCB_Category";
            this.TSCB_Category.Size = new System.Drawing.Size(80, 25);
            // 
            // TSCB_TypeCode
            // 
            this.TSCB_TypeCode.Items.AddRange(new object[] {
            "M VER",
            "M DEF",
            "M ALL",
            "M ASK",
            "M CMD",
            "MG001",
            "MG002",
            "MG003",
            "MG004",
            "MG005",
            "MG006",
            "MG007",
            "MG008",
            "MG009",
            "MG010",
            "MG011",
            "MG012",
            "MG013",
            "MG014",
            "MG015",
            "MG016",
            "MG017",
            "MG018",
            "MG019",
            "MG020",
            "MG021",
            "MGA00",
            "MR001",
            "MR002",
            "MR003",
            "MR004",
            "MR005",
            "MR006",
            "MR007",
            "MR008",
            "MR009",
            "MR010",
            "MR011",
            "MR012",
            "MR013",
            "MR014",
            "MR015",
            "MRA00",
            "MT001",
            "MT002",
            "MT003",
            "MT004",
            "MT005",
            "MT006",
            "MT007",
            "MT008",
            "MT009",
            "MT010",
            "MT011",
            "MT012",
            "MT013",
            "MT014",
            "MT015",
            "MT016",
            "MTA00",
            "MS001",
            "MS002",
            "MS003",
            "MS004",
            "MS005",
            "MS006",
            "MS007",
            "MS008",
            "MS009",
            "MS010",
            "MS011",
            "MS012",
            "MSA",
            "ME001",
            "ME002",
            "ME003",
            "ME004",
            "ME005",
            "ME006",
            "ME007",
            "ME008"});
            this.TSCB_TypeCode.Name = "TSCB_TypeCode";
            this.TSCB_TypeCode.Size = new System.Drawing.Size(100, 25);
            this.TSCB_TypeCode.TextChanged += new System.EventHandler(this.TSCB_TypeCode_TextChanged);
            // 
            // TSCB_BarID
            // 
            this.TSCB_BarID.Items.AddRange(new object[] {
            "Code 39-\"01\"",
            "Full ASCII Code 39-\"02\"",
            "Code 32-\"03\"",
            "Codabar-\"05\"",
            "ABC-Codabar-\"06\"",
            "CX_code-\"07\"",
            "Coupling-\"08\"",
            "Interleaved 2 of 5-\"09\"",
            "ITF-14-\"10\"",
            "ITF-6-\"11\"",
            "IATA 2 of 5 (Standard)-\"12\"",
            "Matrix 2 of 5-\"13\"",
            "Industrial 2 of 5-\"14\"",
            "Code 11-\"15\"",
            "NEC 2 of 5-\"16\"",
            "Toshiba Code-\"17\"",
            "MSI Plessey-\"18\"",
            "UK Plessey-\"19\"",
            "Telepen Code-\"20\"",
            "EAN-13-\"21\"",
            "UPC-A-\"22\"",
            "EAN-8-\"23\"",
            "UPC-E-\"24\"",
            "ISBN-\"25\"",
            "ISSN-\"26\"",
            "ISMN-\"27\"",
            "Code 93-\"28\"",
            "Code 128-\"29\"",
            "GS1-128 EAN-128-\"30\"",
            "ISBT-128-\"31\"",
            "GS1-Databar(RSS-14)-\"32\"",
            "Databar-Limited-\"33\"",
            "Databar-Expanded-\"34\"",
            "GS1-Composite-\"49\"",
            "Other Post Code-\"50\"",
            "China Post-\"51\"",
            "Korea Post-\"52\"",
            "Australian Post-\"53\"",
            "British Post-\"54\"",
            "Canadian Post-\"55\"",
            "Japanese Post-\"56\"",
            "KIX (Netherlands) Post-\"57\"",
            "InfoMail code-\"58\"",
            "Intelligent Mail Bar Code-\"59\"",
            "Planet code-\"60\"",
            "Postal-4i code-\"61\"",
            "Postnet code-\"62\"",
            "QR-Code-\"70\"",
            "Micro-QR-\"71\"",
            "PDF417-\"72\"",
            "Micro-PDF417-\"73\"",
            "Data-Matrix-\"74\"",
            "MaxiCode-\"75\"",
            "HanXin(Chinese Sensible)-\"76\"",
            "Codablock-A-\"77\"",
            "Codablock-F-\"78\"",
            "Aztec Code-\"79\""});
            this.TSCB_BarID.Name = "TSCB_BarID";
            this.TSCB_BarID.Size = new System.Drawing.Size(150, 25);
            // 
            // TSB_Default
            // 
            this.TSB_Default.Image = ((System.Drawing.Image)(resources.GetObject("TSB_Default.Image")));
            this.TSB_Default.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_Default.Name = "TSB_Default";
            this.TSB_Default.Size = new System.Drawing.Size(78, 22);
            this.TSB_Default.Text = "Refresh";
            this.TSB_Default.Click += new System.EventHandler(this.TSB_Default_Click);
            // 
            // Txt_Parameter
            // 
            this.Txt_Parameter.BackColor = System.Drawing.SystemColors.WindowText;
            this.Txt_Parameter.ForeColor = System.Drawing.SystemColors.Window;
            this.Txt_Parameter.Location = new System.Drawing.Point(1, 30);
            this.Txt_Parameter.Multiline = true;
            this.Txt_Parameter.Name = "Txt_Parameter";
            this.Txt_Parameter.Size = new System.Drawing.Size(630, 415);
            this.Txt_Parameter.TabIndex = 1;
            // 
            // Command
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 448);
            this.Controls.Add(this.Txt_Parameter);
            this.Controls.Add(this.TS_OrderItem);
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Command";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Command";
            this.Load += new System.EventHandler(this.Command_Load);
            this.TS_OrderItem.ResumeLayout(false);
            this.TS_OrderItem.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip TS_OrderItem;
        private System.Windows.Forms.ToolStripButton TSB_OK_exit;
        private System.Windows.Forms.ToolStripComboBox TSCB_Category;
        private System.Windows.Forms.ToolStripComboBox TSCB_TypeCode;
        private System.Windows.Forms.ToolStripComboBox TSCB_BarID;
        private System.Windows.Forms.ToolStripButton TSB_Default;
        private System.Windows.Forms.TextBox Txt_Parameter;
    }
}
