// Stand-in for DevExpress WinForms (stubs/DevExpress): data editors (TextEdit, MemoEdit, ButtonEdit, CalcEdit, DateEdit, LookUpEdit, CheckEdit)
// built on WinForms controls; each keeps a typed EditValue (null while empty) and raises EditValueChanged.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : Control
    {
        protected readonly RepositoryItem vrcWlasciwosci;
        object vrcWartosc;
        protected bool vrcBlokada;
        public event EventHandler EditValueChanged;

        public BaseEdit()
        {
            vrcWlasciwosci = UtworzWlasciwosci();
            vrcWlasciwosci.Zmiana += (s, e) => ZastosujWlasciwosci();
            Size = new Size(100, 20);
        }

        protected virtual RepositoryItem UtworzWlasciwosci() { return new RepositoryItem(); }
        public RepositoryItem Properties { get { return vrcWlasciwosci; } }
        /// <summary>
        /// Only stored: no context menu is taken from it, unlike DevExpress, where the menu manager
        /// supplies the editor's context menu.
        /// </summary>
        public object MenuManager { get; set; }
        public bool IsModified { get; set; }
        public virtual string EditorTypeName { get { return GetType().Name; } }

        public object EditValue
        {
            get { return vrcWartosc; }
            set
            {
                object v = Normalizuj(value);
                if (Rowne(v, vrcWartosc) && (v == null || v.GetType() == vrcWartosc.GetType())) return;
                vrcWartosc = v;
                PokazWartosc();
                OnEditValueChanged();
            }
        }

        public object OldEditValue { get; private set; }

        // A value the user entered: stored without rewriting what the user sees.
        protected void UstawZUzytkownika(object v)
        {
            if (Rowne(v, vrcWartosc)) return;
            OldEditValue = vrcWartosc;
            vrcWartosc = v;
            IsModified = true;
            OnEditValueChanged();
        }

        protected virtual object Normalizuj(object v) { return v is DBNull ? null : v; }
        protected virtual void PokazWartosc() { }
        protected virtual void ZastosujWlasciwosci() { }
        protected virtual string TekstWyswietlany() { return Convert.ToString(vrcWartosc); }
        protected virtual void UstawTekst(string t) { EditValue = t; }
        protected virtual void OnEditValueChanged() { EditValueChanged?.Invoke(this, EventArgs.Empty); }

        public override string Text { get { return TekstWyswietlany() ?? ""; } set { UstawTekst(value); } }

        protected void Przekaz(Control c)
        {
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
            c.MouseUp += (s, e) => OnMouseUp(e);
            Controls.Add(c);
        }

        public static bool Rowne(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            // Without a ValueMember the value is the list row itself (a DataRowView).
            if (a is System.Data.DataRowView ra && b is System.Data.DataRowView rb) return ra.Row == rb.Row;
            if (Liczba(a) && Liczba(b)) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return a.Equals(b) || (a is string || b is string) && a.ToString() == b.ToString();
        }

        static bool Liczba(object v)
        {
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16: case TypeCode.Int32: case TypeCode.UInt32:
                case TypeCode.Int64: case TypeCode.UInt64: case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal: return true;
                default: return false;
            }
        }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox vrcPole;

        public TextEdit()
        {
            vrcPole = new TextBox { Dock = DockStyle.Fill };
            vrcPole.TextChanged += (s, e) => { if (!vrcBlokada) UstawZUzytkownika(Parsuj(vrcPole.Text)); };
            vrcPole.Leave += (s, e) => PokazWartosc();
            Przekaz(vrcPole);
        }

        protected override RepositoryItem UtworzWlasciwosci() { return new RepositoryItemTextEdit(); }
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)vrcWlasciwosci; } }
        public TextBox MaskBox { get { return vrcPole; } }

        protected virtual object Parsuj(string t) { return t.Length == 0 ? null : t; }
        protected virtual string Formatuj(object v) { return Properties.DisplayFormat.GetDisplayText(v); }
        protected override string TekstWyswietlany() { return vrcPole.Text; }
        protected override void UstawTekst(string t) { EditValue = Parsuj(t ?? ""); PokazWartosc(); }

        protected override void PokazWartosc()
        {
            string t = Formatuj(EditValue);
            if (t == vrcPole.Text) return;
            vrcBlokada = true;
            try { vrcPole.Text = t; } finally { vrcBlokada = false; }
        }

        protected override void ZastosujWlasciwosci()
        {
            vrcPole.ReadOnly = Properties.ReadOnly;
            // A MaxLength of 0 caps the text at 32767 characters, while in DevExpress 0 means no
            // limit.
            vrcPole.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            if (Properties.PasswordChar != '\0') vrcPole.PasswordChar = Properties.PasswordChar;
            vrcPole.CharacterCasing = Properties.CharacterCasing;
        }

        public void SelectAll() { vrcPole.SelectAll(); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); vrcPole.Focus(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); vrcPole.Enabled = Enabled; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { vrcPole.AutoSize = false; vrcPole.Multiline = true; vrcPole.AcceptsReturn = true; vrcPole.ScrollBars = ScrollBars.Vertical; Size = new Size(100, 96); PerformLayout(); }
        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); if (vrcPole != null) vrcPole.Bounds = DisplayRectangle; }
        protected override RepositoryItem UtworzWlasciwosci() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)vrcWlasciwosci; } }
        protected override void ZastosujWlasciwosci() { base.ZastosujWlasciwosci(); vrcPole.ScrollBars = Properties.ScrollBars; vrcPole.WordWrap = Properties.WordWrap; }
    }

    public class ButtonEdit : TextEdit
    {
        public event ButtonPressedEventHandler ButtonClick;
        protected override RepositoryItem UtworzWlasciwosci() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)vrcWlasciwosci; } }
        public void PerformClick(EditorButton vrpPrzycisk) { ButtonClick?.Invoke(this, new ButtonPressedEventArgs(vrpPrzycisk)); }

        // Non-combo buttons show as small buttons at the right edge.
        protected override void OnHandleCreated(EventArgs e)
        {
            // Buttons are built once, when the handle is created, so buttons added or changed
            // later are not shown, unlike DevExpress, which redraws the buttons whenever the
            // collection changes.
            base.OnHandleCreated(e);
            if (this is PopupBaseEdit) return;
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var p = new Button { Text = b.Caption.Length > 0 ? b.Caption : "...", Dock = DockStyle.Right, Width = 22, Enabled = b.Enabled };
                var zb = b;
                p.Click += (s, a) => PerformClick(zb);
                Controls.Add(p);
                p.SendToBack();
            }
        }
    }

    public class PopupBaseEdit : ButtonEdit
    {
        protected readonly Button vrcRozwin;
        public PopupBaseEdit()
        {
            vrcRozwin = new Button { Text = "\u25BC", Dock = DockStyle.Right, Width = 20, TabStop = false, Font = new Font(FontFamily.GenericSansSerif, 6f) };
            vrcRozwin.Click += (s, e) => { if (!Properties.ReadOnly) ShowPopup(); };
            Controls.Add(vrcRozwin);
            vrcRozwin.SendToBack();
        }
        public virtual void ShowPopup() { }
        public virtual void ClosePopup() { }
        protected override void ZastosujWlasciwosci() { base.ZastosujWlasciwosci(); vrcRozwin.Enabled = !Properties.ReadOnly; }
    }

    public class CalcEdit : PopupBaseEdit
    {
        /// <summary>
        /// The drop-down button is hidden and ShowPopup stays empty, so no calculator ever opens,
        /// unlike the DevExpress CalcEdit, which drops down a calculator.
        /// </summary>
        public CalcEdit() { vrcPole.TextAlign = HorizontalAlignment.Right; vrcRozwin.Visible = false; }
        protected override RepositoryItem UtworzWlasciwosci() { return new RepositoryItemCalcEdit(); }
        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)vrcWlasciwosci; } }
        public decimal Value { get { return Convert.ToDecimal(EditValue ?? 0m); } set { EditValue = value; } }

        protected override object Normalizuj(object v)
        {
            v = base.Normalizuj(v);
            if (v == null) return null;
            if (v is string s) return Parsuj(s);
            try { return Convert.ToDecimal(v); } catch { return null; }
        }

        protected override object Parsuj(string t)
        {
            t = t.Trim();
            if (t.Length == 0) return null;
            decimal d;
            var kultura = CultureInfo.CurrentCulture.NumberFormat;
            // A comma typed as the decimal separator (Polish habit) where the culture uses '.'.
            if (kultura.NumberDecimalSeparator == "." && t.IndexOf(',') >= 0 && t.IndexOf('.') < 0 && t.IndexOf(',') == t.LastIndexOf(','))
                t = t.Replace(',', '.');
            if (decimal.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out d)) return d;
            if (decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return d;
            return EditValue;
        }

        protected override string Formatuj(object v)
        {
            var f = vrcPole.Focused && Properties.EditFormat.FormatType != FormatType.None ? Properties.EditFormat : Properties.DisplayFormat;
            return f.GetDisplayText(v);
        }
    }

    public class DateEdit : PopupBaseEdit
    {
        public DateEdit() { Properties.DisplayFormat.FormatType = FormatType.DateTime; Properties.DisplayFormat.FormatString = "d"; }
        protected override RepositoryItem UtworzWlasciwosci() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)vrcWlasciwosci; } }
        public DateTime DateTime { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }

        protected override object Normalizuj(object v)
        {
            v = base.Normalizuj(v);
            if (v is string s) return Parsuj(s);
            return v is DateTime ? v : null;
        }

        protected override object Parsuj(string t)
        {
            t = t.Trim();
            if (t.Length == 0) return null;
            DateTime d;
            if (DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return EditValue;
        }

        public override void ShowPopup()
        {
            // The drop-down is a plain WinForms MonthCalendar without Today or Clear buttons,
            // unlike the DevExpress DateEdit calendar, which shows both by default.
            var k = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime d) k.SetDate(d);
            var host = new ToolStripControlHost(k) { Margin = Padding.Empty, Padding = Padding.Empty };
            var menu = new ToolStripDropDown { Padding = Padding.Empty };
            menu.Items.Add(host);
            k.DateSelected += (s, e) => { EditValue = e.Start.Date; menu.Close(); };
            menu.Show(this, new Point(0, Height));
        }
    }

    public class LookUpEditBase : PopupBaseEdit { }

    public class LookUpEdit : LookUpEditBase
    {
        readonly ComboBox vrcLista;
        IBindingList vrcObserwowana;

        class Pozycja
        {
            public object Wiersz, Wartosc; public string Tekst;
            public override string ToString() { return Tekst; }
        }

        public LookUpEdit()
        {
            vrcPole.Visible = false;
            vrcRozwin.Visible = false;
            // With the text box hidden and a drop-down-only combo box, nothing can be typed into
            // the edit area, unlike DevExpress, where LookUpEdit by default accepts typing that
            // completes to a matching row.
            vrcLista = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList, DrawMode = DrawMode.OwnerDrawFixed };
            vrcLista.DrawItem += RysujPozycje;
            vrcLista.SelectedIndexChanged += (s, e) =>
            {
                if (vrcBlokada) return;
                var p = vrcLista.SelectedItem as Pozycja;
                UstawZUzytkownika(p == null ? null : p.Wartosc);
            };
            Przekaz(vrcLista);
            vrcLista.BringToFront();
        }

        protected override RepositoryItem UtworzWlasciwosci() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)vrcWlasciwosci; } }
        public ComboBox ListBox { get { return vrcLista; } }
        public object GetSelectedDataRow() { return Properties.GetDataSourceRowByKeyValue(EditValue); }
        public int ItemIndex
        {
            get { return vrcLista.SelectedIndex; }
            set { EditValue = value >= 0 && value < vrcLista.Items.Count ? ((Pozycja)vrcLista.Items[value]).Wartosc : null; }
        }

        protected override object Normalizuj(object v) { return v is DBNull ? null : v; }
        protected override object Parsuj(string t) { return EditValue; }

        protected override string TekstWyswietlany()
        {
            var p = vrcLista.SelectedItem as Pozycja;
            return p != null ? p.Tekst : (EditValue == null ? Properties.NullText : "");
        }

        protected override void UstawTekst(string t)
        {
            foreach (Pozycja p in vrcLista.Items) if (p.Tekst == t) { EditValue = p.Wartosc; return; }
        }

        protected override void PokazWartosc()
        {
            int i = -1;
            for (int k = 0; k < vrcLista.Items.Count; k++)
                if (Rowne(((Pozycja)vrcLista.Items[k]).Wartosc, EditValue)) { i = k; break; }
            vrcBlokada = true;
            try { vrcLista.SelectedIndex = i; } finally { vrcBlokada = false; }
        }

        protected override void ZastosujWlasciwosci()
        {
            var l = Properties.Lista as IBindingList;
            if (!ReferenceEquals(l, vrcObserwowana))
            {
                if (vrcObserwowana != null) vrcObserwowana.ListChanged -= ListaZmieniona;
                vrcObserwowana = l;
                if (l != null) l.ListChanged += ListaZmieniona;
            }
            vrcLista.Enabled = Enabled && !Properties.ReadOnly;
            Wypelnij();
        }

        void ListaZmieniona(object s, ListChangedEventArgs e) { if (e.ListChangedType != ListChangedType.ItemMoved && !IsDisposed) Wypelnij(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && vrcObserwowana != null) { vrcObserwowana.ListChanged -= ListaZmieniona; vrcObserwowana = null; }
            base.Dispose(disposing);
        }

        void Wypelnij()
        {
            var l = Properties.Lista;
            vrcBlokada = true;
            try
            {
                vrcLista.BeginUpdate();
                vrcLista.Items.Clear();
                if (l != null)
                    foreach (object w in l)
                    {
                        string pole = Properties.DisplayMember.Length > 0 ? Properties.DisplayMember
                            : Properties.Columns.Count > 0 ? Properties.Columns[0].FieldName : Properties.ValueMember;
                        vrcLista.Items.Add(new Pozycja
                        {
                            Wiersz = w,
                            Wartosc = RepositoryItemLookUpEdit.Pobierz(w, Properties.ValueMember),
                            Tekst = Convert.ToString(RepositoryItemLookUpEdit.Pobierz(w, pole))
                        });
                    }
                vrcLista.MaxDropDownItems = Math.Max(1, Math.Min(Properties.DropDownRows, 30));
                vrcLista.EndUpdate();
            }
            finally { vrcBlokada = false; }
            PokazWartosc();
        }

        // The edit area shows the display member (or NullText while empty); the drop-down shows the visible columns.
        void RysujPozycje(object s, DrawItemEventArgs e)
        {
            e.DrawBackground();
            bool edycja = (e.State & DrawItemState.ComboBoxEdit) != 0 || e.Index < 0;
            var p = e.Index >= 0 && e.Index < vrcLista.Items.Count ? (Pozycja)vrcLista.Items[e.Index] : null;
            var r = e.Bounds;
            if (p == null)
                TextRenderer.DrawText(e.Graphics, EditValue == null ? Properties.NullText : "", e.Font, r, SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            else if (edycja || Properties.Columns.Count(k => k.Visible) < 2)
                TextRenderer.DrawText(e.Graphics, p.Tekst, e.Font, r, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            else
            {
                // Visible columns split each row's width in proportion to their Width, but no
                // header row with column captions is drawn, unlike the DevExpress lookup
                // drop-down, which shows column headers by default.
                var widoczne = Properties.Columns.Where(k => k.Visible).ToList();
                int suma = Math.Max(1, widoczne.Sum(k => k.Width)), x = r.X;
                foreach (var k in widoczne)
                {
                    int w = r.Width * k.Width / suma;
                    object v = RepositoryItemLookUpEdit.Pobierz(p.Wiersz, k.FieldName);
                    string t = v is IFormattable f && k.FormatString.Length > 0 ? f.ToString(k.FormatString, null) : Convert.ToString(v);
                    TextRenderer.DrawText(e.Graphics, t, e.Font, new Rectangle(x, r.Y, w, r.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    x += w;
                }
            }
            e.DrawFocusRectangle();
        }

        public override void ShowPopup() { vrcLista.DroppedDown = true; }
        public override void ClosePopup() { vrcLista.DroppedDown = false; }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); vrcLista.Enabled = Enabled && !Properties.ReadOnly; }
        protected override void OnGotFocus(EventArgs e) { vrcLista.Focus(); }
    }

    public class CheckEdit : BaseEdit
    {
        readonly CheckBox vrcPole;
        public event EventHandler CheckedChanged, CheckStateChanged;

        public CheckEdit()
        {
            vrcPole = new CheckBox { Dock = DockStyle.Fill, Text = Properties.Caption };
            vrcPole.CheckStateChanged += (s, e) =>
            {
                if (vrcBlokada) return;
                bool stary = Equals(EditValue, true);
                UstawZUzytkownika(vrcPole.Checked);
                CheckStateChanged?.Invoke(this, EventArgs.Empty);
                if (stary != vrcPole.Checked) CheckedChanged?.Invoke(this, EventArgs.Empty);
            };
            Przekaz(vrcPole);
            base.EditValue = false;
        }

        protected override RepositoryItem UtworzWlasciwosci() { return new RepositoryItemCheckEdit(); }
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)vrcWlasciwosci; } }
        public new object EditValue { get { return base.EditValue; } set { Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value); } }
        // Through CheckState: Mono's CheckBox.Checked setter does not raise CheckStateChanged.
        public bool Checked { get { return vrcPole.Checked; } set { vrcPole.CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public CheckState CheckState { get { return vrcPole.CheckState; } set { vrcPole.CheckState = value; } }
        /// <summary>
        /// Every value becomes true or false, so null and DBNull give unchecked, unlike DevExpress,
        /// where EditValue takes the configured checked, unchecked and grayed values and null can
        /// show the grayed state when grays are allowed.
        /// </summary>
        protected override object Normalizuj(object v) { return v != null && !(v is DBNull) && Convert.ToBoolean(v); }
        protected override string TekstWyswietlany() { return vrcPole.Text; }
        protected override void UstawTekst(string t) { Properties.Caption = t; }
        protected override void ZastosujWlasciwosci() { vrcPole.Text = Properties.Caption; vrcPole.AutoCheck = !Properties.ReadOnly; }
    }
}
