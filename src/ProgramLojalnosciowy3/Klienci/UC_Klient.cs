/*
 * Lists customers in a grid bound to a typed dataset and drives modal dialogs for the selected
 * row. The constructor applies a saved grid layout, and Load fills the dataset through Zaladuj and
 * Odswiez. Toolbar, context-menu and double-click handlers read kh_Id, and sometimes Ilosc, from
 * the current row and store kh_Id in vrcKhId. They then open a dialog and reload the grid, usually
 * only when it returns OK. UsunKlienta deletes the customer's rows from two tables inside one SQL
 * transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ProgramLojalnosciowy3.Klienci
{
    public partial class UC_Klient : elmeTia.UC_Obiekt
    {
        /// <summary>
        /// Id of the customer last acted on, 0 until a row is picked; PokazDziennik reads this
        /// field, so every caller sets it just before the call.
        /// </summary>
        int vrcKhId = 0;

        public UC_Klient()
        {
            vrcModulNazwa = "Klient";

            InitializeComponent();

            // Must follow InitializeComponent, since grcKlienci is only created there; the layout
            // variant is keyed by 1 and the current user id.
            vrcGrid = new elmeTia.Warianty.Cl_Wariant(1, elmeTia.Cl_Wspolna.vrsUzytkownikId);
            vrcGrid.Zaladuj(grcKlienci);


        }

        private void UC_Klient_Load(object sender, EventArgs e)
        {
            Zaladuj();
        }

        /// <summary>
        /// Shared reload step for the dialog handlers; any exception is reported through Blad
        /// instead of reaching the caller.
        /// </summary>
        private void Zaladuj()
        {
            try
            {


                Odswiez();

            }
            catch (Exception ex)
            {
                elmeTia.Cl_Wspolna.Blad(ex.Message);
            }
        }

        public override DevExpress.XtraBars.BarManager ZwrocBarManagera()
        {
            return barManager1;
        }

        public override void Odswiez()
        {
            try
            {
                // Refills the table with fixed zero and empty arguments; ClearBeforeFill is set in
                // the designer, so old rows are replaced rather than appended.
                zzs_loj_KlientPobierzTableAdapter.Fill(dS_Klient.zzs_loj_KlientPobierz, 0, "", "", "", "", 0, 0);
                // Counts the rows held by the binding source after the fill, e.g. 42 loaded rows
                // give "Rekordów: 42".
                tblRekordow.Caption = "Rekordów: " + zzslojKlientPobierzBindingSource.Count.ToString();
            }
            catch (Exception ex)
            {
                elmeTia.Cl_Wspolna.Blad(ex.Message);
            }
        }

        public override void Eksport()
        {
            Eksport(grcKlienci, true);
        }

        private void PokazDziennik()
        {
            // The customer id comes from vrcKhId, but the points value below comes from the
            // binding source's current row, so both must refer to the same customer.
            Frm_KlientDziennik frmKlientDziennik = new Frm_KlientDziennik(vrcKhId);
            frmKlientDziennik.PunktyKh = ((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).Ilosc;
            frmKlientDziennik.ShowDialog();
            // Refreshes whatever the dialog returned, because its result is not checked.
            Odswiez();
        }

        /// <summary>
        /// Edit mode needs a current row and passes its kh_Id, while add mode passes 0 and works
        /// with no selection; both reload only on OK.
        /// </summary>
        private void PokazWniosek(bool vrpEdycja)
        {
            if (vrpEdycja)
            {
                if (zzslojKlientPobierzBindingSource.Position > -1)
                {
                    vrcKhId = ((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).kh_Id;
                    Klienci.Frm_WniosekDodaj frmWniosekDodaj = new Klienci.Frm_WniosekDodaj(vrpEdycja, vrcKhId);
                    if (frmWniosekDodaj.ShowDialog() == DialogResult.OK)
                    {
                        Zaladuj();
                    }
                }
            }
            else
            {
                Klienci.Frm_WniosekDodaj frmWniosekDodaj = new Klienci.Frm_WniosekDodaj(vrpEdycja, 0);
                if (frmWniosekDodaj.ShowDialog() == DialogResult.OK)
                {
                    Zaladuj();
                }
            }


        }

        private void WydajNagrode()
        {
            if (zzslojKlientPobierzBindingSource.Position > -1)
            {
                vrcKhId = ((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).kh_Id;
                // If Ilosc has a fraction, the int cast below drops it toward zero, e.g. 12.7
                // points are passed as 12.
                Decimal vrlPunkty = ((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).Ilosc;
                Nagrody.Frm_NagrodaWydaj frm_NagrodaWydaj = new Nagrody.Frm_NagrodaWydaj(vrcKhId, (int)vrlPunkty);
               
                if (DialogResult.OK == frm_NagrodaWydaj.ShowDialog())
                {
                    Zaladuj();

                    // Shown only after an OK result and the reload that follows it.
                    elmeTia.Cl_Wspolna.Komunikat("Wydano nagrodę");
                }
            }
        }

        /// <summary>
        /// The flag picks the dialog: true opens the points correction, false the purchase-value
        /// correction; both need a current row.
        /// </summary>
        private void Koryguj(bool vrpKorygujPunkty)
        {
            if (zzslojKlientPobierzBindingSource.Position > -1)
            {
                vrcKhId = ((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).kh_Id;

                if (vrpKorygujPunkty)
                {
                    Frm_KlientKorygujPunkty frmKlientKorygujPunkty = new Frm_KlientKorygujPunkty(vrcKhId);

                    if (DialogResult.OK == frmKlientKorygujPunkty.ShowDialog())
                    {
                        Zaladuj();
                    }

                }
                else
                {
                    Frm_KlientWartoscKoryguj frm_KlientWartoscKoryguj = new Frm_KlientWartoscKoryguj(vrcKhId);

                    if (DialogResult.OK == frm_KlientWartoscKoryguj.ShowDialog())
                    {
                        Zaladuj();
                    }


                }
            }
        }

        private void UsunKlienta()
        {
            if (zzslojKlientPobierzBindingSource.Position > -1)
            {
                // Nothing is read or deleted unless the user confirms this question.
                if (elmeTia.Cl_Wspolna.Pytanie("Czy na pewno usunąć klienta z programu lojalnościowego?" + "\r\n" + "Operacja jest nieodwracalna!"))
                {
                    vrcKhId = ((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).kh_Id;
                    SqlConnection connection = new SqlConnection(elmeTia.Cl_Wspolna.vrsCiagPolaczenia);
                    SqlTransaction sqlTransaction = null;
                    try
                    {
                        connection.Open();
                        sqlTransaction = connection.BeginTransaction();
                        SqlCommand sqlCommand = connection.CreateCommand();
                        sqlCommand.CommandType = CommandType.Text;
                        // Reuses the connection's timeout value as the command's timeout.
                        sqlCommand.CommandTimeout = connection.ConnectionTimeout;
                        sqlCommand.Transaction = sqlTransaction;
                        // Point rows are removed first, then the customer row; both run in one
                        // transaction, so a failure in either leaves neither applied after the
                        // rollback below.
                        sqlCommand.CommandText = "DELETE FROM zzt_loj_Punkt WHERE (pu_kh_Id = @kh_Id)";
                        sqlCommand.Parameters.Add("@kh_Id", SqlDbType.VarChar, 20);
                        sqlCommand.Parameters[0].Value = vrcKhId;
                        sqlCommand.ExecuteNonQuery();
                        // The same command object keeps its @kh_Id parameter, so the second delete
                        // targets the same customer.
                        sqlCommand.CommandText = "DELETE FROM zzt_loj_Klient WHERE (kl_kh_Id = @kh_Id)";
                        sqlCommand.ExecuteNonQuery();
                        sqlTransaction.Commit();
                        connection.Close();
                        // Reloads only after the commit, so the deleted customer disappears from
                        // the grid.
                        Zaladuj();
                        elmeTia.Cl_Wspolna.Komunikat("Klient został usunięty");
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes whichever delete had already run. A transaction that was
                        // never begun, is committed or lost its broken connection has no Connection.
                        // The connection is closed here only if it is still open.
                        if (sqlTransaction != null && sqlTransaction.Connection != null)
                            sqlTransaction.Rollback();
                        if (connection.State == ConnectionState.Open)
                        {
                            connection.Close();
                        }
                        elmeTia.Cl_Wspolna.Blad(ex.Message);

                    }
                }
            }
        }

        /// <summary>
        /// Same action as mciPokazDziennik_ItemClick: nothing happens without a current row.
        /// </summary>
        private void ttbDziennik_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (zzslojKlientPobierzBindingSource.Position > -1)
            {
                vrcKhId = ((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).kh_Id;

                PokazDziennik();
            }
        }

        private void mciPokazDziennik_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (zzslojKlientPobierzBindingSource.Position > -1)
            {
                vrcKhId = ((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).kh_Id;

                PokazDziennik();
            }
        }

        private void grcKlienci_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which ShowPopup takes directly;
                // the menu opens even over empty grid space, and its items check the current row
                // themselves.
                frmMenuKontekstowe.ShowPopup(System.Windows.Forms.Control.MousePosition);
            }
        }

        private void ttbDodajWniosek_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PokazWniosek(false);
        }

        private void grcKlienci_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Control control = sender as Control;
                // CalcHitInfo needs grid-relative coordinates, so the screen cursor position is
                // converted with PointToClient first.
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi = grvKlienci.CalcHitInfo(control.PointToClient(Control.MousePosition));
                // Group rows, the auto-filter row and empty space give negative handles, so only
                // real data rows open the journal.
                if (ghi.RowHandle >= 0)
                {
                    // Takes the id from the clicked row handle rather than from the binding
                    // source's current row.
                    vrcKhId = ((DS_Klient.zzs_loj_KlientPobierzRow)grvKlienci.GetDataRow(ghi.RowHandle)).kh_Id;

                    PokazDziennik();
                }
            }
        }

        private void mciEdytujKlienta_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PokazWniosek(true);
        }

        private void ttbEdytujKlienta_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PokazWniosek(true);
        }

        private void mciWydajNagrode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WydajNagrode();
        }

        private void mciKorygujWartoscZakupow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Koryguj(false);
        }

        private void mciKorygujIloscPunktow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Koryguj(true);
        }

        private void ttbWydajNagode_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            WydajNagrode();
        }

        private void mciUsunKlienta_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UsunKlienta();
        }

        private void ttbNagrodaHistoria_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (zzslojKlientPobierzBindingSource.Position > -1)
            {
                // Passes kh_Id straight from the current row without storing it in vrcKhId.
                Nagrody.Frm_NagrodaHistoria frmNagrodaHistoria = new Nagrody.Frm_NagrodaHistoria(((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).kh_Id);
                frmNagrodaHistoria.PunktyKh = ((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).Ilosc;
                frmNagrodaHistoria.ShowDialog();
                // Refreshes unconditionally, since the dialog's result is not checked.
                Odswiez();
            }
        }

        private void mciTransakcjaDodaj_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (zzslojKlientPobierzBindingSource.Position > -1)
            {
                vrcKhId = ((DS_Klient.zzs_loj_KlientPobierzRow)((DataRowView)zzslojKlientPobierzBindingSource.Current).Row).kh_Id;
                Klienci.Frm_KlientTransakcjaDodaj frmKlientTransakcjaDodaj = new Klienci.Frm_KlientTransakcjaDodaj(vrcKhId);
                if (frmKlientTransakcjaDodaj.ShowDialog() == DialogResult.OK)
                {
                    Zaladuj();
                }
            }
        }

        private void ttbDodajGrupowo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the contractor picker in Tryb.Grupowy mode; no row selection is required, and
            // the grid is refreshed whatever the picker returns.
            Frm_KontrahentWybor frmKontrahentWybor = new Frm_KontrahentWybor(Tryb.Grupowy);
            frmKontrahentWybor.ShowDialog();
            Odswiez();
        }

    }
}
