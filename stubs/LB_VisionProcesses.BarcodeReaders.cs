// Stand-in for the barcode-reader part of the maker's vision library
// (LB_VisionProcesses.BarcodeReaders). A code reader is a device.
namespace LB_VisionProcesses.BarcodeReaders
{
    public abstract class BarcodeReaderBase
    {
    }
}
