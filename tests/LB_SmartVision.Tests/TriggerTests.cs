/*
 * Runs the trigger path end to end over a real loopback TCP connection, with a stub camera
 * standing in for hardware. All flow, communicator, camera, layout and CSV settings live in
 * GlobalVar's static dictionaries and paths. The constructor points those paths at a temp folder,
 * and Dispose clears the dictionaries and restores the paths. IsTrigger is also checked on its
 * own.
 */
using LB_SmartVision.Forms;
using LB_SmartVision.Forms.Pages.ProcessPage;
using LB_SmartVision.Forms.Pages.SettingPage;
using LB_SmartVision.ProcessRun;
using LB_VisionProcesses.Cameras;
using LB_VisionProcesses.Communicators.Tcom;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// A trigger message on a communicator runs its flow, retests on failure, answers with the
    /// pass/fail string, and records the CSV row and the image.
    /// </summary>
    public class TriggerTests : IDisposable
    {
        /// <summary>
        /// Stub camera: every control call succeeds and a soft trigger yields a blank 64x48 bitmap,
        /// so the flow can pass without a device.
        /// </summary>
        private class GivenCamera : BaseCamera
        {
            public override bool SetTriggerMode(TriggerMode mode, TriggerSource source) => true;
            public override bool StartGrabbing() => true;
            public override bool StopGrabbing() => true;
            public override bool StartWith_HardTriggerModel(TriggerSource source) => true;
            public override bool GetImageWithSoftTrigger(out Bitmap bitmap, int timeout = 1000) { bitmap = new Bitmap(64, 48); return true; }
        }

        private readonly string folder = Path.Combine(Path.GetTempPath(), "triggers_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The original global paths, saved so that Dispose can put them back for later tests.
        /// </summary>
        private readonly string applicationPath = GlobalVar.strApplicationPath, pathCsv = GlobalVar.strPathCsv;

        public TriggerTests()
        {
            // Redirecting the application and CSV paths keeps the CSV output of this test inside
            // the temp folder that Dispose deletes.
            GlobalVar.strApplicationPath = folder + "/";
            GlobalVar.strPathCsv = folder + "/csv";
        }

        public void Dispose()
        {
            // Disconnecting first frees the listening port; clearing the static dictionaries keeps
            // this test's flow and settings away from other tests.
            foreach (var c in GlobalVar.dicCommunicators.Values) c.Disconnect();
            GlobalVar.dicCommunicators.Clear();
            GlobalVar.dicCameras.Clear();
            GlobalVar.dicProcesses.Clear();
            GlobalVar.dicProcessSetting.Clear();
            GlobalVar.dicLayout.Clear();
            GlobalVar.dicCsvSetting.Clear();
            GlobalVar.strApplicationPath = applicationPath;
            GlobalVar.strPathCsv = pathCsv;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        /// <summary>Waits for a reply while pumping the UI thread, as the flow's window needs it.</summary>
        private static string Receive(NetworkStream stream, int timeout = 5000)
        {
            var buffer = new byte[256];
            // Polls every 10 ms until the timeout and returns null if nothing arrived, which the
            // non-trigger send relies on; one Read returns whatever bytes are ready, up to 256.
            for (var watch = System.Diagnostics.Stopwatch.StartNew(); watch.ElapsedMilliseconds < timeout; Thread.Sleep(10))
            {
                Application.DoEvents();
                if (stream.DataAvailable) return Encoding.UTF8.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
            }
            return null;
        }

        [Fact]
        public void TriggerRunsTheFlowRetestsAndAnswers()
        {
            // Binding to port 0 lets the OS pick a free port; the listener is stopped so that the
            // TCPServer can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = new TCPServer("srv");
            server.CommunicatorConnections.Add("地址", "127.0.0.1");
            server.CommunicatorConnections.Add("端口", port);
            Assert.True(server.Connect(), server.Msg);
            GlobalVar.dicCommunicators.TryAdd("srv", server);
            GlobalVar.dicCameras.TryAdd("cam", new GivenCamera());

            var bll = new ProcessRunBll("流程T", GlobalVar.dicCameras, GlobalVar.dicCommunicators);
            // Building the page wires the node tree into bll; with no node selected, the first
            // entry of the camera menu adds a step that GetSteps then holds as 相机取图1.
            new ProcessPage("流程T", bll);
            var tree = (TreeView)bll.nodesControl.Controls[0];
            tree.SelectedNode = null;
            var add = (ToolStripMenuItem)tree.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "添加节点");
            ((ToolStripMenuItem)add.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "相机")).DropDownItems[0].PerformClick();
            // The step finds its camera by the key it has in dicCameras.
            bll.GetSteps()["相机取图1"].Params.Inputs["相机名称"] = "cam";
            GlobalVar.dicProcesses.TryAdd("流程T", bll);

            string imageDir = Path.Combine(folder, "images");
            using (var form = new VisionForm())
            using (var client = new TcpClient("127.0.0.1", port))
            {
                // Process-setting row: the trigger, success and failure strings are hex and all go
                // over srv, and 重测次数 2 allows up to two retests after a failed run.
                var row = new ConcurrentDictionary<string, string>
                {
                    ["流程名"] = "流程T", ["触发通讯"] = "srv", ["触发字符"] = "54 31",
                    ["成功通讯"] = "srv", ["成功字符"] = "57 42 5F 4F 4B", ["失败通讯"] = "srv", ["失败字符"] = "57 42 5F 4E 47",
                    ["重测次数"] = "2", ["关联流程"] = "", ["关联结果"] = "未关联"
                };
                GlobalVar.dicProcessSetting[0] = row;
                GlobalVar.dicCsvSetting["流程T"] = new CsvSetting { ProcessName = "流程T", Others = { "相机取图1.Outputs.Result" } };
                // The layout saves the step's image in imageDir, with the step's Result output
                // substituted into the file-name prefix.
                GlobalVar.dicLayout[0] = new Layout { Title = "图像0", ProcessName = "流程T", InputImage = "相机取图1", SaveImageDir = imageDir, SaveImageHead = "P_{相机取图1.Outputs.Result}" };
                var stream = client.GetStream();
                // Gives the server time to register the client before the first send.
                Thread.Sleep(300);
                stream.Write(Encoding.UTF8.GetBytes("XX"), 0, 2);              // not the trigger: nothing runs
                Assert.Null(Receive(stream, 1000));

                stream.Write(Encoding.UTF8.GetBytes("T1"), 0, 2);
                Assert.Equal("WB_OK", Receive(stream));
                // Rate_OK is the percentage of passing runs: one pass out of one run gives 100.
                Assert.Equal(100, bll.Rate_OK);

                // An unknown camera name makes the step fail, so the run and each of its retests
                // fail.
                bll.GetSteps()["相机取图1"].Params.Inputs["相机名称"] = "nope";
                stream.Write(Encoding.UTF8.GetBytes("T1"), 0, 2);
                Assert.Equal("WB_NG", Receive(stream));
                Assert.Equal(25, bll.Rate_OK);                                  // 1 pass, then 1 + 2 retests failed
            }

            string[] csv = File.ReadAllLines(Path.Combine(folder, "csv", "流程T.csv"));
            Assert.Equal(3, csv.Length);                                         // titles once, then one row per triggered run
            Assert.StartsWith("名称,时间,耗时,结果,原因,数据0", csv[0]);
            Assert.StartsWith("流程T,", csv[1]);
            // The row ends with the flow result, its message and the Result output listed in
            // Others.
            Assert.EndsWith(",True,运行成功,True", csv[1]);
            // Exactly one image carries the True prefix, the one from the single passing run.
            Assert.Single(Directory.GetFiles(imageDir, "P_True_*.jpg"));
        }

        [Fact]
        public void HexTriggerMatchesItsBytesOrItsText()
        {
            // A trigger matches when the received text equals the setting as written, or when its
            // bytes equal the hex setting; an empty setting matches nothing.
            Assert.True(VisionForm.IsTrigger("T1", "54 31"));
            Assert.True(VisionForm.IsTrigger("54 31", "54 31"));
            Assert.True(VisionForm.IsTrigger("START", "START"));
            Assert.False(VisionForm.IsTrigger("T2", "54 31"));
            Assert.False(VisionForm.IsTrigger("T1", ""));
        }
    }
}
