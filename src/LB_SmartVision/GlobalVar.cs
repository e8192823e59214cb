/*
 * Holds the program's shared static state and a pausable heartbeat loop. Cameras, communicators,
 * barcode readers and processes are kept in ObservableConcurrentDictionary instances, so
 * subscribers hear of additions and removals. PLC, motion, layout, CSV and serial-light settings
 * are kept in plain or concurrent dictionaries, beside their connection strings. Every path
 * property is rebuilt on each read from strApplicationPath and strProductName, so changing
 * strProductName moves all per-product JSON files at once. The log and CSV folders and the start
 * time, in contrast, are fixed when the class is first used. PausableHeartbeatAsync starts its
 * loop in its constructor and runs until StopAsync or DisposeAsync.
 */
using LB_SmartVision.Forms.Pages;
using LB_SmartVision.ProcessRun;
using LB_SmartVision.Tool;
using LB_SmartVisionCameraDevice.PHM6000;
using LB_VisionProcesses.BarcodeReaders;
using LB_VisionProcesses.Cameras;
using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Communicators.SiemensS7;
using System.Collections.Concurrent;
using LB_SmartVisionCommon;

namespace LB_SmartVision
{
    /// <summary>
    /// 存放软件所有的全局变量
    /// </summary>
    public class GlobalVar
    {
        //用来保存全局相机的状态
        public static ConcurrentDictionary<string, PHM6000SensorConfig> allLBCameras = new ConcurrentDictionary<string, PHM6000SensorConfig>();

        /// <summary>
        /// Registry of barcode readers keyed by name; changes raise DictionaryChanged, so listeners
        /// see adds and removals made through TryAdd, TryRemove, TryRename, Clear and the indexer
        /// (a new key), but not through Add or Remove.
        /// </summary>
        public static ObservableConcurrentDictionary<string,BarcodeReaderBase> dicBarcodeReaders { get; set; } = new ObservableConcurrentDictionary<string, BarcodeReaderBase>();

        /// <summary>
        /// 所有串口光源控制参数集合
        /// </summary>
        public static Dictionary<string, Forms.Pages.LEDLightSourceControlPage.LEDControlParams> dicSerialPort { get; set; } = new Dictionary<string, Forms.Pages.LEDLightSourceControlPage.LEDControlParams>();

        /// <summary>
        /// 用来保存全局扫码枪的连接字符串 key控件名称value连接字符串
        /// </summary>
        public static ConcurrentDictionary<string,string> allBarcodeReadersConnectionString = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// 当前通讯器
        /// </summary>
        public static string currentCommunicators { get; set; } = string.Empty;

        /// <summary>
        /// Running processes keyed by name; the same event rules apply, and string lookups through
        /// ContainsKey, TryGetValue and the indexer ignore case.
        /// </summary>
        public static ObservableConcurrentDictionary<string, ProcessRunBll> dicProcesses { get; set; } = new ObservableConcurrentDictionary<string, ProcessRunBll>();
        /// <summary>
        /// 所有相机集合
        /// </summary>
        public static ObservableConcurrentDictionary<string, BaseCamera> dicCameras { get; set; } = new ObservableConcurrentDictionary<string, BaseCamera>();

        /// <summary>
        /// 所有通讯器集合
        /// </summary>
        public static ObservableConcurrentDictionary<string, BaseCommunicator> dicCommunicators { get; set; } = new ObservableConcurrentDictionary<string, BaseCommunicator>();

