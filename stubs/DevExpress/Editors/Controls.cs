// Stand-in for DevExpress WinForms (stubs/DevExpress): forms, containers, labels, buttons, list box, XtraMessageBox and DXErrorProvider on WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public class XtraForm : Form
    {
        /// <summary>
        /// Every form returns the shared default look-and-feel object, unlike DevExpress, where
        /// each XtraForm has its own LookAndFeel that follows the default until it is changed.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
    }

    public class XtraUserControl : UserControl
    {
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        /// <summary>
        /// BorderStyle below only stores its value, so the panel keeps this fixed single border
        /// whatever is set, unlike DevExpress, where the property changes how the border is drawn.
        /// </summary>
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { Appearance.ApplyTo(this); }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public bool UseDisabledStatePainter { get; set; } = true;
        /// <summary>
        /// ShowCaption and UseDisabledStatePainter only hold their values, so the caption still
        /// shows when ShowCaption is false, unlike DevExpress, which hides it; AppearanceCaption is
        /// never applied either.
        /// </summary>
        public bool ShowCaption { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { Appearance.ApplyTo(this); }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); TextAlign = Appearance.ToContentAlignment(ContentAlignment.TopLeft); };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Horizontal and Vertical both just turn AutoSize on and read back as Default, unlike
        /// DevExpress, which keeps the mode that was set and, with Vertical, wraps the text to the
        /// width and grows in height.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; } set { AutoSize = value != LabelAutoSizeMode.None; } }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class SimpleButton : Button
    {
        static readonly System.Windows.Forms.ToolTip vrsPodpowiedz = new System.Windows.Forms.ToolTip();
        object vrcObrazy; int vrcIndeks = -1; string vrcPodpowiedz; ImageLocation vrcPolozenie;

        public SimpleButton() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new object ImageList { get { return vrcObrazy; } set { vrcObrazy = value; UstawObraz(); } }
        public new int ImageIndex { get { return vrcIndeks; } set { vrcIndeks = value; UstawObraz(); } }
        public string ToolTip { get { return vrcPodpowiedz; } set { vrcPodpowiedz = value; vrsPodpowiedz.SetToolTip(this, value); } }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }

        public ImageLocation ImageLocation
        {
            get { return vrcPolozenie; }
            set
            {
                vrcPolozenie = value;
                // Top left and top right are placed like top center, and middle left and every
                // bottom location fall to the default of image before text, unlike DevExpress,
                // which places the image at each location as named.
                switch (value)
                {
                    case ImageLocation.TopCenter: case ImageLocation.TopLeft: case ImageLocation.TopRight:
                        TextImageRelation = TextImageRelation.ImageAboveText; ImageAlign = ContentAlignment.TopCenter; break;
                    case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; break;
                    case ImageLocation.MiddleRight: TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    default: TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }

        void UstawObraz()
        {
            Image i = null;
            var kol = vrcObrazy as ImageCollection;
            if (kol != null) i = kol.Images[vrcIndeks];
            else if (vrcObrazy is System.Windows.Forms.ImageList l && vrcIndeks >= 0 && vrcIndeks < l.Images.Count) i = l.Images[vrcIndeks];
            if (i != null) Image = i;
        }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        /// <summary>
        /// EndInit is empty, so Appearance set on this list box never reaches it, unlike
        /// DevExpress, where the appearance changes the list's look.
        /// </summary>
        public void EndInit() { }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption) { return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons b) { return Show(null, text, caption, b, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons b, MessageBoxIcon i) { return Show(null, text, caption, b, i, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons b, MessageBoxIcon i, MessageBoxDefaultButton d) { return Show(null, text, caption, b, i, d); }
        public static DialogResult Show(IWin32Window owner, string text) { return Show(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons b) { return Show(owner, text, caption, b, MessageBoxIcon.None, MessageBoxDefaultButton.Button1); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons b, MessageBoxIcon i) { return Show(owner, text, caption, b, i, MessageBoxDefaultButton.Button1); }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons b, MessageBoxIcon i, MessageBoxDefaultButton d)
        {
            using (var f = new XtraMessageBoxForm(text, caption, b, i, d))
                return owner != null ? f.ShowDialog(owner) : f.ShowDialog();
        }
    }

    // The message box itself: a small modal form, so it is listed in Application.OpenForms.
    public class XtraMessageBoxForm : XtraForm
    {
        public XtraMessageBoxForm(string text, string caption, MessageBoxButtons b, MessageBoxIcon i, MessageBoxDefaultButton d)
        {
            Text = caption ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            var przyciski = Przyciski(b);
            Icon ikona = i == MessageBoxIcon.Error ? SystemIcons.Error : i == MessageBoxIcon.Warning ? SystemIcons.Warning
                : i == MessageBoxIcon.Question ? SystemIcons.Question : i == MessageBoxIcon.Information ? SystemIcons.Information : null;
            int x = 12;
            if (ikona != null)
            {
                Controls.Add(new PictureBox { Image = ikona.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.StretchImage });
                x = 56;
            }
            var etykieta = new Label { Name = "lblKomunikat", Text = text ?? "", UseMnemonic = false, AutoSize = true, MaximumSize = new Size(460, 0), Location = new Point(x, 16) };
            Controls.Add(etykieta);
            Size rozmiar = etykieta.GetPreferredSize(new Size(460, 0));
            int wys = Math.Max(44, rozmiar.Height + 28), szer = Math.Max(x + rozmiar.Width + 16, przyciski.Length * 86 + 24);
            ClientSize = new Size(szer, wys + 40);
            for (int k = 0; k < przyciski.Length; k++)
            {
                var p = przyciski[k];
                p.Size = new Size(78, 25);
                p.Location = new Point(szer - (przyciski.Length - k) * 86, wys + 6);
                Controls.Add(p);
            }
            int dom = d == MessageBoxDefaultButton.Button3 ? 2 : d == MessageBoxDefaultButton.Button2 ? 1 : 0;
            AcceptButton = przyciski[Math.Min(dom, przyciski.Length - 1)];
            CancelButton = przyciski.FirstOrDefault(p => p.DialogResult == DialogResult.Cancel || p.DialogResult == DialogResult.No)
                ?? (przyciski.Length == 1 ? przyciski[0] : null);
            ActiveControl = (Control)AcceptButton;
        }

        public string Message { get { return Controls["lblKomunikat"].Text; } }

        static Button[] Przyciski(MessageBoxButtons b)
        {
            Func<string, DialogResult, Button> p = (t, r) => new Button { Text = t, DialogResult = r, Name = "btn" + r };
            switch (b)
            {
                case MessageBoxButtons.OKCancel: return new[] { p("OK", DialogResult.OK), p("Anuluj", DialogResult.Cancel) };
                case MessageBoxButtons.YesNo: return new[] { p("Tak", DialogResult.Yes), p("Nie", DialogResult.No) };
                case MessageBoxButtons.YesNoCancel: return new[] { p("Tak", DialogResult.Yes), p("Nie", DialogResult.No), p("Anuluj", DialogResult.Cancel) };
                case MessageBoxButtons.RetryCancel: return new[] { p("Ponów", DialogResult.Retry), p("Anuluj", DialogResult.Cancel) };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { p("Przerwij", DialogResult.Abort), p("Ponów", DialogResult.Retry), p("Ignoruj", DialogResult.Ignore) };
                default: return new[] { p("OK", DialogResult.OK) };
            }
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    // Error text and type per control, shown with a WinForms ErrorProvider per kind of icon.
    public class DXErrorProvider : Component, ISupportInitialize
    {
        readonly Dictionary<Control, string> vrcTeksty = new Dictionary<Control, string>();
        readonly Dictionary<Control, ErrorType> vrcTypy = new Dictionary<Control, ErrorType>();
        readonly ErrorProvider vrcBlad, vrcOstrzezenie, vrcInformacja;
        ContainerControl vrcKontener;

        public DXErrorProvider()
        {
            vrcBlad = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink, Icon = Ikona(SystemIcons.Error) };
            vrcOstrzezenie = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink, Icon = Ikona(SystemIcons.Warning) };
            vrcInformacja = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink, Icon = Ikona(SystemIcons.Information) };
        }

        static Icon Ikona(Icon i)
        {
            try { return Icon.FromHandle(new Bitmap(i.ToBitmap(), 16, 16).GetHicon()); } catch { return i; }
        }
        public DXErrorProvider(IContainer c) : this() { c?.Add(this); }
        public DXErrorProvider(ContainerControl c) : this() { ContainerControl = c; }

        public ContainerControl ContainerControl
        {
            get { return vrcKontener; }
            set { vrcKontener = value; vrcBlad.ContainerControl = vrcOstrzezenie.ContainerControl = vrcInformacja.ContainerControl = value; }
        }

        public bool HasErrors { get { return vrcTeksty.Values.Any(t => !string.IsNullOrEmpty(t)); } }

        public void SetError(Control c, string text)
        {
            ErrorType t;
            SetError(c, text, vrcTypy.TryGetValue(c, out t) && t != ErrorType.None ? t : ErrorType.Default);
        }

        public void SetError(Control c, string text, ErrorType typ)
        {
            if (c == null) return;
            vrcTeksty[c] = text ?? "";
            vrcTypy[c] = typ;
            Pokaz(c);
        }

        public void SetErrorType(Control c, ErrorType typ) { if (c == null) return; vrcTypy[c] = typ; Pokaz(c); }

        public void SetIconAlignment(Control c, ErrorIconAlignment a)
        {
            vrcBlad.SetIconAlignment(c, a); vrcOstrzezenie.SetIconAlignment(c, a); vrcInformacja.SetIconAlignment(c, a);
        }

        public string GetError(Control c) { string t; return c != null && vrcTeksty.TryGetValue(c, out t) ? t : ""; }

        public ErrorType GetErrorType(Control c)
        {
            ErrorType t;
            return GetError(c).Length > 0 && vrcTypy.TryGetValue(c, out t) ? t : ErrorType.None;
        }

        public IList<Control> GetControlsWithError() { return vrcTeksty.Where(p => !string.IsNullOrEmpty(p.Value)).Select(p => p.Key).ToList(); }
        public IList<Control> GetControlsWithError(ErrorType typ) { return GetControlsWithError().Where(c => GetErrorType(c) == typ).ToList(); }

        public void ClearErrors()
        {
            foreach (var c in vrcTeksty.Keys.ToList()) { vrcBlad.SetError(c, ""); vrcOstrzezenie.SetError(c, ""); vrcInformacja.SetError(c, ""); }
            vrcTeksty.Clear();
            vrcTypy.Clear();
        }

        void Pokaz(Control c)
        {
            string t = GetError(c);
            ErrorType typ = GetErrorType(c);
            vrcBlad.SetError(c, typ == ErrorType.Warning || typ == ErrorType.Information ? "" : t);
            vrcOstrzezenie.SetError(c, typ == ErrorType.Warning ? t : "");
            vrcInformacja.SetError(c, typ == ErrorType.Information ? t : "");
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { vrcBlad.Dispose(); vrcOstrzezenie.Dispose(); vrcInformacja.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
