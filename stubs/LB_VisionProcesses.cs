// Stand-in for the maker's vision library (LB_VisionProcesses): the step base class, its
// parameters, the mapping engine, the step editors and the tools behind the node types. The vision
// tools pass their input image on; the camera and communicator steps work through the camera and
// communicator stand-ins.
using HalconDotNet;
using LB_VisionProcesses.Alogrithms;
using Newtonsoft.Json;
using Mat = OpenCvSharp.Mat;
using System.Collections;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Reflection;

namespace LB_VisionProcesses
{
    /// <summary>
    /// Named values of a step; a missing name reads as null, Add replaces an existing name.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ParamCollection
    {
        [JsonProperty("Items")]
        private Dictionary<string, object> items = new Dictionary<string, object>();

        public object this[string name]
        {
            get => items.TryGetValue(name, out object value) ? value : null;
            set => items[name] = value;
        }

        public int Count => items.Count;
        public IEnumerable<string> Keys => items.Keys.ToList();
        public void Add(string name, object value) => items[name] = value;
        public bool Remove(string name) => items.Remove(name);
        public bool Contains(string name) => items.ContainsKey(name);
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class ProcessParams
    {
        [JsonProperty] public ParamCollection Inputs { get; set; } = new ParamCollection();
        [JsonProperty] public ParamCollection Outputs { get; set; } = new ParamCollection();

        public ProcessParams Clone() => JsonConvert.DeserializeObject<ProcessParams>(JsonConvert.SerializeObject(this));

        /// <summary>
        /// null gives "", a list gives its items joined by ",".
        /// </summary>
        public static string ConvertToString(object obj)
        {
            if (obj == null) return string.Empty;
            if (obj is string s) return s;
            if (obj is IEnumerable list)
                return string.Join(",", list.Cast<object>().Select(ConvertToString));
            return Convert.ToString(obj);
        }
    }

    /// <summary>
    /// What a step draws over the result image: texts at a row and column, in a colour.
    /// </summary>
    public class ObjectRecord : IDisposable
    {
        private readonly List<Tuple<string, string, int, int>> texts = new List<Tuple<string, string, int, int>>();

        public void AddText(string text, string color, int row, int column) => texts.Add(Tuple.Create(text, color, row, column));

        public void Display(HWindow window)
        {
            foreach (var t in texts)
                TAlgorithm.DispMsg(t.Item1, window, t.Item2, t.Item3, t.Item4);
        }

        public void Dispose() => texts.Clear();
    }

    /// <summary>
    /// One step of a flow: its parameters, images, record and result. Saved as JSON
    /// (strProcessName and Params) in the step folder as &lt;strProcessName&gt;.json.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public abstract class IProcess
    {
        /// <summary>全局变量</summary>
        public static ConcurrentDictionary<string, object> dicGlobalVars { get; } = new ConcurrentDictionary<string, object>();

        [JsonProperty] public string strProcessName { get; set; } = string.Empty;
        [JsonProperty] public ProcessParams Params { get; set; } = new ProcessParams();

        public object InputImage { get; set; }
        public object OutputImage { get; set; }
        public ObjectRecord Record { get; set; }
        public bool Result { get; set; }
        public string Msg { get; set; } = string.Empty;

        public static Assembly GetExecutingAssembly() => typeof(IProcess).Assembly;

        public abstract bool Run();

        /// <summary>Reads strProcessName and Params from the step's json file.</summary>
        public virtual bool Load(string path)
        {
            try
            {
                if (!File.Exists(path)) return false;
                JsonConvert.PopulateObject(File.ReadAllText(path), this,
                    new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
                return true;
            }
            catch { return false; }
        }

        public virtual bool Save(string directory)
        {
            try
            {
                File.WriteAllText(Path.Combine(directory, strProcessName + ".json"), JsonConvert.SerializeObject(this, Formatting.Indented));
                return true;
            }
            catch { return false; }
        }

        /// <summary>Same type, own copy of the parameters; images and devices are shared.</summary>
        public virtual object Clone()
        {
            IProcess p = (IProcess)MemberwiseClone();
            p.Params = Params.Clone();
            return p;
        }

        /// <summary>The tools that only pass the image on use this.</summary>
        protected bool PassImage()
        {
            OutputImage = InputImage;
            Msg = string.Empty;
            Result = true;
            return true;
        }
    }

    /// <summary>
    /// Generic step editor: one row per input and output; 保存 writes the values back (as the type
    /// each had), saves the step to the folder of path and sets hasChanged.
    /// </summary>
    public class ProcessEditForm : Form
    {
        public bool hasChanged;
        protected readonly IProcess process;
        protected readonly string path;
        internal readonly DataGridView grid = new DataGridView();
        internal readonly Button btnSave = new Button { Text = "保存", Dock = DockStyle.Bottom, Height = 36 };

        public ProcessEditForm(IProcess process, string path)
        {
            this.process = process;
            this.path = path;
            Text = process.strProcessName;
            ClientSize = new Size(520, 360);
            StartPosition = FormStartPosition.CenterParent;
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("Group", "类别");
            grid.Columns.Add("Name", "名称");
            grid.Columns.Add("Value", "值");
            grid.Columns[0].ReadOnly = grid.Columns[1].ReadOnly = true;
            foreach (string key in process.Params.Inputs.Keys)
                grid.Rows.Add("Inputs", key, ProcessParams.ConvertToString(process.Params.Inputs[key]));
            foreach (string key in process.Params.Outputs.Keys)
                grid.Rows.Add("Outputs", key, ProcessParams.ConvertToString(process.Params.Outputs[key]));
            btnSave.Click += (s, e) => { if (SaveParams()) Close(); };
            Controls.Add(grid);
            Controls.Add(btnSave);
        }

        /// <summary>Lets the value of one input be picked from a list (a device name) above the rows.</summary>
        protected void SetChoices(string inputName, IEnumerable<string> choices)
        {
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[0].Value == "Inputs" && (string)r.Cells[1].Value == inputName);
            if (row == null) return;
            var combo = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            combo.Items.AddRange(choices.Cast<object>().ToArray());
            combo.SelectedItem = row.Cells[2].Value?.ToString();
            combo.SelectedIndexChanged += (s, e) => row.Cells[2].Value = combo.Text;
            Controls.Add(combo);
        }

        internal bool SaveParams()
        {
            try
            {
                grid.EndEdit();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    ParamCollection group = (string)row.Cells[0].Value == "Inputs" ? process.Params.Inputs : process.Params.Outputs;
                    string name = (string)row.Cells[1].Value;
                    group[name] = Parse(row.Cells[2].Value?.ToString() ?? "", group[name]);
                }
                process.Save(Path.GetDirectoryName(path));
                hasChanged = true;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败:" + ex.Message, "异常");
                return false;
            }
        }

        private static object Parse(string text, object old)
        {
            switch (old)
            {
                case bool _: return bool.Parse(text);
                case int _: return int.Parse(text);
                case long _: return long.Parse(text);
                case double _: return double.Parse(text);
                case float _: return float.Parse(text);
                default: return text;
            }
        }
    }
}

