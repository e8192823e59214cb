/*
 * Builds the light-source settings tab at startup: the edit page fills a new tab named after the
 * page, and the page's LogInfo event feeds the main window's log.
 */
using LB_SmartVision.Forms.Pages.LEDLightSourceControlPage;

namespace LB_SmartVision.Forms
{
    public partial class VisionForm
    {
        /// <summary>
        /// 光源设置页面：一个标签页，页面日志接到主窗口
        /// </summary>
        partial void InitLEDLightSource()
        {
            var page = new LEDLightSourceControlEditPage { Dock = DockStyle.Fill };
            page.LogInfo += LogInfo;
            var tab = new TabPage(page.Text) { Name = page.Name };
            tab.Controls.Add(page);
            tabMain.TabPages.Add(tab);
        }
    }
}
