/*
 * Drives the customers list UC_Klient and the dialogs its menus open through real WinForms and
 * DevExpress controls against the test database, checking both what the grid shows and what lands
 * in the tables. Each test seeds its own rows with Kontrahent and Klient, opens the list with
 * Lista, queues dialog steps wrapped by Wtedy through Potem, then clicks the menu item through
 * Menu, which rethrows any failure caught inside the dialog. Cl_Wspolna.vrsCiagPolaczenia is
 * shared static state: tests that switch it to BezSerwera put CiagPolaczenia back right after the
 * failing call, and the constructor resets it before every test.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Preview;
using elmeTia;
using ProgramLojalnosciowy3.Klienci;
using Xunit;
using static ProgramLojalnosciowy3.Tests.Okna;

namespace ProgramLojalnosciowy3.Tests
{
    // The customers list (UC_Klient) and the dialogs it opens.
    public class KlienciTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so Wyczysc and the connection and user
        /// settings on Cl_Wspolna are applied again before every test.
        /// </summary>
        public KlienciTests()
        {
            Wyczysc();
            Cl_Wspolna.vrsCiagPolaczenia = CiagPolaczenia;
            Cl_Wspolna.vrsUzytkownikId = 1;
            Cl_Wspolna.vrsUzytkownikNazwa = "Kowalski Jan";
        }

        // A Subiekt customer of the test's own (symbol "KT" + id).
        static int Kontrahent(string vrpUlica, string vrpNrDomu)
        {
            // The next id is max(kh_Id)+1, or 1 on an empty table thanks to coalesce; with ids up
            // to 41 the new customer gets 42 and symbol KT42, the symbol the tests search for and
            // assert on.
            int zmId = Convert.ToInt32(Skalar("SELECT coalesce(max(kh_Id), 0) + 1 FROM kh__Kontrahent"));
            Skalar("INSERT INTO kh__Kontrahent (kh_Id, kh_Symbol, kh_IdGrupa, kh_IdRodzaj) VALUES (@p0, @p1, 1, 1)", zmId, "KT" + zmId);
            // The address row is linked through adr_IdObiektu with type 1; name and full name
            // share @p1, and street and house number come from the caller, so tests can check how
            // adr_Adres is composed ("Polna" and "1" show as "Polna 1").
            Skalar("INSERT INTO adr__Ewid (adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_NazwaPelna, adr_Ulica, adr_NrDomu, adr_Kod, adr_Miejscowosc, adr_IdWojewodztwo, adr_IdPanstwo) " +
                "VALUES (@p0, 1, @p1, @p1, @p2, @p3, '00-001', 'Testowo', 7, 1)", zmId, "Klient " + zmId, vrpUlica, vrpNrDomu);
            return zmId;
        }

        // ...already in the programme with this purchase value and points.
        static int Klient(decimal vrpWartosc, decimal vrpPunkty)
        {
            // Builds on Kontrahent so the application form, the programme membership and the
            // points row all share the same kh_Id.
            int zmId = Kontrahent("Polna", "1");
            // The form copies the address written by Kontrahent and stores the purchase value as
            // wn_wartoscPoczatkowa.
            Skalar("INSERT INTO zzt_loj_Wniosek (wn_kh_Id, wn_symbol, wn_nazwa, wn_ulica, wn_nrDomu, wn_kod, wn_miejscowosc, wn_woj_Id, wn_pa_Id, wn_wartoscPoczatkowa) " +
                "VALUES (@p0, @p1, @p2, 'Polna', '1', '00-001', 'Testowo', 7, 1, @p3)", zmId, "KT" + zmId, "Klient " + zmId, vrpWartosc);
            // kl_wartosc holds the same value, and the list's Wartosc column is expected to match
            // it (250 in the first test).
            Skalar("INSERT INTO zzt_loj_Klient (kl_kh_Id, kl_wartosc) VALUES (@p0, @p1)", zmId, vrpWartosc);
            // One points entry of typ 2 sets the starting balance, so Punkty returns exactly
            // vrpPunkty until a test adds or removes entries.
            Skalar("INSERT INTO zzt_loj_Punkt (pu_kh_Id, pu_typ, pu_ilosc, pu_data) VALUES (@p0, 2, @p1, now())", zmId, vrpPunkty);
            return zmId;
        }

        // The list as Frm_Glowna shows it, with the customer's row focused.
        static UC_Klient Lista(int vrpKhId)
        {
            UC_Klient zmLista = new UC_Klient { Dock = DockStyle.Fill };
            // Showing the host form gives the control a window before its grid is read; each test
            // closes that form through FindForm at its end.
            new Form { Width = 1100, Height = 600, Controls = { zmLista } }.Show();
            // With Lista(0) no row has kh_Id 0, so the handle is negative and no customer row is
            // focused, which the add tests use.
            Pole<GridView>(zmLista, "grvKlienci").FocusedRowHandle = Wiersz(zmLista, vrpKhId);
            return zmLista;
        }

        /// <summary>
        /// The handle is looked up on every call rather than kept, so each assertion reads the grid
        /// as it is at that moment.
        /// </summary>
        static int Wiersz(UC_Klient vrpLista, int vrpKhId)
        {
            return Pole<GridView>(vrpLista, "grvKlienci").LocateByValue("kh_Id", vrpKhId);
        }

        static object Komorka(UC_Klient vrpLista, int vrpKhId, string vrpPole)
        {
            return Pole<GridView>(vrpLista, "grvKlienci").GetRowCellValue(Wiersz(vrpLista, vrpKhId), vrpPole);
        }

        /// <summary>
        /// Carries a failure out of a dialog's steps to Menu; it is static because the handlers
        /// built by Wtedy are static lambdas, and Menu clears it after each click so a failure is
        /// thrown only once.
        /// </summary>
        static Exception vrsBlad;

        // Steps on a dialog; a failure closes the dialog and Menu rethrows it.
        static Action<Form> Wtedy(Action<Form> vrpKroki)
        {
            // The exception is stored instead of leaving the handler, and the dialog is closed so
            // the click that showed it can return; a later failure in the same dialog overwrites
            // an earlier one.
            return f => { try { vrpKroki(f); } catch (Exception ex) { vrsBlad = ex; f.Close(); } };
        }

        /// <summary>
        /// Used both for list menu items and for bar items inside dialogs (stbZaznaczWszystko), so
        /// the named field must be a BarItem; after the click returns, a failure stored by a Wtedy
        /// handler is thrown here and fails the test at the menu call.
        /// </summary>
        static void Menu(object vrpOkno, string vrpPozycja)
        {
            Pole<BarItem>(vrpOkno, vrpPozycja).PerformClick();
            Exception zmBlad = vrsBlad;
            vrsBlad = null;
            if (zmBlad != null) throw zmBlad;
        }

        static void Nacisnij(Form vrpOkno, string vrpPrzycisk = "btnZapisz")
        {
            Pole<SimpleButton>(vrpOkno, vrpPrzycisk).PerformClick();
        }

        // A server that does not answer: nothing listens on this port of this machine.
        static string BezSerwera()
        {
            // Copies the test connection string and changes only the server and timeout; the
            // 2-second timeout keeps the failed attempt short.
            return new System.Data.SqlClient.SqlConnectionStringBuilder(CiagPolaczenia) { DataSource = "127.0.0.1,1", ConnectTimeout = 2 }.ConnectionString;
        }

        static decimal Punkty(int vrpKhId)
        {
            // Sums all points entries of the customer, giving 0 when there are none; after
            // Klient(50m, 10m) it is 10, and it drops to 0 once the customer's entries are
            // removed.
            return Convert.ToDecimal(Skalar("SELECT coalesce(sum(pu_ilosc), 0) FROM zzt_loj_Punkt WHERE pu_kh_Id = @p0", vrpKhId));
        }

        [Fact]
        public void Lista_pokazuje_klientow_licznik_wydruk_i_menu()
        {
            int zmId = Klient(250m, 25m);
            UC_Klient zmLista = Lista(zmId);
            // Expects symbol, name, street joined with house number as "Polna 1", town, value 250,
            // points 25 and the group name Detaliczni for kh_IdGrupa 1.
            Assert.Equal(new object[] { "KT" + zmId, "Klient " + zmId, "Polna 1", "Testowo", 250m, 25m, "Detaliczni" },
                new[] { "kh_Symbol", "adr_Nazwa", "adr_Adres", "adr_Miejscowosc", "Wartosc", "Ilosc", "grk_Nazwa" }.Select(p => Komorka(zmLista, zmId, p)));
            // The counter covers every row of zzt_loj_Klient, not only this test's, so it is
            // compared with a live count instead of a fixed number.
            Assert.Equal("Rekordów: " + Skalar("SELECT count(*) FROM zzt_loj_Klient"), Pole<BarStaticItem>(zmLista, "tblRekordow").Caption);

            zmLista.Eksport();
            // Last() takes the most recently opened preview, the one Eksport has just shown.
            PrintPreviewFormEx zmPodglad = Application.OpenForms.OfType<PrintPreviewFormEx>().Last();
            Assert.Contains(zmPodglad.Rows, w => w.Contains("KT" + zmId));
            zmPodglad.Close();

            GridControl zmSiatka = Pole<GridControl>(zmLista, "grcKlienci");
            // OnMouseUp is protected, so reflection calls it on the grid to simulate a
            // right-button release at 20,40, which is what opens the list's context menu.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(zmSiatka, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 20, 40, 0) });
            // The PopupMenu frmMenuKontekstowe is expected to hold a WinForms ContextMenuStrip in
            // its vrcMenu field; its visibility and the Usuń wniosek item prove the right click
            // reached it.
            ContextMenuStrip zmMenu = Pole<ContextMenuStrip>(Pole<PopupMenu>(zmLista, "frmMenuKontekstowe"), "vrcMenu");
            Assert.True(zmMenu.Visible);
            Assert.Contains(zmMenu.Items.Cast<ToolStripItem>(), i => i.Text == "Usuń wniosek");
            zmMenu.Close();
            zmLista.FindForm().Close();
        }

        [Fact]
        public void Nowy_wniosek_z_kontrahenta_Subiekta_zapisuje_sie_po_uzupelnieniu_kodu()
        {
            // The street field holds street, house and flat together while the house number is
            // empty, and the postal code is cleared next, so the form must split the address and
            // then refuse to save until a code is typed.
            int zmId = Kontrahent("Długa 12/4", "");
            Skalar("UPDATE adr__Ewid SET adr_Kod = '' WHERE adr_IdObiektu = @p0", zmId);
            UC_Klient zmLista = Lista(0);
            string zmAdres = null, zmBlad = null;
            decimal? zmPunkty = null;
            Potem(Wtedy(f =>
            {
                // The inner handler drives the customer picker that btnWyszukaj opens: it types
                // the symbol, searches and picks the row, after which the outer steps continue on
                // the application form.
                Potem(Wtedy(k =>
                {
                    Pole<TextEdit>(k, "frtxtSymbol").Text = "KT" + zmId;
                    Nacisnij(k, "btnWyszukaj");
                    Nacisnij(k, "btnWybierz");
                }));
                Nacisnij(f, "btnWyszukaj");
                // The card number is expected to default to the customer symbol, and the single
                // street field to be split into Długa, 12 and 4.
                zmAdres = string.Join("|", new[] { "frtxtNumerKarty", "frtxtUlica", "frtxtNumerDomu", "frtxtNumerMieszkania" }.Select(p => Pole<TextEdit>(f, p).Text));
                Pole<CalcEdit>(f, "frdecWartoscPoczatkowa").EditValue = 125m;
                // Points are read after the value is set to 125, and the test expects 12, the same
                // figure the transaction dialog gives for 125.
                zmPunkty = Convert.ToDecimal(Pole<CalcEdit>(f, "frdecIloscPunktow").EditValue);
                Nacisnij(f);
                // The first save must fail on the empty postal code; the error is read before the
                // code is filled and the second save goes through.
                zmBlad = Pole<DXErrorProvider>(f, "epvError").GetError(Pole<TextEdit>(f, "frtxtKodPocztowy"));
                Pole<TextEdit>(f, "frtxtKodPocztowy").Text = "80-831";
                Nacisnij(f);
            }));
            Menu(zmLista, "ttbDodajWniosek");

            Assert.Equal("KT" + zmId + "|Długa|12|4", zmAdres);
            Assert.Equal("Należy podać kod pocztowy", zmBlad);
            Assert.Equal(12m, zmPunkty);
            // The list then shows the address rebuilt as "Długa 12/4" with value 125 and 12
            // points, and the stored form keeps the typed code.
            Assert.Equal(new object[] { "Długa 12/4", 125m, 12m }, new[] { "adr_Adres", "Wartosc", "Ilosc" }.Select(p => Komorka(zmLista, zmId, p)));
            Assert.Equal("80-831", Skalar("SELECT wn_kod FROM zzt_loj_Wniosek WHERE wn_kh_Id = @p0", zmId));
            zmLista.FindForm().Close();
        }

        [Fact]
        public void Wniosek_odrzuca_zajety_numer_karty_drugi_wniosek_i_puste_pola()
        {
            int zmId = Klient(0m, 0m);
            // Opens the form with false and the id of a customer that already has a form; the card
            // number is typed in lower case, and the expected error shows it still clashes with
            // the stored "KT" symbol.
            Frm_WniosekDodaj zmOkno = new Frm_WniosekDodaj(false, zmId);
            zmOkno.Show();
            Pole<TextEdit>(zmOkno, "frtxtNumerKarty").Text = "kt" + zmId;
            Nacisnij(zmOkno);
            DXErrorProvider zmBledy = Pole<DXErrorProvider>(zmOkno, "epvError");
            // All seven errors are expected after one save, one per field: duplicate card, a
            // second form for the same customer, then the empty street, postal code, town,
            // voivodeship and country.
            Assert.Equal(new[] { "Należy podać unikalny numer karty", "Dla wybranego kontrahenta został już dodany wniosek", "Należy podać ulicę", "Należy podać kod pocztowy",
                "Należy podać miejscowość", "Należy wybrać województwo", "Należy wybrać państwo" },
                new[] { "frtxtNumerKarty", "frtxtNazwaKh", "frtxtUlica", "frtxtKodPocztowy", "frtxtMiejscowosc", "frintWojewodztwo", "frintPanstwo" }.Select(p => zmBledy.GetError(Pole<Control>(zmOkno, p))));
            // A refused save leaves DialogResult at None, so the form stays open.
            Assert.Equal(DialogResult.None, zmOkno.DialogResult);
            zmOkno.Close();
        }

        [Fact]
        public void Wybor_kontrahenta_szuka_po_nazwie_NIP_i_grupie_a_Wyczysc_czysci_kryteria()
        {
            Frm_KontrahentWybor zmOkno = new Frm_KontrahentWybor();
            zmOkno.Show();
            GridView zmWidok = Pole<GridView>(zmOkno, "grvKontrahenci");
            // Uses customers already in the database rather than seeded ones; the grid stays empty
            // until a search runs.
            Assert.Equal(0, zmWidok.RowCount);
            // Each search sets all three criteria, clearing the unused ones, clicks Wyszukaj and
            // returns the symbols in grid order joined with commas.
            Func<string, string, object, string> zmSzukaj = (vrpNazwa, vrpNip, vrpGrupa) =>
            {
                Pole<TextEdit>(zmOkno, "frtxtNazwa").Text = vrpNazwa;
                Pole<TextEdit>(zmOkno, "frtxtNIP").Text = vrpNip;
                Pole<LookUpEdit>(zmOkno, "frintGrupa").EditValue = vrpGrupa;
                Nacisnij(zmOkno, "btnWyszukaj");
                return string.Join(",", Enumerable.Range(0, zmWidok.RowCount).Select(h => zmWidok.GetRowCellValue(h, "kh_Symbol")));
            };
            Assert.Equal("BRZOZA", zmSzukaj("brzoza", "", null));
            Assert.Equal("ABAKUS", zmSzukaj("", "7822131401", null));
            // Group 3 is checked only by its first two symbols, since more customers of that group
            // may follow.
            Assert.StartsWith("CEGLAREK,GRABOWSKA", zmSzukaj("", "", 3));
            Nacisnij(zmOkno, "btnWyczysc");
            // After btnWyczysc both texts are empty and the group is null, which joins to "||".
            Assert.Equal("||", Pole<TextEdit>(zmOkno, "frtxtNazwa").Text + "|" + Pole<TextEdit>(zmOkno, "frtxtNIP").Text + "|" + Pole<LookUpEdit>(zmOkno, "frintGrupa").EditValue);
            zmOkno.Close();
        }

        [Fact]
        public void Edycja_wniosku_z_menu_blokuje_karte_i_wartosc_i_zapisuje_zmiany()
        {
            int zmId = Klient(100m, 0m);
            UC_Klient zmLista = Lista(zmId);
            string zmStan = null;
            Potem(Wtedy(f =>
            {
                TextEdit zmUlica = Pole<TextEdit>(f, "frtxtUlica");
                // Records the card number, street, whether the value is 100, and the read-only
                // flags of the card and value fields in one string.
                zmStan = Pole<TextEdit>(f, "frtxtNumerKarty").Text + "|" + zmUlica.Text + "|" + (Convert.ToDecimal(Pole<CalcEdit>(f, "frdecWartoscPoczatkowa").EditValue) == 100m) + "|" +
                    Pole<TextEdit>(f, "frtxtNumerKarty").Properties.ReadOnly + "|" + Pole<CalcEdit>(f, "frdecWartoscPoczatkowa").Properties.ReadOnly;
                // An empty street must block the save, so DialogResult is appended as None before
                // the street and house number are filled and saved again.
                zmUlica.Text = "";
                Nacisnij(f);
                zmStan += "|" + f.DialogResult;
                zmUlica.Text = "Nowa";
                Pole<TextEdit>(f, "frtxtNumerDomu").Text = "5";
                Nacisnij(f);
            }));
            Menu(zmLista, "mciEdytujKlienta");
            Assert.Equal("KT" + zmId + "|Polna|True|True|True|None", zmStan);
            // The list shows the new address "Nowa 5" while the value stays 100, since that field
            // could not be edited.
            Assert.Equal("Nowa 5", Komorka(zmLista, zmId, "adr_Adres"));
            Assert.Equal(100m, Komorka(zmLista, zmId, "Wartosc"));
            zmLista.FindForm().Close();
        }

        [Fact]
        public void Dodaj_grupowo_zapisuje_zaznaczonych_w_jednej_transakcji()
        {
            // zmA and zmB are plain Subiekt customers and zmC is already a member, so a selection
            // containing zmC must be rejected as a whole.
            int zmA = Kontrahent("Lipowa", "3"), zmB = Kontrahent("Lipowa", "4"), zmC = Klient(0m, 0m);
            UC_Klient zmLista = Lista(0);
            string zmStan = null;
            Potem(Wtedy(f =>
            {
                GridView zmWidok = Pole<GridView>(f, "grvKontrahenci");
                // Lists the kh_Id of every checked row, comma-joined; with none checked it is the
                // empty string.
                Func<string> zmZaznaczone = () => string.Join(",", Enumerable.Range(0, zmWidok.RowCount).Where(h => (bool)zmWidok.GetRowCellValue(h, "kh_zaznaczony")).Select(h => zmWidok.GetRowCellValue(h, "kh_Id")));
                Menu(f, "stbZaznaczWszystko");
                // Select-all is proven by the count of checked ids equalling the row count; after
                // unselect-all the list is empty, which gives the empty segment in "True||".
                zmStan = (zmZaznaczone().Split(',').Length == zmWidok.RowCount) + "|";
                Menu(f, "stbOdznaczWszystko");
                zmStan += zmZaznaczone() + "|";
                foreach (int zmId in new[] { zmA, zmB, zmC }) zmWidok.SetRowCellValue(zmWidok.LocateByValue("kh_Id", zmId), "kh_zaznaczony", true);
                // One of them is already in the programme: nothing is saved.
                Potem(Klik("OK"));
                Nacisnij(f, "btnWybierz");
                zmStan += Skalar("SELECT count(*) FROM zzt_loj_Klient WHERE kl_kh_Id IN (@p0, @p1)", zmA, zmB);
                zmWidok.SetRowCellValue(zmWidok.LocateByValue("kh_Id", zmC), "kh_zaznaczony", false);
                // With the server out of reach the error is shown and the dialog stays open.
                Cl_Wspolna.vrsCiagPolaczenia = BezSerwera();
                Potem(Klik("OK"));
                Nacisnij(f, "btnWybierz");
                // Restored right after the failed save, so the last btnWybierz and the later grid
                // reads use the real database.
                Cl_Wspolna.vrsCiagPolaczenia = CiagPolaczenia;
                zmStan += "|" + f.DialogResult + "|" + (f.Cursor == Cursors.Default);
                Nacisnij(f, "btnWybierz");
            }));
            Menu(zmLista, "ttbDodajGrupowo");
            // "True||0|None|True" means select-all worked, unselect-all left nothing, the rejected
            // batch saved neither zmA nor zmB, and after the connection failure the dialog stayed
            // open with the cursor back at Default.
            Assert.Equal("True||0|None|True", zmStan);
            // The rejection text is second to last because the connection error message came after
            // it.
            Assert.Contains("jest już w programie", Teksty[Teksty.Count - 2]);
            Assert.Equal(new object[] { "Lipowa 3", "Lipowa 4" }, new[] { zmA, zmB }.Select(i => Komorka(zmLista, i, "adr_Adres")));
            zmLista.FindForm().Close();
        }

        [Fact]
        public void Korekta_punktow_zapisuje_wpis_i_stan_w_polu_wlasnym()
        {
            int zmId = Klient(0m, 20m);
            // With Pole wlasne at 3 the corrected balance is also written to kh_Pole3; the finally
            // block sets it back to '0' even when an assert fails.
            Skalar("UPDATE zzt_prm_Parametr SET pa_wartosc = '3' WHERE pa_nazwa = 'Pole wlasne'");
            try
            {
                UC_Klient zmLista = Lista(zmId);
                string zmBlad = null;
                Potem(Wtedy(f =>
                {
                    Nacisnij(f);
                    // Saving with no amount must fail and leave DialogResult at None.
                    zmBlad = Pole<DXErrorProvider>(f, "epvError").GetError(Pole<CalcEdit>(f, "frdecIloscPuntkow")) + "|" + f.DialogResult;
                    Pole<CalcEdit>(f, "frdecIloscPuntkow").EditValue = 15m;
                    Nacisnij(f);
                }));
                Menu(zmLista, "mciKorygujIloscPunktow");
                Assert.Equal("Należy podać ilość puntków|None", zmBlad);
                // 20 starting points plus the correction of 15 gives 35, both in the grid and in
                // kh_Pole3, and the new entry of 15 has the fixed description.
                Assert.Equal(35m, Komorka(zmLista, zmId, "Ilosc"));
                // kh_Pole3 comes back as a string, so it is parsed before comparing.
                Assert.Equal(35m, decimal.Parse((string)Skalar("SELECT kh_Pole3 FROM kh__Kontrahent WHERE kh_Id = @p0", zmId)));
                Assert.Equal("Korekta ilości punktów", Skalar("SELECT pu_opis FROM zzt_loj_Punkt WHERE pu_kh_Id = @p0 AND pu_ilosc = 15", zmId));
                zmLista.FindForm().Close();
            }
            finally
            {
                Skalar("UPDATE zzt_prm_Parametr SET pa_wartosc = '0' WHERE pa_nazwa = 'Pole wlasne'");
            }
        }

        [Fact]
        public void Korekta_wartosci_zakupow_dodaje_kwote_do_wartosci()
        {
            int zmId = Klient(100m, 0m);
            UC_Klient zmLista = Lista(zmId);
            string zmBlad = null;
            Potem(Wtedy(f =>
            {
                Nacisnij(f);
                zmBlad = Pole<DXErrorProvider>(f, "epvError").GetError(Pole<CalcEdit>(f, "frdecWartosc")) + "|" + f.DialogResult;
                Pole<CalcEdit>(f, "frdecWartosc").EditValue = -30.5m;
                Nacisnij(f);
                zmBlad += "|" + f.DialogResult;
            }));
            Menu(zmLista, "mciKorygujWartoscZakupow");
            // A negative amount is accepted and added, so 100 + (-30.5) = 69.5, after the empty
            // save first gave the error and None.
            Assert.Equal("Należy podać wartość|None|OK", zmBlad);
            Assert.Equal(69.5m, Komorka(zmLista, zmId, "Wartosc"));
            zmLista.FindForm().Close();
        }

        [Fact]
        public void Transakcja_przelicza_punkty_z_wartosci_i_pyta_o_brak_opisu()
        {
            int zmId = Klient(0m, 0m);
            UC_Klient zmLista = Lista(zmId);
            string zmStan = null;
            Potem(Wtedy(f =>
            {
                // With recalculation on, the value -125 is expected to show as 125 and give 12
                // points; the empty description brings a warning question, answered Tak.
                Pole<CheckBox>(f, "frbitPrzeliczPunkty").Checked = true;
                Pole<CalcEdit>(f, "frdecWartosc").EditValue = -125m;
                zmStan = Pole<CalcEdit>(f, "frdecWartosc").EditValue + "|" + Pole<CalcEdit>(f, "frdecPunkty").EditValue;
                Potem(Klik("Tak"));
                Nacisnij(f);
            }));
            Menu(zmLista, "mciTransakcjaDodaj");
            Assert.Equal("125|12", zmStan);
            Assert.Contains("Pojawiły się ostrzeżenia. Kontynuować?", Teksty.Last());
            Assert.Equal(12m, Komorka(zmLista, zmId, "Ilosc"));
            // The description embeds the value formatted with n2 in the current culture, so the
            // expected text uses the same formatting instead of a literal.
            Assert.Equal(" (Dodana transakcja o wartości: " + 125m.ToString("n2") + " zł)", Skalar("SELECT pu_opis FROM zzt_loj_Punkt WHERE pu_kh_Id = @p0 AND pu_ilosc = 12", zmId));
            zmLista.FindForm().Close();
        }

        [Fact]
        public void Transakcja_bez_przeliczania_bierze_wpisane_punkty_a_zerowa_wartosc_odrzuca()
        {
            int zmId = Klient(0m, 0m);
            Frm_KlientTransakcjaDodaj zmOkno = new Frm_KlientTransakcjaDodaj(zmId);
            zmOkno.Show();
            // Without recalculation the typed points are saved as they are, while a zero value is
            // refused first.
            Pole<CheckBox>(zmOkno, "frbitPrzeliczPunkty").Checked = false;
            Pole<CalcEdit>(zmOkno, "frdecWartosc").EditValue = 0m;
            Pole<MemoEdit>(zmOkno, "frtxtOpis").Text = "Zakup";
            Nacisnij(zmOkno);
            Assert.Equal("Należy podać wartość różną od zera", Pole<DXErrorProvider>(zmOkno, "epvError").GetError(Pole<CalcEdit>(zmOkno, "frdecWartosc")));
            // A cleared value field holds null.
            Pole<CalcEdit>(zmOkno, "frdecWartosc").Text = "";
            Pole<CalcEdit>(zmOkno, "frdecWartosc").EditValue = 500m;
            Pole<CalcEdit>(zmOkno, "frdecPunkty").EditValue = 7m;
            Nacisnij(zmOkno);
            Assert.Equal(DialogResult.OK, zmOkno.DialogResult);
            // The starting entry was 0, so the balance equals the 7 points just saved.
            Assert.Equal(7m, Punkty(zmId));
            zmOkno.Close();
        }

        [Fact]
        public void Usuniecie_klienta_po_potwierdzeniu_usuwa_go_z_punktami()
        {
            int zmId = Klient(50m, 10m);
            UC_Klient zmLista = Lista(zmId);
            // Answering Nie must leave the customer and its 10 points in place.
            Potem(Klik("Nie"));
            Menu(zmLista, "mciUsunKlienta");
            Assert.Equal(10m, Punkty(zmId));

            // With the server out of reach the error is shown and nothing is removed.
            Cl_Wspolna.vrsCiagPolaczenia = BezSerwera();
            Potem(Klik("Tak"), Klik("OK"));
            Menu(zmLista, "mciUsunKlienta");
            Cl_Wspolna.vrsCiagPolaczenia = CiagPolaczenia;
            Assert.Equal(10m, Punkty(zmId));

            Potem(Klik("Tak"), Klik("OK"));
            Menu(zmLista, "mciUsunKlienta");
            Assert.Contains("Klient został usunięty", Teksty.Last());
            Assert.Equal(0m, Punkty(zmId));
            Assert.Equal(0L, Convert.ToInt64(Skalar("SELECT count(*) FROM zzt_loj_Klient WHERE kl_kh_Id = @p0", zmId)));
            // A negative handle means the customer's row is gone from the list.
            Assert.True(Wiersz(zmLista, zmId) < 0);
            zmLista.FindForm().Close();
        }
    }
}
