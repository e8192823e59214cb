namespace LB_SmartVision.ProcessRun
{
    public class ProcessRunBll
    {
    }
}
