// Stand-in for DevExpress WinForms (stubs/DevExpress): GridControl (DevExpress.XtraGrid), a Control hosting a DataGridView that shows the MainView's visible columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] vrpWidoki) { foreach (BaseView w in vrpWidoki) Add(w); }
    }

    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        public const int AutoFilterRowHandle = -999997;

        readonly DataGridView vrcSiatka = new DataGridView();
        BaseView vrcMainView;
        object vrcDataSource;
        string vrcDataMember = "";
        BindingSource vrcZrodlo, vrcWlasne;
        PropertyDescriptorCollection vrcPola;
        List<GridColumn> vrcWidoczne = new List<GridColumn>();
        int vrcInit;
        bool vrcBlokada, vrcCzeka;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection();
            DataGridView s = vrcSiatka;
            s.Dock = DockStyle.Fill;
            s.AutoGenerateColumns = false;
            s.AllowUserToAddRows = false;
            s.AllowUserToDeleteRows = false;
            s.AllowUserToResizeRows = false;
            // The hosted DataGridView is read-only, so text cells cannot be edited in place and
            // only bool columns change, through a click or Space (Przelacz). In DevExpress,
            // editable columns open in-place editors.
            s.ReadOnly = true;
            s.MultiSelect = false;
            s.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            s.BackgroundColor = SystemColors.Window;
            s.BorderStyle = BorderStyle.FixedSingle;
            s.RowTemplate.Height = 20;
            s.CurrentCellChanged += Siatka_CurrentCellChanged;
            s.CellMouseClick += Siatka_CellMouseClick;
            s.CellMouseDown += (o, e) => { if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0) s.CurrentCell = s.Rows[e.RowIndex].Cells[e.ColumnIndex]; };
            s.ColumnHeaderMouseClick += Siatka_ColumnHeaderMouseClick;
            s.ColumnWidthChanged += (o, e) => { if (!vrcBlokada) Zapamietaj(); };
            s.ColumnDisplayIndexChanged += (o, e) => { if (!vrcBlokada) Zapamietaj(); };
            s.KeyDown += Siatka_KeyDown;
            s.MouseDown += (o, e) => { OnMouseDown(e); if (View != null) View.PodniesMysz(e, false); };
            s.MouseUp += (o, e) => { OnMouseUp(e); if (View != null) View.PodniesMysz(e, true); };
            s.MouseMove += (o, e) => OnMouseMove(e);
            s.MouseClick += (o, e) => OnMouseClick(e);
            s.MouseDoubleClick += (o, e) => OnMouseDoubleClick(e);
            s.Click += (o, e) => { OnClick(e); if (View != null) View.PodniesClick(e); };
            s.DoubleClick += (o, e) => { OnDoubleClick(e); if (View != null) View.PodniesDoubleClick(e); };
            s.KeyUp += (o, e) => OnKeyUp(e);
            s.KeyPress += (o, e) => OnKeyPress(e);
            Controls.Add(s);
        }

        public ViewRepositoryCollection ViewCollection { get; private set; }
        /// <summary>
        /// Returns the shared default look-and-feel object, not a per-control one as DevExpress's
        /// GridControl.LookAndFeel does.
        /// </summary>
        public object LookAndFeel { get { return DevExpress.LookAndFeel.UserLookAndFeel.Default; } }
        /// <summary>
        /// Only stored in this stub: no data navigator is drawn under the rows, as DevExpress draws
        /// when this is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public BaseView MainView
        {
            get { return vrcMainView; }
            set
            {
                if (vrcMainView == value) return;
                vrcMainView = value;
                if (value != null) { if (!ViewCollection.Contains(value)) ViewCollection.Add(value); value.GridControl = this; }
                Przebuduj();
            }
        }
        public BaseView DefaultView { get { return vrcMainView; } }
        /// <summary>
        /// Always the main view, because there are no detail views here, unlike DevExpress, where a
        /// focused detail view is returned in master-detail mode.
        /// </summary>
        public BaseView FocusedView { get { return vrcMainView; } }
        GridView View { get { return vrcMainView as GridView; } }

        public object DataSource { get { return vrcDataSource; } set { vrcDataSource = value; Podepnij(); } }
        public string DataMember { get { return vrcDataMember; } set { vrcDataMember = value ?? ""; Podepnij(); } }
        // The list the view shows: the given BindingSource itself, or one made over a DataTable/DataSet/list.
        internal BindingSource Zrodlo { get { return vrcZrodlo; } }

        public void BeginInit() { vrcInit++; }
        public void EndInit() { if (--vrcInit <= 0) { vrcInit = 0; Podepnij(); } }
        public void BeginUpdate() { vrcInit++; }
        public void EndUpdate() { EndInit(); }
        public void RefreshDataSource() { Przebuduj(); }
        public void ForceInitialize() { Wypelnij(); }

        protected override void OnContextMenuStripChanged(EventArgs e) { vrcSiatka.ContextMenuStrip = ContextMenuStrip; base.OnContextMenuStripChanged(e); }
        protected override void Dispose(bool disposing)
        {
            if (disposing && vrcZrodlo != null) { vrcZrodlo.ListChanged -= Zrodlo_ListChanged; vrcZrodlo.PositionChanged -= Zrodlo_PositionChanged; vrcZrodlo = null; }
            base.Dispose(disposing);
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Wypelnij(); }

        void Podepnij()
        {
            if (vrcInit > 0) return;
            BindingSource nowe = vrcDataSource as BindingSource;
            if (nowe == null && vrcDataSource != null)
            {
                if (vrcWlasne == null || vrcWlasne.DataSource != vrcDataSource || vrcWlasne.DataMember != vrcDataMember)
                    vrcWlasne = new BindingSource(vrcDataSource, vrcDataMember);
                nowe = vrcWlasne;
            }
            if (nowe != vrcZrodlo)
            {
                if (vrcZrodlo != null) { vrcZrodlo.ListChanged -= Zrodlo_ListChanged; vrcZrodlo.PositionChanged -= Zrodlo_PositionChanged; }
                vrcZrodlo = nowe;
                if (nowe != null) { nowe.ListChanged += Zrodlo_ListChanged; nowe.PositionChanged += Zrodlo_PositionChanged; }
            }
            Przebuduj();
        }

        void Zrodlo_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (vrcBlokada) return;
            if (e.ListChangedType == ListChangedType.ItemChanged && !vrcCzeka && e.NewIndex >= 0 && e.NewIndex < vrcSiatka.Rows.Count && vrcSiatka.Rows.Count == vrcZrodlo.Count)
                WypelnijWiersz(vrcSiatka.Rows[e.NewIndex], e.NewIndex);
            else Przebuduj();
        }

        void Zrodlo_PositionChanged(object sender, EventArgs e)
        {
            if (!vrcBlokada) UstawWiersz();
            if (View != null) View.PodniesFocusedRowChanged();
        }

        // Coalesces rebuilds of the shown rows (once per message-loop turn, or when the handle is made); the view's data methods read the list itself.
        internal void Przebuduj()
        {
            if (vrcInit > 0 || (View != null && View.vrcInit > 0)) return;
            Sortuj();
            if (!IsHandleCreated) return;
            if (vrcCzeka) return;
            vrcCzeka = true;
            BeginInvoke((MethodInvoker)Wypelnij);
        }

        void Sortuj()
        {
            GridView v = View;
            IBindingList l = vrcZrodlo == null ? null : vrcZrodlo.List as IBindingList;
            if (v == null || l == null || !l.SupportsSorting || v.SortInfo.Count == 0) return;
            List<string> czesci = new List<string>();
            List<ListSortDescription> lista = new List<ListSortDescription>();
            foreach (GridColumnSortInfo s in v.SortInfo)
            {
                PropertyDescriptor p = s.Column == null ? null : v.Wlasciwosc(s.Column.FieldName);
                if (p == null || s.SortOrder == ColumnSortOrder.None) continue;
                ListSortDirection k = s.SortOrder == ColumnSortOrder.Descending ? ListSortDirection.Descending : ListSortDirection.Ascending;
                czesci.Add("[" + p.Name + "]" + (k == ListSortDirection.Descending ? " DESC" : " ASC"));
                lista.Add(new ListSortDescription(p, k));
            }
            if (lista.Count == 0) return;
            string sort = string.Join(", ", czesci.ToArray());
            DataView dv = l as DataView;
            bool b = vrcBlokada;
            vrcBlokada = true;
            try
            {
                // A DataView gets every sort column. Any other IBindingList is sorted by the first
                // column only, and a failing sort is ignored. DevExpress instead sorts the rows by
                // all of its sort columns itself.
                if (dv != null) { if (dv.Sort != sort) dv.Sort = sort; }
                else if (l.SortProperty != lista[0].PropertyDescriptor || l.SortDirection != lista[0].SortDirection) l.ApplySort(lista[0].PropertyDescriptor, lista[0].SortDirection);
            }
            catch { }
            finally { vrcBlokada = b; }
        }

        void Wypelnij()
        {
            vrcCzeka = false;
            if (vrcInit > 0) return;
            GridView v = View;
            DataGridView s = vrcSiatka;
            vrcBlokada = true;
            try
            {
                vrcPola = vrcZrodlo == null ? null : vrcZrodlo.GetItemProperties(null);
                if (v != null && v.Columns.Count == 0 && vrcPola != null && vrcPola.Count > 0) { v.BeginUpdate(); v.PopulateColumns(); v.vrcInit--; }
                s.SuspendLayout();
                s.Rows.Clear();
                s.Columns.Clear();
                vrcWidoczne = v == null ? new List<GridColumn>() : v.VisibleColumns;
                if (v != null)
                {
                    s.RowHeadersVisible = v.OptionsView.ShowIndicator;
                    s.RowHeadersWidth = 24;
                    s.AllowUserToOrderColumns = v.OptionsCustomization.AllowColumnMoving;
                    s.AutoSizeColumnsMode = v.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                }
                foreach (GridColumn k in vrcWidoczne)
                {
                    DataGridViewColumn c = CzyLogiczna(k) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                    c.Name = k.Name.Length > 0 ? k.Name : k.FieldName;
                    c.HeaderText = k.GetCaption();
                    c.MinimumWidth = Math.Max(2, Math.Min(k.MinWidth, k.Width));
                    c.Width = Math.Max(c.MinimumWidth, k.Width);
                    c.FillWeight = Math.Max(1, k.Width);
                    c.SortMode = DataGridViewColumnSortMode.Programmatic;
                    c.Tag = k;
                    PropertyDescriptor p = vrcPola == null ? null : vrcPola.Find(k.FieldName, true);
                    Type t = p == null ? typeof(string) : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    bool liczba = t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte);
                    c.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)k.AppearanceCell.ToContentAlignment(liczba ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft);
                    s.Columns.Add(c);
                    // Only the first sort column gets a header glyph, while DevExpress shows one
                    // on every sorted column.
                    if (k.SortIndex == 0) c.HeaderCell.SortGlyphDirection = k.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
                }
                int n = vrcZrodlo == null || s.Columns.Count == 0 ? 0 : vrcZrodlo.Count;
                for (int i = 0; i < n; i++) WypelnijWiersz(s.Rows[s.Rows.Add()], i);
                s.ResumeLayout();
            }
            finally { vrcBlokada = false; }
            UstawWiersz();
        }

        bool CzyLogiczna(GridColumn k)
        {
            PropertyDescriptor p = vrcPola == null ? null : vrcPola.Find(k.FieldName, true);
            return p != null && (p.PropertyType == typeof(bool) || p.PropertyType == typeof(bool?));
        }

        bool CzyEdytowalna(GridColumn k)
        {
            GridView v = View;
            return v != null && v.OptionsBehavior.Editable && !v.OptionsBehavior.ReadOnly && k.OptionsColumn.AllowEdit && !k.OptionsColumn.ReadOnly;
        }

        void WypelnijWiersz(DataGridViewRow vrpWiersz, int vrpIndeks)
        {
            object w = vrcZrodlo[vrpIndeks];
            for (int i = 0; i < vrcWidoczne.Count && i < vrpWiersz.Cells.Count; i++)
            {
                GridColumn k = vrcWidoczne[i];
                PropertyDescriptor p = vrcPola == null ? null : vrcPola.Find(k.FieldName, true);
                object x = p == null ? null : p.GetValue(w);
                vrpWiersz.Cells[i].Value = vrpWiersz.Cells[i] is DataGridViewCheckBoxCell ? (object)(x is bool && (bool)x) : k.DisplayFormat.GetDisplayText(x);
            }
        }

        void UstawWiersz()
        {
            DataGridView s = vrcSiatka;
            if (vrcZrodlo == null || s.Columns.Count == 0) return;
            int p = vrcZrodlo.Position;
            if (p < 0 || p >= s.Rows.Count || (s.CurrentCell != null && s.CurrentCell.RowIndex == p)) return;
            bool b = vrcBlokada;
            vrcBlokada = true;
            try { s.CurrentCell = s.Rows[p].Cells[s.CurrentCell != null ? s.CurrentCell.ColumnIndex : 0]; } catch { }
            finally { vrcBlokada = b; }
        }

        void Siatka_CurrentCellChanged(object sender, EventArgs e)
        {
            if (vrcBlokada || vrcZrodlo == null || vrcSiatka.CurrentCell == null) return;
            int r = vrcSiatka.CurrentCell.RowIndex;
            if (r >= 0 && r < vrcZrodlo.Count && vrcZrodlo.Position != r) vrcZrodlo.Position = r;
            if (View != null && vrcSiatka.CurrentCell.ColumnIndex < vrcWidoczne.Count) View.FocusedColumn = vrcWidoczne[vrcSiatka.CurrentCell.ColumnIndex];
        }

        // A check box of an editable bool column writes the toggled value into the bound row.
        void Przelacz(int vrpWiersz, int vrpKolumna)
        {
            if (View == null || vrpWiersz < 0 || vrpKolumna < 0 || vrpKolumna >= vrcWidoczne.Count) return;
            GridColumn k = vrcWidoczne[vrpKolumna];
            if (!CzyLogiczna(k) || !CzyEdytowalna(k)) return;
            object x = View.GetRowCellValue(vrpWiersz, k);
            View.SetRowCellValue(vrpWiersz, k, !(x is bool && (bool)x));
        }

        void Siatka_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) Przelacz(e.RowIndex, e.ColumnIndex);
        }

        void Siatka_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.KeyCode == Keys.Space && vrcSiatka.CurrentCell != null) { Przelacz(vrcSiatka.CurrentCell.RowIndex, vrcSiatka.CurrentCell.ColumnIndex); e.Handled = true; }
        }

        void Siatka_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridView v = View;
            if (v == null || e.Button != MouseButtons.Left || e.ColumnIndex < 0 || e.ColumnIndex >= vrcWidoczne.Count) return;
            GridColumn k = vrcWidoczne[e.ColumnIndex];
            if (k.OptionsColumn.AllowSort == DevExpress.Utils.DefaultBoolean.False || !v.OptionsCustomization.AllowSort) return;
            // Each header click replaces the whole sort with this one column, toggling ascending
            // and descending. DevExpress also adds columns with Shift+click and clears sorting
            // with Ctrl+click, which this stub does not.
            ColumnSortOrder o = k.SortIndex == 0 && k.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            v.BeginUpdate();
            v.SortInfo.Clear();
            v.SortInfo.Add(new GridColumnSortInfo(k, o));
            v.EndUpdate();
        }

        // User changes of column width/order go back into the GridColumns (so layouts save them).
        void Zapamietaj()
        {
            foreach (DataGridViewColumn c in vrcSiatka.Columns)
            {
                GridColumn k = c.Tag as GridColumn;
                if (k != null) k.UstawCicho(c.DisplayIndex, c.Width);
            }
        }

        internal GridHitInfo Trafienie(Point vrpPunkt)
        {
            DataGridView s = vrcSiatka;
            DataGridView.HitTestInfo h = s.HitTest(vrpPunkt.X - s.Left, vrpPunkt.Y - s.Top);
            GridHitInfo g = new GridHitInfo { HitPoint = vrpPunkt };
            if (h.ColumnIndex >= 0 && h.ColumnIndex < vrcWidoczne.Count) g.Column = vrcWidoczne[h.ColumnIndex];
            switch (h.Type)
            {
                case DataGridViewHitTestType.Cell: g.HitTest = GridHitTest.RowCell; g.RowHandle = h.RowIndex; break;
                case DataGridViewHitTestType.RowHeader: g.HitTest = GridHitTest.RowIndicator; g.RowHandle = h.RowIndex; break;
                case DataGridViewHitTestType.ColumnHeader: g.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.VerticalScrollBar: g.HitTest = GridHitTest.VScrollBar; break;
                case DataGridViewHitTestType.HorizontalScrollBar: g.HitTest = GridHitTest.HScrollBar; break;
                default: g.HitTest = s.ClientRectangle.Contains(vrpPunkt) ? GridHitTest.EmptyRow : GridHitTest.None; break;
            }
            return g;
        }

        // The rows as shown: captions of the visible columns and display texts, in the view's order.
        internal void Tabela(bool vrpWydruk, out string[] vrpNaglowki, out int[] vrpSzerokosci, out List<string[]> vrpWiersze)
        {
            GridView v = View;
            List<GridColumn> k = v == null ? new List<GridColumn>() : v.VisibleColumns;
            vrpNaglowki = new string[k.Count];
            vrpSzerokosci = new int[k.Count];
            for (int i = 0; i < k.Count; i++) { vrpNaglowki[i] = k[i].GetCaption(); vrpSzerokosci[i] = k[i].Width; }
            vrpWiersze = new List<string[]>();
            for (int r = 0; v != null && r < v.RowCount; r++)
            {
                string[] w = new string[k.Count];
                for (int i = 0; i < k.Count; i++)
                {
                    object x = v.GetRowCellValue(r, k[i]);
                    // For printing, a true bool becomes X and a false one a blank, instead of the
                    // check box images DevExpress prints. Text export gets bool.ToString().
                    w[i] = x is bool ? (vrpWydruk ? ((bool)x ? "X" : "") : x.ToString()) : v.GetRowCellDisplayText(r, k[i]);
                }
                vrpWiersze.Add(w);
            }
        }

        // Non-modal, as DevExpress's GridControl.ShowPrintPreview.
        public void ShowPrintPreview()
        {
            string[] n; int[] s; List<string[]> w;
            Tabela(true, out n, out s, out w);
            Form f = FindForm();
            // The preview is a plain table of captions and display texts. Cell appearance, footers
            // and OptionsPrint settings are not applied, as they are in DevExpress's printing.
            new DevExpress.XtraPrinting.Preview.PrintPreviewFormEx(f == null ? Name : f.Text, n, s, w).Show(f != null && f.Visible ? f : null);
        }

        public void ExportToText(string vrpSciezka) { ExportToText(vrpSciezka, new TextExportOptions()); }
        public void ExportToText(string vrpSciezka, TextExportOptions vrpOpcje)
        {
            using (StreamWriter f = new StreamWriter(vrpSciezka, false, vrpOpcje.Encoding)) ExportToText(f, vrpOpcje);
        }
        public void ExportToText(Stream vrpStrumien, TextExportOptions vrpOpcje)
        {
            StreamWriter f = new StreamWriter(vrpStrumien, vrpOpcje.Encoding);
            ExportToText(f, vrpOpcje);
            f.Flush();
        }
        void ExportToText(TextWriter f, TextExportOptions vrpOpcje)
        {
            string[] n; int[] s; List<string[]> w;
            Tabela(false, out n, out s, out w);
            f.WriteLine(vrpOpcje.Linia(n));
            foreach (string[] r in w) f.WriteLine(vrpOpcje.Linia(r));
        }
    }
}
