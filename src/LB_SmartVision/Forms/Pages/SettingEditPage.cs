/*
 * Lets the user manage vision processes and the communication settings that trigger them, with all
 * state kept in the shared GlobalVar dictionaries. On every paint, the Paint handler rebuilds a
 * list of UserItem tiles from GlobalVar.dicProcesses, and each tile's two menu entries are wired
 * to RenameEvent and DeleteEvent. LoadData builds the grid's columns and rows from
 * GlobalVar.dicProcessSetting, which is keyed by row index. The add button stores a default
 * setting and reloads the grid, while the save button rebuilds the whole dictionary from the grid
 * rows before VisionForm.SaveAllProcessSetting persists it. The other tabs host the run, layout
 * and CSV child pages.
 */
using LB_VisionControls;
using LB_VisionControls.Forms;
using LB_VisionProcesses;
using LB_VisionProcesses.Communicators;
using LB_SmartVision.Forms.Pages.ProcessPage;
using LB_SmartVision.Forms.Pages.SettingPage;
using LB_SmartVision.ProcessRun;
using System.Collections.Concurrent;

namespace LB_SmartVision.Forms.Pages
{
    public partial class SettingEditPage : UserControl
    {
        /// <summary>
        /// Raised with the process name once DeleteEvent has removed the tile, the dictionary entry
        /// and the folder, so a host can close the page belonging to that process.
        /// </summary>
        public event RemoveSettingPage OnRemoveSettingPage;

        /// <summary>
        /// The null check lets a deletion finish even when no host has subscribed.
        /// </summary>
        private void removeSettingPage(string name)
        {
            if (OnRemoveSettingPage != null)
            {
                OnRemoveSettingPage(name);
            }
        }

        /// <summary>
        /// Optional log sink. Every call site uses ?.Invoke, so leaving it null turns logging off.
        /// </summary>
        public Action<string, LogInfoType>? LogInfo;

        /// <summary>
        /// The child pages are created once with this control, and the constructor docks each one
        /// into its own tab page.
        /// </summary>
        private RunSettingPage RunSettingPage = new RunSettingPage();
        private LayoutPage LayoutPage = new LayoutPage();

        private CsvPage CsvPage = new CsvPage();


        #region 窗体事件
        /// <summary>
        /// InitializeComponent must run before the DataError subscription and the Controls.Add
        /// calls, because it creates dataGridView and the tab pages they use.
        /// </summary>
        public SettingEditPage()
        {
            Name = "SettingEditPage";

            Text = "流程设置";
            InitializeComponent();
            dataGridView.DataError += dataGridView_DataError;

            pageSetting.Controls.Add(RunSettingPage);
            RunSettingPage.Dock = DockStyle.Fill;
            pageLayout.Controls.Add(LayoutPage);
            LayoutPage.Dock = DockStyle.Fill;
            pageCsv.Controls.Add(CsvPage);
            CsvPage.Dock = DockStyle.Fill;

            dataGridView.ForeColor =Color.Black;
        }

