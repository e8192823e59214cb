// Stand-in for the SunnyUI WinForms control library: thin subclasses of the WinForms controls they
// stand for, holding the properties the designers set.
namespace Sunny.UI
{
    public enum UIDropDownStyle { DropDown, DropDownList }

    public class UIComboBox : ComboBox
    {
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color ItemHoverColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public int SymbolSize { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }

        public new UIDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? UIDropDownStyle.DropDownList : UIDropDownStyle.DropDown;
            set => base.DropDownStyle = value == UIDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
    }

    public class UIGroupBox : GroupBox
    {
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UILabel : Label { }
}
