/*
 * Hosts one vision flow on a page: an image window on the left and, on the right, the flow's node
 * editor in a scrolling panel above a run button. The node editor raises add, copy, rename,
 * input-mapping, delete, edit and branch actions, and each handler first looks the step up in the
 * dictionary from ProcessRunBll.GetSteps(). Each step's files sit under GlobalVar.allProcessPath
 * plus the flow name, as "<step>.json" and/or a "<step>" folder. After steps are added or mappings
 * changed, SaveInputs, SaveOutputs and CompileMappings run in that order. Results and failures are
 * reported through the LogInfo callback.
 */
using HalconDotNet;
using LB_VisionControls;
using LB_VisionProcesses;
using LB_VisionProcesses.Cameras;
using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Processes;
using LB_SmartVision.ProcessRun;
using LB_SmartVision.Tool;
using LB_SmartVisionCameraDevice;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SolmeZaLoginUI;
using OpenCvSharp;
using ReaLTaiizor.Controls;
using ReaLTaiizor.Util;
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FontStyle = System.Drawing.FontStyle;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace LB_SmartVision.Forms.Pages.ProcessPage
{
    public partial class ProcessPage : UserControl
    {
        /// <summary>
        /// The flow this page edits and runs. The two-argument constructor sets it before anything
        /// reads it, and the node editor, the Paint handler, the run button and every step handler
        /// all go through it.
        /// </summary>
        public ProcessRunBll ProcessRunBll { get; set; }  // 流程运行类

        /// <summary>
        /// Optional sink for log messages. Every call uses ?.Invoke, so while it is null nothing is
        /// logged. Callers get INFO at run start, PASS or ERROR at run end, WARN when an edit
        /// changed a step, and ERROR for failed step operations.
        /// </summary>
        public Action<string, LogInfoType> LogInfo;
        /// <summary>
        /// Image window created with the page. The two-argument constructor docks it into the split
        /// container's left panel, and both the Paint handler and the run button draw the flow's
        /// image into it.
        /// </summary>
        private UserHSmartWindowControl UserHSmartWindowControl = new UserHSmartWindowControl();

        /// <summary>
        /// Builds only the designer layout. No flow is attached, the image window is not added and
        /// no node-editor actions are hooked.
        /// </summary>
        public ProcessPage()
        {
            InitializeComponent();
        }

        public ProcessPage(string Name, ProcessRunBll ProcessRunBll)
        {
            InitializeComponent();
            Text = "ProcessPage";
            this.Name = Name;
            // Assigned before any use below, because every following step reads ProcessRunBll.
            this.ProcessRunBll = ProcessRunBll;

            // Overwrites the Name parameter, so after this constructor both Name and Text equal
            // the flow's name. The file paths in ProcessRenameEvent and the log texts that use
            // this.Text rely on this.
            this.Name = ProcessRunBll.Name;
            Text = ProcessRunBll.Name;

            // 添加用户图像控件
            splitContainer1.Panel1.Controls.Add(UserHSmartWindowControl);
            // Fill docking makes the image window follow the splitter's left panel as it resizes.
            UserHSmartWindowControl.Dock = DockStyle.Fill;

            // 添加流程面板
            panel1.Controls.Add(ProcessRunBll.nodesControl);
            // panel1 has AutoScroll on, so an editor much larger than the panel is reached by
            // scrolling from the top-left corner.
            ProcessRunBll.nodesControl.Location = new Point(0, 0);
            ProcessRunBll.nodesControl.Size = new Size(5000, 5000);    // 切记这个Size不能设得太大，不然Cpu会爆表, 也可以随算法节点数往外扩，总之，Size越大，Cpu占用越大

            // 添加增删改查事件
            RemoveAllHandler();
            // Each handler below is bound to this page instance. RemoveAllHandler detaches the
            // same eight, and because removing a delegate that is not attached has no effect, the
            // detach-then-attach order leaves each handler attached once.
            ProcessRunBll.nodesControl.AddNodeAction += AddProcess;
            ProcessRunBll.nodesControl.CopyNodeAction += CopyProcess;
            ProcessRunBll.nodesControl.RenameNodeAction += RenameProcess;
            ProcessRunBll.nodesControl.InAndOutNodeAction += InAndOutProcess;
            ProcessRunBll.nodesControl.DeleteNodeAction += DeleteProcess;
            ProcessRunBll.nodesControl.EditNodeAction += EditProcess;
            ProcessRunBll.nodesControl.AddBranchAction += AddBranch;
            ProcessRunBll.nodesControl.DeleteBranchAction += DeleteBranch;
        }

        /// <summary>
        /// 绘图事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProcessPage_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint, not only after a run. It recolours the button from the flow's
            // last Result and, when GetImage returns true, redraws the flow's image. When GetImage
            // returns false the window keeps whatever it showed before.
            if (ProcessRunBll.Result) uiButtonRun.ButtonType = HopeButtonType.Success;
            else uiButtonRun.ButtonType = HopeButtonType.Danger;

            // 显示图片
            if (ProcessRunBll.GetImage(out _, out HObject Hoimg))
                UserHSmartWindowControl.ShowHoImage(Hoimg, true);
        }

        /// <summary>
        /// 移除所有事件
        /// </summary>
        public void RemoveAllHandler()
        {
            // Mirrors the eight subscriptions made in the constructor. Calling it again after the
            // handlers are gone changes nothing.
            ProcessRunBll.nodesControl.AddNodeAction -= AddProcess;
            ProcessRunBll.nodesControl.CopyNodeAction -= CopyProcess;
            ProcessRunBll.nodesControl.RenameNodeAction -= RenameProcess;
            ProcessRunBll.nodesControl.InAndOutNodeAction -= InAndOutProcess;
            ProcessRunBll.nodesControl.DeleteNodeAction -= DeleteProcess;
            ProcessRunBll.nodesControl.EditNodeAction -= EditProcess;
            ProcessRunBll.nodesControl.AddBranchAction -= AddBranch;
            ProcessRunBll.nodesControl.DeleteBranchAction -= DeleteBranch;
        }

        /// <summary>
        /// 运行按钮响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uiButtonRun_Click(object sender, EventArgs e)
        {
            // BeginInvoke queues the work on this control's UI thread and lets the click handler
            // return first. The flow itself still runs synchronously on the UI thread, so the page
            // does not respond until Run returns.
            this.BeginInvoke(new Action(() =>
            {                                
                // Old overlays are cleared before the run, so the image shown afterwards carries
                // only this run's graphics.
                UserHSmartWindowControl.ClearObj();

                LogInfo?.Invoke(string.Format("流程[{0}]开始运行", ProcessRunBll.Name), LogInfoType.INFO);

                // bres decides both the log level (PASS or ERROR) and the button colour below.
                bool bres = ProcessRunBll.Run();
                // Msg is read only after Run returns, so it describes this run.
                string res = ProcessRunBll.Msg;

                LogInfo?.Invoke(string.Format("流程[{0}]运行完成,结果:{1}", ProcessRunBll.Name, res), bres ? LogInfoType.PASS : LogInfoType.ERROR);

                // 显示图片
                if (ProcessRunBll.GetImage(out _, out HObject Hoimg))
                    UserHSmartWindowControl.ShowHoImage(Hoimg, true);

                // Sets the colour right away from this run's result instead of waiting for the
                // next Paint.
                if (bres) uiButtonRun.ButtonType = HopeButtonType.Success;
                else uiButtonRun.ButtonType = HopeButtonType.Danger;
            }));
        }

        /// <summary>
        /// 增加步骤
        /// </summary>
        public void AddProcess(string ProcessName, string Descript)
        {
            // The node description is mapped to a tool class name. The step's file path is built
            // from the flow and step names, e.g. flow "F1" and step "Blob1" give allProcessPath +
            // "F1\Blob1.json".
            string ToolClassName = ProcessRunBll.Node2ToolClassName(Descript);
            string path = GlobalVar.allProcessPath + ProcessRunBll.Name + "\\" + ProcessName + ".json";

            // 先在流程中添加进去
            if (ProcessRunBll.AddStep(ProcessRunBll.Name, ProcessName, ToolClassName, path))
            {
                // 更新此流程之前的流程节点的输出,和此流程节点的输入
                ProcessRunBll.SaveInputs();
                // Inputs are saved before outputs, and only then are the mappings compiled, so the
                // compiled mappings include the new step.
                ProcessRunBll.SaveOutputs();

                ProcessRunBll.CompileMappings();
            }
            else
            {
                // this.Text equals the flow name set in the constructor. On failure nothing is
                // saved or recompiled.
                LogInfo?.Invoke(string.Format("流程[{0}]添加步骤\"{1}\"失败", this.Text, ProcessName), LogInfoType.ERROR);
            }
        }

        public void CopyProcess(string oriProcessName,string newProcessName ,string Descript)
        {
            ConcurrentDictionary<string, IProcess> steps = ProcessRunBll.GetSteps();
            // Copy only runs for a step present in the flow, under a name no step has yet. No file
            // is touched otherwise.
            if (!steps.ContainsKey(oriProcessName))
                return;
            if (steps.ContainsKey(newProcessName))
            {
                LogInfo?.Invoke(string.Format("流程[{0}]复制步骤\"{1}\"为\"{2}\"失败,原因是{3}", this.Text, oriProcessName, newProcessName, "命名重复"), LogInfoType.ERROR);
                return;
            }

            // Resolved before any file is touched, and passed to AddStep together with the new
            // path.
            string ToolClassName = ProcessRunBll.Node2ToolClassName(Descript);

            // 这里要复制对应的文件夹下的文件......
            string oripath = GlobalVar.allProcessPath + ProcessRunBll.Name + "\\" + oriProcessName + ".json";
            // The step is registered with this .json path even when the original step had only a
            // folder and no .json file.
            string newpath = GlobalVar.allProcessPath + ProcessRunBll.Name + "\\" + newProcessName + ".json";

            if (File.Exists(oripath))
            {
                // The overwrite flag replaces a leftover file at the new path. The name check
                // above covers only steps in the flow, not files on disk.
                File.Copy(oripath, newpath, true);
            }
            else
            {
                string OriDirectory = GlobalVar.allProcessPath + ProcessRunBll.Name + "\\" + oriProcessName;//只拼原始文件夹的目录，因为文件夹可能为空，这时拼文件的路径会报错
                string NewDirectory = GlobalVar.allProcessPath + ProcessRunBll.Name + "\\" + newProcessName;

                if (Directory.Exists(OriDirectory))
                {
                    if (Directory.Exists(NewDirectory)) Directory.Delete(NewDirectory, true);//删除旧文件夹(防止残留文件没有删除)
                    Tool.Tool.CopyDirectory(OriDirectory, NewDirectory);		//拷贝文件夹
                    //更改文件名
                    string[] files = Directory.GetFiles(NewDirectory);
                    // GetFiles without a search option lists only the top level of the copied
                    // folder, so files in nested subfolders keep their old names.
                    foreach (string file in files)
                    {
                        string fileName = Path.GetFileName(file);
                        // Replace swaps every occurrence of the old name, not just the prefix.
                        // Copying "A" to "B" turns "A_A.bmp" into "B_B.bmp".
                        if (fileName.StartsWith(oriProcessName))
                        {
                            string newFileName = fileName.Replace(oriProcessName, newProcessName);
                            string newFile = Path.Combine(NewDirectory, newFileName);
                            File.Move(file, newFile);
                        }
                    }
                }
            }
            
            // 先在流程中添加进去
            if (ProcessRunBll.AddStep(ProcessRunBll.Name, newProcessName, ToolClassName, newpath))
            {
                // 更新此流程之前的流程节点的输出,和此流程节点的输入
                ProcessRunBll.SaveInputs();
                ProcessRunBll.SaveOutputs();

                ProcessRunBll.CompileMappings();
            }
            else
            {
                LogInfo?.Invoke(string.Format("流程[{0}]复制步骤\"{1}\"为\"{2}\"失败", this.Text, oriProcessName, newProcessName), LogInfoType.ERROR);
            }
        }

        /// <summary>
        /// 输入映射
        /// </summary>
        private void InAndOutProcess(string ProcessName)
        {
            // Unknown step names are ignored and nothing is saved.
            ConcurrentDictionary<string, IProcess> steps = ProcessRunBll.GetSteps();

            if (!steps.ContainsKey(ProcessName))
                return;

            ProcessInputsSelectForm processinputselectform = new ProcessInputsSelectForm(ProcessName, ProcessRunBll);
            processinputselectform.Text = ProcessName;
            // The dialog is modal. Whatever the user does in it, inputs and outputs are saved and
            // the mappings recompiled once it closes.
            processinputselectform.ShowDialog();

            ProcessRunBll.SaveInputs();
            ProcessRunBll.SaveOutputs();

            ProcessRunBll.CompileMappings();
        }

        /// <summary>
        /// 删除步骤
        /// </summary>
        public void DeleteProcess(string ProcessName)
        {
            // Any exception not caught in the per-file loop, e.g. from GetFiles, is logged by the
            // outer catch with the flow and step names.
            try
            {
                ConcurrentDictionary<string, IProcess> steps = ProcessRunBll.GetSteps();
                if (!steps.ContainsKey(ProcessName))
                    return;

                // The path is used only to derive the flow folder, in which files and the step
                // folder are matched by name.
                string path = GlobalVar.allProcessPath + ProcessRunBll.Name + "\\" + ProcessName + ".json";//删除文件操作								  

                // 先删除整个步骤的所有文件
                if (!string.IsNullOrEmpty(ProcessName) && !string.IsNullOrEmpty(path))
                {
                    // currentpath is the flow folder, allProcessPath plus the flow name.
                    string currentpath = Path.GetDirectoryName(path);

                    // 获取与 ProcessName 匹配的所有文件，包括任意后缀
                    string[] files = Directory.GetFiles(currentpath, $"{ProcessName}.*");
                    // The pattern "<step>.*" matches every extension of the step's base name, e.g.
                    // "Blob1.json" and "Blob1.bmp" for step "Blob1".
                    foreach (string file in files)
                    {
                        try
                        {
                            if (File.Exists(file))
                            {
                                File.Delete(file);  // 删除文件
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine("删除文件 " + file + " 时出错: " + ex.Message);
                            LogInfo?.Invoke(string.Format("流程[{0}]移除步骤\"{1}\"失败,原因是{2}", this.Text, ProcessName, ex.Message), LogInfoType.ERROR);
                            // Stops at the first file that cannot be deleted. Files already
                            // deleted stay gone, while the folder and the step itself are kept.
                            return;
                        }
                    }

                    // 删除流程可能开辟的文件夹
                    if (Directory.Exists(currentpath + @"\" + ProcessName))
                        Directory.Delete(currentpath + @"\" + ProcessName, true);

                    // The step is taken out of the flow only after its files and folder are gone.
                    // If Remove fails, the error is logged but the deleted files are not restored.
                    if (!ProcessRunBll.Remove(ProcessName))
                    {
                        LogInfo?.Invoke(string.Format("流程[{0}]移除步骤\"{1}\"失败", this.Text, ProcessName), LogInfoType.ERROR);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.Message);
                LogInfo?.Invoke(string.Format("流程[{0}]移除步骤\"{1}\"失败,原因是{2}", this.Text, ProcessName, ex.Message), LogInfoType.ERROR);
            }
        }

        /// <summary>
        /// Checks only that the source step exists. ProcessRenameEvent checks the target name and
        /// the source again.
        /// </summary>
        private void RenameProcess(string ProcessName, string newProcessName)
        {
            ConcurrentDictionary<string, IProcess> steps = ProcessRunBll.GetSteps();
            if (!steps.ContainsKey(ProcessName))
                return;

            // Renames the files and folder on disk before renaming the step in the flow.
            ProcessRenameEvent(ProcessName, newProcessName);
        }

        private void ProcessRenameEvent(string oriName, string newName)
        {
            ConcurrentDictionary<string, IProcess> steps = ProcessRunBll.GetSteps();

            if (steps.ContainsKey(newName))
            {
                // A duplicate target name is reported in a message box, not through LogInfo, and
                // nothing on disk changes.
                MessageBox.Show(string.Format("重命名失败,步骤名称[{0}]已存在!", newName), "异常");
                return;
            }
            else if (steps.ContainsKey(oriName))
            {
                //----------1更改本地文件----------
                // 找到更改前的文件夹地址               
                string oriPath = GlobalVar.allProcessPath + this.Text + "\\" + oriName + ".json";
                // The folder is built from this.Text, which the constructor sets to the flow name,
                // so it is the same folder the other handlers use.
                string directory = Path.GetDirectoryName(oriPath);
                string[] files = new string[] { };
                // 获取与 oriName 匹配的所有文件，包括任意后缀
                files = Directory.GetFiles(directory, $"{oriName}.*");

                // Each matching file keeps its extension and gets the new base name, e.g.
                // "Blob1.json" becomes "Blob2.json" when renaming to "Blob2".
                foreach (string file in files)
                {
                    try
                    {
                        // 获取文件的扩展名（包括.）
                        string fileExtension = Path.GetExtension(file);

                        // 生成新文件名
                        string newFile = Path.Combine(directory, $"{newName}{fileExtension}");

                        // 检查新文件名是否已存在，避免冲突
                        if (!File.Exists(newFile))
                        {
                            // 更改文件名
                            File.Move(file, newFile);                            
                            Debug.WriteLine("文件已重命名: " + file + " -> " + newFile);
                        }
                        else
                        {
                            // 如果文件已存在，跳过重命名或者进行其他处理
                            LogInfo?.Invoke(string.Format("流程[{0}]重命名步骤\"{1}\"为\"{2}\"失败,原因是{3}", this.Text, oriName, newName, "命名重复"), LogInfoType.ERROR);
                            // Returning here or in the catch below leaves the files already moved
                            // under the new name while the step keeps its old name in the flow.
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("重命名文件 " + file + " 时出错: " + ex.Message);
                        LogInfo?.Invoke(string.Format("流程[{0}]重命名步骤\"{1}\"为\"{2}\"失败,原因是{3}", this.Text, oriName, newName, ex.Message), LogInfoType.ERROR);
                        return;
                    }
                }

                // 优先检查是否有文件夹，然后再进行文件名更改                
                if (Directory.Exists(directory + @"\" + oriName))
                {
                    // The step folder is moved first. Files inside it that still carry the old
                    // base name are renamed in the new folder afterwards.
                    Directory.Move(directory + @"\" + oriName, directory + @"\" + newName);

                    // 检查文件是否存在的文件夹
                    string directorein = Path.GetDirectoryName(GlobalVar.allProcessPath + this.Text + @"\" + newName + @"\" + oriName + ".json");
                    // directorein is the moved folder, e.g. allProcessPath + "F1\Blob2" after
                    // "Blob1" became "Blob2". Only its top-level files are matched.
                    files = Directory.GetFiles(directorein, $"{oriName}.*");

                    foreach (string file in files)
                    {
                        try
                        {
                            // 获取文件的扩展名（包括.）
                            string fileExtension = Path.GetExtension(file);

                            // 生成新文件名
                            string newFile = Path.Combine(directorein, $"{newName}{fileExtension}");

                            // 检查新文件名是否已存在，避免冲突
                            if (!File.Exists(newFile))
                            {
                                // 更改文件名
                                if (!Directory.Exists(directorein))
                                    Directory.CreateDirectory(directorein);

                                File.Move(file, newFile);
                                Debug.WriteLine("文件已重命名: " + file + " -> " + newFile);
                            }
                            else
                            {
                                // 如果文件已存在，跳过重命名或者进行其他处理
                                LogInfo?.Invoke(string.Format("流程[{0}]重命名步骤\"{1}\"为\"{2}\"失败,原因是{3}", this.Text, oriName, newName, "命名重复"), LogInfoType.ERROR);
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine("重命名文件 " + file + " 时出错: " + ex.Message);
                            LogInfo?.Invoke(string.Format("流程[{0}]重命名步骤\"{1}\"为\"{2}\"失败,原因是{3}", this.Text, oriName, newName, ex.Message), LogInfoType.ERROR);
                            return;
                        }
                    }
                }

                //----------2更改数据库名称----------
                ProcessRunBll.Rename(oriName, newName);

                // Reached only if no file step returned early, so PASS is logged after
                // ProcessRunBll.Rename has been called.
                LogInfo?.Invoke(string.Format("流程[{0}]重命名步骤\"{1}\"为\"{2}\"成功", this.Text, oriName, newName), LogInfoType.PASS);
            }
        }

        /// <summary>
        /// 打开编辑窗口
        /// </summary>
        private void EditProcess(string ProcessName)
        {
            try
            {
                // Same "<flow>\<step>.json" path as in AddProcess. It is used for saving, for the
                // edit forms and for reloading.
                string path = GlobalVar.allProcessPath + ProcessRunBll.Name + "\\" + ProcessName + ".json";//获取json文件路径

                ConcurrentDictionary<string, IProcess> steps = ProcessRunBll.GetSteps();
                if (!steps.ContainsKey(ProcessName))
                    return;

                // GetType().ToString() gives the full type name, including its namespace. The same
                // string is used for the assembly lookup and the substring checks that pick the
                // editor below.
                string ClassName = steps[ProcessName].GetType().ToString();
                                
                if (!string.IsNullOrEmpty(ProcessName) && !string.IsNullOrEmpty(ClassName) && !string.IsNullOrEmpty(path))
                {
                    // The type is looked up in the assembly returned by
                    // IProcess.GetExecutingAssembly(). A null result is logged and returns before
                    // anything is saved or opened.
                    Type classType = IProcess.GetExecutingAssembly().GetType(ClassName);//获取算法类
                    if (classType == null)
                    {
                        LogInfo?.Invoke(string.Format("流程[{0}]步骤\"{1}\"打开失败了,类[{2}]不存在", this.Text, ProcessName, ClassName), LogInfoType.ERROR);
                        return;
                    }
                    
                    // 先保存
                    steps[ProcessName].Save(Path.GetDirectoryName(path));

                    // 打开窗体编辑
                    IProcess p = steps[ProcessName].Clone() as IProcess;

                    // res starts as a plain object, not null. If the input image is null or of
                    // none of the three types, res stays a plain object and the restore block
                    // below assigns nothing.
                    object res = new object();
                    // A separate copy of the input image is taken before any dialog or Load runs,
                    // so the image the step had before editing can be put back afterwards.
                    if (p.InputImage != null)
                    {
                        if (p.InputImage is HObject)
                        {
                            // 获取图像
                            HObject myImage = p.InputImage as HObject;
                            if (myImage != null && myImage.IsInitialized())
                            {
                                // 克隆图像
                                res = myImage.CopyObj(1, -1);
                            }
                        }
                        else if (p.InputImage is Mat)
                        {
                            if (p.InputImage is Mat input && !input.Empty())
                            {
                                res = input.Clone();
                            }
                        }
                        else if (p.InputImage is Bitmap)
                        {
                            // 转换为 Bitmap 并克隆
                            if (p.InputImage is Bitmap inputImage)
                            {
                                res = inputImage.Clone();
                            }
                        }
                    }

                    // The name check and the type check must both hold. Camera steps get the
                    // camera form with the global camera list, communicator steps get the
                    // communicator form, and any other step gets the generic edit form.
                    if (ClassName.Contains("CameraConfig") && p is CameraConfig)
                    {
                        CameraForm cameraForm = new CameraForm(GlobalVar.dicCameras.Items, (CameraConfig)p, path);
                        cameraForm.ShowDialog();

                        // 重新 Load 可以让相机配置界面的参数，刷到相关 Tool 里面去
                        if (!p.Load(path))
                        {
                            LogInfo?.Invoke(string.Format("流程[{0}]步骤\"{1}\"加载失败了", this.Text, ProcessName), LogInfoType.ERROR);
                        }
                        // Set after Load, so the step's name matches its key in the steps
                        // dictionary whatever the file held.
                        p.strProcessName = ProcessName;
                    }
                    else if (ClassName.Contains("Communicators") && p is CommunicatorConfig)
                    {
                        CommunicatorForm communicatorForm = new CommunicatorForm(GlobalVar.dicCommunicators.Items, (CommunicatorConfig)p, path);
                        communicatorForm.ShowDialog();

                        // 重新 Load 可以让相机配置界面的参数，刷到相关 Tool 里面去
                        if (!p.Load(path))
                        {
                            LogInfo?.Invoke(string.Format("流程[{0}]步骤\"{1}\"加载失败了", this.Text, ProcessName), LogInfoType.ERROR);
                        }
                        p.strProcessName = ProcessName;
                    }
                    else
                    {
                        ProcessEditForm editform = new ProcessEditForm(p, path);
                        editform.ShowDialog();
                        // hasChanged only decides whether a WARN is logged. The step is reloaded
                        // from its file either way.
                        if (editform.hasChanged)
                        {
                            LogInfo?.Invoke(string.Format("流程[{0}]步骤\"{1}\"更新了", this.Text, ProcessName), LogInfoType.WARN);
                        }

                        // 重新 Load 可以让相机配置界面的参数，刷到相关 Tool 里面去
                        if (!p.Load(path))
                        {
                            LogInfo?.Invoke(string.Format("流程[{0}]步骤\"{1}\"加载失败了", this.Text, ProcessName), LogInfoType.ERROR);
                        }
                        p.strProcessName = ProcessName;
                    }

                    // 用编辑前克隆的图像恢复输入图像
                    if (res != null)
                    {
                        // A fresh copy is made from res again, so the step and res each hold their
                        // own image.
                        if (res is HObject)
                        {
                            // 获取图像
                            HObject myImage = res as HObject;
                            if (myImage != null && myImage.IsInitialized())
                            {
                                // 克隆图像
                                p.InputImage = myImage.CopyObj(1, -1);
                            }
                        }
                        else if (res is Mat)
                        {
                            if (res is Mat input && !input.Empty())
                            {
                                p.InputImage = input.Clone();
                            }
                        }
                        else if (res is Bitmap)
                        {
                            // 转换为 Bitmap 并克隆
                            if (res is Bitmap inputImage)
                            {
                                p.InputImage = inputImage.Clone();
                            }
                          
                        }
                    }
                    // The step holds a copy of its own, so the copy kept over the edit is released.
                    (res as IDisposable)?.Dispose();

                    // The edited clone replaces the old step object under the same key, so the
                    // next run uses the reloaded parameters.
                    steps[ProcessName] = p;

                    // Called with the new object, after it is stored, so the flow's inputs and
                    // outputs follow the edited step.
                    ProcessRunBll.UpdataInputsAndOutputs(ProcessName, p);
                }
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.Message);
                LogInfo?.Invoke(string.Format("流程[{0}]步骤\"{1}\"编辑失败,原因是{2}", this.Text, ProcessName, ex.Message), LogInfoType.ERROR);
            }
        }

        void AddBranch(string ProcessName)
        {
            ConcurrentDictionary<string, IProcess> steps = ProcessRunBll.GetSteps();

            if (!steps.ContainsKey(ProcessName))
                return;

            // Only ScriptTool steps get branches. Other step types are ignored without a log.
            if (steps[ProcessName] is ScriptTool st)
            {
                // The new key uses the current output count, including outputs that are not
                // branches. Outputs {Branch0, Branch1} give "Branch2", and {Result, Branch0} also
                // give "Branch2". The new branch starts as false.
                st.Params.Outputs.Add($"Branch{st.Params.Outputs.Count}", false);
                Debug.WriteLine($"脚本工具[{ProcessName}]增加了Branch{(st.Params.Outputs.Count - 1).ToString()}");
            }
        }

        void DeleteBranch(string ProcessName)
        {
            ConcurrentDictionary<string, IProcess> steps = ProcessRunBll.GetSteps();

            if (!steps.ContainsKey(ProcessName))
                return;

            // The key removed is always "Branch" plus the current output count minus 1, the last
            // branch. If no output has that exact name, Remove returns false, nothing changes and
            // nothing is logged. After a removal the count has dropped by one, so it is the removed
            // index.
            if (steps[ProcessName] is ScriptTool st && st.Params.Outputs.Remove($"Branch{st.Params.Outputs.Count - 1}"))
            {                
                Debug.WriteLine($"脚本工具[{ProcessName}]移除了Branch{(st.Params.Outputs.Count).ToString()}");
            }
        }

    }
}
