/*
 * Exercises the rewards screen UC_Nagroda and the reward actions reached from UC_Klient: adding,
 * editing and deleting rewards, issuing one from the customers list, and returning issues from the
 * journal and from a customer's history. Tests seed rows through Klient, Nagroda and Wydanie, host
 * each screen with Pokaz, queue dialog handlers wrapped by W before clicking the bar item that
 * opens the dialog, and then check the tables. Failures inside dialogs are kept in the static
 * vrsBlad and raised by Dispose, which also closes the host forms. A balance is the sum of
 * pu_ilosc, so an issue is a negative entry and a return a positive one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraPrinting.Preview;
using elmeTia;
using ProgramLojalnosciowy3.Klienci;
using ProgramLojalnosciowy3.Nagrody;
using Xunit;
using static ProgramLojalnosciowy3.Tests.Okna;

namespace ProgramLojalnosciowy3.Tests
{
    // Rewards, issuing a reward, the customer journal and a customer's reward history.
    public class NagrodyTests : IDisposable
    {
        /// <summary>
        /// Keeps only the first failure from the dialog handlers; the constructor clears it because
        /// the static field outlives each test instance.
        /// </summary>
        static Exception vrsBlad;
        /// <summary>
        /// Host forms opened by Pokaz, all closed in Dispose.
        /// </summary>
        readonly List<Form> vrcOkna = new List<Form>();

        public NagrodyTests()
        {
            Wyczysc();
            vrsBlad = null;
            Cl_Wspolna.vrsCiagPolaczenia = CiagPolaczenia;
        }

        public void Dispose()
        {
            foreach (Form f in vrcOkna) f.Close();
            // Thrown after the forms are closed, so a failure inside a dialog fails the test
            // without leaving windows open; the inner exception keeps the original one.
            if (vrsBlad != null) throw new Exception("W oknie: " + vrsBlad.Message, vrsBlad);
        }

        // An answer for a program dialog: what fails inside is kept for Dispose, and the dialog is closed.
        static Action<Form> W(Action<Form> vrpAkcja)
        {
            return f =>
            {
                try { vrpAkcja(f); }
                catch (Exception e) { vrsBlad = vrsBlad ?? e; }
                // Closes the dialog only when the steps left it visible with no result, for
                // example after a failed assertion; a dialog already answered is left alone.
                if (f.Visible && f.DialogResult == DialogResult.None) f.Close();
            };
        }

        /// <summary>
        /// Hosts a screen control on a new shown form and registers that form for Dispose,
        /// returning the control with its own type.
        /// </summary>
        T Pokaz<T>(T vrpEkran) where T : Control
        {
            Form zmOkno = new Form { Width = 1000, Height = 700 };
            vrpEkran.Dock = DockStyle.Fill;
            zmOkno.Controls.Add(vrpEkran);
            zmOkno.Show();
            vrcOkna.Add(zmOkno);
            return vrpEkran;
        }

        static BindingSource Lista(object vrpEkran, string vrpPole, string vrpKolumna, int vrpId)
        {
            BindingSource zmBs = Pole<BindingSource>(vrpEkran, vrpPole);
            // Find gives -1 for a missing id, which the assert reports with column and id;
            // otherwise the current row moves to it, for the click that follows.
            zmBs.Position = zmBs.Find(vrpKolumna, vrpId);
            Assert.True(zmBs.Position > -1, vrpKolumna + "=" + vrpId);
            return zmBs;
        }

        static int Liczba(string vrpSql, params object[] vrpWartosci)
        {
            return Convert.ToInt32(Skalar(vrpSql, vrpWartosci));
        }

        // A Subiekt customer enrolled in the programme with a starting balance.
        static int Klient(decimal vrpPunkty)
        {
            // Ids come only from 8101 to 8999: the first is 8101 via coalesce, then max+1.
            int zmKhId = Liczba("SELECT coalesce(max(kh_id), 8100) + 1 FROM kh__Kontrahent WHERE kh_id BETWEEN 8100 AND 8999");
            Skalar("INSERT INTO kh__Kontrahent (kh_id, kh_symbol) VALUES (@p0, @p1)", zmKhId, "NAGR" + zmKhId);
            Skalar("INSERT INTO zzt_loj_Klient (kl_kh_Id) VALUES (@p0)", zmKhId);
            // The start points are dated two months back, so the journal's first view leaves them
            // out and a range starting three months back includes them.
            Skalar("INSERT INTO zzt_loj_Punkt (pu_kh_Id, pu_typ, pu_ilosc, pu_opis, pu_data) VALUES (@p0, 2, @p1, 'Start', @p2)", zmKhId, vrpPunkty, DateTime.Today.AddMonths(-2));
            return zmKhId;
        }

        static int Nagroda(string vrpNazwa, decimal vrpPunkty)
        {
            // RETURNING gives the new na_id directly; every test reward uses na_tw_Id 5.
            return Liczba("INSERT INTO zzt_loj_Nagroda (na_nazwa, na_tw_Id, na_iloscpkt) VALUES (@p0, 5, @p1) RETURNING na_id", vrpNazwa, vrpPunkty);
        }

        // An issue as Frm_NagrodaWydaj records it: history row and points entry of typ 5.
        static int Wydanie(int vrpKhId, int vrpNaId, decimal vrpPunkty)
        {
            // History gets the positive cost and the points entry of typ 5 gets it negated, so
            // Wydanie(kh, na, 30) lowers a balance of 100 to 70; the pu_id is returned for the
            // return tests.
            Skalar("INSERT INTO zzt_loj_NagrodaHistoria (nh_kh_id, nh_na_id, nh_iloscpkt) VALUES (@p0, @p1, @p2)", vrpKhId, vrpNaId, vrpPunkty);
            return Liczba("INSERT INTO zzt_loj_Punkt (pu_kh_Id, pu_obiekt_Id, pu_typ, pu_ilosc, pu_opis, pu_data) VALUES (@p0, @p1, 5, @p2, 'Wydanie nagrody', @p3) RETURNING pu_id",
                vrpKhId, vrpNaId, -vrpPunkty, DateTime.Today);
        }

        // The balance after an issue or a return also goes to the customer's field kh_Pole3.
        static void ZPolemWlasnym(Action vrpAkcja)
        {
            // The finally resets the parameter to '0' even if the action throws.
            Skalar("UPDATE zzt_prm_Parametr SET pa_wartosc = '3' WHERE pa_nazwa = 'Pole wlasne'");
            try { vrpAkcja(); }
            finally { Skalar("UPDATE zzt_prm_Parametr SET pa_wartosc = '0' WHERE pa_nazwa = 'Pole wlasne'"); }
        }

        static decimal Saldo(int vrpKhId)
        {
            return Convert.ToDecimal(Skalar("SELECT coalesce(sum(pu_ilosc), 0) FROM zzt_loj_Punkt WHERE pu_kh_Id = @p0", vrpKhId));
        }

        [Fact]
        public void Nagrody_dodaje_z_towarem_edytuje_i_usuwa_a_pustych_pol_nie_przyjmuje()
        {
            UC_Nagroda zmEkran = Pokaz(new UC_Nagroda(false, 0, null));
            int zmIle = Liczba("SELECT count(*) FROM zzt_loj_Nagroda");
            Assert.Equal("Rekordów: " + zmIle, Pole<BarStaticItem>(zmEkran, "tblRekordow").Caption);

            Potem(W(f =>
            {
                // Saving the empty dialog must mark exactly two fields and keep it open.
                Pole<SimpleButton>(f, "btnZapisz").PerformClick();
                DXErrorProvider zmBledy = Pole<DXErrorProvider>(f, "epvError");
                Assert.Equal(2, zmBledy.GetControlsWithError().Count);
                Assert.Equal(DialogResult.None, f.DialogResult);

                // The nested handler picks product TORBA, whose name and description are copied
                // into the form before 75 points are set and saved.
                Potem(W(t =>
                {
                    Pole<TextEdit>(t, "frtxtSymbol").Text = "TORBA";
                    Pole<SimpleButton>(t, "btnWyszukaj").PerformClick();
                    Przycisk(t, "Wybierz").PerformClick();
                }));
                Pole<SimpleButton>(f, "btnWyszukaj").PerformClick();
                Assert.Equal("Torba bawełniana", Pole<TextEdit>(f, "frtxtNazwaNagrody").Text);
                Assert.Equal("Torba na zakupy z nadrukiem", Pole<MemoEdit>(f, "frtxtOpis").Text);
                Pole<CalcEdit>(f, "frdecIloscPunktow").EditValue = 75m;
                Pole<SimpleButton>(f, "btnZapisz").PerformClick();
            }));
            Pole<BarButtonItem>(zmEkran, "ttbDodajNagrode").PerformClick();
            int zmNaId = Liczba("SELECT max(na_id) FROM zzt_loj_Nagroda WHERE na_nazwa = 'Torba bawełniana'");
            Assert.Equal(5, Liczba("SELECT na_tw_Id FROM zzt_loj_Nagroda WHERE na_id = @p0 AND na_iloscpkt = 75", zmNaId));
            // The counter rises by one after the add and is back to zmIle after the delete.
            Assert.Equal("Rekordów: " + (zmIle + 1), Pole<BarStaticItem>(zmEkran, "tblRekordow").Caption);

            Lista(zmEkran, "zztlojNagrodaBindingSource", "na_id", zmNaId);
            Potem(W(f =>
            {
                Assert.Equal("75", Pole<CalcEdit>(f, "frdecIloscPunktow").Text);
                Pole<TextEdit>(f, "frtxtNazwaNagrody").Text = "Torba duża";
                Pole<CalcEdit>(f, "frdecIloscPunktow").EditValue = 80m;
                Pole<SimpleButton>(f, "btnZapisz").PerformClick();
            }));
            // The edit must change name and points and keep na_tw_Id 5.
            Pole<BarButtonItem>(zmEkran, "ttbPokazNagrode").PerformClick();
            Assert.Equal(1, Liczba("SELECT count(*) FROM zzt_loj_Nagroda WHERE na_id = @p0 AND na_nazwa = 'Torba duża' AND na_iloscpkt = 80 AND na_tw_Id = 5", zmNaId));

            Lista(zmEkran, "zztlojNagrodaBindingSource", "na_id", zmNaId);
            Potem(Klik("Tak"));
            Pole<BarButtonItem>(zmEkran, "ttbUsunNagrode").PerformClick();
            Assert.Equal(0, Liczba("SELECT count(*) FROM zzt_loj_Nagroda WHERE na_id = @p0", zmNaId));
            Assert.Equal("Rekordów: " + zmIle, Pole<BarStaticItem>(zmEkran, "tblRekordow").Caption);
        }

        [Fact]
        public void Nagroda_wydana_nie_daje_sie_usunac_a_historia_wydan_pokazuje_klienta()
        {
            int zmKhId = Klient(100);
            int zmNaId = Nagroda("Wydana", 30);
            Wydanie(zmKhId, zmNaId, 30);
            UC_Nagroda zmEkran = Pokaz(new UC_Nagroda(false, 0, null));

            Lista(zmEkran, "zztlojNagrodaBindingSource", "na_id", zmNaId);
            // Tak confirms the delete and OK acknowledges the refusal, since the reward has been
            // issued.
            Potem(Klik("Tak"), Klik("OK"));
            Pole<BarButtonItem>(zmEkran, "ttbUsunNagrode").PerformClick();
            Assert.Contains("Nie można jej usunąć", Teksty.Last());
            Assert.Equal(1, Liczba("SELECT count(*) FROM zzt_loj_Nagroda WHERE na_id = @p0", zmNaId));

            string[] zmWiersz = null;
            // Only the first history row is read; its values as strings must include the reward
            // name and the customer symbol.
            Potem(W(f => zmWiersz = Pole<DevExpress.XtraGrid.Views.Grid.GridView>(f, "grvHistoria").GetDataRow(0).ItemArray.Select(o => o.ToString()).ToArray()));
            Pole<BarButtonItem>(zmEkran, "ttbHistoria").PerformClick();
            Assert.Contains("Wydana", zmWiersz);
            Assert.Contains("NAGR" + zmKhId, zmWiersz);
        }

        [Fact]
        public void Wydanie_nagrody_z_listy_klientow_zapisuje_historie_i_punkty_a_zamkniecie_nic()
        {
            int zmKhId = Klient(100);
            // With 100 points, Tania at 40 is affordable and Droga at 500 is not.
            int zmTania = Nagroda("Tania", 40), zmDroga = Nagroda("Droga", 500);
            UC_Klient zmKlienci = Pokaz(new UC_Klient());
            Lista(zmKlienci, "zzslojKlientPobierzBindingSource", "kh_Id", zmKhId);

            Potem(W(f =>
            {
                UC_Nagroda zmLista = Pole<UC_Nagroda>(f, "vrcNagroda");
                Assert.Equal(BarItemVisibility.Always, Pole<BarButtonItem>(zmLista, "ttbWydaj").Visibility);
                // na_ilebrakuje is expected as "400" for Droga (500 - 100) and DBNull for Tania,
                // which lacks nothing.
                Assert.Equal("400", ((System.Data.DataRowView)Lista(zmLista, "zztlojNagrodaBindingSource", "na_id", zmDroga).Current)["na_ilebrakuje"]);
                Assert.Equal(DBNull.Value, ((System.Data.DataRowView)Lista(zmLista, "zztlojNagrodaBindingSource", "na_id", zmTania).Current)["na_ilebrakuje"]);
                Przycisk(f, "Zamknij").PerformClick();
            }));
            Pole<BarButtonItem>(zmKlienci, "ttbWydajNagode").PerformClick();
            // Closing the dialog without issuing must leave no history row.
            Assert.Equal(0, Liczba("SELECT count(*) FROM zzt_loj_NagrodaHistoria WHERE nh_kh_id = @p0", zmKhId));

            Potem(W(f =>
            {
                UC_Nagroda zmLista = Pole<UC_Nagroda>(f, "vrcNagroda");
                Lista(zmLista, "zztlojNagrodaBindingSource", "na_id", zmTania);
                Pole<BarButtonItem>(zmLista, "ttbWydaj").PerformClick();
            }), Klik("OK"));
            // This issue runs with the field parameter on, so kh_pole3 gets the new balance 100 -
            // 40 = 60, and the entry's description adds the reward name to the fixed text.
            ZPolemWlasnym(() => Pole<BarButtonItem>(zmKlienci, "ttbWydajNagode").PerformClick());
            Assert.Contains("Wydano nagrodę", Teksty.Last());
            Assert.Equal(60m, Convert.ToDecimal(Skalar("SELECT kh_pole3 FROM kh__Kontrahent WHERE kh_id = @p0", zmKhId), System.Globalization.CultureInfo.InvariantCulture));
            Assert.Equal(1, Liczba("SELECT count(*) FROM zzt_loj_NagrodaHistoria WHERE nh_kh_id = @p0 AND nh_na_id = @p1 AND nh_iloscpkt = 40", zmKhId, zmTania));
            Assert.Equal(1, Liczba("SELECT count(*) FROM zzt_loj_Punkt WHERE pu_kh_Id = @p0 AND pu_typ = 5 AND pu_obiekt_Id = @p1 AND pu_ilosc = -40 AND pu_opis = 'Wydanie nagrody: Tania'", zmKhId, zmTania));
            Assert.Equal(60m, Saldo(zmKhId));
            Assert.Equal(60m, (decimal)((System.Data.DataRowView)Lista(zmKlienci, "zzslojKlientPobierzBindingSource", "kh_Id", zmKhId).Current)["Ilosc"]);
        }

        [Fact]
        public void Dziennik_filtruje_po_datach_i_wydaniach_zwraca_wydanie_raz_i_drukuje_historie()
        {
            int zmKhId = Klient(100);
            int zmNaId = Nagroda("Do zwrotu", 40);
            int zmPuId = Wydanie(zmKhId, zmNaId, 40);
            // The issue is dated five days back, so the journal's first view shows only it.
            Skalar("UPDATE zzt_loj_Punkt SET pu_data = @p1 WHERE pu_id = @p0", zmPuId, DateTime.Today.AddDays(-5));
            UC_Klient zmKlienci = Pokaz(new UC_Klient());
            Lista(zmKlienci, "zzslojKlientPobierzBindingSource", "kh_Id", zmKhId);
            List<string[]> zmWydruk = null;

            Potem(W(f =>
            {
                BindingSource zmBs = Pole<BindingSource>(f, "zztlojPunktPobierzBindingSource");
                BarButtonItem zmZwroc = Pole<BarButtonItem>(f, "ttbZwroc");
                Assert.Equal(1, zmBs.Count);
                Pole<DateEdit>(f, "frdatDataOd").EditValue = DateTime.Today.AddMonths(-3);
                Pole<SimpleButton>(f, "btnFiltruj").PerformClick();
                Assert.Equal(2, zmBs.Count);

                // The typ 2 start entry is current, so Zwróć refuses, only rewards being
                // returnable.
                zmBs.Position = zmBs.Find("typ", 2);
                Potem(Klik("OK"));
                zmZwroc.PerformClick();
                Assert.Contains("Można zwracać/anulować jedynie nagrody", Teksty.Last());

                // Checking Tylko nagrody filters without btnFiltruj, leaving the one issue.
                Pole<CheckEdit>(f, "frbitTylkoNagrody").Checked = true;
                Assert.Equal(1, zmBs.Count);
                Potem(Klik("Tak"), Klik("OK"));
                zmZwroc.PerformClick();
                Assert.Contains("Nagroda została zwrócona/anulowana", Teksty.Last());
                // The return (today) is outside a range ending yesterday, and still counts.
                Pole<DateEdit>(f, "frdatDataDo").EditValue = DateTime.Today.AddDays(-1);
                Pole<SimpleButton>(f, "btnFiltruj").PerformClick();
                // Only the issue is in range, yet the earlier return is still found and the second
                // attempt is refused.
                Assert.Equal(1, zmBs.Count);
                Potem(Klik("Tak"), Klik("OK"));
                zmZwroc.PerformClick();
                Assert.Contains("już wcześniej zwrócona", Teksty.Last());

                Potem(W(p => zmWydruk = ((PrintPreviewFormEx)p).Rows));
                Pole<BarButtonItem>(f, "ttbDrukuj").PerformClick();
            }));
            Pole<BarButtonItem>(zmKlienci, "ttbDziennik").PerformClick();

            // The return is a typ 6 entry pointing at the issue's pu_id with +40, and history gets
            // -40, bringing the balance back to 100.
            Assert.Equal(1, Liczba("SELECT count(*) FROM zzt_loj_Punkt WHERE pu_kh_Id = @p0 AND pu_typ = 6 AND pu_obiekt_Id = @p1 AND pu_ilosc = 40", zmKhId, zmPuId));
            Assert.Equal(1, Liczba("SELECT count(*) FROM zzt_loj_NagrodaHistoria WHERE nh_kh_id = @p0 AND nh_na_id = @p1 AND nh_iloscpkt = -40", zmKhId, zmNaId));
            Assert.Equal(100m, Saldo(zmKhId));
            // The printed rows are the issue and then the return, compared from their second
            // column on.
            Assert.Equal(2, zmWydruk.Count);
            Assert.Equal(new[] { "Wydanie nagrody", "-40" }, zmWydruk[0].Skip(1));
            Assert.Equal(new[] { "Zwrot nagrody: Do zwrotu", "40" }, zmWydruk[1].Skip(1));
        }

        [Fact]
        public void Historia_nagrod_klienta_zwraca_wydanie_i_zapisuje_saldo_w_polu_wlasnym()
        {
            int zmKhId = Klient(100);
            int zmNaId = Nagroda("Z historii", 30);
            int zmPuId = Wydanie(zmKhId, zmNaId, 30);
            // Two issues of 30 and 10 leave 60, so the history holds two entries.
            Wydanie(zmKhId, Nagroda("Inna", 10), 10);
            UC_Klient zmKlienci = Pokaz(new UC_Klient());
            Lista(zmKlienci, "zzslojKlientPobierzBindingSource", "kh_Id", zmKhId);
            Potem(W(f =>
            {
                BindingSource zmBs = Pole<BindingSource>(f, "zzslojPunktPobierzBindingSource");
                Assert.Equal(2, zmBs.Count);
                zmBs.Position = zmBs.Find("pu_id", zmPuId);
                Potem(Klik("Tak"), Klik("OK"));
                Pole<SimpleButton>(f, "btnZwroc").PerformClick();
                Assert.Contains("Nagroda została zwrócona/anulowana", Teksty.Last());
                // The same entry is made current again before the second attempt, which is refused
                // with only an OK and no Tak question.
                zmBs.Position = zmBs.Find("pu_id", zmPuId);
                Potem(Klik("OK"));
                Pole<SimpleButton>(f, "btnZwroc").PerformClick();
                Assert.Contains("już wcześniej zwrócona", Teksty.Last());
            }));
            ZPolemWlasnym(() => Pole<BarButtonItem>(zmKlienci, "ttbNagrodaHistoria").PerformClick());
            // Returning the 30-point issue gives 60 + 30 = 90, also written to kh_pole3.
            Assert.Equal(90m, Saldo(zmKhId));
            Assert.Equal(90m, Convert.ToDecimal(Skalar("SELECT kh_pole3 FROM kh__Kontrahent WHERE kh_id = @p0", zmKhId), System.Globalization.CultureInfo.InvariantCulture));
            // Exactly one typ 6 entry refers to the issue, so the refused attempt wrote nothing.
            Assert.Equal(1, Liczba("SELECT count(*) FROM zzt_loj_Punkt WHERE pu_typ = 6 AND pu_obiekt_Id = @p0", zmPuId));
        }
    }
}
