/*
 * Builds a small vision flow by clicking the node editor's context menu the way a user would, then
 * runs it through ProcessRunBll and checks which nodes ran, the message, the OK rate, the CSV row,
 * the composed result image and the saved files. Each test instance gets its own temp folder: the
 * constructor points the shared GlobalVar.strApplicationPath at it and registers a fake camera,
 * and Dispose restores the path and deletes the folder. BuildFlow has to come first in every test,
 * since it creates the named steps and compiles the input mappings that the later edits and runs
 * rely on.
 */
using HalconDotNet;
using LB_SmartVision.Forms.Pages.ProcessPage;
using LB_SmartVision.Forms.Pages.SettingPage;
using LB_SmartVision.ProcessRun;
using LB_VisionFlowNode;
using LB_VisionProcesses.Cameras;
using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Processes;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// A flow edited through ProcessPage's node editor and run through ProcessRunBll and
    /// ProcessContext; saving and loading it back.
    /// </summary>
    public class FlowTests : IDisposable
    {
        /// <summary>A camera that hands out the bitmap it was given.</summary>
        private class GivenCamera : BaseCamera
        {
            /// <summary>
            /// The source image; each grab returns a new Bitmap copied from it, so a caller that
            /// disposes its bitmap leaves this one intact.
            /// </summary>
            private readonly Bitmap bitmap;
            public GivenCamera(Bitmap bitmap) { this.bitmap = bitmap; }
            /// <summary>
            /// Trigger and grab control do nothing and report success, so the flow's camera step
            /// sees a working device.
            /// </summary>
            public override bool SetTriggerMode(TriggerMode mode, TriggerSource source) => true;
            public override bool StartGrabbing() => true;
            public override bool StopGrabbing() => true;
            public override bool StartWith_HardTriggerModel(TriggerSource source) => true;
            public override bool GetImageWithSoftTrigger(out Bitmap bitmap, int timeout = 1000) { bitmap = new Bitmap(this.bitmap); return true; }
        }

        /// <summary>
        /// Shared with every ProcessRunBll these tests build; the camera step finds its camera here
        /// by the name in its 相机名称 input, so "cam" resolves and "nope" fails with the message
        /// checked below.
        /// </summary>
        private readonly ObservableConcurrentDictionary<string, BaseCamera> cameras = new ObservableConcurrentDictionary<string, BaseCamera>();
        private readonly ObservableConcurrentDictionary<string, BaseCommunicator> communicators = new ObservableConcurrentDictionary<string, BaseCommunicator>();

        /// <summary>
        /// xUnit creates one class instance per test, so each test gets its own folder and saved
        /// flows cannot collide.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "flowtests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the value before
        /// the constructor overwrites it and Dispose can put it back.
        /// </summary>
        private readonly string applicationPath = GlobalVar.strApplicationPath;

        public void Dispose()
        {
            GlobalVar.strApplicationPath = applicationPath;
            // The check is needed because a test that saves nothing may leave no folder.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        public FlowTests()
        {
            // The trailing slash keeps the folder usable as a prefix for paths appended to it.
            GlobalVar.strApplicationPath = folder + "/";
            // A 400x400 solid blue image: its width is checked on the tool's output and its size
            // on the composed record, and its colour lets the CSV test tell drawn text from
            // background.
            var blue = new Bitmap(400, 400);
            using (var g = Graphics.FromImage(blue)) g.Clear(Color.Blue);
            // Registered under "cam", the name BuildFlow writes into the camera step's input.
            cameras.TryAdd("cam", new GivenCamera(blue));
        }

        /// <summary>Clicks a context-menu entry of the editor with the given tree node selected.</summary>
        private static void Menu(ProcessRunBll bll, string[] select, params string[] entry)
        {
            // The editor's tree is taken as the first child of nodesControl; its ContextMenuStrip
            // holds the entries a user would right-click.
            var tree = (TreeView)bll.nodesControl.Controls[0];
            TreeNode node = null;
            TreeNodeCollection nodes = tree.Nodes;
            // select is a path of node texts, each searched among all descendants of the previous
            // match: {"分支1","Branch1"} finds 分支1, then the Branch1 node beneath it. A null path
            // leaves node null, so the menu acts with nothing selected, as BuildFlow's first call
            // does.
            foreach (string text in select ?? new string[0])
            {
                // A node matches on its FlowNode tag's Text or on the tree node's own text; First
                // throws when nothing matches, which fails the test.
                node = Flatten(nodes).First(n => (n.Tag as FlowNode)?.Text == text || n.Text == text);
                nodes = node.Nodes;
            }
            tree.SelectedNode = node;
            ToolStripItemCollection items = tree.ContextMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in entry)
            {
                // entry is a submenu path such as 添加节点 → 相机 → 相机取图; only the last item found is
                // clicked.
                item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
                items = item.DropDownItems;
            }
            item.PerformClick();
        }

        /// <summary>
        /// Pre-order: each node comes before its descendants and earlier siblings' subtrees before
        /// later ones, so First returns the earliest match in display order.
        /// </summary>
        private static IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes)
            => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));

        /// <summary>开始 → 相机取图1 → 分支1 (Branch0: 延时1, Branch1: 单图像处理工具1 fed by the camera) → 结束.</summary>
        private ProcessRunBll BuildFlow(string name)
        {
            // The page is created only for its effect on bll and is not kept; Menu reaches the
            // editor through bll.nodesControl.
            var bll = new ProcessRunBll(name, cameras, communicators);
            new ProcessPage(name, bll);
            // Added steps get the type name plus a number starting at 1, giving the 相机取图1, 分支1,
            // 延时1 and 单图像处理工具1 used below.
            Menu(bll, null, "添加节点", "相机", "相机取图");
            Menu(bll, new[] { "相机取图1" }, "添加节点", "控制", "分支");
            Menu(bll, new[] { "分支1", "Branch0" }, "添加节点", "工具", "延时");
            Menu(bll, new[] { "分支1", "Branch1" }, "添加节点", "图像处理工具", "单图像处理工具");

            // GetSteps is keyed by node text, so the generated names address each step's
            // parameters.
            var steps = bll.GetSteps();
            steps["相机取图1"].Params.Inputs["相机名称"] = "cam";
            // Branch0 false and Branch1 true send the run down Branch1: 单图像处理工具1 runs and 延时1 is
            // skipped.
            steps["分支1"].Params.Outputs["Branch0"] = false;
            steps["分支1"].Params.Outputs["Branch1"] = true;
            // Rewrites just the entry whose target ends in .InputImage so the tool's image comes
            // from the camera's OutputImage; other entries stay as they were.
            bll.dicInputsMapping["单图像处理工具1"] = bll.dicInputsMapping["单图像处理工具1"]
                .Select(t => t.Item1.EndsWith(".InputImage") ? Tuple.Create(t.Item1, "相机取图1.Outputs.OutputImage") : t).ToList();
            // Compiled once, after all mapping edits and before any Run.
            bll.CompileMappings();
            return bll;
        }

        [Fact]
        public void FlowRunsAlongTheBranchTheScriptPicks()
        {
            var bll = BuildFlow("流程1");
            // AllNodes lists nodes in flow order with branch children inline, Branch0's before
            // Branch1's.
            Assert.Equal(new[] { "开始", "相机取图1", "分支1", "延时1", "单图像处理工具1", "结束" }, bll.nodesControl.AllNodes().Select(n => n.Text));

            Assert.True(bll.Run(), bll.Msg);
            Assert.Equal("运行成功", bll.Msg);
            // Rate_OK is a percentage over this bll's runs: one OK of one gives 100, and after the
            // failing run below one of two gives 50.
            Assert.Equal(100, bll.Rate_OK);
            var nodes = bll.nodesControl.AllNodes().ToDictionary(n => n.Text);
            // BranchIndex holds the index of the branch taken as a string.
            Assert.Equal("1", nodes["分支1"].BranchIndex);
            Assert.False(nodes["延时1"].HasRun);
            Assert.True(nodes["单图像处理工具1"].HasRun);
            var image = (HObject)bll.GetSteps()["单图像处理工具1"].OutputImage;   // the mapped camera image reached the step
            Assert.Equal(400, image.Bitmap.Width);

            // Editing the existing step's input is enough to make the next run fail at the camera
            // step.
            bll.GetSteps()["相机取图1"].Params.Inputs["相机名称"] = "nope";
            Assert.False(bll.Run());
            Assert.False(bll.Result);
            // The reason is the step name in brackets followed by the step's own message.
            Assert.Equal("[相机取图1]相机[nope]不存在", bll.Msg);
            Assert.Equal(50, bll.Rate_OK);
        }

        [Fact]
        public void FailingStepMessageIsAddedOnce()
        {
            var bll = BuildFlow("流程2");
            bll.GetSteps()["相机取图1"].Params.Inputs["相机名称"] = "nope";
            var camera = bll.nodesControl.AllNodes().First(n => n.Text == "相机取图1");
            // Inserted at top-level index 2, right after 相机取图1, so the same failing step is
            // reached twice; its message must still appear once.
            bll.nodesControl.Nodes.Insert(2, new FlowNode { Text = camera.Text, Description = camera.Description });
            Assert.False(bll.Run());
            Assert.Equal("[相机取图1]相机[nope]不存在", bll.Msg);
        }

        [Fact]
        public void BranchWithoutATrueOutputFailsTheFlowAndTakesNoBranch()
        {
            var bll = BuildFlow("流程3");
            // With both outputs false no branch qualifies: the flow fails with the branch's reason
            // and neither child runs.
            bll.GetSteps()["分支1"].Params.Outputs["Branch1"] = false;
            Assert.False(bll.Run());
            Assert.False(bll.Result);
            Assert.Equal("[分支1]无满足条件的分支", bll.Msg);
            Assert.False(bll.nodesControl.AllNodes().First(n => n.Text == "延时1").HasRun);
            Assert.False(bll.nodesControl.AllNodes().First(n => n.Text == "单图像处理工具1").HasRun);
        }

        [Fact]
        public void BranchFailureKeepsTheEarlierReasons()
        {
            var bll = BuildFlow("流程7");
            bll.GetSteps()["相机取图1"].Params.Inputs["相机名称"] = "nope";
            bll.GetSteps()["分支1"].Params.Outputs["Branch1"] = false;
            Assert.False(bll.Run());
            // Reasons are joined in order with no separator, the camera's first, so the run goes
            // on past a failed step and keeps what was already recorded.
            Assert.Equal("[相机取图1]相机[nope]不存在[分支1]无满足条件的分支", bll.Msg);
        }

        [Fact]
        public void ImageIsNotComposedWhileTheFlowRuns()
        {
            var bll = BuildFlow("流程8");   // Branch0 → 延时1, then 相机取图2 fails
            // Selecting 分支1 itself adds the new camera step after the branch rather than inside
            // one.
            Menu(bll, new[] { "分支1" }, "添加节点", "相机", "相机取图");
            bll.GetSteps()["相机取图2"].Params.Inputs["相机名称"] = "nope";
            // A delay of 500 keeps the second run busy long enough for the GetImage check below.
            bll.GetSteps()["延时1"].Params.Inputs["延时"] = 500;
            bll.GetSteps()["分支1"].Params.Outputs["Branch0"] = true;
            // A first, finished run gives GetImage something to compose, so the false result below
            // comes from the run in progress, not from an empty result.
            bll.Run();   // leaves images to compose
            var run = Task.Run(() => bll.Run());
            // Polls up to 200 times 5 ms, about one second, for the context's running flag before
            // checking.
            for (int i = 0; i < 200 && !bll.Context.bRuning; i++) Thread.Sleep(5);
            Assert.False(bll.GetImage(out _, out _));
            // run.Result blocks until the second run ends; composing is then allowed again.
            Assert.False(run.Result);
            Assert.Equal("[相机取图2]相机[nope]不存在", bll.Msg);
            Assert.True(bll.GetImage(out _, out _));
        }

        [Fact]
        public void CsvRowAndResultImageFollowTheRun()
        {
            var bll = BuildFlow("流程4");
            bll.Run();
            // Others lists step outputs as extra columns; the entry for a missing step is dropped,
            // but the numbering keeps its position, giving 数据0 and 数据2 with no 数据1.
            var csv = new CsvSetting { ProcessName = "流程4", Others = { "相机取图1.Outputs.Result", "无此步骤.Outputs.X", "分支1.Outputs.Branch1" } };
            Assert.True(bll.Context.GetCsv(csv, out var titles, out var data));
            Assert.Equal(new[] { "名称", "时间", "耗时", "结果", "原因", "数据0", "数据2" }, titles);
            Assert.Equal("流程4", data["名称"]);
            Assert.Equal(true, data["结果"]);
            Assert.Equal("运行成功", data["原因"]);
            // Extra columns come back as strings ("True"), while 结果 stays a boolean.
            Assert.Equal("True", data["数据0"]);
            Assert.Equal("True", data["数据2"]);

            Assert.True(bll.GetImage(out _, out HObject record));
            Assert.Equal(new Size(400, 400), record.Bitmap.Size);
            // Counts greenish pixels in the top-left 200x30 band; pure blue has G 0 and B 255, so
            // any pixel with G over 60 and B under 200 comes from the drawn text.
            int green = 0;
            for (int x = 0; x < 200; x++)
                for (int y = 0; y < 30; y++)
                {
                    Color c = record.Bitmap.GetPixel(x, y);
                    if (c.G > 60 && c.B < 200) green++;
                }
            Assert.True(green > 20, "result text is drawn in green");
            // A point away from the text must still be the original blue, so the text is drawn
            // over the image rather than replacing it.
            Assert.Equal(Color.Blue.ToArgb(), record.Bitmap.GetPixel(300, 300).ToArgb());
        }

        [Fact]
        public void SavedFlowLoadsBack()
        {
            var bll = BuildFlow("流程5");
            Assert.True(bll.Save(out string err), err);

            // A new bll with the same name is given nothing from bll; everything compared below
            // comes from the saved files.
            var loaded = new ProcessRunBll("流程5", cameras, communicators);
            Assert.Equal(bll.nodesControl.AllNodes().Select(n => n.Text + n.Description), loaded.nodesControl.AllNodes().Select(n => n.Text + n.Description));
            Assert.Equal(bll.GetSteps().Keys.OrderBy(k => k), loaded.GetSteps().Keys.OrderBy(k => k));
            // The branch step reloads as a ScriptTool, not as a generic step.
            Assert.IsType<ScriptTool>(loaded.GetSteps()["分支1"]);
            Assert.Equal("cam", loaded.GetSteps()["相机取图1"].Params.Inputs["相机名称"]);
            Assert.Equal(bll.dicInputsMapping["单图像处理工具1"], loaded.dicInputsMapping["单图像处理工具1"]);
            Assert.Equal(bll.dicOutputsMapping["分支1"], loaded.dicOutputsMapping["分支1"]);
            // Running the loaded flow shows the reloaded mappings still carry the camera image
            // into the tool.
            Assert.True(loaded.Run());
            Assert.NotNull(loaded.GetSteps()["单图像处理工具1"].OutputImage);
        }

        [Fact]
        public void EditorCopiesDeletesAndChangesBranches()
        {
            var bll = BuildFlow("流程6");
            // A dummy file name is appended and stripped so the flow's folder is derived from
            // allProcessPath plus the flow name.
            string dir = Path.GetDirectoryName(GlobalVar.allProcessPath + "流程6\\x.json");
            // Copying 相机取图1 creates the next free name, 相机取图2, with its own file and output
            // mapping.
            Menu(bll, new[] { "相机取图1" }, "复制");
            Assert.IsType<CameraConfig>(bll.GetSteps()["相机取图2"]);
            Assert.True(File.Exists(Path.Combine(dir, "相机取图2.json")));
            Assert.Contains("相机取图2.Outputs.OutputImage", bll.dicOutputsMapping["相机取图2"]);
            string cameraFile = Path.Combine(dir, "相机取图1.json"), saved = File.ReadAllText(cameraFile);
            // Walks up the parents from the editor to the ProcessPage that holds it.
            Control page = bll.nodesControl;
            while (!(page is ProcessPage)) page = page.Parent;
            ((ProcessPage)page).CopyProcess("分支1", "相机取图1", "分支"); // a copy under a step's name leaves that step
            // The existing step's file text must be unchanged after the copy under its name.
            Assert.Equal(saved, File.ReadAllText(cameraFile));

            // Deleting a node removes its step, its file and its tree node together.
            Menu(bll, new[] { "延时1" }, "删除");
            Assert.False(bll.GetSteps().ContainsKey("延时1"));
            Assert.False(File.Exists(Path.Combine(dir, "延时1.json")));
            Assert.DoesNotContain(bll.nodesControl.AllNodes(), n => n.Text == "延时1");

            // Adding a branch gives the script a Branch2 output set to false and the node a third
            // branch; deleting a branch brings both back to two.
            Menu(bll, new[] { "分支1" }, "增加分支");
            var script = (ScriptTool)bll.GetSteps()["分支1"];
            Assert.Equal(false, script.Params.Outputs["Branch2"]);
            Assert.Equal(3, bll.nodesControl.AllNodes().First(n => n.Text == "分支1").Branches.Count);
            Menu(bll, new[] { "分支1" }, "删除分支");
            Assert.Equal(2, script.Params.Outputs.Count);
            Assert.Equal(2, bll.nodesControl.AllNodes().First(n => n.Text == "分支1").Branches.Count);
        }
    }
}
