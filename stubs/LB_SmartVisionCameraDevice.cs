// Stand-in for the maker's 3D camera library (LB_SmartVisionCameraDevice): only the settings type
// that GlobalVar keeps; no member of it is used.
namespace LB_SmartVisionCameraDevice.PHM6000
{
    public class PHM6000SensorConfig
    {
    }
}
