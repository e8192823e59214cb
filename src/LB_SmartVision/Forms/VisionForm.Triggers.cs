/*
 * Runs processes on triggers. Each communicator and camera in the global dictionaries gets one
 * handler, stored by name so it can be unhooked on removal or dispose. A received message, or a
 * grabbed image (passed as a null message), calls OnTrigger. OnTrigger scans the trigger-setting
 * rows in key order and starts RunTriggered on a thread-pool task for each matching row.
 * RunTriggered holds the ProcessRunBll's lock while it runs with retests, sends the reply, appends
 * CSV rows and saves images, then posts a repaint. runningFlows marks processes in progress, so a
 * camera grab made by the running process does not trigger it again.
 */
using HalconDotNet;
using LB_SmartVision.ProcessRun;
using LB_VisionProcesses.Cameras;
using LB_VisionProcesses.Communicators;
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;

namespace LB_SmartVision.Forms
{
    /// <summary>
    /// 触发运行：触发设置中的通讯收到触发字符（或相机取到图像）时运行对应流程，失败时按重测次数重测，
    /// 然后在成功/失败通讯上发出成功/失败字符，记录 CSV 和存图
    /// </summary>
    public partial class VisionForm
    {
        private readonly ConcurrentDictionary<string, Action<string>> dicTriggerHandlers = new ConcurrentDictionary<string, Action<string>>();
        private readonly ConcurrentDictionary<string, EventHandler<CameraEventArgs>> dicCameraHandlers = new ConcurrentDictionary<string, EventHandler<CameraEventArgs>>();
        /// <summary>
        /// A single static lock for every CSV append. Parallel trigger tasks can write the same
        /// file, and the exists check and the append must happen together.
        /// </summary>
        private static readonly object csvLock = new object();
        /// <summary>
        /// Names of processes currently running inside RunTriggered. Only the keys are used.
        /// </summary>
        private readonly ConcurrentDictionary<string, bool> runningFlows = new ConcurrentDictionary<string, bool>();

        private void InitTriggers()
        {
            foreach (var item in GlobalVar.dicCommunicators) HookCommunicator(item.Key, item.Value);
            foreach (var item in GlobalVar.dicCameras) HookCamera(item.Key, item.Value);
            // Existing devices are hooked first. Devices added later are hooked through these
            // events.
            GlobalVar.dicCommunicators.DictionaryChanged += DicCommunicators_DictionaryChanged;
            GlobalVar.dicCameras.DictionaryChanged += DicCameras_DictionaryChanged;
            Disposed += (s, e) =>
            {
                GlobalVar.dicCommunicators.DictionaryChanged -= DicCommunicators_DictionaryChanged;
                GlobalVar.dicCameras.DictionaryChanged -= DicCameras_DictionaryChanged;
                // Only handlers still stored in the maps are unhooked, and only for devices still
                // in the dictionaries.
                foreach (var item in GlobalVar.dicCommunicators)
                    if (dicTriggerHandlers.TryRemove(item.Key, out var handler)) item.Value.MessageReceived -= handler;
                foreach (var item in GlobalVar.dicCameras)
                    if (dicCameraHandlers.TryRemove(item.Key, out var handler)) item.Value.ImageGrabbed -= handler;
            };
        }

        private void DicCommunicators_DictionaryChanged(object sender, DictionaryChangedEventArgs<string, BaseCommunicator> e)
        {
            // A removal unhooks the stored handler from the old device. Other change types, such
            // as renames, are ignored, so the handler keeps reporting the name it was hooked with.
            if (e.ChangeType == DictionaryChangeType.Added) HookCommunicator(e.NewKey, e.NewValue);
            else if (e.ChangeType == DictionaryChangeType.Removed && dicTriggerHandlers.TryRemove(e.OldKey, out var handler)) e.OldValue.MessageReceived -= handler;
        }

        private void DicCameras_DictionaryChanged(object sender, DictionaryChangedEventArgs<string, BaseCamera> e)
        {
            if (e.ChangeType == DictionaryChangeType.Added) HookCamera(e.NewKey, e.NewValue);
            else if (e.ChangeType == DictionaryChangeType.Removed && dicCameraHandlers.TryRemove(e.OldKey, out var handler)) e.OldValue.ImageGrabbed -= handler;
        }

