/*
 * Drives an LED light controller over a serial port with short ASCII frames: "$", an optional
 * two-digit hex ID, a command digit, the channel, three hex digits and a two-hex-digit XOR
 * checksum. Port settings come from LEDControlParams and are applied when OpenPort or Send opens
 * the port. Replies arrive through serialPort_DataReceived, which stores the latest one in strRec
 * and raises serialProtDataReceived. The frame methods write, sleep briefly, then return or parse
 * strRec, so they see a reply only if the handler has stored it by then. GetONorOFF and Read
 * instead pull bytes straight from the port buffer.
 */
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace LB_SmartVision.Forms.Pages.LEDLightSourceControlPage
{
    public class LEDControlSerialPort
        : LED_CONTROLLER
    {
        /// <summary>
        /// The single port shared by every method; its settings are copied from LEDControlParams
        /// only when it is opened, so later changes to those fields take effect after a close and
        /// reopen.
        /// </summary>
        public SerialPort serialPort = new SerialPort();
        /// <summary>
        /// Latest non-empty reply, replaced rather than appended by serialPort_DataReceived;
        /// SetIntensity, SwitchChannel and GetIntensity read it after their delay.
        /// </summary>
        public StringBuilder strRec = new StringBuilder();
        /// <summary>
        /// Last frame written by the frame-building methods, checksum included.
        /// </summary>
        public StringBuilder strRend = new StringBuilder();
        public LEDControlParams LEDControlParams = new LEDControlParams();
        public event SerialProtStatus serialProtStatus;
        public event SerialProtDataReceived serialProtDataReceived;
        private void _SerialProtStatus(bool status)
        {
            if (serialProtStatus != null)
            {
                serialProtStatus(status);
            }
        }

        private void _SerialProtDataReceived(string strInfo)
        {
            if (serialProtDataReceived != null)
            {
                serialProtDataReceived(strInfo);
            }
        }

        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, so serialProtDataReceived
        /// subscribers are also called on that thread; any exception here is dropped.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (!serialPort.IsOpen)
                {
                    MessageBox.Show("\r\n串口未打开，请打开后重试");
                    return;
                }
                // The 100 ms wait lets more of a reply arrive, so that a single ReadExisting call
                // collects it.
                Thread.Sleep(100);
                var strInfo = serialPort.ReadExisting();
                // Bytes that arrive between ReadExisting and this call are discarded.
                serialPort.DiscardInBuffer();
                if (strInfo != "")
                {
                    // An empty read leaves strRec and the subscribers untouched, so callers keep
                    // seeing the previous reply.
                    strRec = new StringBuilder(strInfo);
                    _SerialProtDataReceived(strInfo);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Returns whatever is buffered 100 ms after the call, or an empty string when the port is
        /// closed or reading throws; it does not wait for a complete reply.
        /// </summary>
        public string Read()
        {
            try
            {
                if (!serialPort.IsOpen)
                {
                    MessageBox.Show("\r\n串口未打开，请打开后重试");
                    return string.Empty;
                }
                Thread.Sleep(100);
                return serialPort.ReadExisting();
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }



        /// <summary>
        /// Does nothing when the port is already open; if Open throws, the exception is swallowed
        /// and no status event is raised.
        /// </summary>
        public void OpenPort()
        {
            try
            {
                if (!serialPort.IsOpen)
                {
                    serialPort.NewLine = "\r\n";
                    serialPort.RtsEnable = false;
                    serialPort.PortName = LEDControlParams.PortName;
                    serialPort.BaudRate = LEDControlParams.BaudRate;
                    serialPort.DataBits = LEDControlParams.DataBit;
                    serialPort.StopBits = LEDControlParams.StopBit;
                    serialPort.Parity = LEDControlParams.Parity;
                    serialPort.Open();
                    // The handler is added after Open succeeds; removing it first keeps it attached
                    // once however often the port is reopened.
                    serialPort.DataReceived -= serialPort_DataReceived;
                    serialPort.DataReceived += serialPort_DataReceived;
                    _SerialProtStatus(serialPort.IsOpen);
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void ClosePort()
        {
            try
            {
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                // Raised with false even when the port was already closed.
                _SerialProtStatus(false);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Unlike OpenPort, the implicit open here does not attach serialPort_DataReceived, and a
        /// failing Open is not caught.
        /// </summary>
        public void Send(string strInfo)
        {
            if (!serialPort.IsOpen)
            {
                serialPort.NewLine = "\r\n";
                serialPort.RtsEnable = false;
                serialPort.PortName = LEDControlParams.PortName;
                serialPort.BaudRate = LEDControlParams.BaudRate;
                serialPort.DataBits = LEDControlParams.DataBit;
                serialPort.StopBits = LEDControlParams.StopBit;
                serialPort.Parity = LEDControlParams.Parity;
                serialPort.Open();
                _SerialProtStatus(serialPort.IsOpen);
            }
            // The empty check runs after the port is opened, so an empty string still opens it.
            if (string.IsNullOrEmpty(strInfo))
            {
                MessageBox.Show("\r\n不能发送空字符串");
                return;
            }
            // Pending input is cleared first; WriteLine then appends the \r\n NewLine, whereas the
            // frame methods below use Write with no terminator.
            serialPort.ReadExisting();
            serialPort.WriteLine(strInfo);
        }

        public string SetIntensity(string ch, string value)
        {
            // value is parsed as a decimal integer and written as upper-case hex padded to three
            // digits: "5" gives "005", "255" gives "FF" then "0FF", and "4096" gives "1000", which
            // stays at four digits; a non-numeric value throws.
            string str = Convert.ToInt32(value).ToString("X");
            if (str.Length == 1)
            {
                str = "00" + str;
            }
            switch (str.Length)
            {
                case 1:
                    str = "00" + str;
                    break;
                case 2:
                    str = "0" + str;
                    break;
                default:
                    break;
            }
            // For ch "1" and value "255" the frame is "$310FF" followed by its checksum from
            // GetXorResualt.
            string sendstr = "$3" + ch + str;
            sendstr += GetXorResualt(sendstr);
            serialPort.Write(sendstr);
            // Only 30 ms pass before strRec is returned, while the receive handler sleeps 100 ms
            // before reading, so the returned text may predate this frame's reply.
            Thread.Sleep(30);
            // The return value is strRec, the last reply that serialPort_DataReceived stored.
            strRend = new StringBuilder(sendstr);
            return strRec.ToString();
        }

        public string SetIntensity(string ch, string value, string id485)
        {
            //$XX 3 chX XXX
            string str = Convert.ToInt32(value).ToString("X");
            if (str.Length == 1)
            {
                str = "00" + str;
            }
            switch (str.Length)
            {
                case 1:
                    str = "00" + str;
                    break;
                case 2:
                    str = "0" + str;
                    break;
                default:
                    break;
            }
            // id485 becomes at least two upper-case hex digits ("10" gives "0A", "200" gives "C8")
            // and is placed between "$" and the command digit 3.
            var IDbyte = Convert.ToInt32(id485).ToString("X");
            if (IDbyte.Length == 1)
            {
                IDbyte = "0" + IDbyte;
            }
            // The two-digit ID shifts every later field two characters to the right compared with
            // the plain overload.
            string sendstr = "$" + IDbyte + "3" + ch + str;
            sendstr += GetXorResualt(sendstr);
            serialPort.Write(sendstr);
            Thread.Sleep(30);
            strRend = new StringBuilder(sendstr);
            return strRec.ToString();
        }

        /// <summary>
        /// 打开所有channel：命令1，通道0表示所有通道
        /// </summary>
        public string OpenAllChannel()
        {
            return OpenChannel("0");
        }

        /// <summary>
        /// 打开通道：命令1
        /// </summary>
        public string OpenChannel(string ch)
        {
            return SwitchChannel("1", ch);
        }

        /// <summary>
        /// 关闭所有的通道：命令2，通道0表示所有通道
        /// </summary>
        public string CloseALLChannel()
        {
            return CloseChannel("0");
        }

        /// <summary>
        /// 关闭通道：命令2
        /// </summary>
        public string CloseChannel(string ch)
        {
            return SwitchChannel("2", ch);
        }

        /// <summary>
        /// 通道开关帧："$"、命令、通道、"000"、校验
        /// </summary>
        private string SwitchChannel(string command, string ch)
        {
            // Command "1" with channel "0" gives "$10000" plus its checksum; the data field is
            // always "000".
            string sendstr = "$" + command + ch + "000";
            sendstr += GetXorResualt(sendstr);
            serialPort.Write(sendstr);
            Thread.Sleep(30);
            strRend = new StringBuilder(sendstr);
            return strRec.ToString();
        }

        /// <summary>
        /// 读取各通道的开关状态：帧为 "$50000"、校验，返回控制器的回复
        /// </summary>
        public string GetONorOFF()
        {
            // The reply comes from Read, which reads the port buffer directly after its own 100 ms
            // wait instead of using strRec.
            string sendstr = "$5" + "0" + "000";
            sendstr += GetXorResualt(sendstr);
            serialPort.Write(sendstr);
            strRend = new StringBuilder(sendstr);
            return Read();
        }

        /// <summary>
        /// Reads hex digits 3 to 5 of strRec (the last reply, stored by serialPort_DataReceived); a
        /// short or non-hex reply gives "0".
        /// </summary>
        public string GetIntensity(string ch)
        {
            try
            {
                string sendstr = "$4" + ch + "000";
                sendstr += GetXorResualt(sendstr);
                serialPort.Write(sendstr);
                // After 100 ms, whatever reply sits in strRec is parsed, whether or not it answers
                // this query.
                Thread.Sleep(100);
                sendstr = strRec.ToString();
                sendstr = sendstr.Substring(3, 3);
                return Convert.ToInt32(sendstr, 16).ToString();
            }
            catch (Exception ex)
            {
                return "0";
            }
        }

        public string GetIntensity(string ch, string id485)
        {
            try
            {
                //$XX 4 chX 000
                var IDbyte = Convert.ToInt32(id485).ToString("X");
                if (IDbyte.Length == 1)
                {
                    IDbyte = "0" + IDbyte;
                }
                string sendstr = "$" + IDbyte + "4" + ch + "000";
                sendstr += GetXorResualt(sendstr);
                serialPort.Write(sendstr);
                Thread.Sleep(100);
                sendstr = strRec.ToString();
                // Skips two more characters than the plain overload, matching the two ID digits
                // added to the outgoing frame.
                sendstr = sendstr.Substring(5, 3);
                return Convert.ToInt32(sendstr, 16).ToString();
            }
            catch (Exception ex)
            {
                return "0";
            }
        }

        /// <summary>
        /// 异或效验
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public string GetXorResualt(string msg)
        {
            byte[] Tbytes = Encoding.ASCII.GetBytes(msg);
            // XOR of all ASCII bytes of msg, where non-ASCII characters encode as '?'. For
            // "$10000" the bytes 0x24 and 0x31 give 0x15, and the four 0x30 bytes toggle it to
            // 0x25, 0x15, 0x25 and 0x15, so the checksum is "15". An empty msg throws on
            // Tbytes[0].
            byte Result = Tbytes[0];
            for (int i = 1; i < Tbytes.Length; i++)
            {
                Result = (byte)(Result ^ Tbytes[i]);
            }
            // Always two hex digits: a result below 16 is padded with a leading 0.
            return Result.ToString("X2");
        }
    }
}
