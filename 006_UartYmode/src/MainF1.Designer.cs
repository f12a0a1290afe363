namespace Uart_Ymode
{
    partial class MainF1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainF1));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSB_RTS = new System.Windows.Forms.ToolStripButton();
            this.TSB_DTR = new System.Windows.Forms.ToolStripButton();
            this.TSB_CTS = new System.Windows.Forms.ToolStripButton();
            this.TSB_DSR = new System.Windows.Forms.ToolStripButton();
            this.TSL_ShowState = new System.Windows.Forms.ToolStripLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.TSMI_CommPort = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Send = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Flash = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Show = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.UART_rThread1 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.txt_Show = new System.Windows.Forms.TextBox();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSB_RTS,
            this.TSB_DTR,
            this.TSB_CTS,
            this.TSB_DSR,
            this.TSL_ShowState,
            this.toolStripProgressBar1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 421);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(632, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSB_RTS
            // 
            this.TSB_RTS.Image = ((System.Drawing.Image)(resources.GetObject("TSB_RTS.Image")));
            this.TSB_RTS.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_RTS.Name = "TSB_RTS";
            this.TSB_RTS.Size = new System.Drawing.Size(46, 22);
            this.TSB_RTS.Text = "&RTS";
            // 
            // TSB_DTR
            // 
            this.TSB_DTR.Image = ((System.Drawing.Image)(resources.GetObject("TSB_DTR.Image")));
            this.TSB_DTR.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_DTR.Name = "TSB_DTR";
            this.TSB_DTR.Size = new System.Drawing.Size(48, 22);
            this.TSB_DTR.Text = "DTR";
            // 
            // TSB_CTS
            // 
            this.TSB_CTS.Image = ((System.Drawing.Image)(resources.GetObject("TSB_CTS.Image")));
            this.TSB_CTS.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_CTS.Name = "TSB_CTS";
            this.TSB_CTS.Size = new System.Drawing.Size(46, 22);
            this.TSB_CTS.Text = "CTS";
            // 
            // TSB_DSR
            // 
            this.TSB_DSR.Image = ((System.Drawing.Image)(resources.GetObject("TSB_DSR.Image")));
            this.TSB_DSR.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSB_DSR.Name = "TSB_DSR";
            this.TSB_DSR.Size = new System.Drawing.Size(47, 22);
            this.TSB_DSR.Text = "DSR";
            // 
            // TSL_ShowState
            // 
            this.TSL_ShowState.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSL_ShowState.Name = "TSL_ShowState";
            this.TSL_ShowState.Size = new System.Drawing.Size(56, 22);
            this.TSL_ShowState.Text = "Show State";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 22);
            this.toolStripProgressBar1.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_CommPort,
            this.TSMI_Send,
            this.TSMI_Flash,
            this.TSMI_Show});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(632, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // TSMI_CommPort
            // 
            this.TSMI_CommPort.Image = ((System.Drawing.Image)(resources.GetObject("TSMI_CommPort.Image")));
            this.TSMI_CommPort.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSMI_CommPort.Name = "TSMI_CommPort";
            this.TSMI_CommPort.Size = new System.Drawing.Size(58, 20);
            this.TSMI_CommPort.Text = "Open";
            this.TSMI_CommPort.Click += new System.EventHandler(this.TSMI_CommPort_Click);
            // 
            // TSMI_Send
            // 
            this.TSMI_Send.Enabled = false;
            this.TSMI_Send.Image = ((System.Drawing.Image)(resources.GetObject("TSMI_Send.Image")));
            this.TSMI_Send.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSMI_Send.Name = "TSMI_Send";
            this.TSMI_Send.Size = new System.Drawing.Size(56, 20);
            this.TSMI_Send.Text = "Send";
            this.TSMI_Send.Click += new System.EventHandler(this.TSMI_Send_Click);
            // 
            // TSMI_Flash
            // 
            this.TSMI_Flash.Enabled = false;
            this.TSMI_Flash.Image = ((System.Drawing.Image)(resources.GetObject("TSMI_Flash.Image")));
            this.TSMI_Flash.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.TSMI_Flash.Name = "TSMI_Flash";
            this.TSMI_Flash.Size = new System.Drawing.Size(57, 20);
            this.TSMI_Flash.Text = "Flash";
            this.TSMI_Flash.Click += new System.EventHandler(this.TSMI_Flash_Click);            
            // 
            // TSMI_Show
            // 
            this.TSMI_Show.Image = ((System.Drawing.Image)(resources.GetObject("TSMI_Show.Image")));
            this.TSMI_Show.Name = "TSMI_Show";
            this.TSMI_Show.Size = new System.Drawing.Size(59, 20);
            this.TSMI_Show.Text = "Show";
            this.TSMI_Show.Click += new System.EventHandler(this.TSMI_Show_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.PinChanged += new System.IO.Ports.SerialPinChangedEventHandler(this.serialPort1_PinChanged);
            // 
            // UART_rThread1
            // 
            this.UART_rThread1.Tick += new System.EventHandler(this.UART_rThread1_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // txt_Show
            // 
            this.txt_Show.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Show.Location = new System.Drawing.Point(2, 25);
            this.txt_Show.Multiline = true;
            this.txt_Show.Name = "txt_Show";
            this.txt_Show.ReadOnly = true;
            this.txt_Show.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Show.Size = new System.Drawing.Size(630, 395);
            this.txt_Show.TabIndex = 6;
            // 
            // MainF1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 446);
            this.Controls.Add(this.txt_Show);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainF1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Flash - Ymode  2021/08/20";
            this.Load += new System.EventHandler(this.MainF1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainF1_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();                                   
        }        
        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSB_RTS;
        private System.Windows.Forms.ToolStripButton TSB_DTR;
        private System.Windows.Forms.ToolStripButton TSB_CTS;
        private System.Windows.Forms.ToolStripButton TSB_DSR;
        private System.Windows.Forms.ToolStripLabel TSL_ShowState;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem TSMI_CommPort;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Send;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Flash;  
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer UART_rThread1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txt_Show;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Show;
    }
}
