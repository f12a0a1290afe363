/*
 * Lets the user pick a serial port and its line settings, and hands them back through the user
 * settings. The constructor lists the ports found on the machine and then loads the saved texts
 * into the boxes. OK copies the six texts into Settings.Default and sets MyFunction.bRunType to 1
 * before closing. Closing any other way leaves the 0 that the constructor set. The key handlers
 * limit the baud rate and timeout boxes to digits and the port box to port-name characters. The
 * parity, data bit and stop bit boxes can only be set from their lists.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Text;
using Uart_Ymode.Properties;

namespace Uart_Ymode
{
    /// <summary>
    /// The port dialog: SybeVia's Communication dialog, with only the serial fields MainF1 uses.
    /// </summary>
    public class CommPort : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btn_OK;
        /// <summary>
        /// Reply timeout, up to four digits, saved as text in My_rDelay.
        /// </summary>
        private System.Windows.Forms.TextBox txt_Delay;
        private System.Windows.Forms.Label lab_Delay;
        private System.Windows.Forms.ComboBox cmb_StopBit;
        private System.Windows.Forms.ComboBox cmb_DataBit;
        private System.Windows.Forms.ComboBox cmb_Parity;
        private System.Windows.Forms.ComboBox cmb_BaudRate;
        private System.Windows.Forms.ComboBox cmb_Comm;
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
            this.btn_OK = new System.Windows.Forms.Button();
            this.txt_Delay = new System.Windows.Forms.TextBox();
            this.lab_Delay = new System.Windows.Forms.Label();
            this.cmb_StopBit = new System.Windows.Forms.ComboBox();
            this.cmb_DataBit = new System.Windows.Forms.ComboBox();
            this.cmb_Parity = new System.Windows.Forms.ComboBox();
            this.cmb_BaudRate = new System.Windows.Forms.ComboBox();
            this.cmb_Comm = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(130, 160);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(55, 23);
            this.btn_OK.TabIndex = 7;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // txt_Delay
            // 
            this.txt_Delay.Location = new System.Drawing.Point(70, 162);
            this.txt_Delay.MaxLength = 4;
            this.txt_Delay.Name = "txt_Delay";
            this.txt_Delay.Size = new System.Drawing.Size(40, 22);
            this.txt_Delay.TabIndex = 6;
            this.txt_Delay.Text = "15";
            this.txt_Delay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Delay_KeyPress);
            // 
            // lab_Delay
            // 
            this.lab_Delay.AutoSize = true;
            this.lab_Delay.Location = new System.Drawing.Point(10, 167);
            this.lab_Delay.Name = "lab_Delay";
            this.lab_Delay.Size = new System.Drawing.Size(47, 12);
            this.lab_Delay.TabIndex = 5;
            this.lab_Delay.Text = "Time out";
            // 
            // cmb_StopBit
            // 
            this.cmb_StopBit.Items.AddRange(new object[] {
            "1 stop bit",
            "2 stop bits"});
            this.cmb_StopBit.Location = new System.Drawing.Point(15, 130);
            this.cmb_StopBit.Name = "cmb_StopBit";
            this.cmb_StopBit.Size = new System.Drawing.Size(160, 20);
            this.cmb_StopBit.TabIndex = 4;
            this.cmb_StopBit.Text = "1 stop bit";
            this.cmb_StopBit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            // 
            // cmb_DataBit
            // 
            this.cmb_DataBit.Items.AddRange(new object[] {
            "7 Bits",
            "8 Bits"});
            this.cmb_DataBit.Location = new System.Drawing.Point(15, 100);
            this.cmb_DataBit.Name = "cmb_DataBit";
            this.cmb_DataBit.Size = new System.Drawing.Size(160, 20);
            this.cmb_DataBit.TabIndex = 3;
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
            this.cmb_Parity.Location = new System.Drawing.Point(15, 70);
            this.cmb_Parity.Name = "cmb_Parity";
            this.cmb_Parity.Size = new System.Drawing.Size(160, 20);
            this.cmb_Parity.TabIndex = 2;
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
            this.cmb_BaudRate.Location = new System.Drawing.Point(15, 40);
            this.cmb_BaudRate.Name = "cmb_BaudRate";
            this.cmb_BaudRate.Size = new System.Drawing.Size(160, 20);
            this.cmb_BaudRate.TabIndex = 1;
            this.cmb_BaudRate.Text = "115200";
            this.cmb_BaudRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Delay_KeyPress);
            // 
            // cmb_Comm
            // 
            this.cmb_Comm.Location = new System.Drawing.Point(15, 10);
            this.cmb_Comm.Name = "cmb_Comm";
            this.cmb_Comm.Size = new System.Drawing.Size(160, 20);
            this.cmb_Comm.TabIndex = 0;
            this.cmb_Comm.Text = "COM1";
            this.cmb_Comm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Port_KeyPress);
            // 
            // CommPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 192);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.txt_Delay);
            this.Controls.Add(this.lab_Delay);
            this.Controls.Add(this.cmb_StopBit);
            this.Controls.Add(this.cmb_DataBit);
            this.Controls.Add(this.cmb_Parity);
            this.Controls.Add(this.cmb_BaudRate);
            this.Controls.Add(this.cmb_Comm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion    

        private System.ComponentModel.IContainer components = null;

        public CommPort()
        {
            InitializeComponent();

            // Reset before the dialog is shown, so the caller reads 1 only when OK was pressed in
            // this showing.
            MyFunction.bRunType = 0;

            // Length of the "COM" prefix: names are compared on their first three characters, and
            // the digit scan starts at index 3.
            const int dwChangeBeg = 3;
            string[] ports = SerialPort.GetPortNames();

            foreach (string port in ports)            
            {
                // Mono lists /dev/tty* names, which are taken whole.
                if (port.StartsWith("/dev/tty")) cmb_Comm.Items.Add(port);
                // Otherwise only names starting with "COM" are listed. Anything after the run of
                // digits is cut off, so "COM12x" is listed as "COM12" while "COM3" stays as it is.
                else if (port.Substring(0, dwChangeBeg) == "COM")
                {
                    string portChange = port;
                    for (int i = dwChangeBeg; i < port.Length; i++)
                    {
                        // Each character after the prefix is encoded in the system default code
                        // page, and its first byte is checked against 48 to 57. When no such byte
                        // falls outside that range, portChange keeps the whole name.
                        Byte[] ArrayToCvt = System.Text.Encoding.Default.GetBytes(port.Substring(i, 1));
                        if (ArrayToCvt[0] > 57 || ArrayToCvt[0] < 48) // Not 0~9, so ignore
                        {
                            portChange = port.Substring(0, i);
                            break;
                        }
                    }
                    cmb_Comm.Items.Add(portChange);
                }
            }

            // The saved texts override the designer defaults. Only the box text is set, so a saved
            // port that is not in the list is still shown.
            cmb_Comm.Text = Settings.Default.My_rCommPort;
            cmb_BaudRate.Text = Settings.Default.My_rBaudrate;
            cmb_Parity.Text = Settings.Default.My_rParity;
            cmb_DataBit.Text = Settings.Default.My_rDataBit;
            cmb_StopBit.Text = Settings.Default.My_rStopBit;
            txt_Delay.Text = Settings.Default.My_rDelay;

        }

        /// <summary>
        /// Shared by the timeout and baud rate boxes. Only digits and backspace pass; setting
        /// KeyChar to 0 drops the key.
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
        /// Used by the parity, data bit and stop bit boxes. Every key is dropped, so their text
        /// comes only from the list or the saved settings.
        /// </summary>
        private void cmb_Communication_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = (char)(0);
        }

        /// <summary>
        /// Allows backspace, digits, '.' and upper-case 'C', 'O' and 'M'. Any other key is dropped,
        /// except where port names are /dev paths (Mono on Linux), which are typed freely.
        /// </summary>
        private void Port_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Back) || Path.DirectorySeparatorChar == '/')
            {
                // Do nothing
            }
            else
            {
                // Each return leaves KeyChar as typed, so the key is accepted. A lower-case 'c',
                // 'o' or 'm' falls through to the last branch and is dropped.
                if (e.KeyChar == '.')
                {
                    return;
                }
                else if (e.KeyChar == 'C' || e.KeyChar == 'O' || e.KeyChar == 'M')
                {
                    return;
                }
                else if (e.KeyChar > '/' && e.KeyChar < ':')
                {
                    return;
                }
                else
                {
                    e.KeyChar = (char)(0);
                }
            }
        }


        /// <summary>
        /// The texts are stored without checks, so an empty timeout box stores an empty string.
        /// Settings.Default is changed only in memory here, and this dialog makes no Save call.
        /// </summary>
        private void btn_OK_Click(object sender, System.EventArgs e)
        {
            Settings.Default.My_rCommPort = cmb_Comm.Text;
            Settings.Default.My_rBaudrate = cmb_BaudRate.Text;
            Settings.Default.My_rParity = cmb_Parity.Text;
            Settings.Default.My_rDataBit = cmb_DataBit.Text;
            Settings.Default.My_rStopBit = cmb_StopBit.Text;
            Settings.Default.My_rDelay = txt_Delay.Text;

            // Set after all six values are stored, so a 1 means they are all in place.
            MyFunction.bRunType = 1;
            Close();
        }
    }
}
