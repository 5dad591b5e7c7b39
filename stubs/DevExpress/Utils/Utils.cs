// Stand-in for DevExpress WinForms (stubs/DevExpress): shared small types of DevExpress.Utils, .LookAndFeel, .Data.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
    }

    public class AppearanceObject
    {
        public event EventHandler Changed;
        Font vrcFont; Color vrcForeColor, vrcBackColor;
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Font Font { get { return vrcFont; } set { vrcFont = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get { return vrcForeColor; } set { vrcForeColor = value; Options.UseForeColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor { get { return vrcBackColor; } set { vrcBackColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Image Image { get; set; }
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public void Reset() { vrcFont = null; vrcForeColor = vrcBackColor = Color.Empty; OnChanged(); }
        // Copies the set colours/font onto a WinForms control.
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (vrcFont != null) c.Font = vrcFont;
            if (!vrcForeColor.IsEmpty) c.ForeColor = vrcForeColor;
            if (!vrcBackColor.IsEmpty) c.BackColor = vrcBackColor;
        }
        public ContentAlignment ToContentAlignment(ContentAlignment vrpDomyslne)
        {
            if (!Options.UseTextOptions || TextOptions.HAlignment == HorzAlignment.Default) return vrpDomyslne;
            int h = TextOptions.HAlignment == HorzAlignment.Near ? 0 : TextOptions.HAlignment == HorzAlignment.Center ? 1 : 2;
            int v = TextOptions.VAlignment == VertAlignment.Top ? 0 : TextOptions.VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (v * 4 + h));
        }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        public string GetDisplayText(object vrpWartosc)
        {
            if (vrpWartosc == null || vrpWartosc is DBNull) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && vrpWartosc is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, vrpWartosc) : f.ToString(FormatString, null);
            return Convert.ToString(vrpWartosc);
        }
    }

    /// <summary>
    /// This stub holds no tooltips and raises no events, while the real controller shows hints for
    /// the controls it is attached to.
    /// </summary>
    public class ToolTipController : Component
    {
        public ToolTipController() { }
        public ToolTipController(IContainer c) { c?.Add(this); }
    }

    public class SuperToolTip { }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem { public string Caption { get; set; } }
}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        /// <summary>
        /// This only stores the name. In DevExpress it switches the skin of every control that uses
        /// the default look and feel.
        /// </summary>
        public void SetSkinStyle(string s) { SkinName = s; }
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer c) { c?.Add(this); }
        public UserLookAndFeel LookAndFeel { get { return UserLookAndFeel.Default; } }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
