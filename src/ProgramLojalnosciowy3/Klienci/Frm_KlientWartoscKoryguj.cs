/*
 * Shows a small fixed dialog where the user enters an amount for the customer id passed to the
 * constructor. Pressing Zapisz first runs Kontrola, which marks an empty field through the error
 * provider. Only when no error is set does it send the amount, with the current user's id and
 * name, to the stored procedure zzs_loj_KlientWartoscKoryguj. The dialog closes with OK only after
 * that call succeeds, closes with Cancel from Anuluj, and stays open after a validation or
 * database error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using elmeTia;

namespace ProgramLojalnosciowy3.Klienci
{
    // Corrects one customer's purchase value by an entered amount.
    public class Frm_KlientWartoscKoryguj : XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton btnZapisz;
        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider epvError;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CalcEdit frdecWartosc;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.ComponentModel.IContainer components = null;

        int vrcKhId;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The amount editor both shows and edits values with two decimals (n2), and the error
        /// provider is bound to this form so it can mark frdecWartosc.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
            this.epvError = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.frdecWartosc = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdecWartosc.Properties)).BeginInit();
            this.SuspendLayout();
            // btnZapisz
            this.btnZapisz.Location = new System.Drawing.Point(111, 75);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 0;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // btnAnuluj
            this.btnAnuluj.Location = new System.Drawing.Point(192, 75);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // epvError
            this.epvError.ContainerControl = this;
            // groupControl1
            this.groupControl1.Controls.Add(this.frdecWartosc);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(274, 67);
            this.groupControl1.TabIndex = 4;
            // frdecWartosc
            this.frdecWartosc.Location = new System.Drawing.Point(122, 28);
            this.frdecWartosc.Name = "frdecWartosc";
            this.frdecWartosc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecWartosc.Properties.DisplayFormat.FormatString = "n2";
            this.frdecWartosc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frdecWartosc.Properties.EditFormat.FormatString = "n2";
            this.frdecWartosc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frdecWartosc.Size = new System.Drawing.Size(106, 20);
            this.frdecWartosc.TabIndex = 5;
            // labelControl1
            this.labelControl1.Location = new System.Drawing.Point(25, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Wartość zł:";
            // Frm_KlientWartoscKoryguj
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 103);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnZapisz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_KlientWartoscKoryguj";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Koryguj wartość zakupów o";
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdecWartosc.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        public Frm_KlientWartoscKoryguj(int vrpKhId)
        {
            InitializeComponent();
            // Id of the customer whose purchase value is corrected.
            vrcKhId = vrpKhId;
        }

        private void Kontrola()
        {
            // Clearing first matters because btnZapisz_Click decides by HasErrors; an error left
            // from an earlier empty entry would otherwise block every later save.
            epvError.ClearErrors();

            // Only an empty or blank field is rejected; any number, zero included, passes. The
            // text is checked rather than EditValue, so a field holding only spaces counts as
            // empty.
            if (frdecWartosc.Text.Trim().Length == 0)
            {
                epvError.SetError(frdecWartosc, "Należy podać wartość", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                epvError.SetIconAlignment(frdecWartosc, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            }
        }

        // Adds the entered amount to the customer's purchase value; false (error shown) when the call fails.
        private bool Zapisz()
        {
            SqlConnection vrlPolaczenie = new SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);
            SqlCommand vrlKomenda = vrlPolaczenie.CreateCommand();
            vrlKomenda.CommandType = CommandType.StoredProcedure;
            vrlKomenda.CommandText = "zzs_loj_KlientWartoscKoryguj";
            vrlKomenda.Parameters.Add("@kh_Id", SqlDbType.Int);
            vrlKomenda.Parameters.Add("@wartosc", SqlDbType.Money);
            vrlKomenda.Parameters.Add("@uz_id", SqlDbType.Int);
            vrlKomenda.Parameters.Add("@uznazwa", SqlDbType.VarChar, 50);
            // Parameters are declared outside the try block but given values inside it, so a
            // failing conversion of the entered value is caught and reported like a database
            // error.
            try
            {
                vrlKomenda.Parameters["@kh_Id"].Value = vrcKhId;
                vrlKomenda.Parameters["@wartosc"].Value = Convert.ToDecimal(frdecWartosc.EditValue);
                vrlKomenda.Parameters["@uz_id"].Value = Cl_Wspolna.vrsUzytkownikId;
                vrlKomenda.Parameters["@uznazwa"].Value = Cl_Wspolna.vrsUzytkownikNazwa;

                vrlPolaczenie.Open();
                vrlKomenda.ExecuteNonQuery();
            }
            catch (Exception vrlBlad)
            {
                Cl_Wspolna.Blad(vrlBlad.Message);
                return false;
            }
            finally
            {
                // Closing only when open covers the case where Open itself threw and there is
                // nothing to close.
                if (vrlPolaczenie.State == ConnectionState.Open)
                {
                    vrlPolaczenie.Close();
                }
            }
            return true;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it; the caller sees Cancel and
            // nothing was saved.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {
            Kontrola();
            // If Zapisz returns false the form stays open with the entry kept, so the user can
            // correct it or cancel.
            if (!epvError.HasErrors)
            {
                if (Zapisz())
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
