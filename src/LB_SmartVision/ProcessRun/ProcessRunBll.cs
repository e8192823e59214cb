using HalconDotNet;
using LB_SmartVision.Forms.Pages.SettingPage;
using System.Collections.Concurrent;

namespace LB_SmartVision.ProcessRun
{
    /// <summary>
    /// 一个流程：步骤、节点编辑器、输入输出映射和运行状态
    /// </summary>
    public class ProcessRunBll
    {
        public string Name { get; set; }
        public bool Result { get; private set; }
        public string Msg { get; private set; } = string.Empty;
        public double Rate_OK { get; private set; }
        public ConcurrentDictionary<string, List<Tuple<string, string>>> dicInputsMapping { get; } = new ConcurrentDictionary<string, List<Tuple<string, string>>>();
        public ConcurrentDictionary<string, List<string>> dicOutputsMapping { get; } = new ConcurrentDictionary<string, List<string>>();

        public ProcessRunBll(string name, ObservableConcurrentDictionary<string, LB_VisionProcesses.Cameras.BaseCamera> dicCameras,
            ObservableConcurrentDictionary<string, LB_VisionProcesses.Communicators.BaseCommunicator> dicCommunicators)
        {
            Name = name;
        }

        public bool Run() => throw new NotImplementedException();
        public bool Save(out string errStr) => throw new NotImplementedException();
        public bool GetImage(out HObject InputImage, out HObject RecordImage) => throw new NotImplementedException();
        public bool GetImage(Layout layout, out HObject InputImage, out HObject RecordImage) => throw new NotImplementedException();
    }
}
