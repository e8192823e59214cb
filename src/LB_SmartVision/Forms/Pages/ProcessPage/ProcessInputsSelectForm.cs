/*
 * Shows one ProcessInputsEditControl row for each input binding of a process, and on closing can
 * write the edited bindings back into the given ProcessRunBll. The constructor fills the panel and
 * the row list from dicInputsMapping. panel_SizeChanged lays out that same list again. FormClosing
 * reads each row's lblInput and lblOutput in list order to rebuild the mapping. ProcessRunBll is
 * set only when the process has a mapping entry, and while it is null, closing skips the save
 * prompt.
 */
namespace LB_SmartVision.Forms.Pages.ProcessPage
{
    public partial class ProcessInputsSelectForm : Form
    {
        /// <summary>
        /// Rows in display order; this list, not panel.Controls, drives both layout and saving, so
        /// the saved binding order matches the row order.
        /// </summary>
        List<ProcessInputsEditControl> listProcessInputsEditControl = new List<ProcessInputsEditControl>();

        /// <summary>
        /// Stays null when the parameterless constructor is used or the process has no entry, which
        /// FormClosing treats as nothing to save.
        /// </summary>
        private ProcessRun.ProcessRunBll ProcessRunBll { get;set; }

        public ProcessInputsSelectForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// 构造函数初始化
        /// </summary>
        /// <param name="ProcessName">工序名称</param>
        /// <param name="RunBll">工序修改的数据获取类ProcessRunBll的拷贝数据，用于编辑，不要直接修改</param>
        public ProcessInputsSelectForm(string ProcessName, ProcessRun.ProcessRunBll RunBll)
        {
            InitializeComponent();

            // Without an entry the form opens with an empty panel and ProcessRunBll left null.
            if (RunBll.dicInputsMapping.ContainsKey(ProcessName) == false)
                return;

            ProcessRunBll = RunBll;

            int n = 0;
            foreach (Tuple<string, string> keyValue in RunBll.dicInputsMapping[ProcessName])
            {
                string inputName = keyValue.Item1;
                string outputName = keyValue.Item2;
                ProcessInputsEditControl inputCtrl = new ProcessInputsEditControl(inputName, outputName, RunBll.dicInputsMapping,RunBll.dicOutputsMapping); //  UI形式展示

                listProcessInputsEditControl.Add(inputCtrl);
                panel.Controls.Add(inputCtrl);

                // Rows are stacked 50 pixels apart at full panel width, for example the third row
                // (n = 2) sits at y = 100.
                inputCtrl.Size = new Size(panel.Width, 50);
                inputCtrl.Location = new Point(0, inputCtrl.Size.Height * n);
                n++;
            }
        }

        private void panel_SizeChanged(object sender, EventArgs e)
        {
            int n = 0;
            // Repeats the constructor's layout so rows keep the panel's width after a resize; rows
            // are neither added nor removed here.
            foreach (ProcessInputsEditControl control in listProcessInputsEditControl)
            {
                control.Size = new Size(panel.Width, 50);
                control.Location = new Point(0, control.Size.Height * n);
                n++;
            }
        }

        private void ProcessInputsSelectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ProcessRunBll == null)
            {
                e.Cancel = false;
                return;
            }
            
            // Cancel, or any result other than Yes or No, keeps the form open.
            DialogResult diag = MessageBox.Show("是否保存？", "提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if ((diag != DialogResult.Yes) && (diag != DialogResult.No))
            {
                e.Cancel = true;
                return;
            }

            // No falls past this block with e.Cancel untouched, so the form closes and the mapping
            // stays as it was.
            if (diag == DialogResult.Yes)
            {
                //修改绑定数据
                string ProcessName = Text;
                List<Tuple<string, string>> listInputs = new List<Tuple<string, string>>();
                foreach (ProcessInputsEditControl control in listProcessInputsEditControl)
                {
                    // The labels hold each row's current binding, so the saved tuple is whatever
                    // the row last displayed.
                    string inputName = control.lblInput.Text;
                    string outputName = control.lblOutput.Text;
                    Tuple<string, string> keyValue = Tuple.Create(inputName, outputName);
                    listInputs.Add(keyValue);
                }

                //此处完成了更改绑定
                ProcessRunBll.dicInputsMapping.TryRemove(ProcessName, out _);
                // Remove-then-add replaces the whole list under the key taken from the form's
                // Text, so the caller must set that title to the process name.
                ProcessRunBll.dicInputsMapping.TryAdd(ProcessName, listInputs);

                e.Cancel = false;
                return;
            }

        }

    }
}