namespace LB_VisionProcesses.Alogrithms
{
    /// <summary>Image conversion and window drawing helpers.</summary>
    public static class TAlgorithm
    {
        public static void Bitmap2HObject(Bitmap bmp, out HObject image) => image = new HObject(new Bitmap(bmp));

        public static void Mat2HObject(Mat mat, out HObject image)
        {
            using (var ms = new MemoryStream(mat.ToBytes(".png")))
            using (var bmp = new Bitmap(ms))
                image = new HObject(new Bitmap(bmp));
        }

        /// <summary>Draws the image over the whole window.</summary>
        public static void DispImage(HObject image, HWindow window)
        {
            if (image?.Bitmap == null) return;
            window.Draw(g => g.DrawImage(image.Bitmap, new Rectangle(0, 0, window.Canvas.Width, window.Canvas.Height)));
        }

        /// <summary>Writes msg with its top-left corner at (row, column), in the window's font.</summary>
        public static void DispMsg(string msg, HWindow window, string color, int row, int column)
        {
            window.Draw(g =>
            {
                using (Font font = window.MakeFont())
                using (var brush = new SolidBrush(HWindow.ToColor(color)))
                    g.DrawString(msg ?? "", font, brush, column, row);
            });
        }

        public static void set_display_font(HWindow window, int size, string font, string bold, string slant)
        {
            window.FontSize = size;
            window.FontName = font;
            window.Bold = bold == "true";
        }
    }
}

namespace LB_VisionProcesses.Builder
{
    /// <summary>
    /// Binds step inputs to the values they are mapped to. A source is "Step.Outputs.Param",
    /// "Step.Inputs.Param" or the name of a global variable; a Param that names a property of the
    /// step (OutputImage, Result …) reads that property, as an input name that names one (InputImage)
    /// sets it. Steps are looked up by name in the context at run time.
    /// </summary>
    public class ExpressionTreeMappingEngine
    {
        private readonly ConcurrentDictionary<string, IProcess> context;
        private readonly Dictionary<string, List<Action<IProcess>>> bindings = new Dictionary<string, List<Action<IProcess>>>();

