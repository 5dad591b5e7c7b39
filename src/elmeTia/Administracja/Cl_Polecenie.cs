using System;
using System.Data;
using System.Data.SqlClient;

namespace elmeTia.Administracja
{
    /// <summary>
    /// Runs one command (e.g. the text of an SQL file) on the given connection.
    /// </summary>
    public class Cl_Polecenie
    {
        private string vrcCiagPolaczenia;

        public Cl_Polecenie(string vrpCiagPolaczenia)
        {
            vrcCiagPolaczenia = vrpCiagPolaczenia;
        }

        /// <summary>
        /// Returns true when the command ran. Errors are always shown; with vrpKomunikat the
        /// success is reported too.
        /// </summary>
        public bool Wykonaj(string vrpPolecenie, CommandType vrpTyp, bool vrpKomunikat)
        {
            SqlConnection vrlPolaczenie = new SqlConnection(vrcCiagPolaczenia);
            SqlCommand vrlKomenda = vrlPolaczenie.CreateCommand();
            vrlKomenda.CommandText = vrpPolecenie;
            vrlKomenda.CommandType = vrpTyp;
            // A script may run long, so no time limit applies.
            vrlKomenda.CommandTimeout = 0;

            try
            {
                vrlPolaczenie.Open();
                vrlKomenda.ExecuteNonQuery();
            }
            catch (Exception vrlBlad)
            {
                Cl_Wspolna.Blad("Polecenie nie zostało wykonane." + "\r\n" + vrlBlad.Message);
                return false;
            }
            finally
            {
                if (vrlPolaczenie.State == ConnectionState.Open)
                {
                    vrlPolaczenie.Close();
                }
            }

            if (vrpKomunikat)
            {
                Cl_Wspolna.Komunikat("Polecenie zostało wykonane.");
            }
            return true;
        }
    }
}
