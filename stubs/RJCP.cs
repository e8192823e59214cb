// Stand-in for RJCP.IO.Ports (SerialPortStream): only the port listing, handed on to
// System.IO.Ports.SerialPort.
namespace RJCP.IO.Ports
{
    public class SerialPortStream
    {
        /// <summary>Names of the serial ports present on this machine.</summary>
        public string[] GetPortNames() => System.IO.Ports.SerialPort.GetPortNames();
    }
}
