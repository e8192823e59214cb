/*
 * One vision process: a ProcessContext holding the steps (tools keyed by step name) and the device
 * dictionaries, plus a NodesControl graph that runs them. Run locks the object, runs the graph and
 * copies the result, message and OK rate. GetImage composes images only if it can take the same
 * lock without waiting. Steps are added, removed and renamed here while callers handle the step
 * files, and each change rebuilds the input/output mapping lists and recompiles them in the
 * context. Save writes every step and the A_*.json files to a folder named after Name, and the
 * constructor loads them back when that folder exists.
 */
using HalconDotNet;
using LB_SmartVision.Forms.Pages.SettingPage;
using LB_SmartVisionCommon;
using LB_VisionFlowNode;
using LB_VisionProcesses;
using LB_VisionProcesses.Cameras;
using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Processes;
using System.Collections.Concurrent;

namespace LB_SmartVision.ProcessRun
{
    /// <summary>
    /// 一个流程：步骤、节点编辑器、输入输出映射和运行状态
    /// 流程保存在 GlobalVar.allProcessPath + 流程名 文件夹下：每个步骤一个 步骤名.json，
    /// 以及 A_Steps.json(步骤的类名)、A_Nodes.json(节点图)、A_InputsMapping.json、A_OutputsMapping.json
    /// </summary>
    public class ProcessRunBll
    {
        public string Name { get; set; }
        public bool Result { get; private set; }
        public string Msg { get; private set; } = string.Empty;
        public double Rate_OK { get; private set; }
        /// <summary>
        /// For each step, a list of (input path, bound source) pairs. The second item is empty when
        /// the input is unbound.
        /// </summary>
        public ConcurrentDictionary<string, List<Tuple<string, string>>> dicInputsMapping { get; } = new ConcurrentDictionary<string, List<Tuple<string, string>>>();
        /// <summary>
        /// For each step, the list of output paths it offers for binding.
        /// </summary>
        public ConcurrentDictionary<string, List<string>> dicOutputsMapping { get; } = new ConcurrentDictionary<string, List<string>>();

        /// <summary>
        /// 流程编辑器
        /// </summary>
        public NodesControl nodesControl { get; }

        private readonly ProcessContext context;
        /// <summary>
        /// Run counters since construction, used only for Rate_OK and never saved.
        /// </summary>
        private int nRun = 0;
        private int nOK = 0;

        public ProcessRunBll(string name, ObservableConcurrentDictionary<string, LB_VisionProcesses.Cameras.BaseCamera> dicCameras,
            ObservableConcurrentDictionary<string, LB_VisionProcesses.Communicators.BaseCommunicator> dicCommunicators)
        {
            Name = name;
            // The context receives these same mapping dictionaries, so edits made here are what
            // CompileMappings works on.
            context = new ProcessContext(dicCameras, dicCommunicators, dicInputsMapping, dicOutputsMapping);
            nodesControl = new NodesControl(context);

            // 已保存过的流程，重新加载
            if (Directory.Exists(Path.GetDirectoryName(FlowFile("A_Steps.json"))))
                Load();
        }

        /// <summary>
        /// The name is joined directly with no separator added: for Name "A", this gives
        /// allProcessPath + "A\" + fileName.
        /// </summary>
        private string FlowFile(string fileName) => GlobalVar.allProcessPath + Name + "\\" + fileName;

        /// <summary>
        /// 运行一次流程，返回结果，Msg 为结果信息
        /// </summary>
        public bool Run()
        {
            lock (this)
            {
                nodesControl.Run();
                Result = context.Result;
                Msg = context.Msg;
                nRun++;
                if (Result) nOK++;
                // For example, 3 OK out of 4 runs gives 75. nRun is at least 1 here, so there is
                // no division by zero.
                Rate_OK = Math.Round(nOK * 100.0 / nRun, 2);
                return Result;
            }
        }