        private void HookCommunicator(string name, BaseCommunicator communicator)
        {
            // The device name is captured in the closure and passed as the trigger source.
            Action<string> handler = message => OnTrigger(name, message);
            // TryAdd keeps one handler per name. A second hook for the same name is neither stored
            // nor subscribed.
            if (communicator != null && dicTriggerHandlers.TryAdd(name, handler)) communicator.MessageReceived += handler;
        }

        private void HookCamera(string name, BaseCamera camera)
        {
            // Cameras pass a null message. OnTrigger reads null as an image grab and skips the
            // trigger-text check.
            EventHandler<CameraEventArgs> handler = (s, e) => OnTrigger(name, null);
            if (camera != null && dicCameraHandlers.TryAdd(name, handler)) camera.ImageGrabbed += handler;
        }

        /// <summary>
        /// 一条消息（相机为 null）到达时，运行所有以它为触发的设置行
        /// </summary>
        internal List<Task> OnTrigger(string source, string message)
        {
            // The tasks are returned so a caller can wait on them. The device event handlers
            // discard them.
            var tasks = new List<Task>();
            // A snapshot, taken with ToList in ascending key order, so rows can change while tasks
            // are being started.
            foreach (var row in GlobalVar.dicProcessSetting.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value).ToList())
            {
                // A row fires only when its 触发通讯 value equals the source device name.
                if (!row.TryGetValue("触发通讯", out string com) || com != source) continue;
                if (message != null && !IsTrigger(message, row.TryGetValue("触发字符", out string trigger) ? trigger : "")) continue;
                // 流程自己取图时相机也会引发 ImageGrabbed，运行中的流程不因此再次触发
                if (message == null && runningFlows.ContainsKey(row["流程名"])) continue;
                // Each match runs on its own task. Runs of the same process still queue on the bll
                // lock in RunTriggered.
                tasks.Add(Task.Run(() => RunTriggered(row)));
            }
            return tasks;
        }

        /// <summary>
        /// Hex means one or more two-digit pairs with optional whitespace, such as "0D 0A" or
        /// "0d0a". An odd digit count such as "ABC" fails.
        /// </summary>
        private static bool IsHex(string s) => Regex.IsMatch(s ?? "", @"^\s*([0-9A-Fa-f]{2}\s*)+$");

        /// <summary>
        /// 收到的消息等于触发字符本身，或等于其十六进制数字所表示的字节
        /// </summary>
        internal static bool IsTrigger(string message, string trigger)
        {
            // An empty trigger never matches, so a row without trigger text fires only from camera
            // grabs.
            if (string.IsNullOrEmpty(trigger)) return false;
            // The plain-text comparison ignores leading and trailing whitespace on both sides.
            if (message.Trim() == trigger.Trim()) return true;
            if (!IsHex(trigger)) return false;
            byte[] bytes = BaseCommunicator.strToHexByte(trigger);
            // For a hex trigger, the message also matches when it equals the UTF-8 text of the
            // trigger's bytes, or when it is hex itself and converts to the same bytes.
            return message == Encoding.UTF8.GetString(bytes)
                || (IsHex(message) && BaseCommunicator.strToHexByte(message).SequenceEqual(bytes));
        }

        /// <summary>
        /// 运行一行触发设置的流程（失败时最多再运行 重测次数 次），发出结果字符，记录 CSV 和图像
        /// </summary>
        internal bool RunTriggered(ConcurrentDictionary<string, string> row)
        {
            string flowName = row["流程名"];
            if (!GlobalVar.dicProcesses.TryGetValue(flowName, out ProcessRunBll bll))
            {
                LogInfo($"触发的流程[{flowName}]不存在", LogInfoType.ERROR);
                return false;
            }
            bool result;
            // Serializes triggered runs of one process. Run locks the same object and re-enters on
            // this thread.
            lock (bll)
            {
                // Set only after the lock is taken, so a row still waiting for the lock is not
                // marked as running.
                runningFlows[flowName] = true;
                try
                {
                    // An empty or unparsable count gives 0 retests, meaning a single run. A count
                    // of 2 allows up to three runs in all.
                    int.TryParse(row["重测次数"], out int retest);
                    result = bll.Run();
                    for (int i = 0; i < retest && !result; i++)
                    {
                        LogInfo($"流程[{flowName}]失败,第{i + 1}次重测", LogInfoType.WARN);
                        result = bll.Run();
                    }
                    // Both the reply channel and the reply text depend on the final result after
                    // retests.
                    SendReply(result ? row["成功通讯"] : row["失败通讯"], result ? row["成功字符"] : row["失败字符"]);
                    // CSV and images are written while the lock is still held, so they reflect
                    // this run's context. The TryEnter inside GetImage succeeds because this
                    // thread already owns the lock.
                    WriteCsv(bll);
                    SaveImages(bll);
                }
                finally
                {
                    // Cleared in finally, so a run that throws does not leave the process blocked
                    // for camera triggers.
                    runningFlows.TryRemove(flowName, out _);
                }
            }
            LogInfo($"流程[{flowName}]触发运行{(result ? "成功" : "失败")}:{bll.Msg}", result ? LogInfoType.PASS : LogInfoType.ERROR);
            // The repaint is posted only while the form still has a handle and is not disposed.
            if (!IsDisposed && IsHandleCreated)
                BeginInvoke(new Action(() => { allProcessesPage?.Invalidate(); settingEditPage?.Invalidate(); }));
            return result;
        }

