/*
 * A bordered tile with a title strip above a Halcon image window, tied to one Layout.
 * Double-clicking either part raises event_MouseDoubleClick with this control as sender, and
 * ShowHoImage may be called from any thread.
 */
using HalconDotNet;
using LB_SmartVision.Forms.Pages.SettingPage;
using LB_VisionControls;

namespace LB_SmartVision.Forms.Pages.ProcessPage
{
    /// <summary>
    /// 主界面上的一个图像块：标题和流程的结果图像；双击时引发 event_MouseDoubleClick
    /// </summary>
    public class ProcessControl : UserControl
    {
        public event EventHandler event_MouseDoubleClick;
        public Layout Layout { get; }
        public string Title => lblTitle.Text;
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White, BackColor = Color.FromArgb(32, 41, 50) };
        private readonly UserHSmartWindowControl window = new UserHSmartWindowControl { Dock = DockStyle.Fill };

        public ProcessControl(Layout layout)
        {
            Layout = layout;
            BorderStyle = BorderStyle.FixedSingle;
            // The Fill window is added before the Top label, so the label takes its strip first
            // and the window fills what remains.
            Controls.Add(window);
            Controls.Add(lblTitle);
            window.DoubleClick += (s, e) => event_MouseDoubleClick?.Invoke(this, e);
            lblTitle.DoubleClick += (s, e) => event_MouseDoubleClick?.Invoke(this, e);
        }

        public void SetTitle(string title) => lblTitle.Text = title;

        public void ShowHoImage(HObject image)
        {
            // Off the UI thread the display is posted asynchronously, so the call returns before
            // the image is shown.
            if (InvokeRequired) BeginInvoke(new Action(() => window.ShowHoImage(image, true)));
            else window.ShowHoImage(image, true);
        }
    }
}
