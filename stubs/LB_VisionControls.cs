// Stand-in for the maker's control library (LB_VisionControls): a flow item, a natural-order
// comparer, an image view, a picture box and a rename dialog, as plain WinForms controls.
using HalconDotNet;
using System.Text.RegularExpressions;

namespace LB_VisionControls
{
    public enum State { none, pass, fail }

    /// <summary>
    /// Orders strings with their digit runs compared as numbers: 流程2 comes before 流程10.
    /// </summary>
    public class NaturalStringComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (x == null || y == null) return string.CompareOrdinal(x, y);
            string[] a = Regex.Split(x, @"(\d+)"), b = Regex.Split(y, @"(\d+)");
            for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
            {
                int c = i % 2 == 1 && a[i].Length > 0 && b[i].Length > 0
                    ? decimal.Parse(a[i]).CompareTo(decimal.Parse(b[i]))
                    : string.CompareOrdinal(a[i], b[i]);
                if (c != 0) return c;
            }
            return a.Length.CompareTo(b.Length);
        }
    }

    /// <summary>
    /// One flow in a list: its name, its text and a pass/fail colour; the context menu's two
    /// entries raise MenuItem1ClickedEvent and MenuItem2ClickedEvent with (Name, Text).
    /// </summary>
    public class UserItem : Control
    {
        private State _state;
        public event Action<string, string> MenuItem1ClickedEvent;
        public event Action<string, string> MenuItem2ClickedEvent;

        public State state { get => _state; set { _state = value; Invalidate(); } }

        public UserItem(string[] menuItems)
        {
            Size = new Size(180, 40);
            Margin = new Padding(3);
            ContextMenuStrip = new ContextMenuStrip();
            for (int i = 0; i < menuItems.Length; i++)
            {
                int index = i;
                ContextMenuStrip.Items.Add(menuItems[i], null, (s, e) =>
                {
                    if (index == 0) MenuItem1ClickedEvent?.Invoke(Name, Text);
                    else if (index == 1) MenuItem2ClickedEvent?.Invoke(Name, Text);
                });
            }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color color = state == State.pass ? Color.FromArgb(103, 194, 58) : state == State.fail ? Color.FromArgb(245, 108, 108) : Color.Gray;
            using (var brush = new SolidBrush(color)) e.Graphics.FillRectangle(brush, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, Name + " " + Text, Font, ClientRectangle, Color.White,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }
    }

    /// <summary>
    /// Shows an HObject's image, scaled to fit.
    /// </summary>
    public class UserHSmartWindowControl : PictureBox
    {
        public UserHSmartWindowControl()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            BackColor = Color.Black;
        }

        public void ShowHoImage(HObject image, bool fit = true)
        {
            Image old = Image;
            Image = image?.Bitmap == null ? null : new Bitmap(image.Bitmap);
            old?.Dispose();
        }

        public void ClearObj()
        {
            Image old = Image;
            Image = null;
            old?.Dispose();
        }
    }

    /// <summary>
    /// A picture box that fills the given parent.
    /// </summary>
    public class UserPictureBox : PictureBox
    {
        public UserPictureBox(Control parent)
        {
            Dock = DockStyle.Fill;
            SizeMode = PictureBoxSizeMode.Zoom;
            parent.Controls.Add(this);
        }
    }
}

namespace LB_VisionControls.Forms
{
    /// <summary>
    /// Asks for a new name; bRename is true when OK was pressed with a different, non-empty name.
    /// </summary>
    public class RenameForm : Form
    {
        public string strOriName;
        public string strNewName;
        public bool bRename;
        internal readonly TextBox txtName = new TextBox { Location = new Point(20, 20), Width = 240 };

        public RenameForm(string oriName, bool selectAll)
        {
            strOriName = strNewName = oriName;
            Text = "重命名";
            ClientSize = new Size(280, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            txtName.Text = oriName;
            if (selectAll) txtName.SelectAll();
            var ok = new Button { Text = "确定", Location = new Point(100, 60) };
            var cancel = new Button { Text = "取消", Location = new Point(185, 60), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Confirm();
            Controls.AddRange(new Control[] { txtName, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        internal void Confirm()
        {
            strNewName = txtName.Text.Trim();
            bRename = strNewName.Length > 0 && strNewName != strOriName;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
