/*
 * A modal points-correction dialog for one customer: the constructor stores the customer id, and
 * the save button validates the entered amount before saving. Saving first loads the customer's
 * row, then writes the row's Ilosc plus the entered amount into a numbered custom column of
 * kh__Kontrahent, but only when the "Pole wlasne" parameter is nonzero. It then records a
 * correction entry through Cl_Punkty. Any exception goes to Cl_Wspolna.Blad, and DialogResult
 * stays unset, while Anuluj sets it to Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using ProgramLojalnosciowy3;
using elmeTia;
using ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters;
using ProgramLojalnosciowy3.Administracja.DS_AdministracjaTableAdapters;
using ProgramLojalnosciowy3.Administracja;

namespace ProgramLojalnosciowy3.Klienci
{
    public class Frm_KlientKorygujPunkty : XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton btnZapisz;
        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider epvError;
        private ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.KlientQueriesTableAdapter klientQueriesTableAdapter;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CalcEdit frdecIloscPuntkow;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DS_Klient dS_Klient;
        private System.Windows.Forms.BindingSource zzslojKlientPobierzBindingSource;
        private ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_KlientPobierzTableAdapter zzs_loj_KlientPobierzTableAdapter;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Customer id given to the constructor; it filters both the fill and the UPDATE and
        /// becomes the correction entry's KhId.
        /// </summary>
        int vrcKhId;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
            this.epvError = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.frdecIloscPuntkow = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.klientQueriesTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.KlientQueriesTableAdapter();
            this.dS_Klient = new DS_Klient();
            this.zzslojKlientPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zzs_loj_KlientPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_KlientPobierzTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdecIloscPuntkow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojKlientPobierzBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(111, 75);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 0;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(192, 75);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // epvError
            // 
            this.epvError.ContainerControl = this;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.frdecIloscPuntkow);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(274, 67);
            this.groupControl1.TabIndex = 4;
            // 
            // frdecIloscPuntkow
            // 
            this.frdecIloscPuntkow.Location = new System.Drawing.Point(122, 28);
            this.frdecIloscPuntkow.Margin = new System.Windows.Forms.Padding(3, 3, 31, 3);
            this.frdecIloscPuntkow.Name = "frdecIloscPuntkow";
            this.frdecIloscPuntkow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecIloscPuntkow.Properties.DisplayFormat.FormatString = "n0";
            this.frdecIloscPuntkow.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frdecIloscPuntkow.Properties.EditFormat.FormatString = "n0";
            this.frdecIloscPuntkow.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frdecIloscPuntkow.Properties.Mask.EditMask = "n0";
            this.frdecIloscPuntkow.Size = new System.Drawing.Size(106, 20);
            this.frdecIloscPuntkow.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(70, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Ilość punktów:";
            // 
            // dS_Klient
            // 
            this.dS_Klient.DataSetName = "DS_Klient";
            this.dS_Klient.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // zzslojKlientPobierzBindingSource
            // 
            this.zzslojKlientPobierzBindingSource.DataMember = "zzs_loj_KlientPobierz";
            this.zzslojKlientPobierzBindingSource.DataSource = this.dS_Klient;
            // 
            // zzs_loj_KlientPobierzTableAdapter
            // 
            this.zzs_loj_KlientPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // Frm_KlientKorygujPunkty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 103);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnZapisz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_KlientKorygujPunkty";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Koryguj ilość puntków o";
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdecIloscPuntkow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojKlientPobierzBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        public Frm_KlientKorygujPunkty( int vrpKhId )
        {
            
            InitializeComponent();
            vrcKhId = vrpKhId;
           
        }
        /// <summary>
        /// Clears earlier errors first so a previous failure cannot block a later valid attempt;
        /// only a blank editor is rejected, and the sign of the amount is not checked here.
        /// </summary>
        private void Kontrola()
        {
            epvError.ClearErrors();

            if (frdecIloscPuntkow.Text.Trim().Length == 0)
            {
                epvError.SetError(frdecIloscPuntkow, "Należy podać ilość puntków", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                epvError.SetIconAlignment(frdecIloscPuntkow, System.Windows.Forms.ErrorIconAlignment.MiddleRight);
            }
        }
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
        private void Zapisz()
        {
            SqlConnection vrlPolaczenie = null;
            try
            {

                // ClearBeforeFill is true, so the table holds only this customer's result and the
                // Count check below reflects this fill alone.
                zzs_loj_KlientPobierzTableAdapter.Fill(dS_Klient.zzs_loj_KlientPobierz, vrcKhId, "", "", "", "", 0, 0);

                decimal vrlIlosc;
                DS_Klient.zzs_loj_KlientPobierzRow vrlWiersz;
                // With no row found the custom-column update is skipped, but the correction entry
                // below is still saved.
                if (dS_Klient.zzs_loj_KlientPobierz.Count > 0)
                {
                    vrlWiersz = (DS_Klient.zzs_loj_KlientPobierzRow)dS_Klient.zzs_loj_KlientPobierz.Select().GetValue(0);
                    vrlIlosc = vrlWiersz.Ilosc;

                    Cl_Wspolna.vrsParametr.Zaladuj();
                    elmeTia.Administracja.Cl_Parametr vrlParametr = Cl_Wspolna.vrsParametr.Pobierz("Pole wlasne");
                    // A missing parameter or a value of 0 turns the column update off; a
                    // non-numeric value makes Convert.ToInt32 throw, which the catch reports.
                    if (vrlParametr != null)
                    {
                        if (Convert.ToInt32(vrlParametr.Wartosc) != 0)
                        {
                            // The parameter's number picks the column name, e.g. a value of 3
                            // targets kh_Pole3.
                            int vrlPole = Convert.ToInt32(vrlParametr.Wartosc);

                            vrlPolaczenie = new SqlConnection(Cl_Wspolna.vrsCiagPolaczenia);

                            SqlCommand vrlKomenda = new SqlCommand("UPDATE kh__Kontrahent SET kh_Pole" + vrlPole.ToString() + " = @wartosc WHERE (kh_id = @kh_id)");
                            vrlKomenda.CommandType = CommandType.Text;
                            vrlKomenda.Connection = vrlPolaczenie;
                            SqlParameter vrlPerametr = new SqlParameter();

                            vrlPerametr.ParameterName = "@kh_id";
                            vrlPerametr.SqlDbType = SqlDbType.Int;
                            vrlPerametr.Value = vrcKhId;
                            vrlKomenda.Parameters.Add(vrlPerametr);

                            SqlParameter vrlWartosc = new SqlParameter();
                            vrlWartosc.ParameterName = "@wartosc";
                            vrlWartosc.SqlDbType = SqlDbType.NVarChar;
                            // Stored as text: a row Ilosc of 120 plus an entered 30 writes "150".
                            vrlWartosc.Value = (vrlIlosc + Convert.ToDecimal(frdecIloscPuntkow.EditValue)).ToString();
                            vrlKomenda.Parameters.Add(vrlWartosc);

                            vrlPolaczenie.Open();
                            vrlKomenda.ExecuteNonQuery();

                        }
                    }
                 


                }

                // Runs whether or not the column update happened; it records only the entered
                // delta with type 2 and zero object and branch ids.
                Cl_Punkty vrlPunkty = new Cl_Punkty();
                vrlPunkty.Ilosc = Convert.ToDecimal(frdecIloscPuntkow.EditValue);
                vrlPunkty.KhId = vrcKhId;
                vrlPunkty.ObiektId = 0;
                vrlPunkty.OddzialId = 0;
                vrlPunkty.Opis = "Korekta ilości punktów";
                vrlPunkty.Typ = 2;
                // The dialog returns OK only when the entry was saved (Zapisz gives its id).
                if (vrlPunkty.Zapisz(false,false) > 0)
                    this.DialogResult = DialogResult.OK;
            }
            catch (Exception vrlBlad)
            {
                Cl_Wspolna.Blad(vrlBlad.Message);
            }
            finally
            {
                // The connection exists only when the column-update path ran, hence the null check
                // before closing.
                if (vrlPolaczenie != null)
                {
                    if (vrlPolaczenie.State == System.Data.ConnectionState.Open)
                    {
                        vrlPolaczenie.Close();
                    }
                }
            }
            
          
        }
        /// <summary>
        /// Zapisz runs only when Kontrola left no error on the amount editor.
        /// </summary>
        private void btnZapisz_Click(object sender, EventArgs e)
        {
            Kontrola();
            if (!epvError.HasErrors)
            {
                Zapisz();
            }
        }
    }
}
