/*
 * Declares enums shared by the application: kinds of protocol message, levels for log entries, and
 * kinds of change made to a dictionary.
 */
using HalconDotNet;
using LB_SmartVision.Forms.Pages.CommunicatorPage;
using LB_VisionProcesses.Communicators;
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace LB_SmartVision
{
    public enum ProtocolType
    {
        Error,
        Normal,
        ProductChange,
        GetVersion,
        NpointCaltab,
        CenterCaltab
    }

    public enum LogInfoType
    {
        INFO,
        WARN,
        PASS,
        ERROR,
        NOSHOW
    }

    public enum DictionaryChangeType
    {
        Added,
        Removed,
        Renamed,
        Updated
    }
}
