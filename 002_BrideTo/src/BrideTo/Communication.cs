/*
 * Lets the user choose how the program reaches the device: serial (RS-232/USB-VCP), USB-HID or
 * PS/2. The user also sets the serial parameters, a delay for each interface, the machine type and
 * the update file. Values come from Properties.Settings.Default and are written back to it on
 * save, along with MyParameter flags that tell the caller what to run next. The constructor fills
 * the port list and picks the first layout from Mode. Load then sets the machine type and the
 * interface index, and their TextChanged handlers chain into ShowPicture, which resizes the form
 * and loads the saved values. tsmi_SaveExit_Click stores everything and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Media;
using System.IO.Ports;

namespace BrideTo
{
    public class Communication : Form
    {
        /// <summary>
        /// True when the form was built with any Mode other than 1. It hides the Bluetooth checkbox
        /// handling in ShowPicture, blocks the debug window, and forces blProgramUpdate on a serial
        /// save.
        /// </summary>
        private bool ChkRunFlash;

        /// <summary>
        /// With Mode 1, ChkRunFlash is cleared, the update-path menu is hidden, and the form is
        /// sized from the saved interface. With any other Mode, bRunType and blProgramUpdate are
        /// reset, the interface combo is locked, and ChkRunFlash is set.
        /// </summary>
        public Communication(byte Mode)   //0:normal 1:Flash
        {


            InitializeComponent();


            MyParameter.Create_tsmiObj(tsmi_SaveExit, 0, "Home.Bmp", 1, false);
            MyParameter.Create_tsmiObj(tsmi_OpenUpdatePath, 67, "Open.Bmp", 1, false);


            //==========語言選擇==============================================
            this.Text = MyParameter.LanguageCollectStr[49];
            ckb_Automation.Text = MyParameter.LanguageCollectStr[68];
            lab_Update.Text = MyParameter.LanguageCollectStr[69];
            lab_Path.Text = MyParameter.LanguageCollectStr[70];
            //===============================================================

            String[] PortName = SerialPort.GetPortNames();
            for (int i = 0; i < PortName.Length; i++)
            {
                string PortName1 = PortName[i];
                // Names starting with "COM" are listed with any trailing characters after the
                // digits cut, so "COM12x" is listed as "COM12"; other names (Mono's /dev/tty*
                // names) are listed as they are.
                if (PortName1.Substring(0, 3) == "COM")
                {
                    string PortName2 = PortName1;

                    // The scan starts after the three-letter prefix. A name with no non-digit
                    // after it, such as "COM3", runs the loop to the end and keeps PortName2 as
                    // the full name.
                    for (int kk = 3; kk < PortName1.Length; kk++)
                    {
                        byte[] btMsg = Encoding.Default.GetBytes(PortName1.Substring(kk, 1));

                        // Byte values 48 to 57 are the ASCII digits, so the first byte outside
                        // that range marks where the port number ends.
                        if ((btMsg[0] > 57) || (btMsg[0] < 48))    //非數字
                        {
                            PortName2 = PortName1.Substring(0, kk);
                            break;
                        }
                    }
                    cmb_Comm.Items.Add(PortName2);
                }
                else cmb_Comm.Items.Add(PortName1);
            }


            if (Mode == 1)
            {
                ChkRunFlash = false;
                tsmi_OpenUpdatePath.Visible = false;
                // Interface 0 (serial) gets the full-height layout. Any other interface hides the
                // port combo, moves the delay row up into its place and shrinks the form, which is
                // the same collapsed layout ShowPicture(true) builds.
                if (Properties.Settings.Default.Sys_rInterface == 0)
                    this.Size = new Size(this.Width, cmb_UpdateType.Location.Y + 20);
                else
                {
                    cmb_Comm.Visible = false;
                    lab_Delay.Location = new Point(lab_Delay.Location.X, cmb_Comm.Location.Y + 5);
                    txt_Delay.Location = new Point(txt_Delay.Location.X, cmb_Comm.Location.Y);

                    this.Size = new Size(this.Width, cmb_Communication.Location.Y + txt_Delay.Size.Height * 2 + 10);
                }
            }
            else
            {
                MyParameter.bRunType = 0; //not Update program.
                MyParameter.blProgramUpdate = false;
                cmb_Communication.Enabled = false;
                ChkRunFlash = true;
            }
        }

        #region 畫面_Load Set_ComboBox
        private void Communication_Load(object sender, EventArgs e)
        {

            // The icon is loaded from a Picture folder under MyParameter.ProgramPlace, so a
            // missing file makes Load fail.
            string g_oStrPath = MyParameter.ProgramPlace + @"\" + "Picture" + @"\" + "ZALRIVO.Ico";
            this.Icon = new System.Drawing.Icon(g_oStrPath);

            // Sys_rInterface is used as an item index: 0 serial, 1 USB-HID, 2 PS/2, matching what
            // the save handler writes. Setting it raises TextChanged, which reloads the fields and
            // resizes the form. "Keyboard(PS2)" is listed by the machine type: for a saved PS/2
            // link the machine type is set first (a line without PS/2 turns it into USB-HID).
            if (Properties.Settings.Default.Sys_rInterface >= this.cmb_Communication.Items.Count)
            {
                this.tscb_MachineType.Text = Properties.Settings.Default.Run_LineMode;
                if (Properties.Settings.Default.Sys_rInterface >= this.cmb_Communication.Items.Count)
                    this.cmb_Communication.Items.Add("Keyboard(PS2)");
            }
            this.cmb_Communication.SelectedIndex = Properties.Settings.Default.Sys_rInterface;
            // If this changes the check state, ckb_Bluetooth_CheckStateChanged runs and copies the
            // value into MyParameter.IsUseBluetooth.
            ckb_Bluetooth.Checked = Properties.Settings.Default.RunAutoBluetooth;

            

            // Setting the machine type again after the interface index raises
            // tscb_MachineType_TextChanged. That handler rebuilds the interface list for this type
            // and re-checks the current interface, so a PS/2 choice the type does not allow turns
            // into USB-HID.
            this.tscb_MachineType.Text = Properties.Settings.Default.Run_LineMode;
            MyParameter.RunMachineLineS(tscb_MachineType.Text);

            // Runs with SetSize false, so the layout built by the TextChanged chain is kept and
            // only the field values are reloaded.
            ShowPicture(false);
        }
        #endregion

        #region ShowPicture
        /// <summary>
        /// Shows the controls for the interface currently selected and fills them from the saved
        /// settings. With SetSize true it also switches the form between the full serial layout and
        /// the collapsed layout. It is called from both TextChanged handlers and from Load, so it
        /// may run several times in a row and must stay repeatable.
        /// </summary>
        private void ShowPicture(bool SetSize)
        {
            if (cmb_Communication.Text == "RS-232/USB-VCP")
            {
                // A height under 180 is treated as the collapsed layout, so the form grows back
                // only when coming from USB-HID or PS/2. A form that is already full is not
                // resized again.
                if (SetSize && this.Height < 180)
                {
                    cmb_Comm.Visible = true;
                    this.Size = new Size(this.Width, cmb_UpdateType.Location.Y + 20);
                    lab_Delay.Location = new Point(lab_Delay.Location.X, cmb_FlowControl.Location.Y + 3);
                    txt_Delay.Location = new Point(txt_Delay.Location.X, cmb_FlowControl.Location.Y - 3);
                }

                // Every serial field is overwritten from the settings on each call. Unsaved edits
                // are lost whenever the interface or the update type changes to MTO or X-Modem.
                cmb_Comm.Text = Properties.Settings.Default.Sys_rCommPort;
                cmb_BaudRate.Text = Properties.Settings.Default.Sys_rBaudrate.ToString();
                cmb_Parity.Text = Properties.Settings.Default.Sys_rParity;
                cmb_DataBit.SelectedIndex = Properties.Settings.Default.Sys_rDataBit;
                cmb_StopBit.SelectedIndex = Properties.Settings.Default.Sys_rStopBit;
                cmb_FlowControl.SelectedIndex = Properties.Settings.Default.Sys_rFlowControl;
                ckb_Automation.Checked = Properties.Settings.Default.Sys_AutoDetection;
                txt_Delay.Text = Properties.Settings.Default.Sys_rDelayRS232.ToString();
                txt_FilePath.Text = Properties.Settings.Default.Sys_UpdatePath;

                // A new ToolTip object is created on each call to attach the line-type hint.
                ToolTip forToolTip = new ToolTip();
                forToolTip.SetToolTip(this.cmb_LineType, MyParameter.LanguageCollectStr[111]);  //產線選擇模式

            

                // The Bluetooth checkbox is only managed when ChkRunFlash is false, and is shown
                // only for machine type "New".
                if (!ChkRunFlash)
                {
                    if (tscb_MachineType.Text == "New")
                    {
                        ckb_Bluetooth.Visible = true;
                        if (MyParameter.IsUseBluetooth) ckb_Bluetooth.Checked = true;
                    }
                    else ckb_Bluetooth.Visible = false;
                }
            }
            else
            {
                if (SetSize)
                {
                    cmb_Comm.Visible = false;
                    lab_Delay.Location = new Point(lab_Delay.Location.X, cmb_Comm.Location.Y + 5);
                    txt_Delay.Location = new Point(txt_Delay.Location.X, cmb_Comm.Location.Y);

                    this.Size = new Size(this.Width, cmb_Communication.Location.Y + txt_Delay.Size.Height * 2 + 10);
                }

                // Each non-serial interface keeps its own delay setting: USB-HID reads
                // Sys_rDelayUSB and every other value reads Sys_rDelayPS2.
                if (cmb_Communication.Text == "USB-HID")
                    txt_Delay.Text = Properties.Settings.Default.Sys_rDelayUSB.ToString();
                else
                    txt_Delay.Text = Properties.Settings.Default.Sys_rDelayPS2.ToString();
                ckb_Bluetooth.Visible = false;
            }
        }
        #endregion

        #region tsmi_SaveExit
        /// <summary>
        /// Writes the on-screen choices to the settings and sets MyParameter.bRunType. Serial with
        /// "MCU (FUJ)" only sets bRunType to 2 and keeps the serial settings. "Y-modem" stores
        /// port, delay and path and sets bRunType to 1. MTO also stores the serial parameters and
        /// leaves bRunType unchanged, and X-Modem does the same but sets it to 3. Machine type is
        /// stored for every interface.
        /// </summary>
        private void tsmi_SaveExit_Click(object sender, EventArgs e)
        {

            if (cmb_Communication.Text == "RS-232/USB-VCP")
            {
                if (cmb_UpdateType.Text == "MCU (FUJ)")
                {
                    MyParameter.bRunType = 2;
                }
                else
                {
                    // The interface indices 0, 1 and 2 written here are the ones Load uses as the
                    // cmb_Communication item index.
                    Properties.Settings.Default.Sys_rInterface = 0;
                    Properties.Settings.Default.Sys_rCommPort = cmb_Comm.Text;
                    Properties.Settings.Default.Sys_rDelayRS232 = ReadDelay(Properties.Settings.Default.Sys_rDelayRS232);
                    Properties.Settings.Default.Sys_UpdatePath = txt_FilePath.Text;

                    if (cmb_UpdateType.Text == "MTO - Type" || cmb_UpdateType.Text == "X-Modem")
                    {
                        // The baud text is parsed as base-10. The combo blocks typing, so the text
                        // normally comes from its item list.
                        Properties.Settings.Default.Sys_rBaudrate = Convert.ToInt32(cmb_BaudRate.Text, 10);
                        Properties.Settings.Default.Sys_rParity = cmb_Parity.Text;
                        Properties.Settings.Default.Sys_rDataBit = (byte)cmb_DataBit.SelectedIndex;
                        Properties.Settings.Default.Sys_rStopBit = (byte)cmb_StopBit.SelectedIndex;
                        Properties.Settings.Default.Sys_rFlowControl = (byte)cmb_FlowControl.SelectedIndex;
                        Properties.Settings.Default.Sys_AutoDetection = ckb_Automation.Checked;

                        if (cmb_UpdateType.Text == "X-Modem") MyParameter.bRunType = 3;
                    }
                    else MyParameter.bRunType = 1;
                }

                // blProgramUpdate is set when the form height is exactly 315 or when ChkRunFlash
                // is true. Otherwise it keeps the value it had before.
                if (this.Height == 315 || ChkRunFlash) MyParameter.blProgramUpdate = true; //backup program.

                if (MyParameter.IsUseBluetooth) MyParameter.CheckM_Bluetooth();
            }
            else if (cmb_Communication.Text == "USB-HID")
            {
                Properties.Settings.Default.Sys_rInterface = 1;
                Properties.Settings.Default.Sys_rDelayUSB = ReadDelay(Properties.Settings.Default.Sys_rDelayUSB);
            }
            else
            {
                Properties.Settings.Default.Sys_rInterface = 2;

                Properties.Settings.Default.Sys_rDelayPS2 = ReadDelay(Properties.Settings.Default.Sys_rDelayPS2);
            }

            // Stored for every interface, then applied through RunMachineLineS just as Load does.
            Properties.Settings.Default.Run_LineMode = tscb_MachineType.Text;
            MyParameter.RunMachineLineS(tscb_MachineType.Text);

            // A bRunType of 10 at save time becomes 11. This runs after the serial branch, so
            // values set there (1, 2, 3) are left alone.
            if (MyParameter.bRunType == 10) MyParameter.bRunType = 11;

            // Closing without this handler, such as with the window's close button, writes nothing
            // to the settings.
            this.Close();
        }
        #endregion

        #region KeyPress
        /// <summary>
        /// Replacing the character with '\0' discards it, so the combo text can only come from its
        /// item list.
        /// </summary>
        private void cmb_Communication_KeyPress(object sender, KeyPressEventArgs e)  //禁止ComboBox輸入
        {
            e.KeyChar = (char)0;
        }

        private void cmb_Communication_KeyDown(object sender, KeyEventArgs e)  //禁止ComboBox輸入&刪除
        {
            // Only Up (38), Down (40), Enter (13) and Escape (27) reach the combo. Every other
            // key, including Delete, is marked handled so it cannot edit the text.
            if (e.KeyValue != 38 && e.KeyValue != 40 && e.KeyValue != 13 && e.KeyValue != 27)
                e.Handled = true;
        }

        /// <summary>
        /// Lets only digits and Backspace through, so ReadDelay normally sees digits or an empty
        /// string.
        /// </summary>
        private void txt_Delay_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back)
            {
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
                e.KeyChar = '\0';
        }
        /// <summary>
        /// Allows digits, Backspace and the uppercase letters C, O and M, so a port name such as
        /// "COM7" can be typed. Lowercase letters are dropped.
        /// </summary>
        private void cmb_Port_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Back || e.KeyChar == 'C' || e.KeyChar == 'O' || e.KeyChar == 'M')
            {
            }
            else if (e.KeyChar < '0' || e.KeyChar > '9')
                e.KeyChar = '\0';
        }
        #endregion

        #region Value
        /// <summary>
        /// Returns the delay box as an int, or Saved when it does not parse. For example, "" or a
        /// digit string longer than int can hold keeps Saved, while "250" gives 250.
        /// </summary>
        private int ReadDelay(int Saved)
        {
            int Value;
            return int.TryParse(txt_Delay.Text, out Value) ? Value : Saved;
        }
        /// <summary>
        /// Enables or disables only the serial parameter controls and the auto-detection checkbox.
        /// Their values stay as they are.
        /// </summary>
        private void EnableState(bool State)
        {
            cmb_BaudRate.Enabled = State;
            cmb_Parity.Enabled = State;
            cmb_DataBit.Enabled = State;
            cmb_StopBit.Enabled = State;
            cmb_FlowControl.Enabled = State;
            ckb_Automation.Enabled = State;
        }
        /// <summary>
        /// Covers the controls an MCU (FUJ) update does not use: update path, delay, and port.
        /// </summary>
        private void EnableStateOther(bool State)
        {
            tsmi_OpenUpdatePath.Visible = State;
            txt_Delay.Enabled = State;
            lab_Path.Visible = State;
            txt_FilePath.Visible = State;
            cmb_Comm.Enabled = State;
        }
        #endregion

        #region 選擇COM Port
        /// <summary>
        /// MTO and X-Modem let the user edit the serial parameters and reload them from the
        /// settings. Y-modem forces 115200, no parity, 8 data bits, 1 stop bit and no flow control,
        /// then locks those fields. These forced values are not saved, because the save handler
        /// skips the serial parameters for Y-modem.
        /// </summary>
        private void cmb_UpdateType_TextChanged(object sender, EventArgs e)
        {
            if (cmb_UpdateType.Text == "MTO - Type" || cmb_UpdateType.Text == "X-Modem")
            {
                EnableState(true);
                ShowPicture(false);
            }
            else if (cmb_UpdateType.Text == "Y-modem")
            {
                cmb_BaudRate.Text = "115200";
                cmb_Parity.Text = "None";
                cmb_DataBit.Text = "8 Bits";
                cmb_StopBit.Text = "1 Bit(One)";
                cmb_FlowControl.Text = "OFF";
                EnableState(false);
            }

            // A disabled delay box is used as the sign that MCU (FUJ) was chosen before, so
            // leaving it turns the path, delay and port controls back on.
            if (cmb_UpdateType.Text == "MCU (FUJ)")
            {
                EnableState(false);
                EnableStateOther(false);
            }
            else if (txt_Delay.Enabled == false)
            {
                EnableStateOther(true);
            }
        }
        #endregion

        #region 工作目錄
        private void tsmi_OpenUpdatePath_Click(object sender, EventArgs e)
        {
            // Any non-zero result from CheckFile replaces the path with a fixed default before the
            // dialog opens.
            byte of_file_Error = MyParameter.CheckFile(txt_FilePath.Text, 0);
            if (of_file_Error > 1 || of_file_Error == 1)
            {
                txt_FilePath.Text = "C:\\Test.Bin";
            }

            openFileDialog1.FileName = txt_FilePath.Text;
            openFileDialog1.DefaultExt = "Bin";
            // X-Modem also accepts .moc files. Each extension is listed in three casings to match
            // files named in any of them.
            if (cmb_UpdateType.Text == "X-Modem") 
                openFileDialog1.Filter = "BIN-File|*.bin;*.Bin;*.BIN;*.moc;*.Moc;*.MOC";
            else
                openFileDialog1.Filter = "BIN-File|*.bin;*.Bin;*.BIN";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                txt_FilePath.Text = openFileDialog1.FileName;
        }
        #endregion

        #region cmb_Communication_TextChanged
        /// <summary>
        /// Keyboard(PS2) is kept only for machine types General, SBR Laser and Bi-color. For any
        /// other type the text is switched to USB-HID, which raises this handler again.
        /// ShowPicture(true) then runs in that nested call and again here, and the second run
        /// repeats the same collapsed layout.
        /// </summary>
        private void cmb_Communication_TextChanged(object sender, EventArgs e)
        {
            if (cmb_Communication.Text == "Keyboard(PS2)")
            {
                if (tscb_MachineType.Text == "General" || tscb_MachineType.Text == "SBR Laser" || tscb_MachineType.Text == "Bi-color")
                {
                }
                else cmb_Communication.Text = "USB-HID";
            }

            ShowPicture(true);
        }
        #endregion

        #region 選擇機型
        /// <summary>
        /// "New" drops the PS/2 entry by rebuilding the list with only the two resource items.
        /// General, SBR Laser and Bi-color add it back when it is missing. Any other type leaves
        /// the list as it is, and a stale PS/2 choice is caught by the interface handler.
        /// </summary>
        private void tscb_MachineType_TextChanged(object sender, EventArgs e)
        {
            if (tscb_MachineType.Text == "New")
            {
                if (cmb_Communication.Items.Count > 2)
                {
                    cmb_Communication.Items.Clear();
                    cmb_Communication.Items.Add("RS-232/USB-VCP");
                    cmb_Communication.Items.Add("USB-HID");
                }
            }
            else
            {
                if (tscb_MachineType.Text == "General" || tscb_MachineType.Text == "SBR Laser" || tscb_MachineType.Text == "Bi-color")
                {
                    if (cmb_Communication.Items.Count < 3) cmb_Communication.Items.Add("Keyboard(PS2)");
                }
            }
            // Re-checks the current interface against the new machine type and refreshes the
            // layout.
            cmb_Communication_TextChanged(sender, e);
        }
        #endregion

        #region 除錯
        private void lab_Debug_DoubleClick(object sender, EventArgs e)
        {
            // Opens only one debug window at a time, and never when ChkRunFlash is true.
            if (!MyParameter.blWin_DebugShow && !ChkRunFlash)
            {
                MyParameter.blWin_DebugShow = true;
                // Any earlier window object is disposed before the new one replaces it in
                // MyParameter.Obj_ShowDebugWin.
                if (MyParameter.Obj_ShowDebugWin != null) MyParameter.Obj_ShowDebugWin.Dispose();
                MyParameter.Obj_ShowDebugWin = new DebugShow();
                MyParameter.Obj_ShowDebugWin.Show();
            }
        }
        #endregion

        #region 藍芽
        private void ckb_Bluetooth_CheckStateChanged(object sender, EventArgs e)
        {
            if (ckb_Bluetooth.Checked)
            {
                MyParameter.IsUseBluetooth = true;
            }
            else
            {
                MyParameter.IsUseBluetooth = false;
            }

            // The setting always mirrors MyParameter.IsUseBluetooth, including when the check
            // state changes because Load or ShowPicture set it.
            Properties.Settings.Default.RunAutoBluetooth = MyParameter.IsUseBluetooth;
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls from the resource file and wires their handlers. Most combos share
        /// the key handlers that block typing. cmb_Comm uses the port filter instead, and
        /// cmb_FlowControl has no key handlers at all. cmb_Communication starts with only the two
        /// resource items, and "Keyboard(PS2)" is added at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Communication));
            this.cmb_Communication = new System.Windows.Forms.ComboBox();
            this.cmb_Comm = new System.Windows.Forms.ComboBox();
            this.cmb_BaudRate = new System.Windows.Forms.ComboBox();
            this.cmb_Parity = new System.Windows.Forms.ComboBox();
            this.cmb_DataBit = new System.Windows.Forms.ComboBox();
            this.cmb_StopBit = new System.Windows.Forms.ComboBox();
            this.lab_Delay = new System.Windows.Forms.Label();
            this.txt_Delay = new System.Windows.Forms.TextBox();
            this.cmb_UpdateType = new System.Windows.Forms.ComboBox();
            this.lab_Update = new System.Windows.Forms.Label();
            this.ckb_Automation = new System.Windows.Forms.CheckBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmi_SaveExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_OpenUpdatePath = new System.Windows.Forms.ToolStripMenuItem();
            this.tscb_MachineType = new System.Windows.Forms.ToolStripComboBox();
            this.txt_FilePath = new System.Windows.Forms.TextBox();
            this.lab_Path = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmb_FlowControl = new System.Windows.Forms.ComboBox();
            this.cmb_LineType = new System.Windows.Forms.ComboBox();
            this.lab_Debug = new System.Windows.Forms.Label();
            this.ckb_Bluetooth = new System.Windows.Forms.CheckBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmb_Communication
            // 
            this.cmb_Communication.Items.AddRange(new object[] {
            resources.GetString("cmb_Communication.Items"),
            resources.GetString("cmb_Communication.Items1")});
            resources.ApplyResources(this.cmb_Communication, "cmb_Communication");
            this.cmb_Communication.Name = "cmb_Communication";
            this.toolTip1.SetToolTip(this.cmb_Communication, resources.GetString("cmb_Communication.ToolTip"));
            this.cmb_Communication.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_Communication.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Communication_KeyDown);
            this.cmb_Communication.TextChanged += new System.EventHandler(this.cmb_Communication_TextChanged);
            // 
            // cmb_Comm
            // 
            resources.ApplyResources(this.cmb_Comm, "cmb_Comm");
            this.cmb_Comm.Name = "cmb_Comm";
            this.toolTip1.SetToolTip(this.cmb_Comm, resources.GetString("cmb_Comm.ToolTip"));
            this.cmb_Comm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Port_KeyPress);
            this.cmb_Comm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Communication_KeyDown);
            // 
            // cmb_BaudRate
            // 
            this.cmb_BaudRate.Items.AddRange(new object[] {
            resources.GetString("cmb_BaudRate.Items"),
            resources.GetString("cmb_BaudRate.Items1"),
            resources.GetString("cmb_BaudRate.Items2"),
            resources.GetString("cmb_BaudRate.Items3"),
            resources.GetString("cmb_BaudRate.Items4"),
            resources.GetString("cmb_BaudRate.Items5"),
            resources.GetString("cmb_BaudRate.Items6"),
            resources.GetString("cmb_BaudRate.Items7"),
            resources.GetString("cmb_BaudRate.Items8"),
            resources.GetString("cmb_BaudRate.Items9")});
            resources.ApplyResources(this.cmb_BaudRate, "cmb_BaudRate");
            this.cmb_BaudRate.Name = "cmb_BaudRate";
            this.toolTip1.SetToolTip(this.cmb_BaudRate, resources.GetString("cmb_BaudRate.ToolTip"));
            this.cmb_BaudRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_BaudRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Communication_KeyDown);
            // 
            // cmb_Parity
            // 
            this.cmb_Parity.Items.AddRange(new object[] {
            resources.GetString("cmb_Parity.Items"),
            resources.GetString("cmb_Parity.Items1"),
            resources.GetString("cmb_Parity.Items2"),
            resources.GetString("cmb_Parity.Items3"),
            resources.GetString("cmb_Parity.Items4")});
            resources.ApplyResources(this.cmb_Parity, "cmb_Parity");
            this.cmb_Parity.Name = "cmb_Parity";
            this.toolTip1.SetToolTip(this.cmb_Parity, resources.GetString("cmb_Parity.ToolTip"));
            this.cmb_Parity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_Parity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Communication_KeyDown);
            // 
            // cmb_DataBit
            // 
            this.cmb_DataBit.Items.AddRange(new object[] {
            resources.GetString("cmb_DataBit.Items"),
            resources.GetString("cmb_DataBit.Items1")});
            resources.ApplyResources(this.cmb_DataBit, "cmb_DataBit");
            this.cmb_DataBit.Name = "cmb_DataBit";
            this.toolTip1.SetToolTip(this.cmb_DataBit, resources.GetString("cmb_DataBit.ToolTip"));
            this.cmb_DataBit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_DataBit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Communication_KeyDown);
            // 
            // cmb_StopBit
            // 
            this.cmb_StopBit.Items.AddRange(new object[] {
            resources.GetString("cmb_StopBit.Items"),
            resources.GetString("cmb_StopBit.Items1")});
            resources.ApplyResources(this.cmb_StopBit, "cmb_StopBit");
            this.cmb_StopBit.Name = "cmb_StopBit";
            this.toolTip1.SetToolTip(this.cmb_StopBit, resources.GetString("cmb_StopBit.ToolTip"));
            this.cmb_StopBit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_StopBit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Communication_KeyDown);
            // 
            // lab_Delay
            // 
            resources.ApplyResources(this.lab_Delay, "lab_Delay");
            this.lab_Delay.Name = "lab_Delay";
            // 
            // txt_Delay
            // 
            resources.ApplyResources(this.txt_Delay, "txt_Delay");
            this.txt_Delay.Name = "txt_Delay";
            this.txt_Delay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Delay_KeyPress);
            // 
            // cmb_UpdateType
            // 
            this.cmb_UpdateType.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.cmb_UpdateType.Items.AddRange(new object[] {
            resources.GetString("cmb_UpdateType.Items"),
            resources.GetString("cmb_UpdateType.Items1"),
            resources.GetString("cmb_UpdateType.Items2"),
            resources.GetString("cmb_UpdateType.Items3")});
            resources.ApplyResources(this.cmb_UpdateType, "cmb_UpdateType");
            this.cmb_UpdateType.Name = "cmb_UpdateType";
            this.cmb_UpdateType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_UpdateType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Communication_KeyDown);
            this.cmb_UpdateType.TextChanged += new System.EventHandler(this.cmb_UpdateType_TextChanged);
            // 
            // lab_Update
            // 
            resources.ApplyResources(this.lab_Update, "lab_Update");
            this.lab_Update.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lab_Update.Name = "lab_Update";
            // 
            // ckb_Automation
            // 
            resources.ApplyResources(this.ckb_Automation, "ckb_Automation");
            this.ckb_Automation.Name = "ckb_Automation";
            this.ckb_Automation.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_SaveExit,
            this.tsmi_OpenUpdatePath,
            this.tscb_MachineType});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // tsmi_SaveExit
            // 
            resources.ApplyResources(this.tsmi_SaveExit, "tsmi_SaveExit");
            this.tsmi_SaveExit.Name = "tsmi_SaveExit";
            this.tsmi_SaveExit.Click += new System.EventHandler(this.tsmi_SaveExit_Click);
            // 
            // tsmi_OpenUpdatePath
            // 
            resources.ApplyResources(this.tsmi_OpenUpdatePath, "tsmi_OpenUpdatePath");
            this.tsmi_OpenUpdatePath.Name = "tsmi_OpenUpdatePath";
            this.tsmi_OpenUpdatePath.Click += new System.EventHandler(this.tsmi_OpenUpdatePath_Click);
            // 
            // tscb_MachineType
            // 
            this.tscb_MachineType.Items.AddRange(new object[] {
            resources.GetString("tscb_MachineType.Items"),
            resources.GetString("tscb_MachineType.Items1"),
            resources.GetString("tscb_MachineType.Items2"),
            resources.GetString("tscb_MachineType.Items3"),
            resources.GetString("tscb_MachineType.Items4"),
            resources.GetString("tscb_MachineType.Items5"),
            resources.GetString("tscb_MachineType.Items6"),
            resources.GetString("tscb_MachineType.Items7")});
            this.tscb_MachineType.Name = "tscb_MachineType";
            resources.ApplyResources(this.tscb_MachineType, "tscb_MachineType");
            this.tscb_MachineType.TextChanged += new System.EventHandler(this.tscb_MachineType_TextChanged);
            this.tscb_MachineType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            // 
            // txt_FilePath
            // 
            this.txt_FilePath.ForeColor = System.Drawing.Color.DarkGreen;
            resources.ApplyResources(this.txt_FilePath, "txt_FilePath");
            this.txt_FilePath.Name = "txt_FilePath";
            // 
            // lab_Path
            // 
            resources.ApplyResources(this.lab_Path, "lab_Path");
            this.lab_Path.ForeColor = System.Drawing.Color.DarkGreen;
            this.lab_Path.Name = "lab_Path";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // cmb_FlowControl
            // 
            this.cmb_FlowControl.Items.AddRange(new object[] {
            resources.GetString("cmb_FlowControl.Items"),
            resources.GetString("cmb_FlowControl.Items1"),
            resources.GetString("cmb_FlowControl.Items2"),
            resources.GetString("cmb_FlowControl.Items3")});
            resources.ApplyResources(this.cmb_FlowControl, "cmb_FlowControl");
            this.cmb_FlowControl.Name = "cmb_FlowControl";
            this.toolTip1.SetToolTip(this.cmb_FlowControl, resources.GetString("cmb_FlowControl.ToolTip"));
            // 
            // cmb_LineType
            // 
            this.cmb_LineType.Items.AddRange(new object[] {
            resources.GetString("cmb_LineType.Items"),
            resources.GetString("cmb_LineType.Items1"),
            resources.GetString("cmb_LineType.Items2")});
            resources.ApplyResources(this.cmb_LineType, "cmb_LineType");
            this.cmb_LineType.Name = "cmb_LineType";
            this.cmb_LineType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmb_Communication_KeyPress);
            this.cmb_LineType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_Communication_KeyDown);
            // 
            // lab_Debug
            // 
            this.lab_Debug.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lab_Debug, "lab_Debug");
            this.lab_Debug.Name = "lab_Debug";
            this.lab_Debug.DoubleClick += new System.EventHandler(this.lab_Debug_DoubleClick);
            // 
            // ckb_Bluetooth
            // 
            resources.ApplyResources(this.ckb_Bluetooth, "ckb_Bluetooth");
            this.ckb_Bluetooth.Name = "ckb_Bluetooth";
            this.ckb_Bluetooth.UseVisualStyleBackColor = true;
            this.ckb_Bluetooth.CheckStateChanged += new System.EventHandler(this.ckb_Bluetooth_CheckStateChanged);
            // 
            // Communication
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ckb_Bluetooth);
            this.Controls.Add(this.cmb_FlowControl);
            this.Controls.Add(this.lab_Debug);
            this.Controls.Add(this.cmb_LineType);
            this.Controls.Add(this.lab_Path);
            this.Controls.Add(this.txt_FilePath);
            this.Controls.Add(this.ckb_Automation);
            this.Controls.Add(this.lab_Update);
            this.Controls.Add(this.cmb_UpdateType);
            this.Controls.Add(this.txt_Delay);
            this.Controls.Add(this.lab_Delay);
            this.Controls.Add(this.cmb_StopBit);
            this.Controls.Add(this.cmb_DataBit);
            this.Controls.Add(this.cmb_Parity);
            this.Controls.Add(this.cmb_BaudRate);
            this.Controls.Add(this.cmb_Comm);
            this.Controls.Add(this.cmb_Communication);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Communication";
            this.Load += new System.EventHandler(this.Communication_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Its Text, not its index, decides the branch in ShowPicture and in the save handler, so
        /// the runtime strings must match the resource items exactly.
        /// </summary>
        private System.Windows.Forms.ComboBox cmb_Communication;
        private System.Windows.Forms.ComboBox cmb_Comm;
        private System.Windows.Forms.ComboBox cmb_BaudRate;
        private System.Windows.Forms.ComboBox cmb_Parity;
        private System.Windows.Forms.ComboBox cmb_DataBit;
        private System.Windows.Forms.ComboBox cmb_StopBit;
        private System.Windows.Forms.Label lab_Delay;
        private System.Windows.Forms.TextBox txt_Delay;
        private System.Windows.Forms.ComboBox cmb_UpdateType;
        private System.Windows.Forms.Label lab_Update;
        private System.Windows.Forms.CheckBox ckb_Automation;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_SaveExit;
        private System.Windows.Forms.ToolStripMenuItem tsmi_OpenUpdatePath;
        private System.Windows.Forms.TextBox txt_FilePath;
        private System.Windows.Forms.Label lab_Path;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cmb_LineType;
        private System.Windows.Forms.ToolStripComboBox tscb_MachineType;
        private System.Windows.Forms.Label lab_Debug;
        private System.Windows.Forms.ComboBox cmb_FlowControl;
        private System.Windows.Forms.CheckBox ckb_Bluetooth;
        #endregion
    }
}
