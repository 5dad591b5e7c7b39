using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ProgramLojalnosciowy3.Klienci
{
    public partial class Frm_KlientDziennik : XtraForm
    {
        int vrcKhId;
        decimal vrcIloscPunktowKh;

        public Frm_KlientDziennik(int vrpKhId)
        {
            InitializeComponent();
            vrcKhId = vrpKhId;
         }

        private void Frm_KlientDziennik_Load(object sender, EventArgs e)
        {
            frdatDataOd.EditValue = DateTime.Today.AddMonths(-1);
            frdatDataDo.EditValue = DateTime.Today;            
            Filtruj();
        }

        private void Filtruj()
        {
            // The end date is moved one day forward so the whole last day is included: an end date
            // of the 10th becomes 00:00 on the 11th.
            zzs_loj_PunktPobierzTableAdapter.Fill(dS_Klient.zzs_loj_PunktPobierz, vrcKhId, Convert.ToDateTime(frdatDataOd.EditValue), Convert.ToDateTime(frdatDataDo.EditValue).AddDays(1));
        }

        private void btnFiltruj_Click(object sender, EventArgs e)
        {            
            Filtruj();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The caller must set this before a reversal. It is passed unchanged to ZwrocNagrode and
        /// is 0 if never set.
        /// </summary>
        public decimal PunktyKh
        {
            set { vrcIloscPunktowKh = value; } 
        }

        private void anulujWydanieNagrodyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (zztlojPunktPobierzBindingSource.Current == null)
                return;
            AnulujWydnieNagrody();
        }

        private void AnulujWydnieNagrody()
        {
            DS_Klient.zzs_loj_PunktPobierzRow wiersz = (DS_Klient.zzs_loj_PunktPobierzRow)((DataRowView)zztlojPunktPobierzBindingSource.Current).Row;

            // A return row (typ 6) whose pu_obiekt_Id points at the selected row's pu_id means this
            // issue was already reversed. All the customer's entries are checked, whatever the
            // date range shown.
            DS_Klient.zzs_loj_PunktPobierzDataTable vrlWpisy = new DS_Klient.zzs_loj_PunktPobierzDataTable();
            zzs_loj_PunktPobierzTableAdapter.Fill(vrlWpisy, vrcKhId, System.Data.SqlTypes.SqlDateTime.MinValue.Value, System.Data.SqlTypes.SqlDateTime.MaxValue.Value);
            foreach (DS_Klient.zzs_loj_PunktPobierzRow row in vrlWpisy.Rows)
            {
                try
                {

                    if (row.typ == 6 && row.pu_obiekt_Id == wiersz.pu_id)
                    {
                        elmeTia.Cl_Wspolna.Blad("Nagroda została już wcześniej zwrócona/anulowana");
                        return; 
                    }
                }
                catch (System.Data.StrongTypingException) { 
                
                }
                catch (Exception ex)
                {
                    elmeTia.Cl_Wspolna.Blad(ex.Message);
                }
                
            }

            int vrId = wiersz.pu_obiekt_Id;
            int vrPuObiektId = wiersz.pu_id;
            int vrOpObiektId = wiersz.pu_obiekt_Id;

            DS_Klient.zzs_loj_NagrodaPobierzDataTable Na = new DS_Klient.zzs_loj_NagrodaPobierzDataTable();
            DS_KlientTableAdapters.zzs_loj_NagrodaPobierzTableAdapter TAn = new DS_KlientTableAdapters.zzs_loj_NagrodaPobierzTableAdapter();
            TAn.Fill(Na, vrId);
            DS_Klient.zzs_loj_NagrodaPobierzRow wierszNA = Na[0];

            int vrTw_Id = wierszNA.tw_Id;
            string vrNazwa = wierszNA.na_nazwa;
            decimal vrIloscPkt = wierszNA.na_iloscpkt;
            int vrZm_PuId = wiersz.pu_id;

            elmeTia.Cl_Wspolna.ZwrocNagrode(vrId, vrTw_Id, vrNazwa, vrIloscPkt, vrcKhId, vrcIloscPunktowKh, vrZm_PuId);

            Filtruj();
        }

        private void cmnMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Position is -1 when the grid is empty, and the item keeps its previous enabled
            // state.
            if (zztlojPunktPobierzBindingSource.Position > -1)
            {
                // Only reward issues (typ 5) can be reversed.
                if (((DS_Klient.zzs_loj_PunktPobierzRow)((DataRowView)zztlojPunktPobierzBindingSource.Current).Row).typ != 5)
                    cmnMenu.Items[0].Enabled = false;
                else
                    cmnMenu.Items[0].Enabled = true;;
            }
        
        }

        private void ttbDrukuj_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RPT_NagrodaHistoria rep = new RPT_NagrodaHistoria(vrcKhId);
            rep.ShowPreviewDialog();
        }

        private void ttbZwroc_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
           if (zztlojPunktPobierzBindingSource.Current == null)
               return;
           if (((DS_Klient.zzs_loj_PunktPobierzRow)((DataRowView)zztlojPunktPobierzBindingSource.Current).Row).typ == 5)
            {
                if (elmeTia.Cl_Wspolna.Pytanie("Czy na pewno chcesz zwrócić anulować wydanie nagrody?"))
                {
                    AnulujWydnieNagrody();
                }
            }
            else
            {
                elmeTia.Cl_Wspolna.Blad("Można zwracać/anulować jedynie nagrody");
            };
        }

        private void frbitTylkoNagrody_CheckedChanged(object sender, EventArgs e)
        {
            if (frbitTylkoNagrody.Checked)
            {
                // The filter hides rows only in the grid.
                zztlojPunktPobierzBindingSource.Filter = "typ=5";
            }
            else
            {
                zztlojPunktPobierzBindingSource.Filter = "";
            };
        }
    }


}
