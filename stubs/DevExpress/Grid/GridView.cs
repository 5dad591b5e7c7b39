// Stand-in for DevExpress WinForms (stubs/DevExpress): grid views (DevExpress.XtraGrid.Views.*): data access by row handle, focus, sort, layout save/restore.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int vrpPoprzedni, int vrpBiezacy) { PrevFocusedRowHandle = vrpPoprzedni; FocusedRowHandle = vrpBiezacy; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl vrcGrid;
        internal int vrcInit;
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public GridControl GridControl
        {
            get { return vrcGrid; }
            set { if (vrcGrid == value) return; vrcGrid = value; if (value != null && value.MainView == null) value.MainView = this; }
        }
        public event EventHandler Click, DoubleClick;
        public event MouseEventHandler MouseDown, MouseUp;
        internal void PodniesClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void PodniesDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void PodniesMysz(MouseEventArgs e, bool vrpGora) { (vrpGora ? MouseUp : MouseDown)?.Invoke(this, e); }
        public virtual void BeginInit() { vrcInit++; }
        public virtual void EndInit() { if (--vrcInit <= 0) { vrcInit = 0; Zmiana(); } }
        public virtual void BeginUpdate() { vrcInit++; }
        public virtual void EndUpdate() { EndInit(); }
        public abstract void SaveLayoutToStream(Stream vrpStrumien);
        public abstract void RestoreLayoutFromStream(Stream vrpStrumien);
        public virtual void RefreshData() { Zmiana(); }
        internal void Zmiana() { if (vrcInit == 0 && vrcGrid != null) vrcGrid.Przebuduj(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } public bool AllowIncrementalSearch { get; set; } public bool AutoSelectAllInEditor { get; set; } = true; }
    public class GridOptionsCustomization { public bool AllowColumnMoving { get; set; } = true; public bool AllowGroup { get; set; } = true; public bool AllowQuickHideColumns { get; set; } = true; public bool AllowSort { get; set; } = true; public bool AllowFilter { get; set; } = true; public bool AllowColumnResizing { get; set; } = true; }
    public class GridOptionsDetail { public bool ShowDetailTabs { get; set; } = true; public bool EnableMasterViewMode { get; set; } = true; }
    public class GridOptionsMenu { public bool EnableColumnMenu { get; set; } = true; public bool EnableFooterMenu { get; set; } = true; public bool EnableGroupPanelMenu { get; set; } = true; public bool ShowGroupSortSummaryItems { get; set; } = true; }
    public class GridOptionsPrint { public bool ExpandAllDetails { get; set; } public bool PrintDetails { get; set; } public bool PrintHeader { get; set; } = true; public bool AutoWidth { get; set; } = true; }
    /// <summary>
    /// Only stored: the hosted DataGridView always selects a single row, unlike DevExpress, where
    /// MultiSelect lets several rows be selected.
    /// </summary>
    public class GridOptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; public bool EnableAppearanceFocusedRow { get; set; } = true; public bool MultiSelect { get; set; } }
    /// <summary>
    /// Of these, the grid control here reads only ShowIndicator and ColumnAutoWidth. No group
    /// panel, footer or auto filter row appears whatever the flags say, unlike DevExpress.
    /// </summary>
    public class GridOptionsView { public bool ShowAutoFilterRow { get; set; } public bool ShowGroupPanel { get; set; } = true; public bool ShowIndicator { get; set; } = true; public bool ColumnAutoWidth { get; set; } = true; public bool ShowFooter { get; set; } }

    // Row handles are positions in the bound list (the BindingSource's order, sort included).
    public class GridView : BaseView
    {
        public GridView() { Columns = new GridColumnCollection(this); SortInfo = new GridColumnSortInfoCollection(this); }
        public GridView(GridControl vrpGrid) : this() { GridControl = vrpGrid; }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        int vrcPoprzedni = GridControl.InvalidRowHandle;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        internal void PodniesFocusedRowChanged()
        {
            int b = FocusedRowHandle;
            if (b == vrcPoprzedni) return;
            FocusedRowChangedEventArgs e = new FocusedRowChangedEventArgs(vrcPoprzedni, b);
            vrcPoprzedni = b;
            FocusedRowChanged?.Invoke(this, e);
        }

        public List<GridColumn> VisibleColumns
        {
            get
            {
                List<GridColumn> l = new List<GridColumn>();
                foreach (GridColumn k in Columns) if (k.Visible) l.Add(k);
                List<GridColumn> kolejnosc = new List<GridColumn>(l);
                l.Sort((a, b) => a.VisibleIndex != b.VisibleIndex ? a.VisibleIndex.CompareTo(b.VisibleIndex) : kolejnosc.IndexOf(a).CompareTo(kolejnosc.IndexOf(b)));
                return l;
            }
        }
        /// <summary>
        /// A plain property in this stub: setting it does not move the grid's current cell, as it
        /// does in DevExpress. Only the grid's cell changes update it.
        /// </summary>
        public GridColumn FocusedColumn { get; set; }

        BindingSource Zrodlo { get { return GridControl == null ? null : GridControl.Zrodlo; } }
        public int RowCount { get { BindingSource z = Zrodlo; return z == null ? 0 : z.Count; } }
        /// <summary>
        /// Equal to RowCount because nothing groups rows here. In DevExpress, RowCount also counts
        /// group rows, which have negative handles.
        /// </summary>
        public int DataRowCount { get { return RowCount; } }
        public bool IsValidRowHandle(int vrpUchwyt) { return vrpUchwyt >= 0 && vrpUchwyt < RowCount; }
        public bool IsDataRow(int vrpUchwyt) { return IsValidRowHandle(vrpUchwyt); }

        public int FocusedRowHandle
        {
            get { BindingSource z = Zrodlo; return z != null && z.Count > 0 && z.Position >= 0 ? z.Position : GridControl.InvalidRowHandle; }
            set { BindingSource z = Zrodlo; if (z != null && value >= 0 && value < z.Count) z.Position = value; }
        }

        public object GetRow(int vrpUchwyt) { return IsValidRowHandle(vrpUchwyt) ? Zrodlo[vrpUchwyt] : null; }
        public DataRow GetDataRow(int vrpUchwyt) { DataRowView w = GetRow(vrpUchwyt) as DataRowView; return w == null ? null : w.Row; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }
        public object GetRowCellValue(int vrpUchwyt, GridColumn vrpKolumna) { return vrpKolumna == null ? null : GetRowCellValue(vrpUchwyt, vrpKolumna.FieldName); }
        public object GetRowCellValue(int vrpUchwyt, string vrpPole)
        {
            object w = GetRow(vrpUchwyt);
            PropertyDescriptor p = Wlasciwosc(vrpPole);
            return w == null || p == null ? null : p.GetValue(w);
        }
        public object GetFocusedRowCellValue(string vrpPole) { return GetRowCellValue(FocusedRowHandle, vrpPole); }
        public object GetFocusedRowCellValue(GridColumn vrpKolumna) { return GetRowCellValue(FocusedRowHandle, vrpKolumna); }
        public string GetRowCellDisplayText(int vrpUchwyt, GridColumn vrpKolumna) { return vrpKolumna == null ? "" : vrpKolumna.DisplayFormat.GetDisplayText(GetRowCellValue(vrpUchwyt, vrpKolumna)); }
        public string GetRowCellDisplayText(int vrpUchwyt, string vrpPole) { return GetRowCellDisplayText(vrpUchwyt, Columns[vrpPole]); }
        public void SetRowCellValue(int vrpUchwyt, GridColumn vrpKolumna, object vrpWartosc) { if (vrpKolumna != null) SetRowCellValue(vrpUchwyt, vrpKolumna.FieldName, vrpWartosc); }
        /// <summary>
        /// No CellValueChanged or other event is raised here, unlike DevExpress's SetRowCellValue.
        /// </summary>
        public void SetRowCellValue(int vrpUchwyt, string vrpPole, object vrpWartosc)
        {
            object w = GetRow(vrpUchwyt);
            if (w == null) return;
            DataRowView d = w as DataRowView;
            if (d != null) d.Row[vrpPole] = vrpWartosc ?? DBNull.Value;
            else { PropertyDescriptor p = Wlasciwosc(vrpPole); if (p != null) p.SetValue(w, vrpWartosc); }
        }

        public int LocateByValue(int vrpOd, GridColumn vrpKolumna, object vrpWartosc) { return vrpKolumna == null ? GridControl.InvalidRowHandle : LocateByValue(vrpOd, vrpKolumna.FieldName, vrpWartosc); }
        public int LocateByValue(string vrpPole, object vrpWartosc) { return LocateByValue(0, vrpPole, vrpWartosc); }
        public int LocateByValue(int vrpOd, string vrpPole, object vrpWartosc)
        {
            for (int i = Math.Max(0, vrpOd); i < RowCount; i++)
                if (Rowne(GetRowCellValue(i, vrpPole), vrpWartosc)) return i;
            return GridControl.InvalidRowHandle;
        }
        static bool Rowne(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            try { return a is IConvertible && b is IConvertible && Convert.ChangeType(b, a.GetType()).Equals(a); } catch { return false; }
        }

        public GridHitInfo CalcHitInfo(Point vrpPunkt) { return GridControl == null ? new GridHitInfo() : GridControl.Trafienie(vrpPunkt); }
        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        public void ClearSorting() { SortInfo.Clear(); }
        public void PopulateColumns()
        {
            BindingSource z = Zrodlo;
            if (z == null) return;
            Columns.Clear();
            foreach (PropertyDescriptor p in z.GetItemProperties(null)) Columns.AddVisible(p.Name, p.Name);
        }
        public void ShowPrintPreview() { if (GridControl != null) GridControl.ShowPrintPreview(); }

        internal PropertyDescriptor Wlasciwosc(string vrpPole)
        {
            BindingSource z = Zrodlo;
            if (z == null || string.IsNullOrEmpty(vrpPole)) return null;
            return z.GetItemProperties(null).Find(vrpPole, true);
        }

        // Layout: small XML with every column's visibility, order, width and sort.
        public override void SaveLayoutToStream(Stream vrpStrumien)
        {
            // The XML is this stub's own format, not DevExpress's layout XML, so a stream saved by
            // either cannot be restored by the other.
            List<GridColumn> widoczne = VisibleColumns;
            XmlDocument d = new XmlDocument();
            XmlElement uk = d.CreateElement("Uklad");
            d.AppendChild(uk);
            foreach (GridColumn k in Columns)
            {
                XmlElement e = d.CreateElement("Kolumna");
                e.SetAttribute("Name", k.Name);
                e.SetAttribute("FieldName", k.FieldName);
                e.SetAttribute("VisibleIndex", widoczne.IndexOf(k).ToString());
                e.SetAttribute("Width", k.Width.ToString());
                e.SetAttribute("SortIndex", k.SortIndex.ToString());
                e.SetAttribute("SortOrder", k.SortOrder.ToString());
                uk.AppendChild(e);
            }
            byte[] b = new UTF8Encoding(false).GetBytes(d.OuterXml);
            vrpStrumien.Write(b, 0, b.Length);
        }

        public override void RestoreLayoutFromStream(Stream vrpStrumien)
        {
            MemoryStream m = new MemoryStream();
            vrpStrumien.CopyTo(m);
            string s = Encoding.UTF8.GetString(m.ToArray()).TrimEnd(' ', '\r', '\n');
            if (s.Length == 0) return;
            XmlDocument d = new XmlDocument();
            d.LoadXml(s);
            BeginUpdate();
            try
            {
                SortedList<int, GridColumnSortInfo> sort = new SortedList<int, GridColumnSortInfo>();
                foreach (XmlElement e in d.DocumentElement.SelectNodes("Kolumna"))
                {
                    GridColumn k = Columns.ColumnByName(e.GetAttribute("Name"));
                    if (k == null || k.Name == "") k = Columns.ColumnByFieldName(e.GetAttribute("FieldName"));
                    if (k == null) continue;
                    k.UstawCicho(int.Parse(e.GetAttribute("VisibleIndex")), int.Parse(e.GetAttribute("Width")));
                    int si = int.Parse(e.GetAttribute("SortIndex"));
                    if (si >= 0 && !sort.ContainsKey(si))
                        sort.Add(si, new GridColumnSortInfo(k, (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder"))));
                }
                SortInfo.Clear();
                foreach (GridColumnSortInfo i in sort.Values) SortInfo.Add(i);
            }
            finally { EndUpdate(); }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    using DevExpress.XtraGrid.Columns;

    public enum GridHitTest { None, Row, RowCell, RowIndicator, Column, ColumnEdge, EmptyRow, ColumnPanel, VScrollBar, HScrollBar }

    /// <summary>
    /// The grid control here sets HitTest only to RowCell, RowIndicator, Column, VScrollBar,
    /// HScrollBar, EmptyRow or None. Hits on a column edge or on the empty header panel are not
    /// told apart as they are in DevExpress.
    /// </summary>
    public class GridHitInfo
    {
        public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public GridHitTest HitTest { get; internal set; }
        public Point HitPoint { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnEdge; } }
        public bool InColumnPanel { get { return InColumn; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
    }
}
