// Stand-in for DevExpress WinForms (stubs/DevExpress): grid columns, column collection and sort info (DevExpress.XtraGrid.Columns).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// The grid here reads only AllowEdit, ReadOnly and AllowSort of these options, so a False
    /// AllowSize, AllowMove or AllowFocus still lets the user resize, move or focus the column, and
    /// nothing groups rows, unlike DevExpress, which honours each of these settings.
    /// </summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowShowHide { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    // Visible is VisibleIndex >= 0; the view shows visible columns ordered by VisibleIndex, then by collection order.
    public class GridColumn : Component
    {
        string vrcFieldName = "", vrcCaption = "";
        int vrcVisibleIndex = -1, vrcWidth = 75;
        internal int vrcSortIndex = -1;
        internal ColumnSortOrder vrcSortOrder = ColumnSortOrder.None;

        public string Name { get; set; } = "";
        public GridView View { get; internal set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public object Tag { get; set; }
        public string FieldName { get { return vrcFieldName; } set { vrcFieldName = value ?? ""; Zmiana(); } }
        public string Caption { get { return vrcCaption; } set { vrcCaption = value ?? ""; Zmiana(); } }
        public string GetCaption() { return vrcCaption.Length > 0 ? vrcCaption : vrcFieldName; }
        public int MinWidth { get; set; } = 20;
        public int Width { get { return vrcWidth; } set { vrcWidth = Math.Max(1, value); Zmiana(); } }
        public int VisibleIndex { get { return vrcVisibleIndex; } set { vrcVisibleIndex = value < 0 ? -1 : value; Zmiana(); } }
        public bool Visible
        {
            get { return vrcVisibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                vrcVisibleIndex = value ? (View != null ? View.VisibleColumns.Count : 0) : -1;
                if (value && View == null) vrcVisibleIndex = 1000;
                Zmiana();
            }
        }
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }
        public ColumnSortOrder SortOrder
        {
            get { return vrcSortOrder; }
            set { if (View != null) View.SortInfo.UstawKolumne(this, value); else vrcSortOrder = value; }
        }
        public int SortIndex { get { return vrcSortIndex; } }
        internal void UstawCicho(int vrpIndeks, int vrpSzerokosc) { vrcVisibleIndex = vrpIndeks; if (vrpSzerokosc > 0) vrcWidth = vrpSzerokosc; }
        void Zmiana() { if (View != null) View.Zmiana(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView vrcView;
        public GridColumnCollection(GridView vrpView) { vrcView = vrpView; }
        public GridColumn this[string vrpFieldName] { get { return ColumnByFieldName(vrpFieldName); } }
        public GridColumn ColumnByFieldName(string vrpFieldName)
        {
            foreach (GridColumn k in this) if (string.Equals(k.FieldName, vrpFieldName, StringComparison.OrdinalIgnoreCase)) return k;
            return null;
        }
        public GridColumn ColumnByName(string vrpName)
        {
            foreach (GridColumn k in this) if (k.Name == vrpName) return k;
            return null;
        }
        public void AddRange(GridColumn[] vrpKolumny) { foreach (GridColumn k in vrpKolumny) Add(k); }
        public GridColumn AddField(string vrpFieldName) { GridColumn k = new GridColumn { FieldName = vrpFieldName, Name = "col" + vrpFieldName }; Add(k); return k; }
        public GridColumn AddVisible(string vrpFieldName, string vrpCaption)
        {
            GridColumn k = AddField(vrpFieldName); k.Caption = vrpCaption ?? vrpFieldName; k.Visible = true; return k;
        }
        protected override void InsertItem(int i, GridColumn k)
        {
            base.InsertItem(i, k);
            if (k.View == null && k.VisibleIndex == 1000) k.UstawCicho(vrcView.VisibleColumns.Count - 1, 0);
            k.View = vrcView; vrcView.Zmiana();
        }
        protected override void RemoveItem(int i)
        {
            GridColumn k = this[i]; base.RemoveItem(i); k.View = null; vrcView.SortInfo.UstawKolumne(k, ColumnSortOrder.None); vrcView.Zmiana();
        }
        protected override void ClearItems()
        {
            foreach (GridColumn k in this) k.View = null;
            base.ClearItems(); vrcView.SortInfo.Clear(); vrcView.Zmiana();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo() { }
        public GridColumnSortInfo(GridColumn vrpKolumna, ColumnSortOrder vrpKolejnosc) { Column = vrpKolumna; SortOrder = vrpKolejnosc; }
        public GridColumn Column { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        readonly GridView vrcView;
        public GridColumnSortInfoCollection(GridView vrpView) { vrcView = vrpView; }
        public void AddRange(GridColumnSortInfo[] vrpInfo) { foreach (GridColumnSortInfo s in vrpInfo) Add(s); }
        public void ClearAndAddRange(GridColumnSortInfo[] vrpInfo) { Items.Clear(); AddRange(vrpInfo); }
        internal void UstawKolumne(GridColumn vrpKolumna, ColumnSortOrder vrpKolejnosc)
        {
            for (int i = Count - 1; i >= 0; i--) if (this[i].Column == vrpKolumna) Items.RemoveAt(i);
            if (vrpKolejnosc != ColumnSortOrder.None) Items.Add(new GridColumnSortInfo(vrpKolumna, vrpKolejnosc));
            Odswiez();
        }
        void Odswiez()
        {
            foreach (GridColumn k in vrcView.Columns) { k.vrcSortIndex = -1; k.vrcSortOrder = ColumnSortOrder.None; }
            for (int i = 0; i < Count; i++) if (this[i].Column != null) { this[i].Column.vrcSortIndex = i; this[i].Column.vrcSortOrder = this[i].SortOrder; }
            vrcView.Zmiana();
        }
        protected override void InsertItem(int i, GridColumnSortInfo s) { base.InsertItem(i, s); Odswiez(); }
        protected override void RemoveItem(int i) { base.RemoveItem(i); Odswiez(); }
        protected override void ClearItems() { base.ClearItems(); Odswiez(); }
    }
}
