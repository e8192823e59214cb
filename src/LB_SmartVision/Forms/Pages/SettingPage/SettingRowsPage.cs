/*
 * Base frame for the row-based settings pages: a scrolling top-down panel of rows plus add,
 * remove-selected and save buttons whose actions are the derived class's overrides. The base
 * constructor only wires the buttons, and derived constructors fill the panel afterwards.
 */
namespace LB_SmartVision.Forms.Pages.SettingPage
{
    /// <summary>
    /// 一列设置行，下方为 添加、删除所选、保存 按钮（LayoutPage 和 CsvPage 共用）
    /// </summary>
    public abstract class SettingRowsPage : UserControl
    {
        protected readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };

        protected SettingRowsPage()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            // The method groups bind to the overrides, which run only on click, after the derived
            // constructor has finished.
            var actions = new (string Text, Action Click)[]
            {
                ("添加", AddRow),
                ("删除所选", RemoveSelected),
                ("保存", () => MessageBox.Show(SaveRows() ? "保存成功!" : "保存失败!"))
            };
            foreach (var action in actions)
            {
                var button = new Button { Text = action.Text, ForeColor = Color.Black, BackColor = Color.White };
                // Each iteration captures its own action, so each button calls its own handler.
                button.Click += (s, e) => action.Click();
                buttons.Controls.Add(button);
            }
            // The Fill panel is added before the Bottom button bar, so the bar docks first and the
            // panel takes the rest.
            Controls.Add(panel);
            Controls.Add(buttons);
        }

        protected abstract void AddRow();
        internal abstract void RemoveSelected();
        internal abstract bool SaveRows();
    }
}
