using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia;
using ProgramLojalnosciowy3.Klienci;

namespace ProgramLojalnosciowy3.Nagrody
{
    /// <summary>
    /// The rewards issued to one customer (points entries of type 5, all dates). The selected
    /// issue can be returned/cancelled through Cl_Wspolna.ZwrocNagrode.
    /// </summary>
    public partial class Frm_NagrodaHistoria : XtraForm
    {
        #region Pola prywatne

        private int vrcKhId;
        private decimal vrcIloscPunktowKh;

        #endregion Pola prywatne

        public Frm_NagrodaHistoria(int vrpKhId)
        {
            InitializeComponent();
            vrcKhId = vrpKhId;
        }

        /// <summary>
        /// The customer's points; passed to ZwrocNagrode for the custom field.
        /// </summary>
        public decimal PunktyKh
        {
            set { vrcIloscPunktowKh = value; }
        }

        #region Metody prywatne

        private void Zaladuj()
        {
            try
            {
                // Every entry of the customer is loaded; the binding source shows only the issues
                // (typ=5), while the table keeps the returns that the check below looks for.
                zzs_loj_PunktPobierzTableAdapter.Fill(dS_Klient.zzs_loj_PunktPobierz, vrcKhId, new DateTime(1900, 1, 1), new DateTime(9999, 12, 31));
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }

        /// <summary>
        /// True when a return entry (typ 6) points back at this issue. Issues point at rewards,
        /// so only returns are compared.
        /// </summary>
        private bool CzyZwrocona(int vrpPuId)
        {
            foreach (DS_Klient.zzs_loj_PunktPobierzRow row in dS_Klient.zzs_loj_PunktPobierz.Rows)
            {
                if (row.typ == 6 && !row.IsNull("pu_obiekt_Id") && row.pu_obiekt_Id == vrpPuId)
                {
                    return true;
                }
            }
            return false;
        }

        private void ZwrocNagrode()
        {
            DS_Klient.zzs_loj_PunktPobierzRow wiersz = (DS_Klient.zzs_loj_PunktPobierzRow)((DataRowView)zzslojPunktPobierzBindingSource.Current).Row;
            // Read now: the reload after the return clears the table and detaches this row.
            int vrlPuId = wiersz.pu_id;

            if (CzyZwrocona(vrlPuId))
            {
                Cl_Wspolna.Blad("Nagroda została już wcześniej zwrócona/anulowana");
                return;
            }

            if (!Cl_Wspolna.Pytanie("Czy na pewno chcesz zwrócić/anulować wydanie nagrody?"))
            {
                return;
            }

            try
            {
                int vrlNagrodaId = wiersz.pu_obiekt_Id;

                DS_Klient.zzs_loj_NagrodaPobierzDataTable vrlNagrodaDT = new DS_Klient.zzs_loj_NagrodaPobierzDataTable();
                Klienci.DS_KlientTableAdapters.zzs_loj_NagrodaPobierzTableAdapter vrlNagrodaTA = new Klienci.DS_KlientTableAdapters.zzs_loj_NagrodaPobierzTableAdapter();
                vrlNagrodaTA.Fill(vrlNagrodaDT, vrlNagrodaId);
                DS_Klient.zzs_loj_NagrodaPobierzRow wierszNA = vrlNagrodaDT[0];

                decimal vrlIloscPkt = wierszNA.na_iloscpkt;

                Cl_Wspolna.ZwrocNagrode(vrlNagrodaId, wierszNA.tw_Id, wierszNA.na_nazwa, vrlIloscPkt, vrcKhId, vrcIloscPunktowKh, vrlPuId);

                Zaladuj();

                // A second return from this window must start from the balance after this one.
                if (CzyZwrocona(vrlPuId))
                {
                    vrcIloscPunktowKh += vrlIloscPkt;
                }
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }

        #endregion Metody prywatne

        #region Zdarzenia

        private void Frm_NagrodaHistoria_Load(object sender, EventArgs e)
        {
            Zaladuj();
        }

        private void btnZwroc_Click(object sender, EventArgs e)
        {
            if (zzslojPunktPobierzBindingSource.Current != null)
            {
                ZwrocNagrode();
            }
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Zdarzenia
    }
}
