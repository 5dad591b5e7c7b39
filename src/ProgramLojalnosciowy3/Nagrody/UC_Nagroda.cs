/*
 * Shows rewards in a grid and lets the user add, edit, delete and view the issue history of each
 * one; in issuing mode it passes the chosen reward to the parent form. Rows come from the table
 * adapter into dS_Nagroda, then through zztlojNagrodaBindingSource to grcNagroda. Zaladuj runs on
 * Load and again after each successful add, edit or delete, so the grid always reflects the
 * database. Before the parent form's Zapisz is called, vrcNagrodaId and vrcNagrodaNazwa are set
 * from the selected row; NagrodaId and NagrodaNazwa expose them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using elmeTia;
using System.Data.SqlClient;

namespace ProgramLojalnosciowy3.Nagrody
{
    public partial class UC_Nagroda : UC_Obiekt
    {
        #region Pola prywatne

        // głowny obiekt głowny
        private int vrcNagrodaId = 0;

        private string vrcNagrodaNazwa;

        private int vrcKhId;

        /// <summary>
        /// Points the customer has. When null, no shortfall is worked out and the "Brakuje punktów"
        /// column is hidden.
        /// </summary>
        private int? vrcIloscPunktow;

        #endregion Pola prywatne

        /// <summary>
        /// When true, double-clicking a row asks to issue that reward instead of opening the
        /// editor.
        /// </summary>
        public bool CzyWybrac
        {
            get { return vrcCzyWybrac; }
            set { vrcCzyWybrac = value; }
        }

        private bool vrcCzyWybrac = false;

        /// <summary>
        /// vrpWydawanie makes the issue button visible; the designer sets it to Never, so without
        /// this flag it stays hidden.
        /// </summary>
        public UC_Nagroda(bool vrpWydawanie, int vrpKhId, int? vrpIloscPunktow)
        {
            vrcKhId = vrpKhId;
            vrcIloscPunktow = vrpIloscPunktow;
            vrcModulNazwa = "Nagrody";
            this.InitializeComponent();
            // grcNagroda exists only after InitializeComponent, so the grid variant for the
            // current user is loaded after that call.
            vrcGrid = new elmeTia.Warianty.Cl_Wariant(1, Cl_Wspolna.vrsUzytkownikId);
            vrcGrid.Zaladuj(this.grcNagroda);

            if (vrpWydawanie)
            {
                ttbWydaj.Visibility = BarItemVisibility.Always;      
            }

            if (vrpIloscPunktow == null)
            {
                grvNagroda.Columns["na_ilebrakuje"].Visible = false;
            }
        }
        
        #region Zdarzenia

        private void UC_Nagroda_Load(object sender, EventArgs e)
        {
            Zaladuj();
        }

        #endregion Zdarzenia

        public override DevExpress.XtraBars.BarManager ZwrocBarManagera()
        {
            return barManager1;
        }

        /// <summary>
        /// Puts the binding source's row count in the status bar, e.g. 12 rows give "Rekordów: 12".
        /// </summary>
        public override void Odswiez()
        {
            tblRekordow.Caption = "Rekordów: " + this.zztlojNagrodaBindingSource.Count.ToString();
        }

        public override void Eksport()
        {
            Eksport(grcNagroda, true);
        }

        #region Metody prywatne

        /// <summary>
        /// ClearBeforeFill is set, so each call replaces the rows instead of appending to them. Any
        /// error is shown as a message and is not rethrown.
        /// </summary>
        private void Zaladuj()
        {
            try
            {
                zzs_loj_NagrodaPobierzTableAdapter.Fill(dS_Nagroda.zzs_loj_NagrodaPobierz, 0);

                // Only rewards that cost more than the customer's balance get a shortfall. For
                // example, a 500-point reward with a balance of 320 gets "180"; rewards the
                // customer can afford keep the value returned by the fill.
                if (vrcIloscPunktow != null)
                {
                    foreach (DS_Nagroda.zzs_loj_NagrodaPobierzRow row in this.dS_Nagroda.zzs_loj_NagrodaPobierz)
                    {
                        if (row.na_iloscpkt > vrcIloscPunktow)
                        {
                            row.na_ilebrakuje = ((int)(row.na_iloscpkt - (int)vrcIloscPunktow)).ToString ();
                        }
                    }
                }

                Odswiez();       
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }

        /// <summary>
        /// In edit mode there must be a current row, and its na_id goes to the dialog; add mode
        /// passes 0. The list is reloaded only when the dialog returns OK, and the dialog is
        /// disposed either way.
        /// </summary>
        private void PokazNagrode(bool vrpEdycja)
        {
            if (vrpEdycja)
            {
                if (zztlojNagrodaBindingSource.Position > -1)
                {
                    vrcNagrodaId = ((DS_Nagroda.zzs_loj_NagrodaPobierzRow)((System.Data.DataRowView)zztlojNagrodaBindingSource.Current).Row).na_id;

                    Frm_NagrodaDodaj frmNagroda = new Frm_NagrodaDodaj(vrpEdycja, vrcNagrodaId);

                    if (DialogResult.OK == frmNagroda.ShowDialog())
                    {
                        Zaladuj();
                    }
                    frmNagroda.Dispose();
                }
            }
            else
            {
                Frm_NagrodaDodaj frmNagroda = new Frm_NagrodaDodaj(vrpEdycja, 0);

                if (DialogResult.OK == frmNagroda.ShowDialog())
                {
                    Zaladuj();
                }
                frmNagroda.Dispose();
            }
        }

        #endregion Metody prywatne

        #region Zdarzenia przycisków na pasku narzędziowym

        private void ttbDodajNagrode_ItemClick(object sender, ItemClickEventArgs e)
        {
            PokazNagrode(false);
        }

        /// <summary>
        /// Stores the current row's id and name before calling Zapisz. ParentForm must be a
        /// Frm_NagrodaWydaj, or the cast throws.
        /// </summary>
        private void ttbWydajNagrode_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (zztlojNagrodaBindingSource.Position > -1)
            {
                vrcNagrodaId = ((DS_Nagroda.zzs_loj_NagrodaPobierzRow)((System.Data.DataRowView)zztlojNagrodaBindingSource.Current).Row).na_id;
                vrcNagrodaNazwa = ((DS_Nagroda.zzs_loj_NagrodaPobierzRow)((System.Data.DataRowView)zztlojNagrodaBindingSource.Current).Row).na_nazwa;

                ((Frm_NagrodaWydaj)this.ParentForm).Zapisz();
            }
        }

        private void ttbPokazNagrode_ItemClick(object sender, ItemClickEventArgs e)
        {
            PokazNagrode(true);
        }

        #endregion Zdarzenia przycisków na pasku narzędziowym

        /// <summary>
        /// Hit-testing turns the screen mouse position into grid coordinates. RowHandle is negative
        /// for non-data rows such as the auto-filter row, so only real rows react.
        /// </summary>
        private void grcNagroda_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo vrlHitInfo = grvNagroda.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));

                if (vrlHitInfo.RowHandle >= 0)
                {    
                    // The id comes from the row that was hit, while the name below comes from the
                    // binding source's current row.
                    vrcNagrodaId = ((DS_Nagroda.zzs_loj_NagrodaPobierzRow)grvNagroda.GetDataRow(vrlHitInfo.RowHandle)).na_id;

                    if (!vrcCzyWybrac)
                    {
                        PokazNagrode(true);
                    }
                    else 
                    {
                        if (Cl_Wspolna.Pytanie("Czy na pewno wydać nagrodę?"))
                        {
                            vrcNagrodaNazwa = ((DS_Nagroda.zzs_loj_NagrodaPobierzRow)((System.Data.DataRowView)zztlojNagrodaBindingSource.Current).Row).na_nazwa;

                            ((Frm_NagrodaWydaj)this.ParentForm).Zapisz();
                        }
                    }
                }
            }
        }

        #region Historia nagrody

        /// <summary>
        /// Opens the issue history of the current reward as a modal dialog and disposes it
        /// afterwards; it does nothing when no row is current.
        /// </summary>
        private void ttbHistoria_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (zztlojNagrodaBindingSource.Current != null)
            {
                vrcNagrodaId = ((DS_Nagroda.zzs_loj_NagrodaPobierzRow)((System.Data.DataRowView)zztlojNagrodaBindingSource.Current).Row).na_id;

                Frm_NagrodaHistoriaKh frmHistoriaKh = new Frm_NagrodaHistoriaKh(vrcNagrodaId);

                frmHistoriaKh.ShowDialog();
                frmHistoriaKh.Dispose();
            }
        }

        public int NagrodaId
        {
            get { return vrcNagrodaId; }
        }

        public string NagrodaNazwa
        {
            get { return vrcNagrodaNazwa; }
        }

        #endregion Historia nagrody


        private void ttbUsunNagrode_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (zztlojNagrodaBindingSource.Position > -1)
            {
                if (Cl_Wspolna.Pytanie("Czy usunąć nagrodę?"))
                {
                    SqlConnection vrlPolaczenie = null;

                    try
                    {
                        DS_Nagroda.zzs_loj_NagrodaPobierzRow vrlWiersz = ((DS_Nagroda.zzs_loj_NagrodaPobierzRow)((System.Data.DataRowView)zztlojNagrodaBindingSource.Current).Row);

                        vrlPolaczenie = new SqlConnection(ProgramLojalnosciowy3.Properties.Settings.Default.elmeTiaConnectionString);

                        vrlPolaczenie.Open();

                        SqlCommand vrlKomenda = new SqlCommand();

                        vrlKomenda.Connection = vrlPolaczenie;
                        vrlKomenda.CommandType = CommandType.Text;
                        vrlKomenda.Parameters.AddWithValue("@na_id", vrlWiersz.na_id);

                        vrlKomenda.CommandText = "SELECT ISNULL(COUNT(nh_id), 0) AS nh_id FROM zzt_loj_NagrodaHistoria WHERE (nh_na_id = @na_id )";

                        int vrlIloscWydan = Convert.ToInt32(vrlKomenda.ExecuteScalar());

                        if (vrlIloscWydan == 0)
                        {
                            vrlKomenda.CommandText = "DELETE FROM zzt_loj_Nagroda WHERE na_id = @na_id";

                            vrlKomenda.ExecuteNonQuery();

                            Zaladuj();
                        }
                        else
                        {
                            Cl_Wspolna.Blad("Nagroda została wydana. Nie można jej usunąć. Szczegółowe informacje znajdują się w historii wydań.");
                        }
                    }
                    catch (Exception ex)
                    {
                        Cl_Wspolna.Blad(ex.Message);
                    }
                    finally
                    {
                        if (vrlPolaczenie != null && vrlPolaczenie.State == ConnectionState.Open)
                        {
                            vrlPolaczenie.Close();
                        }
                    }
                }
            }
        }
    }
}
