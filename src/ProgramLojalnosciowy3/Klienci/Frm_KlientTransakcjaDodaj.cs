/*
 * Dialog that records a transaction for one customer: the user enters a value, points, a date and
 * a description, and saving writes one Cl_Punkty record. Changing the value makes it positive and,
 * while the checkbox is ticked, recomputes the points from two stored parameters. Saving first
 * runs Kontrola, which marks fields on epvError; Zapisz runs only when there are no errors, or
 * when the description warning is the only one and the user confirms.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using elmeTia;
using elmeTia.Administracja;

namespace ProgramLojalnosciowy3.Klienci
{
    /// <summary>
    /// Formularz dodania transakcji klienta
    /// </summary>
    public partial class Frm_KlientTransakcjaDodaj : XtraForm
    {
        /// <summary>
        /// Customer id from the constructor, written as KhId on the saved record.
        /// </summary>
        private int vrcKhId;

        /// <summary>
        /// Konstruktor dodania nowego
        /// </summary>
        public Frm_KlientTransakcjaDodaj(int vrpKhId)
        {
            InitializeComponent();

            vrcKhId = vrpKhId;

            // The date defaults to today, so the user only enters it for other days.
            frdatData.EditValue = DateTime.Today;

        }

        #region "Metody"



        /// <summary>
        /// kontrola poprawności
        /// </summary>
        private void Kontrola()
        {
            epvError.ClearErrors();

            if (frdecWartosc.Text.Trim().Length == 0)
            {
                epvError.SetError(frdecWartosc, "Należy podać wartość", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                epvError.SetIconAlignment(frdecWartosc, ErrorIconAlignment.MiddleRight);
            }

            // An empty field converts to 0, so this check also fires then and replaces the message
            // set just above.
            if (Convert.ToDecimal(frdecWartosc.EditValue) == 0)
            {
                epvError.SetError(frdecWartosc, "Należy podać wartość różną od zera", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                epvError.SetIconAlignment(frdecWartosc, ErrorIconAlignment.MiddleRight);
            }

            // Points are required: typed in, or calculated while automatic calculation is on (no
            // value when the conversion parameter is missing or zero).
            if (frdecPunkty.EditValue == null)
            {
                epvError.SetError(frdecPunkty, "Należy podać ilość puntków", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                epvError.SetIconAlignment(frdecPunkty, ErrorIconAlignment.MiddleRight);
            }



            if (frdatData.EditValue == null)
            {
                epvError.SetError(frdatData, "Należy podać date", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                epvError.SetIconAlignment(frdatData, ErrorIconAlignment.MiddleRight);
            }
            
            // Only a warning; btnZapisz_Click lets the user continue past it.
            if (frtxtOpis.Text.Trim().Length == 0)
            {
                epvError.SetError(frtxtOpis, "Brak opisu transakcji", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);
                epvError.SetIconAlignment(frtxtOpis, ErrorIconAlignment.MiddleRight);
            }
        }


        /// <summary>
        /// Computes points as whole multiples of "Wartosc dokumentu" times "Ilosc punktow".
        /// Example: value 125.50, parameters 50 and 10 give floor(2.51) = 2, times 10, so 20
        /// points. Errors are shown, not thrown.
        /// </summary>
        private void Przelicz()
        {
            try
            {
                // Parameters are reloaded on every call, so the current values are used.
                Cl_Wspolna.vrsParametr.Zaladuj();

                decimal decWartoscDokumentu = 0;
                decimal decIloscPunktow = 0;

                Cl_Parametr prsParametr;

                prsParametr = Cl_Wspolna.vrsParametr.Pobierz("Wartosc dokumentu");
                if (prsParametr != null)
                {
                    decWartoscDokumentu = Convert.ToDecimal(prsParametr.Wartosc ?? 0);
                }
                else
                {
                    decWartoscDokumentu = 0;
                }

                prsParametr = Cl_Wspolna.vrsParametr.Pobierz("Ilosc punktow");
                if (prsParametr != null)
                {
                    decIloscPunktow = Convert.ToDecimal(prsParametr.Wartosc ?? 0);
                }
                else
                {
                    decIloscPunktow = 0;
                }


                // With no value or a zero divisor the points are left as they were.
                if (frdecWartosc.EditValue != null && decWartoscDokumentu != 0)
                {
                    frdecPunkty.EditValue = Convert.ToInt32((Math.Floor((decimal)frdecWartosc.EditValue / decWartoscDokumentu) * decIloscPunktow));
                }
            }
            catch (Exception ex)
            {

                Cl_Wspolna.Blad(ex.Message);

            }
        }

        /// <summary>
        /// zapis danych
        /// </summary>
        private void Zapisz()
        {
            try
            {

                ProgramLojalnosciowy3.Administracja.Cl_Punkty Punkt = new ProgramLojalnosciowy3.Administracja.Cl_Punkty();

                // Points are stored as given, whether typed in or calculated.
                Punkt.Ilosc = Convert.ToDecimal(frdecPunkty.EditValue);
                
                Punkt.KhId = vrcKhId;
                Punkt.ObiektId = 0;
                Punkt.OddzialId = 0;
                Punkt.Data = Convert.ToDateTime(frdatData.EditValue);
                // The entered value is added to the description with two decimals, because the
                // record itself has no field for it.
                Punkt.Opis = frtxtOpis.Text + " (Dodana transakcja o wartości: " + Convert.ToDecimal(frdecWartosc.EditValue).ToString("n2") + " zł)";
                Punkt.Typ = 2;

                Punkt.Zapisz(false, false);

                // Setting DialogResult closes a dialog shown with ShowDialog; after an exception
                // the form stays open with the entered data.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {

                Cl_Wspolna.Blad(ex.Message);

            }
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            Kontrola();

            if (!epvError.HasErrors)
            {
                Zapisz();
            }
            else if (epvError.GetControlsWithError().Count == 1 && epvError.GetErrorType(frtxtOpis) == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning)
            {
                if (Cl_Wspolna.Pytanie("Pojawiły się ostrzeżenia. Kontynuować?"))
                {
                    Zapisz();
                }
            }
        }



        #endregion

        private void frdecWartosc_EditValueChanged(object sender, EventArgs e)
        {
            // A negative value is turned positive; the assignment raises this handler again, which
            // then sees a non-negative value and does not repeat. A cleared field holds null.
            if (frdecWartosc.EditValue != null && (decimal)frdecWartosc.EditValue < 0)
            {
                frdecWartosc.EditValue = -(decimal)frdecWartosc.EditValue;
            }

            // Recalculation happens only in automatic mode; otherwise typed points are kept.
            if (frbitPrzeliczPunkty.Checked)
            {
                Przelicz();
            }
        }
        
        /// <summary>
        /// While ticked, the points field is read-only and filled at once from the current value;
        /// when unticked, the last value stays and can be edited.
        /// </summary>
        private void frbitPrzeliczPunkty_CheckedChanged(object sender, EventArgs e)
        {
            if (frbitPrzeliczPunkty.Checked == true)
            {
                frdecPunkty.Enabled = false;
                Przelicz();

            }
            else
            {
                frdecPunkty.Enabled = true;
            }
        }
        
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
