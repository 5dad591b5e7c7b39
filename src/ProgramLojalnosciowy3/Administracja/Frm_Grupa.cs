/*
 * Dialog for creating or editing one entry that ties a group chosen from a lookup to a money value
 * and a points amount. On load it fills the group lookup and, for an existing entry, copies that
 * entry's values into the editors. Pressing Zapisz checks that all three editors have values,
 * sends them to the zzs_loj_GrupaZapisz stored procedure and closes with DialogResult.OK only when
 * a positive identifier comes back; Anuluj closes with Abort.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using elmeTia;

namespace ProgramLojalnosciowy3.Administracja
{
    public partial class Frm_Grupa : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Identifier of the entry being edited; 0 or less means a new entry. Zapisz replaces it
        /// with the identifier the procedure returns.
        /// </summary>
        int vrcId;
        /// <summary>
        /// Receives every row from the exception-list adapter; the load handler searches it for
        /// vrcId.
        /// </summary>
        DS_Administracja.zzs_loj_GrupaWyjatekPobierzDataTable vrcGrupaDT;

        public Frm_Grupa(int vrpId)
        {
            vrcId = vrpId;
            vrcGrupaDT = new DS_Administracja.zzs_loj_GrupaWyjatekPobierzDataTable();
            InitializeComponent();
        }

        #region Formularz

        private void Frm_Grupa_Load(object sender, EventArgs e)
        {
            // The lookup list is filled first so the group editor can show the name for the grt
            // identifier set below.
            this.zzs_loj_GrupaPobierzTableAdapter.Fill(this.dS_Administracja.zzs_loj_GrupaPobierz);
            if (vrcId > 0)
            {
                // All rows are fetched and scanned in memory; the first row whose gr_id equals
                // vrcId fills the editors, and if none matches they stay empty.
                DS_AdministracjaTableAdapters.zzs_loj_GrupaWyjatekPobierzTableAdapter gr = new DS_AdministracjaTableAdapters.zzs_loj_GrupaWyjatekPobierzTableAdapter();
                gr.Fill(vrcGrupaDT);
                foreach (DS_Administracja.zzs_loj_GrupaWyjatekPobierzRow r in vrcGrupaDT)
                {
                    if (r.gr_id == vrcId)
                    {
                        this.frdecIlosc.EditValue = r.gr_iloscPkt;
                        this.frdecWartosc.EditValue = r.gr_wartosc;
                        this.frintGrupa.EditValue = r.gr_grt_Id;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clears earlier marks, then flags each editor left empty; btnZapisz_Click reads HasErrors
        /// afterwards, so any flagged field blocks the save.
        /// </summary>
        private void Kontrola()
        {
            epvError.ClearErrors();

            if (frintGrupa.EditValue == null)
            {
                epvError.SetErrorType(frintGrupa, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                epvError.SetError(frintGrupa, "Należy wybrać grupę.");
                epvError.SetIconAlignment(frintGrupa, ErrorIconAlignment.MiddleRight);
            }
            if (frdecWartosc.EditValue == null)
            {
                epvError.SetErrorType(frdecWartosc, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                epvError.SetError(frdecWartosc, "Należy wpisać wartość.");
                epvError.SetIconAlignment(frdecWartosc, ErrorIconAlignment.MiddleRight);
            }
            if (frdecIlosc.EditValue == null)
            {
                epvError.SetErrorType(frdecIlosc, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                epvError.SetError(frdecIlosc, "Należy wpisać ilość.");
                epvError.SetIconAlignment(frdecIlosc, ErrorIconAlignment.MiddleRight);
            }
        }

        #endregion

        #region Zapisanie danych

        /// <summary>
        /// Uses its own connection, closed in finally, so nothing stays open after the call.
        /// Returns the saved identifier, or 0 after an error that Cl_Wspolna.Blad reports.
        /// </summary>
        public int Zapisz(bool vrpUsun)
        {
            SqlConnection myConnection = new SqlConnection(elmeTia.Cl_Wspolna.vrsCiagPolaczenia);
            SqlCommand myCommand = myConnection.CreateCommand();
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.CommandText = "zzs_loj_GrupaZapisz";
            myCommand.Parameters.Add("@gr_id", SqlDbType.Int);
            myCommand.Parameters.Add("@gr_grt_id", SqlDbType.Int);
            myCommand.Parameters.Add("@gr_wartosc", SqlDbType.Money);
            myCommand.Parameters.Add("@gr_iloscpkt", SqlDbType.Money);
            myCommand.Parameters.Add("@uz_id", SqlDbType.Int);
            myCommand.Parameters.Add("@uznazwa", SqlDbType.VarChar, 50);
            myCommand.Parameters.Add("@edycja", SqlDbType.Bit);
            myCommand.Parameters.Add("@usun", SqlDbType.Bit);
            try
            {
                myConnection.Open();
                myCommand.Parameters["@gr_id"].Direction = ParameterDirection.InputOutput;
                myCommand.Parameters["@gr_id"].Value = vrcId;
                // A null editor value is sent as 0 instead of reaching Convert.
                myCommand.Parameters["@gr_grt_id"].Value = Convert.ToInt32(frintGrupa.EditValue ?? 0);
                myCommand.Parameters["@gr_wartosc"].Value = Convert.ToDecimal(frdecWartosc.EditValue ?? 0);
                myCommand.Parameters["@gr_iloscpkt"].Value = Convert.ToDecimal(frdecIlosc.EditValue ?? 0);
                myCommand.Parameters["@uz_id"].Value = Cl_Wspolna.vrsUzytkownikId;
                myCommand.Parameters["@uznazwa"].Value = Cl_Wspolna.vrsUzytkownikNazwa;
                // A positive vrcId makes this an edit; after a new entry is saved, vrcId holds the
                // returned identifier, so saving again edits the same row.
                myCommand.Parameters["@edycja"].Value = vrcId > 0;
                myCommand.Parameters["@usun"].Value = vrpUsun;
                myCommand.ExecuteNonQuery();
                vrcId = Convert.ToInt32(myCommand.Parameters["@gr_id"].Value);
            }
            catch (Exception ex)
            {
                Cl_Wspolna.Blad(ex.Message);
                return 0;
            }
            finally
            {
                if (myConnection.State == ConnectionState.Open)
                    myConnection.Close();
            }

            return vrcId;
        }

        #endregion

        #region Buttons

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            Kontrola();
            if (epvError.HasErrors == false)
            {
                // On failure the dialog stays open, since Zapisz returns 0 after showing the
                // error.
                if (Zapisz(false) > 0)
                    DialogResult = DialogResult.OK;
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // The caller sees Abort, not Cancel, when the user leaves without saving.
            DialogResult = DialogResult.Abort;
        }

        #endregion
    }
}
