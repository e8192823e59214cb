// Stand-in for HALCON's .NET interface (HalconDotNet). HObject holds a Bitmap; the window draws
// with GDI+ and dumps what it drew.
using System.Drawing.Drawing2D;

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

    /// <summary>
    /// A tuple of values; a window, a number or a text converts to a one-value tuple.
    /// </summary>
    public class HTuple
    {
        private readonly object[] values;

        public HTuple() { values = new object[0]; }
        public HTuple(params object[] values) { this.values = values ?? new object[0]; }

        public int Length => values.Length;

        /// <summary>The first value as an integer; an empty tuple has none and throws.</summary>
        public int I => Convert.ToInt32(values[0]);

        public object this[int index] => values[index];

        public HTuple TupleInt() => new HTuple(values.Select(v => (object)Convert.ToInt32(v)).ToArray());

        public static explicit operator int(HTuple t) => t.I;
        public static implicit operator HTuple(int v) => new HTuple(v);
        public static implicit operator HTuple(double v) => new HTuple(v);
        public static implicit operator HTuple(string v) => new HTuple(v);
        public static implicit operator HTuple(HWindow w) => new HTuple(w);

        internal HWindow Window => values.Length > 0 ? values[0] as HWindow : null;
    }

    /// <summary>
    /// A graphics window: a Bitmap as large as its control, drawn on with the current colour, font
    /// size and line width.
    /// </summary>
    public class HWindow
    {
        private readonly object sync = new object();
        internal Bitmap Canvas { get; private set; }
        internal Color Color = Color.Green;
        internal float FontSize = 16;
        internal string FontName = "mono";
        internal bool Bold;
        internal int LineWidth = 1;

        internal HWindow(int width, int height) { Resize(width, height); }

        internal void Resize(int width, int height)
        {
            lock (sync)
            {
                Canvas?.Dispose();
                Canvas = new Bitmap(Math.Max(1, width), Math.Max(1, height));
                Clear();
            }
        }

        internal void Clear()
        {
            lock (sync)
                using (Graphics g = Graphics.FromImage(Canvas)) g.Clear(Color.Black);
        }

        internal void Draw(Action<Graphics> draw)
        {
            lock (sync)
                using (Graphics g = Graphics.FromImage(Canvas))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    draw(g);
                }
        }

        internal Bitmap Dump()
        {
            lock (sync) return new Bitmap(Canvas);
        }

        internal Font MakeFont()
        {
            string family = FontName == "mono" ? FontFamily.GenericMonospace.Name : FontName;
            return new Font(family, Math.Max(1f, FontSize), Bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
        }

        internal static Color ToColor(string name)
        {
            Color c = Color.FromName(name ?? "");
            return c.IsKnownColor ? c : Color.Green;
        }
    }

    /// <summary>
    /// The window control: its HalconWindow's drawing area follows the control's size. The handle
    /// is made at once, as a native graphics window needs one, so Invoke works before it is shown.
    /// </summary>
    public class HWindowControl : Control
    {
        public HWindow HalconWindow { get; }

        public HWindowControl()
        {
            HalconWindow = new HWindow(Width, Height);
            _ = Handle;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            HalconWindow?.Resize(Width, Height);
        }
    }

    public static class HOperatorSet
    {
        public static void ClearWindow(HTuple windowHandle) => windowHandle.Window.Clear();

        public static void SetColor(HTuple windowHandle, HTuple color) => windowHandle.Window.Color = HWindow.ToColor(color[0]?.ToString());

        public static void SetLineWidth(HTuple windowHandle, HTuple width) => windowHandle.Window.LineWidth = width.I;

        public static void GetImageSize(HObject image, out HTuple width, out HTuple height)
        {
            width = new HTuple(image.Bitmap.Width);
            height = new HTuple(image.Bitmap.Height);
        }

        public static void DumpWindowImage(out HObject image, HTuple windowHandle) => image = new HObject(windowHandle.Window.Dump());
    }
}
