using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia;
using elmeTia.Administracja;
using ProgramLojalnosciowy3.Administracja;

namespace ProgramLojalnosciowy3.Nagrody
{
    /// <summary>
    /// Dialog that issues a reward to one customer. It hosts the reward list in issue mode; the
    /// list's "Wydaj nagrodę" button (or a confirmed double-click) calls Zapisz.
    /// </summary>
    public partial class Frm_NagrodaWydaj : XtraForm
    {
        #region Pola prywatne

        private int vrcKhId;
        private int vrcPunkty;
        private UC_Nagroda vrcNagroda;

        #endregion Pola prywatne

        public Frm_NagrodaWydaj(int vrpKhId, int vrpPunkty)
        {
            InitializeComponent();

            vrcKhId = vrpKhId;
            vrcPunkty = vrpPunkty;

            // The list keeps its own bars (its BarManager belongs to the control), so it is shown
            // here as it is, filling the space above the button panel.
            vrcNagroda = new UC_Nagroda(true, vrpKhId, vrpPunkty);
            vrcNagroda.CzyWybrac = true;
            vrcNagroda.Dock = DockStyle.Fill;
            this.Controls.Add(vrcNagroda);
            vrcNagroda.BringToFront();
        }

        #region Zapis

        /// <summary>
        /// Records the issue of the reward selected in the list: the history row, the points entry
        /// (type 5, minus the reward's points, pointing at the reward) and, when "Pole wlasne" is
        /// set, the new balance in the customer's custom field. All of it commits together.
        /// </summary>
        public void Zapisz()
        {
            int vrlNagrodaId = vrcNagroda.NagrodaId;
            string vrlNagrodaNazwa = vrcNagroda.NagrodaNazwa;
            decimal vrlIloscPkt = 0;

            Cl_Punkty zmPunkty = new Cl_Punkty(0);

            SqlConnection zmSqlCnn = new SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);
            SqlTransaction zmSqlTran = null;

            SqlCommand zmSqlCmd = zmSqlCnn.CreateCommand();

            zmSqlCmd.CommandType = CommandType.StoredProcedure;
            zmSqlCmd.CommandText = "zzs_loj_NagrodaHistoriaZapisz";
            zmSqlCmd.Parameters.Add("@nh_id", SqlDbType.Int);
            zmSqlCmd.Parameters.Add("@nh_kh_id", SqlDbType.Int);
            zmSqlCmd.Parameters.Add("@nh_na_id", SqlDbType.Int);
            zmSqlCmd.Parameters.Add("@nh_iloscpkt", SqlDbType.Money);
            zmSqlCmd.Parameters.Add("@nh_data", SqlDbType.DateTime);
            zmSqlCmd.Parameters.Add("@nh_uz_id", SqlDbType.Int);
            zmSqlCmd.Parameters.Add("@uz_id", SqlDbType.Int);
            zmSqlCmd.Parameters.Add("@uznazwa", SqlDbType.VarChar, 50);
            zmSqlCmd.Parameters.Add("@edycja", SqlDbType.Bit);
            zmSqlCmd.Parameters.Add("@usun", SqlDbType.Bit);

            try
            {
                // The reward's points come from the database, not from the list's row.
                DS_Nagroda.zzs_loj_NagrodaPobierzDataTable vrlNagrodaDT = new DS_Nagroda.zzs_loj_NagrodaPobierzDataTable();
                DS_NagrodaTableAdapters.zzs_loj_NagrodaPobierzTableAdapter vrlNagrodaTA = new DS_NagrodaTableAdapters.zzs_loj_NagrodaPobierzTableAdapter();
                vrlNagrodaTA.Fill(vrlNagrodaDT, vrlNagrodaId);
                vrlIloscPkt = vrlNagrodaDT[0].na_iloscpkt;

                zmSqlCnn.Open();

                zmSqlCmd.Parameters["@nh_id"].Direction = ParameterDirection.InputOutput;
                zmSqlCmd.Parameters["@nh_id"].Value = 0;
                zmSqlCmd.Parameters["@nh_kh_id"].Value = vrcKhId;
                zmSqlCmd.Parameters["@nh_na_id"].Value = vrlNagrodaId;
                zmSqlCmd.Parameters["@nh_iloscpkt"].Value = vrlIloscPkt;
                zmSqlCmd.Parameters["@nh_data"].Value = DateTime.Now;
                zmSqlCmd.Parameters["@nh_uz_id"].Value = Cl_Wspolna.vrsUzytkownikId;
                zmSqlCmd.Parameters["@uz_id"].Value = Cl_Wspolna.vrsUzytkownikId;
                zmSqlCmd.Parameters["@uznazwa"].Value = Cl_Wspolna.vrsUzytkownikNazwa;
                zmSqlCmd.Parameters["@edycja"].Value = false;
                zmSqlCmd.Parameters["@usun"].Value = false;

                zmSqlTran = zmSqlCnn.BeginTransaction();
                zmSqlCmd.Transaction = zmSqlTran;

                zmSqlCmd.ExecuteNonQuery();

                Cl_Wspolna.vrsParametr.Zaladuj();

                Cl_Parametr zmParametr = Cl_Wspolna.vrsParametr.Pobierz("Pole wlasne");

                if (zmParametr != null)
                {
                    if (Convert.ToInt32(zmParametr.Wartosc) != 0)
                    {
                        int zmPole = Convert.ToInt32(zmParametr.Wartosc);

                        // The custom field kh_PoleN gets the balance after the issue, e.g. 320
                        // points held minus a 200-point reward gives "120".
                        SqlCommand zmSqlKh = new SqlCommand("UPDATE kh__Kontrahent SET kh_Pole" + zmPole + " = @wartosc WHERE (kh_id = @kh_id)");
                        zmSqlKh.Transaction = zmSqlTran;
                        zmSqlKh.CommandType = CommandType.Text;
                        zmSqlKh.Connection = zmSqlCnn;
                        zmSqlKh.Parameters.Add("@kh_id", SqlDbType.Int).Value = vrcKhId;
                        zmSqlKh.Parameters.Add("@wartosc", SqlDbType.VarChar).Value = (vrcPunkty - vrlIloscPkt).ToString();
                        zmSqlKh.ExecuteNonQuery();
                    }
                }

                zmPunkty.KhId = vrcKhId;
                zmPunkty.Ilosc = -vrlIloscPkt;
                zmPunkty.ObiektId = vrlNagrodaId;
                zmPunkty.OddzialId = 0;
                zmPunkty.Opis = "Wydanie nagrody: " + vrlNagrodaNazwa;
                zmPunkty.Typ = 5;

                zmPunkty.Zapisz(false, true);

                zmPunkty.Commit();
                zmSqlTran.Commit();

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception zmBlad)
            {
                if (zmSqlTran != null && zmSqlTran.Connection != null)
                {
                    zmSqlTran.Rollback();
                }
                zmPunkty.Rollback();
                Cl_Wspolna.Blad(zmBlad.Message);
            }
            finally
            {
                if (zmSqlCnn.State != ConnectionState.Closed)
                {
                    zmSqlCnn.Close();
                }
                zmSqlCnn.Dispose();
            }
        }

        #endregion Zapis

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
