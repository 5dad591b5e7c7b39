/*
 * Builds a report with date, reward and points columns and binds it to a table filled from the
 * customer's point entries. A failure while loading is passed to Cl_Wspolna.Blad and leaves the
 * report without a data source.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;
using elmeTia;

namespace ProgramLojalnosciowy3.Klienci
{
    /// <summary>
    /// Printout of one customer's reward history: every issue (type 5) and return (type 6) with
    /// its date, description and points.
    /// </summary>
    public class RPT_NagrodaHistoria : XtraReport
    {
        public RPT_NagrodaHistoria(int vrpKhId)
        {
            this.DisplayName = "Historia nagród";
            this.AddColumn("Data", "Data", 80, "d");
            this.AddColumn("Nagroda", "Nagroda", 320);
            this.AddColumn("Punkty", "Punkty", 80, "n0");

            try
            {
                this.DataSource = Pobierz(vrpKhId);
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }

        private DataTable Pobierz(int vrpKhId)
        {
            // The report's own table keeps only the three printed columns, copied by column name
            // from each matching entry.
            DataTable vrlHistoria = new DataTable("NagrodaHistoria");
            vrlHistoria.Columns.Add("Data", typeof(DateTime));
            vrlHistoria.Columns.Add("Nagroda", typeof(string));
            vrlHistoria.Columns.Add("Punkty", typeof(decimal));

            // All entries of the customer, whatever their date; only reward issues and returns are
            // printed.
            DS_Klient.zzs_loj_PunktPobierzDataTable vrlPunkty = new DS_Klient.zzs_loj_PunktPobierzDataTable();
            DS_KlientTableAdapters.zzs_loj_PunktPobierzTableAdapter vrlAdapter = new DS_KlientTableAdapters.zzs_loj_PunktPobierzTableAdapter();
            vrlAdapter.Fill(vrlPunkty, vrpKhId, new DateTime(1900, 1, 1), new DateTime(9999, 12, 31));

            foreach (DS_Klient.zzs_loj_PunktPobierzRow row in vrlPunkty.Rows)
            {
                if (row.typ == 5 || row.typ == 6)
                {
                    vrlHistoria.Rows.Add(row["pu_data"], row["opis"], row["ilosc"]);
                }
            }
            // The sort applies to the table's default view, ascending by date; the rows themselves
            // stay in the order the procedure returned them.
            vrlHistoria.DefaultView.Sort = "Data";
            return vrlHistoria;
        }
    }
}
