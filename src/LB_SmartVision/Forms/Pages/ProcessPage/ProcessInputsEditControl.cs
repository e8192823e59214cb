/*
 * One row of the input-binding editor: the input name, an arrow, the currently bound output and a
 * select button. The two mapping dictionaries come from the caller and are passed on to
 * ProcessOutputsSelectForm; this control does not read or change them itself. Double-clicking the
 * output label or pressing the button opens that form modally and copies its SelectedOutput into
 * the public output label.
 */
using System.Collections.Concurrent;

namespace LB_SmartVision.Forms.Pages.ProcessPage
{
    /// <summary>
    /// 一个输入的映射行：输入名、绑定的输出，双击或点"选择"从 ProcessOutputsSelectForm 选输出
    /// </summary>
    public class ProcessInputsEditControl : UserControl
    {
        public Label lblInput = new Label();
        public Label lblOutput = new Label();
        private Button btnSelect = new Button();

        /// <summary>
        /// Shared references owned by the caller, kept only to forward to the selection form.
        /// </summary>
        private ConcurrentDictionary<string, List<Tuple<string, string>>> dicInputsMapping;
        private ConcurrentDictionary<string, List<string>> dicOutputsMapping;

        public ProcessInputsEditControl(string inputName, string outputName,
            ConcurrentDictionary<string, List<Tuple<string, string>>> dicInputsMapping,
            ConcurrentDictionary<string, List<string>> dicOutputsMapping)
        {
            this.dicInputsMapping = dicInputsMapping;
            this.dicOutputsMapping = dicOutputsMapping;

            BackColor = Color.FromArgb(32, 41, 50);
            ForeColor = Color.White;
            Font = new Font("宋体", 12F);

            // The arrow and button columns are fixed at 30 and 80 pixels; the remaining width is
            // split 45:55 between the input and output names.
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));

            lblInput.Text = inputName;
            lblInput.Dock = DockStyle.Fill;
            lblInput.TextAlign = ContentAlignment.MiddleLeft;

            var lblArrow = new Label { Text = "←", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

            lblOutput.Text = outputName;
            lblOutput.Dock = DockStyle.Fill;
            lblOutput.TextAlign = ContentAlignment.MiddleLeft;
            lblOutput.BorderStyle = BorderStyle.FixedSingle;
            lblOutput.DoubleClick += (s, e) => SelectOutput();

            btnSelect.Text = "选择";
            btnSelect.Dock = DockStyle.Fill;
            btnSelect.ForeColor = Color.Black;
            btnSelect.BackColor = Color.White;
            btnSelect.Click += (s, e) => SelectOutput();

            table.Controls.Add(lblInput, 0, 0);
            table.Controls.Add(lblArrow, 1, 0);
            table.Controls.Add(lblOutput, 2, 0);
            table.Controls.Add(btnSelect, 3, 0);
            Controls.Add(table);
        }

        /// <summary>
        /// 选择绑定的输出；选"无"(或取消)清除绑定。本步骤不在可选列表中
        /// </summary>
        private void SelectOutput()
        {
            // Everything before the first dot is taken as the step name, e.g. "Step1.In" gives
            // "Step1"; a name without a dot is used whole.
            string processName = lblInput.Text.Split('.')[0];
            ProcessOutputsSelectForm form = new ProcessOutputsSelectForm(dicInputsMapping, dicOutputsMapping, processName);
            // The form is modal, so SelectedOutput is read only after it closes, and whatever it
            // holds then replaces the label text.
            form.ShowDialog();
            lblOutput.Text = form.SelectedOutput;
        }
    }
}