        /// <summary>
        /// The rebuild lives in Paint, so anything that calls Invalidate, such as
        /// btnAddProcess_Click, refreshes the tiles from the current contents of dicProcesses.
        /// </summary>
        private void SettingEditPage_Paint(object sender, PaintEventArgs e)
        {
            RunSettingPage.LoadFromJson("");

            // The panel is emptied first because this runs on every paint. Without the clear, each
            // repaint would add a duplicate set of items. The removed items are disposed.
            List<Control> oldItems = uiFlowLayoutPanel1.Controls.Cast<Control>().ToList();
            uiFlowLayoutPanel1.Controls.Clear();
            oldItems.ForEach(item => item.Dispose());


            // With no processes, the method returns here, so LoadData is not called and the grid
            // keeps whatever it showed before. The grid is loaded on the first paint only, so a
            // repaint keeps edits that are not saved yet; 添加 reloads it.
            if (GlobalVar.dicProcesses.Count <= 0) return;

     
           // Keys are sorted with NaturalStringComparer, so the tile order does not depend on the
           // dictionary's enumeration order.
           List<string> procNamesSort = GlobalVar.dicProcesses.Keys.OrderBy(k => k, new NaturalStringComparer()).ToList();

            foreach (string name in procNamesSort)
            {
                // The tile shows the OK rate with a percent sign. A Rate_OK of 95 gives the text
                // "[95%]".
                string _ok = GlobalVar.dicProcesses[name].Rate_OK.ToString() + "%";

                // _ok always ends in "%", so only an empty name can pass this test. It leaves the
                // whole handler: later tiles are not added and LoadData is not reached.
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(_ok))
                {
                    return;
                }

                // The labels follow the same order as the handlers that LoadFlowEvent attaches to
                // MenuItem1 and MenuItem2.
                UserItem flow = new UserItem(new string[]
                                              {
                                                  "重命名",
                                                  "移除",
                                              });

                // The tile's Name must equal the dictionary key, because RenameEvent and
                // DeleteEvent find the tile for a process by comparing against this Name.
                flow.Name = name;
                flow.Text = "[" + _ok + "]";
                // Only a Result equal to true shows pass; every other value shows fail.
                if (GlobalVar.dicProcesses[name].Result == true)
                {
                    flow.state = State.pass;
                }
                else
                {
                    flow.state = State.fail;
                }


           

                // Each new tile gets its handlers here, and DeleteEvent detaches them through
                // RemoveFlowEvent when a tile is removed.
                LoadFlowEvent(flow);

                uiFlowLayoutPanel1.Controls.Add(flow);
            }

            if (dataGridView.Columns.Count == 0) LoadData();
        }

        /// <summary>
        /// The name is built from the current count and extended until it is free. With three
        /// processes it tries "流程3", then "流程3副本", then "流程3副本副本", and so on.
        /// </summary>
        private void btnAddProcess_Click(object sender, EventArgs e)
        {
            string procName = "流程" + GlobalVar.dicProcesses.Count.ToString();
            while (GlobalVar.dicProcesses.ContainsKey(procName))
            {
                procName += "副本";
            }
            if (string.IsNullOrEmpty(procName)) return;

            // The new ProcessRunBll receives the shared camera and communicator dictionaries; the
            // key was just checked as free.
            GlobalVar.dicProcesses.TryAdd(procName, new ProcessRunBll(procName, GlobalVar.dicCameras, GlobalVar.dicCommunicators));
            LogInfo?.Invoke($"添加流程[{procName}]成功", LogInfoType.PASS);
            // Invalidate raises Paint, and the Paint handler rebuilds the flow list with the new
            // process. The grid's process lists are rebuilt when a cell is edited.
            this.Invalidate();
        }
        #endregion



        #region 功能函数


        /// <summary>
        /// Paired with RemoveFlowEvent. Both must name the same handler methods, or the -= in
        /// RemoveFlowEvent would not detach what was attached here.
        /// </summary>
        private void LoadFlowEvent(UserItem flow)
        {



            flow.MenuItem1ClickedEvent += RenameEvent;
            flow.MenuItem2ClickedEvent += DeleteEvent;


        }
        private void RemoveFlowEvent(UserItem flow)
        {


            flow.MenuItem1ClickedEvent -= RenameEvent;
            flow.MenuItem2ClickedEvent -= DeleteEvent;

        }

        //重命名事件
        private void RenameEvent(string Name, string Text)

        {
            // 创建RenameForm实例
            RenameForm renameForm = new RenameForm(Name, true);

            // 显示RenameForm
            renameForm.ShowDialog();
            // bRename is false when the dialog was closed without confirming, and nothing changes
            // in that case.
            if (renameForm.bRename == false) return;
            //修改名称
            if (GlobalVar.dicProcesses.ContainsKey(renameForm.strNewName))
            {
                // A name that is already a key is refused, which keeps process names unique across
                // the tiles and the dictionary.
                MessageBox.Show("命名重复!", "异常");
                return;
            }
            // Scans every tile and acts only on the one whose Name matches the Name argument.
            for (int i = 0; i < uiFlowLayoutPanel1.Controls.Count; i++)
            {

                UserItem flow = (UserItem)uiFlowLayoutPanel1.Controls[i];

                string oldName = flow.Name;
                if (oldName != Name)
                    continue;
                // The tile gets the new name here. The dictionary entry moves only if the process
                // exists under its old name and its Save call returns true.
                flow.Name = renameForm.strNewName;

                #region 改变流程名

                if (GlobalVar.dicProcesses.ContainsKey(oldName))
                    if (GlobalVar.dicProcesses[oldName].Save(out string errStr))
                    {
                        // Moves the process entry from the old key to the new key in dicProcesses.
                        GlobalVar.dicProcesses.TryRename(oldName, renameForm.strNewName);
                    }

                #endregion

                // Repaints the tile so it reflects the renamed state.
                flow.Refresh();
            }
        }

