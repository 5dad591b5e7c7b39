// Stand-in for DevExpress WinForms (stubs/DevExpress): editor settings (RepositoryItem*), editor buttons, lookup columns, masks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, OK, Plus, Minus, Redo, Undo, Delete, Search, Clear, DropDown }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines vrpRodzaj) { Kind = vrpRodzaj; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public int Index { get; internal set; }
    }

    public class EditorButtonCollection : List<EditorButton>
    {
        public void AddRange(EditorButton[] vrpPrzyciski) { foreach (var b in vrpPrzyciski) { b.Index = Count; Add(b); } }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton vrpPrzycisk) { Button = vrpPrzycisk; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string vrpPole) : this(vrpPole, vrpPole) { }
        public LookUpColumnInfo(string vrpPole, string vrpNaglowek) { FieldName = vrpPole; Caption = vrpNaglowek; }
        public LookUpColumnInfo(string vrpPole, string vrpNaglowek, int vrpSzerokosc) : this(vrpPole, vrpNaglowek) { Width = vrpSzerokosc; }
        public LookUpColumnInfo(string vrpPole, string vrpNaglowek, int vrpSzerokosc, FormatType vrpTyp, string vrpFormat, bool vrpWidoczna, HorzAlignment vrpWyrownanie)
            : this(vrpPole, vrpNaglowek, vrpSzerokosc)
        { FormatType = vrpTyp; FormatString = vrpFormat; Visible = vrpWidoczna; Alignment = vrpWyrownanie; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public bool Visible { get; set; } = true;
        public HorzAlignment Alignment { get; set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] vrpKolumny) { base.AddRange(vrpKolumny); }
        public LookUpColumnInfo this[string vrpPole] { get { return Find(k => k.FieldName == vrpPole); } }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool vrcTylkoOdczyt;
        // Raised when a setting that the owning editor shows changes.
        internal event EventHandler Zmiana;
        protected void OnZmiana() { Zmiana?.Invoke(this, EventArgs.Empty); }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get { return vrcTylkoOdczyt; } set { vrcTylkoOdczyt = value; OnZmiana(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";
        public object Tag { get; set; }
        /// <summary>
        /// BeginInit does nothing in this stub, so each setting changed during initialization still
        /// raises Zmiana at once; DevExpress repository items hold back change notifications until
        /// EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { OnZmiana(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int vrcMaks;
        public int MaxLength { get { return vrcMaks; } set { vrcMaks = value; OnZmiana(); } }
        public MaskProperties Mask { get; } = new MaskProperties();
        public char PasswordChar { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars vrcPaski = ScrollBars.Vertical;
        public ScrollBars ScrollBars { get { return vrcPaski; } set { vrcPaski = value; OnZmiana(); } }
        public bool WordWrap { get; set; } = true;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public int PopupWidth { get; set; }
        public bool ShowPopupShadow { get; set; } = true;
    }

    public class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public int Precision { get; set; } = 6;
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string vrcOpis = "Check";
        public string Caption { get { return vrcOpis; } set { vrcOpis = value; OnZmiana(); } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object vrcZrodlo; string vrcWyswietl = "", vrcWartosc = "";
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public object DataSource { get { return vrcZrodlo; } set { vrcZrodlo = value; OnZmiana(); } }
        public string DisplayMember { get { return vrcWyswietl; } set { vrcWyswietl = value ?? ""; OnZmiana(); } }
        public string ValueMember { get { return vrcWartosc; } set { vrcWartosc = value ?? ""; OnZmiana(); } }
        public int DropDownRows { get; set; } = 7;
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;

        internal IList Lista { get { return vrcZrodlo == null ? null : ListBindingHelper.GetList(vrcZrodlo) as IList; } }

        internal static object Pobierz(object vrpWiersz, string vrpPole)
        {
            if (vrpWiersz == null || string.IsNullOrEmpty(vrpPole)) return vrpWiersz;
            var p = TypeDescriptor.GetProperties(vrpWiersz).Find(vrpPole, true);
            object v = p == null ? null : p.GetValue(vrpWiersz);
            return v is DBNull ? null : v;
        }

        // The list row (DataRowView for a DataTable/BindingSource) whose ValueMember equals the key, else null.
        public object GetDataSourceRowByKeyValue(object vrpKlucz)
        {
            var l = Lista;
            if (l == null) return null;
            foreach (object w in l)
                if (BaseEdit.Rowne(Pobierz(w, ValueMember), vrpKlucz)) return w;
            return null;
        }

        public object GetDataSourceValue(string vrpPole, int vrpIndeks)
        {
            var l = Lista;
            return l == null || vrpIndeks < 0 || vrpIndeks >= l.Count ? null : Pobierz(l[vrpIndeks], vrpPole);
        }

        public string GetDisplayText(object vrpKlucz)
        {
            var w = GetDataSourceRowByKeyValue(vrpKlucz);
            return w == null ? "" : Convert.ToString(Pobierz(w, DisplayMember));
        }
    }
}
