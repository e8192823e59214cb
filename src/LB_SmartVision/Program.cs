/*
 * Starts the vision application. Main creates the log folders, starts the async logger and writes
 * a temporary batch file, then takes a named mutex so that a second instance only shows a message.
 * The instance holding the mutex installs exception handlers, checks HALCONROOT, runs the login
 * dialog and the dongle check, and then runs VisionForm until it closes. On every path, the
 * finally block waits one second and launches the batch file hidden.
 */
using LB_SmartVision.Forms;
using LB_SmartVision.Tool;
using LB_SmartVisionCommon;
using SolmeZaLoginUI;
using System.Diagnostics;
using System.Text;

namespace LB_SmartVision
{
    internal static class Program
    {
        /// <summary>
        /// 检查软件是否已经在运行 禁第二次打开应用程序 只允许软件运行一次
        /// </summary>
        public static readonly Mutex mutex = new Mutex(true, "VisionSystemMutex");
        /// <summary>
        /// Fixed once at type initialization. Path.GetTempFileName creates an empty temporary file
        /// and returns its name; the batch path is that name with ".bat" added, a separate file
        /// that CreateSimpleBat writes.
        /// </summary>
        static string batFile = Path.GetTempFileName() + ".bat";
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        private static void Main()
        {
            try
            {
                string[] requiredDirs = new[]
                {
                     "Log\\Run",
                     "Log\\Debug",
                     "Log\\Error",
                     "Log\\Fatal",
                     "Log\\Warn",
                 };

                // 把目录全部建好
                foreach (string dir in requiredDirs)
                {
                    // Relative entries resolve against the current working directory, so the
                    // folders exist there before the logger starts.
                    EnsureDirectory(dir);
                }
                // 👇 初始化异步日志
                AsyncLogHelper.Initialize();
                AsyncLogHelper.Info("日志系统启动成功");

                // Written before the mutex check, so the file exists for the launch in finally
                // even when another instance is running.
                CreateSimpleBat();

                // 检查软件是否已经在运行 只允许程序运行一次
                if (mutex.WaitOne(TimeSpan.Zero, true))
                {
                    // Everything from here to the else runs only in the instance that obtained the
                    // mutex.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // CatchException sends UI-thread exceptions to Application_ThreadException
                    // instead of ending the program; exceptions on other threads reach
                    // CurrentDomain_UnhandledException.
                    Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                    Application.ThreadException += Application_ThreadException;
                    AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // 😺 HALcon 启动前环境变量检查，防止启动时闪退
                    try
                    {
                        //环境变量检查在引用图库文件前面检测 Halcon运行文件的环境变量是否已经正确设置好
                        string? halconRoot = Environment.GetEnvironmentVariable("HALCONROOT");
                        // A missing variable, or a folder that does not exist, stops startup with
                        // a message; the mutex is then released below and Main ends.
                        if (string.IsNullOrEmpty(halconRoot) || !Directory.Exists(halconRoot))
                        {
                            MessageBox.Show("环境变量缺少HALCONROOT,请确认是否安装正确!");
                        }
                        else
                        {
                            MainWindow.InstanceLoginandConfirmation().ShowDialog();

                            // Startup goes on only when the user did not quit and was accepted;
                            // the login form is closed in both branches.
                            if (MainWindow.InstanceLoginandConfirmation().isQuit == false && MainWindow.InstanceLoginandConfirmation().correctUser == true)
                            {
                                MainWindow.InstanceLoginandConfirmation().closeLoginFrm();
                            }
                            else
                            {
                                MainWindow.InstanceLoginandConfirmation().closeLoginFrm();
                                // Released here because the early return skips the release after
                                // the try block; finally still launches the batch file.
                                mutex.ReleaseMutex();
                                return;
                            }

                            #region 加密狗验证
                            //弹出加密狗的注册和检测弹窗
                            if (Tool.Tool.CheckDog() == false)
                            {
                                // Registration is tried once and the dongle is checked again; both
                                // must succeed.
                                if (Tool.Tool.RegistrationDog() == true && Tool.Tool.CheckDog())
                                {
                                    MessageBox.Show("注册软加密狗成功,准备启动软件!");
                                }
                                else
                                {
                                    MessageBox.Show("注册软加密狗失败,准备关闭软件!", "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    mutex.ReleaseMutex();
                                    return;
                                }
                            }
                            #endregion

                            VisionForm VisionForm = new VisionForm();
                            // Blocks on the message loop until VisionForm closes.
                            Application.Run(VisionForm);
                        }
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex);
                    }

                    // Reached after the main form closes, and also after a reported exception or
                    // a missing HALCONROOT.
                    mutex.ReleaseMutex();
                }
                else
                    MessageBox.Show("视觉软件已运行...");
            }
            catch (Exception ex)
            {
                // 捕获所有异常（包括启动前的异常）
                MessageBox.Show($"视觉软件启动时发生错误,原因是:{ex.Message}【{ex.StackTrace}】", "异常");
            }
            finally
            {
                // Runs on every exit: a normal close, a failed login or dongle check, another
                // instance already running, or a startup error.
                Thread.Sleep(1000); // 可选：等一下确保程序退出完毕
                ProcessStartInfo psi = new ProcessStartInfo
                {
                    FileName = batFile,
                    WindowStyle = ProcessWindowStyle.Hidden,
                    CreateNoWindow = false
                };
                // Launches the batch file with its window hidden.
                Process.Start(psi);
            }
        }
        /// <summary>
        /// 简单创建 BAT 文件（可以后续修改后再执行）
        /// </summary>
        public static void CreateSimpleBat()
        {
            try
            {
                // With append set to false, any earlier content of the file is replaced.
                using (var sw = new StreamWriter(batFile, false, Encoding.Default))
                {
                    sw.WriteLine("@echo off");
                    sw.WriteLine("pause");

                }
                Console.WriteLine("BAT 文件已创建: " + batFile);

            }
            catch (Exception ex)
            {
                // A failure is written only to the console, and Main carries on.
                Console.WriteLine("创建 BAT 文件失败: " + ex.Message);
            }
        }


        /// <summary>
        /// winform程序运行时产生系统级硬件异常时,可以捕获并且提示 软件可以不崩溃继续运行。
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException(e.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            HandleException(e.ExceptionObject as Exception);
        }

        private static void HandleException(Exception ex)
        {
            // The same text, message plus stack trace, goes both to the log and to the message
            // box.
            string strMsg = $"应用程序发生异常:{ex.Message}【{ex.StackTrace}】";
            LB_SmartVision.Tool.Tool.AddLog(strMsg); // 记录日志
            MessageBox.Show(strMsg, "异常");
        }

        /// <summary>
        /// 确保目录存在，不存在就创建
        /// </summary>
        /// <param name="path">目录路径，支持相对路径/绝对路径</param>
        private static void EnsureDirectory(string path)
        {
            // 把相对路径转为绝对路径（防止当前工作目录变化导致的问题）
            string fullPath = Path.IsPathRooted(path) ? path : Path.GetFullPath(path);

            // 如果目录不存在，才创建（已存在则什么都不做）
            if (!Directory.Exists(fullPath))
            {
                // CreateDirectory also builds missing parent folders, such as Log for Log\Run.
                Directory.CreateDirectory(fullPath);
            }
            else
            {
            }
        }
    }
}
