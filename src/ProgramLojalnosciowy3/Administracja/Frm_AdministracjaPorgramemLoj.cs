/*
 * Edits the programme's settings and manages its product groups and users from one form. On load,
 * seven editors are filled from the shared Cl_Wspolna.vrsParametr list, and two tables that stay
 * bound to the form's binding sources are filled; saving writes the seven values back as text
 * through the same list. The add and edit buttons open Frm_Grupa or Frm_Uzytkownik modally with 0
 * or the selected id, and each dialog close or delete reloads that table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia;
using elmeTia.Administracja;

namespace ProgramLojalnosciowy3.Administracja
{
    /// <summary>
    /// Administration of the programme: its parameters, the points rules of product groups
    /// (Frm_Grupa) and the programme's users (Frm_Uzytkownik).
    /// </summary>
    public partial class Frm_AdministracjaPorgramemLoj : XtraForm
    {
        #region Pola prywatne

        /// <summary>
        /// Created once in the constructor and refilled in place by ZaladujGrupy, so the binding
        /// source, whose DataSource is set only once, keeps showing current data.
        /// </summary>
        private DS_Administracja.zzs_loj_GrupaWyjatekPobierzDataTable vrcGrupaDT;
        private DS_Administracja.zzs_loj_UzytkownikPobierzDataTable vrcUzytkownikDT;

        #endregion Pola prywatne

        public Frm_AdministracjaPorgramemLoj()
        {
            // The tables must exist before they are attached, and the binding sources only exist
            // once InitializeComponent has created them, hence this order.
            vrcGrupaDT = new DS_Administracja.zzs_loj_GrupaWyjatekPobierzDataTable();
            vrcUzytkownikDT = new DS_Administracja.zzs_loj_UzytkownikPobierzDataTable();
            InitializeComponent();
            zzslojGrupaWyjatekPobierzBindingSource.DataSource = vrcGrupaDT;
            zzslojUzytkownikPobierzBindingSource.DataSource = vrcUzytkownikDT;
        }

        private void Frm_AdministracjaPorgramemLoj_Load(object sender, EventArgs e)
        {
            ZaladujParametry();
            ZaladujGrupy();
            ZaladujUzytkownikow();
        }

        #region Parametry

        /// <summary>
        /// Returns null when the shared list has no parameter of that name; ZaladujParametry turns
        /// that null into 0 with ??, so a missing parameter shows as 0 or unchecked.
        /// </summary>
        private object WartoscParametru(string vrpNazwa)
        {
            Cl_Parametr vrlParametr = Cl_Wspolna.vrsParametr.Pobierz(vrpNazwa);
            return vrlParametr == null ? null : vrlParametr.Wartosc;
        }

        private void ZaladujParametry()
        {
            try
            {
                // The shared list is loaded once; Dodaj below keeps it in step with the database.
                if (Cl_Wspolna.vrsParametr.Ilosc == 0)
                {
                    Cl_Wspolna.vrsParametr.Zaladuj();
                }

                // All seven reads share one try block, so a stored value that cannot be converted,
                // such as text that is not a number, skips the remaining assignments and leaves
                // those editors as they were.
                frdecWartoscDokumentu.EditValue = Convert.ToDecimal(WartoscParametru("Wartosc dokumentu") ?? 0);
                frdecIloscPunktow.EditValue = Convert.ToDecimal(WartoscParametru("Ilosc punktow") ?? 0);
                // A flag counts as set only when its value converts to exactly 1: "1" checks the
                // box, while "0", "2" or a missing parameter leave it unchecked.
                frbitDomyslnePunkty.Checked = Convert.ToInt32(WartoscParametru("Domyslne punkty") ?? 0) == 1;
                frintPoleWlasne.EditValue = Convert.ToDecimal(Convert.ToInt32(WartoscParametru("Pole wlasne") ?? 0));
                frbitGenerujRW.Checked = Convert.ToInt32(WartoscParametru("Generuj RW") ?? 0) == 1;
                frintPoziomCen.EditValue = Convert.ToDecimal(Convert.ToInt32(WartoscParametru("Poziom Cen") ?? 0));
                frintMagazyn.EditValue = Convert.ToDecimal(Convert.ToInt32(WartoscParametru("Magazyn") ?? 0));
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }

        /// <summary>
        /// Saves one parameter as text through the shared list: an existing one is updated (its
        /// description kept), a missing one is added.
        /// </summary>
        private void ZapiszParametr(string vrpNazwa, string vrpWartosc)
        {
            Cl_Parametr vrlParametr = Cl_Wspolna.vrsParametr.Pobierz(vrpNazwa);
            // The description falls back to the parameter's name both when the parameter is not in
            // the list yet and when its description is null.
            string vrlOpis = (vrlParametr != null && vrlParametr.Opis != null) ? vrlParametr.Opis : vrpNazwa;

            Cl_Wspolna.vrsParametr.Dodaj(new Cl_Parametr(0, vrpNazwa, vrpWartosc, vrlOpis));
        }

        private void btnParametryZapisz_Click(object sender, EventArgs e)
        {
            // The seven saves run in sequence in one try block; if one throws, those before it are
            // already written, the rest are not, and the confirmation is not shown.
            try
            {
                // Whole numbers are stored without decimals, since the readers use Convert.ToInt32.
                ZapiszParametr("Wartosc dokumentu", Convert.ToDecimal(frdecWartoscDokumentu.EditValue ?? 0).ToString());
                ZapiszParametr("Ilosc punktow", Convert.ToDecimal(frdecIloscPunktow.EditValue ?? 0).ToString());
                ZapiszParametr("Domyslne punkty", frbitDomyslnePunkty.Checked ? "1" : "0");
                // If the editor holds a fractional number, Convert.ToInt32 rounds it to the
                // nearest integer with ties to even: 2.5 is saved as "2" and 3.5 as "4".
                ZapiszParametr("Pole wlasne", Convert.ToInt32(frintPoleWlasne.EditValue ?? 0).ToString());
                ZapiszParametr("Generuj RW", frbitGenerujRW.Checked ? "1" : "0");
                ZapiszParametr("Poziom Cen", Convert.ToInt32(frintPoziomCen.EditValue ?? 0).ToString());
                ZapiszParametr("Magazyn", Convert.ToInt32(frintMagazyn.EditValue ?? 0).ToString());

                Cl_Wspolna.Komunikat("Parametry zostały zapisane.");
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }

        #endregion Parametry

        #region Grupy towarów

        private void ZaladujGrupy()
        {
            try
            {
                DS_AdministracjaTableAdapters.zzs_loj_GrupaWyjatekPobierzTableAdapter vrlAdapter = new DS_AdministracjaTableAdapters.zzs_loj_GrupaWyjatekPobierzTableAdapter();
                vrlAdapter.Fill(vrcGrupaDT);
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }

        /// <summary>
        /// Returns the gr_id of the binding source's current row, or 0 when there is no current
        /// row, as with an empty list; edit and delete treat 0 as nothing selected.
        /// </summary>
        private int WybranaGrupa()
        {
            if (zzslojGrupaWyjatekPobierzBindingSource.Current == null)
            {
                return 0;
            }
            return ((DS_Administracja.zzs_loj_GrupaWyjatekPobierzRow)((DataRowView)zzslojGrupaWyjatekPobierzBindingSource.Current).Row).gr_id;
        }

        private void PokazGrupe(int vrpId)
        {
            Frm_Grupa vrlOkno = new Frm_Grupa(vrpId);
            vrlOkno.ShowDialog();
            ZaladujGrupy();
        }

        private void btnGrupaDodaj_Click(object sender, EventArgs e)
        {
            PokazGrupe(0);
        }

        private void btnGrupaEdytuj_Click(object sender, EventArgs e)
        {
            int vrlId = WybranaGrupa();
            if (vrlId > 0)
            {
                PokazGrupe(vrlId);
            }
        }

        private void btnGrupaUsun_Click(object sender, EventArgs e)
        {
            int vrlId = WybranaGrupa();
            // && short-circuits, so the question is asked only when a row is selected. The
            // Frm_Grupa built for the id is never shown; only its Zapisz(true) runs before the
            // list is reloaded.
            if (vrlId > 0 && Cl_Wspolna.Pytanie("Czy usunąć wybraną grupę?"))
            {
                new Frm_Grupa(vrlId).Zapisz(true);
                ZaladujGrupy();
            }
        }

        #endregion Grupy towarów

        #region Użytkownicy

        private void ZaladujUzytkownikow()
        {
            try
            {
                DS_AdministracjaTableAdapters.zzs_loj_UzytkownikPobierzTableAdapter vrlAdapter = new DS_AdministracjaTableAdapters.zzs_loj_UzytkownikPobierzTableAdapter();
                vrlAdapter.Fill(vrcUzytkownikDT);
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }

        private int WybranyUzytkownik()
        {
            if (zzslojUzytkownikPobierzBindingSource.Current == null)
            {
                return 0;
            }
            return ((DS_Administracja.zzs_loj_UzytkownikPobierzRow)((DataRowView)zzslojUzytkownikPobierzBindingSource.Current).Row).uz_id;
        }

        private void PokazUzytkownika(int vrpId)
        {
            Frm_Uzytkownik vrlOkno = new Frm_Uzytkownik(vrpId);
            vrlOkno.ShowDialog();
            ZaladujUzytkownikow();
        }

        private void btnUzytkownikDodaj_Click(object sender, EventArgs e)
        {
            PokazUzytkownika(0);
        }

        private void btnUzytkownikEdytuj_Click(object sender, EventArgs e)
        {
            int vrlId = WybranyUzytkownik();
            if (vrlId > 0)
            {
                PokazUzytkownika(vrlId);
            }
        }

        private void btnUzytkownikUsun_Click(object sender, EventArgs e)
        {
            int vrlId = WybranyUzytkownik();
            // Same guard as for groups: a positive uz_id from WybranyUzytkownik and a yes answer
            // are both needed before Frm_Uzytkownik(vrlId).Zapisz(true) runs and the users are
            // reloaded.
            if (vrlId > 0 && Cl_Wspolna.Pytanie("Czy usunąć wybranego użytkownika?"))
            {
                new Frm_Uzytkownik(vrlId).Zapisz(true);
                ZaladujUzytkownikow();
            }
        }

        #endregion Użytkownicy

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
