/*
 * Drives LEDControlSerialPort against a socat pseudo-terminal pair: the controller opens one end
 * and a plain SerialPort on the other end reads the frames it writes and can answer its queries.
 * Each test instance starts its own socat in a temp folder, and Dispose closes both ports, kills
 * socat and deletes the folder. The page tests reach the edit page's private controls through
 * Field, and the settings tests point GlobalVar.strApplicationPath at the temp folder and restore
 * it afterwards.
 */
using System.Diagnostics;
using System.IO.Ports;
using LB_SmartVision.Forms.Pages.LEDLightSourceControlPage;
using LB_SmartVisionCommon;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// The light controller's frames as a peer on a socat pty pair receives them, and the
    /// settings file's round trip.
    /// </summary>
    public class LEDTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "led_" + Guid.NewGuid().ToString("N"));
        readonly Process socat;
        readonly LEDControlSerialPort led = new LEDControlSerialPort();
        readonly SerialPort peer;

        public LEDTests()
        {
            Directory.CreateDirectory(dir);
            // socat links its two pty ends as files a and b in the temp folder; raw mode with echo
            // off passes bytes unchanged and does not reflect them back to the writer.
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={dir}/a pty,raw,echo=0,link={dir}/b") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // socat creates the links after it starts, so this waits up to 50 times 50 ms for both
            // before opening them.
            for (int i = 0; i < 50 && !(File.Exists($"{dir}/a") && File.Exists($"{dir}/b")); i++) Thread.Sleep(50);
            // Mono opens a pty only with the pty shim that tests/run preloads.
            led.LEDControlParams.PortName = $"{dir}/a";
            led.OpenPort();
            peer = new SerialPort($"{dir}/b");
            // If the constructor throws there is no instance for xUnit to dispose, so Dispose is
            // called here before rethrowing.
            try { peer.Open(); } catch { Dispose(); throw; }
        }

        public void Dispose()
        {
            led.ClosePort();
            peer.Close();
            socat.Kill();
            Directory.Delete(dir, true);
        }

        string Received()
        {
            // Gives the written bytes time to cross the pty, because ReadExisting returns at once
            // with only what has arrived.
            Thread.Sleep(50);
            return peer.ReadExisting();
        }

        [Fact]
        public void SetIntensitySendsPlainAndAddressedFrames()
        {
            Assert.True(led.serialPort.IsOpen);
            led.SetIntensity("1", "100");
            // The frame ends with GetXorResualt of everything before it: "$31064" gives "14", as
            // XorChecksumIsTwoHexDigits checks.
            Assert.Equal("$3106414", Received());
            // strRend holds the same text as the frame just sent.
            Assert.Equal("$3106414", led.strRend.ToString());
            led.SetIntensity("2", "10", "5");
            // With the third argument the frame takes another layout and is 10 characters long
            // instead of 8.
            Assert.Equal("$053200A61", Received());
        }

        [Fact]
        public void ChannelSwitchesSendTheirFrames()
        {
            led.OpenChannel("2");
            Assert.Equal("$1200017", Received());
            led.CloseChannel("2");
            Assert.Equal("$2200014", Received());
            led.OpenAllChannel();
            Assert.Equal("$1000015", Received());
            led.CloseALLChannel();
            Assert.Equal("$2000016", Received());
        }

        [Fact]
        public async Task GetONorOFFSendsQueryAndReturnsReply()
        {
            // The peer answers on another task because GetONorOFF waits for the reply; it waits
            // until at least 7 bytes of the query have arrived before reading and answering.
            var reply = Task.Run(() =>
            {
                while (peer.BytesToRead < 7) Thread.Sleep(5);
                string query = peer.ReadExisting();
                peer.Write("$50003");
                return query;
            });
            Assert.Equal("$50003", led.GetONorOFF());
            Assert.Equal("$5000011", await reply);
        }

        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and the
        /// call throw.
        /// </summary>
        internal static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(o);

        /// <summary>The 光源控制配置 page shown in a form; its port list gets the given ports.</summary>
        static LEDLightSourceControlEditPage ShowPage(Form form, params string[] ports)
        {
            var page = new LEDLightSourceControlEditPage { Dock = DockStyle.Fill };
            form.Controls.Add(page);
            form.Show();
            // Appends the given names to the page's port list so the tests can select ports by
            // SelectedItem.
            Field<ComboBox>(page, "cobPortName").Items.AddRange(ports);
            return page;
        }

        [Fact]
        public void PageStatusFollowsOpenAndClose()
        {
            // The fixture opened end a in its constructor; it is closed first so the page can open
            // it itself.
            led.ClosePort();
            using var form = new Form();
            var page = ShowPage(form, $"{dir}/a");
            Field<ComboBox>(page, "cobPortName").SelectedItem = $"{dir}/a";
            Field<Button>(page, "btnOpenPort").PerformClick();
            Assert.Equal("状态：已打开", Field<Label>(page, "lbStatus").Text);
            Field<Button>(page, "btnClosePort").PerformClick();
            Assert.Equal("状态：已关闭", Field<Label>(page, "lbStatus").Text);
        }

        [Fact]
        public void PageKeepsTheSettingsOfEachAddedPortApart()
        {
            string applicationPath = GlobalVar.strApplicationPath;
            // Settings are saved under the application path, so it is pointed at the temp folder
            // and restored in finally.
            GlobalVar.strApplicationPath = dir + "/";
            try
            {
                using var form = new Form();
                var page = ShowPage(form, "/dev/ttyUSB12", "/dev/ttyS0");
                void Add(string port, string baud, string parity, string stop)
                {
                    Field<ComboBox>(page, "cobPortName").SelectedItem = port;
                    Field<ComboBox>(page, "cobBaudRate").SelectedItem = baud;
                    Field<ComboBox>(page, "cobParityBit").SelectedItem = parity;
                    Field<ComboBox>(page, "cobStopBit").SelectedItem = stop;
                    Field<Button>(page, "btnSerialPortAdd").PerformClick();
                }
                // Two ports with different settings are each saved under their own port name, so
                // the second add must not overwrite the first.
                Add("/dev/ttyUSB12", "9600", "None", "One");
                Add("/dev/ttyS0", "115200", "Even", "Two");

                var saved = ConfigManager<Dictionary<string, LEDControlParams>>.LoadConfig(GlobalVar.AllSerialPortPath);
                Assert.Equal((9600, Parity.None, StopBits.One), (saved["/dev/ttyUSB12"].BaudRate, saved["/dev/ttyUSB12"].Parity, saved["/dev/ttyUSB12"].StopBit));
                Assert.Equal((115200, Parity.Even, StopBits.Two), (saved["/dev/ttyS0"].BaudRate, saved["/dev/ttyS0"].Parity, saved["/dev/ttyS0"].StopBit));
            }
            finally
            {
                // GlobalVar.dicSerialPort is replaced with an empty dictionary so ports added here
                // do not carry into other tests.
                GlobalVar.dicSerialPort = new();
                GlobalVar.strApplicationPath = applicationPath;
            }
        }

        [Fact]
        public void XorChecksumIsTwoHexDigits()
        {
            Assert.Equal("14", led.GetXorResualt("$31064"));
            // Short results are zero-padded: 'A' (0x41) XOR 'B' (0x42) is 3, shown as "03".
            Assert.Equal("03", led.GetXorResualt("AB"));
        }

        [Fact]
        public void ConfigRoundTripMakesFolderAndGivesNullForMissingOrBadFile()
        {
            // The 产品0 folder does not exist yet, so SaveConfig has to create it.
            string path = Path.Combine(dir, "产品0", "A_SerialPort.json");
            var p = new LEDControlParams { PortName = "/dev/ttyUSB7", BaudRate = 9600, Parity = Parity.Even };
            Assert.True(ConfigManager<Dictionary<string, LEDControlParams>>.SaveConfig(new Dictionary<string, LEDControlParams> { [p.PortName] = p }, path));

            var back = ConfigManager<Dictionary<string, LEDControlParams>>.LoadConfig(path)["/dev/ttyUSB7"];
            // StopBit was never set and comes back as StopBits.One.
            Assert.Equal((9600, Parity.Even, StopBits.One), (back.BaudRate, back.Parity, back.StopBit));

            // A missing file and unparsable JSON both give null rather than throwing.
            Assert.Null(ConfigManager<Dictionary<string, LEDControlParams>>.LoadConfig(Path.Combine(dir, "none.json")));
            File.WriteAllText(path, "{ not json");
            Assert.Null(ConfigManager<Dictionary<string, LEDControlParams>>.LoadConfig(path));
        }
    }
}
