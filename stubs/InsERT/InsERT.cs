// Stand-in for InsERT GT Sfera (stubs/InsERT): a plain replacement of the Subiekt GT automation
// objects the program calls. Uruchom gives a Subiekt without starting any host program; a saved
// PW document is written to the company database (dok__Dokument, dok_Pozycja) so it can be seen.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace InsERT
{
    public enum AutentykacjaEnum { gtaAutentykacjaWindows, gtaAutentykacjaMieszana }

    public class GT
    {
        public string Serwer { get; set; }
        public string Baza { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }

        /// <summary>
        /// Both arguments are ignored, and Operator, OperatorHaslo and Autentykacja are never read.
        /// Sfera starts Subiekt GT and logs the operator in; this stub only builds a SQL connection
        /// string from the server, database, user and password, opening no connection, and it
        /// passes the user and password even when Windows authentication is chosen.
        /// </summary>
        public object Uruchom(int vrpTryb, int vrpProdukt)
        {
            SqlConnectionStringBuilder zmCiag = new SqlConnectionStringBuilder();
            zmCiag.DataSource = Serwer;
            zmCiag.InitialCatalog = Baza;
            zmCiag.UserID = Uzytkownik;
            zmCiag.Password = UzytkownikHaslo;
            return new Subiekt(zmCiag.ConnectionString);
        }
    }

    public class Subiekt
    {
        internal readonly string CiagPolaczenia;
        public object MagazynId { get; set; }
        public SuDokumentyManager SuDokumentyManager { get; private set; }

        internal Subiekt(string vrpCiagPolaczenia)
        {
            CiagPolaczenia = vrpCiagPolaczenia;
            SuDokumentyManager = new SuDokumentyManager(this);
        }

        /// <summary>
        /// This is empty, whereas in Sfera it ends the running Subiekt instance.
        /// </summary>
        public void Zakoncz() { }
    }

    public class SuDokumentyManager
    {
        private readonly Subiekt vrcSubiekt;
        internal SuDokumentyManager(Subiekt vrpSubiekt) { vrcSubiekt = vrpSubiekt; }

        // Typ 12 stands for a PW (internal receipt) document.
        public SuDokument DodajPW() { return new SuDokument(vrcSubiekt, 12); }
    }

    public class SuDokument
    {
        private readonly Subiekt vrcSubiekt;
        private readonly int vrcTyp;
        public string Uwagi { get; set; }
        public SuPozycje Pozycje { get; private set; }

        internal SuDokument(Subiekt vrpSubiekt, int vrpTyp)
        {
            vrcSubiekt = vrpSubiekt;
            vrcTyp = vrpTyp;
            Pozycje = new SuPozycje();
        }

        public void Zapisz()
        {
            using (SqlConnection zmPol = new SqlConnection(vrcSubiekt.CiagPolaczenia))
            {
                zmPol.Open();
                SqlTransaction zmTr = zmPol.BeginTransaction();
                SqlCommand zmCmd = new SqlCommand("INSERT INTO dok__Dokument (dok_Typ, dok_MagId, dok_Uwagi, dok_DataWyst, dok_WartNetto) VALUES (@typ, @mag, @uwagi, @data, @wartosc) RETURNING dok_Id", zmPol, zmTr);
                decimal zmWartosc = 0;
                foreach (SuPozycja zmP in Pozycje.Lista) zmWartosc += zmP.WartoscNettoPoRabacie;
                zmCmd.Parameters.AddWithValue("@typ", vrcTyp);
                zmCmd.Parameters.AddWithValue("@mag", Convert.ToInt32(vrcSubiekt.MagazynId ?? 0));
                zmCmd.Parameters.AddWithValue("@uwagi", Uwagi ?? "");
                zmCmd.Parameters.AddWithValue("@data", DateTime.Now);
                zmCmd.Parameters.AddWithValue("@wartosc", zmWartosc);
                int zmId = Convert.ToInt32(zmCmd.ExecuteScalar());
                foreach (SuPozycja zmP in Pozycje.Lista)
                {
                    SqlCommand zmPoz = new SqlCommand("INSERT INTO dok_Pozycja (ob_DokHanId, ob_TowId, ob_Ilosc, ob_WartNetto) VALUES (@dok, @tw, @ilosc, @wartosc)", zmPol, zmTr);
                    zmPoz.Parameters.AddWithValue("@dok", zmId);
                    zmPoz.Parameters.AddWithValue("@tw", zmP.TowarId);
                    zmPoz.Parameters.AddWithValue("@ilosc", zmP.IloscJm);
                    zmPoz.Parameters.AddWithValue("@wartosc", zmP.WartoscNettoPoRabacie);
                    zmPoz.ExecuteNonQuery();
                }
                zmTr.Commit();
            }
        }

        /// <summary>
        /// This is empty; nothing is released or locked when the document is closed.
        /// </summary>
        public void Zamknij() { }
    }

    public class SuPozycje
    {
        internal readonly List<SuPozycja> Lista = new List<SuPozycja>();

        public object Dodaj(object vrpTowarId)
        {
            SuPozycja zmPozycja = new SuPozycja(Convert.ToInt32(vrpTowarId));
            Lista.Add(zmPozycja);
            return zmPozycja;
        }
    }

    public class SuPozycja
    {
        internal readonly int TowarId;
        internal SuPozycja(int vrpTowarId) { TowarId = vrpTowarId; }
        public decimal IloscJm { get; set; }
        public decimal WartoscNettoPoRabacie { get; set; }
    }

    public interface Dodatki
    {
        string Szyfruj(string vrpTekst);
        bool SzyfrySaRowne(string vrpSzyfr1, string vrpSzyfr2);
    }

    // The stand-in's own encoding: the UTF-8 bytes, each XOR 0x5A, as upper-case hex.
    public class DodatkiClass : Dodatki
    {
        public string Szyfruj(string vrpTekst)
        {
            StringBuilder zmWynik = new StringBuilder();
            foreach (byte zmB in Encoding.UTF8.GetBytes(vrpTekst ?? "")) zmWynik.Append((zmB ^ 0x5A).ToString("X2"));
            return zmWynik.ToString();
        }

        public bool SzyfrySaRowne(string vrpSzyfr1, string vrpSzyfr2)
        {
            return string.Equals(vrpSzyfr1 ?? "", vrpSzyfr2 ?? "", StringComparison.OrdinalIgnoreCase);
        }
    }
}
