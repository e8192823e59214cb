/*
 * Shows user records in a grid and lets the operator query, add, edit and delete them through
 * UserManager.Instance. Query swaps the grid's data source for the store's full list. Add saves to
 * the store first and, only on success, appends to whichever list is bound. Delete removes a user
 * by employee number from both the bound list and the store. Edit takes two clicks, tracked by
 * isEditingMode and editingRowIndex: the first copies the selected row into the inputs and locks
 * Add, and the second writes the inputs back into the grid cells and sends an update.
 */
using LB_SmartVisionCommon;

namespace LB_SmartVision.Forms.Pages.UserManagementPage
{
    public partial class UserManagementEditPage : UserControl
    {
        public Action<string, LogInfoType> LogInfo;
        private List<RecordUserData> recordUserDatas = new List<RecordUserData>(); // 用户数据
        /// <summary>
        /// Holds -1 whenever edit mode is off. The first Edit click sets it and the second resets
        /// it.
        /// </summary>
        private int editingRowIndex = -1; // 当前正在编辑的行索引
        private bool isEditingMode = false; // 是否处于编辑模式
        /// <summary>
        /// Put back on the Edit button when edit mode ends, in place of the temporary "完成" text.
        /// </summary>
        private string originalButtonText = "修改"; // 原始按钮文本

        public UserManagementEditPage()
        {
            Name = "UserManagementEditPage";
            Text = "用户管理设置";
            // Must run before the two setup calls below, which use the combo box and grid that it
            // creates.
            InitializeComponent();
            InitializeComboBox();
            InitializeDataGridView();
        }

        // 初始化DataGridView
        private void InitializeDataGridView()
        {
            // 绑定数据源
            dataGridViewUM.DataSource = recordUserDatas;

            // 设置列的自动调整模式
            dataGridViewUM.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // 设置字体颜色为黑色
            dataGridViewUM.ForeColor = Color.Black;
        }

        // 初始化下拉框数据
        private void InitializeComboBox()
        {
            // 添加权限选项
            foreach (var item in Enum.GetValues(typeof(UserPermission)))
            {
                // Items follow Enum.GetValues order, and Add and Edit cast SelectedIndex straight
                // to UserPermission. An item's index equals its value only when the values run 0,
                // 1, 2 in order; for example, the third item becomes (UserPermission)2.
                comboBoxPermission.Items.Add(item.ToString());
            }

            // 默认选中第一项
            comboBoxPermission.SelectedIndex = 0;
        }

        // 私有方法：清空输入框
        private void ClearInputFields()
        {
            textBoxUsername.Clear();
            textBoxPassword.Clear();
            textBoxName.Clear();
            textBoxEmployeeID.Clear();
            // Resets the permission to the first item and moves focus back to the username box,
            // ready for the next entry.
            comboBoxPermission.SelectedIndex = 0;
            textBoxUsername.Focus();
        }