        /// <summary>
        /// 流程创建页面保存的参数：key:控件名称：  Value模块的所有参数 流程的参数
        /// </summary>
        public static ConcurrentDictionary<int, ConcurrentDictionary<string, string>> dicProcessSetting { get; set; } = new ConcurrentDictionary<int, ConcurrentDictionary<string, string>>();
        /// <summary>
        /// plc参数dic key:plc名称 value：所有参数
        /// </summary>
        public static Dictionary<string, Dictionary<string,LB_VisionProcesses.Communicators.SiemensS7.PlcConfig>> dicMPlcDatas { get; set; } = new Dictionary<string, Dictionary<string, LB_VisionProcesses.Communicators.SiemensS7.PlcConfig>>();
        /// <summary>
        /// 所有Plc参数  key plc名称
        /// </summary>
        public static Dictionary<string, PlcConfig> allPlcSettings { get; set; } = new Dictionary<string, PlcConfig>();
        /// <summary>
        /// mplc参数dic key:plc名称 value：所有参数
        /// </summary>
        public static Dictionary<string, Dictionary<string, LB_VisionProcesses.Communicators.SiemensS7.PlcConfig>> dicMotionControlData { get; set; } = new Dictionary<string, Dictionary<string, LB_VisionProcesses.Communicators.SiemensS7.PlcConfig>>();
        /// <summary>
        /// 保存相机抓图布局的参数和框选后的区域 连接键为相机的名称 如果存在多个抓图布局的话参数用分号隔开
        /// </summary>
        public static ConcurrentDictionary<int, Forms.Pages.SettingPage.Layout> dicLayout { get; set; } = new ConcurrentDictionary<int, Forms.Pages.SettingPage.Layout>();
        /// <summary>
        /// 保存储存Csv参数
        /// </summary>
        public static ConcurrentDictionary<string, Forms.Pages.SettingPage.CsvSetting> dicCsvSetting { get; set; } = new ConcurrentDictionary<string, Forms.Pages.SettingPage.CsvSetting>();


