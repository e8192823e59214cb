/*
 * Runs the vision processes behind each flow-chart node and keeps the shared state of one run.
 * Each tool node method calls RunStep, which finds the process by node name in dicContext, fills
 * its inputs through the mapping engine and runs it. A failure clears the overall Result and adds
 * "[name]message" text to Msg. 开始 and 结束 start and close a run, and the two branch methods run a
 * ScriptTool and pick a BranchIndex from its Branch outputs. After a run, GetImage draws the
 * image, records and message into an off-screen window and returns it as one image, and GetCsv
 * builds a report row; both read paths such as "Process.Outputs.Name" through GetValue.
 */
using HalconDotNet;
using LB_SmartVision.Forms.Pages.SettingPage;
using LB_VisionControls;
using LB_VisionFlowNode;
using LB_VisionProcesses;
using LB_VisionProcesses.Alogrithms;
using LB_VisionProcesses.Builder;
using LB_VisionProcesses.Cameras;
using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Processes;
using OpenCvSharp;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Size = System.Drawing.Size;

namespace LB_SmartVision.ProcessRun
{
    /// <summary>
    /// Flow context whose [Node] methods are called per node; all of them share the fields below,
    /// so one instance holds the state of one run at a time.
    /// </summary>
    public class ProcessContext : IFlowContext
    {
        #region 字段

        //使用线程安全的字典
        public ConcurrentDictionary<string, IProcess> dicContext = new ConcurrentDictionary<string, IProcess>();

        //相机
        public ObservableConcurrentDictionary<string, BaseCamera> dicCameras { get; set; }

        //通讯
        public ObservableConcurrentDictionary<string, BaseCommunicator> dicCommunicators { get; set; }

        /// <summary>
        /// Set true by 开始 and false by 结束; bCompleted is always the opposite.
        /// </summary>
        public bool bRuning = false;

        public bool bCompleted = true;

        /// <summary>
        /// Overall result of the current run. 开始 sets it true, and any failing step sets it false;
        /// nothing in this class sets it back to true before the next 开始.
        /// </summary>
        public bool Result = false;
        /// <summary>
        /// Collects "[process]reason" fragments during a run; 结束 and GetImage replace it with the
        /// success text when Result is true.
        /// </summary>
        public string Msg = string.Empty;

        /// <summary>
        /// Milliseconds between 开始 and 结束; it stays 0 until 结束 runs.
        /// </summary>
        public double RunTime = 0;
        public DateTime StartTime = DateTime.Now;

        //图像宽度
        private HTuple ho_ImageWidth = new HTuple();

        //图像高度
        private HTuple ho_ImageHeight = new HTuple();

        /// <summary>
        /// Drawing surface for GetImage. Its size follows the last input image, so DumpWindowImage
        /// returns an image with that image's resolution.
        /// </summary>
        private HWindowControl hWindowControl = new HWindowControl();

        //输入映射字典
        public ConcurrentDictionary<string, List<Tuple<string, string>>> dicInputsMapping { get; set; }

        //输出映射字典
        public ConcurrentDictionary<string, List<string>> dicOutputsMapping { get; set; }

        //映射转换
        private ExpressionTreeMappingEngine mappingEngine = null;

        #endregion 字段

        #region 构造函数

        /// <summary>
        /// 流程上下文构造函数
        /// </summary>
        public ProcessContext(ObservableConcurrentDictionary<string, BaseCamera> dicCameras,
                              ObservableConcurrentDictionary<string, BaseCommunicator> dicCommunicators,
                              ConcurrentDictionary<string, List<Tuple<string, string>>> dicInputsMapping,
                              ConcurrentDictionary<string, List<string>> dicOutputsMapping)
        {
            this.dicCameras = dicCameras;
            this.dicCommunicators = dicCommunicators;
            this.dicInputsMapping = dicInputsMapping;
            this.dicOutputsMapping = dicOutputsMapping;

            // Starting size before any image has been read; GetImage resizes the window when the
            // image size differs.
            hWindowControl.Size = new Size(1920, 1080);

            // Starting font and line width; GetImage sets its own font sizes on every call, so
            // only the line width lasts.
            TAlgorithm.set_display_font(hWindowControl.HalconWindow, 54, "mono", "true", "false");
            HOperatorSet.SetLineWidth(hWindowControl.HalconWindow, 5);

            //初始化方法字典
            this.InitializeMethods();

            //初始化委托字典
            this.InitializeDelegates();

            // Built here so mappingEngine is not null before CompileMappings; CompileMappings
            // replaces it.
            mappingEngine = new ExpressionTreeMappingEngine(dicContext);
        }

