/*
 * Declares a parameterless, void delegate type for running a process.
 */
namespace LB_SmartVision.ProcessRun
{
    public delegate void ProcessRunBllRun();
}
