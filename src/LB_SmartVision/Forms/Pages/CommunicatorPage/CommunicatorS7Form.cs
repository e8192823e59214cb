
/*
 * Shows and edits the signal list of one Siemens S7 communicator. The two-argument constructor
 * fills the connection fields, stores the communicator, hooks its MessageReceived event, and loads
 * the JSON signal config for the given name into a DataTable bound to the grid. Batch buttons and
 * the grid's context menu cast the communicator to SiemensLBS7 and call ReadSignal or WriteSignal,
 * logging each step into txtReceiveMsg. Row i of signalTable always describes config.Signals[i],
 * because both are rebuilt from the same list in the same order. On closing, the handler is
 * removed, CommunicatorChanged is raised, and the communicator is stored back into
 * GlobalVar.dicCommunicators.
 */
using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Communicators.SiemensS7;


using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LB_SmartVision.Forms.Pages.CommunicatorPage
{
    public partial class CommunicatorS7Form : Form
    {
        /// <summary>
        /// Set by LoadConfigAndSetupGrid and replaced after the config dialog; its Signals list is
        /// indexed in parallel with signalTable's rows.
        /// </summary>
        private PlcConfig config;
        /// <summary>
        /// Has the columns SignalName, Address and Value. Only Value is editable, and batch write
        /// reads what the user typed there.
        /// </summary>
        private DataTable signalTable;
        private BindingSource bindingSource;

        /// <summary>
        /// Stays null after the parameterless constructor. It is assigned only near the end of the
        /// two-argument constructor, after the connection fields are filled.
        /// </summary>
        BaseCommunicator communicator { get;set; }
        /// <summary>
        /// This field, not the form's inherited Control.Name, is read by the config code. It is the
        /// key in GlobalVar.allPlcSettings and the JSON file name under allPlcSettingPath.
        /// </summary>
        private string Name;
        public event CommunicatorS7Change CommunicatorChanged;

        /// <summary>
        /// Raises CommunicatorChanged only when at least one handler is attached.
        /// </summary>
        private void communicatorChanged(BaseCommunicator communicator)
        {
            if (CommunicatorChanged != null)
            {
                CommunicatorChanged(communicator);
            }
        }

        /// <summary>
        /// Nothing has set communicator at this point, so the null check returns after clearing
        /// cmbType. No event is hooked and no config or grid is loaded.
        /// </summary>
        public CommunicatorS7Form()
        {
            InitializeComponent();
            cmbType.Items.Clear();
            if (communicator == null) return;

            if(!string.IsNullOrEmpty(communicator.CommunicatorConnections["型号"]?.ToString()))
            {
                cmbType.Items.Add(communicator.CommunicatorConnections["型号"]?.ToString());
            }


        }
        /// <summary>
        /// A null communicator returns right after InitializeComponent, leaving the designer
        /// defaults and no grid. Otherwise the address fields are disabled, and the model row is
        /// shown only for a SiemensLBS7.
        /// </summary>
        public CommunicatorS7Form(BaseCommunicator communicator, string name)
        {
            InitializeComponent();
            if (communicator is null) return;
            cmbIP.Enabled = false;
            txtIP.Enabled = false;
            txtPort.Enabled = false;
            lblType.Visible= false;
            cmbType.Visible= false;
            Name = name;
            this.Text = name;
            // For a SiemensLBS7, the connection dictionary entries 地址, 端口 and 型号 fill the
            // read-only IP, port and model fields. The port label is then relabelled.
            if(communicator is SiemensLBS7)
            {
                txtIP.Text = communicator.CommunicatorConnections["地址"]?.ToString();
                txtPort.Text = communicator.CommunicatorConnections["端口"]?.ToString();
                cmbType.Items.Clear();
                // The stored model is added as the only item so that setting cmbType.Text selects
                // it. A DropDownList combo box only shows text that matches an item.
                if (!string.IsNullOrEmpty(communicator.CommunicatorConnections["型号"]?.ToString()))
                {
                    cmbType.Items.Add(communicator.CommunicatorConnections["型号"]?.ToString());
                    cmbType.Text = communicator.CommunicatorConnections["型号"]?.ToString();
                }

                txtIP.Visible = true;
                cmbIP.Visible = false;
                lblType.Visible= true;
                cmbType.Visible= true;
                lblIP.Text = "IP";
                lblPort.Text = "槽";
            }
            // Must come before Subscribe and LoadConfigAndSetupGrid. The latter calls
            // UpdateConnectionStatus, which reads communicator.bConnected.
            this.communicator = communicator;


            Subscribe();
            LoadConfigAndSetupGrid();
        }
        private void CommunicatorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Unsubscribe();
        }
        /// <summary>
        /// Any existing GlobalVar.dicCommunicators entry under CommunicatorName is overwritten with
        /// this communicator; a missing key is never added. Exceptions go only to debug output, so
        /// closing the form still proceeds.
        /// </summary>
        public void Unsubscribe()
        {
            try
            {
                // 注销事件，防止内存泄漏
                if (communicator == null) return;
                communicator.MessageReceived -= ShowReceiveMsg;

                if(communicator!= null)
                {
                    communicatorChanged(communicator);
                    if (GlobalVar.dicCommunicators != null && GlobalVar.dicCommunicators.Keys.Count > 0
                        && GlobalVar.dicCommunicators.Keys.Contains(communicator.CommunicatorName))
                        GlobalVar.dicCommunicators[communicator.CommunicatorName] = communicator;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("错误: " + ex.Message);
            }
        }
        public void Subscribe()
        {
            try
            {
                if (communicator == null) return;
                // Removing before adding keeps exactly one ShowReceiveMsg handler, however often
                // Subscribe runs. Removing a delegate that is not attached does nothing.
                communicator.MessageReceived -= ShowReceiveMsg;
                communicator.MessageReceived += ShowReceiveMsg;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("错误: " + ex.Message);
            }
        }

        /// <summary>
        /// MessageReceived may fire off the UI thread. Invoke marshals the append synchronously, so
        /// the raising thread waits until the text is written. Moving the caret to the end and
        /// scrolling keeps the newest line visible.
        /// </summary>
        private void ShowReceiveMsg(string strReceiveMsg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>((msg) =>
                {
                    this.txtReceiveMsg.AppendText("[接收]" + DateTime.Now.ToString() + "：" + msg);
                    this.txtReceiveMsg.AppendText("\r\n");
                    this.txtReceiveMsg.SelectionStart = this.txtReceiveMsg.Text.Length;
                    this.txtReceiveMsg.ScrollToCaret();
                }), strReceiveMsg);
            }
            else
            {
                this.txtReceiveMsg.AppendText("[接收]" + DateTime.Now.ToString() + "：" + strReceiveMsg);
                this.txtReceiveMsg.AppendText("\r\n");
                this.txtReceiveMsg.SelectionStart = this.txtReceiveMsg.Text.Length;
                this.txtReceiveMsg.ScrollToCaret();
            }
        }
        /// <summary>
        /// Same layout as ShowReceiveMsg but tagged as sent; batch write logs every signal through
        /// it, including skipped empty ones.
        /// </summary>
        private void ShowSendMsg(string strSendMsg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>((msg) =>
                {
                    this.txtReceiveMsg.AppendText("[发送]" + DateTime.Now.ToString() + "：" + msg);
                    this.txtReceiveMsg.AppendText("\r\n");
                    this.txtReceiveMsg.SelectionStart = this.txtReceiveMsg.Text.Length;
                    this.txtReceiveMsg.ScrollToCaret();
                }), strSendMsg);
            }
            else
            {
                this.txtReceiveMsg.AppendText("[发送]" + DateTime.Now.ToString() + "：" + strSendMsg);
                this.txtReceiveMsg.AppendText("\r\n");
                this.txtReceiveMsg.SelectionStart = this.txtReceiveMsg.Text.Length;
                this.txtReceiveMsg.ScrollToCaret();
            }
        }
        /// <summary>
        /// Timestamps to the millisecond with no direction tag; batch read logs each value through
        /// it.
        /// </summary>
        private void ShowLogMsg(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(message =>
                {
                    this.txtReceiveMsg.AppendText("[" + DateTime.Now.ToString("HH:mm:ss.fff") + "] " + message + "\r\n");
                    this.txtReceiveMsg.ScrollToCaret();
                }), msg);
            }
            else
            {
                this.txtReceiveMsg.AppendText("[" + DateTime.Now.ToString("HH:mm:ss.fff") + "] " + msg + "\r\n");
                this.txtReceiveMsg.ScrollToCaret();
            }
        }

        /// <summary>
        /// Reads the signals in list order. Each result is stored both in config.Signals[i].Value
        /// and in grid row i. The first exception stops the loop and shows one error box; rows read
        /// before it keep their new values.
        /// </summary>
        private void btnReadAll_Click(object sender, EventArgs e)
        {
            if (communicator == null || !communicator.bConnected)
            {
                MessageBox.Show("请先连接 PLC", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                for (int i = 0; i < config.Signals.Count; i++)
                {
                    SignalConfig s = config.Signals[i];
                    object val = ((SiemensLBS7)communicator).ReadSignal(s);
                    // A null read becomes "" here, whereas the log line below shows the bare name
                    // and colon.
                    config.Signals[i].Value = val?.ToString()??"";
                    signalTable.Rows[i]["Value"] = config.Signals[i].Value;
                    ShowLogMsg(s.SignalName + "：" + val?.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("批量读取失败: " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Empty Value cells are skipped but still logged, so count only counts cells that had
        /// text. Example: values "1", "" and "3.5" give two writes, count 2 and three log lines. An
        /// exception aborts the remaining signals and suppresses the completion message.
        /// </summary>
        private void btnWriteAll_Click(object sender, EventArgs e)
        {
            if (communicator == null || !communicator.bConnected)
            {
                MessageBox.Show("请先连接 PLC", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                int count = 0;
                // 提取所有有效的待写入信号
                for (int i = 0; i < config.Signals.Count; i++)
                {
                    SignalConfig s = config.Signals[i];
                    string valStr = signalTable.Rows[i]["Value"]?.ToString();

                    if (!string.IsNullOrEmpty(valStr))
                    {
                        // 转换数据格式
                        object parsedValue = ConvertValue(s.DataType, valStr);
                        ((SiemensLBS7)communicator).WriteSignal(s, parsedValue);
                        count++;
                    }
                    ShowSendMsg(s.SignalName + "：" + valStr);
                }
                MessageBox.Show($"批量写入完成，成功写入 {count} 个信号。", "写入结果", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("批量写入失败: " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stamps the form's name and the current product name onto config before the dialog edits
        /// it. On OK the file is read back and the table rebuilt, so every Value cell starts empty
        /// again.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            config.CommunicatorsName = Name;
            config.ProductName = GlobalVar.strProductName;
            using (ConfigForm f = new ConfigForm(config, GlobalVar.allPlcSettingPath + "\\"+Name+".json"))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    config = S7ConfigService.LoadConfig(GlobalVar.allPlcSettingPath + "\\" + Name + ".json");
                    LoadConfigAndSetupGrid();
                    UpdateConnectionStatus();
                }
            }
        }
        /// <summary>
        /// Maps S7 type names to .NET types: Int to short, DInt to int, Real to float. Parse throws
        /// on bad or out-of-range text, for example "300" for Byte overflows. Bool accepts "true"
        /// or "false" in any case plus "1" and "0"; "2" throws.
        /// </summary>
        private object ConvertValue(string dataType, string valueStr)
        {
            switch (dataType)
            {
                case "Bool":
                    if (bool.TryParse(valueStr, out bool b)) return b;
                    // 也支持 0 和 1
                    if (valueStr == "1") return true;
                    if (valueStr == "0") return false;
                    throw new Exception("无效的布尔值");
                case "Byte": return byte.Parse(valueStr);
                case "Int": return short.Parse(valueStr);
                case "DInt": return int.Parse(valueStr);
                case "Real": return float.Parse(valueStr);
                case "String": return valueStr;
                default: throw new NotSupportedException("不支持的类型: " + dataType);
            }
        }

        /// <summary>
        /// Each call reloads the JSON file and updates or adds the entry in
        /// GlobalVar.allPlcSettings. It then saves the whole dictionary to allPlcSettingsPath
        /// before rebuilding the grid from scratch.
        /// </summary>
        private void LoadConfigAndSetupGrid()
        {
            // 加载配置
            config = S7ConfigService.LoadConfig(GlobalVar.allPlcSettingPath+"\\"+Name + ".json");
            if (GlobalVar.allPlcSettings.Keys.Contains(Name))
            { GlobalVar.allPlcSettings[Name] = config; }
            else
            {GlobalVar.allPlcSettings.TryAdd(Name, config); }
            // 持久化保存
            LB_SmartVisionCommon.ConfigManager<Dictionary<string, PlcConfig>>.SaveConfig(GlobalVar.allPlcSettings, GlobalVar.allPlcSettingsPath);

            signalTable = new DataTable();
            signalTable.Columns.Add("SignalName", typeof(string));
            signalTable.Columns.Add("Address", typeof(string));
            signalTable.Columns.Add("Value", typeof(string));

            foreach (var sig in config.Signals)
            {
                // Example: Area "DB", DbNumber 1, ByteOffset 10 and BitOffset 2 give "DB1.DB10.2".
                // Area "M" with byte 5 and bit 0 gives "M5.0", and a null Area yields just "10.2".
                string addrStr = sig.Area ?? "";
                if (sig.Area == "DB") addrStr += $"{sig.DbNumber}.DB";
                addrStr += $"{sig.ByteOffset}.{sig.BitOffset}";

                signalTable.Rows.Add(sig.SignalName, addrStr, "");
            }

            // The grid auto-generates columns named after the DataTable columns, which is why the
            // lines below can look them up by name.
            bindingSource = new BindingSource();
            bindingSource.DataSource = signalTable;
            dgvSignals.DataSource = bindingSource;

            dgvSignals.Columns["SignalName"].HeaderText = "信号名称"; dgvSignals.Columns["SignalName"].ReadOnly = true;
            dgvSignals.Columns["Address"].HeaderText = "PLC 地址"; dgvSignals.Columns["Address"].ReadOnly = true;
            dgvSignals.Columns["Value"].HeaderText = "当前值"; dgvSignals.Columns["Value"].ReadOnly = false;

            UpdateConnectionStatus();

            // 列宽自适应
            dgvSignals.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

        }

        /// <summary>
        /// The connected text shows config.PlcIpAddress, not the IP shown in txtIP.
        /// </summary>
        private void UpdateConnectionStatus()
        {
            if (communicator != null && communicator.bConnected)
            {
                lblStatus.Text = "已连接: " + config.PlcIpAddress;
                lblStatus.ForeColor = Color.Green;
            }
            else
            {
                lblStatus.Text = "未连接";
                lblStatus.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Returns null with no current row, and for rows past the signal list, such as the
        /// grid's blank new-row line. The row's place in signalTable, not in the (possibly
        /// sorted) grid, gives its signal.
        /// </summary>
        private SignalConfig GetSelectedSignal()
        {
            if (dgvSignals.CurrentRow == null) return null;
            int idx = dgvSignals.CurrentRow.DataBoundItem is DataRowView row ? signalTable.Rows.IndexOf(row.Row) : -1;
            if (idx >= 0 && idx < config.Signals.Count) return config.Signals[idx];
            return null;
        }

        /// <summary>
        /// Only a present but disconnected communicator is rejected. Unlike batch read, the value
        /// goes only into the current grid row, after the message box closes; config.Signals is not
        /// updated.
        /// </summary>
        private void menuReadSignal_Click(object sender, EventArgs e)
        {
            var s = GetSelectedSignal();
            if (s == null) return;

            if (communicator != null && !communicator.bConnected)
            {
                MessageBox.Show("请先连接 PLC");
                return;
            }

            try
            {
                object val = ((SiemensLBS7)communicator).ReadSignal(s);
                MessageBox.Show($"信号 [{s.SignalName}] 当前值: {val}", "读取结果");
                ((DataRowView)dgvSignals.CurrentRow.DataBoundItem).Row["Value"] = val?.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("读取失败: " + ex.Message);
            }
        }

        /// <summary>
        /// The written value is not put back into the grid; only a success or error box reports the
        /// result.
        /// </summary>
        private void menuWriteSignal_Click(object sender, EventArgs e)
        {
            var s = GetSelectedSignal();
            if (s == null) return;

            if (communicator != null && !communicator.bConnected)
            {
                MessageBox.Show("请先连接 PLC");
                return;
            }

            string input = Microsoft.VisualBasic.Interaction.InputBox($"请输入要写入 {s.SignalName} 的值 ({s.DataType})", "写入信号", "");
            // InputBox returns an empty string on Cancel, so cancelling and confirming an empty
            // box both skip the write.
            if (string.IsNullOrEmpty(input)) return;

            try
            {
                object val = ConvertValue(s.DataType, input);
                ((SiemensLBS7)communicator).WriteSignal(s, val);
                MessageBox.Show("写入成功");
            }
            catch (Exception ex)
            {
                MessageBox.Show("写入失败: " + ex.Message);
            }
        }


    }
}
