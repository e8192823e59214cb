/*
 * Shows one camera's live images and edits, reads and writes that camera's list of Siemens S7 PLC
 * signals. Passing a serial number selects it in cmbSN, which fires the selection handler to
 * record cameraSN and hook the camera's ImageGrabbed event. The constructor then creates the
 * picture box and loads the camera's JSON config into the signal grid. Grid row i is built from
 * config.Signals[i], and the read, write and save handlers rely on that index match. Camera
 * buttons run trigger changes on background tasks, while PLC reads and writes run on the UI thread
 * through the communicator named by GlobalVar.currentCommunicators.
 */
using LB_SmartVisionCameraDevice;
using LB_SmartVisionCommon;
using LB_VisionControls;
using LB_VisionProcesses.Cameras;
using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Communicators.SiemensS7;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LB_SmartVision.Forms.Pages.MotionControlPage
{
    public partial class MotionControlFormRead : Form
    {
        /////===========
        private Dictionary<string, Dictionary<string, float>> _plcDataDict;
        private BindingList<PlcDataItem> _plcDataList;
        private BindingSource _bindingSource;

        /// <summary>
        /// Created only by the serial-number constructor; the parameterless constructor leaves it
        /// null.
        /// </summary>
        private UserPictureBox onlinePictureBox { get; set; }

        /// <summary>
        /// Current camera's PLC settings. Every reload from the JSON file replaces the whole
        /// object, so references taken earlier no longer follow later edits.
        /// </summary>
        private PlcConfig config = new PlcConfig();
        /// <summary>
        /// Holds one string row per entry of config.Signals, in the same order, and is rebuilt
        /// whenever the config is reloaded.
        /// </summary>
        private DataTable signalTable;
        private BindingSource bindingSource;

        /// <summary>
        /// Set from cmbSN and used as the stem of the per-camera JSON file name and as the inner
        /// key of GlobalVar.dicMPlcDatas.
        /// </summary>
        string cameraSN = string.Empty;
        private string Name;
        private Dictionary<string, PlcConfig> concurrentDictionary = new Dictionary<string, PlcConfig>();
        /// <summary>
        /// 通讯名称
        /// </summary>
        private string communicatorsName { get; set; }



        /// <summary>
        /// Builds only the designer controls: no camera is selected, no handler is attached and no
        /// config is loaded.
        /// </summary>
        public MotionControlFormRead()
        {
            InitializeComponent();
           
        }

        public MotionControlFormRead(string strCameraSN)
        {
            InitializeComponent();

            // With an empty serial number the form keeps its designer defaults, with no picture
            // box and an empty grid.
            if (string.IsNullOrEmpty(strCameraSN) == true)
                return;

            cmbSN.Items.Clear();
            cmbSN.Items.Add(strCameraSN);
            // Setting SelectedIndex raises cmbSN_SelectedIndexChanged at once, which sets cameraSN
            // and subscribes. LoadConfigAndSetupGrid below reads cameraSN, so this line must run
            // first.
            cmbSN.SelectedIndex = 0;

            onlinePictureBox = new UserPictureBox(uiGroupBoxImage);
            
            // Removes the designer's children so the picture box is the group box's only control
            // and fills it.
            uiGroupBoxImage.Controls.Clear();
            uiGroupBoxImage.Controls.Add(onlinePictureBox);
            onlinePictureBox.Dock = DockStyle.Fill;
            LoadConfigAndSetupGrid();
        }
        public void Unsubscribe()
        {
            try
            {

                // An unknown serial number makes the indexer throw KeyNotFoundException, which the
                // catch below logs. A null entry just returns.
                if (GlobalVar.dicCameras[cmbSN.Text] == null)
                    return;
                // 切换相机之前， 取消上一个相机的事件注册
                {
                    GlobalVar.dicCameras[cmbSN.Text].ImageGrabbed -= GetImageBllComplete;
                }



            }
            catch (Exception ex)
            {
                Debug.WriteLine("错误: " + ex.Message);
            }
        }

        public void Subscribe()
        {
            try
            {

                if (GlobalVar.dicCameras[cmbSN.Text] == null)
                    return;
                // 切换相机之前， 取消上一个相机的事件注册
                {
                    // Removing before adding leaves exactly one handler attached, even when
                    // Subscribe runs again for the same camera. Removing a handler that is not
                    // attached does nothing.
                    GlobalVar.dicCameras[cmbSN.Text].ImageGrabbed -= GetImageBllComplete;
                }

                GlobalVar.dicCameras[cmbSN.Text].ImageGrabbed += GetImageBllComplete;


            }
            catch (Exception ex)
            {
                Debug.WriteLine("错误: " + ex.Message);
            }
        }

        private void GetImageBllComplete(object sender, CameraEventArgs e)
        {
            // Frames without a bitmap are ignored.
            if (e.Bitmap == null) return;
            lock (e.Bitmap)
            {
               
                if (this.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has assigned the image, so the lock on the
                    // bitmap is held for the whole assignment.
                    this.Invoke(new Action(() =>
                    {

                        onlinePictureBox.Image = e.Bitmap;



                    }));
                }
                else
                {
                    onlinePictureBox.Image = e.Bitmap;
                }
            }
        }
        private void uiButtonGrabOnce_Click(object sender, EventArgs e)
        {

            if (GlobalVar.dicCameras[cmbSN.Text] == null)
                return;
            // Camera calls run on a thread-pool task so the button click returns at once.
            Task.Factory.StartNew(() =>
            {
                // Trigger mode is set to software before the single grab; the returned image is
                // discarded and 3000 is passed as the grab timeout.
                GlobalVar.dicCameras[cmbSN.Text].SetTriggerMode(TriggerMode.On, TriggerSource.Software);

                GlobalVar.dicCameras[cmbSN.Text].GetImageWithSoftTrigger(out _, 3000);
            });
        }

        private void uiButtonCloseSoftGrab_Click(object sender, EventArgs e)
        {
            if (GlobalVar.dicCameras[cmbSN.Text] == null)
                return;
            Task.Factory.StartNew(() =>
            {
                // Grabbing is stopped, switched to software trigger, then restarted, so the camera
                // waits for software triggers afterwards.
                GlobalVar.dicCameras[cmbSN.Text].StopGrabbing();
                GlobalVar.dicCameras[cmbSN.Text].SetTriggerMode(TriggerMode.On, TriggerSource.Software);
                GlobalVar.dicCameras[cmbSN.Text].StartGrabbing();
            });


        }

        private void uiButtonHardGrabWithPLC_Click(object sender, EventArgs e)
        {

            if (GlobalVar.dicCameras[cmbSN.Text] == null)
                return;
            Task.Factory.StartNew(() =>
            {
                // The Line0 hardware trigger is set first, then grabbing is stopped and restarted
                // in hard-trigger mode on the same line.
                GlobalVar.dicCameras[cmbSN.Text].SetTriggerMode(TriggerMode.On, TriggerSource.Line0);
                GlobalVar.dicCameras[cmbSN.Text].StopGrabbing();
                GlobalVar.dicCameras[cmbSN.Text].StartWith_HardTriggerModel(TriggerSource.Line0);
            });
        }

        private void cmbSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            cameraSN = cmbSN.Text;
            // Shows "Camera" plus the SN property; an unknown key throws here, because this
            // handler has no catch.
            textBoxName.Text = "Camera" + GlobalVar.dicCameras[cmbSN.Text].SN;
            Subscribe();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The current communicator and product are copied into config before the dialog opens,
            // so the dialog edits them together with the signals.
            config.CommunicatorsName = GlobalVar.currentCommunicators;
            config.ProductName = GlobalVar.strProductName;
            using (var form = new ConfigForm(config, GlobalVar.allMPlcDataPath + "\\" + cameraSN + ".json"))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // After OK the config is re-read from the same file, and the grid is rebuilt
                    // so its rows match the new signal list.
                    config = S7ConfigService.LoadConfig(GlobalVar.allMPlcDataPath + "\\" + cameraSN + ".json");
                    LoadConfigAndSetupGrid();
                    UpdateConnectionStatus();
                }
            }
        }
        /// <summary>
        /// 辅助方法：将 DataGridView 中的字符串转换为实际数据类型
        /// </summary>
        private object? ConvertValue(string dataType, string valueStr)
        {
            // Maps S7 type names to .NET types: Int is a 16-bit short, DInt a 32-bit int and Real
            // a float.
            switch (dataType)
            {
                case "Bool":
                    // bool.TryParse accepts "true" or "false" in any letter case; "1" and "0" are
                    // also accepted below.
                    if (bool.TryParse(valueStr, out bool bVal)) return bVal;
                    // 兼容 0/1 写法
                    if (valueStr == "1") return true;
                    if (valueStr == "0") return false;
                    throw new Exception("无效的布尔值");

                // Parse throws on bad or out-of-range text, for example "300" for Byte. The
                // exception reaches the caller's catch.
                case "Byte": return byte.Parse(valueStr);
                case "Int": return short.Parse(valueStr);
                case "DInt": return int.Parse(valueStr);
                // float.Parse follows the current culture's decimal separator.
                case "Real": return float.Parse(valueStr);
                case "String": return valueStr;
                default: throw new NotSupportedException("不支持的类型: " + dataType);
            }
        }

        private void LoadConfigAndSetupGrid()
        {
            // 加载配置
            config = S7ConfigService.LoadConfig(GlobalVar.allMPlcDataPath + "\\" + cameraSN + ".json");


            // Registers the loaded config in the shared settings under Name, replacing any earlier
            // entry with that key.
            if (GlobalVar.allPlcSettings.Keys.Contains(Name))
            {

                GlobalVar.allPlcSettings[Name] = config;
            }
            else
            {

                GlobalVar.allPlcSettings.TryAdd(Name, config);
            }

            // 初始化 DataGridView
            signalTable = new DataTable();
            signalTable.Columns.Add("SignalName", typeof(string));
            signalTable.Columns.Add("Address", typeof(string));
            signalTable.Columns.Add("Value", typeof(string));
            foreach (var sig in config.Signals)
            {
                // Example: Area "DB", DbNumber 10, ByteOffset 4, BitOffset 0 gives "DB10.DB4.0";
                // Area "M", byte 2, bit 3 gives "M2.3". A null Area adds no prefix.
                string addrStr = $"{sig.Area ?? ""}";
                if (sig.Area == "DB") addrStr += $"{sig.DbNumber}.DB";
                addrStr += $"{sig.ByteOffset}.{sig.BitOffset}";
                // The Value cell starts empty, so a write before any read or typing skips every
                // signal.
                signalTable.Rows.Add(sig.SignalName, addrStr, "");
            }
            // A new table and BindingSource replace the old ones, so values typed before a reload
            // are lost.
            bindingSource = new BindingSource();
            bindingSource.DataSource = signalTable;
            this.dgvSignals.DataSource = bindingSource;

            // 重命名列
            this.dgvSignals.Columns["SignalName"].HeaderText = "信号名称";
            this.dgvSignals.Columns["SignalName"].ReadOnly = true;
            this.dgvSignals.Columns["Address"].HeaderText = "PLC 地址";
            this.dgvSignals.Columns["Address"].ReadOnly = true;
            this.dgvSignals.Columns["Value"].HeaderText = "当前值"; // 这一列是核心
            // The values typed here are what 一键设置 writes.
            this.dgvSignals.Columns["Value"].ReadOnly = false;
            UpdateConnectionStatus();
            this.dgvSignals.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSignals.ForeColor = System.Drawing.Color.Black; // 设置为黑色


        }
        /// <summary>
        /// 辅助方法：更新连接状态显示
        /// </summary>
        private void UpdateConnectionStatus()
        {
            // The status text shows the IP stored in config, not one read from the communicator.
            // The cast throws if the current communicator is not a SiemensLBS7.
            if (((SiemensLBS7)GlobalVar.dicCommunicators[GlobalVar.currentCommunicators]) != null && ((SiemensLBS7)GlobalVar.dicCommunicators[GlobalVar.currentCommunicators]).bConnected)
            {
                lblStatus.Text = "已连接: " + config.PlcIpAddress;
                lblStatus.ForeColor = System.Drawing.Color.Green;
            }
            else
            {
                lblStatus.Text = "未连接";
                lblStatus.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// 一键读取：读取所有信号
        /// </summary>
        private void btnOneClickRead_Click(object sender, EventArgs e)
        {
            if (((SiemensLBS7)GlobalVar.dicCommunicators[GlobalVar.currentCommunicators])
                == null || !((SiemensLBS7)GlobalVar.dicCommunicators[GlobalVar.currentCommunicators]).bConnected)
            {
                MessageBox.Show("请先连接 PLC", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                for (int i = 0; i < config.Signals.Count; i++)
                {
                    var sig = config.Signals[i];
                    // Signals are read one at a time in config order.
                    object val = ((SiemensLBS7)GlobalVar.dicCommunicators[GlobalVar.currentCommunicators]).ReadSignal(sig);
                    // A null result becomes an empty string. The value is stored both in config,
                    // which Save persists, and in the matching grid row.
                    config.Signals[i].Value = val?.ToString() ?? "";
                    signalTable.Rows[i]["Value"] = config.Signals[i].Value;
                }
            }
            catch (Exception ex)
            {
                // The first failure ends the loop; rows already read keep their new values.
                MessageBox.Show("批量读取失败: " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 一键设置:写入表格中所有非空数值
        /// </summary>
        private void btnOneClickSetting_Click(object sender, EventArgs e)
        {
            if (((SiemensLBS7)GlobalVar.dicCommunicators[GlobalVar.currentCommunicators]) == null
                || !((SiemensLBS7)GlobalVar.dicCommunicators[GlobalVar.currentCommunicators]).bConnected)
            {
                MessageBox.Show("请先连接 PLC", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                int writeCount = 0;
                for (int i = 0; i < config.Signals.Count; i++)
                {
                    var sig = config.Signals[i];
                    // Values come from the grid. Typed values are not copied into config.Signals,
                    // so only values from reads reach the saved file.
                    var valueStr = signalTable.Rows[i]["Value"]?.ToString();

                    // 只有表格中有值才执行写入
                    if (!string.IsNullOrEmpty(valueStr))
                    {
                        // A conversion or write failure jumps to the catch. Writes already sent
                        // stay in the PLC, and the count message is not shown.
                        object targetVal = ConvertValue(sig.DataType, valueStr);
                        ((SiemensLBS7)GlobalVar.dicCommunicators[GlobalVar.currentCommunicators]).WriteSignal(sig, targetVal);
                        writeCount++;
                    }
                }
                MessageBox.Show($"批量写入完成，成功写入 {writeCount} 个信号。", "写入结果", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("批量写入失败: " + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Writes the per-camera file that LoadConfigAndSetupGrid reads.
            S7ConfigService.SaveConfig(config, GlobalVar.allMPlcDataPath + "\\" + cameraSN + ".json");
            // Updates the shared map from product name to serial number to config, creating the
            // product's inner dictionary if it is missing.
            if (GlobalVar.dicMPlcDatas.ContainsKey(config.ProductName))
            {
                if (GlobalVar.dicMPlcDatas[config.ProductName].ContainsKey(cameraSN))
                {
                    GlobalVar.dicMPlcDatas[config.ProductName][cameraSN] = config;
                }
                else
                {
                    GlobalVar.dicMPlcDatas[config.ProductName].TryAdd(cameraSN, config);
                }
            }
            else
            {

                Dictionary<string, PlcConfig> cameraConfigs = new Dictionary<string, PlcConfig>();
                cameraConfigs.TryAdd(cameraSN, config);
                GlobalVar.dicMPlcDatas.TryAdd(config.ProductName, cameraConfigs);

            }
            // The whole map is saved to the combined file and read back, which replaces
            // GlobalVar.dicMPlcDatas with the loaded instance.
            ConfigManager<Dictionary<string, Dictionary<string, PlcConfig>>>.SaveConfig(GlobalVar.dicMPlcDatas, GlobalVar.allMPlcDatasPath);
            GlobalVar.dicMPlcDatas = ConfigManager<Dictionary<string, Dictionary<string, PlcConfig>>>.LoadConfig(GlobalVar.allMPlcDatasPath);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form's own cleanup.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

    }
}