        /// <summary>
        /// 用来保存全局相机的连接IP字符串
        /// </summary>
        public static ConcurrentDictionary<string, string> allCamerasConnectionString = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// 用来保存所有通讯器的连接字符
        /// </summary>
        public static ConcurrentDictionary<string, string> allCommunicatorsConnectionString = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// 用来保存当前对象控件的状态
        /// </summary>
        public static Dictionary<string, object> ControlStates { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// 程序路径
        /// </summary>
        public static string strApplicationPath = System.Windows.Forms.Application.StartupPath;

        /// <summary>
        /// 产品的名称
        /// </summary>
        public static string strProductName = "产品0";

        /// <summary>
        /// 产品Log日志的目录
        /// </summary>
        public static string strPathLog = System.Windows.Forms.Application.StartupPath + "生产日志\\" + DateTime.Now.ToString("yyyyMMdd");

        /// <summary>
        /// 产品数据Csv目录
        /// </summary>
        public static string strPathCsv = System.Windows.Forms.Application.StartupPath + "生产数据\\" + DateTime.Now.ToString("yyyyMMdd");

        /// <summary>
        /// 开始时间
        /// </summary>
        public static string strStartTime = DateTime.Now.ToString("yyyyMMdd_HHmm");

        /// <summary>
        /// 用户名
        /// </summary>
        public static string strUserName = "未登录";

        /// <summary>
        /// Barcode配置路径
        /// </summary>
        public static string allBarcodeReadersConnectionStringPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_BarcodeReaderConnections.json"; } }

        /// <summary>
        /// 串口配置路径
        /// </summary>
        public static string AllSerialPortPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_SerialPort.json"; } }

        /// <summary>
        /// Per-product file A_MPlcDatas.json; with strProductName "产品0" the path ends in
        /// "所有产品\产品0\A_MPlcDatas.json".
        /// </summary>
        public static string allMPlcDatasPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_MPlcDatas.json"; } }
        /// <summary>
        /// This is a folder, not a file, and it has no trailing separator, so a file name must be
        /// joined to it with a separator (for example with Path.Combine).
        /// </summary>
        public static string allMPlcDataPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\MotionControl"; } }
        /// <summary>
        /// The bare product folder, also without a trailing separator; allProcessPath below names
        /// the same folder but ends in a backslash.
        /// </summary>
        public static string allPlcSettingPath { get { return strApplicationPath + "所有产品\\" + strProductName; } }
        /// <summary>
        /// Plc的保存路径
        /// </summary>
        public static string allPlcSettingsPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_PlcSettings.json"; } }

        /// <summary>
        /// 运动控制配置路径
        /// </summary>
        public static string allMotionControlDataPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_MotionControlDatas.json"; } }

        /// <summary>
        /// 流程连接字符串配置路径
        /// </summary>
        public static string allProcessConnectionStringPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_ProcessConnections.json"; } }

        /// <summary>
        /// 相机连接字符串配置路径
        /// </summary>
        public static string allCamerasConnectionStringPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_CameraConnections.json"; } }
        /// <summary>
        /// 通讯器连接字符串配置路径
        /// </summary>
        public static string allCommunicatorsConnectionStringPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_CommunicatorConnections.json"; } }

        /// <summary>
        /// 保存流程相关配置的路径
        /// </summary>
        public static string allProcessPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\"; } }

        /// <summary>
        /// 流程设置字符串配置路径
        /// </summary>
        public static string allProcessSettingStringPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_ProcessSettings.json"; } }

        /// <summary>
        /// 运行设置字符串配置路径
        /// </summary>
        public static string allRunSettingStringPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_RunSettings.json"; } }

        /// <summary>
        /// Like the other paths, it follows strProductName at the moment it is read, so a path
        /// taken before a product switch still points at the old product.
        /// </summary>
        public static string allProcessVarsPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_ProcessVars.json"; } }

        /// <summary>
        /// 所有相机布局目录
        /// </summary>
        public static string allLayoutPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_AllLayout.json"; } }
        /// <summary>
        /// Csv参数保存目录
        /// </summary>
        public static string allCsvPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\A_AllCsv.json"; } }

        /// <summary>
        /// 相机参数保存目录
        /// </summary>
        public static string allCamerasLBPath { get { return strApplicationPath + "所有产品\\" + strProductName + "\\LBCameraSetttings.json"; } }
    }
    /// <summary>
    /// Sends a heartbeat on each timer tick while not paused. The loop starts inside the
    /// constructor, unpaused, so there is no Start call, and it ends only through StopAsync or
    /// DisposeAsync.
    /// </summary>
    public sealed class PausableHeartbeatAsync : IAsyncDisposable
    {
        /// <summary>
        /// One token cancels both the tick wait and the pause wait; it is disposed only in
        /// DisposeAsync, after the loop has finished.
        /// </summary>
        private readonly CancellationTokenSource _cts = new();
        /// <summary>
        /// Created signalled, so the first tick sends a heartbeat without any Resume call.
        /// </summary>
        private readonly AsyncManualResetEvent _pauseEvent = new(initialState: true);
        /// <summary>
        /// Kept so StopAsync can await the loop's end; an exception RunAsync does not catch
        /// surfaces from that await.
        /// </summary>
        private readonly Task _loopTask;
        private readonly Func<Task> _sendHeartbeatAsync;
        private readonly TimeSpan _interval;

        /// <summary>
        /// interval goes to PeriodicTimer, which rejects zero or negative spans. Because the timer
        /// is created inside RunAsync, that exception faults _loopTask and appears only when
        /// StopAsync awaits it, not here.
        /// </summary>
        public PausableHeartbeatAsync(Func<Task> sendHeartbeatAsync, TimeSpan interval)
        {
            _sendHeartbeatAsync = sendHeartbeatAsync;
            _interval = interval;
            // Both fields are assigned before Task.Run so RunAsync sees them; the constructor
            // returns at once, and the first heartbeat comes one interval later.
            _loopTask = Task.Run(RunAsync); // 👈 运行在线程池线程上
        }