        #endregion 构造函数

        #region 映射方法

        /// <summary>
        /// Builds a new engine over the current dicContext and compiles dicInputsMapping into it.
        /// Call it after processes are added or the mapping changes, so that UpdateInputs uses the
        /// new state.
        /// </summary>
        public void CompileMappings()
        {
            mappingEngine = new ExpressionTreeMappingEngine(dicContext);
            mappingEngine.CompileMappings(dicInputsMapping);
        }

        /// <summary>
        /// Called by RunStep before every run to copy mapped values into the process inputs.
        /// </summary>
        public void UpdateInputs(IProcess process)
        {
            mappingEngine.UpdateInputs(process);
        }

        /// <summary>
        /// Resolves a path of the form "Process.Group.Param". For example, "Match1.Outputs.Score"
        /// reads dicContext["Match1"].Params.Outputs["Score"]. Any exception, such as a process key
        /// missing from dicContext, ends in false with obj null.
        /// </summary>
        public bool GetValue(string map, out object obj)
        {
            obj = null;
            if (string.IsNullOrEmpty(map))
            {
                return false;
            }

            try
            {
                // Parse the path
                var parts = map.Split('.');
                // A path with no dot has no group and is rejected.
                if (parts.Length <= 1)
                {
                    return false;
                }

                string processName = parts[0];
                string group = parts[1];
                // Only a three-part path gives a parameter name. "Match1.Outputs" and paths with
                // four or more parts use an empty name.
                string paramName = parts.Length == 3 ? parts[2] : String.Empty;

                var item = dicContext[processName];

                if (item is IProcess process)
                {
                    // Validate process name
                    if (process.strProcessName != processName)
                    {
                        return false;
                    }

                    // "Result" is read from the process itself rather than from Params, and it is
                    // the same value under Inputs and Outputs.
                    if (paramName == "Result")
                    {
                        switch (group)
                        {
                            case "Inputs":
                                obj = process.Result;
                                break;

                            case "Outputs":
                                obj = process.Result;
                                break;

                            default:
                                return false;
                        }
                    }
                    else
                    {
                        switch (group)
                        {
                            case "Inputs":
                                obj = process.Params.Inputs[paramName];
                                break;

                            case "Outputs":
                                obj = process.Params.Outputs[paramName];
                                break;

                            default:
                                return false;
                        }
                    }

                    return true;
                }

                return false;
            }
            catch
            {
                obj = null;
                return false;
            }
        }

        /// <summary>
        /// str is converted from obj even when GetValue fails and obj is null, so callers should
        /// test the return value, not the string.
        /// </summary>
        public bool GetStringOutput(string map, out string str)
        {
            bool output = GetValue(map, out object obj);
            str = ProcessParams.ConvertToString(obj);
            return output;
        }

