/*
 * Holds default S7 address strings, one per signal, each naming its own bit of byte 0 in data
 * block 100; the fields are public and reassignable.
 */
namespace LB_SmartVision.Forms.Pages.CommunicatorPage
{
    public class S7VarAddress
    {
        public string HBVarAddress = "DB100.DBX0.0";//心跳
        public string ReadyVarAddress = "DB100.DBX0.1";//Ready
        public string NG3DVarAddress = "DB100.DBX0.2";
        public string NG2DVarAddress = "DB100.DBX0.3";
        public string ReNGVarAddress = "DB100.DBX0.4";
        public string De3DComplete = "DB100.DBX0.5";
        public string De2DComplete = "DB100.DBX0.6";
        /// <summary>
        /// Bit 7 is the last bit of byte 0, so these eight fields use every bit of that byte.
        /// </summary>
        public string DataWriteComplete = "DB100.DBX0.7";
    }
}
