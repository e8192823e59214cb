/*
 * Adds the user-management settings tab at startup and routes the page's log messages to the main
 * window.
 */
using LB_SmartVision.Forms.Pages.UserManagementPage;

namespace LB_SmartVision.Forms
{
    public partial class VisionForm
    {
        /// <summary>
        /// 用户管理设置页
        /// </summary>
        partial void InitUserManagement()
        {
            var page = new UserManagementEditPage { Dock = DockStyle.Fill };
            page.LogInfo = LogInfo;
            var tab = new TabPage("用户管理设置");
            tab.Controls.Add(page);
            tabMain.TabPages.Add(tab);
        }
    }
}
