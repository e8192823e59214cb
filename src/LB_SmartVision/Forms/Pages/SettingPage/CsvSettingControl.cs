/*
 * Edits one CSV setting row: a selection check box, a process picker and a variable number of
 * field pickers, one per entry of the setting's Others list. The constructor builds the row from a
 * CsvSetting, and the combo boxes write each selection straight back into that same object, so
 * ProcessName and Others follow the UI. Clicking a combo refills its items at that moment: the
 * process picker from GlobalVar.dicProcesses, field pickers from the chosen process's output and
 * input mappings. The + and - buttons change Others first, then queue the column and picker
 * rebuild with BeginInvoke.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using LB_SmartVision.ProcessRun;
namespace LB_SmartVision.Forms.Pages.SettingPage;

public partial class CsvSettingControl : UserControl
{
    /// <summary>
    /// Reflects the row check box only; it is not written into the CsvSetting.
    /// </summary>
    public bool IsSelected => ckbSelected.Checked;
    /// <summary>
    /// Null while no process is chosen.
    /// </summary>
    public string Title => RunBll?.Name;
    /// <summary>
    /// Returns the setting's own list, so callers see the edits the pickers make to it.
    /// </summary>
    public List<string> Others => csv.Others;
    /// <summary>
    /// Looked up by the process picker's current text on every access; text that is not a key of
    /// dicProcesses gives null.
    /// </summary>
    ProcessRunBll RunBll => GlobalVar.dicProcesses.ContainsKey(cmbProcess.Text) ? GlobalVar.dicProcesses[cmbProcess.Text] : null;
        /// <summary>
        /// Field pickers keyed "cmb0", "cmb1" and so on, where the number is both the index into
        /// Others and, plus 4, the table column.
        /// </summary>
        ConcurrentDictionary<string, ComboBox> dicComboxs = new ConcurrentDictionary<string, ComboBox>();
    CsvSetting csv { get; set; } = new CsvSetting();
    /// <summary>
    /// A null argument is replaced with a new CsvSetting; a given object is kept by reference, so
    /// edits land in the caller's instance.
    /// </summary>
    public CsvSettingControl(CsvSetting csv=null)
    {
        InitializeComponent();
        if(csv==null)csv = new CsvSetting();
        this.csv = csv;
        cmbProcess.MouseClick += MouseClick;
        cmbProcess.SelectedIndexChanged += SelectedIndexChanged;

        cmbProcess.Items.Clear();
        // The empty first item lets the row choose no process, which makes RunBll null.
        cmbProcess.Items.Add("");
        cmbProcess.Items.AddRange(GlobalVar.dicProcesses.Keys.ToArray());
        // Runs after the handlers are attached, so when the name matches an item the resulting
        // selection change writes the same name back into csv.
        cmbProcess.Text = csv.ProcessName;

        if (csv.Others.Count > 0)
        {
            // Integer division before the float conversion: 3 entries give 33 each, 7 give 14; the
            // Count check above keeps the divisor above zero.
            float width = 100 / csv.Others.Count;
            // The designer's column 4 already exists, so columns are added only from the second
            // entry on: 3 entries grow the table from 5 to 7 columns.
            while (tableLayoutPanel1.ColumnCount - 4 < csv.Others.Count)
            {
                tableLayoutPanel1.ColumnCount++;
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
            }
            // Gives every field column, including the designer's 100% one, the same share.
            for (int i = 4; i < tableLayoutPanel1.ColumnCount; i++)
            {
                tableLayoutPanel1.ColumnStyles[i].SizeType = SizeType.Percent;
                tableLayoutPanel1.ColumnStyles[i].Width = width;
            }
            int n = 0;
            foreach (var item in csv.Others)
            {
                // A picker that already exists for this index only has its text refreshed; a new
                // one gets both handlers and goes into column n+4.
                string cmbKey = $"cmb{n}";
                if (!dicComboxs.ContainsKey(cmbKey))
                {
                    ComboBox cmb = new ComboBox();
                    cmb.Name = cmbKey;
                    cmb.MouseClick += MouseClick;
                    cmb.SelectedIndexChanged += SelectedIndexChanged;
                    cmb.Text = item;
                    cmb.Dock = DockStyle.Fill;
                    tableLayoutPanel1.Controls.Add(cmb, n+4, 0);
                    dicComboxs.TryAdd(cmbKey, cmb);
                }
                else dicComboxs[cmbKey].Text = item;
                n++;
            }
        }
        btnAddMsg.ForeColor = Color.Black;
        btnDelMsg.ForeColor = Color.Black;
        tableLayoutPanel1.ResumeLayout(false);
        ResumeLayout(false);
    }
    private void MouseClick(object sender, EventArgs e)
    {
        // cmbProcess must be matched here before the default branch, because its name also starts
        // with "cmb".
        switch ((sender as ComboBox).Name)
        {
            case "cmbProcess":
                {
                    // Items are rebuilt from dicProcesses on every click, so processes added after
                    // the row was built appear too.
                    cmbProcess.Items.Clear();
                    cmbProcess.Items.Add("");
                    cmbProcess.Items.AddRange(GlobalVar.dicProcesses.Keys.ToArray());
                }
                break;

            default:
                {
                    var cbx = sender as ComboBox;
                    if (cbx?.Name.StartsWith("cmb") == true)
                    {
                        cbx.Items.Clear();
                        cbx.Items.Add("");
                        // With no process chosen the field picker offers only the empty item.
                        if (RunBll == null)
                        {
                            return;
                        }
                        // Outputs are listed first with each mapping value as is; inputs
                        // contribute only the first element of each tuple.
                        foreach (var arr in RunBll.dicOutputsMapping)
                        {
                            foreach (var item in arr.Value) cbx.Items.Add(item);
                        }
                        foreach (var arr in RunBll.dicInputsMapping)
                        {
                            foreach (var item in arr.Value)
                            {
                                cbx.Items.Add(item.Item1);
                            }
                        }
                    }
                    break;
                }
        }
    }
    private void SelectedIndexChanged(object sender, EventArgs e)
    {
        switch ((sender as ComboBox).Name)
        {
            case "cmbProcess":
                {
                    // Stores whatever text is showing, including the empty item.
                    csv.ProcessName = cmbProcess.Text;
                }
                break;

            default:
                {
                    var cbx = sender as ComboBox;
                    if (cbx?.Name.StartsWith("cmb") == true)
                    {
                        // The number after "cmb" is the index into Others: "cmb1" with two entries
                        // overwrites index 1, while "cmb2" with two entries appends.
                        if (int.TryParse(cbx.Name.Replace("cmb", ""), out int n))
                        {
                            if (n < csv.Others.Count)
                            {
                                csv.Others[n] = cbx.Text;
                            }
                            else
                            {
                                csv.Others.Add(cbx.Text);
                            }
                        }
                    }
                    break;
                }
        }
    }

    private void btnAddMsg_Click(object sender, EventArgs e)
    {
        // The data change is immediate; the layout rebuild below runs after this handler returns,
        // and any exception inside it is swallowed.
        csv.Others.Add("");
        this.BeginInvoke(() =>
        {
            try
            {
                if (csv.Others.Count > 0)
                {
                    // Same rebuild as the constructor: going from 2 to 3 entries adds one column,
                    // sets all field columns to 33, and creates "cmb2" with empty text in column
                    // 6.
                    float width = 100 / csv.Others.Count;
                    while (tableLayoutPanel1.ColumnCount - 4 < csv.Others.Count)
                    {
                        tableLayoutPanel1.ColumnCount++;
                        tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, width));
                    }
                    for (int i = 4; i < tableLayoutPanel1.ColumnCount; i++)
                    {
                        tableLayoutPanel1.ColumnStyles[i].SizeType = SizeType.Percent;
                        tableLayoutPanel1.ColumnStyles[i].Width = width;
                    }
                    int n = 0;
                    foreach (var item in csv.Others)
                    {
                        string cmbKey = $"cmb{n}";
                        if (!dicComboxs.ContainsKey(cmbKey))
                        {
                            ComboBox cmb = new ComboBox();
                            cmb.Name = cmbKey;
                            cmb.MouseClick += MouseClick;
                            cmb.SelectedIndexChanged += SelectedIndexChanged;
                            cmb.Text = item;
                            cmb.Dock = DockStyle.Fill;
                            tableLayoutPanel1.Controls.Add(cmb, n+4, 0);
                            dicComboxs.TryAdd(cmbKey, cmb);
                        }
                        else dicComboxs[cmbKey].Text = item;
                        n++;
                    }
                }
            }
            catch
            {
            }
        });
    }
    private void btnDelMsg_Click(object sender, EventArgs e)
    {
        if (csv.Others.Count <= 0)
        {
            return;
        }
        // The last picker is keyed by the last index; it is detached, removed and disposed, and
        // only when it was found is the matching entry dropped from Others.
        if(dicComboxs.TryRemove($"cmb{csv.Others.Count-1}",out var combox))
        {
            combox.MouseClick -= MouseClick;
            combox.SelectedIndexChanged -= SelectedIndexChanged;
            tableLayoutPanel1.Controls.Remove(combox);
            combox.Dispose();
            csv.Others.RemoveAt(csv.Others.Count - 1);
        }
        // Queued rebuild: if entries remain, one trailing column and its style are dropped and the
        // field columns share 100 / Count; with none left this block changes nothing.
        this.BeginInvoke(() =>
        {
            try
            {
                if (csv.Others.Count > 0)
                {
                    float width = 100 / csv.Others.Count;
                    tableLayoutPanel1.ColumnCount--;
                    tableLayoutPanel1.ColumnStyles.RemoveAt(tableLayoutPanel1.ColumnStyles.Count - 1);
                    for (int i = 4; i < tableLayoutPanel1.ColumnCount; i++)
                    {
                        tableLayoutPanel1.ColumnStyles[i].SizeType = SizeType.Percent;
                        tableLayoutPanel1.ColumnStyles[i].Width = width;
                    }
                    // The remaining pickers already match their indices here, so this loop
                    // refreshes their text from Others and creates a picker only where one is
                    // missing.
                    int n = 0;
                    foreach (var item in csv.Others)
                    {
                        string cmbKey = $"cmb{n}";
                        if (!dicComboxs.ContainsKey(cmbKey))
                        {
                            ComboBox cmb = new ComboBox();
                            cmb.Name = cmbKey;
                            cmb.MouseClick += MouseClick;
                            cmb.SelectedIndexChanged += SelectedIndexChanged;
                            cmb.Text = item;
                            cmb.Dock = DockStyle.Fill;
                            tableLayoutPanel1.Controls.Add(cmb, n+4, 0);
                            dicComboxs.TryAdd(cmbKey, cmb);
                        }
                        else dicComboxs[cmbKey].Text = item;
                        n++;
                    }
                }
            }
            catch
            {
            }
        });
    }
}