        /// <summary>
        /// Draws the input image of layout.InputImage, then the records of every process named in
        /// layout.RecordImage, then the run message, and dumps the window into RecordImage. Any
        /// exception returns false; RecordImage may then be null.
        /// </summary>
        public bool GetImage(Layout layout, out HObject InputImage, out HObject RecordImage)
        {
            InputImage = null;
            RecordImage = null;
            try
            {
                if (layout == null)
                {
                    return false;
                }

                string iptImageKey = layout.InputImage;
                string recImages = layout.RecordImage;

                // When the key is absent, no background image is drawn, but records and the
                // message are still drawn over what the window already shows.
                if (dicContext.ContainsKey(iptImageKey))
                {
                    var obj = dicContext[iptImageKey].OutputImage;
                    // HObject, Bitmap and Mat outputs are accepted; Bitmap and Mat are first
                    // converted to an HObject. Any other type leaves InputImage null.
                    if (obj is HObject)
                    {
                        var iptImage = (HObject)obj;
                        if (iptImage != null && iptImage.IsInitialized())
                        {
                            InputImage = iptImage;
                        }
                    }
                    else if (obj is Bitmap)
                    {
                        HObject ho_Image;
                        TAlgorithm.Bitmap2HObject((Bitmap)obj, out ho_Image);
                        InputImage = ho_Image;
                    }
                    else if (obj is Mat)
                    {
                        HObject ho_Image;
                        TAlgorithm.Mat2HObject((Mat)obj, out ho_Image);
                        InputImage = ho_Image;
                    }

                    if (InputImage != null && InputImage.IsInitialized())
                    {
                        HOperatorSet.GetImageSize(InputImage, out ho_ImageWidth, out ho_ImageHeight);
                        // && binds tighter than ||, so the window is resized when either the width
                        // or the height differs. Invoke runs the resize on the control's own
                        // thread.
                        if (ho_ImageWidth.Length > 0 && (int)ho_ImageWidth.TupleInt() != hWindowControl.Size.Width ||
                            ho_ImageHeight.Length > 0 && (int)ho_ImageHeight.TupleInt() != hWindowControl.Size.Height)
                        {
                            hWindowControl.Invoke(new Action(() =>
                            {
                                hWindowControl.Size = new Size((int)ho_ImageWidth, (int)ho_ImageHeight);
                            }));
                        }
                    }

                    if (InputImage != null)
                        TAlgorithm.DispImage(InputImage, hWindowControl.HalconWindow);
                }

                // The record list is separated by semicolons, for example "Match1;Blob1". A null
                // list makes Split throw, which ends in false.
                string[] dispArray = recImages.Split(';');

                // Font sizes follow the image height. For 1080 rows, recordFontSize = 13 for records
                // and msgFontSize = 27 for the result text. Below 80 rows recordFontSize falls back
                // to 8, and below 40 rows msgFontSize falls back to 20. The height is a field, so
                // when no input image was read in this call it keeps the value from the last image.
                int recordFontSize = ho_ImageHeight.I / 80 > 0 ? ho_ImageHeight.I / 80 : 8;
                int msgFontSize = ho_ImageHeight.I / 40 > 0 ? ho_ImageHeight.I / 40 : 20;
                TAlgorithm.set_display_font(hWindowControl.HalconWindow, recordFontSize, "mono", "true", "false");
                foreach (var item in dispArray)
                {
                    // Names not found in dicContext are skipped. Each record is disposed after it
                    // is drawn, so the process must produce a new one before the next call.
                    if (dicContext.ContainsKey(item))
                    {
                        ObjectRecord record = dicContext[item].Record;
                        if (record != null)
                        {
                            record.Display(hWindowControl.HalconWindow);
                            record.Dispose();
                        }
                    }
                }

                TAlgorithm.set_display_font(hWindowControl.HalconWindow, msgFontSize, "mono", "true", "false");
                // On success the collected Msg is replaced by the success text in green. On
                // failure the collected reasons are shown in red.
                if (this.Result)
                {
                    Msg = "运行成功";
                    HOperatorSet.SetColor(hWindowControl.HalconWindow, "green");
                }
                else
                {
                    HOperatorSet.SetColor(hWindowControl.HalconWindow, "red");
                }

                TAlgorithm.DispMsg(Msg, hWindowControl.HalconWindow, (Result ? "green" : "red"), 0, 0);
                // The dump holds the image, records and message together, at the current window
                // size.
                HOperatorSet.DumpWindowImage(out RecordImage, hWindowControl.HalconWindow);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns five fixed columns plus one column per csv.Others path, named 数据{i} after its
        /// index in Others. Unresolved paths are skipped, which leaves gaps: with three paths and
        /// the second unresolved, the columns are 数据0 and 数据2. Titles are unique per index, so Add
        /// never meets a duplicate key.
        /// </summary>
        public bool GetCsv(CsvSetting csv, out List<string> DataTitle, out Dictionary<string, object> ResultData)
        {
            DataTitle = new string[] { "名称", "时间", "耗时", "结果", "原因" }.ToList();
            ResultData = new Dictionary<string, object>();
            try
            {
                ResultData.Add("名称", csv.ProcessName);
                ResultData.Add("时间", "'" + DateTime.Now.ToString("HH:mm:ss.ff"));
                // RunTime is in milliseconds with two decimals, for example 250 becomes "250.00".
                ResultData.Add("耗时", RunTime.ToString("F2") ?? "");
                ResultData.Add("结果", Result);
                ResultData.Add("原因", Msg);

                for (int i = 0; i < csv.Others.Count; i++)
                {
                    string title = $"数据{i}";
                    string other = csv.Others[i];
                    GetValue(other, out object obj);

                    if (obj == null)
                        continue;

                    var type = obj.GetType();

                    // Only double gets its own format. float, int, long, decimal and every other
                    // type all go through ConvertToString.
                    Type valueType = type switch
                    {
                        Type t when t == typeof(double) => typeof(double),
                        Type t when t == typeof(float) => typeof(float),
                        Type t when t == typeof(int) => typeof(int),
                        Type t when t == typeof(long) => typeof(long),
                        Type t when t == typeof(decimal) => typeof(decimal),
                        _ => typeof(string)
                    };

                    if (valueType == typeof(double))
                    {
                        // For example, 3.14159265 is stored as "3.1416".
                        ResultData.Add(title, ((double)obj).ToString("F4"));
                        DataTitle.Add(title);
                    }
                    else
                    {
                        ResultData.Add(title, ProcessParams.ConvertToString(obj));
                        DataTitle.Add(title);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        #endregion 映射方法

        #region 算法节点

        /// <summary>
        /// Shared body of every tool node. When node.Text is not in dicContext, the method leaves
        /// node.Result and the run state untouched and only BranchIndex becomes "0".
        /// </summary>
        private void RunStep(FlowNode node)
        {
            node.BranchIndex = "0";
            string processName = node.Text;
            try
            {
                if (dicContext.TryGetValue(processName, out var p) && p is IProcess item)
                {
                    // The input image is cleared before the mapping runs, so the process receives
                    // only what its mapped inputs supply.
                    item.InputImage = null;
                    UpdateInputs(item);

                    // With Break set, the process is not run and the node passes so the flow
                    // continues. A T306通讯 node is the exception: its process is marked failed with
                    // a not-enabled message.
                    if (node.Break)
                    {
                        switch (node.Description)
                        {
                            case "T306通讯":
                                node.BranchIndex = "0";
                                node.Result = true; item.Result = false;
                                item.Msg = "T306通讯未启用";
                                break;

                            default:
                                node.BranchIndex = "0";
                                node.Result = true; item.Result = true;
                                item.Msg = string.Empty;
                                break;
                        }
                    }
                    else
                    {
                        // A failed run fails both the node and the whole run.
                        if (!item.Run())
                        {
                            node.Result = false; this.Result = false;
                            if (!string.IsNullOrEmpty(item.Msg))
                            {
                                // The same fragment is appended only once per run, even when the
                                // step fails again, for example inside a loop.
                                if (!this.Msg.Contains($"[{item.strProcessName}]{item.Msg}"))
                                    this.Msg += $"[{item.strProcessName}]{item.Msg}";
                            }
                        }
                        else
                            node.Result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exception text is appended without the duplicate check used above.
                node.Result = false; this.Result = false;
                this.Msg += $"[{processName}]运行发生意外,{ex.Message}";
            }
        }

        #region 相机

        /// <summary>
        /// Every tool node runs through RunStep. node.Text is the key of its process in
        /// dicContext.
        /// </summary>
        [Node("相机取图", "相机", "Basic", "相机取图")]
        public void 相机取图(FlowNode node)
        {
            this.RunStep(node);
        }

        #endregion 相机

        #region 通讯

        [Node("通讯测试", "通讯", "Basic", "通讯测试")]
        public void 通讯测试(FlowNode node)
        {
            this.RunStep(node);
        }

        /// <summary>
        /// With Break set, RunStep marks this node's process as failed with a not-enabled message,
        /// while the node itself passes.
        /// </summary>
        [Node("T306通讯", "通讯", "Basic", "T306通讯")]
        public void T306通讯(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("ModbusRTU", "通讯", "Basic", "ModbusRTU")]
        public void ModbusRTU(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("ModbusTCP", "通讯", "Basic", "ModbusTCP")]
        public void ModbusTCP(FlowNode node)
        {
            this.RunStep(node);
        }

        #endregion 通讯

        #region Halcon2D算法

        [Node("Halcon2D_模板匹配工具", "Halcon2D算法", "Basic", "Halcon2D_模板匹配工具")]
        public void Halcon2D_模板匹配工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("Halcon2D_多模板匹配工具", "Halcon2D算法", "Basic", "Halcon2D_多模板匹配工具")]
        public void Halcon2D_多模板匹配工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("Halcon2D_斑点工具", "Halcon2D算法", "Basic", "Halcon2D_斑点工具")]
        public void Halcon2D_斑点工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("Halcon2D_读码工具", "Halcon2D算法", "Basic", "Halcon2D_读码工具")]
        public void Halcon2D_读码工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("Halcon2D_找线工具", "Halcon2D算法", "Basic", "Halcon2D_找线工具")]
        public void Halcon2D_找线工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("Halcon2D_图像增强工具", "Halcon2D算法", "Basic", "Halcon2D_图像增强工具")]
        public void Halcon2D_图像增强工具(FlowNode node)
        {
            this.RunStep(node);
        }

        #endregion Halcon2D算法

        #region BigModel算法

        [Node("语义分割工具", "BigModel", "Basic", "语义分割工具")]
        public void 语义分割工具(FlowNode node)
        {
            this.RunStep(node);
        }

        #endregion BigModel算法

        #region OpenCvSharp算法

        [Node("OpenCvSharp_模板匹配工具", "OpenCvSharp算法", "Basic", "OpenCvSharp_模板匹配工具")]
        public void OpenCvSharp_模板匹配工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("OpenCvSharp_斑点工具", "OpenCvSharp算法", "Basic", "OpenCvSharp_斑点工具")]
        public void OpenCvSharp_斑点工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("OpenCvSharp_找线工具", "OpenCvSharp算法", "Basic", "OpenCvSharp_找线工具")]
        public void OpenCvSharp_找线工具(FlowNode node)
        {
            this.RunStep(node);
        }

        #endregion OpenCvSharp算法

        #region 图像处理工具

        [Node("单图像处理工具", "图像处理工具", "Basic", "单图像处理工具")]
        public void 单图像处理工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("点云转换工具", "图像处理工具", "Basic", "点云转换工具")]
        public void 点云转换工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("畸变矫正工具", "图像处理工具", "Basic", "畸变矫正工具")]
        public void 畸变矫正工具(FlowNode node)
        {
            this.RunStep(node);
        }

