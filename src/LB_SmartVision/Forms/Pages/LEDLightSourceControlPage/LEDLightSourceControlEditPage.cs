/*
 * Drives a page for editing an LED light controller's serial-port settings and setting brightness
 * on four channels. On Load it fills the combo boxes from the machine's ports and the Parity and
 * StopBits enums, and restores any settings saved for the first port from the shared
 * GlobalVar.dicSerialPort. The combo handlers and InitParams copy the selections into one
 * LEDControlParams object. Add and Save put a copy of it into the dictionary under its port name
 * and write the whole dictionary to GlobalVar.AllSerialPortPath; Remove deletes that entry.
 * Opening and closing go through LEDControlSerialPort, whose status and data events are routed to
 * the UI thread, and changing a channel's value calls SetIntensity for that channel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using LB_SmartVisionCommon;
using Newtonsoft.Json;

namespace LB_SmartVision.Forms.Pages.LEDLightSourceControlPage
{

    /// <summary>
    /// 光源设置编辑页面
    /// </summary>
    public partial class LEDLightSourceControlEditPage : UserControl
    {

        // 声明一个委托类型 // 事件参数：日志信息和日志类型
        public Action<string, LogInfoType> LogInfo;

        /// <summary>
        /// The page's single working settings object: the combo handlers and InitParams write into
        /// it, the port object receives it before opening or saving, and it is the only row the
        /// grid shows.
        /// </summary>
        LEDControlParams LEDControlParams = new LEDControlParams();

        /// <summary>
        /// One port object per page; every Open, Close and SetIntensity call in this page goes
        /// through it.
        /// </summary>
        LEDControlSerialPort controlSerialPort = new LEDControlSerialPort();

        public LEDLightSourceControlEditPage()
        {
            this.Name = "LEDLightSourceControlEditPage";
            this.Text = "光源控制配置";
            InitializeComponent();
            // Subscribed right after InitializeComponent so the label and text boxes these
            // handlers touch already exist.
            controlSerialPort.serialProtStatus += ControlSerialPort_serialProtStatus;
            controlSerialPort.serialProtDataReceived += ControlSerialPort_serialProtDataReceived;

            // In WinForms a size of 0,0 means no limit, so both lines leave the grid free to take
            // whatever size its docking gives it.
            dataGridView1.MinimumSize = new Size(0, 0);
            dataGridView1.MaximumSize = new Size(0, 0);
        }

        /// <summary>
        /// 控制器的回复显示在接收框（回复在串口线程上到达）
        /// </summary>
        private void ControlSerialPort_serialProtDataReceived(string strInfo)
        {
            // Each reply goes on its own line in the receive box, after any text already there.
            OnUIThread(() => rtxtReceive.AppendText($"{strInfo}\r\n"));
        }

        /// <summary>
        /// 串口打开或关闭后显示在状态栏
        /// </summary>
        private void ControlSerialPort_serialProtStatus(bool status)
        {
            OnUIThread(() => lbStatus.Text = "状态：" + (status ? "已打开" : "已关闭"));
        }

        /// <summary>
        /// From another thread, BeginInvoke queues the action on the UI thread and returns without
        /// waiting; on the UI thread the action runs at once.
        /// </summary>
        private void OnUIThread(Action action)
        {
            if (InvokeRequired) BeginInvoke(action); else action();
        }

        /// <summary>
        /// 移除串口设置
        /// </summary>
        private void btnSerialPortRemove_Click(object sender, EventArgs e)
        {
            // The key is whatever port is selected now, because cobPortName_SelectedIndexChanged
            // keeps PortName in step with the combo box; if no entry exists, nothing is removed
            // but the file is still rewritten.
            if (GlobalVar.dicSerialPort.ContainsKey(LEDControlParams.PortName))
            {
                GlobalVar.dicSerialPort.Remove(LEDControlParams.PortName);
            }

            ConfigManager<Dictionary<string, LEDControlParams>>.SaveConfig(GlobalVar.dicSerialPort, GlobalVar.AllSerialPortPath);

            // The grid still shows the page's current settings, not the dictionary's contents, so
            // removing an entry leaves the displayed row unchanged.
            LoadLEDParamsToGrid(LEDControlParams);

        }

        /// <summary>
        /// 向全局串口参数列表中添加串口参数
        /// </summary>
        private void btnSerialPortAdd_Click(object sender, EventArgs e)
        {
            if (InitParams())
            {
                // The dictionary holds at most one entry per port name. A second Add for the same
                // port overwrites that entry.
                // A copy goes under the key: the page keeps changing its own settings object.
                LEDControlParams saved = JsonConvert.DeserializeObject<LEDControlParams>(JsonConvert.SerializeObject(LEDControlParams));
                if (!GlobalVar.dicSerialPort.ContainsKey(LEDControlParams.PortName))
                {
                    GlobalVar.dicSerialPort.TryAdd(LEDControlParams.PortName, saved);
                }
                else
                {
                    GlobalVar.dicSerialPort[LEDControlParams.PortName] = saved;
                }

                // Writes the whole dictionary, not just the changed entry, so every port's saved
                // settings end up in the one file.
                ConfigManager<Dictionary<string, LEDControlParams>>.SaveConfig(GlobalVar.dicSerialPort, GlobalVar.AllSerialPortPath);

                LoadLEDParamsToGrid(LEDControlParams);
            }
            else
            {
                // Shown when any of the five combo boxes is empty, as reported by InitParams.
                MessageBox.Show("串口设置参数存在异常，请检查串口设置参数！");
            }

        }

        /// <summary>
        /// 将设置参数保存到Json
        /// </summary>

        private void btnSerialPortSave_Click(object sender, EventArgs e)
        {
            if (InitParams())
            {
                // Unlike Add, Save also hands the page's settings to the port object, so the next
                // Open uses them.
                controlSerialPort.LEDControlParams = this.LEDControlParams;
                // A copy goes under the key: the page keeps changing its own settings object.
                LEDControlParams saved = JsonConvert.DeserializeObject<LEDControlParams>(JsonConvert.SerializeObject(LEDControlParams));
                if (!GlobalVar.dicSerialPort.ContainsKey(LEDControlParams.PortName))
                {
                    GlobalVar.dicSerialPort.TryAdd(LEDControlParams.PortName, saved);
                }
                else
                {
                    GlobalVar.dicSerialPort[LEDControlParams.PortName] = saved;
                }

                ConfigManager<Dictionary<string, LEDControlParams>>.SaveConfig(GlobalVar.dicSerialPort, GlobalVar.AllSerialPortPath);

                LoadLEDParamsToGrid(LEDControlParams);
            }

            else
            {
                MessageBox.Show("串口设置参数存在异常，请检查串口设置参数！");
            }

        }

        /// <summary>
        /// 打开串口
        /// </summary>
        private void btnOpenPort_Click(object sender, EventArgs e)
        {
            // Settings are pushed from the combo-driven object without running InitParams. If the
            // port is already open it is closed and reopened, with a 100 ms pause that blocks the
            // UI thread, so that new settings take effect.
            controlSerialPort.LEDControlParams = this.LEDControlParams;
            if (!controlSerialPort.serialPort.IsOpen)
            {
                controlSerialPort.OpenPort();
            }
            else
            {
                controlSerialPort.ClosePort();
                Thread.Sleep(100);
                controlSerialPort.OpenPort();
            }
        }

        /// <summary>
        /// 关闭串口
        /// </summary>
        private void btnClosePort_Click(object sender, EventArgs e)
        {
            controlSerialPort.ClosePort();
        }

        private void LEDLightSourceControlEditPage_Load(object sender, EventArgs e)
        {

            // Both branches do the same thing: reload from the file when it exists, otherwise
            // leave the dictionary as it is, which may still be null.
            if (GlobalVar.dicSerialPort == null)
            {
                if (File.Exists(GlobalVar.AllSerialPortPath))
                {
                    GlobalVar.dicSerialPort = ConfigManager<Dictionary<string, LEDControlParams>>.LoadConfig(GlobalVar.AllSerialPortPath);
                }
            }
            else
            {
                if (File.Exists(GlobalVar.AllSerialPortPath))
                {
                    GlobalVar.dicSerialPort = ConfigManager<Dictionary<string, LEDControlParams>>.LoadConfig(GlobalVar.AllSerialPortPath);
                }
            }

            #region 初始化串口参数选择下拉框项
            //查找计算机的端口号，并添加到下拉列表中
            cobPortName.Items.Clear();
            cobPortName.Items.AddRange(SerialPort.GetPortNames());

            cobParityBit.Items.Clear();
            // Items are the enum names in value order (None, Odd, Even, Mark, Space), so index 1
            // below is Odd.
            foreach (object s in Enum.GetValues(typeof(Parity)))
                cobParityBit.Items.Add(s.ToString());

            cobStopBit.Items.Clear();
            // Gives None, One, Two, OnePointFive in value order, so index 1 below is One.
            foreach (object x in Enum.GetValues(typeof(StopBits)))
                cobStopBit.Items.Add(x.ToString());


            // With no ports on the machine the method stops here, so no defaults are chosen and
            // the grid is never filled.
            if (cobPortName.Items.Count > 0)
            {
                cobPortName.SelectedIndex = 0;
            }
            else
            {
                return;
            }

            if (cobParityBit.Items.Count > 0)
            {
                // Saved settings are looked up only for the first port in the list. Example: with
                // ports COM1 and COM3 and an entry saved for COM1, its parity, stop bits, data
                // bits and baud rate are restored; otherwise the defaults are Odd, One, 8 and
                // 19200.
                if (GlobalVar.dicSerialPort != null && GlobalVar.dicSerialPort.Count > 0 && GlobalVar.dicSerialPort.ContainsKey(cobPortName.Text))
                {
                    cobParityBit.Text = GlobalVar.dicSerialPort[cobPortName.Text].Parity.ToString();
                }
                else
                {
                    cobParityBit.SelectedIndex = 1;
                }

            }

            if (cobStopBit.Items.Count > 1)
            {
                if (GlobalVar.dicSerialPort != null && GlobalVar.dicSerialPort.Count > 0 && GlobalVar.dicSerialPort.ContainsKey(cobPortName.Text))
                {
                    cobStopBit.Text = GlobalVar.dicSerialPort[cobPortName.Text].StopBit.ToString();
                }
                else
                {
                    cobStopBit.SelectedIndex = 1;
                }
            }

            if (GlobalVar.dicSerialPort != null && GlobalVar.dicSerialPort.Count > 0 && GlobalVar.dicSerialPort.ContainsKey(cobPortName.Text))
            {
                cobDataBit.Text = GlobalVar.dicSerialPort[cobPortName.Text].DataBit.ToString();
                cobBaudRate.Text = GlobalVar.dicSerialPort[cobPortName.Text].BaudRate.ToString();
            }
            else
            {
                // Index 0 is the only data-bit item, 8, and index 1 of the baud list is 19200.
                cobDataBit.SelectedIndex = 0;
                cobBaudRate.SelectedIndex = 1;
            }
            #endregion

            // The grid is built from the page's LEDControlParams, which holds only what the combo
            // handlers have copied into it so far.
            LoadLEDParamsToGrid(LEDControlParams);
        }

        private void cobPortName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LEDControlParams.PortName = cobPortName.Text.Trim();
        }

        private void cobBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both number conversions throw on non-numeric text; the drop-down lists only offer
            // the numeric items added in the designer.
            this.LEDControlParams.BaudRate = Convert.ToInt32(cobBaudRate.Text.Trim());
        }

        private void cobDataBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LEDControlParams.DataBit = Convert.ToInt16(cobDataBit.Text.Trim());
        }

        private void cobStopBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enum.Parse takes the item text, which is an enum name added during Load, so it maps
            // straight back to the value.
            this.LEDControlParams.StopBit = (StopBits)Enum.Parse(typeof(StopBits), cobStopBit.Text);
        }

        private void cobParityBit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LEDControlParams.Parity = (Parity)Enum.Parse(typeof(Parity), cobParityBit.Text);
        }

        /// <summary>
        /// 初始化串口的参数
        /// </summary>
        /// <returns></returns>
        private bool InitParams()
        {
            //初始化参数
            if (!string.IsNullOrEmpty(cobPortName.Text.Trim()))
            {
                // Checks run in order: port, baud rate, data bits, stop bits, parity. The first
                // empty box returns false, and fields checked before it have already been written.
                // Example: an empty parity box leaves the new port, baud, data and stop values in
                // LEDControlParams and still returns false.
                this.LEDControlParams.PortName = cobPortName.Text.Trim();
            }
            else
            {
                return false;
            }
            if (!string.IsNullOrEmpty(cobBaudRate.Text.Trim()))
            {
                this.LEDControlParams.BaudRate = Convert.ToInt32(cobBaudRate.Text.Trim());
            }
            else
            {
                return false;
            }
            if (!string.IsNullOrEmpty(cobDataBit.Text.Trim()))
            {
                this.LEDControlParams.DataBit = Convert.ToInt16(cobDataBit.Text.Trim());
            }
            else
            {
                return false;
            }
            if (!string.IsNullOrEmpty(cobStopBit.Text.Trim()))
            {
                this.LEDControlParams.StopBit = (StopBits)Enum.Parse(typeof(StopBits), cobStopBit.Text);
            }
            else
            {
                return false;
            }
            if (!string.IsNullOrEmpty(cobParityBit.Text.Trim()))
            {
                this.LEDControlParams.Parity = (Parity)Enum.Parse(typeof(Parity), cobParityBit.Text);
            }
            else
            {
                return false;
            }
            return true;

        }

        private void trackBarCH1_Scroll(object sender, EventArgs e)
        {
            // Setting Value raises the numeric box's ValueChanged, which sends the command; the
            // handler then sets the track bar back to the same value, which does not raise Scroll,
            // so there is no loop.
            nupdSetValueCH1.Value = trackBarCH1.Value;
        }

        private void trackBarCH2_Scroll(object sender, EventArgs e)
        {
            nupdSetValueCH2.Value = trackBarCH2.Value;
        }

        private void trackBarCH3_Scroll(object sender, EventArgs e)
        {
            nupdSetValueCH3.Value = trackBarCH3.Value;
        }

        private void trackBarCH4_Scroll(object sender, EventArgs e)
        {
            nupdSetValueCH4.Value = trackBarCH4.Value;
        }

        private void LoadLEDParamsToGrid(LEDControlParams param)
        {
            // A new table with a single row is built on every call, so the grid shows one settings
            // object and never a list.
            DataTable dt = new DataTable();
            dt.Columns.Add("端口号");
            dt.Columns.Add("波特率");
            dt.Columns.Add("数据位");
            dt.Columns.Add("停止位");
            dt.Columns.Add("奇偶效验位");
            dt.Columns.Add("发送的指令");

            DataRow dr = dt.NewRow();
            dr["端口号"] = param.PortName;
            dr["波特率"] = param.BaudRate.ToString();
            dr["数据位"] = param.DataBit.ToString();
            dr["停止位"] = param.StopBit.ToString();
            dr["奇偶效验位"] = param.Parity.ToString();
            // All stored channel commands are joined with semicolons into a single cell.
            dr["发送的指令"] = string.Join(";", param.SendData);
            dt.Rows.Add(dr);
            dataGridView1.DataSource = dt;
            // Column widths are fitted to the new contents, because assigning DataSource rebuilds
            // the columns.
            dataGridView1.AutoResizeColumns();
            dataGridView1.ForeColor = Color.Black;
            dataGridView1.Dock = DockStyle.Fill;//数据表永远填满grid
        }

        private void nupdSetValueCH1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the slider in step when the number is typed rather than dragged.
                trackBarCH1.Value = Convert.ToInt32(nupdSetValueCH1.Value);
                // The value SetIntensity returns for channel 1 is written to the receive box;
                // strRend is then read from the port object to fill the command entry.
                rtxtReceive.AppendText($"{controlSerialPort.SetIntensity("1", nupdSetValueCH1.Value.ToString())}\r\n");
                // TryAdd writes only when CH1 has no entry yet, and the send box then echoes
                // whatever SendData holds for CH1.
                LEDControlParams.SendData.TryAdd("CH1", controlSerialPort.strRend.ToString());
                rtxtSend.AppendText($"{LEDControlParams.SendData["CH1"]}\r\n");
                // Moving the caret to the end and scrolling keeps the newest line visible in both
                // boxes.
                rtxtSend.Select(rtxtSend.TextLength, 0);
                rtxtSend.ScrollToCaret();
                rtxtReceive.Select(rtxtReceive.TextLength, 0);
                rtxtReceive.ScrollToCaret();
            }
            catch
            {
            }
        }

        private void nupdSetValueCH2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same steps as channel 1, for channel 2.
                trackBarCH2.Value = Convert.ToInt32(nupdSetValueCH2.Value);
                rtxtReceive.AppendText($"{controlSerialPort.SetIntensity("2", nupdSetValueCH2.Value.ToString())}\r\n");
                LEDControlParams.SendData.TryAdd("CH2", controlSerialPort.strRend.ToString());
                rtxtSend.AppendText($"{LEDControlParams.SendData["CH2"]}\r\n");
                rtxtSend.Select(rtxtSend.TextLength, 0);
                rtxtSend.ScrollToCaret();
                rtxtReceive.Select(rtxtReceive.TextLength, 0);
                rtxtReceive.ScrollToCaret();
            }
            catch
            {

            }
        }

        private void nupdSetValueCH3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same steps as channel 1, for channel 3.
                trackBarCH3.Value = Convert.ToInt32(nupdSetValueCH3.Value);
                rtxtReceive.AppendText($"{controlSerialPort.SetIntensity("3", nupdSetValueCH3.Value.ToString())}\r\n");
                LEDControlParams.SendData.TryAdd("CH3", controlSerialPort.strRend.ToString());
                rtxtSend.AppendText($"{LEDControlParams.SendData["CH3"]}\r\n");
                rtxtSend.Select(rtxtSend.TextLength, 0);
                rtxtSend.ScrollToCaret();
                rtxtReceive.Select(rtxtReceive.TextLength, 0);
                rtxtReceive.ScrollToCaret();
            }
            catch
            {

            }
        }

        private void nupdSetValueCH4_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same steps as channel 1, for channel 4.
                trackBarCH4.Value = Convert.ToInt32(nupdSetValueCH4.Value);
                rtxtReceive.AppendText($"{controlSerialPort.SetIntensity("4", nupdSetValueCH4.Value.ToString())}\r\n");
                LEDControlParams.SendData.TryAdd("CH4", controlSerialPort.strRend.ToString());
                rtxtSend.AppendText($"{LEDControlParams.SendData["CH4"]}\r\n");
                rtxtSend.Select(rtxtSend.TextLength, 0);
                rtxtSend.ScrollToCaret();
                rtxtReceive.Select(rtxtReceive.TextLength, 0);
                rtxtReceive.ScrollToCaret();
            }
            catch
            {

            }
        }

        private void LEDLightSourceControlEditPage_Resize(object sender, EventArgs e)
        {
            // Repaints the grid so it redraws at the page's new size.
            dataGridView1.Refresh();
        }
    }

}
