/*
 * Starts and ends an InsERT Subiekt session from an SQL Server connection string plus operator
 * credentials. Polacz reads server, database, login, password and authentication mode from the
 * string, copies them with the operator name and password onto a GT object, then calls Uruchom and
 * keeps the returned Subiekt. Polacz returns 1 once the object is disposed, 2 while a session is
 * held, and 0 after a session starts. Rozlacz or Dispose ends the session; after Rozlacz, Polacz
 * can run again, after Dispose it returns 1.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

using InsERT;

namespace elmeTia.Sfera
{
    internal class Cl_SferaGT1 : IDisposable
    {
        /// <summary>
        /// Current session; null when not connected, and both Polacz overloads refuse to run while
        /// it is set.
        /// </summary>
        private Subiekt vrcSubiekt = null;
        /// <summary>
        /// Created in the constructor and nulled by Dispose, which is how Polacz detects a disposed
        /// instance.
        /// </summary>
        private GT vrcOGT = null;
        private bool disposed = false;

        public Cl_SferaGT1()
        {
            this.vrcOGT = new GT();
            this.vrcSubiekt = null;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The disposed flag makes a second call do nothing, so Zakoncz runs at most once from
        /// here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (this.vrcSubiekt != null)
                {
                    this.vrcSubiekt.Zakoncz();
                    this.vrcSubiekt = null;
                }
                this.vrcOGT = null;
            }
            disposed = true;
        }

        /// <summary>
        /// On a failure the exception propagates and, unlike the overload with a warehouse id, no
        /// Rozlacz is called.
        /// </summary>
        public int Polacz(string vrpSubCiagPolaczenia, string vrpSubOperator, string vrpSubOperatorHaslo)
        {
            if (this.vrcOGT == null)
                return 1;
            if (this.vrcSubiekt != null)
                return 2;

            try
            {
                //Ciag polączenia i uruchomienie
                SqlConnection vrlSqlPol = new SqlConnection(vrpSubCiagPolaczenia);

                // Constructing SqlConnection parses the string, throwing on a malformed one, but
                // no connection is opened; only DataSource is read, e.g. "Data Source=srv;Initial
                // Catalog=Firma" gives Serwer "srv".
                this.vrcOGT.Serwer = vrlSqlPol.DataSource;
                string vrlNazwaBazy = "";
                string vrlLogin = "";
                string vrlHaslo = "";

                // These two keys are matched on the lowercased string, so the database name and
                // login come out lowercased. A value ends at ';' or at the end of the string. If a
                // key repeats, the last match wins.
                MatchCollection vrlMatches = Regex.Matches(vrpSubCiagPolaczenia.ToLower(), @"initial catalog=(?<baza>.*?)(;|$)");
                foreach (Match vrlMatch in vrlMatches)
                    vrlNazwaBazy = vrlMatch.Groups["baza"].Value;

                vrlMatches = Regex.Matches(vrpSubCiagPolaczenia.ToLower(), @"user id=(?<login>.*?)(;|$)");
                foreach (Match vrlMatch in vrlMatches)
                    vrlLogin = vrlMatch.Groups["login"].Value;

                // Only the key is case-insensitive here; the password keeps its original case,
                // e.g. "User ID=Jan;Password=AbC" gives login "jan" but password "AbC".
                vrlMatches = Regex.Matches(vrpSubCiagPolaczenia, @"password=(?<haslo>.*?)(;|$)", RegexOptions.IgnoreCase);
                foreach (Match vrlMatch in vrlMatches)
                    vrlHaslo = vrlMatch.Groups["haslo"].Value;

                // Windows authentication is chosen when the string asks for integrated security.
                // Otherwise mixed authentication uses the login and password parsed above.
                if (new SqlConnectionStringBuilder(vrpSubCiagPolaczenia).IntegratedSecurity)
                    this.vrcOGT.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                else
                    this.vrcOGT.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;

                this.vrcOGT.Baza = vrlNazwaBazy;
                this.vrcOGT.Uzytkownik = vrlLogin;
                this.vrcOGT.UzytkownikHaslo = vrlHaslo;

                // Operator credentials are the Subiekt user, separate from the SQL login set
                // above.
                this.vrcOGT.Operator = vrpSubOperator;
                this.vrcOGT.OperatorHaslo = vrpSubOperatorHaslo;

                // Storing the session here makes further Polacz calls return 2 until Rozlacz or
                // Dispose clears it.
                this.vrcSubiekt = (Subiekt)this.vrcOGT.Uruchom(0, 6);
                return 0;
            }
            catch (Exception vrlBlad)
            {
                throw vrlBlad;
            }
        }

        /// <summary>
        /// Same connection steps as the three-argument overload, then the warehouse id is set on
        /// the new session.
        /// </summary>
        public int Polacz(string vrpSubCiagPolaczenia, string vrpSubOperator, string vrpSubOperatorHaslo, int vrpSubMagazynId)
        {
            if (this.vrcOGT == null)
                return 1;
            if (this.vrcSubiekt != null)
                return 2;

            try
            {
                //Ciag polączenia i uruchomienie
                SqlConnection vrlSqlPol = new SqlConnection(vrpSubCiagPolaczenia);

                this.vrcOGT.Serwer = vrlSqlPol.DataSource;
                string vrlNazwaBazy = "";
                string vrlLogin = "";
                string vrlHaslo = "";

                // Parsing and authentication choice follow the same rules as in the first
                // overload.
                MatchCollection vrlMatches = Regex.Matches(vrpSubCiagPolaczenia.ToLower(), @"initial catalog=(?<baza>.*?)(;|$)");
                foreach (Match vrlMatch in vrlMatches)
                    vrlNazwaBazy = vrlMatch.Groups["baza"].Value;

                vrlMatches = Regex.Matches(vrpSubCiagPolaczenia.ToLower(), @"user id=(?<login>.*?)(;|$)");
                foreach (Match vrlMatch in vrlMatches)
                    vrlLogin = vrlMatch.Groups["login"].Value;

                vrlMatches = Regex.Matches(vrpSubCiagPolaczenia, @"password=(?<haslo>.*?)(;|$)", RegexOptions.IgnoreCase);
                foreach (Match vrlMatch in vrlMatches)
                    vrlHaslo = vrlMatch.Groups["haslo"].Value;

                if (new SqlConnectionStringBuilder(vrpSubCiagPolaczenia).IntegratedSecurity)
                    this.vrcOGT.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
                else
                    this.vrcOGT.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;

                this.vrcOGT.Baza = vrlNazwaBazy;
                this.vrcOGT.Uzytkownik = vrlLogin;
                this.vrcOGT.UzytkownikHaslo = vrlHaslo;

                this.vrcOGT.Operator = vrpSubOperator;
                this.vrcOGT.OperatorHaslo = vrpSubOperatorHaslo;

                this.vrcSubiekt = (Subiekt)this.vrcOGT.Uruchom(0, 6);
                // If setting the warehouse throws, the catch below ends the session just started.
                this.vrcSubiekt.MagazynId = vrpSubMagazynId;
                return 0;
            }
            catch (Exception vrlBlad)
            {
                // A session started before the failure is ended, so Polacz can be called again.
                Rozlacz();
                throw vrlBlad;
            }
        }

        /// <summary>
        /// Does nothing when no session is held; any exception from Zakoncz propagates and leaves
        /// vrcSubiekt set.
        /// </summary>
        public void Rozlacz()
        {
            try
            {
                //Rozlaczenie
                if (this.vrcSubiekt != null)
                {
                    this.vrcSubiekt.Zakoncz();
                    this.vrcSubiekt = null;
                }
            }
            catch (Exception vrlBlad)
            {
                throw vrlBlad;
            }
        }

        /// <summary>
        /// Null before a successful Polacz and after Rozlacz or Dispose.
        /// </summary>
        public Subiekt Subiekt
        {
            get { return this.vrcSubiekt; }
        }
    }
}
