/*
 * Declares two delegate types, each taking the BaseCommunicator that changed.
 */
using LB_VisionProcesses.Communicators;
namespace LB_SmartVision.Forms.Pages.CommunicatorPage
{
    public delegate void CommunicatorChange(BaseCommunicator communicator);
    public delegate void CommunicatorS7Change(BaseCommunicator communicator);
}