        /// <summary>
        /// 流程的结果图：第一个有输出图像的步骤的图像，叠加所有步骤的记录和结果
        /// </summary>
        public bool GetImage(out HObject InputImage, out HObject RecordImage)
        {
            // Node texts that name an existing step, without duplicates, in node order.
            List<string> steps = nodesControl.AllNodes().Select(n => n.Text).Where(context.dicContext.ContainsKey).Distinct().ToList();
            // The first such step with an output image is the base image, or empty if none has
            // one. All the steps are joined with ";" as the record list.
            Layout layout = new Layout
            {
                ProcessName = Name,
                InputImage = steps.FirstOrDefault(s => context.dicContext.TryGetValue(s, out IProcess p) && p.OutputImage != null) ?? string.Empty,
                RecordImage = string.Join(";", steps)
            };
            return GetImage(layout, out InputImage, out RecordImage);
        }

        /// <summary>
        /// 流程运行中（另一线程持有 Run 的锁）不合成，返回 false：合成会改写运行中的 Msg；不等锁，界面线程不会被卡住
        /// </summary>
        public bool GetImage(Layout layout, out HObject InputImage, out HObject RecordImage)
        {
            InputImage = RecordImage = null;
            // Monitor is re-entrant, so the thread already running the process (RunTriggered) can
            // still compose images here.
            if (!Monitor.TryEnter(this)) return false;
            try
            {
                return context.GetImage(layout, out InputImage, out RecordImage);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// 流程的运行上下文（CSV 行、输出值）
        /// </summary>
        public ProcessContext Context => context;

        /// <summary>
        /// 节点类型(描述)对应的工具类名
        /// </summary>
        public string Node2ToolClassName(string description)
        {
            // Any description not listed maps to PassThroughTool.
            switch (description)
            {
                case "相机取图":
                    return typeof(CameraConfig).FullName;
                case "通讯测试":
                case "T306通讯":
                case "ModbusRTU":
                case "ModbusTCP":
                    return typeof(CommunicatorConfig).FullName;
                case "脚本":
                case "分支":
                case "多分支":
                    return typeof(ScriptTool).FullName;
                case "延时":
                    return typeof(DelayTool).FullName;
                default:
                    return typeof(PassThroughTool).FullName;
            }
        }

        /// <summary>
        /// 新建步骤：按类名创建工具(路径下已有文件时读入)，保存到路径，加入流程和映射
        /// </summary>
        public bool AddStep(string flowName, string processName, string toolClassName, string path)
        {
            try
            {
                // Empty names and names already used by a step are rejected.
                if (string.IsNullOrEmpty(processName) || context.dicContext.ContainsKey(processName))
                    return false;

                // The class is looked up in the assembly returned by IProcess.GetExecutingAssembly
                // and must implement IProcess.
                Type type = IProcess.GetExecutingAssembly().GetType(toolClassName);
                if (type == null || !typeof(IProcess).IsAssignableFrom(type))
                    return false;

                IProcess process = (IProcess)Activator.CreateInstance(type);
                // An existing file is loaded before the name is set, so the new step name
                // overrides the saved one.
                if (File.Exists(path))
                    process.Load(path);
                process.strProcessName = processName;
                AttachDevices(process);

                string directory = Path.GetDirectoryName(path);
                Directory.CreateDirectory(directory);
                // The step is saved before it is added, so a failed save leaves the process
                // unchanged.
                if (!process.Save(directory))
                    return false;

                if (!context.dicContext.TryAdd(processName, process))
                    return false;
                UpdateMappings(processName, process);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error($"流程[{Name}]添加步骤[{processName}]失败:{ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// 移除步骤(文件由调用者删除)
        /// </summary>
        public bool Remove(string processName)
        {
            // The step's files are not touched here.
            if (!context.dicContext.TryRemove(processName, out _))
                return false;
            dicInputsMapping.TryRemove(processName, out _);
            dicOutputsMapping.TryRemove(processName, out _);
            nodesControl.RemoveNode(processName);
            CompileMappings();
            return true;
        }

        /// <summary>
        /// 重命名步骤(文件由调用者改名)：步骤、节点、映射中的名称一起改
        /// </summary>
        public bool Rename(string oriName, string newName)
        {
            // Refused when newName is already taken or oriName is unknown.
            if (context.dicContext.ContainsKey(newName) || !context.dicContext.TryRemove(oriName, out IProcess process))
                return false;
            process.strProcessName = newName;
            context.dicContext.TryAdd(newName, process);

            if (dicInputsMapping.TryRemove(oriName, out var inputs))
                dicInputsMapping.TryAdd(newName, inputs);
            if (dicOutputsMapping.TryRemove(oriName, out var outputs))
                dicOutputsMapping.TryAdd(newName, outputs);
            // Every path starting with "oriName." is rewritten in all steps' mappings, so other
            // steps' bindings to this step follow the rename.
            foreach (var key in dicInputsMapping.Keys.ToList())
                dicInputsMapping[key] = dicInputsMapping[key].Select(t => Tuple.Create(RenamePath(t.Item1, oriName, newName), RenamePath(t.Item2, oriName, newName))).ToList();
            foreach (var key in dicOutputsMapping.Keys.ToList())
                dicOutputsMapping[key] = dicOutputsMapping[key].Select(s => RenamePath(s, oriName, newName)).ToList();

            nodesControl.RenameNode(oriName, newName);
            CompileMappings();
            return true;
        }

        /// <summary>
        /// For example, with "Cam" renamed to "Cam2", "Cam.Outputs.OutputImage" becomes
        /// "Cam2.Outputs.OutputImage". "Camera.X" stays as it is because of the dot check.
        /// </summary>
        private static string RenamePath(string path, string oriName, string newName)
            => path != null && path.StartsWith(oriName + ".") ? newName + path.Substring(oriName.Length) : path;

        /// <summary>
        /// Returns the live dictionary from the context, so callers see and affect the running
        /// steps.
        /// </summary>
        public ConcurrentDictionary<string, IProcess> GetSteps() => context.dicContext;

        /// <summary>
        /// 按各步骤当前的输入刷新输入映射表(保留已有的绑定)并保存
        /// </summary>
        public bool SaveInputs()
        {
            foreach (var kv in context.dicContext)
                UpdateInputsMapping(kv.Key, kv.Value);
            // Drops mappings of steps that no longer exist before saving.
            foreach (var key in dicInputsMapping.Keys.Where(k => !context.dicContext.ContainsKey(k)).ToList())
                dicInputsMapping.TryRemove(key, out _);
            return ConfigManager<ConcurrentDictionary<string, List<Tuple<string, string>>>>.SaveConfig(dicInputsMapping, FlowFile("A_InputsMapping.json"));
        }

        /// <summary>
        /// 按各步骤当前的输出刷新输出映射表并保存
        /// </summary>
        public bool SaveOutputs()
        {
            foreach (var kv in context.dicContext)
                UpdateOutputsMapping(kv.Key, kv.Value);
            foreach (var key in dicOutputsMapping.Keys.Where(k => !context.dicContext.ContainsKey(k)).ToList())
                dicOutputsMapping.TryRemove(key, out _);
            return ConfigManager<ConcurrentDictionary<string, List<string>>>.SaveConfig(dicOutputsMapping, FlowFile("A_OutputsMapping.json"));
        }

        public void CompileMappings()
        {
            context.CompileMappings();
        }

        /// <summary>
        /// 步骤编辑后：刷新它的输入输出映射并保存、重新编译
        /// </summary>
        public void UpdataInputsAndOutputs(string processName, IProcess process)
        {
            // Devices are attached first so a camera or communicator step sees the current device
            // dictionaries before its mappings are rebuilt.
            AttachDevices(process);
            SaveInputs();
            SaveOutputs();
            CompileMappings();
        }

        /// <summary>
        /// 保存整个流程：步骤、节点图、映射
        /// </summary>
        public bool Save(out string errStr)
        {
            errStr = string.Empty;
            try
            {
                string directory = Path.GetDirectoryName(FlowFile("A_Steps.json"));
                Directory.CreateDirectory(directory);
                Dictionary<string, string> steps = new Dictionary<string, string>();
                foreach (var kv in context.dicContext)
                {
                    // Each step's name is synced to its key before saving. Load reads each step
                    // back from the step name plus ".json".
                    kv.Value.strProcessName = kv.Key;
                    if (!kv.Value.Save(directory))
                    {
                        errStr = $"步骤[{kv.Key}]保存失败";
                        return false;
                    }
                    steps[kv.Key] = kv.Value.GetType().FullName;
                }
                // Evaluation stops at the first file that fails. Step files already written are
                // left in place.
                if (!ConfigManager<Dictionary<string, string>>.SaveConfig(steps, FlowFile("A_Steps.json"))
                    || !ConfigManager<List<FlowNode>>.SaveConfig(nodesControl.Nodes, FlowFile("A_Nodes.json"))
                    || !SaveInputs() || !SaveOutputs())
                {
                    errStr = $"流程[{Name}]保存失败";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                errStr = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 读入保存的流程：步骤、映射、节点图
        /// </summary>
        private void Load()
        {
            var steps = ConfigManager<Dictionary<string, string>>.LoadConfig(FlowFile("A_Steps.json")) ?? new Dictionary<string, string>();
            foreach (var kv in steps)
            {
                // Class names that cannot be found are skipped without logging.
                Type type = IProcess.GetExecutingAssembly().GetType(kv.Value);
                if (type == null) continue;
                IProcess process = (IProcess)Activator.CreateInstance(type);
                // A failed load is logged, but the step is still added.
                if (!process.Load(FlowFile(kv.Key + ".json")))
                    LogHelper.Error($"流程[{Name}]步骤[{kv.Key}]加载失败");
                process.strProcessName = kv.Key;
                AttachDevices(process);
                context.dicContext.TryAdd(kv.Key, process);
            }

            var inputs = ConfigManager<Dictionary<string, List<Tuple<string, string>>>>.LoadConfig(FlowFile("A_InputsMapping.json"));
            foreach (var kv in inputs ?? new Dictionary<string, List<Tuple<string, string>>>())
                if (context.dicContext.ContainsKey(kv.Key)) dicInputsMapping[kv.Key] = kv.Value;
            var outputs = ConfigManager<Dictionary<string, List<string>>>.LoadConfig(FlowFile("A_OutputsMapping.json"));
            foreach (var kv in outputs ?? new Dictionary<string, List<string>>())
                if (context.dicContext.ContainsKey(kv.Key)) dicOutputsMapping[kv.Key] = kv.Value;
            foreach (var kv in context.dicContext)
                UpdateMappings(kv.Key, kv.Value);

            var nodes = ConfigManager<List<FlowNode>>.LoadConfig(FlowFile("A_Nodes.json"));
            // Without A_Nodes.json the editor keeps the graph NodesControl was created with.
            if (nodes != null)
                nodesControl.Nodes = nodes;

            // Compiled once, after steps, mappings and nodes are all in place.
            CompileMappings();
        }

        /// <summary>
        /// 相机和通讯步骤取用流程的相机和通讯器
        /// </summary>
        private void AttachDevices(IProcess process)
        {
            // Only camera and communicator steps get the device dictionaries' Items; other step
            // types are left as they are.
            if (process is CameraConfig camera)
                camera.dicCameras = context.dicCameras?.Items;
            else if (process is CommunicatorConfig communicator)
                communicator.dicCommunicators = context.dicCommunicators?.Items;
        }

        private void UpdateMappings(string processName, IProcess process)
        {
            UpdateInputsMapping(processName, process);
            UpdateOutputsMapping(processName, process);
        }

        /// <summary>
        /// 输入：步骤名.Inputs.InputImage 和每个输入参数，保留原来的绑定
        /// </summary>
        private void UpdateInputsMapping(string processName, IProcess process)
        {
            List<string> names = new List<string> { $"{processName}.Inputs.InputImage" };
            names.AddRange(process.Params.Inputs.Keys.Select(k => $"{processName}.Inputs.{k}"));
            dicInputsMapping.TryGetValue(processName, out var old);
            // For example, an old list [("S.Inputs.InputImage", "Cam.Outputs.OutputImage")] with a
            // new input Gain keeps that binding and adds ("S.Inputs.Gain", ""). Bindings for
            // inputs that no longer exist are dropped.
            dicInputsMapping[processName] = names.Select(n => Tuple.Create(n, old?.FirstOrDefault(t => t.Item1 == n)?.Item2 ?? string.Empty)).ToList();
        }

        /// <summary>
        /// 输出：步骤名.Outputs.OutputImage、步骤名.Outputs.Result 和每个输出参数
        /// </summary>
        private void UpdateOutputsMapping(string processName, IProcess process)
        {
            List<string> names = new List<string> { $"{processName}.Outputs.OutputImage", $"{processName}.Outputs.Result" };
            names.AddRange(process.Params.Outputs.Keys.Select(k => $"{processName}.Outputs.{k}"));
            // The output list is replaced wholesale, since outputs carry no bindings to keep.
            dicOutputsMapping[processName] = names;
        }
    }
}