        // 添加按钮点击事件
        private void btnAdd_Click(object? sender, EventArgs e)
        {
            // 验证输入
            if (string.IsNullOrWhiteSpace(textBoxUsername.Text) ||
                string.IsNullOrWhiteSpace(textBoxPassword.Text) ||
                string.IsNullOrWhiteSpace(textBoxName.Text) ||
                string.IsNullOrWhiteSpace(textBoxEmployeeID.Text))
            {
                // All four fields are required here, password included. Completing an edit does
                // not check the password.
                MessageBox.Show("请填写所有必填字段！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 创建新用户
            var newUser = new RecordUserData
            {
                EmployeeNumber = textBoxEmployeeID.Text,
                EmployeeAccount = textBoxUsername.Text,
                EmployeePassword = textBoxPassword.Text,
                EmployeeName = textBoxName.Text,
                EmployeePermission = (UserPermission)comboBoxPermission.SelectedIndex
            };

            // 先保存到数据库
            var daoResult = LB_SmartVisionCommon.UserManager.Instance.AddUser(newUser);
            // The user is added to the list the grid shows only after the store accepts it, so the
            // list never holds an unsaved user. The grid is rebound, as a plain List raises no
            // change events.
            if (daoResult)
            {
                // The grid may hold the list from Query or the page's own list. If the source is
                // not a List<RecordUserData>, the user goes into recordUserDatas and the grid is
                // rebound to that list, replacing what was shown.
                var currentDataSource = dataGridViewUM.DataSource as List<RecordUserData> ?? recordUserDatas;
                currentDataSource.Add(newUser);
                dataGridViewUM.DataSource = null;
                dataGridViewUM.DataSource = currentDataSource;
                ClearInputFields();
            }
            else
            {
                // The inputs are left filled, so the operator can correct them and retry.
                MessageBox.Show("添加用户失败！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // 删除按钮点击事件
        private void btnDel_Click(object? sender, EventArgs e)
        {
            // With the grid's default selection mode, a row counts as selected only when its row
            // header is clicked. Selecting a single cell falls through to the prompt below.
            if (dataGridViewUM.SelectedRows.Count > 0)
            {
                // Only the first selected row is deleted, even when several are selected.
                DataGridViewRow selectedRow = dataGridViewUM.SelectedRows[0];
                
                // 确认删除
                var result = MessageBox.Show("确定要删除选中的行吗？", "确认删除", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        // 获取要删除的用户编号
                        string? employeeNumber = selectedRow.Cells[2].Value?.ToString(); // 第三列是工号（列顺序：账号、姓名、工号、权限）
                        
                        // A row with an empty employee-number cell is skipped without any message.
                        if (!string.IsNullOrEmpty(employeeNumber))
                        {
                            // 从当前绑定的数据源中移除
                            var currentDataSource = dataGridViewUM.DataSource as List<RecordUserData>;
                            if (currentDataSource != null)
                            {
                                // Matches on employee number and removes just the first hit. The
                                // store delete below is given the same number.
                                var userToRemove = currentDataSource.FirstOrDefault(u => 
                                    u.EmployeeNumber == employeeNumber);
                                if (userToRemove != null)
                                {
                                    currentDataSource.Remove(userToRemove);
                                }
                            }
                            
                            // 从数据库中永久删除
                            LB_SmartVisionCommon.UserManager.Instance.DeleteUser(employeeNumber);
                            
                            // 刷新DataGridView显示
                            dataGridViewUM.DataSource = null;
                            // If the source was not a List<RecordUserData>, currentDataSource is
                            // null and the grid is left with no data source.
                            dataGridViewUM.DataSource = currentDataSource;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The list entry is removed before the store call. If DeleteUser throws,
                        // the user is already gone from the list, but the grid has not been
                        // rebound.
                        MessageBox.Show($"删除失败: {ex.Message}", "错误", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("请先选择要删除的行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // 修改按钮点击事件
        private void btnEdit_Click(object? sender, EventArgs e)
        {
            // Acts as a toggle: this branch starts an edit, and the else branch finishes it.
            if (!isEditingMode)
            {
                // 进入编辑模式
                if (dataGridViewUM.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请先选择要修改的行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 获取选中行的索引
                editingRowIndex = dataGridViewUM.SelectedRows[0].Index;
                
                // 将选中行的数据填充到输入框中
                FillFormWithRowData(editingRowIndex);
                
                // 更改按钮文本和样式
                btnEdit.Text = "完成";
                // From here on, the next click finishes the edit. Add stays disabled until then.
                isEditingMode = true;
                
                // 禁用添加按钮，避免冲突
                btnAdd.Enabled = false;
                
                // 设置焦点到用户名输入框
                textBoxUsername.Focus();
                
                // 高亮显示正在编辑的行
                dataGridViewUM.Rows[editingRowIndex].DefaultCellStyle.BackColor = Color.LightYellow;
            }
            else
            {
                // 完成编辑
                if (string.IsNullOrWhiteSpace(textBoxUsername.Text) ||
                    string.IsNullOrWhiteSpace(textBoxName.Text) ||
                    string.IsNullOrWhiteSpace(textBoxEmployeeID.Text))
                {
                    // No password check here. Because FillFormWithRowData clears the password box,
                    // a password the operator does not retype reaches UpdateUser as whatever the
                    // box holds, which may be empty.
                    MessageBox.Show("请填写所有必填字段！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 更新DataGridView中的数据
                UpdateRowData(editingRowIndex);
                
                // 恢复按钮状态
                btnEdit.Text = originalButtonText;
                isEditingMode = false;
                editingRowIndex = -1;
                
                // 重新启用添加按钮
                btnAdd.Enabled = true;
                
                // 清除高亮
                dataGridViewUM.DefaultCellStyle.BackColor = Color.White;
                // Resetting every row to Color.Empty removes the yellow highlight, so each row
                // takes the grid's default white again.
                foreach (DataGridViewRow row in dataGridViewUM.Rows) row.DefaultCellStyle.BackColor = Color.Empty;

                // Built from the inputs before ClearInputFields empties them. Moving this below
                // that call would send blank values to UpdateUser.
                var user = new RecordUserData
                {
                    EmployeeNumber = textBoxEmployeeID.Text,
                    EmployeeAccount = textBoxUsername.Text,
                    EmployeePassword = textBoxPassword.Text,
                    EmployeeName = textBoxName.Text,
                    EmployeePermission = (UserPermission)comboBoxPermission.SelectedIndex
                };

                // 清空输入框
                ClearInputFields();

                // 更新数据库用户信息
                LB_SmartVisionCommon.UserManager.Instance.UpdateUser(user);

            }
        }

        // 将选中行的数据填充到表单中
        private void FillFormWithRowData(int rowIndex)
        {
            // An index outside the current rows leaves the inputs as they were. This can happen if
            // the grid was rebound after the index was taken.
            if (rowIndex >= 0 && rowIndex < dataGridViewUM.Rows.Count)
            {
                DataGridViewRow row = dataGridViewUM.Rows[rowIndex];
                
                // 填充用户名
                if (row.Cells[0].Value != null)
                    textBoxUsername.Text = row.Cells[0].Value.ToString();
                else
                    textBoxUsername.Text = "";

                // 填充姓名
                if (row.Cells[1].Value != null)
                    textBoxName.Text = row.Cells[1].Value.ToString();
                else
                    textBoxName.Text = "";

                // 填充员工编号
                if (row.Cells[2].Value != null)
                    textBoxEmployeeID.Text = row.Cells[2].Value.ToString();
                else
                    textBoxEmployeeID.Text = "";

                // 填充权限选择
                if (row.Cells[3].Value != null)
                {
                    // Cells are read by position, assuming the order account, name, employee
                    // number, permission.
                    string permissionStr = row.Cells[3].Value.ToString();
                    // FindString returns the first item that starts with the text, ignoring case,
                    // or -1 when none does. In that case the first permission is chosen.
                    int index = comboBoxPermission.FindString(permissionStr);
                    if (index >= 0)
                        comboBoxPermission.SelectedIndex = index;
                    else
                        comboBoxPermission.SelectedIndex = 0; // 默认选择
                }
                else
                {
                    comboBoxPermission.SelectedIndex = 0;
                }

                // 密码不显示，留空让用户重新输入
                textBoxPassword.Clear();
            }
        }

        // 更新行数据
        private void UpdateRowData(int rowIndex)
        {
            // Same bounds guard as FillFormWithRowData. An out-of-range index skips the
            // write-back, but the store update in btnEdit_Click still runs.
            if (rowIndex >= 0 && rowIndex < dataGridViewUM.Rows.Count)
            {
                DataGridViewRow row = dataGridViewUM.Rows[rowIndex];
                
                // 更新各列数据
                row.Cells[0].Value = textBoxUsername.Text; // 用户名
                row.Cells[1].Value = textBoxName.Text; // 姓名
                row.Cells[2].Value = textBoxEmployeeID.Text; // 员工编号
                // Writes the combo text by column position. The password is never shown in or
                // written to the grid.
                row.Cells[3].Value = comboBoxPermission.SelectedItem.ToString(); // 权限
            }
        }

        // 查询按钮点击事件 - 显示所有用户数据
        private void btnFind_Click(object? sender, EventArgs e)
        {
            // 获取数据库中所有用户数据并显示在DataGridView中
            var users = LB_SmartVisionCommon.UserManager.Instance.GetAllUsers();
            // Replaces whatever list was bound, so later Add and Delete act on this collection
            // when it is a List<RecordUserData>.
            dataGridViewUM.DataSource = users;
            
            // 确保列头正确显示
            dataGridViewUM.AutoGenerateColumns = true;
        }
    }
}