        public ExpressionTreeMappingEngine(ConcurrentDictionary<string, IProcess> context)
        {
            this.context = context;
        }

        public void CompileMappings(ConcurrentDictionary<string, List<Tuple<string, string>>> inputsMapping)
        {
            bindings.Clear();
            foreach (var step in inputsMapping)
            {
                var list = new List<Action<IProcess>>();
                foreach (var map in step.Value)
                {
                    if (string.IsNullOrEmpty(map.Item1) || string.IsNullOrEmpty(map.Item2)) continue;
                    Func<object> getter = CompileGetter(map.Item2);
                    Action<IProcess, object> setter = CompileSetter(map.Item1.Split('.').Last());
                    if (getter != null) list.Add(p => setter(p, getter()));
                }
                bindings[step.Key] = list;
            }
        }

        public void UpdateInputs(IProcess process)
        {
            if (process != null && bindings.TryGetValue(process.strProcessName, out var list))
                foreach (var bind in list) bind(process);
        }

        private static IProcess Find(ConcurrentDictionary<string, IProcess> context, string name)
            => context.TryGetValue(name, out IProcess p) ? p : null;

        private static readonly PropertyInfo ParamItem = typeof(ParamCollection).GetProperty("Item");

        private Func<object> CompileGetter(string source)
        {
            string[] parts = source.Split('.');
            if (parts.Length == 1)
            {
                Expression<Func<object>> global = () => IProcess.dicGlobalVars.ContainsKey(source) ? IProcess.dicGlobalVars[source] : null;
                return global.Compile();
            }
            if (parts.Length != 3 || (parts[1] != "Inputs" && parts[1] != "Outputs")) return null;

            // p = Find(context, step); p == null ? null : (object)p.Prop  or  p.Params.Group[param]
            var p = Expression.Variable(typeof(IProcess), "p");
            PropertyInfo prop = typeof(IProcess).GetProperty(parts[2]);
            Expression value = prop != null && prop.GetIndexParameters().Length == 0
                ? Expression.Convert(Expression.Property(p, prop), typeof(object))
                : (Expression)Expression.MakeIndex(Expression.Property(Expression.Property(p, nameof(IProcess.Params)), parts[1]), ParamItem, new[] { Expression.Constant(parts[2]) });
            var body = Expression.Block(new[] { p },
                Expression.Assign(p, Expression.Call(typeof(ExpressionTreeMappingEngine).GetMethod(nameof(Find), BindingFlags.NonPublic | BindingFlags.Static),
                    Expression.Constant(context), Expression.Constant(parts[0]))),
                Expression.Condition(Expression.Equal(p, Expression.Constant(null, typeof(IProcess))), Expression.Constant(null, typeof(object)), value));
            return Expression.Lambda<Func<object>>(body).Compile();
        }

        private static Action<IProcess, object> CompileSetter(string input)
        {
            var p = Expression.Parameter(typeof(IProcess), "p");
            var v = Expression.Parameter(typeof(object), "v");
            PropertyInfo prop = typeof(IProcess).GetProperty(input);
            Expression target = prop != null && prop.CanWrite && prop.PropertyType == typeof(object)
                ? Expression.Property(p, prop)
                : (Expression)Expression.MakeIndex(Expression.Property(Expression.Property(p, nameof(IProcess.Params)), nameof(ProcessParams.Inputs)), ParamItem, new[] { Expression.Constant(input) });
            return Expression.Lambda<Action<IProcess, object>>(Expression.Assign(target, v), p, v).Compile();
        }
    }
}

namespace LB_VisionProcesses.Processes
{
    /// <summary>
    /// 脚本/分支/多分支: outputs Branch0..n (booleans set in its editor) pick the branch. The
    /// script language itself is not rebuilt: Run passes the image on and keeps the outputs.
    /// </summary>
    public class ScriptTool : IProcess
    {
        public ScriptTool()
        {
            Params.Outputs.Add("Branch0", true);
            Params.Outputs.Add("Branch1", false);
        }

        public override bool Run() => PassImage();
    }

    /// <summary>延时: waits Inputs["延时"] milliseconds.</summary>
    public class DelayTool : IProcess
    {
        public DelayTool() { Params.Inputs.Add("延时", 100); }

