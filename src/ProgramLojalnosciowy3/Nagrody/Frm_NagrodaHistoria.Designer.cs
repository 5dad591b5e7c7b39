namespace ProgramLojalnosciowy3.Nagrody
{
    partial class Frm_NagrodaHistoria
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grcHistoria = new DevExpress.XtraGrid.GridControl();
            this.zzslojPunktPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_Klient = new ProgramLojalnosciowy3.Klienci.DS_Klient();
            this.grvHistoria = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colpu_data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colopis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colilosc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnZwroc = new DevExpress.XtraEditors.SimpleButton();
            this.btnZamknij = new DevExpress.XtraEditors.SimpleButton();
            this.zzs_loj_PunktPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_PunktPobierzTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcHistoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojPunktPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvHistoria)).BeginInit();
            this.SuspendLayout();
            // groupControl1
            this.groupControl1.Controls.Add(this.grcHistoria);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(560, 278);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Wydane nagrody";
            // grcHistoria
            this.grcHistoria.DataSource = this.zzslojPunktPobierzBindingSource;
            this.grcHistoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcHistoria.Location = new System.Drawing.Point(2, 22);
            this.grcHistoria.MainView = this.grvHistoria;
            this.grcHistoria.Name = "grcHistoria";
            this.grcHistoria.Size = new System.Drawing.Size(556, 254);
            this.grcHistoria.TabIndex = 0;
            this.grcHistoria.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvHistoria});
            // zzslojPunktPobierzBindingSource
            this.zzslojPunktPobierzBindingSource.DataMember = "zzs_loj_PunktPobierz";
            this.zzslojPunktPobierzBindingSource.DataSource = this.dS_Klient;
            this.zzslojPunktPobierzBindingSource.Filter = "typ=5";
            // dS_Klient
            this.dS_Klient.DataSetName = "DS_Klient";
            this.dS_Klient.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // grvHistoria
            this.grvHistoria.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colpu_data,
            this.colopis,
            this.colilosc});
            this.grvHistoria.GridControl = this.grcHistoria;
            this.grvHistoria.Name = "grvHistoria";
            this.grvHistoria.OptionsBehavior.Editable = false;
            this.grvHistoria.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvHistoria.OptionsView.ShowIndicator = false;
            // colpu_data
            this.colpu_data.Caption = "Data wydania";
            this.colpu_data.DisplayFormat.FormatString = "d";
            this.colpu_data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colpu_data.FieldName = "pu_data";
            this.colpu_data.Name = "colpu_data";
            this.colpu_data.Visible = true;
            this.colpu_data.VisibleIndex = 0;
            this.colpu_data.Width = 90;
            // colopis
            this.colopis.Caption = "Nagroda";
            this.colopis.FieldName = "opis";
            this.colopis.Name = "colopis";
            this.colopis.Visible = true;
            this.colopis.VisibleIndex = 1;
            this.colopis.Width = 340;
            // colilosc
            this.colilosc.Caption = "Punkty";
            this.colilosc.DisplayFormat.FormatString = "n0";
            this.colilosc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colilosc.FieldName = "ilosc";
            this.colilosc.Name = "colilosc";
            this.colilosc.Visible = true;
            this.colilosc.VisibleIndex = 2;
            this.colilosc.Width = 90;
            // btnZwroc
            this.btnZwroc.Location = new System.Drawing.Point(324, 290);
            this.btnZwroc.Name = "btnZwroc";
            this.btnZwroc.Size = new System.Drawing.Size(155, 23);
            this.btnZwroc.TabIndex = 1;
            this.btnZwroc.Text = "Zwróć/anuluj wydanie";
            this.btnZwroc.Click += new System.EventHandler(this.btnZwroc_Click);
            // btnZamknij
            this.btnZamknij.Location = new System.Drawing.Point(485, 290);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // zzs_loj_PunktPobierzTableAdapter
            this.zzs_loj_PunktPobierzTableAdapter.ClearBeforeFill = true;
            // Frm_NagrodaHistoria
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 321);
            this.Controls.Add(this.btnZamknij);
            this.Controls.Add(this.btnZwroc);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_NagrodaHistoria";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Historia nagród";
            this.Load += new System.EventHandler(this.Frm_NagrodaHistoria_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcHistoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojPunktPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvHistoria)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl grcHistoria;
        private DevExpress.XtraGrid.Views.Grid.GridView grvHistoria;
        private DevExpress.XtraGrid.Columns.GridColumn colpu_data;
        private DevExpress.XtraGrid.Columns.GridColumn colopis;
        private DevExpress.XtraGrid.Columns.GridColumn colilosc;
        private DevExpress.XtraEditors.SimpleButton btnZwroc;
        private DevExpress.XtraEditors.SimpleButton btnZamknij;
        private System.Windows.Forms.BindingSource zzslojPunktPobierzBindingSource;
        private ProgramLojalnosciowy3.Klienci.DS_Klient dS_Klient;
        private ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_PunktPobierzTableAdapter zzs_loj_PunktPobierzTableAdapter;
    }
}
