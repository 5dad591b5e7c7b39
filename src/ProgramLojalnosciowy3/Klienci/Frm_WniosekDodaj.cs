/*
 * Collects a contractor's address and contact data, a starting value and an initial point count,
 * and saves them through the stored procedure zzs_loj_WniosekZapisz. The constructor stores the
 * edit flag and contractor id. On load, the form fills the country and voivodeship lookups and
 * presets the point-conversion checkbox from the "Domyslne punkty" parameter. Wypelnij then fills
 * the fields, either from the saved entry (edit mode) or from the contractor's record (add mode).
 * Saving runs Kontrola first and calls Zapisz only when no field error is set; Zapisz reads back
 * the contractor id and, when adding, records the initial points. While the checkbox is ticked,
 * Przelicz recomputes the points from the starting value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elmeTia;

namespace ProgramLojalnosciowy3.Klienci
{
    public partial class Frm_WniosekDodaj : DevExpress.XtraEditors.XtraForm
    {
        #region Zmienne
        bool vrcEdycja;
        int vrcKhId;
        #endregion

        #region Konstruktor
        public Frm_WniosekDodaj(bool vrpEdycja, int vrpKhId)
        {
            InitializeComponent();
            vrcEdycja = vrpEdycja;
            vrcKhId = vrpKhId;
        }
        #endregion

        #region Załadowanie formatki
        private void Frm_WniosekDodaj_Load(object sender, EventArgs e)
        {
            try
            {
                // The lookups must be filled before Wypelnij assigns EditValue, so that the stored
                // ids resolve to display names.
                zzs_loj_PanstwoPobierzTableAdapter.Fill(dS_Klient.zzs_loj_PanstwoPobierz);
                zzs_loj_WojewodztwoPobierzTableAdapter.Fill(dS_Klient.zzs_loj_WojewodztwoPobierz);

                Cl_Wspolna.vrsParametr.Zaladuj();
                // The parameter text goes through int to bool, so "1" ticks the box and "0" clears
                // it. A non-numeric value throws into the catch below and skips the edit-mode
                // setup. Ticking the box raises CheckedChanged, which disables the points editor
                // and runs Przelicz.
                elmeTia.Administracja.Cl_Parametr vrTmpParametr = Cl_Wspolna.vrsParametr.Pobierz("Domyslne punkty");

                if (vrTmpParametr != null)
                {
                    frbitPrzeliczPunkty.Checked = Convert.ToBoolean(Convert.ToInt32(vrTmpParametr.Wartosc));
                }
                else
                {
                    frbitPrzeliczPunkty.Checked = false;
                }

                // Points are only written when adding, so in edit mode the point controls and
                // contractor selection are locked.
                if (vrcEdycja)
                {
                    frbitPrzeliczPunkty.Enabled = false;
                    frdecIloscPunktow.Enabled = false;
                    btnWyszukaj.Enabled = false;
                    Wypelnij();
                }
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }
        #endregion

        #region Wypelnij
        /// <summary>
        /// Loads field values from one of two queries, depending on the mode. Both branches take
        /// the first returned row.
        /// </summary>
        void Wypelnij()
        {
            try
            {
                if (vrcEdycja)
                {
                    zzs_loj_WniosekPobierzTableAdapter.Fill(dS_Klient.zzs_loj_WniosekPobierz, vrcKhId);
                    // If the query returns no rows, GetValue(0) throws and the catch below reports
                    // the error.
                    DS_Klient.zzs_loj_WniosekPobierzRow dr = (DS_Klient.zzs_loj_WniosekPobierzRow) dS_Klient.zzs_loj_WniosekPobierz.Select().GetValue(0);
                    frtxtNumerKarty.Text = dr.kh_Symbol;
                    // Line breaks are replaced so the name fits a single-line editor, e.g.
                    // "A\r\nB" becomes "A B".
                    frtxtNazwaKh.Text = dr.adr_Nazwa.Replace("\r\n", " ");
                    frtxtUlica.Text = dr.adr_Ulica;
                    frtxtNumerDomu.Text = dr.adr_NrDomu;
                    frtxtNumerMieszkania.Text = dr.adr_NrLokalu;
                    frtxtMiejscowosc.Text = dr.adr_Miejscowosc;
                    frtxtKodPocztowy.Text = dr.adr_Kod;
                    frtxtNIP.Text = dr.adr_NIP;
                    if (!dr.Isadr_IdWojewodztwoNull())
                    {
                        frintWojewodztwo.EditValue = dr.adr_IdWojewodztwo;
                    }
                    else
                    {
                        // A missing voivodeship becomes 0, which passes the null check in Kontrola
                        // and is sent as DBNull by Zapisz.
                        frintWojewodztwo.EditValue = 0;
                    }
                    frintPanstwo.EditValue = dr.adr_IdPanstwo;
                    frtxtNumerTelefonu.Text = dr.tel_Numer;
                    frtxtAdresEmail.Text = dr.kh_EMail;
                    frdecWartoscPoczatkowa.EditValue = dr.pu_ilosc;
                    if (!dr.Iswn_dataurNull())
                    {
                        frdatDataUrodzin.EditValue = dr.wn_dataur;
                    }
                    // The card number and starting value are fixed once saved; only the birth date
                    // stays editable.
                    frtxtNumerKarty.Properties.ReadOnly = true;
                    frdecWartoscPoczatkowa.Properties.ReadOnly = true;
                    frdatDataUrodzin.Properties.ReadOnly = false;
                }
                else
                {
                    DS_Klient.zzs_loj_KontrahentPobierzDataTable vrTmpTable = new DS_Klient.zzs_loj_KontrahentPobierzDataTable();
                    DS_KlientTableAdapters.zzs_loj_KontrahentPobierzTableAdapter vrTmpTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_KontrahentPobierzTableAdapter();
                    // Fill returns the row count, so an unknown contractor leaves every field as
                    // it was.
                    if (vrTmpTableAdapter.Fill(vrTmpTable, vrcKhId, 0, "", "", "") > 0)
                    {
                        DS_Klient.zzs_loj_KontrahentPobierzRow dr = (DS_Klient.zzs_loj_KontrahentPobierzRow)vrTmpTable.Select().GetValue(0);
                        frtxtNumerKarty.Text = dr.kh_Symbol;
                        frtxtNazwaKh.Text = dr.adr_NazwaPelna.Replace("\r\n", " ");
                        frtxtUlica.Text = dr.adr_Ulica;
                        frtxtNumerDomu.Text = dr.adr_NrDomu;
                        frtxtNumerMieszkania.Text = dr.adr_NrLokalu;
                        // When the house number is stored inside the street text, it is split out
                        // from there.
                        if (frtxtNumerDomu.Text.Length == 0) WyciagnijNrDomu(dr.adr_Ulica);
                        frtxtMiejscowosc.Text = dr.adr_Miejscowosc;
                        frtxtKodPocztowy.Text = dr.adr_Kod;
                        frtxtNIP.Text = dr.adr_NIP;
                        // Null ids leave the lookups at their current selection.
                        if (!dr.Isadr_IdWojewodztwoNull()) frintWojewodztwo.EditValue = dr.adr_IdWojewodztwo;
                        if (!dr.Isadr_IdPanstwoNull()) frintPanstwo.EditValue = dr.adr_IdPanstwo;
                        frtxtNumerTelefonu.Text = dr.adr_Telefon;
                        frtxtAdresEmail.Text = dr.kh_EMail;
                    }
                }
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }
        #endregion

        #region Wyciagnij numer domu
        /// <summary>
        /// Scans the words of the street from the second one, so the first word always stays in the
        /// street. The first word containing "/" is split into house and flat numbers. Otherwise
        /// the first word that parses to a non-zero integer becomes the house number. Non-numeric
        /// words throw in Convert.ToInt32 and are skipped by the empty catch. Example: "Długa 12/4"
        /// gives street "Długa", house "12", flat "4"; "Polna 7" gives "Polna" and "7".
        /// </summary>
        void WyciagnijNrDomu(string vrpUlica)
        {
            string[] vrTmpSplitStreet = vrpUlica.Split(' ');
            for (int i = 1; i < vrTmpSplitStreet.Length; i++)
            {
                try
                {
                    if (vrTmpSplitStreet[i].Contains("/"))
                    {
                        string[] vrTmpNrDomu = vrTmpSplitStreet[i].Split('/');
                        // Rebuilds the street from the words before position i, joined by single
                        // spaces.
                        frtxtUlica.Text = "";
                        for (int j = 0; j < i; j++)
                        {
                            frtxtUlica.Text += vrTmpSplitStreet[j] + " ";
                        }
                        frtxtUlica.Text = frtxtUlica.Text.Trim();
                        frtxtNumerDomu.Text = vrTmpNrDomu[0];
                        // With "12/" the split gives ["12", ""], so the flat number becomes empty.
                        frtxtNumerMieszkania.Text = vrTmpNrDomu[1];
                        break;
                    }
                    if (Convert.ToInt32(vrTmpSplitStreet[i]) != 0)
                    {
                        frtxtNumerDomu.Text = vrTmpSplitStreet[i];
                        frtxtUlica.Text = "";
                        for (int j = 0; j < i; j++)
                        {
                            frtxtUlica.Text += vrTmpSplitStreet[j] + " ";
                        }
                        frtxtUlica.Text = frtxtUlica.Text.Trim();
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }

        }
        #endregion

        #region BTN Wyszukaj
        /// <summary>
        /// A confirmed selection replaces the contractor id and refills every field. Cancelling
        /// changes nothing.
        /// </summary>
        private void btnWyszukaj_Click(object sender, EventArgs e)
        {
            Frm_KontrahentWybor frKontrahentWybor = new Frm_KontrahentWybor();
            if (DialogResult.OK == frKontrahentWybor.ShowDialog())
            {
                vrcKhId = frKontrahentWybor.KontrahentID;
                Wypelnij();
            }
        }
        #endregion

        #region Kontrola
        /// <summary>
        /// Returns nothing itself: it clears all errors, then marks each failing field on epvError,
        /// and the caller checks HasErrors.
        /// </summary>
        void Kontrola()
        {
            epvError.ClearErrors();

            // Card and duplicate-entry checks apply only when adding, since the card number is
            // read-only in edit mode.
            if (!vrcEdycja)
            {
                // An empty card number is reported; otherwise a non-zero result from
                // zzs_loj_KontrahentSprawdz marks the number as already used.
                if (frtxtNumerKarty.Text.Length == 0)
                {
                    epvError.SetError(frtxtNumerKarty, "Należy podać numer karty");
                    epvError.SetIconAlignment(frtxtNumerKarty, ErrorIconAlignment.MiddleRight);
                }
                else
                    if (Convert.ToInt32(klientQueriesTableAdapter1.zzs_loj_KontrahentSprawdz(frtxtNumerKarty.Text)) != 0)
                    {
                        epvError.SetError(frtxtNumerKarty, "Należy podać unikalny numer karty");
                        epvError.SetIconAlignment(frtxtNumerKarty, ErrorIconAlignment.MiddleRight);
                    }

                // A non-zero result means the selected contractor already has an entry.
                if (Convert.ToInt32(klientQueriesTableAdapter1.zzs_loj_KontrahentWniosekSprawdz(vrcKhId)) != 0)
                {
                    epvError.SetError(frtxtNazwaKh, "Dla wybranego kontrahenta został już dodany wniosek");
                    epvError.SetIconAlignment(frtxtNazwaKh, ErrorIconAlignment.MiddleRight);
                }
            }

            if (frtxtUlica.Text.Length == 0)
            {
                epvError.SetError(frtxtUlica, "Należy podać ulicę");
                epvError.SetIconAlignment(frtxtUlica, ErrorIconAlignment.MiddleRight);
            }

            if (frtxtKodPocztowy.Text.Length == 0)
            {
                epvError.SetError(frtxtKodPocztowy, "Należy podać kod pocztowy");
                epvError.SetIconAlignment(frtxtKodPocztowy, ErrorIconAlignment.MiddleRight);
            }

            if (frtxtMiejscowosc.Text.Length == 0)
            {
                epvError.SetError(frtxtMiejscowosc, "Należy podać miejscowość");
                epvError.SetIconAlignment(frtxtMiejscowosc, ErrorIconAlignment.MiddleRight);
            }

            // Only null is rejected here; 0 passes and is later saved as NULL.
            if (frintWojewodztwo.EditValue == null)
            {
                epvError.SetError(frintWojewodztwo, "Należy wybrać województwo");
                epvError.SetIconAlignment(frintWojewodztwo, ErrorIconAlignment.MiddleRight);
            }

            if (frintPanstwo.EditValue == null)
            {
                epvError.SetError(frintPanstwo, "Należy wybrać państwo");
                epvError.SetIconAlignment(frintPanstwo, ErrorIconAlignment.MiddleRight);
            }
        }
        #endregion
        #region Zapisz
        void Zapisz()
        {
            SqlConnection vrTmpPolaczenie = new SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);
            vrTmpPolaczenie.Open();
            try
            {
                SqlCommand vrTmpKomenda = vrTmpPolaczenie.CreateCommand();
                vrTmpKomenda.CommandType = CommandType.StoredProcedure;
                // The command timeout reuses the connection's timeout value.
                vrTmpKomenda.CommandTimeout = vrTmpPolaczenie.ConnectionTimeout;
                vrTmpKomenda.CommandText = "zzs_loj_WniosekZapisz";
                vrTmpKomenda.Parameters.Add("@wn_symbol", SqlDbType.VarChar, 20);
                vrTmpKomenda.Parameters.Add("@wn_nazwa", SqlDbType.VarChar, 255);
                vrTmpKomenda.Parameters.Add("@wn_ulica", SqlDbType.VarChar, 60);
                vrTmpKomenda.Parameters.Add("@wn_nrDomu", SqlDbType.VarChar, 10);
                vrTmpKomenda.Parameters.Add("@wn_nrLokalu", SqlDbType.VarChar, 10);
                vrTmpKomenda.Parameters.Add("@wn_kod", SqlDbType.VarChar, 8);
                vrTmpKomenda.Parameters.Add("@wn_miejscowosc", SqlDbType.VarChar, 40);
                vrTmpKomenda.Parameters.Add("@wn_woj_Id", SqlDbType.Int);
                vrTmpKomenda.Parameters.Add("@wn_pa_Id", SqlDbType.Int);
                vrTmpKomenda.Parameters.Add("@wn_nip", SqlDbType.VarChar, 20);
                vrTmpKomenda.Parameters.Add("@wn_nrTelefonu", SqlDbType.VarChar, 35);
                vrTmpKomenda.Parameters.Add("@wn_email", SqlDbType.VarChar, 255);
                vrTmpKomenda.Parameters.Add("@wn_dataUr", SqlDbType.DateTime, 8);
                vrTmpKomenda.Parameters.Add("@wartoscPoczatkowa", SqlDbType.Money);
                vrTmpKomenda.Parameters.Add("@kh_Id", SqlDbType.Int);
                vrTmpKomenda.Parameters.Add("@uz_id", SqlDbType.Int);
                vrTmpKomenda.Parameters.Add("@uznazwa", SqlDbType.VarChar, 50);
                vrTmpKomenda.Parameters.Add("@edycja", SqlDbType.Bit);
                vrTmpKomenda.Parameters.Add("@usun", SqlDbType.Bit);
                // Values are assigned by index, so these indices must follow the order of the Add
                // calls above.
                vrTmpKomenda.Parameters[0].Value = frtxtNumerKarty.Text;
                vrTmpKomenda.Parameters[1].Value = frtxtNazwaKh.Text;
                vrTmpKomenda.Parameters[2].Value = frtxtUlica.Text;
                vrTmpKomenda.Parameters[3].Value = frtxtNumerDomu.Text;
                vrTmpKomenda.Parameters[4].Value = frtxtNumerMieszkania.Text;
                vrTmpKomenda.Parameters[5].Value = frtxtKodPocztowy.Text;
                vrTmpKomenda.Parameters[6].Value = frtxtMiejscowosc.Text;
                // A voivodeship id of 0 is stored as NULL.
                vrTmpKomenda.Parameters[7].Value = Convert.ToInt32(frintWojewodztwo.EditValue) != 0 ? frintWojewodztwo.EditValue : DBNull.Value;
                vrTmpKomenda.Parameters[8].Value = Convert.ToInt32(frintPanstwo.EditValue);
                vrTmpKomenda.Parameters[9].Value = frtxtNIP.Text;
                vrTmpKomenda.Parameters[10].Value = frtxtNumerTelefonu.Text;
                vrTmpKomenda.Parameters[11].Value = frtxtAdresEmail.Text;
                // With no birth date chosen, DBNull is sent.
                vrTmpKomenda.Parameters[12].Value = frdatDataUrodzin.EditValue ?? DBNull.Value;
                // An empty starting value is sent as 0.
                vrTmpKomenda.Parameters[13].Value = frdecWartoscPoczatkowa.EditValue != null ? Convert.ToDecimal(frdecWartoscPoczatkowa.EditValue) : 0m;
                // InputOutput sends the current contractor id and receives the id the procedure
                // returns.
                vrTmpKomenda.Parameters[14].Direction = ParameterDirection.InputOutput;
                vrTmpKomenda.Parameters[14].Value = vrcKhId;
                vrTmpKomenda.Parameters[15].Value = Cl_Wspolna.vrsUzytkownikId;
                vrTmpKomenda.Parameters[16].Value = Cl_Wspolna.vrsUzytkownikNazwa;
                vrTmpKomenda.Parameters[17].Value = vrcEdycja;
                // The delete flag is always false from this form.
                vrTmpKomenda.Parameters[18].Value = false;
                vrTmpKomenda.ExecuteNonQuery();
                vrTmpPolaczenie.Close();
                // Output parameter values are already populated after ExecuteNonQuery, so they can
                // still be read after closing the connection.
                vrcKhId = Convert.ToInt32(vrTmpKomenda.Parameters[14].Value);
                if (!vrcEdycja)
                {
                    // Initial points are recorded only when adding and only if the points editor
                    // has a value. They use the id just returned by the procedure.
                    if (frdecIloscPunktow.EditValue != null)
                    {
                        Administracja.Cl_Punkty vrlPunkty = new Administracja.Cl_Punkty();
                        vrlPunkty.Ilosc = Convert.ToDecimal(frdecIloscPunktow.EditValue);
                        vrlPunkty.KhId = vrcKhId;
                        vrlPunkty.ObiektId = 0;
                        vrlPunkty.OddzialId = 0;
                        vrlPunkty.Opis = "Początkowa ilość punktów";
                        vrlPunkty.Typ = 2;
                        vrlPunkty.Zapisz(false, false);
                    }
                }

                // Setting DialogResult closes the modal form with OK. On an exception the form
                // stays open with the error shown.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                if (vrTmpPolaczenie.State == ConnectionState.Open) vrTmpPolaczenie.Close();
                Cl_Wspolna.Blad(ex.Message);
            }
        }
        #endregion

        #region btnZapisz_Click
        /// <summary>
        /// Validation must run first; any field error prevents the save.
        /// </summary>
        private void btnZapisz_Click(object sender, EventArgs e)
        {
            Kontrola();
            if (!epvError.HasErrors) Zapisz();
        }
        #endregion

        #region btnAnuluj_Click
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Przelicz
        /// <summary>
        /// Points are floor(starting value / "Wartosc dokumentu") * "Ilosc punktow", then converted
        /// to int. Example: starting value 250, document value 100 and 5 points give floor(2.5) =
        /// 2, so 10 points. A missing or zero document value leaves the points editor unchanged.
        /// The parameters are reloaded on each call.
        /// </summary>
        void Przelicz()
        {
            Cl_Wspolna.vrsParametr.Zaladuj();
            decimal vrmdWartoscDokumentu = 0;
            decimal vrmdIloscPunktow = 0;
            elmeTia.Administracja.Cl_Parametr vrTmpParametr = Cl_Wspolna.vrsParametr.Pobierz("Wartosc dokumentu");

            if (vrTmpParametr != null)
            {
                vrmdWartoscDokumentu = Convert.ToDecimal(vrTmpParametr.Wartosc);
            }
            else
            {
                vrmdWartoscDokumentu = 0;
            }

            vrTmpParametr = Cl_Wspolna.vrsParametr.Pobierz("Ilosc punktow");

            if (vrTmpParametr != null)
            {
                vrmdIloscPunktow = Convert.ToDecimal(vrTmpParametr.Wartosc);
            }
            else
            {
                vrmdIloscPunktow = 0;
            }

            // Checking the divisor here avoids a division by zero.
            if (frdecWartoscPoczatkowa.EditValue != null && vrmdWartoscDokumentu != 0)
            {
                frdecIloscPunktow.EditValue = Convert.ToInt32(decimal.Floor(Convert.ToDecimal(frdecWartoscPoczatkowa.EditValue) / vrmdWartoscDokumentu) * vrmdIloscPunktow);
            }

        }
        #endregion

        #region Events
        /// <summary>
        /// Ticked means the points are computed and locked; unticked allows manual entry and keeps
        /// the last computed value.
        /// </summary>
        private void frbitPrzeliczPunkty_CheckedChanged(object sender, EventArgs e)
        {
            if (frbitPrzeliczPunkty.Checked)
            {
                frdecIloscPunktow.Enabled = false;
                Przelicz();
            }
            else
            {
                frdecIloscPunktow.Enabled = true;
            }
        }

        private void frdecWartoscPoczatkowa_EditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToDecimal treats an empty value as 0, so only negative values are flipped.
            // Assigning EditValue raises this event again once, now with the positive value.
            if (Convert.ToDecimal(frdecWartoscPoczatkowa.EditValue) < 0) frdecWartoscPoczatkowa.EditValue = -Convert.ToDecimal(frdecWartoscPoczatkowa.EditValue);

            // Keeps the computed points in step with every change to the starting value.
            if (frbitPrzeliczPunkty.Checked) Przelicz();
        }
        #endregion
    }
}
