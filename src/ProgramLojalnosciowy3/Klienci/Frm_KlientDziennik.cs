/*
 * Shows one customer's points journal for a chosen date range and lets a reward issue be reversed.
 * Filtruj reloads the bound DS_Klient table through the table adapter, and the grid and the
 * "typ=5" filter read from it through the binding source. The context menu and the toolbar button
 * both lead to AnulujWydanieNagrody, which checks the whole history for an earlier return, looks
 * up the reward, calls ZwrocNagrode and reloads. PunktyKh should be set before any reversal, since
 * its value goes to ZwrocNagrode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ProgramLojalnosciowy3.Klienci
{
    public partial class Frm_KlientDziennik : XtraForm
    {
        /// <summary>
        /// Customer id from the constructor, passed to every Fill and to the report.
        /// </summary>
        int vrcKhId;
        /// <summary>
        /// Set only through the write-only PunktyKh; stays 0 if the caller never sets it.
        /// </summary>
        decimal vrcIloscPunktowKh;

        public Frm_KlientDziennik(int vrpKhId)
        {
            InitializeComponent();
            vrcKhId = vrpKhId;
         }

        private void Frm_KlientDziennik_Load(object sender, EventArgs e)
        {
            // Default range is the last month, e.g. today 15 March gives 15 February to 15 March.
            frdatDataOd.EditValue = DateTime.Today.AddMonths(-1);
            frdatDataDo.EditValue = DateTime.Today;            
            Filtruj();
        }

        private void Filtruj()
        {
            // AddDays(1) moves the upper bound to midnight after the chosen day (15 March gives 16
            // March 00:00), so entries timed during the end day lie below it; a cleared editor
            // converts to DateTime.MinValue.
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

        public decimal PunktyKh
        {
            set { vrcIloscPunktowKh = value; } 
        }

        private void anulujWydanieNagrodyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Current is null when the grid has no rows.
            if (zztlojPunktPobierzBindingSource.Current == null)
                return;
            AnulujWydanieNagrody();
        }

        private void AnulujWydanieNagrody()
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

                    // StrongTypingException (below) is thrown when a typed column holds DBNull,
                    // e.g. an empty pu_obiekt_Id; such rows are skipped, and other errors are
                    // shown while the loop goes on.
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

            // For an issue row, pu_obiekt_Id is used as the reward id for the lookup.
            int vrlNagrodaId = wiersz.pu_obiekt_Id;

            DS_Klient.zzs_loj_NagrodaPobierzDataTable vrlNagrodaDT = new DS_Klient.zzs_loj_NagrodaPobierzDataTable();
            DS_KlientTableAdapters.zzs_loj_NagrodaPobierzTableAdapter vrlNagrodaTA = new DS_KlientTableAdapters.zzs_loj_NagrodaPobierzTableAdapter();
            vrlNagrodaTA.Fill(vrlNagrodaDT, vrlNagrodaId);
            // Indexing [0] throws if no reward row comes back.
            DS_Klient.zzs_loj_NagrodaPobierzRow wierszNA = vrlNagrodaDT[0];

            elmeTia.Cl_Wspolna.ZwrocNagrode(vrlNagrodaId, wierszNA.tw_Id, wierszNA.na_nazwa, wierszNA.na_iloscpkt, vrcKhId, vrcIloscPunktowKh, wiersz.pu_id);

            Filtruj();
        }

        private void cmnMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Position is -1 on an empty list; the item's enabled state is then left as it was.
            if (zztlojPunktPobierzBindingSource.Position > -1)
            {
                // Only issue rows (typ 5) enable the item; this menu path runs the reversal
                // without the confirmation the toolbar asks for.
                if (((DS_Klient.zzs_loj_PunktPobierzRow)((DataRowView)zztlojPunktPobierzBindingSource.Current).Row).typ != 5)
                    cmnMenu.Items[0].Enabled = false;
                else
                    cmnMenu.Items[0].Enabled = true;
            }
        
        }

        private void ttbDrukuj_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The report gets only the customer id, not the filter dates.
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
                    AnulujWydanieNagrody();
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
                // An empty filter shows all loaded rows again.
                zztlojPunktPobierzBindingSource.Filter = "";
            };
        }
    }


}
