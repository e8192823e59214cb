namespace LB_SmartVision.Forms.Pages.SettingPage
{
    /// <summary>
    /// CSV 记录设置：每个 GlobalVar.dicCsvSetting 项一行 CsvSettingControl，可添加、删除所选并保存
    /// </summary>
    public class CsvPage : UserControl
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };

        public CsvPage()
        {
            var btnAdd = new Button { Text = "添加", ForeColor = Color.Black, BackColor = Color.White };
            var btnRemove = new Button { Text = "删除所选", ForeColor = Color.Black, BackColor = Color.White };
            var btnSave = new Button { Text = "保存", ForeColor = Color.Black, BackColor = Color.White };
            btnAdd.Click += (s, e) => panel.Controls.Add(new CsvSettingControl(new CsvSetting()));
            btnRemove.Click += (s, e) => RemoveSelected();
            btnSave.Click += (s, e) => MessageBox.Show(SaveCsvSettings() ? "保存成功!" : "保存失败!");
            buttons.Controls.AddRange(new Control[] { btnAdd, btnRemove, btnSave });
            Controls.Add(panel);
            Controls.Add(buttons);
            foreach (var item in GlobalVar.dicCsvSetting) panel.Controls.Add(new CsvSettingControl(item.Value));
        }

        internal void RemoveSelected()
        {
            foreach (CsvSettingControl row in panel.Controls.OfType<CsvSettingControl>().Where(r => r.IsSelected).ToList())
                panel.Controls.Remove(row);
        }

        /// <summary>
        /// 按各行重建 dicCsvSetting（以流程名为键；未选流程的行不保存）并写入文件
        /// </summary>
        internal bool SaveCsvSettings()
        {
            GlobalVar.dicCsvSetting.Clear();
            foreach (CsvSettingControl row in panel.Controls.OfType<CsvSettingControl>())
            {
                string title;
                try { title = row.Title; } catch (NullReferenceException) { continue; }
                GlobalVar.dicCsvSetting[title] = new CsvSetting { ProcessName = title, Others = row.Others };
            }
            return SaveToFile();
        }

        public static bool SaveToFile() => VisionForm.WriteJson(GlobalVar.allCsvPath, GlobalVar.dicCsvSetting);
    }
}
