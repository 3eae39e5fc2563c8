/*
 * A modal dialog that shows and edits one serial-port device's settings (dvTool), opens or closes
 * the port, sends typed text and lists data the device reports. The constructor builds the
 * controls, and InitializeSerialPort then copies the device state into them and subscribes to
 * NewComDataInfo. Incoming data reaches UpdateReceive, which moves to the UI thread when needed
 * and adds the newest entry at the top of lstReceive. BtnOpenPort_Click writes the chosen settings
 * back through OpenPort and refreshes the controls with UpdateRS2GUI. The close button removes the
 * subscription before closing.
 */
namespace BelnoTor.LightControl
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;
    using BelnoTor.Properties;
    using BelnoTor.ToolBase;

    public class ucSerialPort : Form
    {
        public dvSerialPort dvTool;
        private IContainer components = null;
        private Panel pnlRS2;
        internal Label lblSerialDesp;
        internal Button BtnOpenPort;
        internal PictureBox mPictureConnected;
        private GroupBox gpxRS2Par;
        private Label label2;
        internal Label Label11;
        internal Label Label9;
        internal ComboBox cbxStopBits;
        internal ComboBox cbxDataBits;
        internal Label Label10;
        internal ComboBox cbxParity;
        internal ComboBox cbxBaudRate;
        internal Label Label8;
        private GroupBox groupBox1;
        private NumericUpDown nmcReceivedByteThreshold;
        private ComboBox cbxReceivedEndType;
        private TextBox textBox1;
        private GroupBox groupBox5;
        private Button btnClearReceive;
        private TextBox tbxReceive;
        private GroupBox groupBox6;
        private Button btnClearSend;
        private Button btnSend;
        private TextBox tbxSender;
        private GroupBox groupBox2;
        private RadioButton rdoIsHex;
        private RadioButton rdoIsASCII;
        private Button btnCancel;
        private TextBox tbxCom;

        /// <summary>
        /// The order matters: the controls must exist and dvTool must be set before
        /// InitializeSerialPort reads the device into them.
        /// </summary>
        public ucSerialPort(dvSerialPort dvCom)
        {
            this.InitializeComponent();
            this.Icon = Resources.vd;
            this.dvTool = dvCom;
            this.Text = dvTool.Name;
            this.InitializeSerialPort();
        }

        /// <summary>
        /// Returns the index of the item whose text equals sText, or of sDefault if sText is not
        /// listed, or 0 if neither is, or -1 for an empty list. For example, a rate of 14400 is not
        /// listed, so the "19200" item at index 4 is chosen.
        /// </summary>
        private int CbxSelectIndex(string sText, string sDefault, ComboBox cbx)
        {
            int count = cbx.Items.Count;
            if (count == 0)
            {
                return -1;
            }
            for (int i = 0; i < count; i++)
            {
                if (cbx.Items[i].ToString().Equals(sText))
                {
                    return i;
                }
            }
            for (int j = 0; j < count; j++)
            {
                if (cbx.Items[j].ToString().Equals(sDefault))
                {
                    return j;
                }
            }
            return 0;
        }

        /// <summary>
        /// Copies the device's settings into the controls. While the port is open the parameter
        /// controls are locked, so the settings can't change under an open port.
        /// </summary>
        private void UpdateRS2GUI()
        {
            this.tbxCom.Text = dvTool.RsPortName;
            // Any stored name that is empty or lacks the "COM" prefix is shown as COM2.
            if (string.IsNullOrEmpty(this.tbxCom.Text) || !this.tbxCom.Text.StartsWith("COM"))
            {
                this.tbxCom.Text = "COM2";
            }
            this.cbxBaudRate.SelectedIndex = this.CbxSelectIndex(dvTool.RsBaudRate.ToString(), "19200", this.cbxBaudRate);
            this.cbxDataBits.SelectedIndex = this.CbxSelectIndex(dvTool.RsDataBits.ToString(), "8", this.cbxDataBits);
            this.cbxStopBits.SelectedIndex = this.CbxSelectIndex(dvTool.RsStopBits.ToString(), "One", this.cbxStopBits);
            this.cbxParity.SelectedIndex = this.CbxSelectIndex(dvTool.RsParity.ToString(), "None", this.cbxParity);
            // The status label joins the settings with dots, for example COM2.19200.None.8.One.
            if (dvTool.PortIsOpen)
            {
                this.lblSerialDesp.Text = dvTool.RsPortName + "." + dvTool.RsBaudRate.ToString() + "." + dvTool.RsParity.ToString() + "." + dvTool.RsDataBits.ToString() + "." + dvTool.RsStopBits.ToString();
                this.BtnOpenPort.Text = "关闭串口";
                this.RS2GuiEnable(false);
                this.mPictureConnected.Image = this.mPictureConnected.InitialImage;
            }
            else
            {
                this.lblSerialDesp.Text = "串口关闭状态:" + dvTool.RS2ErroMsg;
                this.BtnOpenPort.Text = "开启串口";
                this.RS2GuiEnable(true);
                this.mPictureConnected.Image = this.mPictureConnected.ErrorImage;
            }
        }

        private void RS2GuiEnable(bool bIsEnable)
        {
            this.tbxCom.Enabled=bIsEnable;
            this.cbxBaudRate.Enabled=bIsEnable;
            this.cbxDataBits.Enabled=bIsEnable;
            this.cbxStopBits.Enabled=bIsEnable;
            this.cbxParity.Enabled=bIsEnable;
        }

        private string[] EndTypeNames
        {
            get
            {
                return Enum.GetNames(typeof(ReceiveEndType));
            }
        }

        /// <summary>
        /// Call once per dialog: each call adds the end-type names again and adds another
        /// NewComDataInfo handler.
        /// </summary>
        public void InitializeSerialPort()
        {
            this.UpdateRS2GUI();
            dvTool.NewComDataInfo += new EventHandler<ReceiveDataChangeEventArgs>(this.NewDataIsHere);
            this.cbxReceivedEndType.Items.AddRange(this.EndTypeNames);
            // The combo index is the enum value, so the items must stay in GetNames order.
            this.cbxReceivedEndType.SelectedIndex = (int) dvTool.vEndType;
            this.nmcReceivedByteThreshold.Value = dvTool.ReceivedBytesThreshold;
            // The byte-count box is enabled only for the 定长 end type.
            this.nmcReceivedByteThreshold.Enabled = dvTool.vEndType == ReceiveEndType.定长;
        }

        public void NewDataIsHere(object sender, ReceiveDataChangeEventArgs e)
        {
            this.UpdateReceive(e.ReceiveData);
        }

        /// <summary>
        /// Device events may arrive on another thread, so the call is re-posted to the form's
        /// thread through Invoke before the controls are touched.
        /// </summary>
        private void UpdateReceive(object rcvData)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ReceiveMethod(this.UpdateReceive), new object[] { rcvData });
            }
            else
            {
                string str = "";
                bool flag;
                switch (rcvData.GetType().Name)
                {
                    case "Byte[]":
                    {
                        byte[] buffer = (byte[])rcvData;
                        int length = buffer.Length;
                        for (int i = 0; i < length; i++)
                        {
                            // Bytes are shown in lowercase hex with no padding and a trailing
                            // space, so {0x0A, 0xFF} becomes "a ff ".
                            str = str + Convert.ToString(buffer[i], 0x10) + " ";
                        }
                        break;
                    }
                    case "String":
                        str = rcvData.ToString();
                        break;

                    default:
                        str = "";
                        break;
                }
                // The newest entry goes to index 0, so the text box lists entries newest first.
                // The whole list is rewritten on each call.
                this.lstReceive.Insert(0, str);
                this.tbxReceive.Lines = (string[])this.lstReceive.ToArray(typeof(string));
                // The scroll bar shows once the entries outnumber the lines that fit. A height of
                // 198 pixels and a 12-pixel font give 16 lines, so the 17th entry adds the bar.
                if (this.lstReceive.Count > (this.tbxReceive.Size.Height / this.tbxReceive.Font.Height))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
                this.tbxReceive.ScrollBars = flag ? ScrollBars.Vertical : ScrollBars.None;
            }
        }

        private void BtnOpenPort_Click(object sender, EventArgs e)
        {
            this.OpenPort();
            this.UpdateRS2GUI();
        }

        /// <summary>
        /// Toggles the port: it closes an open port, otherwise it stores the chosen settings and
        /// opens it.
        /// </summary>
        private void OpenPort()
        {
            if (this.dvTool.PortIsOpen)
            {
                this.dvTool.RS2ClosePort();
            }
            else
            {
                // Upper-casing lets "com3" pass the "COM" prefix check in UpdateRS2GUI.
                this.dvTool.RsPortName = this.tbxCom.Text.ToUpper();
                this.dvTool.RsBaudRate = Convert.ToInt32(this.cbxBaudRate.SelectedItem);
                this.dvTool.RsDataBits = Convert.ToInt32(this.cbxDataBits.SelectedItem);
                // Index 0 ("One") maps to StopBits.One (1) and index 1 ("Two") to StopBits.Two
                // (2).
                this.dvTool.RsStopBits = (StopBits)(this.cbxStopBits.SelectedIndex + 1);
                // The item order None, Odd, Even matches the Parity enum values 0, 1, 2.
                this.dvTool.RsParity = (Parity)this.cbxParity.SelectedIndex;
                this.dvTool.RS2OpenPort();
            }
        }

        private void cbxReceivedEndType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only changes made while the control has focus reach dvTool. Values set from code,
            // such as in InitializeSerialPort, are not written back.
            if (this.cbxReceivedEndType.Focused)
            {
                this.dvTool.vEndType = (ReceiveEndType)this.cbxReceivedEndType.SelectedIndex;
                this.nmcReceivedByteThreshold.Enabled = this.dvTool.vEndType == ReceiveEndType.定长;
                // With the 依据回车符 end type, the receive threshold is set to 1 byte.
                if (this.dvTool.vEndType == ReceiveEndType.依据回车符)
                {
                    this.dvTool.SetReceivedBytesThreshold(1);
                }
            }
        }

        private void nmcReceivedByteThreshold_ValueChanged(object sender, EventArgs e)
        {
            // The same focus check as above keeps the value loaded from the device from being sent
            // back to it.
            if (this.nmcReceivedByteThreshold.Focused)
            {
                this.dvTool.SetReceivedBytesThreshold(Convert.ToInt32(this.nmcReceivedByteThreshold.Value));
            }
        }

        private void btnClearSend_Click(object sender, EventArgs e)
        {
            this.tbxSender.Text = "";
        }

        private void btnClearReceive_Click(object sender, EventArgs e)
        {
            // Both the list and the text box are cleared, so the next entry starts a fresh
            // history.
            this.lstReceive.Clear();
            this.tbxReceive.Text = "";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            this.dvTool.SendData(this.tbxSender.Text);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // Removing the handler stops dvTool from calling into this form after it closes. A new
            // delegate to the same target and method removes the one added in
            // InitializeSerialPort.
            dvTool.NewComDataInfo -= new EventHandler<ReceiveDataChangeEventArgs>(this.NewDataIsHere);
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and hooks up their events. The threshold range is 1 to
        /// 1000, with a default of 8: the first element of each decimal bits array is the low 32
        /// bits, so 0x3e8 gives 1000.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ucSerialPort));
            this.pnlRS2 = new Panel();
            this.groupBox2 = new GroupBox();
            this.rdoIsHex = new RadioButton();
            this.rdoIsASCII = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.nmcReceivedByteThreshold = new NumericUpDown();
            this.cbxReceivedEndType = new ComboBox();
            this.textBox1 = new TextBox();
            this.lblSerialDesp = new Label();
            this.BtnOpenPort = new Button();
            this.mPictureConnected = new PictureBox();
            this.gpxRS2Par = new GroupBox();
            this.tbxCom = new TextBox();
            this.label2 = new Label();
            this.Label11 = new Label();
            this.Label9 = new Label();
            this.cbxStopBits = new ComboBox();
            this.cbxDataBits = new ComboBox();
            this.Label10 = new Label();
            this.cbxParity = new ComboBox();
            this.cbxBaudRate = new ComboBox();
            this.Label8 = new Label();
            this.groupBox5 = new GroupBox();
            this.btnClearReceive = new Button();
            this.tbxReceive = new TextBox();
            this.groupBox6 = new GroupBox();
            this.btnClearSend = new Button();
            this.btnSend = new Button();
            this.tbxSender = new TextBox();
            this.btnCancel = new Button();
            this.pnlRS2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.nmcReceivedByteThreshold).BeginInit();
            ((ISupportInitialize)this.mPictureConnected).BeginInit();
            this.gpxRS2Par.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            base.SuspendLayout();
            this.pnlRS2.Controls.Add(this.groupBox2);
            this.pnlRS2.Controls.Add(this.groupBox1);
            this.pnlRS2.Controls.Add(this.lblSerialDesp);
            this.pnlRS2.Controls.Add(this.BtnOpenPort);
            this.pnlRS2.Controls.Add(this.mPictureConnected);
            this.pnlRS2.Controls.Add(this.gpxRS2Par);
            this.pnlRS2.Location = new Point(3, 3);
            this.pnlRS2.Name = "pnlRS2";
            this.pnlRS2.Size = new Size(281, 394);
            this.pnlRS2.TabIndex = 8;
            this.groupBox2.Controls.Add(this.rdoIsHex);
            this.groupBox2.Controls.Add(this.rdoIsASCII);
            this.groupBox2.Location = new Point(3, 0xf1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(274, 0x39);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "通讯数据";
            this.groupBox2.Visible = false;
            this.rdoIsHex.AutoSize = true;
            this.rdoIsHex.Location = new Point(0x97, 0x1b);
            this.rdoIsHex.Name = "rdoIsHex";
            this.rdoIsHex.Size = new Size(0x3b, 0x10);
            this.rdoIsHex.TabIndex = 1;
            this.rdoIsHex.TabStop = true;
            this.rdoIsHex.Text = "16进制";
            this.rdoIsHex.UseVisualStyleBackColor = true;
            this.rdoIsASCII.AutoSize = true;
            this.rdoIsASCII.Location = new Point(0x3d, 0x1b);
            this.rdoIsASCII.Name = "rdoIsASCII";
            this.rdoIsASCII.Size = new Size(0x35, 0x10);
            this.rdoIsASCII.TabIndex = 0;
            this.rdoIsASCII.Text = "ASCII";
            this.rdoIsASCII.UseVisualStyleBackColor = true;
            this.groupBox1.Controls.Add(this.nmcReceivedByteThreshold);
            this.groupBox1.Controls.Add(this.cbxReceivedEndType);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Location = new Point(4, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(274, 0x39);
            this.groupBox1.TabIndex = 0x31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "接收数据触发类型";
            this.nmcReceivedByteThreshold.Location = new Point(0xbf, 0x17);
            int[] bits = new int[4];
            bits[0] = 0x3e8;
            this.nmcReceivedByteThreshold.Maximum = new decimal(bits);
            int[] numArray2 = new int[4];
            numArray2[0] = 1;
            this.nmcReceivedByteThreshold.Minimum = new decimal(numArray2);
            this.nmcReceivedByteThreshold.Name = "nmcReceivedByteThreshold";
            this.nmcReceivedByteThreshold.Size = new Size(0x46, 0x15);
            this.nmcReceivedByteThreshold.TabIndex = 1;
            int[] numArray3 = new int[4];
            numArray3[0] = 8;
            this.nmcReceivedByteThreshold.Value = new decimal(numArray3);
            this.nmcReceivedByteThreshold.ValueChanged += new EventHandler(this.nmcReceivedByteThreshold_ValueChanged);
            this.cbxReceivedEndType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxReceivedEndType.FormattingEnabled = true;
            this.cbxReceivedEndType.Location = new Point(0x19, 0x19);
            this.cbxReceivedEndType.Name = "cbxReceivedEndType";
            this.cbxReceivedEndType.Size = new Size(0x69, 20);
            this.cbxReceivedEndType.TabIndex = 0;
            this.cbxReceivedEndType.SelectedIndexChanged += new EventHandler(this.cbxReceivedEndType_SelectedIndexChanged);
            this.textBox1.Location = new Point(0xc0, 0x18);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(64, 0x15);
            this.textBox1.TabIndex = 2;
            this.textBox1.Text = @"\r";
            this.lblSerialDesp.AutoSize = true;
            this.lblSerialDesp.Location = new Point(0x1a, 0x175);
            this.lblSerialDesp.Name = "lblSerialDesp";
            this.lblSerialDesp.Size = new Size(0x1d, 12);
            this.lblSerialDesp.TabIndex = 0x30;
            this.lblSerialDesp.Text = "desp";
            this.BtnOpenPort.FlatStyle = FlatStyle.Popup;
            this.BtnOpenPort.Location = new Point(0x9a, 309);
            this.BtnOpenPort.Name = "BtnOpenPort";
            this.BtnOpenPort.Size = new Size(0x3f, 0x32);
            this.BtnOpenPort.TabIndex = 0x11;
            this.BtnOpenPort.Text = "开启串口";
            this.BtnOpenPort.UseVisualStyleBackColor = true;
            this.BtnOpenPort.Click += new EventHandler(this.BtnOpenPort_Click);
            this.mPictureConnected.ErrorImage = (Image)manager.GetObject("mPictureConnected.ErrorImage");
            this.mPictureConnected.Image = (Image)manager.GetObject("mPictureConnected.Image");
            this.mPictureConnected.InitialImage = (Image)manager.GetObject("mPictureConnected.InitialImage");
            this.mPictureConnected.Location = new Point(0x42, 309);
            this.mPictureConnected.Name = "mPictureConnected";
            this.mPictureConnected.Size = new Size(0x40, 50);
            this.mPictureConnected.SizeMode = PictureBoxSizeMode.CenterImage;
            this.mPictureConnected.TabIndex = 0x10;
            this.mPictureConnected.TabStop = false;
            this.gpxRS2Par.Controls.Add(this.tbxCom);
            this.gpxRS2Par.Controls.Add(this.label2);
            this.gpxRS2Par.Controls.Add(this.Label11);
            this.gpxRS2Par.Controls.Add(this.Label9);
            this.gpxRS2Par.Controls.Add(this.cbxStopBits);
            this.gpxRS2Par.Controls.Add(this.cbxDataBits);
            this.gpxRS2Par.Controls.Add(this.Label10);
            this.gpxRS2Par.Controls.Add(this.cbxParity);
            this.gpxRS2Par.Controls.Add(this.cbxBaudRate);
            this.gpxRS2Par.Controls.Add(this.Label8);
            this.gpxRS2Par.Location = new Point(3, 0x7e);
            this.gpxRS2Par.Name = "gpxRS2Par";
            this.gpxRS2Par.Size = new Size(274, 0x6d);
            this.gpxRS2Par.TabIndex = 3;
            this.gpxRS2Par.TabStop = false;
            this.gpxRS2Par.Text = "串口参数";
            this.tbxCom.Location = new Point(0x3d, 0x16);
            this.tbxCom.Name = "tbxCom";
            this.tbxCom.Size = new Size(70, 0x15);
            this.tbxCom.TabIndex = 0x10;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 0x1b);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x29, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "串口号";
            this.Label11.AutoSize = true;
            this.Label11.Location = new Point(0x92, 0x51);
            this.Label11.Name = "Label11";
            this.Label11.Size = new Size(0x29, 12);
            this.Label11.TabIndex = 15;
            this.Label11.Text = "停止位";
            this.Label9.AutoSize = true;
            this.Label9.Location = new Point(0x92, 0x35);
            this.Label9.Name = "Label9";
            this.Label9.Size = new Size(0x29, 12);
            this.Label9.TabIndex = 14;
            this.Label9.Text = "数据位";
            this.cbxStopBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxStopBits.FormattingEnabled = true;
            this.cbxStopBits.Items.AddRange(new object[] { "One", "Two" });
            this.cbxStopBits.Location = new Point(0xc0, 0x4d);
            this.cbxStopBits.Name = "cbxStopBits";
            this.cbxStopBits.Size = new Size(0x45, 20);
            this.cbxStopBits.TabIndex = 13;
            this.cbxDataBits.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxDataBits.FormattingEnabled = true;
            this.cbxDataBits.Items.AddRange(new object[] { "8", "7", "6" });
            this.cbxDataBits.Location = new Point(0xc0, 0x31);
            this.cbxDataBits.Name = "cbxDataBits";
            this.cbxDataBits.Size = new Size(0x45, 20);
            this.cbxDataBits.TabIndex = 12;
            this.Label10.AutoSize = true;
            this.Label10.Location = new Point(0x11, 0x51);
            this.Label10.Name = "Label10";
            this.Label10.Size = new Size(0x29, 12);
            this.Label10.TabIndex = 11;
            this.Label10.Text = "校验位";
            this.cbxParity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxParity.FormattingEnabled = true;
            this.cbxParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            this.cbxParity.Location = new Point(0x3d, 0x4d);
            this.cbxParity.Name = "cbxParity";
            this.cbxParity.Size = new Size(0x45, 20);
            this.cbxParity.TabIndex = 10;
            this.cbxBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBaudRate.FormattingEnabled = true;
            this.cbxBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400", "460800", "921600" });
            this.cbxBaudRate.Location = new Point(0x3d, 0x31);
            this.cbxBaudRate.Name = "cbxBaudRate";
            this.cbxBaudRate.Size = new Size(0x45, 20);
            this.cbxBaudRate.TabIndex = 9;
            this.Label8.AutoSize = true;
            this.Label8.Location = new Point(0x11, 0x35);
            this.Label8.Name = "Label8";
            this.Label8.Size = new Size(0x29, 12);
            this.Label8.TabIndex = 8;
            this.Label8.Text = "波特率";
            this.groupBox5.Controls.Add(this.btnClearReceive);
            this.groupBox5.Controls.Add(this.tbxReceive);
            this.groupBox5.Location = new Point(0x122, 1);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(0x15c, 0xed);
            this.groupBox5.TabIndex = 0x2a;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "接收监视";
            this.btnClearReceive.Location = new Point(70, 0);
            this.btnClearReceive.Name = "btnClearReceive";
            this.btnClearReceive.Size = new Size(0x18, 0x15);
            this.btnClearReceive.TabIndex = 14;
            this.btnClearReceive.Text = "×";
            this.btnClearReceive.UseVisualStyleBackColor = true;
            this.btnClearReceive.Click += new EventHandler(this.btnClearReceive_Click);
            this.tbxReceive.BackColor = SystemColors.ControlLightLight;
            this.tbxReceive.Location = new Point(6, 0x1b);
            this.tbxReceive.Multiline = true;
            this.tbxReceive.Name = "tbxReceive";
            this.tbxReceive.ReadOnly = true;
            this.tbxReceive.Size = new Size(0x150, 0xc6);
            this.tbxReceive.TabIndex = 0;
            this.groupBox6.Controls.Add(this.btnClearSend);
            this.groupBox6.Controls.Add(this.btnSend);
            this.groupBox6.Controls.Add(this.tbxSender);
            this.groupBox6.Location = new Point(0x125, 0xf4);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(0x159, 0x69);
            this.groupBox6.TabIndex = 0x2b;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "发送测试";
            this.btnClearSend.Location = new Point(70, 1);
            this.btnClearSend.Name = "btnClearSend";
            this.btnClearSend.Size = new Size(0x18, 0x15);
            this.btnClearSend.TabIndex = 14;
            this.btnClearSend.Text = "×";
            this.btnClearSend.UseVisualStyleBackColor = true;
            this.btnClearSend.Click += new EventHandler(this.btnClearSend_Click);
            this.btnSend.Location = new Point(310, 0x1b);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(0x1d, 70);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "发送";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.tbxSender.Location = new Point(6, 0x1c);
            this.tbxSender.Multiline = true;
            this.tbxSender.Name = "tbxSender";
            this.tbxSender.Size = new Size(0x12a, 70);
            this.tbxSender.TabIndex = 0;
            this.btnCancel.Location = new Point(0x22d, 0x16d);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x20);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "关闭";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x284, 0x19c);
            base.ControlBox = false;
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.groupBox6);
            base.Controls.Add(this.pnlRS2);
            base.Controls.Add(this.groupBox5);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = "ucSerialPort";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "串口通信参数";
            this.pnlRS2.ResumeLayout(false);
            this.pnlRS2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.nmcReceivedByteThreshold).EndInit();
            ((ISupportInitialize)this.mPictureConnected).EndInit();
            this.gpxRS2Par.ResumeLayout(false);
            this.gpxRS2Par.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the displayed receive entries, newest first. Only UpdateReceive and
        /// btnClearReceive_Click change it, and both run on the UI thread.
        /// </summary>
        private ArrayList lstReceive = new ArrayList();
        /// <summary>
        /// The delegate type used to re-post UpdateReceive to the UI thread.
        /// </summary>
        private delegate void ReceiveMethod(object rcvData);

    }
}
