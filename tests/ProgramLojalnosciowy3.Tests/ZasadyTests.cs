/*
 * Checks the data rules behind the screens directly against the test database, bypassing the
 * forms. Points entries are written and read back through the typed dataset adapters. Programme
 * parameters are added and re-read through fresh instances, so only what reached the database
 * counts. The Sfera test reads the private GT object to see how a connection string was parsed.
 */
using System;
using System.Linq;
using elmeTia;
using elmeTia.Administracja;
using elmeTia.Sfera;
using ProgramLojalnosciowy3.Administracja;
using ProgramLojalnosciowy3.Klienci;
using ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters;
using Xunit;
using static ProgramLojalnosciowy3.Tests.Okna;

namespace ProgramLojalnosciowy3.Tests
{
    // The rules the screens rest on: points entries, programme parameters and the Sfera sign-in.
    public class ZasadyTests
    {
        public ZasadyTests()
        {
            Wyczysc();
            Cl_Wspolna.vrsCiagPolaczenia = CiagPolaczenia;
        }

        /// <summary>
        /// Reads one customer's points balance: the id filter is set, and the text and numeric
        /// filters are left empty or zero. The customer row must exist, or indexing the empty table
        /// fails.
        /// </summary>
        static decimal Saldo(int vrpKhId)
        {
            DS_Klient.zzs_loj_KlientPobierzDataTable zmTabela = new DS_Klient.zzs_loj_KlientPobierzDataTable();
            new zzs_loj_KlientPobierzTableAdapter().Fill(zmTabela, vrpKhId, "", "", "", "", 0, 0);
            return zmTabela[0].Ilosc;
        }

        [Fact]
        public void Zapisany_wpis_punktow_wraca_w_dzienniku_i_zmienia_saldo_a_wycofany_znika()
        {
            const int zmKhId = 9001;
            // The customer row is inserted directly, since Saldo and the points entries rely on
            // it.
            Skalar("INSERT INTO zzt_loj_Klient (kl_kh_Id) VALUES (@p0)", zmKhId);

            Cl_Punkty zmPunkty = new Cl_Punkty { KhId = zmKhId, Ilosc = 12.5m, Typ = 2, Opis = "Korekta testowa" };
            // Neither a delete nor a transactional save; a new entry returns its id.
            int zmId = zmPunkty.Zapisz(false, false);
            Assert.True(zmId > 0);
            Assert.Equal(12.5m, Saldo(zmKhId));

            DS_Klient.zzs_loj_PunktPobierzDataTable zmDziennik = new DS_Klient.zzs_loj_PunktPobierzDataTable();
            // The range from today to tomorrow covers the entry just saved.
            new zzs_loj_PunktPobierzTableAdapter().Fill(zmDziennik, zmKhId, DateTime.Today, DateTime.Today.AddDays(1));
            Assert.Equal(1, zmDziennik.Rows.Count);
            Assert.Equal(zmId, zmDziennik[0].pu_id);
            Assert.Equal("Korekta testowa", zmDziennik[0]["opis"]);

            // A transactional save rolled back leaves nothing behind.
            Cl_Punkty zmWycofany = new Cl_Punkty { KhId = zmKhId, Ilosc = 100, Typ = 2, Opis = "Wycofany" };
            Assert.True(zmWycofany.Zapisz(false, true) > 0);
            zmWycofany.Rollback();
            // The rolled-back 100 points are not counted: the balance stays 12.5, not 112.5.
            Assert.Equal(12.5m, Saldo(zmKhId));

            // An entry deleted through Zapisz(true, …) no longer counts.
            new Cl_Punkty(zmId) { KhId = zmKhId }.Zapisz(true, false);
            // With its only entry deleted, the customer's balance falls back to 0.
            Assert.Equal(0m, Saldo(zmKhId));
        }

        [Fact]
        public void Parametr_dodany_wraca_z_bazy_a_dodany_drugi_raz_zmienia_wartosc()
        {
            Cl_Parametr zmParametry = new Cl_Parametr();
            zmParametry.Zaladuj();
            zmParametry.Dodaj(new Cl_Parametr(0, "Test parametru", "5", "opis"));

            Cl_Parametr zmNowe = new Cl_Parametr();
            zmNowe.Zaladuj();
            // A fresh instance loaded from the database sees the value, so Dodaj saved it.
            Assert.Equal("5", zmNowe.Pobierz("Test parametru").Wartosc.ToString());

            zmNowe.Dodaj(new Cl_Parametr(0, "Test parametru", "7", "opis"));
            // The constructor given a name reads its value, so this shows the update reached the
            // database.
            Assert.Equal("7", new Cl_Parametr(0, "Test parametru").Wartosc.ToString());
            // Adding the same name again updated the row instead of inserting a second one.
            Assert.Equal(1, Convert.ToInt32(Skalar("SELECT count(*) FROM zzt_prm_Parametr WHERE pa_nazwa = @p0", "Test parametru")));

            // A parameter not in the database has no value yet; it is saved empty.
            Assert.True(new Cl_Parametr(0, "Test bez wartosci").Zapisz() > 0);
            // The stored value is an empty string, not NULL.
            Assert.Equal("", Skalar("SELECT pa_wartosc FROM zzt_prm_Parametr WHERE pa_nazwa = @p0", "Test bez wartosci"));
        }

        [Fact]
        public void Sfera_czyta_baze_i_login_na_koncu_ciagu_a_Windows_wybiera_tylko_dla_zabezpieczen_zintegrowanych()
        {
            Cl_SferaGT1 zmSfera = new Cl_SferaGT1();
            InsERT.GT zmGT = Pole<InsERT.GT>(zmSfera, "vrcOGT");
            // Polacz returns 0 on success. Its result must show the database name in lower case,
            // the user from User ID, and mixed authentication.
            Assert.Equal(0, zmSfera.Polacz("Data Source=127.0.0.1,14330;Persist Security Info=True;Password=sa;User ID=sa;Initial Catalog=DEMO", "Jan", ""));
            Assert.Equal("demo/sa/" + InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana, zmGT.Baza + "/" + zmGT.Uzytkownik + "/" + zmGT.Autentykacja);
            zmSfera.Rozlacz();
            // Integrated Security=SSPI switches the same GT object to Windows authentication.
            zmSfera.Polacz("Data Source=127.0.0.1,14330;Initial Catalog=DEMO;Integrated Security=SSPI", "Jan", "");
            Assert.Equal(InsERT.AutentykacjaEnum.gtaAutentykacjaWindows, zmGT.Autentykacja);
        }
    }
}
