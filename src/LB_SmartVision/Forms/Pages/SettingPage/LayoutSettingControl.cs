/*
 * Edits one Layout in a single table row. The constructor copies the layout's fields into the
 * check box, the two combos and the text boxes, and the change handlers write each later edit back
 * into that same object. When no layout is passed, a fresh Layout is used instead. The combo lists
 * are refilled on click, from the process keys and from the chosen process's output keys.
 * Double-clicks open a folder picker or append an output placeholder to the name head, and
 * right-clicking the check box renames the title in GlobalVar.dicLayout.
 */
using LB_VisionFlowNode;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LB_SmartVision.Forms.Pages.ProcessPage;
using LB_VisionControls.Forms;
using LB_SmartVision.Forms.Pages.SettingPage;

namespace LB_SmartVision.Forms.Pages.SettingPage
{
    public partial class LayoutSettingControl : UserControl
    {
        //背景色	#202932
        //字体色 #ffffff
        public LayoutSettingControl(Layout layout = null)
        {
            InitializeComponent();
            // The passed object is kept rather than cloned, so every edit made in this row changes
            // the caller's Layout directly.
            this.layout = layout ?? new Layout();
            // The handlers are attached before the fields are filled below, so filling them writes
            // the same values straight back into the layout.
            txtSavePath.TextChanged += TextChanged;
            txtSavePath.MouseHover += MouseHover;
            txtSaveNameHead.TextChanged += TextChanged;
            txtSaveNameHead.MouseHover += MouseHover;
            txtRecord.TextChanged += TextChanged;
            txtRecord.MouseHover += MouseHover;
            cmbProcess.MouseClick += MouseClick;
            cmbInputImage.MouseClick += MouseClick;
            cmbProcess.SelectedIndexChanged += SelectedIndexChanged;
            cmbInputImage.SelectedIndexChanged += SelectedIndexChanged;
            // The blank first entry lets the user pick no process; choosing it stores an empty
            // ProcessName through SelectedIndexChanged.
            cmbProcess.Items.Clear();
            cmbProcess.Items.Add("");
            cmbProcess.Items.AddRange(GlobalVar.dicProcesses.Keys.ToArray());

            // This tests the constructor parameter, which hides the property of the same name.
            // With null, the controls keep their designer values and the fresh Layout stays
            // untouched.
            if (layout != null)
            {
                lblName.Text=layout.Title;
                cmbProcess.Text=layout.ProcessName;
                // The input-image list is still empty at this point, so the stored name is shown
                // only as text.
                cmbInputImage.Text=layout.InputImage;
                txtRecord.Text=layout.RecordImage;
                txtSavePath.Text=layout.SaveImageDir;
                txtSaveNameHead.Text=layout.SaveImageHead;
            }
        }

        /// <summary>
        /// The rename in lblName_MouseDown only takes effect while this box is checked.
        /// </summary>
        public bool IsSelected
        {
            get { return lblName.Checked; }
        }

        public string Title
        {
            get { return lblName.Text; }
        }

        public string ProcessName
        {
            get { return cmbProcess.Text; }
        }
        public string InputImage
        {
            get { return cmbInputImage.Text; }
        }

        public string SaveImageDir
        {
            get { return txtSavePath.Text; }
        }

