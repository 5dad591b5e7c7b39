/*
 * Provides a dialog for adding or editing a reward: its name, description, point count and linked
 * product id. In edit mode the constructor loads the existing row through a table adapter and
 * locks the product picker. In add mode the user picks a product in Frm_TowarWybor, and that
 * product's name and description prefill the fields. On save, Kontrola marks empty required fields
 * on epvError, and Zapisz runs the stored procedure zzs_loj_NagrodaZapisz. The form closes with OK
 * only when the procedure hands back a positive id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors.DXErrorProvider;
using elmeTia;

namespace ProgramLojalnosciowy3.Nagrody
{
    public partial class Frm_NagrodaDodaj : DevExpress.XtraEditors.XtraForm
    {
        private int vrcNagrodaId = 0;
        private bool vrcEdycja;
        private int vrcTowarId;

        public Frm_NagrodaDodaj(bool vrpEdycja, int vrpNagrodaId)
        {
            InitializeComponent();
            vrcEdycja = vrpEdycja;
            vrcNagrodaId = vrpNagrodaId;
            // Loading must follow InitializeComponent, because the adapter, dataset and editors
            // are created there.
            if (vrpEdycja)
            {
                Zaladuj();
            }
        }

        private void Zaladuj()
        {
            try
            {
                zzs_loj_NagrodaPobierzTableAdapter.Fill(dS_Nagroda.zzs_loj_NagrodaPobierz,vrcNagrodaId);

                // Takes the first row of the filled table. If the id matched nothing, GetValue(0)
                // throws, the catch shows the message, and the fields stay empty.
                DS_Nagroda.zzs_loj_NagrodaPobierzRow wiersz = (DS_Nagroda.zzs_loj_NagrodaPobierzRow)dS_Nagroda.zzs_loj_NagrodaPobierz.Select().GetValue(0);

                frtxtNazwaNagrody.Text      = wiersz.na_nazwa;
                frtxtOpis.Text              = wiersz.na_opis;
                frdecIloscPunktow.EditValue = wiersz.na_iloscpkt;
                // In edit mode the product link cannot be changed, so vrcTowarId keeps the stored
                // value.
                btnWyszukaj.Enabled         = false;

                vrcTowarId            = wiersz.tw_Id;
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Komunikat(ex.Message);
            }
        }

        private void Wypelnij()
        {
            //Towar
            try
            {
                // Only the product id varies between calls. ClearBeforeFill is set, so each pick
                // replaces the previous rows.
                zzs_loj_TowarPobierzTableAdapter.Fill(dS_Nagroda.zzs_loj_TowarPobierz, vrcTowarId, "", "", 0, false);

                // With no matching product, the name and description keep whatever text they
                // already had.
                if (dS_Nagroda.zzs_loj_TowarPobierz.Count > 0)
                {
                    DS_Nagroda.zzs_loj_TowarPobierzRow wiersz = (DS_Nagroda.zzs_loj_TowarPobierzRow)dS_Nagroda.zzs_loj_TowarPobierz.Select().GetValue(0);

                    frtxtNazwaNagrody.Text = wiersz.tw_Nazwa;
                    frtxtOpis.Text         = wiersz.tw_Opis;
                }
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
            }
        }

        private void Kontrola()
        {
            // Clearing first lets a corrected field lose its old mark. btnZapisz relies on
            // HasErrors reflecting only this pass.
            epvError.ClearErrors();

            if (frtxtNazwaNagrody.Text.Trim().Length == 0)
            {
                epvError.SetError(frtxtNazwaNagrody, "Należy podać nazwę nagrody", ErrorType.Critical);
                epvError.SetIconAlignment(frtxtNazwaNagrody, ErrorIconAlignment.MiddleRight);
            }

            // Only emptiness is checked here. Text that Convert.ToDecimal cannot parse fails later
            // in Zapisz and is reported by its catch.
            if (frdecIloscPunktow.Text.Trim().Length == 0)
            {
                epvError.SetError(frdecIloscPunktow, "Należy podać ilość puntków", ErrorType.Critical);
                epvError.SetIconAlignment(frdecIloscPunktow, ErrorIconAlignment.MiddleRight);
            }
        }

        /// <summary>
        /// Zapis a zarazem usunięcie
        /// </summary>
        private int Zapisz(bool vrpUsun)
        {
            SqlConnection Polaczenie = new SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);
            SqlCommand sqlkom = Polaczenie.CreateCommand();
            sqlkom.CommandType = CommandType.StoredProcedure;
            sqlkom.CommandText = "zzs_loj_NagrodaZapisz";

            sqlkom.Parameters.Add("@na_id", SqlDbType.Int);
            sqlkom.Parameters.Add("@na_nazwa", SqlDbType.VarChar, 50);
            sqlkom.Parameters.Add("@na_opis", SqlDbType.VarChar, 255);
            sqlkom.Parameters.Add("@na_tw_Id", SqlDbType.Int);
            sqlkom.Parameters.Add("@na_iloscpkt", SqlDbType.Money);
            sqlkom.Parameters.Add("@uz_id", SqlDbType.Int);
            sqlkom.Parameters.Add("@uznazwa", SqlDbType.VarChar, 50);
            sqlkom.Parameters.Add("@edycja", SqlDbType.Bit);
            sqlkom.Parameters.Add("@usun", SqlDbType.Bit);
            try
            {
                Polaczenie.Open();
                // The procedure reads the current id and writes back the saved one. That value is
                // read after ExecuteNonQuery.
                sqlkom.Parameters["@na_id"].Direction = ParameterDirection.InputOutput;  //(inp)
                sqlkom.Parameters["@na_id"].Value = vrcNagrodaId; //(inp)

                sqlkom.Parameters["@na_nazwa"].Value       = frtxtNazwaNagrody.Text;
                sqlkom.Parameters["@na_opis"].Value        = frtxtOpis.Text;
                sqlkom.Parameters["@na_tw_Id"].Value       = vrcTowarId;
                sqlkom.Parameters["@na_iloscpkt"].Value    = Convert.ToDecimal(frdecIloscPunktow.Text);

                sqlkom.Parameters["@uz_id"].Value          = Cl_Wspolna.vrsUzytkownikId;
                sqlkom.Parameters["@uznazwa"].Value        = Cl_Wspolna.vrsUzytkownikNazwa;
                // Derived from the id, not from vrcEdycja. For example, a new reward has id 0, so
                // this sends false.
                sqlkom.Parameters["@edycja"].Value         = vrcNagrodaId > 0;

                sqlkom.Parameters["@usun"].Value           = vrpUsun;

                sqlkom.ExecuteNonQuery();
                //Zwrot Id
                vrcNagrodaId = Convert.ToInt32(sqlkom.Parameters["@na_id"].Value);
            }
            catch (Exception ex)
            {
                // Any failure is reported and yields 0, which btnZapisz treats as "not saved", so
                // the dialog stays open.
                Cl_Wspolna.Blad(ex.Message);
                return 0;
            }
            finally
            {
                // Close only if Open succeeded; an exception from Open leaves the state closed.
                if (Polaczenie.State == ConnectionState.Open)
                {
                    Polaczenie.Close();
                }
            }
            //
            return vrcNagrodaId;
        }

        #region Buttony
        private void btnZapisz_Click(object sender, EventArgs e)
        {
            Kontrola();
            if (!epvError.HasErrors)
            {
                // For example, if the procedure returns id 15, the modal dialog closes with OK. A
                // return of 0 keeps it open.
                if (Zapisz(false) > 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnWyszukaj_Click(object sender, EventArgs e)
        {
            Frm_TowarWybor frmTowar = new Frm_TowarWybor();

            if (frmTowar.ShowDialog() == DialogResult.OK)
            {
                vrcTowarId = frmTowar.TowarID;
                // Overwrites the name and description with the chosen product's data.
                Wypelnij();
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion Buttony
    }
}
