// Stand-in for the camera part of the maker's vision library (LB_VisionProcesses.Cameras).
// A camera is a device: the stand-in camera delivers images from input you give it.
namespace LB_VisionProcesses.Cameras
{
    public enum TriggerMode { Off, On }

    public enum TriggerSource { Software, Line0, Line1, Line2, Line3 }

    public class CameraEventArgs : EventArgs
    {
        public Bitmap Bitmap { get; }
        public CameraEventArgs(Bitmap bitmap) { Bitmap = bitmap; }
    }

    public abstract class BaseCamera
    {
        public string SN { get; protected set; }
        public event EventHandler<CameraEventArgs> ImageGrabbed;

        protected void OnImageGrabbed(Bitmap bitmap) => ImageGrabbed?.Invoke(this, new CameraEventArgs(bitmap));

        public abstract bool SetTriggerMode(TriggerMode mode, TriggerSource source);
        public abstract bool StartGrabbing();
        public abstract bool StopGrabbing();
        public abstract bool StartWith_HardTriggerModel(TriggerSource source);
        public abstract bool GetImageWithSoftTrigger(out Bitmap bitmap, int timeout = 1000);
    }
}
