// Stand-in for S7.Net (S7netplus): only the CpuType enum that the communicator forms list and store.
namespace S7.Net
{
    /// <summary>PLC models that an S7 link can be set to.</summary>
    public enum CpuType
    {
        S7200,
        Logo0BA8,
        S7200Smart,
        S7300,
        S7400,
        S71200,
        S71500
    }
}
