/*
 * Shared helpers for the typed DataSets: they build table columns, read row fields and run stored
 * procedures. Parametr builds the parameters and Polecenie puts them on a stored-procedure
 * command. Wypelnij and Skalar each open a connection from the application setting and dispose of
 * it after the one call.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ProgramLojalnosciowy3
{
    /// <summary>
    /// Wspólny kod typowanych DataSetów (DS_Klient, DS_Nagroda, DS_Administracja, DS_Parametr):
    /// kolumny tabel, odczyt pól wierszy oraz wywołania procedur przez adaptery.
    /// </summary>
    internal static class DS_Wspolne
    {
        #region Tabele i wiersze

        /// <summary>Dodaje do tabeli kolumny podane parami: nazwa, typ.</summary>
        internal static void Kolumny(DataTable vrpTabela, params object[] vrpPary)
        {
            // Pairs are read two at a time. For example, ("id", typeof(int), "nazwa",
            // typeof(string)) adds two columns, while a trailing name with no type throws
            // IndexOutOfRangeException.
            for (int zm = 0; zm < vrpPary.Length; zm += 2)
                vrpTabela.Columns.Add((string)vrpPary[zm], (Type)vrpPary[zm + 1]);
        }

        /// <summary>Wartość pola wiersza; DBNull daje StrongTypingException jak w kodzie generowanym.</summary>
        internal static T Pole<T>(DataRow vrpWiersz, DataColumn vrpKolumna)
        {
            try
            {
                // Unboxing DBNull.Value, or any value of another type, to T throws
                // InvalidCastException, which is rethrown below.
                return (T)vrpWiersz[vrpKolumna];
            }
            catch (InvalidCastException e)
            {
                throw new StrongTypingException("Wartość kolumny '" + vrpKolumna.ColumnName + "' w tabeli '" + vrpKolumna.Table.TableName + "' to DBNull.", e);
            }
        }

        #endregion

        #region Procedury

        internal static SqlParameter Parametr(string vrpNazwa, SqlDbType vrpTyp, object vrpWartosc)
        {
            SqlParameter vrlParametr = new SqlParameter(vrpNazwa, vrpTyp);
            // A null value is sent to the procedure as SQL NULL.
            vrlParametr.Value = vrpWartosc ?? DBNull.Value;
            return vrlParametr;
        }

        private static SqlCommand Polecenie(SqlConnection vrpPolaczenie, string vrpProcedura, SqlParameter[] vrpParametry)
        {
            SqlCommand vrlCmd = new SqlCommand(vrpProcedura, vrpPolaczenie);
            vrlCmd.CommandType = CommandType.StoredProcedure;
            vrlCmd.Parameters.AddRange(vrpParametry);
            return vrlCmd;
        }

        /// <summary>Wypełnia tabelę wynikiem procedury; zwraca liczbę wczytanych wierszy.</summary>
        internal static int Wypelnij(DataTable vrpTabela, bool vrpCzysc, string vrpProcedura, params SqlParameter[] vrpParametry)
        {
            using (SqlConnection vrlCon = new SqlConnection(Properties.Settings.Default.elmeTiaConnectionString))
            using (SqlDataAdapter vrlAdapter = new SqlDataAdapter(Polecenie(vrlCon, vrpProcedura, vrpParametry)))
            {
                // Without clearing, Fill adds the new rows to the rows already in the table.
                if (vrpCzysc)
                    vrpTabela.Clear();
                // The adapter opens and closes the connection itself, so no Open call is needed
                // here.
                return vrlAdapter.Fill(vrpTabela);
            }
        }

        /// <summary>Pierwsza kolumna pierwszego wiersza wyniku procedury (null, gdy brak lub DBNull).</summary>
        internal static object Skalar(string vrpProcedura, params SqlParameter[] vrpParametry)
        {
            using (SqlConnection vrlCon = new SqlConnection(Properties.Settings.Default.elmeTiaConnectionString))
            using (SqlCommand vrlCmd = Polecenie(vrlCon, vrpProcedura, vrpParametry))
            {
                // Unlike the adapter, ExecuteScalar needs an already open connection.
                vrlCon.Open();
                object vrlWynik = vrlCmd.ExecuteScalar();
                // An empty result is already null, so callers check for null only.
                return vrlWynik is DBNull ? null : vrlWynik;
            }
        }

        #endregion
    }
}
