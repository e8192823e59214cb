using Newtonsoft.Json;

namespace LB_SmartVision.Forms.Pages.MotionControlPage
{
    /// <summary>
    /// Each axis keeps an address plus a detect value and an original value; pulse speed and
    /// angular velocity carry only one value each. Every member is required and serialized.
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class RecordMotionControlData
    {
        /// <summary>
        /// 产品名称
        /// </summary>
        public required string ProductName { get; set; }

        /// <summary>
        /// 通讯对象的名称
        /// </summary>
        public required string CommunicatorsName { get; set; }

        /// <summary>
        /// 用于算法处理的相机和通讯对象的相机序列号
        /// </summary>
        public required string CameraSN { get; set; }

        /// <summary>
        /// X轴在PLC中的寄存器地址
        /// </summary>
        public required string XAxisAddress { get; set; }

        /// <summary>
        /// 检测XAxis轴在PLC中的寄存器地址数值
        /// </summary>
        public required double XAxisDetectLocationValue { get; set; }

        /// <summary>
        /// 最初XAxis轴在PLC中的寄存器地址数值
        /// </summary>
        public required double XAxisOriginalLocationValue { get; set; }

        /// <summary>
        /// Y轴在PLC中的寄存器地址
        /// </summary>
        public required string YAxisAddress { get; set; }

        /// <summary>
        /// 检测YAxis轴在PLC中的寄存器地址数值
        /// </summary>
        public required double YAxisDetectLocationValue { get; set; }

        /// <summary>
        /// 最初YAxis轴在PLC中的寄存器地址数值
        /// </summary>
        public required double YAxisOriginalLocationValue { get; set; }

        /// <summary>
        /// Z轴在PLC中的寄存器地址
        /// </summary>
        public required string ZAxisAddress { get; set; }

        /// <summary>
        /// 检测ZAxis轴在PLC中的寄存器地址数值
        /// </summary>
        public required double ZAxisDetectLocationValue { get; set; }

        /// <summary>
        /// 最初ZAxis轴在PLC中的寄存器地址数值
        /// </summary>
        public required double ZAxisOriginalLocationValue { get; set; }

        /// <summary>
        /// W轴在PLC中的寄存器地址
        /// </summary>
        public required string WAxisAddress { get; set; }

        /// <summary>
        /// 检测WAxis轴在PLC中的寄存器地址数值
        /// </summary>
        public required double WAxisDetectLocationValue { get; set; }

        /// <summary>
        /// 最初WAxis轴在PLC中的寄存器地址数值
        /// </summary>
        public required double WAxisOriginalLocationValue { get; set; }

        /// <summary>
        /// 脉冲运动速度在PLC中的寄存器地址
        /// </summary>
        public required string PulseMotionSpeedAddress { get; set; }

        /// <summary>
        /// 脉冲运动速度在PLC中的寄存器地址数值
        /// </summary>
        public required double PulseMotionSpeedValue { get; set; }

        /// <summary>
        /// 角速度在PLC中的寄存器地址
        /// </summary>
        public required string AngularVelocityAddress { get; set; }

        /// <summary>
        /// 角速度在PLC中的寄存器地址数值
        /// </summary>
        public required double AngularVelocityValue { get; set; }


    }
}
