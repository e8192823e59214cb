namespace LB_SmartVision.Forms.Pages.LEDLightSourceControlPage
{
    /// <summary>
    /// Carries text received from the light controller's serial port.
    /// </summary>
    public delegate void SerialProtDataReceived(string strInfo);
    /// <summary>
    /// Reports whether the serial port is open.
    /// </summary>
    public delegate void SerialProtStatus(bool status);

    /// <summary>
    /// Each method returns the reply or command string for the LED light controller; channel
    /// numbers and intensity values are passed as text.
    /// </summary>
    interface LED_CONTROLLER
    {
        /// <summary>
        /// 设置灯亮
        /// </summary>
        /// <param name="ch">通道</param>
        /// <param name="value">光亮的值</param>
        /// <returns></returns>
        string SetIntensity(string ch, string value);

        /// <summary>
        /// 打开所有channel
        /// </summary>
        /// <returns></returns>
        string OpenAllChannel();

        /// <summary>
        /// 打开通道
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        string OpenChannel(string ch);

        /// <summary>
        /// 关闭所有的通道
        /// </summary>
        /// <returns></returns>
        string CloseALLChannel();

        /// <summary>
        /// 关闭通道
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        string CloseChannel(string ch);


        /// <summary>
        /// 读取某个通道光亮
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        string GetIntensity(string ch);

        /// <summary>
        /// Returns the on/off state of the channels.
        /// </summary>
        string GetONorOFF();

        /// <summary>
        /// Returns the XOR check value computed over msg.
        /// </summary>
        string GetXorResualt(string msg);
    }

}
