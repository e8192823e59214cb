// Stand-in for the maker's vision library (LB_VisionProcesses): the step base class, its
// parameters, the mapping engine and the tools behind the node types.
namespace LB_VisionProcesses
{
    public abstract class IProcess
    {
    }
}
