/*
 * Tests BaseCommunicator's CRC16 and hex parsing, a TCP server and client talking over loopback,
 * SiemensLBS7 reading back what it wrote, the create dialog and the console forms, the S7 window
 * reading a row of a sorted grid, and VisionForm saving its links and reconnecting them at start.
 * Links get their address and port through Link, private controls are reached through
 * LEDTests.Field, and message boxes are closed through MainWindowTests.WithDialogs. Tests that
 * move GlobalVar.strApplicationPath point it at a unique temp folder, delete it and restore the
 * old path in finally.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Net;
using System.Net.Sockets;
using LB_SmartVision.Forms;
using LB_SmartVision.Forms.Pages.CommunicatorPage;
using LB_VisionProcesses.Communicators;
using LB_VisionProcesses.Communicators.SiemensS7;
using LB_VisionProcesses.Communicators.Tcom;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// Communicators — the console's CRC16 rule send, TCP on loopback, S7 signals, and the
    /// main window keeping the list of links.
    /// </summary>
    public class CommunicatorTests
    {
        /// <summary>
        /// Binding port 0 lets the system pick a free port; the listener is stopped at once so the
        /// test can use the number.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// The port is taken as an object, so callers pass it as an int or as a string; both forms
        /// are used below.
        /// </summary>
        private static T Link<T>(T c, string address, object port) where T : BaseCommunicator
        {
            c.CommunicatorConnections.Add("地址", address);
            c.CommunicatorConnections.Add("端口", port);
            return c;
        }

        [Fact]
        public void Crc16IsModbusAndHexTextParses()
        {
            byte[] frame = { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01, 0xFF };
            Assert.Equal(0x840A, BaseCommunicator.CRC16Calculate(frame, 6)); // only the first 6 bytes; 84 0A on the wire
            // Whitespace between pairs, even doubled, is skipped, and text without spaces is read
            // two digits at a time.
            Assert.Equal(new byte[] { 0x01, 0x03, 0x0A, 0x84 }, BaseCommunicator.strToHexByte("01 03  0A 84"));
            Assert.Equal(new byte[] { 0x01, 0x03, 0x0A }, BaseCommunicator.strToHexByte("01030A"));
        }

        [Fact]
        public void TcpClientAndServerExchangeTextOnLoopback()
        {
            int port = FreePort();
            var server = Link(new TCPServer("server"), "127.0.0.1", port);
            var client = Link(new TCPClient("client"), "127.0.0.1", port.ToString());
            var atServer = new BlockingCollection<string>();
            var atClient = new BlockingCollection<string>();
            // Received messages go into blocking queues, so TryTake with a 5000 ms limit waits for
            // them on the test thread.
            server.MessageReceived += atServer.Add;
            client.MessageReceived += atClient.Add;
            try
            {
                Assert.True(server.Connect(), server.Msg);
                // With no client connected yet the server has nobody to send to, so SendMessage
                // returns false.
                Assert.False(server.SendMessage("nobody"));
                Assert.True(client.Connect(), client.Msg);
                // The text with Chinese characters must arrive unchanged at the server.
                Assert.True(client.SendMessage("ping 你好"));
                Assert.True(atServer.TryTake(out string got, 5000));
                Assert.Equal("ping 你好", got);
                Assert.True(server.SendMessage("pong"));
                Assert.True(atClient.TryTake(out got, 5000));
                Assert.Equal("pong", got);
            }
            finally
            {
                client.Disconnect();
                server.Disconnect();
            }

            // Nothing listens any more: the test of a link fails with the reason in Msg.
            Assert.False(client.Connect());
            Assert.False(string.IsNullOrEmpty(client.Msg));
            Assert.False(client.SendMessage("x"));
        }

        [Fact]
        public void S7SignalsReadBackWhatWasWritten()
        {
            var plc = Link(new SiemensLBS7("plc"), "10.7.7." + Environment.TickCount % 200, "1");
            // bit is DB5 byte 0 bit 3, sameByte is that whole byte, real is the four bytes from
            // byte 2, and text is a string in the M area from byte 10.
            var bit = new SignalConfig { Area = "DB", DbNumber = 5, ByteOffset = 0, BitOffset = 3, DataType = "Bool" };
            var sameByte = new SignalConfig { Area = "DB", DbNumber = 5, ByteOffset = 0, DataType = "Byte" };
            var real = new SignalConfig { Area = "DB", DbNumber = 5, ByteOffset = 2, DataType = "Real" };
            var text = new SignalConfig { Area = "M", ByteOffset = 10, DataType = "String" };

            // Reading before Connect throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => plc.ReadSignal(bit));
            Assert.True(plc.Connect(), plc.Msg);
            plc.WriteSignal(bit, true);
            plc.WriteSignal(real, 3.5f);
            plc.WriteSignal(text, "OK");
            Assert.Equal(true, plc.ReadSignal(bit));
            // Only bit 3 of byte 0 was written, so the byte reads 1 << 3 = 8.
            Assert.Equal((byte)8, plc.ReadSignal(sameByte)); // bit 3 of the same byte
            Assert.Equal(3.5f, plc.ReadSignal(real));
            Assert.Equal("OK", plc.ReadSignal(text));

            // The console's send writes to 变量地址 as 数据类型.
            plc.CommunicatorConnections.Add("变量地址", "DB5.DBW6");
            plc.CommunicatorConnections.Add("数据类型", "Int");
            // DB5.DBW6 names the word at byte 6 of DB5, so "-1234" is parsed as Int, written
            // there, and read back as a short from DbNumber 5, ByteOffset 6.
            Assert.True(plc.SendMessage("-1234"), plc.Msg);
            Assert.Equal((short)-1234, plc.ReadSignal(new SignalConfig { Area = "DB", DbNumber = 5, ByteOffset = 6, DataType = "Int" }));

            // An address that is not an IP makes Connect fail.
            Assert.False(Link(new SiemensLBS7("bad"), "not-an-ip", "1").Connect());
        }

        [Fact]
        public void CreateDialogLeavesEveryTypeSelectableAfterAFailedTest()
        {
            using var form = new CreateCommunicatorForm();
            form.Show();
            LEDTests.Field<RadioButton>(form, "rButtonTCPClient").Checked = true;
            LEDTests.Field<TextBox>(form, "uiIPTextBox").Text = "127.0.0.1";
            LEDTests.Field<TextBox>(form, "uiTextBoxPort").Text = FreePort().ToString(); // nobody listens
            // The failed test must show exactly one box, keep the create button disabled and leave
            // all four link types selectable.
            var messages = MainWindowTests.WithDialogs(() => LEDTests.Field<Button>(form, "uiButtonTest").PerformClick(), f => f.Close());
            Assert.Single(messages); // 初始化通讯口失败
            Assert.False(LEDTests.Field<Button>(form, "uiButtonCreate").Enabled);
            foreach (string type in new[] { "rButtonUART", "rButtonTCPServer", "rButtonTCPClient", "rButtonS7" })
                Assert.True(LEDTests.Field<RadioButton>(form, type).Enabled, type);
        }

        [Fact]
        public void ConsoleRuleSendReportsATokenThatIsNotHex()
        {
            // A UART port on /dev/null at 9600 baud; the rule send of "01 GG" meets a token that
            // is not hex and must write a report into the receive box.
            var port = Link(new UARTPort("串口"), "/dev/null", "9600");
            using var form = new Forms.Pages.CommunicatorPage.CommunicatorForm(port, "串口");
            form.Show();
            LEDTests.Field<TextBox>(form, "txtSendMsg").Text = "01 GG";
            LEDTests.Field<Button>(form, "btnRuleSend").PerformClick();
            Assert.NotEmpty(LEDTests.Field<TextBox>(form, "txtReceiveMsg").Text);
        }

        [Fact]
        public void S7WindowReadsTheSignalOfTheSelectedRowWhenTheGridIsSorted()
        {
            string oldPath = GlobalVar.strApplicationPath;
            GlobalVar.strApplicationPath = Path.Combine(Path.GetTempPath(), "s7_" + Guid.NewGuid().ToString("N")) + "/";
            var plc = Link(new SiemensLBS7("plc"), "127.0.0.1", "1");
            var a = new SignalConfig { SignalName = "A", DbNumber = 77, ByteOffset = 0, DataType = "Int" };
            var b = new SignalConfig { SignalName = "B", DbNumber = 77, ByteOffset = 2, DataType = "Int" };
            try
            {
                Assert.True(plc.Connect(), plc.Msg);
                plc.WriteSignal(a, (short)1);
                plc.WriteSignal(b, (short)2);
                // A is the Int at DB77 byte 0 holding 1, B the Int at byte 2 holding 2; the config
                // is saved as plc.json in the PLC settings folder under the temp application path.
                S7ConfigService.SaveConfig(new PlcConfig { Signals = { a, b } }, GlobalVar.allPlcSettingPath + "\\plc.json");
                using var form = new CommunicatorS7Form(plc, "plc");
                form.Show();
                var grid = LEDTests.Field<DataGridView>(form, "dgvSignals");
                // Sorting only reorders the grid, not signalTable, so with B selected the read
                // must fill table row 1 (B) with 2 and leave row 0 (A) empty.
                grid.Sort(grid.Columns["SignalName"], ListSortDirection.Descending); // B shows first
                grid.CurrentCell = grid.Rows[0].Cells["SignalName"];
                MainWindowTests.WithDialogs(() => CameraTests.Click(form, "menuReadSignal_Click"), f => f.Close());
                var table = LEDTests.Field<DataTable>(form, "signalTable");
                Assert.Equal(("", "2"), ((string)table.Rows[0]["Value"], (string)table.Rows[1]["Value"]));
            }
            finally
            {
                plc.Disconnect();
                GlobalVar.allPlcSettings.Remove("plc");
                Directory.Delete(GlobalVar.strApplicationPath, true);
                GlobalVar.strApplicationPath = oldPath;
            }
        }

        [Fact]
        public void MainWindowKeepsCreatedLinksAndReconnectsThemAtStart()
        {
            string oldPath = GlobalVar.strApplicationPath;
            GlobalVar.strApplicationPath = Path.Combine(Path.GetTempPath(), "comm_" + Guid.NewGuid().ToString("N")) + "/";
            // The listener stays open for the whole test so the reloaded client can connect when
            // the second VisionForm starts.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            try
            {
                using (var form = new VisionForm())
                {
                    Assert.Equal("TCP客户端", form.AddNewCommunicator(Link(new TCPClient("TCP客户端"), "127.0.0.1", port)));
                    // A second link with a name already in use comes back renamed with the suffix
                    // 1.
                    Assert.Equal("TCP客户端1", form.AddNewCommunicator(Link(new TCPClient("TCP客户端"), "127.0.0.1", port)));
                    var s7 = Link(new SiemensLBS7("西门子S7"), "127.0.0.1", "1");
                    s7.CommunicatorConnections.Add("型号", S7.Net.CpuType.S71200);
                    form.AddNewCommunicator(s7);
                    // The 通讯 menu holds one submenu per link, named after it.
                    var menu = (ToolStripMenuItem)form.menuMain.Items.Cast<ToolStripItem>().First(i => i.Text == "通讯");
                    ((ToolStripMenuItem)menu.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "TCP客户端1")).DropDownItems[0].PerformClick(); // 打开
                    form.RemoveCommunicator("TCP客户端1");
                    Application.OpenForms.OfType<Forms.Pages.CommunicatorPage.CommunicatorForm>().Single().Close(); // raises CommunicatorChanged
                    Assert.False(GlobalVar.dicCommunicators.ContainsKey("TCP客户端1"));
                }
                // Clearing the live links and the in-memory connection strings leaves the files
                // under the temp path as the only source for the second VisionForm.
                GlobalVar.dicCommunicators.Clear();
                GlobalVar.allCommunicatorsConnectionString.Clear();

                using (new VisionForm())
                {
                    // Only the two links left after the removal come back; the client reconnects
                    // to the open listener and keeps its port as the string it was given, and the
                    // S7 model comes back as the CpuType value.
                    Assert.Equal(new[] { "TCP客户端", "西门子S7" }, GlobalVar.dicCommunicators.Keys.OrderBy(k => k));
                    var client = Assert.IsType<TCPClient>(GlobalVar.dicCommunicators["TCP客户端"]);
                    Assert.True(client.bConnected, client.Msg);
                    Assert.Equal(port, client.CommunicatorConnections["端口"]);
                    var plc = Assert.IsType<SiemensLBS7>(GlobalVar.dicCommunicators["西门子S7"]);
                    Assert.Equal(S7.Net.CpuType.S71200, plc.CommunicatorConnections["型号"]);
                }
            }
            finally
            {
                // Every link still in the map is disconnected and both maps are cleared before the
                // listener stops and the old path is restored.
                foreach (var c in GlobalVar.dicCommunicators.Values) c.Disconnect();
                GlobalVar.dicCommunicators.Clear();
                GlobalVar.allCommunicatorsConnectionString.Clear();
                listener.Stop();
                GlobalVar.strApplicationPath = oldPath;
            }
        }
    }
}
