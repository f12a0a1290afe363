/*
 * Edits two metadata report bitmasks held in row 1 of the shared array UHF_Function.UHF_XXX. On
 * Load, columns 230 and 231 are decoded bit by bit into checkboxes, and column 228 decides whether
 * the PC option is offered. The Clear and All buttons change only checkbox states. Nothing reaches
 * the array until the Exit button rebuilds both bytes from the checkboxes, zeroes column 229 and
 * closes the form. Closing the window any other way leaves the array untouched.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BrideTo
{
    public class Set_UHF_Metadata : System.Windows.Forms.Form
    {
        private Byte MD_Index;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Button btn_Enabled;
        private System.Windows.Forms.GroupBox GB1_Metadata;
        private System.Windows.Forms.CheckBox CB_TagDataLength;
        private System.Windows.Forms.CheckBox CB_Protocol_ID;
        private System.Windows.Forms.CheckBox CB_RFU;
        private System.Windows.Forms.CheckBox CB_Timestamp;
        private System.Windows.Forms.CheckBox CB_Frequency;
        private System.Windows.Forms.CheckBox CB_ANT_ID;
        private System.Windows.Forms.CheckBox CB_RSSI;
        private System.Windows.Forms.CheckBox CB_ReadCount;
        private System.Windows.Forms.GroupBox GB2_Metadata2;
        private System.Windows.Forms.CheckBox CB_SysTime;
        private System.Windows.Forms.CheckBox CB_CRC;
        private System.Windows.Forms.CheckBox CB_PC;
        private System.Windows.Forms.CheckBox CB_EPC;
        private System.ComponentModel.IContainer components = null;
        #region Initial
        /// <summary>
        /// The caller supplies the window title. It must be set after InitializeComponent, which
        /// assigns the designer's default Text.
        /// </summary>
        public Set_UHF_Metadata(string ItemText)
        {
            InitializeComponent();
            this.Text = ItemText;
        }
        /// <summary>
        /// Boxes start unchecked from the designer, so only set bits need handling. For example, a
        /// column 230 value of 0x03 checks Read Count and RSSI.
        /// </summary>
        private void Set_UHF_Metadata_Load(object sender, EventArgs e)
        {
            Byte MD = UHF_Function.UHF_XXX[1, 230];

            if ((MD & 0x01) == 0x01)
                CB_ReadCount.Checked = true;
            if ((MD & 0x02) == 0x02)
                CB_RSSI.Checked = true;
            if ((MD & 0x04) == 0x04)
                CB_ANT_ID.Checked = true;
            if ((MD & 0x08) == 0x08)
                CB_Frequency.Checked = true;
            if ((MD & 0x10) == 0x10)
                CB_Timestamp.Checked = true;
            if ((MD & 0x20) == 0x20)
                CB_RFU.Checked = true;
            if ((MD & 0x40) == 0x40)
                CB_Protocol_ID.Checked = true;
            if ((MD & 0x80) == 0x80)
                CB_TagDataLength.Checked = true;

            // Only the low four bits of column 231 are read. Higher bits are neither shown nor
            // kept, since Exit rebuilds the byte from these four boxes alone.
            MD = UHF_Function.UHF_XXX[1, 231];

            if ((MD & 0x01) == 0x01)
                CB_PC.Checked = true;
            if ((MD & 0x02) == 0x02)
                CB_CRC.Checked = true;
            if ((MD & 0x04) == 0x04)
                CB_SysTime.Checked = true;
            if ((MD & 0x08) == 0x08)
                CB_EPC.Checked = true;

            Byte Trigger = UHF_Function.UHF_XXX[1, 228];

            // This runs after the bit decoding, so it overrides a PC bit that was set. Hiding the
            // box stops the user from re-enabling it, and Exit then stores that bit as 0.
            if (Trigger == 0x01)
            {
                CB_PC.Checked = false;
                CB_PC.Visible = false;
            }
        }
        #endregion
        #region Button
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            CB_ReadCount.Checked = false;
            CB_RSSI.Checked = false;
            CB_ANT_ID.Checked = false;
            CB_Frequency.Checked = false;
            CB_Timestamp.Checked = false;
            CB_RFU.Checked = false;
            CB_Protocol_ID.Checked = false;
            CB_TagDataLength.Checked = false;
            CB_PC.Checked = false;
            CB_CRC.Checked = false;
            CB_SysTime.Checked = false;
            CB_EPC.Checked = false;
        }

        private void btn_Enabled_Click(object sender, EventArgs e)
        {
            CB_ReadCount.Checked = true;
            CB_RSSI.Checked = true;
            CB_ANT_ID.Checked = true;
            CB_Frequency.Checked = true;
            CB_Timestamp.Checked = true;
            CB_RFU.Checked = true;
            CB_Protocol_ID.Checked = true;
            CB_TagDataLength.Checked = true;
            CB_PC.Checked = true;
            CB_CRC.Checked = true;
            CB_SysTime.Checked = true;
            CB_EPC.Checked = true;

            // This is checked after every box is set, so PC ends up cleared in that mode even
            // though the lines above turned it on.
            Byte Trigger = UHF_Function.UHF_XXX[1, 228];

            if (Trigger == 0x01) // Trigger Mode
                CB_PC.Checked = false;
        }

        /// <summary>
        /// Each checkbox sets the same bit that Load reads, so saving and reopening shows the same
        /// choices. For example, Read Count, ANT ID and Tag Data Length give 0x01|0x04|0x80 = 0x85.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            Byte MD = 0;

            if (CB_ReadCount.Checked)
                MD |= 0x01;
            if (CB_RSSI.Checked)
                MD |= 0x02;
            if (CB_ANT_ID.Checked)
                MD |= 0x04;
            if (CB_Frequency.Checked)
                MD |= 0x08;
            if (CB_Timestamp.Checked)
                MD |= 0x10;
            if (CB_RFU.Checked)
                MD |= 0x20;
            if (CB_Protocol_ID.Checked)
                MD |= 0x40;
            if (CB_TagDataLength.Checked)
                MD |= 0x80;

            // On every save, column 229 is reset to zero, whatever it held before.
            UHF_Function.UHF_XXX[1, 229] = 0x00;  // Bitmask to Report
            UHF_Function.UHF_XXX[1, 230] = MD;  // MetaData Report Condition

            // The same local is reused for the second byte, so it must be reset here or bits from
            // column 230 would carry into column 231.
            MD = 0;

            if (CB_PC.Checked)
                MD |= 0x01;
            if (CB_CRC.Checked)
                MD |= 0x02;
            if (CB_SysTime.Checked)
                MD |= 0x04;
            if (CB_EPC.Checked)
                MD |= 0x08;

            UHF_Function.UHF_XXX[1, 231] = MD;  // MetaData2 Report Condition

            this.Close();
        }
        #endregion
        /// <summary>
        /// Standard designer disposal. components stays null unless non-visual components are added
        /// to it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-generated layout. The button images and form icon come from the form's resource
        /// file under the keys passed to GetObject, and the Load handler is wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Set_UHF_Metadata));
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_Enabled = new System.Windows.Forms.Button();
            this.GB1_Metadata = new System.Windows.Forms.GroupBox();
            this.CB_TagDataLength = new System.Windows.Forms.CheckBox();
            this.CB_Protocol_ID = new System.Windows.Forms.CheckBox();
            this.CB_RFU = new System.Windows.Forms.CheckBox();
            this.CB_Timestamp = new System.Windows.Forms.CheckBox();
            this.CB_Frequency = new System.Windows.Forms.CheckBox();
            this.CB_ANT_ID = new System.Windows.Forms.CheckBox();
            this.CB_RSSI = new System.Windows.Forms.CheckBox();
            this.CB_ReadCount = new System.Windows.Forms.CheckBox();
            this.GB2_Metadata2 = new System.Windows.Forms.GroupBox();
            this.CB_EPC = new System.Windows.Forms.CheckBox();
            this.CB_SysTime = new System.Windows.Forms.CheckBox();
            this.CB_CRC = new System.Windows.Forms.CheckBox();
            this.CB_PC = new System.Windows.Forms.CheckBox();
            this.GB1_Metadata.SuspendLayout();
            this.GB2_Metadata2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(330, 66);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(56, 25);
            this.btn_OK.TabIndex = 13;
            this.btn_OK.Text = "Exit";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(330, 4);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(56, 25);
            this.btn_Clear.TabIndex = 14;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_Enabled
            // 
            this.btn_Enabled.Image = ((System.Drawing.Image)(resources.GetObject("btn_Enabled.Image")));
            this.btn_Enabled.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Enabled.Location = new System.Drawing.Point(330, 35);
            this.btn_Enabled.Name = "btn_Enabled";
            this.btn_Enabled.Size = new System.Drawing.Size(56, 25);
            this.btn_Enabled.TabIndex = 15;
            this.btn_Enabled.Text = "All";
            this.btn_Enabled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_Enabled.UseVisualStyleBackColor = true;
            this.btn_Enabled.Click += new System.EventHandler(this.btn_Enabled_Click);
            // 
            // GB1_Metadata
            // 
            this.GB1_Metadata.Controls.Add(this.CB_TagDataLength);
            this.GB1_Metadata.Controls.Add(this.CB_Protocol_ID);
            this.GB1_Metadata.Controls.Add(this.CB_RFU);
            this.GB1_Metadata.Controls.Add(this.CB_Timestamp);
            this.GB1_Metadata.Controls.Add(this.CB_Frequency);
            this.GB1_Metadata.Controls.Add(this.CB_ANT_ID);
            this.GB1_Metadata.Controls.Add(this.CB_RSSI);
            this.GB1_Metadata.Controls.Add(this.CB_ReadCount);
            this.GB1_Metadata.Location = new System.Drawing.Point(2, 0);
            this.GB1_Metadata.Name = "GB1_Metadata";
            this.GB1_Metadata.Size = new System.Drawing.Size(320, 70);
            this.GB1_Metadata.TabIndex = 16;
            this.GB1_Metadata.TabStop = false;
            // 
            // CB_TagDataLength
            // 
            this.CB_TagDataLength.AutoSize = true;
            this.CB_TagDataLength.Location = new System.Drawing.Point(130, 50);
            this.CB_TagDataLength.Name = "CB_TagDataLength";
            this.CB_TagDataLength.Size = new System.Drawing.Size(102, 16);
            this.CB_TagDataLength.TabIndex = 15;
            this.CB_TagDataLength.Text = "Tag Data Length";
            this.CB_TagDataLength.UseVisualStyleBackColor = true;
            // 
            // CB_Protocol_ID
            // 
            this.CB_Protocol_ID.AutoSize = true;
            this.CB_Protocol_ID.Location = new System.Drawing.Point(5, 50);
            this.CB_Protocol_ID.Name = "CB_Protocol_ID";
            this.CB_Protocol_ID.Size = new System.Drawing.Size(78, 16);
            this.CB_Protocol_ID.TabIndex = 14;
            this.CB_Protocol_ID.Text = "Protocol ID";
            this.CB_Protocol_ID.UseVisualStyleBackColor = true;
            // 
            // CB_RFU
            // 
            this.CB_RFU.AutoSize = true;
            this.CB_RFU.Location = new System.Drawing.Point(240, 30);
            this.CB_RFU.Name = "CB_RFU";
            this.CB_RFU.Size = new System.Drawing.Size(59, 16);
            this.CB_RFU.TabIndex = 13;
            this.CB_RFU.Text = "PHASE";
            this.CB_RFU.UseVisualStyleBackColor = true;
            // 
            // CB_Timestamp
            // 
            this.CB_Timestamp.AutoSize = true;
            this.CB_Timestamp.Location = new System.Drawing.Point(130, 30);
            this.CB_Timestamp.Name = "CB_Timestamp";
            this.CB_Timestamp.Size = new System.Drawing.Size(75, 16);
            this.CB_Timestamp.TabIndex = 12;
            this.CB_Timestamp.Text = "Timestamp";
            this.CB_Timestamp.UseVisualStyleBackColor = true;
            // 
            // CB_Frequency
            // 
            this.CB_Frequency.AutoSize = true;
            this.CB_Frequency.Location = new System.Drawing.Point(5, 30);
            this.CB_Frequency.Name = "CB_Frequency";
            this.CB_Frequency.Size = new System.Drawing.Size(73, 16);
            this.CB_Frequency.TabIndex = 11;
            this.CB_Frequency.Text = "Frequency";
            this.CB_Frequency.UseVisualStyleBackColor = true;
            // 
            // CB_ANT_ID
            // 
            this.CB_ANT_ID.AutoSize = true;
            this.CB_ANT_ID.Location = new System.Drawing.Point(240, 10);
            this.CB_ANT_ID.Name = "CB_ANT_ID";
            this.CB_ANT_ID.Size = new System.Drawing.Size(62, 16);
            this.CB_ANT_ID.TabIndex = 10;
            this.CB_ANT_ID.Text = "ANT ID";
            this.CB_ANT_ID.UseVisualStyleBackColor = true;
            // 
            // CB_RSSI
            // 
            this.CB_RSSI.AutoSize = true;
            this.CB_RSSI.Location = new System.Drawing.Point(130, 10);
            this.CB_RSSI.Name = "CB_RSSI";
            this.CB_RSSI.Size = new System.Drawing.Size(48, 16);
            this.CB_RSSI.TabIndex = 9;
            this.CB_RSSI.Text = "RSSI";
            this.CB_RSSI.UseVisualStyleBackColor = true;
            // 
            // CB_ReadCount
            // 
            this.CB_ReadCount.AutoSize = true;
            this.CB_ReadCount.Location = new System.Drawing.Point(5, 10);
            this.CB_ReadCount.Name = "CB_ReadCount";
            this.CB_ReadCount.Size = new System.Drawing.Size(80, 16);
            this.CB_ReadCount.TabIndex = 8;
            this.CB_ReadCount.Text = "Read Count";
            this.CB_ReadCount.UseVisualStyleBackColor = true;
            // 
            // GB2_Metadata2
            // 
            this.GB2_Metadata2.Controls.Add(this.CB_EPC);
            this.GB2_Metadata2.Controls.Add(this.CB_SysTime);
            this.GB2_Metadata2.Controls.Add(this.CB_CRC);
            this.GB2_Metadata2.Controls.Add(this.CB_PC);
            this.GB2_Metadata2.Location = new System.Drawing.Point(2, 70);
            this.GB2_Metadata2.Name = "GB2_Metadata2";
            this.GB2_Metadata2.Size = new System.Drawing.Size(320, 30);
            this.GB2_Metadata2.TabIndex = 17;
            this.GB2_Metadata2.TabStop = false;
            // 
            // CB_EPC
            // 
            this.CB_EPC.AutoSize = true;
            this.CB_EPC.Location = new System.Drawing.Point(80, 10);
            this.CB_EPC.Name = "CB_EPC";
            this.CB_EPC.Size = new System.Drawing.Size(45, 16);
            this.CB_EPC.TabIndex = 14;
            this.CB_EPC.Text = "EPC";
            this.CB_EPC.UseVisualStyleBackColor = true;
            // 
            // CB_SysTime
            // 
            this.CB_SysTime.AutoSize = true;
            this.CB_SysTime.Location = new System.Drawing.Point(240, 10);
            this.CB_SysTime.Name = "CB_SysTime";
            this.CB_SysTime.Size = new System.Drawing.Size(63, 16);
            this.CB_SysTime.TabIndex = 13;
            this.CB_SysTime.Text = "Sys time";
            this.CB_SysTime.UseVisualStyleBackColor = true;
            // 
            // CB_CRC
            // 
            this.CB_CRC.AutoSize = true;
            this.CB_CRC.Location = new System.Drawing.Point(160, 10);
            this.CB_CRC.Name = "CB_CRC";
            this.CB_CRC.Size = new System.Drawing.Size(48, 16);
            this.CB_CRC.TabIndex = 12;
            this.CB_CRC.Text = "CRC";
            this.CB_CRC.UseVisualStyleBackColor = true;
            // 
            // CB_PC
            // 
            this.CB_PC.AutoSize = true;
            this.CB_PC.Location = new System.Drawing.Point(5, 10);
            this.CB_PC.Name = "CB_PC";
            this.CB_PC.Size = new System.Drawing.Size(38, 16);
            this.CB_PC.TabIndex = 11;
            this.CB_PC.Text = "PC";
            this.CB_PC.UseVisualStyleBackColor = true;
            // 
            // Set_UHF_Metadata
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 104);
            this.Controls.Add(this.GB2_Metadata2);
            this.Controls.Add(this.GB1_Metadata);
            this.Controls.Add(this.btn_Enabled);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.btn_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Set_UHF_Metadata";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set_UHF_Metadata";
            this.Load += new System.EventHandler(this.Set_UHF_Metadata_Load);
            this.GB1_Metadata.ResumeLayout(false);
            this.GB1_Metadata.PerformLayout();
            this.GB2_Metadata2.ResumeLayout(false);
            this.GB2_Metadata2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