        public string RecordImage
        {
            get { return txtRecord.Text; }
        }
        Layout layout { get; set; } = new Layout();
        private ProcessRun.ProcessRunBll processRunBll
        {
            // Returns null for a blank process name or any name that isn't a key in dicProcesses,
            // and callers bail out on null.
            get { if (GlobalVar.dicProcesses.ContainsKey(cmbProcess.Text)) return GlobalVar.dicProcesses[cmbProcess.Text]; else return null; }
        }
        /// <summary>
        /// Refilling on every click picks up processes and outputs added since this row was built.
        /// </summary>
        private void MouseClick(object sender, EventArgs e)
        {
            switch ((sender as ComboBox).Name)
            {
                case "cmbProcess":

                    cmbProcess.Items.Clear();
                    cmbProcess.Items.Add("");
                    cmbProcess.Items.AddRange(GlobalVar.dicProcesses.Keys.ToArray());

                    break;
                case "cmbInputImage":

                    cmbInputImage.Items.Clear();
                    cmbInputImage.Items.Add("");
                    // Without a valid process, the input list offers only the blank entry.
                    if (processRunBll == null) break;
                    foreach (var d in processRunBll.dicOutputsMapping)
                        cmbInputImage.Items.Add(d.Key ?? "");

                    break;
            }
        }
        /// <summary>
        /// Only a pick from the list is written back to the layout, while the ProcessName and
        /// InputImage getters read the live combo text.
        /// </summary>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((sender as ComboBox).Name)
            {
                case "cmbProcess":
                    layout.ProcessName = cmbProcess.Text;
                    break;
                case "cmbInputImage":
                    layout.InputImage = cmbInputImage.Text;
                    break;
            }
        }
        private void TextChanged(object sender, EventArgs e)
        {
            // The nameof cases match the Name values set in InitializeComponent, so renaming a
            // field keeps them in step.
            switch ((sender as TextBox).Name)
            {
                case nameof(txtSavePath):
                    layout.SaveImageDir = txtSavePath.Text;
                    break;
                case nameof(txtSaveNameHead):
                    layout.SaveImageHead = txtSaveNameHead.Text;
                    break;
                case nameof(txtRecord):
                    layout.RecordImage = txtRecord.Text;
                    break;
            }
        }
        /// <summary>
        /// Only an OK result with a non-blank path changes the text. That change fires TextChanged,
        /// which updates SaveImageDir.
        /// </summary>
        private void txtSavePath_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "请选择文件夹";
                folderBrowserDialog.ShowNewFolderButton = true;
                folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
                DialogResult result = folderBrowserDialog.ShowDialog();
                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(folderBrowserDialog.SelectedPath))
                {
                    txtSavePath.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }
        /// <summary>
        /// Each pick appends a brace placeholder to the name head. For example, "Img_" plus the
        /// output "Code" becomes "Img_{Code}", and the change flows to SaveImageHead through
        /// TextChanged.
        /// </summary>
        private void txtSaveNameHead_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (processRunBll == null)
                return;
            ProcessOutputsSelectForm dlg = new ProcessOutputsSelectForm(GlobalVar.dicProcesses[this.ProcessName].dicInputsMapping, GlobalVar.dicProcesses[this.ProcessName].dicOutputsMapping, "");
            dlg.ShowDialog();
            // Closing the dialog without a choice leaves the name head unchanged.
            if (string.IsNullOrEmpty(dlg.SelectedOutput))
                return;
            txtSaveNameHead.Text += "{" + dlg.SelectedOutput + "}";
        }
        /// <summary>
        /// Shows the box's full text for 1000 ms, starting below the middle of the box, using a new
        /// ToolTip on each hover.
        /// </summary>
        private void MouseHover(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null) // 确保sender是TextBox
            {
                // 创建ToolTip实例
                ToolTip toolTip = new ToolTip();
                toolTip.ToolTipIcon = ToolTipIcon.Info;
                toolTip.UseAnimation = true;
                toolTip.UseFading = true;
                // 设置气泡（ToolTip）在鼠标悬浮时显示
                // 第一个参数是提示信息的文本，第二个参数是关联的控件（即TextBox），
                // 第三个参数是鼠标悬浮时气泡显示的水平位置，第四个参数是垂直位置
                toolTip.Show(textBox.Text, textBox, textBox.Width / 2, textBox.Height, 1000);
            }
        }
        private void lblName_MouseDown(object sender, MouseEventArgs e)
        {
            // Comparing the string is the same as testing for MouseButtons.Right.
            if (e.Button.ToString() == "Right")
            {
                LB_VisionControls.Forms.RenameForm renameForm = new LB_VisionControls.Forms.RenameForm(lblName.Text, true);
                renameForm.ShowDialog();
                if (renameForm.bRename)
                {
                    string oriName = renameForm.strOriName;
                    string newName = renameForm.strNewName;
                    // A new name equal to any existing title, this row's own title included, is
                    // rejected before anything changes.
                    foreach (Layout layout in GlobalVar.dicLayout.Values)
                    {
                        if (layout.Title == newName)
                        {
                            MessageBox.Show("变量【" + newName + "】已存在，请更换名称!", "异常");
                            return;
                        }
                    }
                    // Renames only the first layout whose title matches the original name, and
                    // only while the box is checked; otherwise nothing changes and no message
                    // appears.
                    foreach (Layout layout in GlobalVar.dicLayout.Values)
                    {
                        if (layout.Title == oriName && lblName.Checked)
                        {
                            layout.Title=newName;
                            lblName.Text = newName;
                            return;
                        }
                    }
                }
            }
        }
    }
}
