/*
 * Drives MotionControlForm and MotionControlFormRead through reflection: non-public fields and
 * properties are read by name and click handlers are invoked directly. One test grabs from a
 * FolderCamera over two solid-colour images, one checks the jog buttons' position arithmetic, and
 * one writes two PLC signals from the read form's grid and reads them back through SiemensLBS7.
 * Message boxes are closed as they appear through MainWindowTests.WithDialogs, and tests that
 * change GlobalVar settings restore them in finally.
 */
using LB_SmartVision.Forms.Pages.MotionControlPage;
using LB_VisionProcesses.Cameras;
using LB_VisionProcesses.Communicators.SiemensS7;
using System.Data;
using System.Reflection;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// MotionControlForm's grabs and jog buttons, and MotionControlFormRead's PLC signal table.
    /// </summary>
    public class CameraTests
    {
        /// <summary>
        /// GetField gives null for a name the type lacks, so a renamed field shows up here as a
        /// NullReferenceException.
        /// </summary>
        private static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Used for onlinePictureBox, which is read as a property of the form, not a field.
        /// </summary>
        private static object Prop(object o, string name) =>
            o.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Calls the named private handler with a null sender and EventArgs.Empty, so it suits only
        /// handlers that don't use the sender; CommunicatorTests uses it too.
        /// </summary>
        internal static void Click(Form form, string handler) =>
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>Runs a handler and closes the message box it shows; returns that box's caption.</summary>
        private static string ClickThroughMessageBox(Form form, string handler)
        {
            string caption = null;
            // If the handler shows more than one box, each is closed and caption ends as the text
            // of the last.
            MainWindowTests.WithDialogs(() => Click(form, handler), f => { caption = f.Text; f.Close(); });
            return caption;
        }

        /// <summary>
        /// Polls up to 100 times with 20 ms sleeps (about 2 s), pumping the message queue with
        /// DoEvents so updates posted to the UI thread can land, until the box shows an image other
        /// than old. It then reads pixel (0,0); the test images are one solid colour, so any pixel
        /// gives that colour.
        /// </summary>
        private static Color WaitForImage(PictureBox box, Image old)
        {
            for (int i = 0; i < 100 && box.Image == old; i++) { Application.DoEvents(); Thread.Sleep(20); }
            return ((Bitmap)box.Image).GetPixel(0, 0);
        }

        [Fact]
        public void GrabOnceShowsFolderImagesInTurnAndHardTriggerWaitsForTheLine()
        {
            string dir = Path.Combine(Path.GetTempPath(), "cam_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Writes 0.png red and 1.png blue, each 4x4, so the first grab must show red and the
            // second blue.
            var colors = new[] { Color.Red, Color.Blue };
            for (int i = 0; i < 2; i++)
                using (var b = new Bitmap(4, 4))
                {
                    using (var g = Graphics.FromImage(b)) g.Clear(colors[i]);
                    b.Save(Path.Combine(dir, i + ".png"));
                }
            var camera = new FolderCamera("CAM_T") { ImageFolder = dir };
            using (var form = new MotionControlForm(camera))
            {
                form.Show();
                var box = (PictureBox)Prop(form, "onlinePictureBox");
                Click(form, "uiButtonGrabOnce_Click");
                Assert.Equal(Color.Red.ToArgb(), WaitForImage(box, null).ToArgb());
                Click(form, "uiButtonGrabOnce_Click");
                // Passing the shown image as old waits for a new image object, not merely for any
                // image.
                Assert.Equal(Color.Blue.ToArgb(), WaitForImage(box, box.Image).ToArgb());

                // The loop waits up to about 2 s for the trigger source to become Line1. Then
                // firing Line0 is refused and Line1 accepted, and the grab after the two earlier
                // ones wraps back to 0.png, red.
                Click(form, "uiButtonHardGrabWithPLC_Click");
                for (int i = 0; i < 100 && camera.TriggerSource != TriggerSource.Line1; i++) Thread.Sleep(20);
                Assert.False(camera.FireLine(TriggerSource.Line0));
                Assert.True(camera.FireLine(TriggerSource.Line1));
                Assert.Equal(Color.Red.ToArgb(), WaitForImage(box, box.Image).ToArgb());
                form.Unsubscribe();
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void JogButtonsMoveByTheTypedStep()
        {
            using (var form = new MotionControlForm(new FolderCamera("CAM_J")))
            {
                ((TextBox)Field(form, "textBoxXPosition")).Text = "5";
                ((TextBox)Field(form, "textBoxYPosition")).Text = "2";
                ((TextBox)Field(form, "textBoxPitchAnglePosition")).Text = "3";
                // With steps X 5, Y 2 and pitch 3, two X increases give 2 * 5 = 10, one Y decrease
                // gives -2, one pitch decrease gives -3, and Z stays 0.
                Click(form, "uiButtonIncreaseX_Click");
                Click(form, "uiButtonIncreaseX_Click");
                Click(form, "uiButtonDecreaseY_Click");
                Click(form, "uiButtonDecreasePitchAngle_Click");
                ((TextBox)Field(form, "textBoxZPosition")).Text = ""; // an emptied step box moves nothing
                Click(form, "uiButtonIncreaseZ_Click");
                Assert.Equal(10f, form.XPositionDt);
                Assert.Equal(-2f, form.YPositionDt);
                Assert.Equal(-3f, form.AnglePositionDt);
                // The position box shows the X, Y and Z totals as "(10,-2,0)"; the angle box shows
                // the pitch total on its own.
                Assert.Equal("(10,-2,0)", ((TextBox)Field(form, "textBoxPositionNow")).Text);
                Assert.Equal("-3", ((TextBox)Field(form, "textBoxAngleNow")).Text);
                // The step boxes' key filter marks a letter as Handled, so it is dropped, while a
                // digit passes through.
                var keyPress = form.GetType().GetMethod("textBoxXPosition_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
                var letter = new KeyPressEventArgs('a');
                var digit = new KeyPressEventArgs('7');
                keyPress.Invoke(form, new object[] { null, letter });
                keyPress.Invoke(form, new object[] { null, digit });
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);
            }
        }

        [Fact]
        public void OneClickSettingWritesTheSignalsAndOneClickReadShowsThemBack()
        {
            // One unique name serves as product name, communicator key, camera key and config file
            // name, and the form is opened with it.
            string sn = "CAM_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string product = GlobalVar.strProductName, current = GlobalVar.currentCommunicators;
            GlobalVar.strProductName = sn;
            var plc = new SiemensLBS7(sn);
            plc.CommunicatorConnections.Add("地址", "127.0.0.1");
            plc.CommunicatorConnections.Add("端口", "1");
            Assert.True(plc.Connect());
            GlobalVar.dicCommunicators.TryAdd(sn, plc);
            GlobalVar.currentCommunicators = sn;
            GlobalVar.dicCameras.TryAdd(sn, new FolderCamera(sn));
            try
            {
                // Two signals in DB1: X, a Real at byte 0, and Run, a Bool at byte 4 bit 1, saved
                // as the .json named after sn in the product's PLC data folder.
                var config = new PlcConfig { PlcIpAddress = "127.0.0.1" };
                config.Signals.Add(new SignalConfig { SignalName = "X", DbNumber = 1, ByteOffset = 0, DataType = "Real" });
                config.Signals.Add(new SignalConfig { SignalName = "Run", DbNumber = 1, ByteOffset = 4, BitOffset = 1, DataType = "Bool" });
                S7ConfigService.SaveConfig(config, GlobalVar.allMPlcDataPath + "\\" + sn + ".json");
                using (var form = new MotionControlFormRead(sn))
                {
                    var table = (DataTable)Field(form, "signalTable");
                    // The address text is built from DbNumber, ByteOffset and BitOffset: 1, 0 and
                    // the default 0 give DB1.DB0.0.
                    Assert.Equal("DB1.DB0.0", table.Rows[0]["Address"]);
                    form.Show();
                    // The table is built again on the shown form, as after 配置地址 (Mono rebuilds the columns at Show).
                    form.GetType().GetMethod("LoadConfigAndSetupGrid", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    table = (DataTable)Field(form, "signalTable");
                    var grid = (DataGridView)Field(form, "dgvSignals");
                    // Row 0 goes through the grid's own edit and commit, while row 1 is set
                    // straight in the table as "1".
                    grid.CurrentCell = grid.Rows[0].Cells["Value"];
                    Assert.True(grid.BeginEdit(false)); // the value is typed into the grid
                    grid.EditingControl.Text = "12.5";
                    grid.EndEdit();
                    table.Rows[1]["Value"] = "1";
                    // The write ends with a box captioned 写入结果, which is closed.
                    Assert.Equal("写入结果", ClickThroughMessageBox(form, "btnOneClickSetting_Click"));
                    table.Rows[0]["Value"] = table.Rows[1]["Value"] = "";
                    Click(form, "btnOneClickRead_Click");
                    // After both cells are cleared, a read fills them back: the Real as 12.5 and
                    // the Bool, written as "1", as True.
                    Assert.Equal("12.5", table.Rows[0]["Value"]);
                    Assert.Equal("True", table.Rows[1]["Value"]);

                    plc.Disconnect();
                    table.Rows[0]["Value"] = "";
                    // With the link disconnected the read shows a box captioned 提示 and leaves the
                    // cell empty.
                    Assert.Equal("提示", ClickThroughMessageBox(form, "btnOneClickRead_Click"));
                    Assert.Equal("", table.Rows[0]["Value"]);
                }
                // A form opened on the disconnected link shows 未连接 in its status label.
                using (var form = new MotionControlFormRead(sn))
                    Assert.Equal("未连接", ((Label)Field(form, "lblStatus")).Text);
            }
            finally
            {
                GlobalVar.dicCommunicators.TryRemove(sn, out _);
                GlobalVar.dicCameras.TryRemove(sn, out _);
                GlobalVar.currentCommunicators = current;
                // Removes the folder holding allMPlcDataPath and its parent only when empty;
                // strProductName is restored only after that path has been used.
                string productDir = Path.GetDirectoryName(GlobalVar.allMPlcDataPath);
                if (Directory.Exists(productDir)) Directory.Delete(productDir, true);
                string all = Path.GetDirectoryName(productDir);
                if (Directory.Exists(all) && !Directory.EnumerateFileSystemEntries(all).Any()) Directory.Delete(all);
                GlobalVar.strProductName = product;
            }
        }
    }
}
