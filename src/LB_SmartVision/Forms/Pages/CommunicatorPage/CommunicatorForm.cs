/*
 * Shows and tests one communicator. The two-argument constructor reads the communicator's
 * CommunicatorConnections into the settings controls and shows only the fields that fit its
 * concrete type (serial port, TCP client/server or Siemens S7). It then keeps the communicator and
 * subscribes to its MessageReceived event. Edits to the S7 variable address and data type are
 * written back into CommunicatorConnections, and each write raises CommunicatorChanged. The two
 * send buttons transmit either the raw text or hex bytes with a CRC appended, and every sent,
 * received or failed message is appended to txtReceiveMsg. Closing the form detaches the handler
 * and stores the communicator back into GlobalVar.dicCommunicators.
 */
using HalconDotNet;

using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Communicators.SiemensS7;
using LB_VisionProcesses.Communicators.Tcom;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LB_SmartVision.Forms.Pages.CommunicatorPage
{
    public partial class CommunicatorForm : Form
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used or a null communicator is passed;
        /// every handler below checks for null and then does nothing.
        /// </summary>
        BaseCommunicator communicator {get; set; }
        /// <summary>
        /// Raised after each edit to the S7 settings and again when the form closes, so listeners
        /// can pick up the changed communicator.
        /// </summary>
        public event CommunicatorChange CommunicatorChanged;

        /// <summary>
        /// Raises CommunicatorChanged only when at least one handler is attached, so an unwatched
        /// form does not throw on a null delegate.
        /// </summary>
        private void communicatorChanged(BaseCommunicator communicator)
        {
            if (CommunicatorChanged!=null)
            {
                CommunicatorChanged(communicator);
            }
        }

        /// <summary>
        /// No communicator is assigned here, so the send buttons and edit handlers of a form built
        /// this way return without acting.
        /// </summary>
        public CommunicatorForm()
        {
            InitializeComponent();

            cmbType.Items.Clear();
            if (communicator != null && !string.IsNullOrEmpty(communicator.CommunicatorConnections["型号"]?.ToString()))
            {
                cmbType.Items.Add(communicator.CommunicatorConnections["型号"]?.ToString());
            }
        }

        /// <summary>
        /// The shared setup first disables the connection fields and hides the S7-only fields. Each
        /// type branch then shows what it needs. A communicator of any other type keeps that hidden
        /// layout but is still stored and subscribed.
        /// </summary>
        public CommunicatorForm(BaseCommunicator communicator,string name)
        {
            InitializeComponent();

            // Returning here leaves communicator null and skips Subscribe, so the form only
            // displays an empty layout.
            if (communicator==null)
            {
                return;
            }

            // Connection settings are shown read-only. Only the S7 branch turns data-type
            // selection back on.
            this.cmbIP.Enabled = false;
            this.txtIP.Enabled = false;
            this.txtPort.Enabled = false; 
            this.cmbDataType.Enabled = false;

            this.lblType.Visible = false;
            this.lblAddress.Visible = false;
            this.cmbType.Visible = false;
            this.txtAddress.Visible = false;
            this.lblDataType.Visible = false;
            this.cmbDataType.Visible = false;

            this.Text = name;
            // Serial ports list the port names found on the machine. The stored "地址" value is
            // shown as the COM port and "端口" as the baud rate. Only this branch shows the CRC send
            // button.
            if (communicator is UARTPort)
            {
                RJCP.IO.Ports.SerialPortStream serialPortStream = new RJCP.IO.Ports.SerialPortStream();
                string[] ports = serialPortStream.GetPortNames();
                ///遍历出计算机的所有端口，加入下拉列表框
                for (int i = 0; i < ports.Length; i++)
                {
                    cmbIP.Items.Add(ports[i]);
                }

                cmbIP.Text = communicator.CommunicatorConnections["地址"]?.ToString();
                txtPort.Text = communicator.CommunicatorConnections["端口"]?.ToString();
                txtIP.Visible = false;
                cmbIP.Visible = true;
                btnRuleSend.Visible= true;

                lblType.Visible = false;
                lblAddress.Visible = false;
                cmbType.Visible = false;
                txtAddress.Visible = false;
                lblDataType.Visible = false;
                cmbDataType.Visible = false;

                lblIP.Text = "COM口";
                lblPort.Text = "波特率";
            }
            else if (communicator is TCPClient || communicator is TCPServer)
            {
                txtIP.Text = communicator.CommunicatorConnections["地址"]?.ToString();
                txtPort.Text = communicator.CommunicatorConnections["端口"]?.ToString();

                txtIP.Visible = true;
                cmbIP.Visible = false;
                btnRuleSend.Visible = false;

                lblType.Visible = false;
                lblAddress.Visible = false;
                cmbType.Visible = false;
                txtAddress.Visible = false;
                lblDataType.Visible = false;
                cmbDataType.Visible = false;

                lblIP.Text = "地址";
                lblPort.Text = "端口";
            }
            else if (communicator is SiemensLBS7)
            {
                txtIP.Text = communicator.CommunicatorConnections["地址"]?.ToString();
                txtPort.Text = communicator.CommunicatorConnections["端口"]?.ToString();
                cmbType.Items.Clear();
                if (!string.IsNullOrEmpty(communicator.CommunicatorConnections["型号"]?.ToString()))
                {
                    cmbType.Items.Add(communicator.CommunicatorConnections["型号"]?.ToString());
                    cmbType.Text = communicator.CommunicatorConnections["型号"]?.ToString();
                }

                if (!string.IsNullOrEmpty(communicator.CommunicatorConnections["变量地址"]?.ToString()))
                {
                    txtAddress.Text = communicator.CommunicatorConnections["变量地址"]?.ToString();
                }

                cmbDataType.Items.Clear();
                cmbDataType.Items.AddRange(new string[] { "String", "Bool", "Byte", "Int", "DInt", "Real", "Double", "Word", "DWord" });

                // When no data type has been saved yet, "String" is preselected.
                if (communicator.CommunicatorConnections.Contains("数据类型"))
                {
                    cmbDataType.Text = communicator.CommunicatorConnections["数据类型"].ToString();
                }
                else
                {
                    cmbDataType.Text = "String";
                }

                txtIP.Visible = true;
                cmbIP.Visible = false;
                btnRuleSend.Visible = false;

                lblType.Visible = true;
                lblAddress.Visible = true;
                cmbType.Visible = true;
                txtAddress.Visible = true;
                lblDataType.Visible = true;
                cmbDataType.Visible = true;
                // Needed because the shared setup disabled this box above.
                cmbDataType.Enabled = true;

                lblIP.Text = "IP";
                lblPort.Text = "槽";
            }

            // Assigned only after the controls are filled. Setting txtAddress.Text and
            // cmbDataType.Text above fires their change handlers, and because communicator is
            // still null at that point, those handlers do not write the loaded values back or
            // raise CommunicatorChanged.
            this.communicator = communicator;

            Subscribe(); // 订阅通讯器的消息发送
        }

        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (communicator!=null)
            {
                // Stores the selected type under "数据类型", the key the constructor reads to
                // preselect the box next time.
                communicator.CommunicatorConnections.Add("数据类型", cmbDataType.Text); // 改数据类型之后，发送的变量类型也得同时改
                communicatorChanged(communicator);
            }
        }

        /// <summary>
        /// Detaches from the communicator so a closed form no longer receives its messages.
        /// </summary>
        private void CommunicatorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Unsubscribe();
        }

        
        /// <summary>
        /// Detaches ShowReceiveMsg, raises CommunicatorChanged, and writes the communicator back
        /// into GlobalVar.dicCommunicators. The write happens only when its CommunicatorName is
        /// already a key; new entries are never added. Any exception is only written to debug
        /// output.
        /// </summary>
        public void Unsubscribe()
        {
            try
            {
                if (communicator == null)
                {
                    return;
                }

                communicator.MessageReceived -= ShowReceiveMsg; // 取消订阅

                if (communicator != null)
                {
                    communicatorChanged(communicator);
                }

                if (GlobalVar.dicCommunicators != null && GlobalVar.dicCommunicators.Keys.Count > 0 && GlobalVar.dicCommunicators.Keys.Contains(communicator.CommunicatorName))
                {
                    GlobalVar.dicCommunicators[communicator.CommunicatorName] = communicator;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("错误: " + ex.Message);
            }
        }

        /// <summary>
        /// Removing before adding keeps exactly one handler attached, even when Subscribe is called
        /// more than once, so each message is logged once.
        /// </summary>
        public void Subscribe()
        {
            try
            {
                if (communicator == null)
                {
                    return;
                }

                communicator.MessageReceived -= ShowReceiveMsg; // 先取消订阅，防止重复事件触发
            
                communicator.MessageReceived += ShowReceiveMsg; // 订阅收到信息并在文本框中展示
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("错误: " + ex.Message);
            }

        }

        // 显示收到的消息到消息框text里
        private void ShowReceiveMsg(string strReceiveMsg)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>((msg) =>
                {
                    txtReceiveMsg.AppendText("[接收]" + DateTime.Now.ToString() + "：" + msg);
                    txtReceiveMsg.AppendText("\r\n");
                    // Moving the caret to the end before ScrollToCaret keeps the newest line in
                    // view.
                    txtReceiveMsg.SelectionStart = txtReceiveMsg.Text.Length;
                    txtReceiveMsg.ScrollToCaret();
                }), strReceiveMsg);
            }
            else
            {
                txtReceiveMsg.AppendText("[接收]" + DateTime.Now.ToString() + "：" + strReceiveMsg);
                txtReceiveMsg.AppendText("\r\n");
                txtReceiveMsg.SelectionStart = txtReceiveMsg.Text.Length;
                txtReceiveMsg.ScrollToCaret();
            }
        }

        /// <summary>
        /// Same layout as received lines, tagged "[发送]" so both directions can be told apart in one
        /// log.
        /// </summary>
        private void ShowSendMsg(string strSendMsg)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>((msg) =>
                {
                    txtReceiveMsg.AppendText("[发送]" + DateTime.Now.ToString() + "：" + msg);
                    txtReceiveMsg.AppendText("\r\n");
                    txtReceiveMsg.SelectionStart = txtReceiveMsg.Text.Length;
                    txtReceiveMsg.ScrollToCaret();
                }), strSendMsg);
            }
            else
            {
                txtReceiveMsg.AppendText("[发送]" + DateTime.Now.ToString() + "：" + strSendMsg);
                txtReceiveMsg.AppendText("\r\n");
                txtReceiveMsg.SelectionStart = txtReceiveMsg.Text.Length;
                txtReceiveMsg.ScrollToCaret();
            }
        }

        /// <summary>
        /// Used for error text. It carries a millisecond time stamp and no direction tag.
        /// </summary>
        private void ShowLogMsg(string msg)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>((message) =>
                {
                    txtReceiveMsg.AppendText($"[{DateTime.Now:HH:mm:ss.fff}] {message}\r\n");
                    txtReceiveMsg.ScrollToCaret();
                }), msg);
            }
            else
            {
                txtReceiveMsg.AppendText($"[{DateTime.Now:HH:mm:ss.fff}] {msg}\r\n");
                txtReceiveMsg.ScrollToCaret();
            }
        }

        /// <summary>
        /// Sends the text unchanged. It is logged as sent only when SendMessage returns true;
        /// otherwise the communicator's Msg is logged instead.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            if (communicator == null)
            {
                return;
            }

            if (communicator.SendMessage(txtSendMsg.Text))
            {
                ShowSendMsg(txtSendMsg.Text);
            }
            else
            {
                ShowLogMsg(communicator.Msg);
            }
        }

        private void btnRuleSend_Click(object sender, EventArgs e)
        {
            if (communicator == null)
            {
                return;
            }

            string msg = txtSendMsg.Text;

            // Tokens are separated by spaces and read as base-16 bytes. A token that is not hex,
            // or is above FF, is reported in the log and nothing is sent.
            byte[] senddata;
            try
            {
                senddata = msg.Split(' ', StringSplitOptions.RemoveEmptyEntries) // 按空格分割字符串
                     .Select(hex => Convert.ToByte(hex, 16)) // 将16进制字符串转换为字节
                     .ToArray();
            }
            catch (Exception ex)
            {
                ShowLogMsg(ex.Message);
                return;
            }

            // The CRC covers only the parsed bytes. For input "01 03" it is computed over the two
            // bytes 0x01 and 0x03.
            ushort crc = BaseCommunicator.CRC16Calculate(senddata, senddata.Length);

            // Four hex digits with a space inserted, high byte first: a CRC of 0x1A2B becomes "1A
            // 2B".
            string strcrc = crc.ToString("X4");
            strcrc = strcrc.Insert(2, " ");

            // The byte array is rebuilt from the text with the CRC appended. For "01 03" and a CRC
            // of 0x1A2B, the text "01 03 1A 2B" is converted.
            senddata = BaseCommunicator.strToHexByte(msg + " "+ strcrc);

            if (communicator.SendMessage(senddata))
            {
                ShowSendMsg(msg +" "+ strcrc);
            }
            else
            {
                ShowLogMsg(communicator.Msg);
            }
        }

        /// <summary>
        /// Runs on every keystroke, so each change writes "变量地址" and raises CommunicatorChanged
        /// once.
        /// </summary>
        private void txtAddress_TextChanged(object sender, EventArgs e)
        {
            if (communicator!=null)
            {
                communicator.CommunicatorConnections.Add("变量地址", txtAddress.Text);
                communicatorChanged(communicator);
            }
        }
    }
}
