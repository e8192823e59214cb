/*
 * Holds the port settings and a string-to-string map, all serialized to JSON with every public
 * field included; LEDControlSerialPort copies the first five fields onto its port when opening it.
 */
using Newtonsoft.Json;
using System.IO.Ports;

namespace LB_SmartVision.Forms.Pages.LEDLightSourceControlPage
{
    [JsonObject(MemberSerialization.OptOut)]
    public class LEDControlParams
    {
        public string PortName = "COM1";
        public int BaudRate = 115200;
        public int DataBit = 8;
        public StopBits StopBit = (StopBits)Enum.Parse(typeof(StopBits), "One");
        public Parity Parity = (Parity)Enum.Parse(typeof(Parity), "None");
        public ObservableConcurrentDictionary<string, string> SendData = new ObservableConcurrentDictionary<string, string>();
    }
}
