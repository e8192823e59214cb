// Stand-in for the ReaLTaiizor WinForms theme library: thin subclasses of the WinForms controls
// they stand for, holding the properties the designers set. ThemeForm is the title strip of a
// borderless form (dragging it moves the form) and ControlBox really closes, minimises and
// maximises its form.
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace ReaLTaiizor.Util
{
    /// <summary>
    /// Only the names of the button types are given here; HopeButton below maps each to one of its
    /// colour properties when it paints.
    /// </summary>
    public enum HopeButtonType { Primary, Success, Info, Warning, Danger }
}

namespace ReaLTaiizor.Controls
{
    using ReaLTaiizor.Util;

    public class BigLabel : Label { }

    public class Button : System.Windows.Forms.Button
    {
        private Color _inactiveColor = Color.FromArgb(32, 34, 37);
        public Color BorderColor { get; set; }
        public Color EnteredBorderColor { get; set; }
        public Color EnteredColor { get; set; }
        public Color PressedBorderColor { get; set; }
        public Color PressedColor { get; set; }
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Center;
        public Color InactiveColor { get => _inactiveColor; set { _inactiveColor = value; BackColor = value; } }
    }

    public class ForeverButton : System.Windows.Forms.Button
    {
        public Color BaseColor { get => BackColor; set => BackColor = value; }
        /// <summary>
        /// Rounded is only stored: this stub paints a plain WinForms button, while ReaLTaiizor's
        /// ForeverButton draws rounded corners when it is set.
        /// </summary>
        public bool Rounded { get; set; }
        public Color TextColor { get => ForeColor; set => ForeColor = value; }
    }

    public class HopeButton : System.Windows.Forms.Button
    {
        private HopeButtonType _buttonType = HopeButtonType.Primary;
        public Color BorderColor { get; set; }
        public Color DangerColor { get; set; } = Color.FromArgb(245, 108, 108);
        public Color DefaultColor { get; set; } = Color.White;
        public Color HoverTextColor { get; set; }
        public Color InfoColor { get; set; } = Color.FromArgb(144, 147, 153);
        public Color PrimaryColor { get; set; } = Color.FromArgb(64, 158, 255);
        public Color SuccessColor { get; set; } = Color.FromArgb(103, 194, 58);
        public Color TextColor { get => ForeColor; set => ForeColor = value; }
        public Color WarningColor { get; set; } = Color.FromArgb(230, 162, 60);

        /// <summary>The button is filled with the colour of its type.</summary>
        public HopeButtonType ButtonType
        {
            get => _buttonType;
            set { _buttonType = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            BackColor = _buttonType switch
            {
                HopeButtonType.Success => SuccessColor,
                HopeButtonType.Info => InfoColor,
                HopeButtonType.Warning => WarningColor,
                HopeButtonType.Danger => DangerColor,
                _ => PrimaryColor
            };
            base.OnPaint(e);
        }
    }

    public class LostButton : System.Windows.Forms.Button
    {
        public Color HoverColor { get; set; }
    }

    public class ParrotGroupBox : GroupBox
    {
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public bool ShowText { get; set; } = true;
        public Color TextColor { get => ForeColor; set => ForeColor = value; }
    }

    public class PoisonTabControl : TabControl
    {
        public bool UseSelectable { get; set; }
    }

    /// <summary>
    /// The minimise, maximise and close buttons of a borderless form.
    /// </summary>
    public class ControlBox : Control
    {
        public Color CloseHoverColor { get; set; }
        public Color MaximizeHoverColor { get; set; }
        public Color MinimizeHoverColor { get; set; }
        public bool DefaultLocation { get; set; }
        /// <summary>
        /// EnableHoverHighlight and the three hover colours are only stored here, so no box lights
        /// up under the mouse, unlike ReaLTaiizor's ControlBox, which highlights the hovered button
        /// when this is on.
        /// </summary>
        public bool EnableHoverHighlight { get; set; }
        public bool EnableMaximizeButton { get; set; } = true;
        public bool EnableMinimizeButton { get; set; } = true;

        public ControlBox()
        {
            Size = new Size(100, 25);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private Rectangle Box(int i) => new Rectangle(Width - (3 - i) * Width / 3, 0, Width / 3, Height);

        protected override void OnPaint(PaintEventArgs e)
        {
            using var pen = new Pen(ForeColor.IsEmpty ? Color.White : ForeColor, 2);
            Rectangle min = Box(0), max = Box(1), close = Box(2);
            int m = Height / 3;
            if (EnableMinimizeButton) e.Graphics.DrawLine(pen, min.Left + m, min.Bottom - m, min.Right - m, min.Bottom - m);
            if (EnableMaximizeButton) e.Graphics.DrawRectangle(pen, max.Left + m, max.Top + m, max.Width - 2 * m, max.Height - 2 * m);
            e.Graphics.DrawLine(pen, close.Left + m, close.Top + m, close.Right - m, close.Bottom - m);
            e.Graphics.DrawLine(pen, close.Left + m, close.Bottom - m, close.Right - m, close.Top + m);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Form form = FindForm();
            if (form == null) return;
            if (Box(2).Contains(e.Location)) form.Close();
            else if (Box(1).Contains(e.Location) && EnableMaximizeButton)
                form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            else if (Box(0).Contains(e.Location) && EnableMinimizeButton) form.WindowState = FormWindowState.Minimized;
        }
    }
}

namespace ReaLTaiizor.Forms
{
    /// <summary>
    /// The themed frame docked in a borderless form: its top padding is the title strip, which
    /// shows the image and the text and moves the form when dragged.
    /// </summary>
    public class ThemeForm : ContainerControl
    {
        private Point _dragStart;
        private bool _dragging;
        public Image Image { get; set; }
        public bool RoundCorners { get; set; }
        /// <summary>
        /// Sizable and RoundCorners are only stored: this frame gives no edge resizing and no
        /// rounded corners, which ReaLTaiizor's ThemeForm provides when they are set.
        /// </summary>
        public bool Sizable { get; set; }
        public bool SmartBounds { get; set; }
        public FormStartPosition StartPosition { get; set; }

        public ThemeForm()
        {
            Dock = DockStyle.Fill;
            Padding = new Padding(10, 70, 10, 9);
            BackColor = Color.FromArgb(244, 241, 243);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var title = new Rectangle(0, 0, Width, Padding.Top);
            using (var brush = new SolidBrush(Color.FromArgb(60, 70, 73))) e.Graphics.FillRectangle(brush, title);
            int x = 12;
            if (Image != null) { e.Graphics.DrawImage(Image, x, (Padding.Top - 24) / 2, 24, 24); x += 30; }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(x, 0, Width - x, Padding.Top), Color.White,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.Y < Padding.Top) { _dragging = true; _dragStart = e.Location; }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form form = FindForm();
            if (_dragging && form != null && form.WindowState == FormWindowState.Normal)
                form.Location = new Point(form.Left + e.X - _dragStart.X, form.Top + e.Y - _dragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); _dragging = false; }
    }
}
