/*
 * Exercises VisionForm and its pages through the shared GlobalVar collections: flows, trigger
 * settings, layouts, CSV settings and cameras are added or changed there and the window's pages
 * are expected to follow. Every test starts and ends with Reset and a private application folder,
 * so what one test saves or registers does not reach the next. A restart is Reset followed by a
 * new VisionForm, which has to load what the first window saved. WithDialogs and Click answer
 * modal dialogs and message boxes from a timer, because those block the calling code until they
 * close.
 */
using LB_SmartVision.Forms;
using LB_SmartVision.Forms.Pages.SettingPage;
using LB_SmartVision.ProcessRun;
using LB_VisionControls;
using LB_VisionControls.Forms;
using LB_VisionProcesses.Cameras;
using LB_SmartVisionCommon;
using System.Collections.Concurrent;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// The main window's flow pages, kept in step with the flows, and the product's
    /// files saved on close and loaded at the next start.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "mainwindow_" + Guid.NewGuid().ToString("N"));
        private readonly string applicationPath = GlobalVar.strApplicationPath;

        public MainWindowTests()
        {
            GlobalVar.strApplicationPath = folder + "/";
            Reset();
        }

        public void Dispose()
        {
            Reset();
            GlobalVar.strApplicationPath = applicationPath;
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        private static void Reset()
        {
            // Clears the in-memory collections these tests fill but not the files, so a following
            // VisionForm must load from disk.
            GlobalVar.dicProcesses.Clear();
            GlobalVar.dicProcessSetting.Clear();
            GlobalVar.dicLayout.Clear();
            GlobalVar.dicCsvSetting.Clear();
            GlobalVar.dicCameras.Clear();
            GlobalVar.allCamerasConnectionString.Clear();
        }

        /// <summary>
        /// New flows use GlobalVar's camera and communicator collections.
        /// </summary>
        private static ProcessRunBll NewFlow(string name) => new ProcessRunBll(name, GlobalVar.dicCameras, GlobalVar.dicCommunicators);

        /// <summary>
        /// Runs action while a timer hands every form that opens (a dialog or message box) to answer.
        /// </summary>
        internal static List<string> WithDialogs(Action action, Action<Form> answer)
        {
            var texts = new List<string>();
            // Forms already open are marked seen, so only forms opened during action are answered.
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A WinForms timer ticks through the UI thread's message loop, which keeps running
            // under a modal dialog, so it can answer a dialog opened inside action.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied to a list because answering a form can close it and
                    // change the collection during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (seen.Add(f))
                        {
                            // Records the form's non-empty control texts joined by | before
                            // answering it, so callers can check which messages appeared.
                            texts.Add(string.Join("|", Descendants(f).Select(c => c.Text).Where(t => !string.IsNullOrEmpty(t))));
                            answer(f);
                        }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        internal static IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        /// <summary>Clicks the button of a message box whose text is one of the given.</summary>
        internal static void Click(Form f, params string[] buttons)
        {
            // Texts are compared with & removed so a mnemonic caption such as &Yes matches "Yes";
            // callers pass English and Chinese captions to cover either.
            var button = Descendants(f).OfType<Button>().FirstOrDefault(b => buttons.Contains(b.Text.Replace("&", "")));
            // With no matching button the form is closed, so an unexpected dialog cannot block the
            // test.
            if (button != null) button.PerformClick(); else f.Close();
        }

        [Fact]
        public void FlowsAndSettingsComeBackAfterRestart()
        {
            using (var form = new VisionForm())
            {
                // Adding a flow to GlobalVar.dicProcesses is enough for the open window to create
                // its page.
                GlobalVar.dicProcesses.TryAdd("流程1", NewFlow("流程1"));
                GlobalVar.dicProcesses.TryAdd("流程2", NewFlow("流程2"));
                Assert.True(form.dicProcessPages.ContainsKey("流程1"));

                // Saved first so the flow has a folder for the rename to carry to the new name.
                GlobalVar.dicProcesses["流程2"].Save(out _);
                // Renaming the key also renames the flow object, its page and its folder, as the
                // next three asserts check.
                GlobalVar.dicProcesses.TryRename("流程2", "流程3");
                Assert.Equal("流程3", GlobalVar.dicProcesses["流程3"].Name);
                Assert.Equal("流程3", form.dicProcessPages["流程3"].Text);
                Assert.True(Directory.Exists(Path.GetDirectoryName(GlobalVar.allProcessPath + "流程3/x")));

                GlobalVar.dicProcesses.TryRemove("流程1", out _);
                Assert.False(form.dicProcessPages.ContainsKey("流程1"));
                Assert.DoesNotContain(form.tabMain.TabPages.Cast<TabPage>(), t => t.Text == "流程1");

                var row = new ConcurrentDictionary<string, string>();
                // A trigger-settings row with every column key, blank except the flow name.
                foreach (string key in new[] { "流程名", "触发通讯", "触发字符", "成功通讯", "成功字符", "失败通讯", "失败字符", "重测次数", "关联流程", "关联结果" })
                    row[key] = key == "流程名" ? "流程3" : "";
                GlobalVar.dicProcessSetting[0] = row;
                GlobalVar.dicLayout[0] = new Layout { Title = "图像0", ProcessName = "流程3" };
                GlobalVar.dicCsvSetting["流程3"] = new CsvSetting { ProcessName = "流程3", Others = { "步骤.Outputs.Result" } };
                form.SaveAll();
            }
            // Emptying the in-memory state leaves the saved files as the only source for the next
            // window.
            Reset();

            using (var form = new VisionForm())
            {
                // Only 流程3 comes back: 流程1 was removed and 流程2 renamed before saving.
                Assert.Equal(new[] { "流程3" }, GlobalVar.dicProcesses.Keys);
                Assert.True(form.dicProcessPages.ContainsKey("流程3"));
                Assert.Equal("流程3", GlobalVar.dicProcessSetting[0]["流程名"]);
                Assert.Equal("图像0", GlobalVar.dicLayout[0].Title);
                Assert.Equal(new[] { "步骤.Outputs.Result" }, GlobalVar.dicCsvSetting["流程3"].Others);
            }
        }

        [Fact]
        public void MainPageShowsOneTilePerLayoutWithAFlowAndDoubleClickTogglesFullScreen()
        {
            GlobalVar.dicProcesses.TryAdd("流程1", NewFlow("流程1"));
            GlobalVar.dicLayout[0] = new Layout { Title = "图像0", ProcessName = "流程1" };
            GlobalVar.dicLayout[1] = new Layout { Title = "图像1", ProcessName = "流程1" };
            // A layout naming a flow that does not exist gets no tile.
            GlobalVar.dicLayout[2] = new Layout { Title = "图像2", ProcessName = "没有的流程" };
            var page = new Forms.Pages.ProcessPage.AllProcessesPage();
            Assert.Equal(new[] { "图像0", "图像1" }, page.dicProcessControls.Keys.OrderBy(k => k));

            var tile = page.dicProcessControls["图像1"];
            Size gridSize = tile.Size;
            // OnDoubleClick is protected, so it is invoked by reflection on the tile's first
            // child.
            void DoubleClick() => typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(tile.Controls[0], new object[] { EventArgs.Empty });
            DoubleClick();
            // Full screen makes the tile fill its parent and hides the other tiles; a second
            // double-click restores the grid size and shows them again.
            Assert.Equal(tile.Parent.Size, tile.Size);
            Assert.False(page.dicProcessControls["图像0"].Visible);
            DoubleClick();
            Assert.Equal(gridSize, tile.Size);
            Assert.True(page.dicProcessControls["图像0"].Visible);

            // Pointing a layout at a missing flow and rebuilding with InitVisionUI drops its tile.
            GlobalVar.dicLayout[1].ProcessName = "没有的流程";
            page.InitVisionUI();
            Assert.Equal(new[] { "图像0" }, page.dicProcessControls.Keys);
        }

        [Fact]
        public void CameraListedByTheLibraryIsAddedSavedAndBackAtStart()
        {
            string devicesPath = FolderCamera.DevicesPath;
            // The CAM1 folder under DevicesPath makes the library list a CAM1 device; the original
            // path is restored in finally.
            FolderCamera.DevicesPath = Path.Combine(folder, "Cameras");
            Directory.CreateDirectory(Path.Combine(FolderCamera.DevicesPath, "CAM1"));
            try
            {
                using (var form = new VisionForm())
                {
                    var cameras = (ToolStripMenuItem)form.menuMain.Items.Cast<ToolStripItem>().First(i => i.Text == "相机");
                    // The first entry of the 相机 menu is the submenu of cameras that can be added.
                    var add = (ToolStripMenuItem)cameras.DropDownItems[0];
                    add.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "CAM1").PerformClick();
                    Assert.IsType<FolderCamera>(GlobalVar.dicCameras["CAM1"]);
                    Assert.Contains(cameras.DropDownItems.Cast<ToolStripItem>(), i => i.Text == "CAM1");
                    Assert.Empty(add.DropDownItems); // an added camera is not listed again
                    // The connection string saved for CAM1 is its name.
                    Assert.Equal("CAM1", ConfigManager<Dictionary<string, string>>.LoadConfig(GlobalVar.allCamerasConnectionStringPath)["CAM1"]);
                }
                Reset();
                // A new window after Reset brings the camera back from the saved file.
                using (new VisionForm())
                    Assert.Equal(new[] { "CAM1" }, GlobalVar.dicCameras.Keys);
            }
            finally { FolderCamera.DevicesPath = devicesPath; }
        }

        [Fact]
        public void TriggerRowsKeepUnsavedEditsAndTheirKeysFollowTheRows()
        {
            GlobalVar.dicProcesses.TryAdd("流程1", NewFlow("流程1"));
            using var form = new Form { Size = new Size(1200, 800) };
            var page = new Forms.Pages.SettingEditPage { Dock = DockStyle.Fill };
            form.Controls.Add(page);
            form.Show();
            // Pumps pending messages so the page finishes loading before the grid is used.
            Application.DoEvents();
            var grid = Descendants(page).OfType<DataGridView>().Single(g => g.Name == "dataGridView");
            var add = Descendants(page).OfType<Button>().Single(b => b.Name == "btnAdd");
            for (int i = 0; i < 3; i++) add.PerformClick();
            grid.Rows[1].Cells["TriggerString"].Value = "AA"; // typed, not saved yet
            // Refresh must keep the typed value rather than reload the row from saved settings.
            page.Refresh();
            Assert.Equal("AA", grid.Rows[1].Cells["TriggerString"].Value);

            // Deleting the middle row (Mono's grid raises no UserDeletingRow for the Delete key).
            WithDialogs(() => page.GetType().GetMethod("dataGridView_UserDeletingRow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(page, new object[] { grid, new DataGridViewRowCancelEventArgs(grid.Rows[1]) }), f => Click(f, "Yes", "是"));
            // Invoking the handler leaves the row in the grid, so it is removed here as the grid
            // would after the event.
            grid.Rows.RemoveAt(1);
            // After deleting row 1 and adding one, the keys follow the rows as 0, 1, 2 rather than
            // 0, 2, 3.
            add.PerformClick();
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(new[] { 0, 1, 2 }, GlobalVar.dicProcessSetting.Keys.OrderBy(k => k));
        }

        [Fact]
        public void FlowListRefusesDuplicateNamesAndKeepsTheLastFlow()
        {
            using (var form = new VisionForm())
            {
                GlobalVar.dicProcesses.TryAdd("流程0", NewFlow("流程0"));
                GlobalVar.dicProcesses.TryAdd("流程1", NewFlow("流程1"));
                form.Show();
                // Selecting the settings tab and pumping messages builds its flow list.
                form.tabMain.SelectedTab = form.tabMain.TabPages["SettingEditPage"];
                Application.DoEvents();
                UserItem Item(string name) => Descendants(form.settingEditPage).OfType<UserItem>().First(i => i.Name == name);
                // The first context-menu entry renames: the rename dialog gets the new name and is
                // confirmed, and any other dialog, such as a refusal, is closed with OK.
                void Rename(string from, string to) => WithDialogs(() => Item(from).ContextMenuStrip.Items[0].PerformClick(), f =>
                {
                    if (f is RenameForm r) { Descendants(r).OfType<TextBox>().First().Text = to; Click(r, "确定"); }
                    else Click(f, "OK");
                });

                // A rename onto an existing name is refused and both flows stay.
                Rename("流程1", "流程0");
                Assert.Equal(new[] { "流程0", "流程1" }, GlobalVar.dicProcesses.Keys.OrderBy(k => k));

                Rename("流程1", "流程9");
                Assert.Equal("流程9", GlobalVar.dicProcesses["流程9"].Name);
                Assert.True(form.dicProcessPages.ContainsKey("流程9"));

                form.settingEditPage.Refresh();
                // The second entry deletes the flow after a Yes confirmation, taking its page with
                // it.
                WithDialogs(() => Item("流程9").ContextMenuStrip.Items[1].PerformClick(), f => Click(f, "Yes", "是"));
                Assert.False(GlobalVar.dicProcesses.ContainsKey("流程9"));
                Assert.False(form.dicProcessPages.ContainsKey("流程9"));

                form.settingEditPage.Refresh();
                // Deleting the only remaining flow is refused with a message and the flow stays.
                var messages = WithDialogs(() => Item("流程0").ContextMenuStrip.Items[1].PerformClick(), f => Click(f, "OK"));
                Assert.Single(messages); // 至少保留一个流程
                Assert.True(GlobalVar.dicProcesses.ContainsKey("流程0"));
                form.Close();
            }
        }
    }
}