        public override bool Run()
        {
            Thread.Sleep(Convert.ToInt32(Params.Inputs["延时"]));
            return PassImage();
        }
    }

    /// <summary>
    /// The vision tools (template matching, blobs, code reading, line finding …): plain
    /// pass-through stand-ins, output image = input image, Result true.
    /// </summary>
    public class PassThroughTool : IProcess
    {
        public override bool Run() => PassImage();
    }
}

namespace LB_VisionProcesses.Cameras
{
    /// <summary>相机取图: soft-triggers the camera named by Inputs["相机名称"] and outputs its image.</summary>
    public class CameraConfig : IProcess
    {
        public ConcurrentDictionary<string, BaseCamera> dicCameras { get; set; }

        public CameraConfig()
        {
            Params.Inputs.Add("相机名称", "");
            Params.Inputs.Add("超时", 1000);
        }

        public override bool Run()
        {
            OutputImage = null;
            Result = false;
            string name = ProcessParams.ConvertToString(Params.Inputs["相机名称"]);
            if (dicCameras == null || !dicCameras.TryGetValue(name, out BaseCamera camera))
            {
                Msg = $"相机[{name}]不存在";
                return false;
            }
            camera.SetTriggerMode(TriggerMode.On, TriggerSource.Software);
            if (!camera.GetImageWithSoftTrigger(out Bitmap bitmap, Convert.ToInt32(Params.Inputs["超时"])) || bitmap == null)
            {
                Msg = $"相机[{name}]取图失败";
                return false;
            }
            TAlgorithm.Bitmap2HObject(bitmap, out HObject image);
            OutputImage = image;
            Msg = string.Empty;
            return Result = true;
        }
    }

    /// <summary>Camera step editor: the step's rows, with the camera picked from the cameras.</summary>
    public class CameraForm : ProcessEditForm
    {
        public CameraForm(ConcurrentDictionary<string, BaseCamera> cameras, CameraConfig config, string path) : base(config, path)
        {
            SetChoices("相机名称", cameras.Keys);
        }
    }
}

namespace LB_VisionProcesses.Communicators
{
    /// <summary>
    /// 通讯测试/T306通讯/ModbusRTU/ModbusTCP: sends Inputs["发送内容"] on the communicator named by
    /// Inputs["通讯名称"]; with 超时 above 0 it waits that long for the reply and outputs it as 接收内容.
    /// </summary>
    public class CommunicatorConfig : IProcess
    {
        public ConcurrentDictionary<string, BaseCommunicator> dicCommunicators { get; set; }

        public CommunicatorConfig()
        {
            Params.Inputs.Add("通讯名称", "");
            Params.Inputs.Add("发送内容", "");
            Params.Inputs.Add("超时", 0);
            Params.Outputs.Add("接收内容", "");
        }

        public override bool Run()
        {
            Result = false;
            string name = ProcessParams.ConvertToString(Params.Inputs["通讯名称"]);
            if (dicCommunicators == null || !dicCommunicators.TryGetValue(name, out BaseCommunicator communicator))
            {
                Msg = $"通讯[{name}]不存在";
                return false;
            }
            int timeout = Convert.ToInt32(Params.Inputs["超时"]);
            string reply = null;
            using (var received = new ManualResetEventSlim())
            {
                Action<string> onReceived = m => { reply = m; received.Set(); };
                if (timeout > 0) communicator.MessageReceived += onReceived;
                try
                {
                    if (!communicator.SendMessage(ProcessParams.ConvertToString(Params.Inputs["发送内容"])))
                    {
                        Msg = $"通讯[{name}]发送失败:{communicator.Msg}";
                        return false;
                    }
                    if (timeout > 0)
                    {
                        if (!received.Wait(timeout))
                        {
                            Msg = $"通讯[{name}]接收超时";
                            return false;
                        }
                        Params.Outputs["接收内容"] = reply;
                    }
                }
                finally
                {
                    communicator.MessageReceived -= onReceived;
                }
            }
            OutputImage = InputImage;
            Msg = string.Empty;
            return Result = true;
        }
    }

    /// <summary>Communicator step editor: the step's rows, with the link picked from the communicators.</summary>
    public class CommunicatorForm : ProcessEditForm
    {
        public CommunicatorForm(ConcurrentDictionary<string, BaseCommunicator> communicators, CommunicatorConfig config, string path) : base(config, path)
        {
            SetChoices("通讯名称", communicators.Keys);
        }
    }
}
