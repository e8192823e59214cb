// Stand-in for the barcode-reader part of the maker's vision library
// (LB_VisionProcesses.BarcodeReaders). A code reader is a device: here its devices are the folders
// under BarcodeReaders/ next to the program, one per SN, and the images in a folder are what that
// reader "sees", taken in turn on each soft trigger or while grabbing. Decoding is done by ZXing.Net.
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LB_VisionProcesses.BarcodeReaders
{
    public enum BarcodeReaderBrand { SYS, HRSENSING, MIANMO }

    /// <summary>一个条码：内容与四个角点（左上、右上、右下、左下）</summary>
    public class BarcodeInfo
    {
        public string Text { get; set; }
        public Point[] Points { get; set; }
    }

    public class BarcodeEventArgs : EventArgs
    {
        public List<string> Barcodes { get; set; } = new List<string>();
        public List<BarcodeInfo> BarcodeInfos { get; set; } = new List<BarcodeInfo>();
        public Bitmap Image { get; set; }
    }

    public abstract class BarcodeReaderBase
    {
        /// <summary>设备目录：其下每个子目录是一台读码器，目录名即 SN</summary>
        public static string DevicesPath { get; set; } = Path.Combine(Application.StartupPath, "BarcodeReaders");

        public string SN { get; set; } = string.Empty;
        public BarcodeReaderBrand Brand { get; protected set; } = BarcodeReaderBrand.SYS;
        public event EventHandler<BarcodeEventArgs> BarcodeRead;

        private readonly object lockRead = new object();
        private string[] images;
        private int next;
        private bool softTrigger = true;
        private CancellationTokenSource grabbing;

        private bool IsOpen => images != null;

        public virtual List<string> GetDeviceList()
        {
            if (!Directory.Exists(DevicesPath)) return new List<string>();
            return Directory.GetDirectories(DevicesPath).Select(Path.GetFileName).OrderBy(s => s).ToList();
        }

        public virtual bool Open(string sn)
        {
            if (string.IsNullOrEmpty(sn)) return false;
            string dir = Path.Combine(DevicesPath, sn);
            if (!Directory.Exists(dir)) return false;
            string[] exts = { ".png", ".bmp", ".jpg", ".jpeg" };
            images = Directory.GetFiles(dir).Where(f => exts.Contains(Path.GetExtension(f).ToLowerInvariant()))
                .OrderBy(f => f).ToArray();
            next = 0;
            SN = sn;
            return true;
        }

        public virtual bool Close()
        {
            StopGrabbing();
            images = null;
            return true;
        }

        /// <summary>true 为软触发（每次 SoftTrigger 取一张），false 时采集中连续取图</summary>
        public virtual bool SetTriggerMode(bool softTrigger)
        {
            this.softTrigger = softTrigger;
            return true;
        }

        public virtual bool StartGrabbing()
        {
            if (!IsOpen) return false;
            if (grabbing != null) return true;
            var cts = grabbing = new CancellationTokenSource();
            Task.Run(async () =>
            {
                while (!cts.IsCancellationRequested)
                {
                    if (!softTrigger) ReadNext();
                    try { await Task.Delay(500, cts.Token); } catch (TaskCanceledException) { }
                }
            });
            return true;
        }

        public virtual bool StopGrabbing()
        {
            grabbing?.Cancel();
            grabbing = null;
            return true;
        }

        public virtual bool SoftTrigger()
        {
            if (!IsOpen || !softTrigger) return false;
            return ReadNext();
        }

        /// <summary>取下一张图，解码并通过 BarcodeRead 送出</summary>
        protected bool ReadNext()
        {
            BarcodeEventArgs args;
            lock (lockRead)
            {
                var files = images;
                if (files == null || files.Length == 0) return false;
                string file = files[next % files.Length];
                next++;
                Bitmap image;
                using (var src = new Bitmap(file)) image = new Bitmap(src);
                args = Decode(image);
            }
            BarcodeRead?.Invoke(this, args);
            return true;
        }

        private static BarcodeEventArgs Decode(Bitmap image)
        {
            var reader = new ZXing.BarcodeReader { AutoRotate = true };
            reader.Options.TryHarder = true;
            var args = new BarcodeEventArgs { Image = image };
            var results = reader.DecodeMultiple(image);
            if (results == null) return args;
            byte[] dark = DarkMap(image);
            foreach (var r in results)
            {
                args.Barcodes.Add(r.Text);
                args.BarcodeInfos.Add(new BarcodeInfo { Text = r.Text, Points = Corners(r.ResultPoints, dark, image.Width, image.Height) });
            }
            return args;
        }

        // 1 where a pixel is dark
        private static byte[] DarkMap(Bitmap image)
        {
            int w = image.Width, h = image.Height;
            var data = image.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var px = new int[w * h];
            for (int y = 0; y < h; y++) Marshal.Copy(data.Scan0 + y * data.Stride, px, y * w, w);
            image.UnlockBits(data);
            var dark = new byte[w * h];
            for (int i = 0; i < px.Length; i++)
            {
                int c = px[i];
                int lum = (((c >> 16) & 255) * 299 + ((c >> 8) & 255) * 587 + (c & 255) * 114) / 1000;
                if (lum < 128) dark[i] = 1;
            }
            return dark;
        }

        /// <summary>
        /// The code's box: the rectangle around ZXing's result points (finder centres, or the two ends
        /// of the scanned row of a 1D code), grown on each side while the next line still holds a dark
        /// pixel, so it stops at the code's light quiet zone. A 1D code's bars have light gaps between
        /// them: sideways it grows over any gap no wider than the widest one on its scanned row, which
        /// is narrower than a quiet zone.
        /// </summary>
        private static Point[] Corners(ZXing.ResultPoint[] points, byte[] dark, int w, int h)
        {
            if (points == null || points.Length == 0) return null;
            var pts = points.Where(p => p != null).ToArray();
            int l = Clamp((int)pts.Min(p => p.X), w), r = Clamp((int)pts.Max(p => p.X), w);
            int t = Clamp((int)pts.Min(p => p.Y), h), b = Clamp((int)pts.Max(p => p.Y), h);
            int gap = 0;
            if (t == b) for (int x = l, run = 0; x <= r; x++) gap = Math.Max(gap, run = dark[t * w + x] == 1 ? 0 : run + 1);
            bool Row(int y) { for (int x = l; x <= r; x++) if (dark[y * w + x] == 1) return true; return false; }
            bool Col(int x) { for (int y = t; y <= b; y++) if (dark[y * w + x] == 1) return true; return false; }
            // the next column with a dark pixel within gap + 1 columns in direction dir, or x itself
            int Next(int x, int dir) { for (int c = x + dir; c >= 0 && c < w && Math.Abs(c - x) <= gap + 1; c += dir) if (Col(c)) return c; return x; }
            bool grown = true;
            while (grown)
            {
                grown = false;
                if (t > 0 && Row(t - 1)) { t--; grown = true; }
                if (b < h - 1 && Row(b + 1)) { b++; grown = true; }
                int nl = Next(l, -1), nr = Next(r, 1);
                if (nl != l) { l = nl; grown = true; }
                if (nr != r) { r = nr; grown = true; }
            }
            return new[] { new Point(l, t), new Point(r, t), new Point(r, b), new Point(l, b) };
        }

        private static int Clamp(int v, int size) => Math.Max(0, Math.Min(size - 1, v));
    }
}

namespace LB_VisionProcesses.BarcodeReaders.Huayray
{
    public class HRBarcodeReader : BarcodeReaderBase
    {
        public HRBarcodeReader()
        {
            Brand = BarcodeReaderBrand.HRSENSING;
        }
    }
}
