using Newtonsoft.Json;

namespace LB_SmartVision.Forms.Pages.MotionControlPage
{
    /// <summary>
    /// Every public property is serialized; all members are required, so object initializers must
    /// set each one, including an empty description string.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class PlcDataItem
    {
        /// <summary>
        /// 序列号
        /// </summary>
        public required string SN { get; set; }
        /// <summary>
        /// 读取寄存器地址
        /// </summary>
        public required string ReadAddress { get; set; }
        /// <summary>
        /// 写入寄存器地址
        /// </summary>
        public required string WriteAddress { get; set; }
        /// <summary>
        /// 数值
        /// </summary>
        public required float Value { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public required string Description { get; set; }
    }
}
