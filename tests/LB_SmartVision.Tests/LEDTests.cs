using System.Diagnostics;
using System.IO.Ports;
using LB_SmartVision.Forms.Pages.LEDLightSourceControlPage;
using LB_SmartVisionCommon;

namespace LB_SmartVision.Tests
{
    /// <summary>
    /// J12: the light controller's frames as a peer on a socat pty pair receives them, and the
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
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={dir}/a pty,raw,echo=0,link={dir}/b") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            for (int i = 0; i < 50 && !(File.Exists($"{dir}/a") && File.Exists($"{dir}/b")); i++) Thread.Sleep(50);
            // Mono opens a pty only with the pty shim that tests/run preloads.
            led.LEDControlParams.PortName = $"{dir}/a";
            led.OpenPort();
            peer = new SerialPort($"{dir}/b");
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
            Thread.Sleep(50);
            return peer.ReadExisting();
        }

        [Fact]
        public void SetIntensitySendsPlainAndAddressedFrames()
        {
            Assert.True(led.serialPort.IsOpen);
            led.SetIntensity("1", "100");
            Assert.Equal("$3106414", Received());
            Assert.Equal("$3106414", led.strRend.ToString());
            led.SetIntensity("2", "10", "5");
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

        [Fact]
        public void XorChecksumIsUnpaddedHex()
        {
            Assert.Equal("14", led.GetXorResualt("$31064"));
            Assert.Equal("3", led.GetXorResualt("AB"));
        }

        [Fact]
        public void ConfigRoundTripMakesFolderAndGivesNullForMissingOrBadFile()
        {
            string path = Path.Combine(dir, "产品0", "A_SerialPort.json");
            var p = new LEDControlParams { PortName = "/dev/ttyUSB7", BaudRate = 9600, Parity = Parity.Even };
            Assert.True(ConfigManager<Dictionary<string, LEDControlParams>>.SaveConfig(new Dictionary<string, LEDControlParams> { [p.PortName] = p }, path));

            var back = ConfigManager<Dictionary<string, LEDControlParams>>.LoadConfig(path)["/dev/ttyUSB7"];
            Assert.Equal((9600, Parity.Even, StopBits.One), (back.BaudRate, back.Parity, back.StopBit));

            Assert.Null(ConfigManager<Dictionary<string, LEDControlParams>>.LoadConfig(Path.Combine(dir, "none.json")));
            File.WriteAllText(path, "{ not json");
            Assert.Null(ConfigManager<Dictionary<string, LEDControlParams>>.LoadConfig(path));
        }
    }
}
