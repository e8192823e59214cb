/*
 * Appends each message as one line (millisecond timestamp, then [LEVEL], then the text) to a
 * per-day file under a relative Log folder. Info, Warn and Error choose the subfolder and the
 * level, and AsyncLogHelper calls Write from its worker thread.
 */
namespace LB_SmartVisionCommon
{
    /// <summary>
    /// 同步日志：每条带时间戳的行写入 Log\级别\yyyyMMdd.log（Program.Main 建好的那些目录）
    /// </summary>
    public static class LogHelper
    {
        private static readonly object _lock = new object();

        public static void Info(string msg) => Write("Run", "INFO", msg);
        public static void Warn(string msg) => Write("Warn", "WARN", msg);
        public static void Error(string msg) => Write("Error", "ERROR", msg);

        internal static void Write(string folder, string level, string msg)
        {
            // The path is relative to the process's current directory, and the date in the name
            // starts a new file each day.
            string file = Path.Combine("Log", folder, DateTime.Now.ToString("yyyyMMdd") + ".log");
            string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level}] {msg}";
            // One lock covers all folders, so appends from the UI thread and the worker thread
            // never interleave within this process.
            lock (_lock)
            {
                try
                {
                    // The folder is created on every write, so logging keeps working if it is
                    // missing or has been deleted.
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.AppendAllText(file, line + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    // Failures never reach the caller; the line falls back to the console together
                    // with the error text.
                    Console.WriteLine(line + " (" + ex.Message + ")");
                }
            }
        }
    }
}
