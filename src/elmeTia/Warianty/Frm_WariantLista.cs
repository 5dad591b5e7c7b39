/*
 * Shows a list of variants in a read-only grid and lets the user add, duplicate, edit, delete or
 * mark one as current. On load, the columns are built by hand, and then the grid is bound through
 * a BindingSource to the table that vrcGrid.PobierzWarianty returns. Each action reads gw_id from
 * the focused row, except Dodaj, which reads it from the row whose gw_podstawowy is true. It then
 * works through a Cl_Wariant object and finally calls Zaladuj, which asks for the variants again
 * and puts the focus back on the same gw_id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace elmeTia.Warianty
{
    public partial class Frm_WariantLista : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Object passed in by the caller; it supplies the variant list, the Grid given to each
        /// edited variant, and the current-variant setter.
        /// </summary>
        Cl_Wariant vrcGrid = null;
        /// <summary>
        /// Created in Inicjuj during Load, so the action methods that read Current depend on Load
        /// having run first.
        /// </summary>
        BindingSource vrcBindingSource;

        public Frm_WariantLista(Cl_Wariant vrpGrid)
        {
            vrcGrid=vrpGrid;
            InitializeComponent();
        }

        private void Frm_WariantLista_Load(object sender, EventArgs e)
        {
            // Columns are added before the data source is set, so the data binds to these named
            // columns, including the hidden gw_id that every action reads.
            UtworzKolumny();
            Inicjuj();
        }

        private void Zaladuj()
        {
            if (vrcGrid != null)
            {
                object vrlWybrany;
                // The gw_id of the focused row is saved before the list is requested again, so
                // focus can be put back on it afterwards.
                vrlWybrany = grvWarianty.GetRowCellValue(grvWarianty.FocusedRowHandle, grvWarianty.Columns["gw_id"]);
                vrcGrid.PobierzWarianty();
                // Searches from row handle 0 for the saved gw_id; for example, if variant 7 was
                // focused, focus returns to the row holding 7 wherever it now sits.
                this.grvWarianty.FocusedRowHandle = grvWarianty.LocateByValue(0, this.grvWarianty.Columns["gw_id"], vrlWybrany);
            }
        }

        private void Inicjuj()
        {
            vrcBindingSource = new BindingSource();
            // The rows are read as DataRowView in the other methods, so the returned source must
            // be a table or view of DataRows.
            vrcBindingSource.DataSource = vrcGrid.PobierzWarianty();
            this.grcWarianty.DataSource = vrcBindingSource;
        }

        private void UtworzKolumny()
        {
            DevExpress.XtraGrid.Columns.GridColumn dgcBiezacy = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn dgcgw_id = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn dgcgw_nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn dgcgw_typ = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn dgcgw_podstawowy = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn dgcgw_domyslny = new DevExpress.XtraGrid.Columns.GridColumn();
            DevExpress.XtraGrid.Columns.GridColumn dgcgw_typNazwa = new DevExpress.XtraGrid.Columns.GridColumn();


            // dgcBiezacy
            dgcBiezacy.Name = "colbiezacy";
            dgcBiezacy.FieldName = "gw_biezacy";
            dgcBiezacy.OptionsColumn.ReadOnly = true;
            dgcBiezacy.Caption = "Bieżący";
            dgcBiezacy.Visible = true;
            dgcBiezacy.VisibleIndex = 0;
            dgcBiezacy.MinWidth = 1;
            dgcBiezacy.Width = 17;
            dgcBiezacy.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            // dgcgw_id
            dgcgw_id.Name = "colgw_id";
            // Kept hidden but present so that Zaladuj and the action methods can look up and read
            // the id of a row.
            dgcgw_id.FieldName = "gw_id";
            dgcgw_id.OptionsColumn.ReadOnly = true;
            dgcgw_id.Visible = false;
            dgcgw_id.VisibleIndex = -1;
            

            // dgcgw_nazwa
            dgcgw_nazwa.Name = "colgw_nazwa";
            dgcgw_nazwa.FieldName = "gw_nazwa";
            dgcgw_nazwa.Caption = "Nazwa";
            dgcgw_nazwa.OptionsColumn.ReadOnly = true;
            dgcgw_nazwa.Visible = true;
            dgcgw_nazwa.VisibleIndex = 1;

            // dgcgw_typ
            dgcgw_typ.Name = "colgw_typ";
            // Bound but hidden; nothing in this form reads it.
            dgcgw_typ.FieldName = "gw_typ";
            dgcgw_typ.OptionsColumn.ReadOnly = true;
            dgcgw_typ.Visible = false;
            dgcgw_typ.VisibleIndex = -1;

            // dgcgw_podstawowy
            dgcgw_podstawowy.Name = "colgw_podstawowy";
            dgcgw_podstawowy.FieldName = "gw_podstawowy";
            dgcgw_podstawowy.Caption = "Podstawowy";
            dgcgw_podstawowy.Width = 27;
            dgcgw_podstawowy.OptionsColumn.ReadOnly = true;
            dgcgw_podstawowy.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            dgcgw_podstawowy.Visible = true;
            dgcgw_podstawowy.VisibleIndex = 4;
            // dgcgw_domyslny
            dgcgw_domyslny.Name = "colgw_domyslny";
            dgcgw_domyslny.FieldName = "gw_domyslny";
            dgcgw_domyslny.Caption = "Domyślny";
            dgcgw_domyslny.Width = 27;
            dgcgw_domyslny.OptionsColumn.ReadOnly = true;
            dgcgw_domyslny.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            dgcgw_domyslny.Visible = true;
            dgcgw_domyslny.VisibleIndex = 3;

            // dgcgw_typNazwa
            dgcgw_typNazwa.Name = "colgw_typNazwa";
            dgcgw_typNazwa.FieldName = "gw_typNazwa";
            dgcgw_typNazwa.Caption = "Zasięg";
            dgcgw_typNazwa.OptionsColumn.ReadOnly = true;
            dgcgw_typNazwa.Visible = true;
            dgcgw_typNazwa.VisibleIndex = 4;
            dgcgw_typNazwa.Width = 25;


            this.grvWarianty.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                            dgcBiezacy,
                            dgcgw_id,
                            dgcgw_nazwa,
                            dgcgw_typ,
                            dgcgw_podstawowy,
                            dgcgw_domyslny,
                dgcgw_typNazwa});


        }

        

        private void Dodaj()
        {

            int vrlGwId = 0;
            // A new variant is seeded from the base variant, the row whose gw_podstawowy is true,
            // not from the focused row; such a row must exist, since Find returns -1 when there is
            // no match.
            vrlGwId = (int)((DataRowView)vrcBindingSource[vrcBindingSource.Find("gw_podstawowy",true)]).Row["gw_id"];
            Pokaz(vrlGwId, true);
        }

        private void Edytuj()
        {
            if (vrcBindingSource.Current != null)
            {
                int vrlGwId = (int)((DataRowView)vrcBindingSource.Current).Row["gw_id"];
                Pokaz(vrlGwId, false);
            }
        }

        private void Pokaz(int vrpGwId, bool vrpNowy)
        {
            // vrpNowy picks Dodaj or Edytuj below, and vrpGwId is the existing variant that the
            // new or edited one starts from.
            Cl_Wariant vrlWariant = new Cl_Wariant(vrpGwId, vrpNowy, Cl_Wspolna.vrsUzytkownikId);
            // The edited variant is given the same Grid as the list's owner object.
            vrlWariant.Grid = vrcGrid.Grid;
            if (vrpNowy)
            {
                vrlWariant.Dodaj();
            }
            else
            {
                vrlWariant.Edytuj();
            }
            // Reloads after the dialog so that added or renamed rows show up with the same row
            // still focused.
            Zaladuj();
        }

        private void Usun()
        {
            if (vrcBindingSource.Current != null)
            {
                int vrlGwId = (int)((DataRowView)vrcBindingSource.Current).Row["gw_id"];
                // Built with vrpNowy false, so it refers to the existing variant with this id.
                Cl_Wariant vrlWariant = new Cl_Wariant(vrlGwId, false, Cl_Wspolna.vrsUzytkownikId);
                vrlWariant.Usun();
                Zaladuj();
            }
        }

        private void Powiel()
        {
            if (vrcBindingSource.Current != null)
            {
                int vrlGwId = (int)((DataRowView)vrcBindingSource.Current).Row["gw_id"];
                // Takes the same path as Dodaj, but is seeded from the focused row instead of the
                // base variant.
                Pokaz(vrlGwId, true);
            }
        }

        private void btnWariantDodaj_Click(object sender, EventArgs e)
        {
            Dodaj();
        }

        private void btnWariantEdytuj_Click(object sender, EventArgs e)
        {
            Edytuj();
        }

        private void btnWariantUsun_Click(object sender, EventArgs e)
        {
            Usun();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void grcWarianty_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a left double-click opens the editor.
            if (e.Button == MouseButtons.Left)
            {
                // Control.MousePosition is in screen coordinates, so it is converted to the grid's
                // client coordinates before hit-testing.
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo vrlInfo = grvWarianty.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));
                // Negative handles are not data rows, such as a click on the header or on empty
                // space, so these are ignored.
                if (vrlInfo.RowHandle >= 0)
                {
                    // Reads the row under the pointer itself rather than BindingSource.Current.
                    int vrlGwId = (int)grvWarianty.GetDataRow(vrlInfo.RowHandle)["gw_id"];
                    Pokaz(vrlGwId, false);
                }
            }
        }


        private void UstawJakoBiezacy()
        {
            if (vrcBindingSource.Current != null)
            {
                int vrlGwId = (int)((DataRowView)vrcBindingSource.Current).Row["gw_id"];
                // Passes the selected id to the owner object and then reloads, so the Bieżący
                // column shows the change.
                vrcGrid.UstawBiezacyWariant(vrlGwId, true);
                Zaladuj();
            }
        }

        private void btnUstawJakoBiezacy_Click(object sender, EventArgs e)
        {
            UstawJakoBiezacy();
        }

        private void btnPowiel_Click(object sender, EventArgs e)
        {
            Powiel();
        }

      
      

        
    }
}