        //删除事件
        private void DeleteEvent(string Name, string Text)
        {
            // 检查流程数量,至少保留一个流程
            if (uiFlowLayoutPanel1.Controls.Count <= 1)
            {
                // Counts tiles, not dictionary entries, so the last remaining tile cannot be
                // deleted.
                MessageBox.Show("至少保留一个流程");
                return;
            }

            // Exceptions thrown inside the Invoke delegate come back through Invoke, so a failed
            // folder delete ends up in the ERROR log together with the process name.
            try
            {
                // 切换到UI线程
                this.Invoke(new Action(() =>
                {
                    // 遍历所有流程项
                    for (int i = 0; i < uiFlowLayoutPanel1.Controls.Count; i++)
                    {
                        UserItem flow = (UserItem)uiFlowLayoutPanel1.Controls[i];

                        string flowName = flow.Name;

                        if (flowName != Name)
                            continue;

                        // Only Yes deletes; No and Cancel both leave the process untouched. The
                        // order afterwards is: detach handlers, remove the tile, remove the
                        // dictionary entry, delete the folder, then notify the host.
                        DialogResult result = MessageBox.Show($"确定要删除[{flowName}]？该操作是不可恢复的", "删除确认", MessageBoxButtons.YesNoCancel);

                        if (result == DialogResult.Yes)
                        {
                            // 移除流程事件
                            RemoveFlowEvent(flow);

                            // 从界面移除控件
                            uiFlowLayoutPanel1.Controls.Remove(uiFlowLayoutPanel1.Controls[i]);

                            // 从字典中移除流程
                            GlobalVar.dicProcesses.TryRemove(flowName, out _);

                            // 删除对应的目录
                            string folderPath = (GlobalVar.allProcessPath + flowName);
                            // The folder path is allProcessPath and the process name joined with
                            // no separator, so allProcessPath has to end with one for the path to
                            // point inside it.
                            if (Directory.Exists(folderPath))
                            {
                                // The true argument deletes recursively, removing every file and
                                // subfolder of the process.
                                Directory.Delete(folderPath, true);
                            }


                            // The host is notified last, after the process is already gone from
                            // the dictionary and the disk.
                            removeSettingPage(flowName);

                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                LogInfo?.Invoke($"删除流程[{Name}]失败:{ex.Message}", LogInfoType.ERROR);
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch. The column order is fixed: 0 TableName, 1
        /// TriggerComName, 2 TriggerString, 3 PassComName, 4 PassString, 5 ErrorComName, 6
        /// ErrorString, 7 RetestTimes, 8 ConnectProcess, 9 ConnectResult. CellBeginEdit and the
        /// save handler read cells by these indexes.
        /// </summary>
        private void LoadData()
        {
            // 取消允许用户添加行
            dataGridView.AllowUserToAddRows = false;
            // 清除现有的数据网格视图的列和行
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();
            // 设置数据网格视图的数据源为null，以便重新加载数据
            dataGridView.DataSource = null;

            // 创建并配置流程名列
            DataGridViewComboBoxColumn tableNameColumn = new DataGridViewComboBoxColumn();
            tableNameColumn.HeaderText = "流程名";
            tableNameColumn.Name = "TableName";
            // "无" comes first in every combo column, so a setting that names no communicator or
            // process still matches an item.
            tableNameColumn.Items.Add("无"); // 添加一个空选项
            foreach (var process in GlobalVar.dicProcesses.Keys)
            {
                tableNameColumn.Items.Add(process);
            }
            dataGridView.Columns.Add(tableNameColumn);

            // 创建并配置触发通讯列

            DataGridViewComboBoxColumn triggerComNameColumn = new DataGridViewComboBoxColumn();
            triggerComNameColumn.HeaderText = "触发通讯";
            triggerComNameColumn.Name = "TriggerComName";
            triggerComNameColumn.Items.Add("无");
            foreach (var com in GlobalVar.dicCommunicators.Keys)
            {
                triggerComNameColumn.Items.Add(com);
            }
            // Only the trigger column lists cameras next to communicators. The pass and fail
            // columns list communicators alone.
            foreach (var com in GlobalVar.dicCameras.Keys)
            {
                triggerComNameColumn.Items.Add(com);
            }

            dataGridView.Columns.Add(triggerComNameColumn);
            // 创建并配置触发字符串列
            dataGridView.Columns.Add("TriggerString", "触发字符");

            // 创建并配置成功通讯列
            DataGridViewComboBoxColumn passComNameColumn = new DataGridViewComboBoxColumn();
            passComNameColumn.HeaderText = "成功通讯";
            passComNameColumn.Name = "PassComName";
            passComNameColumn.Items.Add("无");
            foreach (var com in GlobalVar.dicCommunicators.Keys)
            {
                passComNameColumn.Items.Add(com);
            }
            dataGridView.Columns.Add(passComNameColumn);
            dataGridView.Columns.Add("PassString", "成功字符");

            // 创建并配置失败通讯列
            DataGridViewComboBoxColumn errorComNameColumn = new DataGridViewComboBoxColumn();
            errorComNameColumn.HeaderText = "失败通讯";
            errorComNameColumn.Name = "ErrorComName";
            errorComNameColumn.Items.Add("无");
            foreach (var com in GlobalVar.dicCommunicators.Keys)
            {
                errorComNameColumn.Items.Add(com);
            }
            dataGridView.Columns.Add(errorComNameColumn);
            dataGridView.Columns.Add("ErrorString", "失败字符");
            dataGridView.Columns.Add("RetestTimes", "重测次数");
            dataGridView.Columns.Add("ConnectProcess", "关联流程");

            // 创建并配置关联结果列
            DataGridViewButtonColumn connectResultColumn = new DataGridViewButtonColumn();
            connectResultColumn.HeaderText = "关联结果";
            connectResultColumn.Name = "ConnectResult";
            connectResultColumn.Text = "未关联";
            connectResultColumn.UseColumnTextForButtonValue = false; // 不使用单元格文本作为按钮文本
            dataGridView.Columns.Add(connectResultColumn);

            // 按照流程顺序填充数据
            foreach (var item in GlobalVar.dicProcessSetting.OrderBy(kvp => kvp.Key))
            {
                var setting = item.Value;
                // The indexer throws if a key is missing. The add and save handlers both store all
                // ten keys, so settings created by this control always have them.
                var proc = setting["流程名"];
                string strTriggerCom = setting["触发通讯"];
                string strTriggerString = setting["触发字符"];
                string strPassCom = setting["成功通讯"];
                string strPassString = setting["成功字符"];
                string strErrorCom = setting["失败通讯"];
                string strErrorString = setting["失败字符"];
                string strTestTimes = setting["重测次数"];
                string strConnectProcess = setting["关联流程"];

                // 获取关联结果
                string strConnectResult = setting["关联结果"];

                // A blank or whitespace-only result is shown as "未关联".
                if (string.IsNullOrEmpty(strConnectResult) || strConnectResult.Trim() == "")
                {
                    strConnectResult = "未关联";
                }
                // The trigger is replaced only when its name is in neither dictionary and both
                // dictionaries are non-empty. For example, "COM9", with communicators {"TCP1"} and
                // cameras {"Cam1"}, becomes "TCP1", and the new value is written back into the
                // setting. "无" is kept as is.
                if (!GlobalVar.dicCommunicators.ContainsKey(strTriggerCom) && GlobalVar.dicCommunicators.Count > 0 && !GlobalVar.dicCameras.ContainsKey(strTriggerCom) && GlobalVar.dicCameras.Count > 0)
                {
                    if (strTriggerCom != "无")
                    {
                        strTriggerCom = GlobalVar.dicCommunicators.ElementAt(0).Key;
                    }
                    setting["触发通讯"] = strTriggerCom;
                }
                // Same fallback for the pass communicator, checked against communicators only. It
                // applies whenever at least one communicator exists.
                if (!GlobalVar.dicCommunicators.ContainsKey(strPassCom) && GlobalVar.dicCommunicators.Count > 0)
                {
                    if (strPassCom != "无")
                    {
                        strPassCom = GlobalVar.dicCommunicators.ElementAt(0).Key;
                    }
                    setting["成功通讯"] = strPassCom;
                }
                if (!GlobalVar.dicCommunicators.ContainsKey(strErrorCom) && GlobalVar.dicCommunicators.Count > 0)
                {
                    if (strErrorCom != "无")
                    {
                        strErrorCom = GlobalVar.dicCommunicators.ElementAt(0).Key;
                    }
                    setting["失败通讯"] = strErrorCom;

                }
                // Values are passed in column order 0 to 8. The button column at index 9 is filled
                // separately through its cell Value.
                int rowIndex = dataGridView.Rows.Add(proc, strTriggerCom, strTriggerString, strPassCom, strPassString, strErrorCom, strErrorString, strTestTimes, strConnectProcess);
                // The button shows this per-row value, so each row shows its own linked output or
                // "未关联".
                dataGridView.Rows[rowIndex].Cells["ConnectResult"].Value = strConnectResult;
            }
        }

        #region dataGridView

        /// <summary>
        /// Grid data errors are dropped instead of thrown, for example when a combo cell holds a
        /// value its item list lacks.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false; // 防止异常被抛出
        }


        /// <summary>
        /// Before a combo cell opens, its item list is refilled from the current dictionaries, so
        /// processes or communicators added since LoadData show up. Column 0 gets process keys
        /// only, without "无". Columns 3 and 5 are filled by the first communicator block and then
        /// cleared again by the last block, so they end with "无" plus communicators only, while
        /// column 1 keeps the cameras.
        /// </summary>
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 0 && dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] != null && dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell tableNameCell)
            {
                tableNameCell.Items.Clear();
                foreach (var process in GlobalVar.dicProcesses.Keys)
                {
                    tableNameCell.Items.Add(process);
                }
            }
            // 如果是触发通讯和成功/失败通讯列，需要动态更新下拉框的选项
            if ((e.ColumnIndex == 1 || e.ColumnIndex == 3 || e.ColumnIndex == 5) &&
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] != null &&
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell comComboBoxCell)
            {
                comComboBoxCell.Items.Clear();    // 清空所有选项
                comComboBoxCell.Items.Add("无");
                // 重新添加下拉选项
                foreach (var com in GlobalVar.dicCommunicators.Keys)
                {
                    comComboBoxCell.Items.Add(com);
                }
                foreach (var com in GlobalVar.dicCameras.Keys)
                {
                    comComboBoxCell.Items.Add(com);
                }
            }
            if ((e.ColumnIndex == 3 || e.ColumnIndex == 5) &&
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] != null &&
                dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell passFailComboBoxCell)
            {
                passFailComboBoxCell.Items.Clear();    // 清空所有选项
                passFailComboBoxCell.Items.Add("无");
                // 重新添加下拉选项
                foreach (var com in GlobalVar.dicCommunicators.Keys)
                {
                    passFailComboBoxCell.Items.Add(com);
                }
            }

        }
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }


