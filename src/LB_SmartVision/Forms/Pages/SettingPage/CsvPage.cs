/*
 * Edits per-process CSV settings as rows of CsvSettingControl inside the shared SettingRowsPage
 * frame. Unlike LayoutPage, adding and removing rows changes only the panel;
 * GlobalVar.dicCsvSetting is rebuilt from the rows only when SaveRows runs.
 */
using LB_SmartVisionCommon;
using System.Collections.Concurrent;

namespace LB_SmartVision.Forms.Pages.SettingPage
{
    /// <summary>
    /// CSV 记录设置：每个 GlobalVar.dicCsvSetting 项一行 CsvSettingControl，可添加、删除所选并保存
    /// </summary>
    public class CsvPage : SettingRowsPage
    {
        public CsvPage()
        {
            // Rows appear in the dictionary's enumeration order, which is not sorted.
            foreach (var item in GlobalVar.dicCsvSetting) panel.Controls.Add(new CsvSettingControl(item.Value));
        }

        protected override void AddRow() => panel.Controls.Add(new CsvSettingControl(new CsvSetting()));

        internal override void RemoveSelected()
        {
            // The rows are copied to a list first, because removing controls while enumerating
            // panel.Controls would change the collection mid-loop.
            foreach (CsvSettingControl row in panel.Controls.OfType<CsvSettingControl>().Where(r => r.IsSelected).ToList())
                panel.Controls.Remove(row);
        }

        /// <summary>
        /// 按各行重建 dicCsvSetting（以流程名为键；未选流程的行不保存）并写入文件
        /// </summary>
        internal override bool SaveRows()
        {
            // Clearing first makes removed rows disappear from the dictionary. Rows with the same
            // process name overwrite each other, and the last one wins.
            GlobalVar.dicCsvSetting.Clear();
            foreach (CsvSettingControl row in panel.Controls.OfType<CsvSettingControl>())
            {
                string title = row.Title;
                if (title == null) continue;
                GlobalVar.dicCsvSetting[title] = new CsvSetting { ProcessName = title, Others = row.Others };
            }
            return SaveToFile();
        }

        public static bool SaveToFile() => ConfigManager<ConcurrentDictionary<string, CsvSetting>>.SaveConfig(GlobalVar.dicCsvSetting, GlobalVar.allCsvPath);
    }
}
