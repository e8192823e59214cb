/*
 * Dialog for choosing a communication type (serial, TCP server or client, Siemens S7, Modbus RTU
 * or TCP), entering its address and port, testing it, and handing back a connected communicator.
 * Radio-button CheckedChanged handlers decide which input fields are shown and what their captions
 * say. Changing the type, editing the port text, clicking the address box or clicking the COM
 * combo all disable Create. Test builds a fresh communicator from the visible fields, connects and
 * disconnects it, and enables Create only on success. Create connects that same instance again
 * and, on success, sets bCreate and closes; Cancel disconnects it and closes with bCreate false.
 */
using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Communicators.Modbus;
using LB_VisionProcesses.Communicators.SiemensS7;
using RJCP.IO.Ports;
using S7.Net;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LB_SmartVision.Forms.Pages.CommunicatorPage
{
    /// <summary>
    /// 创建通讯窗窗体
    /// </summary>
    public partial class CreateCommunicatorForm : Form
    {
        /// <summary>
        /// 通讯口
        /// </summary>
        public BaseCommunicator? communicator { get; set; }
        /// <summary>
        /// 是否创建
        /// </summary>
        public bool bCreate = false;
        /// <summary>
        /// IP地址
        /// </summary>
        public string IP = string.Empty;
        /// <summary>
        /// Prot端口
        /// </summary>
        public string PORT = string.Empty;
        /// <summary>
        /// 西门子型号
        /// </summary>
        public CpuType cpuType = CpuType.S71500;
        /// <summary>
        /// 创建通讯窗
        /// </summary>
        /// <param name="communicator"></param>
        public CreateCommunicatorForm(BaseCommunicator? communicator = null)
        {
            // InitializeComponent wires the designer handlers first. For each radio button that
            // has one, its own handler therefore runs before the shared rButton_CheckedChanged
            // added below.
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedDialog;

            // A null argument is replaced by a serial port instance, so communicator is non-null
            // from here until Test replaces it.
            if (communicator == null)
                communicator = new LB_VisionProcesses.Communicators.Tcom.UARTPort("UART串口");
            this.communicator = communicator;
            // The shared handler is attached to all six radio buttons. The UART button has no
            // designer handler, so its layout comes only from this one.
            this.rButtonUART.CheckedChanged += rButton_CheckedChanged;
            this.rButtonTCPServer.CheckedChanged += rButton_CheckedChanged;
            this.rButtonTCPClient.CheckedChanged += rButton_CheckedChanged;
            this.rButtonS7.CheckedChanged += rButton_CheckedChanged;
            this.rButtonModbusRTU.CheckedChanged += rButton_CheckedChanged;
            this.rButtonModbusTCP.CheckedChanged += rButton_CheckedChanged;
            // Checking UART here raises CheckedChanged, which applies the COM layout (COM caption,
            // port combo, baud rate caption) before the form is shown.
            this.rButtonUART.Checked = true;
            // Create starts disabled, and only a successful Test enables it.
            this.uiButtonCreate.Enabled = false;
        }
        /// <summary>
        /// 测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiButtonTest_Click(object sender, EventArgs e)
        {
            // Create stays disabled until this test connects, so a failed test never leaves an
            // untested link ready to create. The type buttons are locked while the test runs and
            // unlocked when it ends.
            this.uiButtonCreate.Enabled = false;
            this.rButtonUART.Enabled = false;
            this.rButtonTCPServer.Enabled = false;
            this.rButtonTCPClient.Enabled = false;
            this.rButtonS7.Enabled = false;
            // The previous instance is disconnected before the reference is overwritten by the new
            // one built below.
            if (communicator!=null)
            {
                communicator.Disconnect();
            }
            // Each branch builds a new communicator and stores the address under 地址 and the port
            // under 端口, but what those hold depends on the type. Serial and Modbus RTU take the
            // COM name from the port combo and the baud rate from the port text box, for example
            // "COM3" and "9600".
            if (rButtonUART.Checked)
            {
                communicator = new LB_VisionProcesses.Communicators.Tcom.UARTPort("UART串口");
                IP = this.uiComboBoxPort.Text;
                PORT = this.uiTextBoxPort.Text;
                communicator.CommunicatorConnections.Add("地址", IP);
                communicator.CommunicatorConnections.Add("端口", PORT);
            }
            else if (rButtonTCPServer.Checked)
            {
                communicator = new LB_VisionProcesses.Communicators.Tcom.TCPServer("TCP服务器");
                // TCP server and client read the address from the IP text box and the port number
                // from the port text box.
                IP = this.uiIPTextBox.Text;
                PORT = this.uiTextBoxPort.Text;
                communicator.CommunicatorConnections.Add("地址", IP);
                communicator.CommunicatorConnections.Add("端口", PORT);
            }
            else if (rButtonTCPClient.Checked)
            {
                communicator = new LB_VisionProcesses.Communicators.Tcom.TCPClient("TCP客户端");
                IP = this.uiIPTextBox.Text;
                PORT = this.uiTextBoxPort.Text;
                communicator.CommunicatorConnections.Add("地址", IP);
                communicator.CommunicatorConnections.Add("端口", PORT);
            }
            else if (rButtonS7.Checked)
            {
                communicator = new SiemensLBS7("西门子S7");
                // S7 reads its address from the path box instead of the IP box. The port text box,
                // captioned 槽 in this mode, is stored under 端口.
                IP = this.uiTextBoxPath.Text;
                PORT = this.uiTextBoxPort.Text;
                // cpuType is derived again from the combo text here, so the value added below
                // matches what is shown. Any name not listed, and the empty text of a combo with
                // nothing selected, fall to S71500.
                switch (uiComboBoxS7Type.Text)
                {
                    case "S7200":
                        cpuType = CpuType.S7200;
                        break;
                    case "Logo0BA8":
                        cpuType = CpuType.Logo0BA8;
                        break;
                    case "S7200Smart":
                        cpuType = CpuType.S7200Smart;
                        break;
                    case "S7300":
                        cpuType = CpuType.S7300;
                        break;
                    case "S7400":
                        cpuType = CpuType.S7400;
                        break;
                    case "S71200":
                        cpuType = CpuType.S71200;
                        break;
                    case "S71500":
                        cpuType = CpuType.S71500;
                        break;
                    default: 
                        cpuType= CpuType.S71500;
                        break;
                }
                communicator.CommunicatorConnections.Add("地址", IP);
                communicator.CommunicatorConnections.Add("端口", PORT);
                // Only S7 adds a third entry, and it holds the CpuType enum value rather than a
                // string.
                communicator.CommunicatorConnections.Add("型号", cpuType);
            }
            else if (rButtonModbusRTU.Checked)
            {
                communicator = new LB_VisionProcesses.Communicators.Modbus.ModbusRTUMaster("ModbusRTU主站");
                IP = this.uiComboBoxPort.Text;
                PORT = this.uiTextBoxPort.Text;
                communicator.CommunicatorConnections.Add("地址", IP);
                communicator.CommunicatorConnections.Add("端口", PORT);
            }
            else if (rButtonModbusTCP.Checked)
            {
                communicator = new LB_VisionProcesses.Communicators.Modbus.ModbusTCPMaster("ModbusTCP主站");
                // Modbus TCP uses the same IP box and port box as the plain TCP types.
                IP = this.uiIPTextBox.Text;
                PORT = this.uiTextBoxPort.Text;
                communicator.CommunicatorConnections.Add("地址", IP);
                communicator.CommunicatorConnections.Add("端口", PORT);
            }
            else
            {
                // Reached only if no type button is checked.
                MessageBox.Show("未选择通讯类型!", "异常");
                return;
            }
            // A successful test connects and then disconnects at once. The instance stays in
            // communicator, so Create reconnects this same object with the same settings.
            if (communicator.Connect())
            {
                this.uiButtonCreate.Enabled = true;
                communicator.Disconnect();
            }
            else
            {
                // On failure Create stays disabled, and the communicator's Msg text is shown as
                // the reason.
                MessageBox.Show("初始化通讯口失败,原因是:" + communicator.Msg, "异常");
            }
            this.rButtonUART.Enabled = this.rButtonTCPServer.Enabled = this.rButtonTCPClient.Enabled = this.rButtonS7.Enabled = true;
        }
        /// <summary>
        /// 创建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiButtonCreate_Click(object sender, EventArgs e)
        {
            // Create is enabled only after a successful Test, so communicator here is the instance
            // that Test built. It is connected again, and on success the form closes with the link
            // left open and bCreate true.
            if (communicator.Connect())
            {
                bCreate = true;
                this.Close();
            }
            else
            {
                // On failure the dialog stays open and bCreate keeps its value, so the user can
                // change settings and test again.
                MessageBox.Show("初始化通讯口失败,原因是:" + communicator.Msg, "异常");
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel releases any connection before closing, and sets bCreate false.
            if (communicator != null)
            {
                communicator.Disconnect();
            }
            bCreate = false;
            this.Close();
        }
        /// <summary>
        /// 单选值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rButton_CheckedChanged(object sender, EventArgs e)
        {
            // Any type change invalidates a previous test, and the current link is dropped.
            this.uiButtonCreate.Enabled = false;
            if (communicator is not null)
                communicator.Disconnect();

            // CheckedChanged fires both for the button being checked and for the one being
            // unchecked, so each case also tests Checked. The call for the button that lost its
            // check changes no layout. When a button also has its own designer handler, this
            // handler runs second and sets the final layout.
            switch ((sender as RadioButton).Name)
            {
                // Serial and Modbus RTU share the COM layout. The port combo replaces the IP box,
                // and the second field is captioned as baud rate.
                case "rButtonUART":
                case "rButtonModbusRTU":
                    if (rButtonUART.Checked || rButtonModbusRTU.Checked)
                    {
                        this.uiLabelIP.Visible = true;
                        this.uiLabelIP.Text = "COM口";
                        this.uiIPTextBox.Visible = false;
                        this.uiComboBoxPort.Visible = true;
                        this.uiTextBoxPath.Visible = false;
                        this.uiLabelPort.Visible = true;
                        this.uiLabelPort.Text = "波特率";
                        this.uiTextBoxPort.Visible = true;
                        this.uiButtonCreate.Enabled = false;
                        this.uiLabelS7Type.Visible = false;
                        this.uiComboBoxS7Type.Visible = false;
                    }
                    break;
                // TCP server, TCP client and Modbus TCP share the network layout: the IP box, and
                // a port caption on the second field.
                case "rButtonTCPServer":
                case "rButtonTCPClient":
                case "rButtonModbusTCP":
                    if (rButtonTCPServer.Checked || rButtonTCPClient.Checked||rButtonModbusTCP.Checked)
                    {
                        this.uiLabelIP.Visible = true;
                        this.uiLabelIP.Text = "地址";
                        this.uiIPTextBox.Visible = true;
                        this.uiComboBoxPort.Visible = false;
                        this.uiTextBoxPath.Visible = false;
                        this.uiLabelPort.Visible = true;
                        this.uiLabelPort.Text = "端口";
                        this.uiTextBoxPort.Visible = true;
                        this.uiButtonCreate.Enabled = false;
                        this.uiLabelS7Type.Visible = false;
                        this.uiComboBoxS7Type.Visible = false;
                    }
                    break;
                // This case leaves the S7 type label and combo as rButtonS7_CheckedChanged set
                // them; that handler runs first.
                case "rButtonS7":
                    if (rButtonS7.Checked)
                    {
                        this.uiLabelIP.Visible = true;
                        this.uiLabelIP.Text = "地址";
                        this.uiIPTextBox.Visible = false;
                        this.uiComboBoxPort.Visible = false;
                        this.uiTextBoxPath.Visible = true;
                        this.uiLabelPort.Visible = true;
                        this.uiLabelPort.Text = "槽";
                        this.uiTextBoxPort.Visible = true;
                    }
                    break;
            }
        }
        /// <summary>
        /// Com口切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiComboBoxPort_MouseClick(object sender, MouseEventArgs e)
        {
            // Each click rebuilds the list from the serial ports present at that moment and clears
            // the current choice, so Create is disabled until the next test. If no ports are found
            // the list stays empty.
            this.uiButtonCreate.Enabled = false;
            this.uiComboBoxPort.Text = string.Empty;
            uiComboBoxPort.Items.Clear();
            SerialPortStream serialPortStream = new SerialPortStream();
            string[] portNames = serialPortStream.GetPortNames();
            for (int i = 0; i < portNames.Length; i++)
            {
                this.uiComboBoxPort.Items.Add(portNames[i]);
            }
        }
        /// <summary>
        /// 端口值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiTextBoxPort_TextChanged(object sender, EventArgs e)
        {
            // Editing the port, baud rate or slot text after a successful test disables Create
            // until Test runs again.
            this.uiButtonCreate.Enabled = false;
        }
        /// <summary>
        /// IP窗口激活
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiIPTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking into the address box likewise disables Create.
            this.uiButtonCreate.Enabled = false;
        }
        /// <summary>
        /// 选择S7通讯
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rButtonS7_CheckedChanged(object sender, EventArgs e)
        {
            // The link is dropped for both the checked and the unchecked call.
            this.uiButtonCreate.Enabled = false;
            if (communicator != null)
            {
                communicator.Disconnect();
            }
            // Only the call for the newly checked button fills the type combo. The combo is
            // rebuilt from every CpuType name each time S7 is selected, which clears any previous
            // selection and leaves the combo text empty until one is picked.
            if (rButtonS7.Checked)
            {
                this.uiLabelIP.Visible = true;
                this.uiLabelIP.Text = "地址";
                this.uiIPTextBox.Visible = false;
                this.uiComboBoxPort.Visible = false;
                this.uiTextBoxPath.Visible = true;
                this.uiLabelPort.Visible = true;
                this.uiLabelPort.Text = "槽";
                this.uiTextBoxPort.Visible = true;
                this.uiLabelS7Type.Visible = true;
                this.uiComboBoxS7Type.Visible = true;
                //添加型号
                uiComboBoxS7Type.Items.Clear();
                foreach (var value in Enum.GetValues(typeof(CpuType)))
                {
                    uiComboBoxS7Type.Items.Add(value.ToString());
                }
            }
        }
        /// <summary>
        /// 选择TCP客户端模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rButtonTCPClient_CheckedChanged(object sender, EventArgs e)
        {
            this.uiButtonCreate.Enabled = false;
            if (communicator != null)
            {
                communicator.Disconnect();
            }
            // Sets the same network layout as the shared handler, which runs after this one.
            if (rButtonTCPClient.Checked)
            {
                this.uiLabelIP.Visible = true;
                this.uiLabelIP.Text = "地址";
                this.uiIPTextBox.Visible = true;
                this.uiComboBoxPort.Visible = false;
                this.uiTextBoxPath.Visible = false;
                this.uiLabelPort.Visible = true;
                this.uiLabelPort.Text = "端口";
                this.uiTextBoxPort.Visible = true;
                this.uiLabelS7Type.Visible = false;
                this.uiComboBoxS7Type.Visible = false;
            }
        }
        /// <summary>
        /// 选择TCP服务器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rButtonTCPServer_CheckedChanged(object sender, EventArgs e)
        {
            this.uiButtonCreate.Enabled = false;
            if (communicator != null)
            {
                communicator.Disconnect();
            }
            if (rButtonTCPServer.Checked)
            {
                this.uiLabelIP.Visible = true;
                this.uiLabelIP.Text = "地址";
                this.uiIPTextBox.Visible = true;
                this.uiComboBoxPort.Visible = false;
                this.uiTextBoxPath.Visible = false;
                this.uiLabelPort.Visible = true;
                this.uiLabelPort.Text = "端口";
                this.uiTextBoxPort.Visible = true;
                this.uiLabelS7Type.Visible = false;
                this.uiComboBoxS7Type.Visible = false;
                this.uiButtonCreate.Enabled = false;
            }
        }
        /// <summary>
        /// 选择MODULS TCP 模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rButtonModbusTCP_CheckedChanged(object sender, EventArgs e)
        {
            // This runs before the shared handler, which sets the final layout when Modbus TCP is
            // checked.
            this.uiButtonCreate.Enabled = false;
            if (communicator != null)
            {
                communicator.Disconnect();
            }
            if (rButtonTCPClient.Checked)
            {
                this.uiLabelIP.Visible = true;
                this.uiLabelIP.Text = "地址";
                this.uiIPTextBox.Visible = true;
                this.uiComboBoxPort.Visible = false;
                this.uiTextBoxPath.Visible = false;
                this.uiLabelPort.Visible = true;
                this.uiLabelPort.Text = "端口";
                this.uiTextBoxPort.Visible = true;
                this.uiLabelS7Type.Visible = false;
                this.uiComboBoxS7Type.Visible = false;
            }
        }
        /// <summary>
        /// 选择MODULS RTU 模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rButtonModbusRTU_CheckedChanged(object sender, EventArgs e)
        {
            // This runs before the shared handler, which applies the COM layout when Modbus RTU is
            // checked.
            this.uiButtonCreate.Enabled = false;
            if (communicator != null)
            {
                communicator.Disconnect();
            }
            if (rButtonTCPClient.Checked)
            {
                this.uiLabelIP.Visible = true;
                this.uiLabelIP.Text = "地址";
                this.uiIPTextBox.Visible = true;
                this.uiComboBoxPort.Visible = false;
                this.uiTextBoxPath.Visible = false;
                this.uiLabelPort.Visible = true;
                this.uiLabelPort.Text = "端口";
                this.uiTextBoxPort.Visible = true;
                this.uiLabelS7Type.Visible = false;
                this.uiComboBoxS7Type.Visible = false;
            }
        }
        /// <summary>
        /// S7型号切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiComboBoxS7Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This uses the same name-to-enum mapping as Test. Because the combo is a
            // DropDownList, Text is one of the listed enum names or empty. For example, picking
            // "S7300" sets CpuType.S7300, and anything unmatched gives S71500.
            switch (uiComboBoxS7Type.Text)
            {
                case "S7200":
                    cpuType = CpuType.S7200;
                    break;
                case "Logo0BA8":
                    cpuType = CpuType.Logo0BA8;
                    break;
                case "S7200Smart":
                    cpuType = CpuType.S7200Smart;
                    break;
                case "S7300":
                    cpuType = CpuType.S7300;
                    break;
                case "S7400":
                    cpuType = CpuType.S7400;
                    break;
                case "S71200":
                    cpuType = CpuType.S71200;
                    break;
                case "S71500":
                    cpuType = CpuType.S71500;
                    break;
                default:
                    cpuType = CpuType.S71500;
                    break;
            }
        }
    }
}
