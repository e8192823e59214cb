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

        /// <summary>
        /// 相机菜单：启动时按连接字符串（key 为相机SN）打开已保存的相机，每台一项，可打开运动控制和运动控制读取窗口
        /// </summary>
        partial void InitCameras()
        {
            menuMain.Items.Add(menuCameras);
            // 运动控制信号表：key 产品名称，value 各相机SN的信号配置（MotionControlFormRead 保存时整体写回）
            GlobalVar.dicMPlcDatas = ConfigManager<Dictionary<string, Dictionary<string, PlcConfig>>>.LoadConfig(GlobalVar.allMPlcDatasPath) ?? GlobalVar.dicMPlcDatas;

            var saved = ConfigManager<ConcurrentDictionary<string, string>>.LoadConfig(GlobalVar.allCamerasConnectionStringPath);
            if (saved == null) return;
            foreach (var item in saved)
            {
                GlobalVar.allCamerasConnectionString[item.Key] = item.Value;
                BaseCamera camera = new FolderCamera(item.Key);
                GlobalVar.dicCameras.TryAdd(item.Key, camera);

                var menuCamera = new ToolStripMenuItem(item.Key);
                menuCamera.DropDownItems.Add("运动控制", null, (s, e) =>
                {
                    using (var form = new MotionControlForm(camera))
                    {
                        form.ShowDialog(this);
                        form.Unsubscribe();
                    }
                });
                menuCamera.DropDownItems.Add("运动控制读取", null, (s, e) =>
                {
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
                LogInfo($"相机[{item.Key}]打开成功", LogInfoType.INFO);
            }
        }
    }
}