        private void SendReply(string com, string text)
        {
            // Nothing is sent, and nothing is logged, when the channel or text is empty or the
            // communicator is unknown.
            if (string.IsNullOrEmpty(com) || string.IsNullOrEmpty(text) || !GlobalVar.dicCommunicators.TryGetValue(com, out BaseCommunicator communicator)) return;
            // Text that looks like hex is sent as bytes, so a reply such as "0D0A" goes out as two
            // bytes rather than four characters.
            bool sent = IsHex(text) ? communicator.SendMessage(BaseCommunicator.strToHexByte(text)) : communicator.SendMessage(text);
            if (!sent) LogInfo($"通讯[{com}]发送[{text}]失败:{communicator.Msg}", LogInfoType.ERROR);
        }

        /// <summary>
        /// 每个以该流程为名的 CSV 设置：向 生产数据\日期\流程名.csv 追加一行（新文件先写标题）
        /// </summary>
        internal static void WriteCsv(ProcessRunBll bll)
        {
            // Every CSV setting for this process appends its own row to the same file.
            foreach (var csv in GlobalVar.dicCsvSetting.Values.Where(c => c.ProcessName == bll.Name))
            {
                // Settings for which the context returns no row are skipped.
                if (!bll.Context.GetCsv(csv, out List<string> titles, out Dictionary<string, object> data)) continue;
                // The path joins GlobalVar.strPathCsv and the process name.
                string file = GlobalVar.strPathCsv + "\\" + bll.Name + ".csv";
                lock (csvLock)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    var sb = new StringBuilder();
                    // The title row is written only when the file does not exist yet. Checking
                    // under the lock keeps two writers from both adding titles.
                    if (!File.Exists(file)) sb.AppendLine(string.Join(",", titles.Select(CsvField)));
                    // Values follow the title order. A missing key or a null value becomes an
                    // empty field.
                    sb.AppendLine(string.Join(",", titles.Select(t => CsvField(data.TryGetValue(t, out object v) ? v?.ToString() : ""))));
                    File.AppendAllText(file, sb.ToString(), Encoding.UTF8);
                }
            }
        }

        /// <summary>
        /// Fields containing a comma, quote or line break are quoted, with inner quotes doubled:
        /// a"b,c becomes "a""b,c". Null becomes an empty field.
        /// </summary>
        private static string CsvField(string s) =>
            s != null && s.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s ?? "";

        /// <summary>
        /// 每个以该流程为名且设了存图目录的布局：把记录图像存为 文件名头（{输出} 换成其值）_时间.jpg
        /// </summary>
        internal static void SaveImages(ProcessRunBll bll)
        {
            // Only layouts of this process that have a save directory are used.
            foreach (var layout in GlobalVar.dicLayout.Values.Where(l => l.ProcessName == bll.Name && !string.IsNullOrEmpty(l.SaveImageDir)))
            {
                // Skipped when composing fails or the record image has no bitmap.
                if (!bll.GetImage(layout, out _, out HObject record) || record?.Bitmap == null) continue;
                // Each {name} in the head is replaced by that output's string value, or by nothing
                // if unavailable. For example, "SN_{码}" with output 码 = 123 gives "SN_123".
                string head = Regex.Replace(layout.SaveImageHead ?? "", @"\{([^}]*)\}",
                    m => bll.Context.GetStringOutput(m.Groups[1].Value, out string value) ? value : "");
                // The head is followed by a timestamp with millisecond resolution.
                string file = Path.Combine(layout.SaveImageDir, $"{head}_{DateTime.Now:yyyyMMdd_HHmmss_fff}.jpg");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                record.Bitmap.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }
    }
}
