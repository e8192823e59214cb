/*
 * Main window built in code: a tab control, a bottom log list and a menu, then each feature's Init
 * method in a fixed order ending with triggers. LogInfo writes every message to the async log and,
 * unless the type is NOSHOW, inserts it at the top of the list from any thread, keeping at most
 * 500 entries. The owner-drawn list colours each entry by its type. Closing the form saves
 * processes and settings.
 */
using LB_SmartVisionCommon;

namespace LB_SmartVision.Forms
{
    /// <summary>
    /// 主窗口：菜单、各页面的标签页和日志列表。各部分在 VisionForm.*.cs 中接入
    /// </summary>
    public partial class VisionForm : Form
    {
        internal readonly MenuStrip menuMain = new MenuStrip();
        internal readonly TabControl tabMain = new TabControl { Dock = DockStyle.Fill };
        internal readonly ListBox lstLog = new ListBox { Dock = DockStyle.Bottom, Height = 150, DrawMode = DrawMode.OwnerDrawFixed };

        public VisionForm()
        {
            Text = "LB_SmartVision";
            Size = new Size(1400, 900);
            StartPosition = FormStartPosition.CenterScreen;
            lstLog.DrawItem += lstLog_DrawItem;
            // The add order matters for docking: the fill tab control must take only the space
            // left after the bottom log list and the top menu.
            Controls.Add(tabMain);
            Controls.Add(lstLog);
            Controls.Add(menuMain);
            MainMenuStrip = menuMain;

            // Processes come first because they load the trigger settings and create the pages
            // that the trigger code reads and repaints.
            InitProcesses();
            InitCommunicators();
            InitCameras();
            InitBarcodeReaders();
            InitLEDLightSource();
            InitUserManagement();
            // Triggers are hooked last, after every page and device dictionary is in place.
            InitTriggers();
            FormClosing += (s, e) => SaveAll();
        }

        /// <summary>
        /// A call to a partial method that has no implementation compiles to nothing.
        /// </summary>
        partial void InitProcesses();
        partial void InitCommunicators();
        partial void InitCameras();
        partial void InitBarcodeReaders();
        partial void InitLEDLightSource();
        partial void InitUserManagement();
        partial void SaveProcesses();

        /// <summary>
        /// 保存当前产品的流程和设置（设备在改动时已保存）
        /// </summary>
        internal void SaveAll() => SaveProcesses();

        /// <summary>
        /// 各页面的 LogInfo 都接到这里：显示在日志列表中并写入日志
        /// </summary>
        public void LogInfo(string msg, LogInfoType type)
        {
            if (type == LogInfoType.ERROR) AsyncLogHelper.Error(msg);
            else if (type == LogInfoType.WARN) AsyncLogHelper.Warn(msg);
            else AsyncLogHelper.Info(msg);
            // The message is written to the log first, so NOSHOW messages and messages after the
            // list is disposed are still recorded.
            if (type == LogInfoType.NOSHOW || lstLog.IsDisposed) return;
            Action add = () =>
            {
                lstLog.Items.Insert(0, new KeyValuePair<string, LogInfoType>($"{DateTime.Now:HH:mm:ss} [{type}] {msg}", type));
                // Newest entries go first, and the oldest is dropped once the count passes 500.
                if (lstLog.Items.Count > 500) lstLog.Items.RemoveAt(lstLog.Items.Count - 1);
            };
            // BeginInvoke does not wait, so worker threads that log are not held up by the UI.
            if (lstLog.InvokeRequired) lstLog.BeginInvoke(add); else add();
        }

        private void lstLog_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The control can raise the event with index -1, for example when the list is empty.
            if (e.Index < 0) return;
            var item = (KeyValuePair<string, LogInfoType>)lstLog.Items[e.Index];
            Color color = item.Value switch
            {
                LogInfoType.ERROR => Color.Red,
                LogInfoType.WARN => Color.DarkOrange,
                LogInfoType.PASS => Color.Green,
                _ => Color.Black
            };
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, item.Key, e.Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
