namespace BrideTo
{
	partial class SET_Memory
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SET_Memory));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cb_Date = new System.Windows.Forms.ComboBox();
			this.cb_Time = new System.Windows.Forms.ComboBox();
			this.cb_Sequence1 = new System.Windows.Forms.ComboBox();
			this.cb_Sequence2 = new System.Windows.Forms.ComboBox();
			this.cb_Sequence3 = new System.Windows.Forms.ComboBox();
			this.cb_Sequence4 = new System.Windows.Forms.ComboBox();
			this.NUD_Separator = new System.Windows.Forms.NumericUpDown();
			this.txt_Separator = new System.Windows.Forms.TextBox();
			this.btn_OK_Save = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.cb_Sequence5 = new System.Windows.Forms.ComboBox();
			this.cb_Sequence6 = new System.Windows.Forms.ComboBox();
			this.cb_Sequence7 = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.NUD_Separator)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label1.Location = new System.Drawing.Point(5, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Date";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label2.Location = new System.Drawing.Point(255, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Time";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label3.Location = new System.Drawing.Point(5, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 23);
			this.label3.TabIndex = 2;
			this.label3.Text = "Field Separator";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label4.Location = new System.Drawing.Point(5, 170);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 40);
			this.label4.TabIndex = 3;
			this.label4.Text = "Output Sequence";
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label5.Location = new System.Drawing.Point(125, 130);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(450, 23);
			this.label5.TabIndex = 4;
			this.label5.Text = "1                                2                                   3                                4";
			// 
			// cb_Date
			// 
			this.cb_Date.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cb_Date.ForeColor = System.Drawing.Color.MediumBlue;
			this.cb_Date.FormattingEnabled = true;
			this.cb_Date.Items.AddRange(new object[] {
            "DD-MM-YYYY",
            "MM-DD-YYYY",
            "DD-MM-YY",
            "MM-DD-YY",
            "YYYY-MM-DD",
            "YY-MM-DD",
            "DD-MM",
            "MM-DD",
            "DD/MM/YYYY",
            "MM/DD/YYYY",
            "DD/MM/YY",
            "MM/DD/YY",
            "YYYY/MM/DD",
            "YY/MM/DD",
            "DD/MM",
            "MM/DD"});
			this.cb_Date.Location = new System.Drawing.Point(45, 15);
			this.cb_Date.Name = "cb_Date";
			this.cb_Date.Size = new System.Drawing.Size(130, 24);
			this.cb_Date.TabIndex = 5;
			this.cb_Date.Text = "DD/MM/YYYY";
			this.cb_Date.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
			// 
			// cb_Time
			// 
			this.cb_Time.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cb_Time.ForeColor = System.Drawing.Color.MediumBlue;
			this.cb_Time.FormattingEnabled = true;
			this.cb_Time.Items.AddRange(new object[] {
            "HH:MM:SS",
            "HH:MM"});
			this.cb_Time.Location = new System.Drawing.Point(300, 15);
			this.cb_Time.Name = "cb_Time";
			this.cb_Time.Size = new System.Drawing.Size(120, 24);
			this.cb_Time.TabIndex = 6;
			this.cb_Time.Text = "HH:MM:SS";
			this.cb_Time.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
			// 
			// cb_Sequence1
			// 
			this.cb_Sequence1.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cb_Sequence1.ForeColor = System.Drawing.Color.MediumBlue;
			this.cb_Sequence1.FormattingEnabled = true;
			this.cb_Sequence1.Items.AddRange(new object[] {
            "NULL",
            "Item No.",
            "Date",
            "Time",
            "Barcode Data",
            "Qty"});
			this.cb_Sequence1.Location = new System.Drawing.Point(80, 155);
			this.cb_Sequence1.Name = "cb_Sequence1";
			this.cb_Sequence1.Size = new System.Drawing.Size(120, 24);
			this.cb_Sequence1.TabIndex = 7;
			this.cb_Sequence1.Text = "Item No.";
			this.cb_Sequence1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
			// 
			// cb_Sequence2
			// 
			this.cb_Sequence2.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cb_Sequence2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.cb_Sequence2.FormattingEnabled = true;
			this.cb_Sequence2.Items.AddRange(new object[] {
            "NULL",
            "Item No.",
            "Date",
            "Time",
            "Barcode Data",
            "Qty"});
			this.cb_Sequence2.Location = new System.Drawing.Point(215, 155);
			this.cb_Sequence2.Name = "cb_Sequence2";
			this.cb_Sequence2.Size = new System.Drawing.Size(120, 24);
			this.cb_Sequence2.TabIndex = 8;
			this.cb_Sequence2.Text = "Date";
			this.cb_Sequence2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
			// 
			// cb_Sequence3
			// 
			this.cb_Sequence3.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cb_Sequence3.ForeColor = System.Drawing.Color.MidnightBlue;
			this.cb_Sequence3.FormattingEnabled = true;
			this.cb_Sequence3.Items.AddRange(new object[] {
            "NULL",
            "Item No.",
            "Date",
            "Time",
            "Barcode Data",
            "Qty"});
			this.cb_Sequence3.Location = new System.Drawing.Point(355, 155);
			this.cb_Sequence3.Name = "cb_Sequence3";
			this.cb_Sequence3.Size = new System.Drawing.Size(120, 24);
			this.cb_Sequence3.TabIndex = 9;
			this.cb_Sequence3.Text = "Time";
			this.cb_Sequence3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
			// 
			// cb_Sequence4
			// 
			this.cb_Sequence4.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cb_Sequence4.ForeColor = System.Drawing.Color.MidnightBlue;
			this.cb_Sequence4.FormattingEnabled = true;
			this.cb_Sequence4.Items.AddRange(new object[] {
            "NULL",
            "Item No.",
            "Date",
            "Time",
            "Barcode Data",
            "Qty"});
			this.cb_Sequence4.Location = new System.Drawing.Point(495, 155);
			this.cb_Sequence4.Name = "cb_Sequence4";
			this.cb_Sequence4.Size = new System.Drawing.Size(120, 24);
			this.cb_Sequence4.TabIndex = 10;
			this.cb_Sequence4.Text = "Barcode Data";
			this.cb_Sequence4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
			// 
			// NUD_Separator
			// 
			this.NUD_Separator.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.NUD_Separator.ForeColor = System.Drawing.Color.MidnightBlue;
			this.NUD_Separator.Location = new System.Drawing.Point(125, 75);
			this.NUD_Separator.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.NUD_Separator.Name = "NUD_Separator";
			this.NUD_Separator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.NUD_Separator.Size = new System.Drawing.Size(70, 27);
			this.NUD_Separator.TabIndex = 11;
			this.NUD_Separator.Value = new decimal(new int[] {
            44,
            0,
            0,
            0});
			this.NUD_Separator.ValueChanged += new System.EventHandler(this.NUD_Separator_ValueChanged);
			// 
			// txt_Separator
			// 
			this.txt_Separator.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.txt_Separator.Location = new System.Drawing.Point(200, 75);
			this.txt_Separator.MaxLength = 1;
			this.txt_Separator.Name = "txt_Separator";
			this.txt_Separator.Size = new System.Drawing.Size(60, 27);
			this.txt_Separator.TabIndex = 12;
			this.txt_Separator.Text = ",";
			this.txt_Separator.TextChanged += new System.EventHandler(this.txt_Separator_TextChanged);
			// 
			// btn_OK_Save
			// 
			this.btn_OK_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_OK_Save.Location = new System.Drawing.Point(550, 40);
			this.btn_OK_Save.Name = "btn_OK_Save";
			this.btn_OK_Save.Size = new System.Drawing.Size(60, 30);
			this.btn_OK_Save.TabIndex = 13;
			this.btn_OK_Save.Text = "OK";
			this.btn_OK_Save.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btn_OK_Save.UseVisualStyleBackColor = true;
			this.btn_OK_Save.Click += new System.EventHandler(this.btn_OK_Save_Click);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.label6.Location = new System.Drawing.Point(125, 200);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(450, 23);
			this.label6.TabIndex = 14;
			this.label6.Text = "5                                6                                   7";
			// 
			// cb_Sequence5
			// 
			this.cb_Sequence5.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cb_Sequence5.ForeColor = System.Drawing.Color.MediumBlue;
			this.cb_Sequence5.FormattingEnabled = true;
			this.cb_Sequence5.Items.AddRange(new object[] {
            "NULL",
            "Item No.",
            "Date",
            "Time",
            "Barcode Data",
            "Qty"});
			this.cb_Sequence5.Location = new System.Drawing.Point(80, 225);
			this.cb_Sequence5.Name = "cb_Sequence5";
			this.cb_Sequence5.Size = new System.Drawing.Size(120, 24);
			this.cb_Sequence5.TabIndex = 15;
			this.cb_Sequence5.Text = "NULL";
			this.cb_Sequence5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
			// 
			// cb_Sequence6
			// 
			this.cb_Sequence6.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cb_Sequence6.ForeColor = System.Drawing.Color.MediumBlue;
			this.cb_Sequence6.FormattingEnabled = true;
			this.cb_Sequence6.Items.AddRange(new object[] {
            "NULL",
            "Item No.",
            "Date",
            "Time",
            "Barcode Data",
            "Qty"});
			this.cb_Sequence6.Location = new System.Drawing.Point(215, 225);
			this.cb_Sequence6.Name = "cb_Sequence6";
			this.cb_Sequence6.Size = new System.Drawing.Size(120, 24);
			this.cb_Sequence6.TabIndex = 16;
			this.cb_Sequence6.Text = "NULL";
			this.cb_Sequence6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
			// 
			// cb_Sequence7
			// 
			this.cb_Sequence7.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
			this.cb_Sequence7.ForeColor = System.Drawing.Color.MediumBlue;
			this.cb_Sequence7.FormattingEnabled = true;
			this.cb_Sequence7.Items.AddRange(new object[] {
            "NULL",
            "Item No.",
            "Date",
            "Time",
            "Barcode Data",
            "Qty"});
			this.cb_Sequence7.Location = new System.Drawing.Point(355, 225);
			this.cb_Sequence7.Name = "cb_Sequence7";
			this.cb_Sequence7.Size = new System.Drawing.Size(120, 24);
			this.cb_Sequence7.TabIndex = 17;
			this.cb_Sequence7.Text = "NULL";
			this.cb_Sequence7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ComboBox_KeyPress);
			// 
			// SET_Memory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(632, 266);
			this.Controls.Add(this.cb_Sequence7);
			this.Controls.Add(this.cb_Sequence6);
			this.Controls.Add(this.cb_Sequence5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btn_OK_Save);
			this.Controls.Add(this.txt_Separator);
			this.Controls.Add(this.NUD_Separator);
			this.Controls.Add(this.cb_Sequence4);
			this.Controls.Add(this.cb_Sequence3);
			this.Controls.Add(this.cb_Sequence2);
			this.Controls.Add(this.cb_Sequence1);
			this.Controls.Add(this.cb_Time);
			this.Controls.Add(this.cb_Date);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "SET_Memory";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SET_Memory Format";
			this.Load += new System.EventHandler(this.SET_Memory_Load);
			this.Click += new System.EventHandler(this.btn_OK_Save_Click);
			((System.ComponentModel.ISupportInitialize)(this.NUD_Separator)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cb_Date;
		private System.Windows.Forms.ComboBox cb_Time;
		private System.Windows.Forms.ComboBox cb_Sequence1;
		private System.Windows.Forms.ComboBox cb_Sequence2;
		private System.Windows.Forms.ComboBox cb_Sequence3;
		private System.Windows.Forms.ComboBox cb_Sequence4;
		private System.Windows.Forms.NumericUpDown NUD_Separator;
		private System.Windows.Forms.TextBox txt_Separator;
		private System.Windows.Forms.Button btn_OK_Save;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cb_Sequence5;
		private System.Windows.Forms.ComboBox cb_Sequence6;
		private System.Windows.Forms.ComboBox cb_Sequence7;
	}
}
