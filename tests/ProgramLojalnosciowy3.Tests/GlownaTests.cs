/*
 * Drives the main window, the grid variant classes and the splash against the test database as the
 * fixed user 73. Tests open Frm_Glowna with its Load handler detached and switch modules through
 * the navigation bar. They then check the merged tool bars, the module shown and the rows stored
 * for variants. Dialogs raised by clicks are answered by handlers queued with Potem, or by a timer
 * where their order is not fixed. Customers with ids from 930001 and grids with fresh names keep
 * each test's data apart from the shipped rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using elmeTia;
using elmeTia.Warianty;
using Xunit;
using static ProgramLojalnosciowy3.Tests.Okna;

namespace ProgramLojalnosciowy3.Tests
{
    // The main window, grid variants, birthdays and the splash after the login.
    public class GlownaTests
    {
        public GlownaTests()
        {
            Wyczysc();
            Cl_Wspolna.vrsCiagPolaczenia = CiagPolaczenia;
            // User 73 is the one that the variant queries below filter on (ww_uz_id, gw_uz_id).
            Cl_Wspolna.vrsUzytkownikId = 73;
            Cl_Wspolna.vrsUzytkownikNazwa = "Test Główna";
        }

        // The main window as Main creates it, behind the licence check and login (its Load detached).
        static Frm_Glowna Otworz()
        {
            Frm_Glowna zmOkno = new Frm_Glowna();
            // Builds a delegate to the private Frm_Glowna_Load method and removes it from Load
            // before Show, so the window opens without that handler. CreateDelegate throws when no
            // such method exists, so renaming it breaks every test here.
            typeof(Form).GetEvent("Load").RemoveEventHandler(zmOkno, Delegate.CreateDelegate(typeof(EventHandler), zmOkno, "Frm_Glowna_Load"));
            zmOkno.Show();
            return zmOkno;
        }

        static void Nawiguj(Frm_Glowna vrpOkno, string vrpGrupa, string vrpPozycja)
        {
            Pole<NavBarGroup>(vrpOkno, vrpGrupa).ItemLinks.First(l => l.Caption == vrpPozycja).PerformClick();
            // Lets the window handle the messages the click queued before anything is asserted.
            Application.DoEvents();
        }

        // What a bar of the main window shows.
        static string[] Pasek(Frm_Glowna vrpOkno, string vrpBar)
        {
            // Reads the ToolStrip named Pasek inside the bar. Items whose Available is false are
            // hidden and left out.
            return Pole<ToolStrip>(Pole<Bar>(vrpOkno, vrpBar), "Pasek").Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
        }

        static UC_Obiekt Modul(Frm_Glowna vrpOkno)
        {
            // The module shown is the first control of frmPanel. The cast throws if that control
            // is not a UC_Obiekt.
            return (UC_Obiekt)Pole<PanelControl>(vrpOkno, "frmPanel").Controls[0];
        }

        // A programme customer of its own (no Subiekt record needed), born in the given month.
        static void Klient(int vrpKhId, string vrpNazwa, DateTime vrpDataUr)
        {
            // Deleting first lets the helper run again with the same id, for example on a rerun.
            Skalar("DELETE FROM zzt_loj_Wniosek WHERE wn_kh_Id = @p0; DELETE FROM zzt_loj_Klient WHERE kl_kh_Id = @p0", vrpKhId);
            // The address and phone values are fixed here, and the birthday test expects them back
            // as "Lipowa 5/2, 00-001 Warszawa" and "600 100 200".
            Skalar("INSERT INTO zzt_loj_Klient (kl_kh_Id) VALUES (@p0); INSERT INTO zzt_loj_Wniosek (wn_kh_Id, wn_symbol, wn_nazwa, wn_ulica, wn_nrDomu, wn_nrLokalu, wn_kod, wn_miejscowosc, wn_nrTelefonu, wn_dataUr) VALUES (@p0, @p1, @p2, 'Lipowa', '5', '2', '00-001', 'Warszawa', '600 100 200', @p3)",
                vrpKhId, "K" + vrpKhId, vrpNazwa, vrpDataUr);
        }

        [Fact]
        public void Okno_glowne_przelacza_moduly_i_scala_ich_paski()
        {
            Frm_Glowna zmOkno = Otworz();
            Nawiguj(zmOkno, "nbgKlienci", "Klienci");
            Assert.Equal(Cl_Wspolna.vrsProgramNazwa + " - Klienci", zmOkno.Text);
            Assert.IsType<Klienci.UC_Klient>(Modul(zmOkno));
            Assert.Contains("Dodaj wniosek", Pasek(zmOkno, "frmToolBoxTop"));
            // The bottom bar's record count must match the table's row count.
            Assert.Contains("Rekordów: " + Skalar("SELECT count(*) FROM zzt_loj_Klient"), Pasek(zmOkno, "frmToolBoxBottom"));
            // The module's own top bar is hidden once its items are shown on the main window's
            // bar.
            Assert.False(Pole<Bar>(Modul(zmOkno), "frmToolBoxTop").Visible);

            // A merged button works from the main window's bar.
            List<string> zmOtwarte = new List<string>();
            // Records the type of each form opened, then closes it. zmOtwarte gives the order
            // checked at the end.
            Action<Form> Zamknij = f => { zmOtwarte.Add(f.GetType().Name); f.Close(); };
            Potem(Zamknij);
            // The merged "Dodaj wniosek" button must open Frm_WniosekDodaj, the first entry
            // expected in zmOtwarte.
            Pole<ToolStrip>(Pole<Bar>(zmOkno, "frmToolBoxTop"), "Pasek").Items.Cast<ToolStripItem>().First(i => i.Text == "Dodaj wniosek").PerformClick();

            // Clicking the module shown again changes nothing; another module takes its bars' place.
            Nawiguj(zmOkno, "nbgKlienci", "Klienci");
            // Exactly one item equals "Dodaj wniosek", so showing the same module again did not
            // merge its bar twice.
            Assert.Single(Pasek(zmOkno, "frmToolBoxTop"), "Dodaj wniosek");
            Nawiguj(zmOkno, "nbgKlienci", "Nagrody");
            Assert.Equal(Cl_Wspolna.vrsProgramNazwa + " - Nagrody", zmOkno.Text);
            Assert.IsType<Nagrody.UC_Nagroda>(Modul(zmOkno));
            Assert.Contains("Dodaj nagrodę", Pasek(zmOkno, "frmToolBoxTop"));
            Assert.DoesNotContain("Dodaj wniosek", Pasek(zmOkno, "frmToolBoxTop"));

            Potem(Zamknij);
            // This item opens Frm_AdministracjaPorgramemLoj, which Zamknij records and closes.
            Nawiguj(zmOkno, "nbgKlienci", "Program lojalnościowy");

            // Ustawienia shows the licence data: without a licence its load asks for a file (cancelled) and
            // offers another (refused). Frm_Ustawienia already counts as a visible dialog during its load, so
            // these answers go by the topmost dialog's type instead of by order.
            bool zmOdmowa = false;
            DateTime? zmPlik = null;
            Timer zmZegar = new Timer { Interval = 100 };
            // Each tick takes the most recently opened visible modal form. A message box sets
            // zmOdmowa and is refused. Frm_Ustawienia is closed only after that refusal, and the
            // timer stops. The file dialog's first sighting is stored in zmPlik, and it is
            // cancelled on the first tick more than a second after that.
            zmZegar.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && o.Modal);
                if (f is XtraMessageBoxForm) { zmOdmowa = true; Przycisk(f, "Nie").PerformClick(); }
                else if (f is Frm_Ustawienia && zmOdmowa) { zmZegar.Stop(); Zamknij(f); }
                else if (f != null && f.GetType().Name == "DialogForm" && (zmPlik = zmPlik ?? DateTime.Now) < DateTime.Now.AddSeconds(-1)) Przycisk(f, "Cancel").PerformClick();
            };
            zmZegar.Start();
            Nawiguj(zmOkno, "nbgAdministracja", "Ustawienia");
            // The three module forms must have opened in the order they were reached.
            Assert.Equal(new[] { "Frm_WniosekDodaj", "Frm_AdministracjaPorgramemLoj", "Frm_Ustawienia" }, zmOtwarte);
            zmOkno.Close();
        }

        [Fact]
        public void Odswiez_i_Eksport_dzialaja_na_pokazanym_module()
        {
            // Removes a customer left by an earlier run, so the grid loads without it and the
            // first check holds.
            Skalar("DELETE FROM zzt_loj_Klient WHERE kl_kh_Id = 930001");
            Frm_Glowna zmOkno = Otworz();
            Nawiguj(zmOkno, "nbgKlienci", "Klienci");
            Func<bool> Pokazany = () => ((BindingSource)Pole<GridControl>(Modul(zmOkno), "grcKlienci").DataSource).Cast<DataRowView>().Any(r => r["kh_Id"].Equals(930001));
            Klient(930001, "Odświeżany Adam", new DateTime(1970, 1, 1));
            // The grid was filled before the insert, so the new customer shows only after a
            // refresh.
            Assert.False(Pokazany());

            Pole<BarButtonItem>(zmOkno, "tbbOdswiez").PerformClick();
            Assert.True(Pokazany());
            Assert.Contains("Rekordów: " + Skalar("SELECT count(*) FROM zzt_loj_Klient"), Pasek(zmOkno, "frmToolBoxBottom"));

            Pole<BarButtonItem>(zmOkno, "tbbEksport").PerformClick();
            // The export opens a print preview, and the most recently opened one is checked.
            var zmPodglad = Application.OpenForms.OfType<DevExpress.XtraPrinting.Preview.PrintPreviewFormEx>().Last();
            Assert.Contains(zmPodglad.Rows, r => r.Contains("Odświeżany Adam"));
            zmPodglad.Close();
            zmOkno.Close();
        }

        [Fact]
        public void Urodziny_pokazuja_klientow_urodzonych_w_biezacym_miesiacu()
        {
            DateTime zmDzis = DateTime.Today;
            // Both customers are born on the 1st. AddMonths(1).Month turns December into January,
            // so Jan's month always differs from the current one.
            Klient(930002, "Urodzinowa Ewa", new DateTime(1980, zmDzis.Month, 1));
            Klient(930003, "Pozasezonowy Jan", new DateTime(1980, zmDzis.AddMonths(1).Month, 1));
            Frm_Glowna zmOkno = Otworz();
            DataRowView[] zmWiersze = null;
            // The handler reads the birthday grid's rows before closing the window, since the
            // click returns only afterwards.
            Potem(f => { zmWiersze = ((BindingSource)Pole<GridControl>(f, "grcPozycje").DataSource).Cast<DataRowView>().ToArray(); Przycisk(f, "Zamknij").PerformClick(); });
            Pole<BarButtonItem>(zmOkno, "ttbUrodziny").PerformClick();

            DataRowView zmEwa = zmWiersze.Single(r => r["wn_nazwa"].Equals("Urodzinowa Ewa"));
            Assert.Equal("Lipowa 5/2, 00-001 Warszawa", zmEwa["adr_adres"]);
            Assert.Equal("600 100 200", zmEwa["adr_Telefon"]);
            Assert.Equal(new DateTime(1980, zmDzis.Month, 1), zmEwa["wn_dataUr"]);
            Assert.DoesNotContain(zmWiersze, r => r["wn_nazwa"].Equals("Pozasezonowy Jan"));
            zmOkno.Close();
        }

        [Fact]
        public void Pierwsze_uzycie_gridu_tworzy_publiczny_wariant_podstawowy()
        {
            // TickCount makes the grid name new, so the first Zaladuj finds nothing stored for it.
            GridControl zmGrid = new GridControl { Name = "grcGlownaTest" + Environment.TickCount };
            GridView zmWidok = new GridView();
            zmGrid.MainView = zmWidok;
            zmWidok.Columns.AddField("kh_Symbol").Visible = true;
            new Cl_Wariant(77, 73).Zaladuj(zmGrid);
            // A second load for the same grid must reuse what the first one stored.
            new Cl_Wariant(77, 73).Zaladuj(zmGrid);

            object zmGrId = Skalar("SELECT gr_id FROM zzt_grd_Grid WHERE gr_nazwa = @p0 AND gr_modulId = 77", zmGrid.Name);
            // string_agg joins every variant row of the grid with ";". A single entry therefore
            // proves the second load added nothing.
            Assert.Equal("PODST/Podstawowy/2/0/t/t", Skalar("SELECT string_agg(concat_ws('/', gw_symbol, gw_nazwa, gw_typ, gw_uz_id, gw_domyslny, gw_podstawowy), ';') FROM zzt_grd_Wariant WHERE gw_gr_id = @p0", zmGrId));
            // User 73's chosen variant for the grid must be the one created by the first load.
            Assert.Equal(Skalar("SELECT gw_id FROM zzt_grd_Wariant WHERE gw_gr_id = @p0", zmGrId), Skalar("SELECT ww_gw_id FROM zzt_grd_WariantWybrany WHERE ww_gr_id = @p0 AND ww_uz_id = 73", zmGrId));
            // The stored layout is the saved bytes alone, with no unused buffer after them.
            Assert.DoesNotContain((byte)0, (byte[])Skalar("SELECT gw_grid FROM zzt_grd_Wariant WHERE gw_gr_id = @p0", zmGrId));
        }

        [Fact]
        public void Kreator_dodaje_wariant_menu_go_przelacza_a_podstawowego_nie_usuwa()
        {
            Frm_Glowna zmOkno = Otworz();
            Nawiguj(zmOkno, "nbgKlienci", "Klienci");
            BarSubItem zmMenu = Pole<BarSubItem>(zmOkno, "frmWariantLista");
            GridColumn zmKolumna = ((GridView)Pole<GridControl>(Modul(zmOkno), "grcKlienci").MainView).Columns["adr_Miejscowosc"];
            // Reads user 73's current variant name for grcKlienci, which the menu caption and
            // check mark must show.
            object zmBiezacy = Skalar("SELECT w.gw_nazwa FROM zzt_grd_WariantWybrany ww JOIN zzt_grd_Wariant w ON w.gw_id = ww.ww_gw_id JOIN zzt_grd_Grid g ON g.gr_id = ww.ww_gr_id WHERE g.gr_nazwa = 'grcKlienci' AND ww.ww_uz_id = 73");
            Assert.Equal("Wariant (" + zmBiezacy + ")", zmMenu.Caption);
            Func<string, BarCheckItem> Pozycja = n => (BarCheckItem)zmMenu.ItemLinks.Single(l => l.Caption == n).Item;
            Assert.True(Pozycja((string)zmBiezacy).Checked);

            // The new variant takes the grid's layout (one column hidden); an empty name is refused first.
            string zmNazwa = "Wąski " + Environment.TickCount;
            zmKolumna.Visible = false;
            // The handlers are used in nested order. The list form's Dodaj opens the editor. The
            // editor's empty save raises the first message, answered by the first OK. The refused
            // delete of the basic variant then raises the second.
            Potem(f =>
            {
                Pole<SimpleButton>(f, "btnWariantDodaj").PerformClick();
                BindingSource zmLista = Pole<BindingSource>(f, "vrcBindingSource");
                // Find on the boolean column moves to the basic variant's row.
                zmLista.Position = zmLista.Find("gw_podstawowy", true);
                Pole<SimpleButton>(f, "btnWariantUsun").PerformClick();
                Przycisk(f, "Zamknij").PerformClick();
            }, f =>
            {
                Pole<SimpleButton>(f, "btnZapisz").PerformClick();
                Pole<TextEdit>(f, "frtxtSymbol").Text = "W";
                Pole<TextEdit>(f, "frtxtNazwa").Text = zmNazwa;
                Pole<CheckEdit>(f, "frbitPubliczny").Checked = false;
                Pole<SimpleButton>(f, "btnZapisz").PerformClick();
            }, Klik("OK"), Klik("OK"));
            Pole<BarButtonItem>(zmOkno, "tbbKreatorWariantow").PerformClick();
            // Adding a variant does not switch to it: the previous variant stays checked.
            Assert.True(Pozycja((string)zmBiezacy).Checked);
            Assert.Contains(Teksty, t => t.Contains("Należy podać nazwę wariantu."));
            Assert.Contains(Teksty, t => t.Contains("Nie można usunąć wariantu podstawowego."));
            Assert.Equal("W/1/73/f", Skalar("SELECT concat_ws('/', gw_symbol, gw_typ, gw_uz_id, gw_podstawowy) FROM zzt_grd_Wariant WHERE gw_nazwa = @p0", zmNazwa));
            // The grid still has exactly one basic variant.
            Assert.Equal(1L, Convert.ToInt64(Skalar("SELECT count(*) FROM zzt_grd_Wariant w JOIN zzt_grd_Grid g ON g.gr_id = w.gw_gr_id WHERE g.gr_nazwa = 'grcKlienci' AND w.gw_podstawowy")));

            // The submenu lists the new variant; choosing it applies its layout, choosing the basic one restores the columns.
            zmKolumna.Visible = true;
            // The column is visible again here, so applying the new variant must hide it.
            BarCheckItem zmNowy = Pozycja(zmNazwa);
            zmNowy.PerformClick();
            Assert.False(zmKolumna.Visible);
            Assert.Equal("Wariant (" + zmNazwa + ")", zmMenu.Caption);
            BarCheckItem zmPodstawowy = Pozycja("Podstawowy");
            zmPodstawowy.PerformClick();
            Assert.True(zmKolumna.Visible);
            // Choosing a variant checks only that item in the menu.
            Assert.True(zmPodstawowy.Checked && !zmNowy.Checked);
            zmOkno.Close();
        }

        [Fact]
        public void Lista_wariantow_edytuje_powiela_ustawia_biezacy_i_usuwa()
        {
            GridControl zmGrid = new GridControl { Name = "grcGlownaLista" };
            zmGrid.MainView = new GridView();
            ((GridView)zmGrid.MainView).Columns.AddField("kh_Symbol").Visible = true;
            Cl_Wariant zmWariant = new Cl_Wariant(78, 73);
            zmWariant.Zaladuj(zmGrid);
            // The grid name is fixed, so variants left by earlier runs are deleted and only the
            // basic one remains.
            Skalar("DELETE FROM zzt_grd_Wariant WHERE gw_gr_id = (SELECT gr_id FROM zzt_grd_Grid WHERE gr_nazwa = 'grcGlownaLista') AND NOT gw_podstawowy");
            Frm_WariantLista zmOkno = new Frm_WariantLista(zmWariant);
            zmOkno.Show();
            BindingSource zmLista = Pole<BindingSource>(zmOkno, "vrcBindingSource");
            Func<string, int> Id = n => Convert.ToInt32(Skalar("SELECT w.gw_id FROM zzt_grd_Wariant w JOIN zzt_grd_Grid g ON g.gr_id = w.gw_gr_id WHERE g.gr_nazwa = 'grcGlownaLista' AND w.gw_nazwa = @p0", n));
            Action<string> Wybierz = n => zmLista.Position = zmLista.Find("gw_nazwa", n);
            // Returns a handler that names the opened editor and saves it.
            Func<string, Action<Form>> Nazwij = n => f => { Pole<TextEdit>(f, "frtxtNazwa").Text = n; Pole<SimpleButton>(f, "btnZapisz").PerformClick(); };

            Potem(Nazwij("Pierwszy"));
            Pole<SimpleButton>(zmOkno, "btnWariantDodaj").PerformClick();
            Wybierz("Pierwszy");
            Potem(Nazwij("Kopia"));
            Pole<SimpleButton>(zmOkno, "btnPowiel").PerformClick();
            Wybierz("Pierwszy");
            Potem(Nazwij("Zmieniony"));
            Pole<SimpleButton>(zmOkno, "btnWariantEdytuj").PerformClick();
            // Editing renames in place, so Pierwszy no longer appears, and duplicating added
            // Kopia.
            Assert.Equal(new[] { "Podstawowy", "Kopia", "Zmieniony" }, zmLista.Cast<DataRowView>().Select(r => (string)r["gw_nazwa"]).ToArray());

            Wybierz("Zmieniony");
            Pole<SimpleButton>(zmOkno, "btnUstawJakoBiezacy").PerformClick();
            Assert.Equal(Id("Zmieniony"), Skalar("SELECT ww_gw_id FROM zzt_grd_WariantWybrany ww JOIN zzt_grd_Grid g ON g.gr_id = ww.ww_gr_id WHERE g.gr_nazwa = 'grcGlownaLista' AND ww.ww_uz_id = 73"));
            // The list's gw_biezacy flag must follow the choice stored in the database.
            Assert.True((bool)zmLista.Cast<DataRowView>().Single(r => r["gw_nazwa"].Equals("Zmieniony"))["gw_biezacy"]);

            Wybierz("Kopia");
            Potem(Klik("Tak"));
            Pole<SimpleButton>(zmOkno, "btnWariantUsun").PerformClick();
            // The delete is confirmed with Tak, and only Kopia is removed.
            Assert.Equal(new[] { "Podstawowy", "Zmieniony" }, zmLista.Cast<DataRowView>().Select(r => (string)r["gw_nazwa"]).ToArray());
            zmOkno.Close();
        }

        [Fact]
        public void Splash_po_zalogowaniu_zamyka_sie_sam()
        {
            Frm_Splash zmOkno = new Frm_Splash(true, "Licencja dla:\nFirma Demo\nNIP: 123-456-78-90");
            // Fallback in case the splash never closes: Close on a modal form returns Cancel, so
            // the assertion below fails instead of the test hanging.
            Timer zmAwaryjny = new Timer { Interval = 10000 };
            zmAwaryjny.Tick += (s, e) => zmOkno.Close();
            zmAwaryjny.Start();
            System.Diagnostics.Stopwatch zmCzas = System.Diagnostics.Stopwatch.StartNew();
            Assert.Equal(DialogResult.OK, zmOkno.ShowDialog());
            zmAwaryjny.Stop();
            // The splash closes itself after about three seconds, so a result outside 2.9 to 9
            // seconds fails.
            Assert.InRange(zmCzas.ElapsedMilliseconds, 2900, 9000);
        }
    }
}
