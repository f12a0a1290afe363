/*
 * A serial/USB-HID connection settings dialog. The constructor lists the machine's serial ports,
 * then fills every control from Settings.Default. The KeyPress handlers limit what can be typed
 * into each box. Choosing the interface switches which fields are enabled. OK copies every
 * control's text back into Settings.Default and sets MyParameter.bRunType to 1 before closing, so
 * any other way of closing leaves the 0 the constructor set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using SybeVia.Properties;

namespace SybeVia
{
    public class Communication : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.TextBox txt_Delay;
        private System.Windows.Forms.Label lab_Delay;
        private System.Windows.Forms.ComboBox cmb_StopBit;
        private System.Windows.Forms.ComboBox cmb_DataBit;
        private System.Windows.Forms.ComboBox cmb_Parity;
        private System.Windows.Forms.ComboBox cmb_BaudRate;
        private System.Windows.Forms.ComboBox cmb_Comm;
        private System.Windows.Forms.ComboBox cmb_Interface;
        private System.Windows.Forms.ComboBox cmb_FlowControl;
        /// <summary>
        /// The VID and PID boxes start disabled, matching the designer's default interface
        /// "UART(VCP)"; cmb_Interface_SelectedIndexChanged enables them only for "USB-HID".
        /// </summary>
        private Label lab_VID;
        private TextBox txt_VID;
        private TextBox txt_PID;
        private Label lab_PID;
        /// <summary>
        /// 清除所有使用中的資源。
        /// </summary>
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
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Communication));
            this.btn_OK = new System.Windows.Forms.Button();
            this.txt_Delay = new System.Windows.Forms.TextBox();
            this.lab_Delay = new System.Windows.Forms.Label();
            this.cmb_StopBit = new System.Windows.Forms.ComboBox();
            this.cmb_DataBit = new System.Windows.Forms.ComboBox();
            this.cmb_Parity = new System.Windows.Forms.ComboBox();
            this.cmb_BaudRate = new System.Windows.Forms.ComboBox();
            this.cmb_Comm = new System.Windows.Forms.ComboBox();
            this.cmb_Interface = new System.Windows.Forms.ComboBox();
            this.cmb_FlowControl = new System.Windows.Forms.ComboBox();
            this.lab_VID = new System.Windows.Forms.Label();
            this.txt_VID = new System.Windows.Forms.TextBox();
            this.txt_PID = new System.Windows.Forms.TextBox();
            this.lab_PID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
            this.btn_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_OK.Location = new System.Drawing.Point(130, 220);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(55, 23);
            this.btn_OK.TabIndex = 8;
            this.btn_OK.Text = "OK";
            this.btn_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // txt_Delay
            // 
            this.txt_Delay.Location = new System.Drawing.Point(70, 222);
            this.txt_Delay.MaxLength = 4;
            this.txt_Delay.Name = "txt_Delay";
            this.txt_Delay.Size = new System.Drawing.Size(40, 22);
            this.txt_Delay.TabIndex = 7;
            this.txt_Delay.Text = "15";
            this.txt_Delay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Delay_KeyPress);
            // 
            // lab_Delay
            // 
            this.lab_Delay.AutoSize = true;
            this.lab_Delay.Location = new System.Drawing.Point(10, 227);
            this.lab_Delay.Name = "lab_Delay";
            this.lab_Delay.Size = new System.Drawing.Size(47, 12);
            this.lab_Delay.TabIndex = 6;
            this.lab_Delay.Text = "Time out";
            // 
            // cmb_StopBit
            // 
            this.cmb_StopBit.Items.AddRange(new object[] {
            "1 stop bit",
            "2 stop bits"});
            this.cmb_StopBit.Location = new System.Drawing.Point(15, 160);
            this.cmb_StopBit.Name = "cmb_StopBit";
            this.cmb_StopBit.Size = new System.Drawing.Size(160, 20);
            this.cmb_StopBit.TabIndex = 5;
            this.cmb_StopBit.Text = "1 stop bit";
            this.cmb_StopBit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            // 
            // cmb_DataBit
            // 
            this.cmb_DataBit.Items.AddRange(new object[] {
            "7 Bits",
            "8 Bits"});
            this.cmb_DataBit.Location = new System.Drawing.Point(15, 130);
            this.cmb_DataBit.Name = "cmb_DataBit";
            this.cmb_DataBit.Size = new System.Drawing.Size(160, 20);
            this.cmb_DataBit.TabIndex = 4;
            this.cmb_DataBit.Text = "8 Bits";
            this.cmb_DataBit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            // 
            // cmb_Parity
            // 
            this.cmb_Parity.Items.AddRange(new object[] {
            "None",
            "Even",
            "Odd",
            "Mark",
            "Space"});
            this.cmb_Parity.Location = new System.Drawing.Point(15, 100);
            this.cmb_Parity.Name = "cmb_Parity";
            this.cmb_Parity.Size = new System.Drawing.Size(160, 20);
            this.cmb_Parity.TabIndex = 3;
            this.cmb_Parity.Text = "None";
            this.cmb_Parity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            // 
            // cmb_BaudRate
            // 
            this.cmb_BaudRate.Items.AddRange(new object[] {
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "57600",
            "76800",
            "115200"});
            this.cmb_BaudRate.Location = new System.Drawing.Point(15, 70);
            this.cmb_BaudRate.Name = "cmb_BaudRate";
            this.cmb_BaudRate.Size = new System.Drawing.Size(160, 20);
            this.cmb_BaudRate.TabIndex = 2;
            this.cmb_BaudRate.Text = "115200";
            this.cmb_BaudRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Delay_KeyPress);
            // 
            // cmb_Comm
            // 
            this.cmb_Comm.Location = new System.Drawing.Point(15, 40);
            this.cmb_Comm.Name = "cmb_Comm";
            this.cmb_Comm.Size = new System.Drawing.Size(160, 20);
            this.cmb_Comm.TabIndex = 1;
            this.cmb_Comm.Text = "COM1";
            this.cmb_Comm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Port_KeyPress);
            // 
            // cmb_Interface
            // 
            this.cmb_Interface.Items.AddRange(new object[] {
            "UART(VCP)",
            "USB-HID"});
            this.cmb_Interface.Location = new System.Drawing.Point(15, 10);
            this.cmb_Interface.Name = "cmb_Interface";
            this.cmb_Interface.Size = new System.Drawing.Size(160, 20);
            this.cmb_Interface.TabIndex = 0;
            this.cmb_Interface.Text = "UART(VCP)";
            this.cmb_Interface.SelectedIndexChanged += new System.EventHandler(this.cmb_Interface_SelectedIndexChanged);
            this.cmb_Interface.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            // 
            // cmb_FlowControl
            // 
            this.cmb_FlowControl.Items.AddRange(new object[] {
            "OFF",
            "RTS/CTS",
            "DSR/DTR",
            "Xon/Xoff"});
            this.cmb_FlowControl.Location = new System.Drawing.Point(15, 190);
            this.cmb_FlowControl.Name = "cmb_FlowControl";
            this.cmb_FlowControl.Size = new System.Drawing.Size(160, 20);
            this.cmb_FlowControl.TabIndex = 9;
            this.cmb_FlowControl.Text = "OFF";
            this.cmb_FlowControl.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            // 
            // lab_VID
            // 
            this.lab_VID.AutoSize = true;
            this.lab_VID.Location = new System.Drawing.Point(11, 255);
            this.lab_VID.Name = "lab_VID";
            this.lab_VID.Size = new System.Drawing.Size(25, 12);
            this.lab_VID.TabIndex = 10;
            this.lab_VID.Text = "VID";
            // 
            // txt_VID
            // 
            this.txt_VID.Enabled = false;
            this.txt_VID.Location = new System.Drawing.Point(46, 250);
            this.txt_VID.MaxLength = 4;
            this.txt_VID.Name = "txt_VID";
            this.txt_VID.Size = new System.Drawing.Size(40, 22);
            this.txt_VID.TabIndex = 11;
            this.txt_VID.Text = "273";
            this.txt_VID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Delay_KeyPress);
            // 
            // txt_PID
            // 
            this.txt_PID.Enabled = false;
            this.txt_PID.Location = new System.Drawing.Point(141, 250);
            this.txt_PID.MaxLength = 4;
            this.txt_PID.Name = "txt_PID";
            this.txt_PID.Size = new System.Drawing.Size(40, 22);
            this.txt_PID.TabIndex = 13;
            this.txt_PID.Text = "273";
            this.txt_PID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Delay_KeyPress);
            // 
            // lab_PID
            // 
            this.lab_PID.AutoSize = true;
            this.lab_PID.Location = new System.Drawing.Point(106, 255);
            this.lab_PID.Name = "lab_PID";
            this.lab_PID.Size = new System.Drawing.Size(23, 12);
            this.lab_PID.TabIndex = 12;
            this.lab_PID.Text = "PID";
            // 
            // Communication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 278);
            this.Controls.Add(this.txt_PID);
            this.Controls.Add(this.lab_PID);
            this.Controls.Add(this.txt_VID);
            this.Controls.Add(this.lab_VID);
            this.Controls.Add(this.cmb_FlowControl);
            this.Controls.Add(this.cmb_Interface);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.txt_Delay);
            this.Controls.Add(this.lab_Delay);
            this.Controls.Add(this.cmb_StopBit);
            this.Controls.Add(this.cmb_DataBit);
            this.Controls.Add(this.cmb_Parity);
            this.Controls.Add(this.cmb_BaudRate);
            this.Controls.Add(this.cmb_Comm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Communication";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion    

        private System.ComponentModel.IContainer components = null;

        public Communication()
        {
            InitializeComponent();

            // Starts at 0 so that only btn_OK_Click, which sets 1, marks the settings as accepted.
            MyParameter.bRunType = 0;

            const int dwChangeBeg = 3;
            string[] ports = SerialPort.GetPortNames();

            foreach (string port in ports)            
            {
                // Names starting with "COM" are listed with anything after the run of digits cut
                // off, so "COM12x" is listed as "COM12" while "COM3" stays as it is; other names
                // (Mono's /dev/tty* names) are listed as they are.
                if (port.Substring(0, dwChangeBeg) == "COM")
                {
                    string portChange = port;
                    for (int i = dwChangeBeg; i < port.Length; i++)
                    {
                        // The port character is encoded to bytes; 48 to 57 are the codes of '0' to
                        // '9'. For "COM12x", i=3 and i=4 are digits, and i=5 ('x') cuts the name
                        // to "COM12". An all-digit tail leaves portChange equal to the full name.
                        Byte[] ArrayToCvt = System.Text.Encoding.Default.GetBytes(port.Substring(i, 1));
                        if (ArrayToCvt[0] > 57 || ArrayToCvt[0] < 48) // Not 0~9, so ignore
                        {
                            portChange = port.Substring(0, i);
                            break;
                        }
                    }
                    cmb_Comm.Items.Add(portChange);
                }
                else cmb_Comm.Items.Add(port);
            }

            // Saved values override the designer defaults. This runs after the port list is
            // filled, and because the combos are editable, a saved port that is not in the list is
            // still shown as text.
            cmb_Interface.Text = Settings.Default.My_Interface;
            cmb_Comm.Text = Settings.Default.My_rCommPort;
            cmb_BaudRate.Text = Settings.Default.My_rBaudrate;
            cmb_Parity.Text = Settings.Default.My_rParity;
            cmb_DataBit.Text = Settings.Default.My_rDataBit;
            cmb_StopBit.Text = Settings.Default.My_rStopBit;
            cmb_FlowControl.Text = Settings.Default.My_rFlowControl;
            txt_Delay.Text = Settings.Default.My_rDelay;
            txt_VID.Text = Settings.Default.My_rVID;
            txt_PID.Text = Settings.Default.My_rPID;

        }

        /// <summary>
        /// Shared by the delay, baud rate, VID and PID boxes: only backspace and '0' to '9' get
        /// through. Setting KeyChar to 0 suppresses the key.
        /// </summary>
        private void txt_Delay_KeyPress(object sender, KeyPressEventArgs e)
        {
            /* Backspace */
            if (e.KeyChar == (char)(Keys.Back))
            {
                // Do nothing
            }
            else
            {
                /* 0~9 */
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                    e.KeyChar = (char)(0);
            }
        }

        /// <summary>
        /// Attached to the interface, parity, data bit, stop bit and flow control combos, so
        /// nothing typed reaches them and values can only be picked from their lists.
        /// </summary>
        private void cmb_Communication_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)(0);
        }

        /// <summary>
        /// Allows backspace, digits, '.' and upper-case 'C', 'O' and 'M', and where ports are /dev
        /// names (Mono), '/' and any letter. Any other key is dropped.
        /// </summary>
        private void Port_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Back))
            {
                // Do nothing
            }
            else
            {
                if (e.KeyChar == '.')
                {
                    return;
                }
                else if (e.KeyChar == 'C' || e.KeyChar == 'O' || e.KeyChar == 'M' || (System.IO.Path.DirectorySeparatorChar == '/' && (e.KeyChar == '/' || char.IsLetter(e.KeyChar))))
                {
                    return;
                }
                else if (e.KeyChar > '/' && e.KeyChar < ':')
                {
                    // Reached for '0' to '9', the only characters strictly between '/' and ':'.
                    return;
                }
                else
                {
                    e.KeyChar = (char)(0);
                }
            }
        }


        /// <summary>
        /// Each control's text is stored as it is, unchecked, so an empty delay box is saved as an
        /// empty string.
        /// </summary>
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            Settings.Default.My_Interface = cmb_Interface.Text;
            Settings.Default.My_rCommPort = cmb_Comm.Text;
            Settings.Default.My_rBaudrate = cmb_BaudRate.Text;
            Settings.Default.My_rParity = cmb_Parity.Text;
            Settings.Default.My_rDataBit = cmb_DataBit.Text;
            Settings.Default.My_rStopBit = cmb_StopBit.Text;
            Settings.Default.My_rFlowControl = cmb_FlowControl.Text;
            Settings.Default.My_rDelay = txt_Delay.Text;
            Settings.Default.My_rVID = txt_VID.Text;
            Settings.Default.My_rPID = txt_PID.Text;

            // Set before Close so the value is already 1 when the form is closed.
            MyParameter.bRunType = 1;
            Close();
        }

        private void cmb_Interface_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the exact text "USB-HID" takes this branch. Any other text, including typed
            // text, enables the serial fields and disables VID and PID.
            if(cmb_Interface.Text == "USB-HID")
            {
                cmb_Comm.Enabled = false;
                cmb_BaudRate.Enabled = false;
                cmb_Parity.Enabled = false;
                cmb_DataBit.Enabled = false;
                cmb_StopBit.Enabled = false;
                cmb_FlowControl.Enabled = false;
                txt_VID.Enabled = true;
                txt_PID.Enabled = true;
            }
            else
            {
                cmb_Comm.Enabled = true;
                cmb_BaudRate.Enabled = true;
                cmb_Parity.Enabled = true;
                cmb_DataBit.Enabled = true;
                cmb_StopBit.Enabled = true;
                cmb_FlowControl.Enabled = true;
                txt_VID.Enabled = false;
                txt_PID.Enabled = false;
            }
        }
    }
}
