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

    /// <summary>
    /// A plain camera fed from a folder: each frame is the next image file (by name, in turn) of
    /// ImageFolder, by default the folder named after the SN under DevicesPath (Cameras\ in the
    /// program's folder); an empty or missing folder gives a blank image of BlankSize. A soft trigger
    /// delivers a frame at once (starting grabbing if needed); with a hardware line set, frames
    /// come only when FireLine is called for that line while grabbing.
    /// </summary>
    public class FolderCamera : BaseCamera
    {
        private static readonly string[] Extensions = { ".bmp", ".png", ".jpg", ".jpeg", ".tif", ".tiff" };
        private readonly object _lock = new object();
        private int _next;

        public string ImageFolder { get; set; }
        public Size BlankSize { get; set; } = new Size(640, 480);
        public TriggerMode TriggerMode { get; private set; } = TriggerMode.On;
        public TriggerSource TriggerSource { get; private set; } = TriggerSource.Software;
        public bool IsGrabbing { get; private set; }

        public static string DevicesPath { get; set; } = Path.Combine(Application.StartupPath, "Cameras");

        public FolderCamera(string sn)
        {
            SN = sn;
            ImageFolder = Path.Combine(DevicesPath, sn);
        }

        /// <summary>
        /// The cameras that are there: the SN of each subfolder of DevicesPath, sorted.
        /// </summary>
        public static List<string> GetDeviceList()
        {
            if (!Directory.Exists(DevicesPath)) return new List<string>();
            return Directory.GetDirectories(DevicesPath).Select(Path.GetFileName).OrderBy(s => s).ToList();
        }

        public override bool SetTriggerMode(TriggerMode mode, TriggerSource source)
        {
            lock (_lock) { TriggerMode = mode; TriggerSource = source; }
            return true;
        }

        public override bool StartGrabbing()
        {
            lock (_lock) IsGrabbing = true;
            return true;
        }

        public override bool StopGrabbing()
        {
            lock (_lock) IsGrabbing = false;
            return true;
        }

        public override bool StartWith_HardTriggerModel(TriggerSource source)
        {
            lock (_lock) { TriggerMode = TriggerMode.On; TriggerSource = source; IsGrabbing = true; }
            return true;
        }

        /// <summary>
        /// Refused (false, no frame) while a hardware line is the trigger source.
        /// </summary>
        public override bool GetImageWithSoftTrigger(out Bitmap bitmap, int timeout = 1000)
        {
            lock (_lock)
            {
                bitmap = null;
                if (TriggerMode == TriggerMode.On && TriggerSource != TriggerSource.Software) return false;
                IsGrabbing = true;
                bitmap = NextImage();
            }
            OnImageGrabbed(bitmap);
            return true;
        }

        /// <summary>
        /// A signal on a hardware line: delivers the next frame through ImageGrabbed if the camera
        /// is grabbing with that line as its trigger; returns whether a frame went out.
        /// </summary>
        public bool FireLine(TriggerSource line)
        {
            Bitmap bitmap;
            lock (_lock)
            {
                if (!IsGrabbing || TriggerMode != TriggerMode.On || TriggerSource != line || line == TriggerSource.Software) return false;
                bitmap = NextImage();
            }
            OnImageGrabbed(bitmap);
            return true;
        }

        private Bitmap NextImage()
        {
            string[] files = Directory.Exists(ImageFolder)
                ? Directory.GetFiles(ImageFolder).Where(f => Extensions.Contains(Path.GetExtension(f).ToLowerInvariant()))
                    .OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToArray()
                : new string[0];
            if (files.Length == 0) return new Bitmap(BlankSize.Width, BlankSize.Height);
            string file = files[_next++ % files.Length];
            using (var stream = new MemoryStream(File.ReadAllBytes(file)))
            using (var image = Image.FromStream(stream))
                return new Bitmap(image);
        }
    }
}