        #endregion 图像处理工具

        #region 工具

        [Node("脚本", "工具", "Basic", "脚本")]
        public void 脚本(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("轮胎计数", "工具", "Basic", "轮胎计数")]
        public void 轮胎计数(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("创建绘制工具", "工具", "Basic", "创建绘制工具")]
        public void 创建绘制工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("创建固定跟随", "工具", "Basic", "创建固定跟随")]
        public void 创建固定跟随(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("创建线段工具", "工具", "Basic", "创建线段工具")]
        public void 创建线段工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("创建垂线工具", "工具", "Basic", "创建垂线工具")]
        public void 创建垂线工具(FlowNode node)
        {
            this.RunStep(node);
        }

        [Node("线线交点工具", "工具", "Basic", "线线交点工具")]
        public void 线线交点工具(FlowNode node)
        {
            this.RunStep(node);
        }

        /// <summary>
        /// Runs through RunStep like the other tools; whatever waiting it does happens inside the
        /// process's Run.
        /// </summary>
        [Node("延时", "工具", "Basic", "延时")]
        public void 延时(FlowNode node)
        {
            this.RunStep(node);
        }

        #endregion 工具

        #endregion 算法节点

        #region 控制节点

        [Node("开始", "控制", "Logic", "开始")]
        public override void 开始(FlowNode node)
        {
            // Resets the run. Result starts true so that any later failing step can clear it, and
            // clearing the window gives GetImage an empty surface.
            StartTime = DateTime.Now;
            RunTime = 0;
            Result = true;
            bRuning = true;
            bCompleted = false;
            Msg = string.Empty;
            HOperatorSet.ClearWindow(hWindowControl.HalconWindow);
            HOperatorSet.SetColor(hWindowControl.HalconWindow, "green");
        }

        [Node("结束", "控制", "Logic", "结束")]
        public override void 结束(FlowNode node)
        {
            // If 开始 ran 250 ms earlier, RunTime becomes 250. Msg is replaced only when Result is
            // true, so failure reasons are kept.
            bRuning = false;
            bCompleted = true;
            if (Result) Msg = "运行成功";
            this.RunTime = (DateTime.Now - StartTime).TotalMilliseconds;
        }

        [Node("分支", "控制", "Logic", "分支")]
        public override void 分支(FlowNode node)
        {
            try
            {
                string processName = node.Text;
                // "-1" means no branch is selected; RunStep below sets it to "0", so it is set
                // back when no Branch output is true.
                node.BranchIndex = "-1";
                node.Result = true;
                // A missing process or one that is not a ScriptTool fails the node and the run
                // without adding any message.
                if (dicContext.TryGetValue(processName, out var p) && p is ScriptTool item)
                {
                    if (node.Break)
                    {
                        // With Break set, the script is not run and branch 0 is taken.
                        node.BranchIndex = "0";
                        node.Result = true;
                        item.Result = true;
                        item.Msg = string.Empty;
                    }
                    else
                    {
                        if (item.Params.Outputs.Count >= 2)
                        {
                            RunStep(node);

                            // A failed script is reported, but the branch search still runs on
                            // whatever outputs it left.
                            if (!item.Result)
                            {
                                node.Result = false; this.Result = false;
                                Msg += $"[{processName}]" + item.Msg;
                            }

                            for (int i = 0; i < item.Params.Outputs.Count; i++)
                            {
                                if (item.Params.Outputs[$"Branch{i}"] != null && Convert.ToBoolean(item.Params.Outputs[$"Branch{i}"]))
                                {
                                    node.BranchIndex = i.ToString();
                                    return;
                                }
                            }

                            // Reached only when no Branch{i} output is true; "-1" marks that no
                            // branch was chosen.
                            node.BranchIndex = "-1"; node.Result = false; this.Result = false;
                            Msg += $"[{processName}]无满足条件的分支";
                        }
                        else
                        {
                            node.Result = false; this.Result = false;
                            Msg += $"[{processName}]分支数量不为2";
                        }
                    }
                }
                else
                {
                    node.Result = false; this.Result = false;
                }
            }
            catch (Exception ex)
            {
                node.Result = false; this.Result = false;
                this.Msg += $"[{node.Text}]运行发生意外,{ex.Message}";
            }
        }

        [Node("多分支", "控制", "Logic", "多分支")]
        public override void 多分支(FlowNode node)
        {
            if (node.Break)
            {
                node.BranchIndex = "0";
                node.Result = true;
            }
            else
            {
                string processName = node.Text;
                node.BranchIndex = "-1";
                node.Result = true;
                try
                {
                    if (dicContext.TryGetValue(processName, out var p) && p is ScriptTool item)
                    {
                        if (node.Break)
                        {
                            node.BranchIndex = "0";
                            node.Result = true;
                            item.Result = true;
                            item.Msg = string.Empty;
                        }
                        else
                        {
                            // A single Branch0 output is enough, which lets one script gate a
                            // single path.
                            if (item.Params.Outputs.Count >= 1)
                            {
                                RunStep(node);

                                if (!item.Result)
                                {
                                    node.Result = false; this.Result = false;
                                    Msg += $"[{processName}]" + item.Msg;
                                }

                                for (int i = 0; i < item.Params.Outputs.Count; i++)
                                {
                                    if (item.Params.Outputs[$"Branch{i}"] != null && Convert.ToBoolean(item.Params.Outputs[$"Branch{i}"]))
                                    {
                                        node.BranchIndex = i.ToString();
                                        return;
                                    }
                                }

                                // As in 分支, a script with no true Branch{i} output fails the node
                                // and the run.
                                node.BranchIndex = "-1"; node.Result = false; this.Result = false;
                                Msg += $"[{processName}]无满足条件的分支";
                            }
                            else
                            {
                                node.Result = false; this.Result = false;
                                Msg += $"[{processName}]多分支数量小于1";
                            }
                        }
                    }
                    else
                    {
                        node.Result = false; this.Result = false;
                    }
                }
                catch (Exception ex)
                {
                    node.Result = false; this.Result = false;
                    this.Msg += $"[{node.Text}]运行发生意外,{ex.Message}";
                }
            }
        }

        #endregion 控制节点
    }
}
