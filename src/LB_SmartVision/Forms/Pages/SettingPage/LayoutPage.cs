namespace LB_SmartVision.Forms.Pages.SettingPage
{
    /// <summary>
    /// 图像布局设置：每个 GlobalVar.dicLayout 项一行 LayoutSettingControl，可添加、删除所选并保存
    /// </summary>
    public class LayoutPage : UserControl
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };

        public LayoutPage()
        {
            var btnAdd = new Button { Text = "添加", ForeColor = Color.Black, BackColor = Color.White };
            var btnRemove = new Button { Text = "删除所选", ForeColor = Color.Black, BackColor = Color.White };
            var btnSave = new Button { Text = "保存", ForeColor = Color.Black, BackColor = Color.White };
            btnAdd.Click += (s, e) => AddLayout();
            btnRemove.Click += (s, e) => RemoveSelected();
            btnSave.Click += (s, e) => MessageBox.Show(SaveLayouts() ? "保存成功!" : "保存失败!");
            buttons.Controls.AddRange(new Control[] { btnAdd, btnRemove, btnSave });
            Controls.Add(panel);
            Controls.Add(buttons);
            LoadRows();
        }

        private void LoadRows()
        {
            panel.Controls.Clear();
            foreach (var item in GlobalVar.dicLayout.OrderBy(kvp => kvp.Key))
                panel.Controls.Add(new LayoutSettingControl(item.Value) { Tag = item.Key });
        }

        /// <summary>
        /// 新布局的标题取第一个未被使用的 "图像N"
        /// </summary>
        internal void AddLayout()
        {
            int n = 0;
            while (GlobalVar.dicLayout.Values.Any(l => l.Title == "图像" + n)) n++;
            int key = GlobalVar.dicLayout.IsEmpty ? 0 : GlobalVar.dicLayout.Keys.Max() + 1;
            GlobalVar.dicLayout.TryAdd(key, new Layout { Title = "图像" + n });
            LoadRows();
        }

        internal void RemoveSelected()
        {
            foreach (LayoutSettingControl row in panel.Controls.OfType<LayoutSettingControl>().Where(r => r.IsSelected).ToList())
                GlobalVar.dicLayout.TryRemove((int)row.Tag, out _);
            LoadRows();
        }

        public static bool SaveLayouts() => VisionForm.WriteJson(GlobalVar.allLayoutPath, GlobalVar.dicLayout);
    }
}
