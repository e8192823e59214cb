/*
 * Builds the camera menu and registers cameras. Each camera is a FolderCamera keyed by SN in
 * GlobalVar.dicCameras, with its connection string in GlobalVar.allCamerasConnectionString and its
 * own submenu for the motion-control windows. At startup the motion-control signal table and the
 * saved cameras are loaded. The New submenu is rebuilt each time the menu opens, listing the
 * library's devices minus cameras already added, and picking one adds and saves it.
 */
using LB_SmartVision.Forms.Pages.MotionControlPage;
using LB_SmartVisionCommon;
using LB_VisionProcesses.Cameras;
using LB_VisionProcesses.Communicators.SiemensS7;
using System.Collections.Concurrent;

namespace LB_SmartVision.Forms
{
    public partial class VisionForm
    {
        private readonly ToolStripMenuItem menuCameras = new ToolStripMenuItem("相机");
        private readonly ToolStripMenuItem menuNewCamera = new ToolStripMenuItem("新建");

        /// <summary>
        /// 相机菜单：新建（相机库列出的、尚未添加的相机，每台一项），已添加的相机每台一项，可打开运动控制和运动控制读取窗口；
        /// 启动时按连接字符串（key 为相机SN）打开已保存的相机
        /// </summary>
        partial void InitCameras()
        {
            menuCameras.DropDownItems.Add(menuNewCamera);
            menuCameras.DropDownOpening += (s, e) => ListNewCameras();
            menuMain.Items.Add(menuCameras);
            // 运动控制信号表：key 产品名称，value 各相机SN的信号配置（MotionControlFormRead 保存时整体写回）
            GlobalVar.dicMPlcDatas = ConfigManager<Dictionary<string, Dictionary<string, PlcConfig>>>.LoadConfig(GlobalVar.allMPlcDatasPath) ?? GlobalVar.dicMPlcDatas;

            var saved = ConfigManager<ConcurrentDictionary<string, string>>.LoadConfig(GlobalVar.allCamerasConnectionStringPath);
            // A missing or unreadable file counts as no saved cameras.
            foreach (var item in saved ?? new ConcurrentDictionary<string, string>())
            {
                AddCamera(item.Key, item.Value);
                LogInfo($"相机[{item.Key}]打开成功", LogInfoType.INFO);
            }
            ListNewCameras();
        }

        private void ListNewCameras()
        {
            // Rebuilt from scratch so cameras added since the last opening no longer appear.
            menuNewCamera.DropDownItems.Clear();
            foreach (string sn in FolderCamera.GetDeviceList().Where(sn => !GlobalVar.dicCameras.ContainsKey(sn)))
                menuNewCamera.DropDownItems.Add(sn, null, (s, e) => CreateCamera(sn));
        }

        /// <summary>
        /// 添加相机库列出的相机并立即保存
        /// </summary>
        internal void CreateCamera(string sn)
        {
            if (GlobalVar.dicCameras.ContainsKey(sn)) return;
            // For cameras created here, the SN also serves as the connection string.
            AddCamera(sn, sn);
            // The whole map is written, so cameras loaded at startup stay saved.
            if (!ConfigManager<ConcurrentDictionary<string, string>>.SaveConfig(GlobalVar.allCamerasConnectionString, GlobalVar.allCamerasConnectionStringPath))
                LogInfo("相机配置保存失败", LogInfoType.ERROR);
            ListNewCameras();
            LogInfo($"相机[{sn}]创建成功", LogInfoType.PASS);
        }

        private void AddCamera(string sn, string connectionString)
        {
            GlobalVar.allCamerasConnectionString[sn] = connectionString;
            BaseCamera camera = new FolderCamera(sn);
            // TryAdd keeps an existing camera under the same SN, but a menu item would still be
            // added below; CreateCamera checks first, and saved keys are unique.
            GlobalVar.dicCameras.TryAdd(sn, camera);

            var menuCamera = new ToolStripMenuItem(sn);
            menuCamera.DropDownItems.Add("运动控制", null, (s, e) =>
            {
                using (var form = new MotionControlForm(camera))
                {
                    // The window is modal; Unsubscribe runs after it closes and before it is
                    // disposed.
                    form.ShowDialog(this);
                    form.Unsubscribe();
                }
            });
            menuCamera.DropDownItems.Add("运动控制读取", null, (s, e) =>
            {
                // Failures from creating or showing this window are logged instead of escaping the
                // menu click.
                try
                {
                    using (var form = new MotionControlFormRead(camera.SN))
                    {
                        form.ShowDialog(this);
                        form.Unsubscribe();
                    }
                }
                catch (Exception ex)
                {
                    LogInfo($"相机[{camera.SN}]运动控制读取窗口打开失败:{ex.Message}", LogInfoType.ERROR);
                }
            });
            menuCameras.DropDownItems.Add(menuCamera);
        }
    }
}
