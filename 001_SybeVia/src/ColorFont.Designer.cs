namespace SybeVia
{
    partial class ColorFont
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColorFont));
            this.RTB_FontColor = new System.Windows.Forms.RichTextBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Default = new System.Windows.Forms.Button();
            this.btn_Font = new System.Windows.Forms.Button();
            this.btn_BackColor = new System.Windows.Forms.Button();
            this.btn_Convey = new System.Windows.Forms.Button();
            this.btn_Receive = new System.Windows.Forms.Button();
            this.lab_ShowFont = new System.Windows.Forms.Label();
            this.lab_BackColor = new System.Windows.Forms.Label();
            this.lab_Convey = new System.Windows.Forms.Label();
            this.lab_Receive = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.SuspendLayout();
            // 
            // RTB_FontColor
            // 
            this.RTB_FontColor.Location = new System.Drawing.Point(145, 7);
            this.RTB_FontColor.Name = "RTB_FontColor";
            this.RTB_FontColor.ReadOnly = true;
            this.RTB_FontColor.Size = new System.Drawing.Size(260, 140);
            this.RTB_FontColor.TabIndex = 15;
            this.RTB_FontColor.Text = "";
            // 
            // btn_OK
            // 
            this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(330, 157);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(65, 25);
            this.btn_OK.TabIndex = 0;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Default
            // 
            this.btn_Default.Location = new System.Drawing.Point(250, 157);
            this.btn_Default.Name = "btn_Default";
            this.btn_Default.Size = new System.Drawing.Size(65, 25);
            this.btn_Default.TabIndex = 9;
            this.btn_Default.Text = "Default";
            this.btn_Default.UseVisualStyleBackColor = true;
            this.btn_Default.Click += new System.EventHandler(this.btn_Default_Click);
            // 
            // btn_Font
            // 
            this.btn_Font.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Font.BackgroundImage")));
            this.btn_Font.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Font.Location = new System.Drawing.Point(115, 112);
            this.btn_Font.Name = "btn_Font";
            this.btn_Font.Size = new System.Drawing.Size(25, 25);
            this.btn_Font.TabIndex = 4;
            this.btn_Font.UseVisualStyleBackColor = true;
            this.btn_Font.Click += new System.EventHandler(this.btn_Font_Click);
            // 
            // btn_BackColor
            // 
            this.btn_BackColor.Location = new System.Drawing.Point(115, 79);
            this.btn_BackColor.Name = "btn_BackColor";
            this.btn_BackColor.Size = new System.Drawing.Size(25, 25);
            this.btn_BackColor.TabIndex = 3;
            this.btn_BackColor.UseVisualStyleBackColor = true;
            this.btn_BackColor.Click += new System.EventHandler(this.btn_Color_Click);
            // 
            // btn_Convey
            // 
            this.btn_Convey.Location = new System.Drawing.Point(115, 12);
            this.btn_Convey.Name = "btn_Convey";
            this.btn_Convey.Size = new System.Drawing.Size(25, 25);
            this.btn_Convey.TabIndex = 1;
            this.btn_Convey.UseVisualStyleBackColor = true;
            this.btn_Convey.Click += new System.EventHandler(this.btn_Color_Click);
            // 
            // btn_Receive
            // 
            this.btn_Receive.Location = new System.Drawing.Point(115, 47);
            this.btn_Receive.Name = "btn_Receive";
            this.btn_Receive.Size = new System.Drawing.Size(25, 25);
            this.btn_Receive.TabIndex = 2;
            this.btn_Receive.UseVisualStyleBackColor = true;
            this.btn_Receive.Click += new System.EventHandler(this.btn_Color_Click);
            // 
            // lab_ShowFont
            // 
            this.lab_ShowFont.AutoSize = true;
            this.lab_ShowFont.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_ShowFont.Location = new System.Drawing.Point(10, 115);
            this.lab_ShowFont.Name = "lab_ShowFont";
            this.lab_ShowFont.Size = new System.Drawing.Size(75, 16);
            this.lab_ShowFont.TabIndex = 8;
            this.lab_ShowFont.Text = "Show Font";
            this.lab_ShowFont.DoubleClick += new System.EventHandler(this.btn_Font_Click);
            // 
            // lab_BackColor
            // 
            this.lab_BackColor.AutoSize = true;
            this.lab_BackColor.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_BackColor.Location = new System.Drawing.Point(10, 82);
            this.lab_BackColor.Name = "lab_BackColor";
            this.lab_BackColor.Size = new System.Drawing.Size(79, 16);
            this.lab_BackColor.TabIndex = 7;
            this.lab_BackColor.Text = "Back Color";
            this.lab_BackColor.DoubleClick += new System.EventHandler(this.lab_Color_DoubleClick);
            // 
            // lab_Convey
            // 
            this.lab_Convey.AutoSize = true;
            this.lab_Convey.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Convey.Location = new System.Drawing.Point(10, 17);
            this.lab_Convey.Name = "lab_Convey";
            this.lab_Convey.Size = new System.Drawing.Size(78, 16);
            this.lab_Convey.TabIndex = 5;
            this.lab_Convey.Text = "Send Color";
            this.lab_Convey.DoubleClick += new System.EventHandler(this.lab_Color_DoubleClick);
            // 
            // lab_Receive
            // 
            this.lab_Receive.AutoSize = true;
            this.lab_Receive.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lab_Receive.Location = new System.Drawing.Point(10, 50);
            this.lab_Receive.Name = "lab_Receive";
            this.lab_Receive.Size = new System.Drawing.Size(97, 16);
            this.lab_Receive.TabIndex = 6;
            this.lab_Receive.Text = "Receive Color";
            this.lab_Receive.DoubleClick += new System.EventHandler(this.lab_Color_DoubleClick);
            // 
            // ColorFont
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 188);
            this.Controls.Add(this.RTB_FontColor);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Default);
            this.Controls.Add(this.btn_Font);
            this.Controls.Add(this.btn_BackColor);
            this.Controls.Add(this.btn_Convey);
            this.Controls.Add(this.btn_Receive);
            this.Controls.Add(this.lab_ShowFont);
            this.Controls.Add(this.lab_BackColor);
            this.Controls.Add(this.lab_Convey);
            this.Controls.Add(this.lab_Receive);
            this.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColorFont";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ColorFont";
            this.Load += new System.EventHandler(this.ColorFont_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RichTextBox RTB_FontColor;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Default;
        private System.Windows.Forms.Button btn_Font;
        private System.Windows.Forms.Button btn_BackColor;
        private System.Windows.Forms.Button btn_Convey;
        private System.Windows.Forms.Button btn_Receive;
        private System.Windows.Forms.Label lab_ShowFont;
        private System.Windows.Forms.Label lab_BackColor;
        private System.Windows.Forms.Label lab_Convey;
        private System.Windows.Forms.Label lab_Receive;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
    }
}
