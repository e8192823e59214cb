/*
 * Shows a flat JSON object of string names and values as a two-column grid and writes it back.
 * LoadFromJson remembers the path and last-write time it loaded, so repeated calls skip unchanged
 * files and keep unsaved edits. SaveToJson rebuilds the object from the grid and records the new
 * write time, so the next load of the same path does not reload it.
 */
using Newtonsoft.Json;

namespace LB_SmartVision.Forms.Pages.SettingPage
{
    /// <summary>
    /// 运行设置：显示和编辑运行设置文件中的各项（名称 → 值）
    /// </summary>
    public class RunSettingPage : UserControl
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, ForeColor = Color.Black };
        private readonly Button btnSave = new Button { Text = "保存", Dock = DockStyle.Bottom, Height = 32 };
        /// <summary>
        /// Path and timestamp of the last load or save. The Save button writes to this path, and a
        /// null path falls back to the default file.
        /// </summary>
        private string loadedPath;
        private DateTime loadedTime;

        public RunSettingPage()
        {
            grid.Columns.Add("Name", "名称");
            grid.Columns.Add("Value", "值");
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Controls.Add(grid);
            Controls.Add(btnSave);
            btnSave.Click += (s, e) => SaveToJson(loadedPath);
        }

        /// <summary>
        /// 读取运行设置文件（"" 为当前产品的 A_RunSettings.json）；文件没有变化时不重新读取
        /// </summary>
        public void LoadFromJson(string path)
        {
            if (string.IsNullOrEmpty(path)) path = GlobalVar.allRunSettingStringPath;
            DateTime time = File.Exists(path) ? File.GetLastWriteTime(path) : DateTime.MinValue;
            // Same file and same timestamp: the grid is left as it is, including edits not yet
            // saved.
            if (path == loadedPath && time == loadedTime) return;
            loadedPath = path;
            loadedTime = time;
            grid.Rows.Clear();
            // A missing file still becomes the loaded path, so the grid starts empty and Save
            // creates the file there.
            if (time == DateTime.MinValue) return;
            // A file that holds JSON null gives an empty grid rather than an error.
            var settings = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>();
            foreach (var item in settings) grid.Rows.Add(item.Key, item.Value);
        }

        public void SaveToJson(string path)
        {
            if (string.IsNullOrEmpty(path)) path = GlobalVar.allRunSettingStringPath;
            var settings = new Dictionary<string, string>();
            // The blank new row and rows without a name are skipped. A repeated name keeps the
            // value from its last row, and an empty value cell is saved as an empty string.
            foreach (DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow && !string.IsNullOrEmpty(row.Cells[0].Value?.ToString()))
                    settings[row.Cells[0].Value.ToString()] = row.Cells[1].Value?.ToString() ?? "";
            // The path must include a directory part; the folder is created if it is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(settings, Formatting.Indented));
            loadedTime = File.GetLastWriteTime(path);
        }
    }
}