        private void dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // 获取当前正在删除的行
            DataGridViewRow row = e.Row;
            // The process name is used only in the log message and is null when the cell has no
            // value.
            string strProc = row.Cells[0]?.Value?.ToString();
            // 弹出询问框，确认是否删除
            DialogResult result = MessageBox.Show("确定要删除？该操作是不可恢复的", "删除确认", MessageBoxButtons.YesNo);

            // 如果用户选择取消，就中止删除操作
            if (result == DialogResult.No)
            {
                e.Cancel = true;
            }
            else
            {
                LogInfo?.Invoke($"流程[{strProc}]删除触发设置", LogInfoType.INFO);
                // The setting is keyed by the row index, matching the keys used by the add and
                // save handlers; the settings after it move up one key, as their rows do.
                GlobalVar.dicProcessSetting.TryRemove(e.Row.Index, out _);
                // Deleting row 1 out of rows 0, 1 and 2 removes key 1, then moves key 2 to key 1.
                // The loop stops because key 3 does not exist.
                for (int i = e.Row.Index + 1; GlobalVar.dicProcessSetting.TryRemove(i, out var next); i++)
                    GlobalVar.dicProcessSetting[i - 1] = next;
            }
        }
        #endregion

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Reacts only to the button column and to real rows; header clicks have RowIndex
                // -1.
                if (e.ColumnIndex == dataGridView.Columns["ConnectResult"].Index && e.RowIndex >= 0)
                {
                    // 获取当前行的流程名
                    string processName = dataGridView.Rows[e.RowIndex].Cells["TableName"].Value?.ToString();

                    // A row with no process selected does nothing. A name that is not in
                    // dicProcesses, such as "无", throws and is swallowed by the catch below.
                    if (string.IsNullOrEmpty(processName)) return;

                    // The selection form is given the chosen process's input and output mappings.
                    ProcessOutputsSelectForm outputsSelectForm = new ProcessOutputsSelectForm(
                        GlobalVar.dicProcesses[processName].dicInputsMapping,
                        GlobalVar.dicProcesses[processName].dicOutputsMapping
                        , "");

                    outputsSelectForm.ShowDialog();
                    // An empty selection leaves the stored result and the cell unchanged.
                    // Otherwise the setting under the row index and the visible cell are updated
                    // together.
                    if (!string.IsNullOrEmpty(outputsSelectForm.SelectedOutput))
                    {
                        // 保存结果到字典
                        GlobalVar.dicProcessSetting[e.RowIndex]["关联结果"] = outputsSelectForm.SelectedOutput;

                        // 更新单元格显示
                        dataGridView.Rows[e.RowIndex].Cells["ConnectResult"].Value = outputsSelectForm.SelectedOutput;
                    }
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// The dictionary is rebuilt from the grid rows after being cleared, so rows deleted in the
        /// grid do not survive a save. Each key is row.Index, so skipped rows leave gaps; for
        /// example, valid rows 0 and 2 with an empty row 1 give keys 0 and 2.
        /// </summary>
        private void btnSaveProcessSetting_Click(object sender, EventArgs e)
        {

            //保存dataGridView.Rows数据到字典
            GlobalVar.dicProcessSetting.Clear();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.IsNewRow) continue;// 跳过新行
                // Rows with fewer than three cells, or with no process value, are not saved.
                if (row.Cells.Count < 3 || row.Cells[0].Value == null) continue;// 跳过无效行
                                                                                // 创建字典存储行数据
                var dic = new ConcurrentDictionary<string, string>();

                // All ten keys are added first, so every saved setting has every key that LoadData
                // indexes; the values are overwritten below.
                dic.TryAdd("流程名", "");
                dic.TryAdd("触发通讯", "");
                dic.TryAdd("触发字符", "");
                dic.TryAdd("成功通讯", "");
                dic.TryAdd("成功字符", "");
                dic.TryAdd("失败通讯", "");
                dic.TryAdd("失败字符", "");
                dic.TryAdd("重测次数", "");
                dic.TryAdd("关联流程", "");
                dic.TryAdd("关联结果", "");



                // Cells are read by the fixed column order that LoadData builds. A null cell
                // becomes "", except column 9, which becomes "未关联".
                int cellIndex = 0;

                cellIndex = 0;
                string procName = row.Cells[cellIndex].Value == null ? "" : row.Cells[cellIndex].Value.ToString();
                cellIndex = 1;
                string strTriggerCom = row.Cells[cellIndex].Value == null ? "" : row.Cells[cellIndex].Value.ToString();
                cellIndex = 2;
                string strTriggerString = row.Cells[cellIndex].Value == null ? "" : row.Cells[cellIndex].Value.ToString();
                cellIndex = 3;
                string strPassCom = row.Cells[cellIndex].Value == null ? "" : row.Cells[cellIndex].Value.ToString();
                cellIndex = 4;
                string strPassString = row.Cells[cellIndex].Value == null ? "" : row.Cells[cellIndex].Value.ToString();
                cellIndex = 5;
                string strErrorCom = row.Cells[cellIndex].Value == null ? "" : row.Cells[cellIndex].Value.ToString();
                cellIndex = 6;
                string strErrorString = row.Cells[cellIndex].Value == null ? "" : row.Cells[cellIndex].Value.ToString();
                cellIndex = 7;
                string strTestTimes = row.Cells[cellIndex].Value == null ? "" : row.Cells[cellIndex].Value.ToString();
                cellIndex = 8;
                string strConnectProcess = row.Cells[cellIndex].Value == null ? "" : row.Cells[cellIndex].Value.ToString();
                cellIndex = 9;
                string strConnectResult = row.Cells[cellIndex].Value == null ? "未关联" : row.Cells[cellIndex].Value.ToString();
                dic["流程名"] = procName;
                dic["触发通讯"] = strTriggerCom;
                dic["触发字符"] = strTriggerString;
                dic["成功通讯"] = strPassCom;
                dic["成功字符"] = strPassString;
                dic["失败通讯"] = strErrorCom;
                dic["失败字符"] = strErrorString;
                dic["重测次数"] = strTestTimes;
                dic["关联流程"] = strConnectProcess;
                dic["关联结果"] = strConnectResult;
                GlobalVar.dicProcessSetting.TryAdd(row.Index, dic);
            }

            // Persistence is done by VisionForm.SaveAllProcessSetting. On false the user sees a
            // message and an ERROR is logged, but dicProcessSetting has already been replaced with
            // the grid contents.
            if (!VisionForm.SaveAllProcessSetting())
            {
                MessageBox.Show("保存失败!", "异常");
                LogInfo?.Invoke($"保存流程失败", LogInfoType.ERROR);
                return;
            }
            LogInfo?.Invoke($"保存流程成功", LogInfoType.PASS);
        }

        #endregion

        /// <summary>
        /// Adds a default setting directly to the dictionary and reloads the grid from it. Because
        /// LoadData rebuilds every row from the stored settings, unsaved grid edits are replaced by
        /// what the dictionary holds.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {


            // 获取第一个流程名称
            string procName = string.Empty;
            if (GlobalVar.dicProcesses.Count > 0)
            {
                // The first key in dictionary enumeration order, which can differ from the sorted
                // order of the tiles. It stays empty when no process exists.
                procName = GlobalVar.dicProcesses.Keys.ToList()[0];
            }
            ConcurrentDictionary<string, string> dic = new ConcurrentDictionary<string, string>();
            // 获取第一个通讯名称
            string com = string.Empty;
            if (string.IsNullOrEmpty(com))
            {
                if (GlobalVar.dicCommunicators.Count > 0)
                {
                    // With no communicators, the trigger, pass and fail names stay empty.
                    com = GlobalVar.dicCommunicators.ElementAt(0).Key;
                }
            }
  
            dic.TryAdd("流程名", procName);
            dic.TryAdd("触发通讯", com);
            // Fixed default strings that the user can edit in the grid before saving.
            dic.TryAdd("触发字符", "79 00 03 FF");
            dic.TryAdd("成功通讯", com);
            dic.TryAdd("成功字符", "57 42 5F 4F 4B");
            dic.TryAdd("失败通讯", com);
            dic.TryAdd("失败字符", "57 42 5F 4E 47");
            dic.TryAdd("重测次数", "0");
            dic.TryAdd("关联流程", "");
            dic.TryAdd("关联结果", "未关联");
            // The key is the current row count; with three rows the new setting gets key 3 and
            // shows up last once LoadData sorts by key.
            GlobalVar.dicProcessSetting.TryAdd(dataGridView.Rows.Count, dic);
            LogInfo?.Invoke($"流程[{procName}]新建触发设置", LogInfoType.INFO);
            LoadData();
        }
    }
}
