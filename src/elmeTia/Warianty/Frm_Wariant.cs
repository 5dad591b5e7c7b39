using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace elmeTia.Warianty
{
    /// <summary>
    /// Editor of one grid variant: symbol, name, description, type and the default flag. The
    /// variant takes the grid's current layout when it is saved.
    /// </summary>
    public partial class Frm_Wariant : XtraForm
    {
        private Cl_Wariant vrcWariant;
        private bool vrcDodaj;

        public Frm_Wariant(Cl_Wariant vrpWariant, bool vrpDodaj)
        {
            vrcWariant = vrpWariant;
            vrcDodaj = vrpDodaj;
            InitializeComponent();
        }

        private void Frm_Wariant_Load(object sender, EventArgs e)
        {
            this.Text = vrcDodaj ? "Nowy wariant" : "Edycja wariantu";
            frtxtSymbol.Text = vrcWariant.Symbol;
            frtxtNazwa.Text = vrcWariant.Nazwa;
            frtxtOpis.Text = vrcWariant.Opis;
            frbitPubliczny.Checked = vrcWariant.Typ == (byte)WariantTyp.Publiczny;
            frbitDomyslny.Checked = vrcWariant.Domyslny;
        }

        private void Zapisz()
        {
            if (frtxtNazwa.Text.Trim().Length == 0)
            {
                Cl_Wspolna.Ostrzezenie("Należy podać nazwę wariantu.");
                return;
            }

            vrcWariant.Symbol = frtxtSymbol.Text;
            vrcWariant.Nazwa = frtxtNazwa.Text;
            vrcWariant.Opis = frtxtOpis.Text;
            vrcWariant.Typ = (byte)(frbitPubliczny.Checked ? WariantTyp.Publiczny : WariantTyp.Prywatny);
            vrcWariant.Domyslny = frbitDomyslny.Checked;

            // The variant stores the layout the grid shows now (columns, order, widths).
            if (vrcWariant.Grid != null)
            {
                MemoryStream vrlStrumien = new MemoryStream();
                vrcWariant.Grid.MainView.SaveLayoutToStream(vrlStrumien);
                vrcWariant.Ustawienia = vrlStrumien.ToArray();
            }

            // Zapisz returns 0 when the procedure fails, after showing its error.
            if (vrcWariant.Zapisz() > 0)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            Zapisz();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
