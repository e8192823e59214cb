namespace LB_SmartVision.Forms.Pages.SettingPage
{
    /// <summary>
    /// 一个流程的 CSV 记录设置：Others 中的每个 "步骤.Outputs.参数" 写成一列
    /// </summary>
    public class CsvSetting
    {
        public string ProcessName { get; set; } = string.Empty;
        public List<string> Others { get; set; } = new List<string>();
    }
}
