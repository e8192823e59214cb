namespace LB_SmartVision.Forms
{
    /// <summary>
    /// 主窗口
    /// </summary>
    public partial class VisionForm : Form
    {
        public VisionForm()
        {
            Text = "LB_SmartVision";
            Size = new Size(1400, 900);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
