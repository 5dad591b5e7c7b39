/*
 * Shows a read-only grid of history rows for the id passed to the constructor, which are loaded
 * into the designer-bound dataset when the form loads.
 */
using System;
using System.Windows.Forms;

namespace ProgramLojalnosciowy3.Nagrody
{
    public partial class Frm_NagrodaHistoriaKh : DevExpress.XtraEditors.XtraForm
    {
        private int vrcNaId;

        public Frm_NagrodaHistoriaKh(int vrpNaId)
        {
            InitializeComponent();
            vrcNaId = vrpNaId;
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Frm_NagrodaHistoriaKh_Load(object sender, EventArgs e)
        {
            // The adapter's ClearBeforeFill is set, so each fill replaces the table's rows rather
            // than appending to them.
            zzs_loj_NagrodaHistoriaKhPobierzTableAdapter.Fill(dS_Nagroda.zzs_loj_NagrodaHistoriaKhPobierz, vrcNaId);    
        }
    }
}
