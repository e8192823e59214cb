/*
 * Edits image layouts stored in GlobalVar.dicLayout, keyed by integer. Adding and removing change
 * the dictionary at once and rebuild every row from it, while the file is written only by SaveRows
 * or SaveLayouts.
 */
using LB_SmartVisionCommon;
using System.Collections.Concurrent;

namespace LB_SmartVision.Forms.Pages.SettingPage
{
    /// <summary>
    /// 图像布局设置：每个 GlobalVar.dicLayout 项一行 LayoutSettingControl，可添加、删除所选并保存
    /// </summary>
    public class LayoutPage : SettingRowsPage
    {
        public LayoutPage()
        {
            LoadRows();
        }

        private void LoadRows()
        {
            panel.Controls.Clear();
            // Rows are sorted by key, and each row's Tag holds its key so RemoveSelected can find
            // the entry.
            foreach (var item in GlobalVar.dicLayout.OrderBy(kvp => kvp.Key))
                panel.Controls.Add(new LayoutSettingControl(item.Value) { Tag = item.Key });
        }

        /// <summary>
        /// 新布局的标题取第一个未被使用的 "图像N"
        /// </summary>
        protected override void AddRow()
        {
            // Example: titles 图像0 and 图像2 exist, so n stops at 1 and the new title is 图像1.
            int n = 0;
            while (GlobalVar.dicLayout.Values.Any(l => l.Title == "图像" + n)) n++;
            // Gaps are not reused: with keys 0 and 3 the new key is 4, and an empty dictionary
            // starts at 0.
            int key = GlobalVar.dicLayout.IsEmpty ? 0 : GlobalVar.dicLayout.Keys.Max() + 1;
            GlobalVar.dicLayout.TryAdd(key, new Layout { Title = "图像" + n });
            LoadRows();
        }

        internal override void RemoveSelected()
        {
            foreach (LayoutSettingControl row in panel.Controls.OfType<LayoutSettingControl>().Where(r => r.IsSelected).ToList())
                GlobalVar.dicLayout.TryRemove((int)row.Tag, out _);
            LoadRows();
        }

        internal override bool SaveRows() => SaveLayouts();

        public static bool SaveLayouts() => ConfigManager<ConcurrentDictionary<int, Layout>>.SaveConfig(GlobalVar.dicLayout, GlobalVar.allLayoutPath);
    }
}
