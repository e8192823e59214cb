/*
 * Generic JSON persistence through Newtonsoft.Json. SaveConfig writes the object as indented JSON,
 * creating the target directory first, and LoadConfig reads it back. Both catch every exception,
 * log it through LogHelper.Error and report failure as false or default instead of throwing.
 */
using Newtonsoft.Json;

namespace LB_SmartVisionCommon
{
    /// <summary>
    /// 把配置对象保存为 JSON 文件，或从文件读回
    /// </summary>
    public static class ConfigManager<T>
    {
        public static bool SaveConfig(T config, string path)
        {
            try
            {
                string dir = Path.GetDirectoryName(path);
                // A bare file name has no directory part, so nothing is created and the file goes
                // to the current directory.
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllText(path, JsonConvert.SerializeObject(config, Formatting.Indented));
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error($"保存配置{path}失败:{ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 文件不存在或无法读取时返回 null
        /// </summary>
        public static T LoadConfig(string path)
        {
            try
            {
                if (!File.Exists(path)) return default;
                // An empty file also deserializes to default.
                return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
            }
            catch (Exception ex)
            {
                LogHelper.Error($"读取配置{path}失败:{ex.Message}");
                return default;
            }
        }
    }
}