        /// <summary>
        /// Each pass waits for a tick, then for the pause gate, then awaits the send, so sends
        /// never overlap. PeriodicTimer holds at most one tick that falls during a pause or a slow
        /// send, so the next heartbeat can follow right after Resume or that send.
        /// </summary>
        private async Task RunAsync()
        {
            // Disposed when the loop leaves, whether on cancellation or on a fault.
            using var timer = new PeriodicTimer(_interval);
            // Cancellation from either await surfaces as OperationCanceledException
            // (Task.WaitAsync throws its TaskCanceledException subtype). Catching it lets
            // _loopTask complete normally, so StopAsync does not throw.
            try
            {
                // ✅ 每次循环都 await，不阻塞
                while (await timer.WaitForNextTickAsync(_cts.Token))
                {
                    // ✅ 挂起等待（async 友好）
                    await _pauseEvent.WaitAsync(_cts.Token);

                    // A failing send is caught here so one bad heartbeat does not end the loop;
                    // the next tick tries again.
                    try
                    {
                        // ✅ 发送心跳（异步）
                        await _sendHeartbeatAsync();
                    }
                    catch (Exception ex)
                    {
                        // Only the message goes to the console; the stack trace is not kept.
                        Console.WriteLine($"[Async Heartbeat] 异常: {ex.Message}");
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // 外部取消 → 退出循环
            }
        }

        /// <summary>
        /// Takes effect at the next tick, so a send already under way still finishes. Calling it
        /// twice keeps the same pending gate.
        /// </summary>
        public void Pause() => _pauseEvent.Reset();
        /// <summary>
        /// Completes the pending gate and releases the waiting loop; extra calls do nothing.
        /// </summary>
        public void Resume() => _pauseEvent.Set();

        /// <summary>
        /// Waits for the loop to end, including any send in progress, because the send delegate is
        /// not given the token. Not for use after DisposeAsync, since cancelling a disposed
        /// CancellationTokenSource throws ObjectDisposedException.
        /// </summary>
        public async Task StopAsync()
        {
            _cts.Cancel();
            Resume(); // 保证退出等待
            // ConfigureAwait(false) lets the rest of StopAsync run on any thread instead of the
            // caller's context.
            await _loopTask.ConfigureAwait(false);
        }

        public async ValueTask DisposeAsync()
        {
            // The source is disposed only after StopAsync has awaited the loop, so nothing still
            // observes its token.
            await StopAsync();
            _cts.Dispose();
        }

        /// <summary>
        /// 异步友好的手动重置事件（支持 WaitAsync）
        /// </summary>
        private class AsyncManualResetEvent
        {
            /// <summary>
            /// volatile so that WaitAsync, which takes no lock, reads the source that Reset
            /// installed most recently. A completed source means open; a pending one means closed.
            /// </summary>
            private volatile TaskCompletionSource<bool> _tcs = new();
            private readonly object _lock = new();

            public AsyncManualResetEvent(bool initialState)
            {
                // Completing the source now makes the first WaitAsync return an already finished
                // task.
                if (initialState) _tcs.TrySetResult(true);
            }

            /// <summary>
            /// A cancelled token ends only this caller's wait, with TaskCanceledException; the
            /// event's state is unchanged.
            /// </summary>
            public Task WaitAsync(CancellationToken token = default)
            {
                // ✅ WaitAsync 会自动处理挂起 + 唤醒
                return _tcs.Task.WaitAsync(token);
            }

            public void Set()
            {
                // The lock orders Set against Reset, so Set completes whichever source Reset left
                // installed.
                lock (_lock)
                {
                    _tcs.TrySetResult(true);
                }
            }

            /// <summary>
            /// Only a completed source is replaced. Without the check, a second Reset would swap
            /// out a pending source, and callers already waiting on it would never be released by
            /// Set.
            /// </summary>
            public void Reset()
            {
                lock (_lock)
                {
                    if (_tcs.Task.IsCompleted)
                        _tcs = new TaskCompletionSource<bool>();
                }
            }
        }

    }
}
