/*
 * Static helpers: messages go to AsyncLogHelper's error log, the dongle checks pass straight to
 * SoftDog.Dongle, and directories are copied recursively.
 */
using LB_SmartVisionCommon;

namespace LB_SmartVision.Tool
{
    /// <summary>
    /// 程序的公共工具：日志、目录复制和加密狗检测
    /// </summary>
    public static class Tool
    {
        /// <summary>
        /// Every message is written at Error level, whatever it reports.
        /// </summary>
        public static void AddLog(string msg) => AsyncLogHelper.Error(msg);

        /// <summary>
        /// 检测软加密狗是否已注册
        /// </summary>
        public static bool CheckDog() => SoftDog.Dongle.Check();

        /// <summary>
        /// 弹出加密狗的注册和检测，返回是否注册成功
        /// </summary>
        public static bool RegistrationDog() => SoftDog.Dongle.Register();

        /// <summary>
        /// 递归复制目录，文件名保持不变
        /// </summary>
        public static void CopyDirectory(string sourceDir, string destDir)
        {
            Directory.CreateDirectory(destDir);
            // Files with the same name at the destination are overwritten; subfolders are handled
            // by the recursive call below.
            foreach (string file in Directory.GetFiles(sourceDir))
                File.Copy(file, Path.Combine(destDir, Path.GetFileName(file)), true);
            foreach (string dir in Directory.GetDirectories(sourceDir))
                CopyDirectory(dir, Path.Combine(destDir, Path.GetFileName(dir)));
        }
    }
}
