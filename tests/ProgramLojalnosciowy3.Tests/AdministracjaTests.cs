/*
 * Drives the program's administration dialog, its settings window and its connection window
 * against the test database. Each test opens a form and reaches its controls by field name through
 * the Okna helpers. Before the click that raises a dialog, a test queues that dialog's answers
 * with Potem. It then checks the form's own lists, the message texts collected in Teksty, and the
 * rows read back with Skalar. Tests that change shared rows put them back or delete them in
 * finally blocks, so each test sees the same starting data.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using elmeTia;
using elmeTia.Administracja;
using ProgramLojalnosciowy3.Administracja;
using Xunit;
using static ProgramLojalnosciowy3.Tests.Okna;

namespace ProgramLojalnosciowy3.Tests
{
    // Programme administration (parameters, group rules, users); settings and Frm_Podlaczenie.
    public class AdministracjaTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. It resets
        /// shared state with Wyczysc and points the program's shared connection string at
        /// CiagPolaczenia.
        /// </summary>
        public AdministracjaTests()
        {
            Wyczysc();
            Cl_Wspolna.vrsCiagPolaczenia = CiagPolaczenia;
        }

        // Settings as the program opens them; no licence is present, so its load check is cancelled and refused.
        static Frm_Ustawienia Ustawienia()
        {
            // The answers are queued before Show because Show runs the form's load, which raises
            // the file dialog and then the message box.
            Potem(Plik(null), Klik("Nie"));
            Frm_Ustawienia zmOkno = new Frm_Ustawienia();
            zmOkno.Show();
            return zmOkno;
        }

        static Frm_AdministracjaPorgramemLoj Administracja()
        {
            Frm_AdministracjaPorgramemLoj zmOkno = new Frm_AdministracjaPorgramemLoj();
            zmOkno.Show();
            return zmOkno;
        }

        // Focuses the row of the list whose column has this value.
        static void Wybierz(Form vrpOkno, string vrpZrodlo, string vrpKolumna, object vrpWartosc)
        {
            BindingSource zmZrodlo = Pole<BindingSource>(vrpOkno, vrpZrodlo);
            // Equals compares boxed values, so vrpWartosc must have the column's exact type. For
            // an int column, a boxed long or decimal with the same number never matches.
            zmZrodlo.Position = zmZrodlo.Cast<DataRowView>().ToList().FindIndex(r => r[vrpKolumna].Equals(vrpWartosc));
        }

        static string Parametr(string vrpNazwa)
        {
            // Convert.ToString turns both a missing row (null) and a SQL NULL (DBNull) into an
            // empty string, so the assertions see text in every case.
            return Convert.ToString(Skalar("SELECT pa_wartosc FROM zzt_prm_Parametr WHERE pa_prid = 13 AND pa_nazwa = @p0", vrpNazwa));
        }

        // Sets three parameters in a newly opened dialog and saves them.
        static Frm_AdministracjaPorgramemLoj ZapiszParametry(object vrpWartosc, object vrpPole, bool vrpRW)
        {
            Frm_AdministracjaPorgramemLoj zmOkno = Administracja();
            Pole<CalcEdit>(zmOkno, "frdecWartoscDokumentu").EditValue = vrpWartosc;
            Pole<CalcEdit>(zmOkno, "frintPoleWlasne").EditValue = vrpPole;
            Pole<CheckEdit>(zmOkno, "frbitGenerujRW").Checked = vrpRW;
            // This OK answers the message shown after saving. The click below returns only once
            // that message is dismissed.
            Potem(Klik("OK"));
            Przycisk(zmOkno, "Zapisz parametry").PerformClick();
            return zmOkno;
        }

        [Fact]
        public void Administracja_zapisuje_parametry_ktore_wracaja_po_ponownym_otwarciu()
        {
            Frm_AdministracjaPorgramemLoj zmOkno = Administracja();
            // The values the dialog opened with are kept here, so the finally block can write them
            // back.
            object zmWartosc = Pole<CalcEdit>(zmOkno, "frdecWartoscDokumentu").EditValue, zmPole = Pole<CalcEdit>(zmOkno, "frintPoleWlasne").EditValue;
            bool zmRW = Pole<CheckEdit>(zmOkno, "frbitGenerujRW").Checked;
            zmOkno.Close();
            // Checks that the dialog loads the stored document value before anything is changed.
            Assert.Equal(Parametr("Wartosc dokumentu"), zmWartosc.ToString());
            try
            {
                // Writes the opposite of the current RW flag, so all three fields change whatever
                // the shipped values were.
                ZapiszParametry(25m, 4m, !zmRW).Close();
                Assert.Contains("Parametry zostały zapisane.", Teksty.Last());
                Assert.Equal("25", Parametr("Wartosc dokumentu"));
                Assert.Equal("4", Parametr("Pole wlasne"));
                // The flag is stored as text. If zmRW was false, the box was saved checked and "1"
                // must be stored.
                Assert.Equal(zmRW ? "0" : "1", Parametr("Generuj RW"));
                // Saving must update the existing parameter row rather than insert a second one
                // with the same name.
                Assert.Equal(1, Convert.ToInt32(Skalar("SELECT count(*) FROM zzt_prm_Parametr WHERE pa_prid = 13 AND pa_nazwa = 'Pole wlasne'")));

                // As after a new start: the shared list is read again from the database.
                Cl_Wspolna.vrsParametr = new Cl_Parametr();
                // With the shared parameter list rebuilt, the values shown now can only come from
                // the database.
                zmOkno = Administracja();
                Assert.Equal(25m, Pole<CalcEdit>(zmOkno, "frdecWartoscDokumentu").EditValue);
                Assert.Equal(4m, Pole<CalcEdit>(zmOkno, "frintPoleWlasne").EditValue);
                Assert.Equal(!zmRW, Pole<CheckEdit>(zmOkno, "frbitGenerujRW").Checked);
                zmOkno.Close();
            }
            finally
            {
                // The other tests count on the shipped parameters.
                ZapiszParametry(zmWartosc, zmPole, zmRW).Close();
            }
            // This line is reached only when the body passed, and it confirms that the restore in
            // finally took effect.
            Assert.Equal(zmWartosc.ToString(), Parametr("Wartosc dokumentu"));
        }

        [Fact]
        public void Administracja_dodaje_poprawia_i_usuwa_zasade_grupy_a_pustej_nie_zapisuje()
        {
            // Group 3 must already exist under the name Upominki and must have no rule yet. Single
            // below needs exactly one row after the add.
            const int zmGrupa = 3;
            Frm_AdministracjaPorgramemLoj zmOkno = Administracja();
            GroupControl zmGrupy = Pole<GroupControl>(zmOkno, "grpGrupy");
            DataTable zmLista = Pole<DataTable>(zmOkno, "vrcGrupaDT");
            int zmBledy = 0;
            // The handler first saves with nothing filled in and counts the fields marked with
            // errors. Three are expected, matching the three fields filled afterwards. It then
            // fills them and saves again, which must close the dialog so the click below returns.
            Potem(f =>
            {
                Przycisk(f, "Zapisz").PerformClick();
                zmBledy = Pole<DXErrorProvider>(f, "epvError").GetControlsWithError().Count;
                Pole<LookUpEdit>(f, "frintGrupa").EditValue = zmGrupa;
                Pole<CalcEdit>(f, "frdecWartosc").EditValue = 12.5m;
                Pole<CalcEdit>(f, "frdecIlosc").EditValue = 3m;
                Przycisk(f, "Zapisz").PerformClick();
            });
            Przycisk(zmGrupy, "Dodaj").PerformClick();
            Assert.Equal(3, zmBledy);
            // The filter becomes "gr_grt_Id = 3". Single fails if the add created no row or more
            // than one.
            DataRow zmWiersz = zmLista.Select("gr_grt_Id = " + zmGrupa).Single();
            // The unboxing cast needs the id column to hold Int32 values.
            int zmId = (int)zmWiersz["gr_id"];
            Assert.Equal("Upominki", zmWiersz["grt_Nazwa"]);
            Assert.Equal(3m, zmWiersz["gr_iloscPkt"]);

            // The edit dialog opens with the rule's values.
            decimal zmWartoscWOknie = 0;
            // The new rule is made the current row so that Edytuj opens it.
            Wybierz(zmOkno, "zzslojGrupaWyjatekPobierzBindingSource", "gr_id", zmId);
            Potem(f =>
            {
                zmWartoscWOknie = Convert.ToDecimal(Pole<CalcEdit>(f, "frdecWartosc").EditValue);
                Pole<CalcEdit>(f, "frdecIlosc").EditValue = 5m;
                Przycisk(f, "Zapisz").PerformClick();
            });
            Przycisk(zmGrupy, "Edytuj").PerformClick();
            Assert.Equal(12.5m, zmWartoscWOknie);
            // The new quantity must reach the database, and the form's DataTable must be refreshed
            // too.
            Assert.Equal(5m, Convert.ToDecimal(Skalar("SELECT gr_iloscpkt FROM zzt_loj_Grupa WHERE gr_grt_id = @p0", zmGrupa)));
            Assert.Equal(5m, zmLista.Select("gr_grt_Id = " + zmGrupa).Single()["gr_iloscPkt"]);

            Wybierz(zmOkno, "zzslojGrupaWyjatekPobierzBindingSource", "gr_id", zmId);
            // Tak answers the delete confirmation.
            Potem(Klik("Tak"));
            Przycisk(zmGrupy, "Usuń").PerformClick();
            Assert.Equal(0, Convert.ToInt32(Skalar("SELECT count(*) FROM zzt_loj_Grupa WHERE gr_grt_id = @p0", zmGrupa)));
            Assert.Empty(zmLista.Select("gr_grt_Id = " + zmGrupa));
            zmOkno.Close();
        }

        [Fact]
        public void Administracja_dodaje_poprawia_i_usuwa_uzytkownika_a_zlych_danych_nie_przyjmuje()
        {
            Frm_AdministracjaPorgramemLoj zmOkno = Administracja();
            GroupControl zmUzytkownicy = Pole<GroupControl>(zmOkno, "grpUzytkownicy");
            DataTable zmLista = Pole<DataTable>(zmOkno, "vrcUzytkownikDT");
            string zmBledy = "";
            // Fills every field and saves. It then appends the error texts now shown, joined by
            // "|" and closed by ";". Each attempt therefore adds one segment, and the segment is
            // empty when the save was accepted.
            Action<Form, string, string, string> Wpisz = (f, id, haslo, potw) =>
            {
                Pole<TextEdit>(f, "frtxtImie").Text = "Anna";
                Pole<TextEdit>(f, "frtxtNazwisko").Text = "Testowa";
                Pole<TextEdit>(f, "frtxtIdentyfikator").Text = id;
                Pole<TextEdit>(f, "frtxtHaslo").Text = haslo;
                Pole<TextEdit>(f, "frtxtHasloPot").Text = potw;
                Przycisk(f, "Zapisz").PerformClick();
                DXErrorProvider e = Pole<DXErrorProvider>(f, "epvError");
                zmBledy += string.Join("|", e.GetControlsWithError().Select(c => e.GetError(c))) + ";";
            };
            // Empty, then a confirmation that differs: refused; then saved, and the dialog is left with Anuluj.
            Potem(f => { Wpisz(f, "", "", ""); Wpisz(f, "adm_anna", "a1", "a2"); Wpisz(f, "adm_anna", "a1", "a1"); Przycisk(f, "Anuluj").PerformClick(); });
            Przycisk(zmUzytkownicy, "Dodaj").PerformClick();
            // Trace: the empty attempt gives three errors (identifier, password, confirmation).
            // The differing confirmation gives only the mismatch message. The accepted save gives
            // an empty segment, so the string ends with ";;".
            Assert.Equal("Należy wpisać identyfikator|Należy wpisać hasło|Należy wpisać hasło;Hasła się nie pokrywają;;", zmBledy);
            int zmId = (int)zmLista.Select("uz_identyfikator = 'adm_anna'").Single()["uz_id"];

            // A second user with the same identifier is refused.
            zmBledy = "";
            // The duplicate save is refused, so the dialog stays open and Anuluj is what closes
            // it.
            Potem(f => { Wpisz(f, "adm_anna", "b", "b"); Przycisk(f, "Anuluj").PerformClick(); });
            Przycisk(zmUzytkownicy, "Dodaj").PerformClick();
            Assert.Equal("Istnieje użytkownik o podanym identyfikatorze;", zmBledy);
            // Single proves the refused duplicate left no second row.
            Assert.Single(zmLista.Select("uz_identyfikator = 'adm_anna'"));

            // The edit dialog masks the password; cleared editors hold empty strings and are refused.
            string zmHasloWOknie = null;
            Wybierz(zmOkno, "zzslojUzytkownikPobierzBindingSource", "uz_id", zmId);
            Potem(f =>
            {
                // Collects the password text followed by both mask characters. "a1**" means the
                // stored password was loaded and both fields show "*".
                zmHasloWOknie = Pole<TextEdit>(f, "frtxtHaslo").Text + Pole<TextEdit>(f, "frtxtHaslo").MaskBox.PasswordChar + Pole<TextEdit>(f, "frtxtHasloPot").MaskBox.PasswordChar;
                foreach (string n in new[] { "frtxtIdentyfikator", "frtxtHaslo", "frtxtHasloPot" }) Pole<TextEdit>(f, n).EditValue = "";
                Przycisk(f, "Zapisz").PerformClick();
                // Three errors are expected, one for each emptied editor.
                zmBledy = Pole<DXErrorProvider>(f, "epvError").GetControlsWithError().Count + ";";
                Pole<TextEdit>(f, "frtxtIdentyfikator").Text = "adm_anna";
                Pole<TextEdit>(f, "frtxtHaslo").Text = Pole<TextEdit>(f, "frtxtHasloPot").Text = "a1";
                Pole<TextEdit>(f, "frtxtNazwisko").Text = "Poprawiona";
                Przycisk(f, "Zapisz").PerformClick();
                // Anuluj after the save shows that the edit was already stored, as the queries
                // below check.
                Przycisk(f, "Anuluj").PerformClick();
            });
            Przycisk(zmUzytkownicy, "Edytuj").PerformClick();
            Assert.Equal("a1**", zmHasloWOknie);
            Assert.Equal("3;", zmBledy);
            // The query joins identifier and password with "/", so one scalar checks both columns.
            Assert.Equal("adm_anna/a1", Skalar("SELECT uz_identyfikator || '/' || uz_haslo FROM zzt_loj_Uzytkownik WHERE uz_id = @p0", zmId));
            Assert.Equal("Poprawiona", Skalar("SELECT uz_nazwisko FROM zzt_loj_Uzytkownik WHERE uz_id = @p0", zmId));
            Assert.Equal("Poprawiona", zmLista.Select("uz_id = " + zmId).Single()["uz_nazwisko"]);

            Wybierz(zmOkno, "zzslojUzytkownikPobierzBindingSource", "uz_id", zmId);
            Potem(Klik("Tak"));
            Przycisk(zmUzytkownicy, "Usuń").PerformClick();
            // The row must be gone from the database and from the form's list alike.
            Assert.Equal(0, Convert.ToInt32(Skalar("SELECT count(*) FROM zzt_loj_Uzytkownik WHERE uz_id = @p0", zmId)));
            Assert.Empty(zmLista.Select("uz_id = " + zmId));
            zmOkno.Close();
        }

        [Fact]
        public void Ustawienia_bez_licencji_zostawiaja_etykiety_a_anulowany_plik_niczego_nie_zmienia()
        {
            Frm_Ustawienia zmOkno = Ustawienia();
            // Opening the window without a licence ends with the load-failure message.
            Assert.Contains("Nie udało się wczytać pliku licencji.", Teksty.Last());
            // With no licence read, the labels keep the designer's placeholder texts.
            Assert.Equal("labelControl1", Pole<LabelControl>(zmOkno, "lblFirma").Text);
            Assert.Equal("labelControl3", Pole<LabelControl>(zmOkno, "lblNIP").Text);

            // Tak confirms loading a new licence, and the file dialog that follows is cancelled.
            Potem(Klik("Tak"), Plik(null));
            Przycisk(zmOkno, "Wczytaj plik licencji").PerformClick();
            // Opening produced two texts, so index 2 is the confirmation and exactly one more
            // follows the cancelled file dialog.
            Assert.Equal(4, Teksty.Count);
            Assert.Contains("Czy na pewno wczytać nowy plik licencji?", Teksty[2]);
            // A cancelled file dialog must not leave a licence file next to the program.
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "licencja.txt")));
            zmOkno.Close();
        }

        [Fact]
        public void Ustawienia_otwieraja_wybor_bazy_wypelniony_z_ciagu_polaczenia()
        {
            // Start is changed only in memory. Reload in finally reads the stored settings again
            // and drops that change, even when the test fails.
            ProgramLojalnosciowy3.Properties.Settings.Default["Start"] = false;
            string zmSerwer = null, zmUzytkownik = null, zmFirmy = null;
            try
            {
                Frm_Ustawienia zmOkno = Ustawienia();
                // Tak confirms the switch. The handler then reads the database picker's fields and
                // closes it.
                Potem(Klik("Tak"), f =>
                {
                    zmSerwer = Pole<TextBox>(f, "frtxtSerwer").Text;
                    zmUzytkownik = Pole<TextBox>(f, "frtxtUzytkownik").Text;
                    zmFirmy = string.Join(",", Pole<ListBoxControl>(f, "lstFirma").Items.Cast<object>());
                    f.Close();
                });
                Przycisk(zmOkno, "Wybierz bazę danych").PerformClick();
                zmOkno.Close();
            }
            finally
            {
                ProgramLojalnosciowy3.Properties.Settings.Default.Reload();
            }
            Assert.Contains("Czy na pewno przejść do zmiany bazy danych?", Teksty[2]);
            // The expected values come from the same connection string. The joined list must equal
            // InitialCatalog, so the picker must list exactly one database.
            var zmCiag = new System.Data.SqlClient.SqlConnectionStringBuilder(CiagPolaczenia);
            Assert.Equal(zmCiag.DataSource + "/" + zmCiag.UserID + "/" + zmCiag.InitialCatalog, zmSerwer + "/" + zmUzytkownik + "/" + zmFirmy);
        }

        [Fact]
        public void Ustawienia_wykonuja_plik_sql_a_blednego_nie()
        {
            string zmZly = Path.Combine(Path.GetTempPath(), "admin_zly.sql"), zmDobry = Path.Combine(Path.GetTempPath(), "admin_dobry.sql");
            // The statement gives three values for two columns, so it fails and no row with prid
            // 99 may be left.
            File.WriteAllText(zmZly, "INSERT INTO zzt_prm_Parametr (pa_nazwa, pa_prid) VALUES ('Test polecenia', 99, 'nadmiar');");
            // Two statements in one file: a stored "2" shows that the insert and then the update
            // both ran, in that order.
            File.WriteAllText(zmDobry, "INSERT INTO zzt_prm_Parametr (pa_nazwa, pa_wartosc, pa_prid) VALUES ('Test polecenia', '1', 99);\nUPDATE zzt_prm_Parametr SET pa_wartosc = '2' WHERE pa_prid = 99;");
            Frm_Ustawienia zmOkno = Ustawienia();
            try
            {
                // Tak confirms, Plik chooses the script, and OK dismisses the result message.
                Potem(Klik("Tak"), Plik(zmZly), Klik("OK"));
                Przycisk(zmOkno, "Wykonaj polecenie").PerformClick();
                Assert.Contains("Polecenie nie zostało wykonane.", Teksty.Last());
                Assert.Equal(0, Convert.ToInt32(Skalar("SELECT count(*) FROM zzt_prm_Parametr WHERE pa_prid = 99")));

                Potem(Klik("Tak"), Plik(zmDobry), Klik("OK"));
                Przycisk(zmOkno, "Wykonaj polecenie").PerformClick();
                Assert.Contains("Polecenie zostało wykonane.", Teksty.Last());
                Assert.Equal("2", Skalar("SELECT pa_wartosc FROM zzt_prm_Parametr WHERE pa_prid = 99"));
            }
            finally
            {
                // Removes the prid 99 rows even when an assertion failed, so a rerun starts clean.
                Skalar("DELETE FROM zzt_prm_Parametr WHERE pa_prid = 99");
                zmOkno.Close();
            }
        }

        [Fact]
        public void Podlaczenie_otwiera_wybor_bazy_i_licencji_a_zamkniecie_potwierdza()
        {
            string zmWybor = null;
            // Zamknij refused first; then the licence file dialog cancelled, the picker closed, and Zamknij closes without asking.
            Potem(f => { foreach (string p in new[] { "Zamknij", "Wczytaj plik licencji", "Wybierz bazę danych", "Zamknij" }) Przycisk(f, p).PerformClick(); },
                Klik("Nie"), Plik(null),
                f => { zmWybor = f.GetType().Name; f.Close(); });
            // The queued answers are used up during this call, so every assertion below sees their
            // effects.
            Cl_Wspolna.WczytajPodmiotLicencje();
            Assert.Contains("Na pewno zamknąć?", Teksty[1]);
            Assert.Equal(4, Teksty.Count);
            Assert.Equal("Frm_Start2", zmWybor);
            // The first text starts with the program name, followed by a colon.
            Assert.Equal(Cl_Wspolna.vrsProgramNazwa, Teksty[0].Split(':')[0]);
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "licencja.txt")));
        }
    }
}
