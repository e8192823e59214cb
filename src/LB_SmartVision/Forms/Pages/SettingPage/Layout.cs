/*
 * Plain settings object for one image tile, saved as JSON as part of GlobalVar.dicLayout; every
 * string defaults to empty rather than null.
 */
namespace LB_SmartVision.Forms.Pages.SettingPage
{
    /// <summary>
    /// 主界面上的一个图像布局：显示哪个流程的哪一步的图像、叠加哪些步骤的记录，以及存图目录和文件名头
    /// </summary>
    public class Layout
    {
        /// <summary>
        /// LayoutPage reads the titles to find the next unused "图像N" name.
        /// </summary>
        public string Title { get; set; } = string.Empty;
        public string ProcessName { get; set; } = string.Empty;
        public string InputImage { get; set; } = string.Empty;
        /// <summary>
        /// 用分号隔开的步骤名
        /// </summary>
        public string RecordImage { get; set; } = string.Empty;
        public string SaveImageDir { get; set; } = string.Empty;
        /// <summary>
        /// 存图文件名头，可含 {输出} 占位符
        /// </summary>
        public string SaveImageHead { get; set; } = string.Empty;
    }
}
