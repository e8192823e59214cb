// Stand-in for HALCON's .NET interface (HalconDotNet). HObject holds a Bitmap; the window draws
// with GDI+ and dumps what it drew.
namespace HalconDotNet
{
    public class HObject : IDisposable
    {
        public Bitmap Bitmap { get; set; }

        public HObject() { }
        public HObject(Bitmap bitmap) { Bitmap = bitmap; }

        public bool IsInitialized() => Bitmap != null;

        public HObject CopyObj(int index, int numObj) => new HObject(Bitmap == null ? null : new Bitmap(Bitmap));

        public void Dispose()
        {
            Bitmap?.Dispose();
            Bitmap = null;
        }
    }
}
