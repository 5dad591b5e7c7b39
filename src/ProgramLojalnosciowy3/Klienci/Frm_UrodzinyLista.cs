/*
 * Shows a read-only list in a fixed dialog. When the form loads, a table adapter fills one table
 * of a typed dataset. A BindingSource points at that table by its DataMember and feeds the
 * DevExpress grid, so the grid shows the rows with no further code. The close button only sets the
 * dialog result.
 */
namespace ProgramLojalnosciowy3.Klienci
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters;

    /// <summary>
    /// Summary description for Frm_UrodzinyLista.
    /// </summary>
    public class Frm_UrodzinyLista : XtraForm
    {
        private GroupControl grpPozycje;
        private GridControl grcPozycje;
        private GridView grvPozycje;
        private SimpleButton btnZamknij;
        private DS_Klient dS_Klient;
        private BindingSource zzslojUrodzinyPobierzBindingSource;
        private zzs_loj_UrodzinyPobierzTableAdapter zzs_loj_UrodzinyPobierzTableAdapter;
        private GridColumn colwn_nazwa;
        /// <summary>
        /// Declared second but shown last: its VisibleIndex is 3, after name (0), address (1) and
        /// phone (2).
        /// </summary>
        private GridColumn colwn_dataUr;
        private GridColumn coladr_adres;
        private GridColumn coladr_Telefon;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent wires the Load handler and the grid binding, so it must run before
        /// the form is shown.
        /// </summary>
        public Frm_UrodzinyLista()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void Frm_UrodzinyLista_Load(object sender, System.EventArgs e)
        {
            // ClearBeforeFill is true, so each Fill replaces the table's rows rather than
            // appending to them.
            this.zzs_loj_UrodzinyPobierzTableAdapter.Fill(this.dS_Klient.zzs_loj_UrodzinyPobierz);
        }
        private void btnZamknij_Click(object sender, System.EventArgs e)
        {
                // Setting DialogResult on a form opened with ShowDialog closes it and returns OK
                // to the caller.
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are disposed only on an explicit Dispose call, not on the finalizer path.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpPozycje = new DevExpress.XtraEditors.GroupControl();
            this.grcPozycje = new DevExpress.XtraGrid.GridControl();
            this.zzslojUrodzinyPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_Klient = new ProgramLojalnosciowy3.Klienci.DS_Klient();
            this.grvPozycje = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colwn_nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colwn_dataUr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coladr_adres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coladr_Telefon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnZamknij = new DevExpress.XtraEditors.SimpleButton();
            this.zzs_loj_UrodzinyPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_UrodzinyPobierzTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.grpPozycje)).BeginInit();
            this.grpPozycje.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcPozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojUrodzinyPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvPozycje)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPozycje
            // 
            this.grpPozycje.Controls.Add(this.grcPozycje);
            this.grpPozycje.Location = new System.Drawing.Point(4, 4);
            this.grpPozycje.Name = "grpPozycje";
            this.grpPozycje.Size = new System.Drawing.Size(644, 255);
            this.grpPozycje.TabIndex = 1;
            this.grpPozycje.Text = "Klienci";
            // 
            // grcPozycje
            // 
            this.grcPozycje.DataSource = this.zzslojUrodzinyPobierzBindingSource;
            this.grcPozycje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcPozycje.Location = new System.Drawing.Point(2, 22);
            this.grcPozycje.MainView = this.grvPozycje;
            this.grcPozycje.Name = "grcPozycje";
            this.grcPozycje.Size = new System.Drawing.Size(640, 231);
            this.grcPozycje.TabIndex = 0;
            this.grcPozycje.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvPozycje});
            // 
            // zzslojUrodzinyPobierzBindingSource
            // 
            this.zzslojUrodzinyPobierzBindingSource.DataMember = "zzs_loj_UrodzinyPobierz";
            this.zzslojUrodzinyPobierzBindingSource.DataSource = this.dS_Klient;
            // 
            // dS_Klient
            // 
            this.dS_Klient.DataSetName = "DS_Klient";
            this.dS_Klient.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grvPozycje
            // 
            this.grvPozycje.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colwn_nazwa,
            this.colwn_dataUr,
            this.coladr_adres,
            this.coladr_Telefon});
            this.grvPozycje.GridControl = this.grcPozycje;
            this.grvPozycje.Name = "grvPozycje";
            this.grvPozycje.OptionsBehavior.Editable = false;
            this.grvPozycje.OptionsCustomization.AllowColumnMoving = false;
            this.grvPozycje.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvPozycje.OptionsView.ShowGroupPanel = false;
            this.grvPozycje.OptionsView.ShowIndicator = false;
            // 
            // colwn_nazwa
            // 
            this.colwn_nazwa.Caption = "Kontrahent";
            this.colwn_nazwa.FieldName = "wn_nazwa";
            this.colwn_nazwa.Name = "colwn_nazwa";
            this.colwn_nazwa.OptionsColumn.ReadOnly = true;
            this.colwn_nazwa.Visible = true;
            this.colwn_nazwa.VisibleIndex = 0;
            // 
            // colwn_dataUr
            // 
            this.colwn_dataUr.Caption = "Data urodzin";
            this.colwn_dataUr.FieldName = "wn_dataUr";
            this.colwn_dataUr.Name = "colwn_dataUr";
            this.colwn_dataUr.OptionsColumn.ReadOnly = true;
            this.colwn_dataUr.Visible = true;
            this.colwn_dataUr.VisibleIndex = 3;
            // 
            // coladr_adres
            // 
            this.coladr_adres.Caption = "Adres";
            this.coladr_adres.FieldName = "adr_adres";
            this.coladr_adres.Name = "coladr_adres";
            this.coladr_adres.OptionsColumn.ReadOnly = true;
            this.coladr_adres.Visible = true;
            this.coladr_adres.VisibleIndex = 1;
            // 
            // coladr_Telefon
            // 
            this.coladr_Telefon.Caption = "Telefon";
            this.coladr_Telefon.FieldName = "adr_Telefon";
            this.coladr_Telefon.Name = "coladr_Telefon";
            this.coladr_Telefon.OptionsColumn.ReadOnly = true;
            this.coladr_Telefon.Visible = true;
            this.coladr_Telefon.VisibleIndex = 2;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Location = new System.Drawing.Point(548, 265);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // zzs_loj_UrodzinyPobierzTableAdapter
            // 
            this.zzs_loj_UrodzinyPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // Frm_UrodzinyLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 297);
            this.Controls.Add(this.btnZamknij);
            this.Controls.Add(this.grpPozycje);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_UrodzinyLista";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Urodziny";
            this.Load += new System.EventHandler(this.Frm_UrodzinyLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpPozycje)).EndInit();
            this.grpPozycje.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcPozycje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojUrodzinyPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvPozycje)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void grpFiltr_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
