namespace ProgramLojalnosciowy3.Nagrody
{
    partial class Frm_NagrodaHistoriaKh
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grcHistoria = new DevExpress.XtraGrid.GridControl();
            this.zzslojNagrodaHistoriaKhPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_Nagroda = new ProgramLojalnosciowy3.Nagrody.DS_Nagroda();
            this.grvHistoria = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colpu_data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colna_nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coladr_Nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colkh_Symbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colnh_dataAnulowania = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnZamknij = new DevExpress.XtraEditors.SimpleButton();
            this.zzs_loj_NagrodaHistoriaKhPobierzTableAdapter = new ProgramLojalnosciowy3.Nagrody.DS_NagrodaTableAdapters.zzs_loj_NagrodaHistoriaKhPobierzTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcHistoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojNagrodaHistoriaKhPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Nagroda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvHistoria)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.grcHistoria);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(644, 278);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Historia wydań";
            // 
            // grcHistoria
            // 
            this.grcHistoria.DataSource = this.zzslojNagrodaHistoriaKhPobierzBindingSource;
            this.grcHistoria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcHistoria.Location = new System.Drawing.Point(2, 22);
            this.grcHistoria.MainView = this.grvHistoria;
            this.grcHistoria.Name = "grcHistoria";
            this.grcHistoria.Size = new System.Drawing.Size(640, 254);
            this.grcHistoria.TabIndex = 0;
            this.grcHistoria.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvHistoria});
            // 
            // zzslojNagrodaHistoriaKhPobierzBindingSource
            // 
            this.zzslojNagrodaHistoriaKhPobierzBindingSource.DataMember = "zzs_loj_NagrodaHistoriaKhPobierz";
            this.zzslojNagrodaHistoriaKhPobierzBindingSource.DataSource = this.dS_Nagroda;
            // 
            // dS_Nagroda
            // 
            this.dS_Nagroda.DataSetName = "DS_Nagroda";
            this.dS_Nagroda.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grvHistoria
            // 
            this.grvHistoria.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colpu_data,
            this.colna_nazwa,
            this.coladr_Nazwa,
            this.colkh_Symbol,
            this.colnh_dataAnulowania});
            this.grvHistoria.GridControl = this.grcHistoria;
            this.grvHistoria.Name = "grvHistoria";
            this.grvHistoria.OptionsBehavior.Editable = false;
            this.grvHistoria.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvHistoria.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvHistoria.OptionsView.ShowIndicator = false;
            // 
            // colpu_data
            // 
            this.colpu_data.Caption = "Data wydania";
            this.colpu_data.FieldName = "pu_data";
            this.colpu_data.Name = "colpu_data";
            this.colpu_data.Visible = true;
            this.colpu_data.VisibleIndex = 2;
            // 
            // colna_nazwa
            // 
            this.colna_nazwa.Caption = "Towar";
            this.colna_nazwa.FieldName = "na_nazwa";
            this.colna_nazwa.Name = "colna_nazwa";
            // 
            // coladr_Nazwa
            // 
            this.coladr_Nazwa.Caption = "Kontrahent";
            this.coladr_Nazwa.FieldName = "adr_Nazwa";
            this.coladr_Nazwa.Name = "coladr_Nazwa";
            this.coladr_Nazwa.Visible = true;
            this.coladr_Nazwa.VisibleIndex = 1;
            // 
            // colkh_Symbol
            // 
            this.colkh_Symbol.Caption = "Nr karty";
            this.colkh_Symbol.FieldName = "kh_Symbol";
            this.colkh_Symbol.Name = "colkh_Symbol";
            this.colkh_Symbol.Visible = true;
            this.colkh_Symbol.VisibleIndex = 0;
            // 
            // colnh_dataAnulowania
            // 
            this.colnh_dataAnulowania.Caption = "Data anulowania";
            this.colnh_dataAnulowania.FieldName = "nh_dataAnulowania";
            this.colnh_dataAnulowania.Name = "colnh_dataAnulowania";
            this.colnh_dataAnulowania.Visible = true;
            this.colnh_dataAnulowania.VisibleIndex = 3;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.Location = new System.Drawing.Point(564, 291);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // zzs_loj_NagrodaHistoriaKhPobierzTableAdapter
            // 
            this.zzs_loj_NagrodaHistoriaKhPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // Frm_NagrodaHistoriaKh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 323);
            this.Controls.Add(this.btnZamknij);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_NagrodaHistoriaKh";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Historia wydań";
            this.Load += new System.EventHandler(this.Frm_NagrodaHistoriaKh_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcHistoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojNagrodaHistoriaKhPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Nagroda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvHistoria)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl grcHistoria;
        private DevExpress.XtraGrid.Views.Grid.GridView grvHistoria;
        private DevExpress.XtraEditors.SimpleButton btnZamknij;
        private System.Windows.Forms.BindingSource zzslojNagrodaHistoriaKhPobierzBindingSource;
        private DS_Nagroda dS_Nagroda;
        private DevExpress.XtraGrid.Columns.GridColumn colpu_data;
        private DevExpress.XtraGrid.Columns.GridColumn colna_nazwa;
        private DevExpress.XtraGrid.Columns.GridColumn coladr_Nazwa;
        private ProgramLojalnosciowy3.Nagrody.DS_NagrodaTableAdapters.zzs_loj_NagrodaHistoriaKhPobierzTableAdapter zzs_loj_NagrodaHistoriaKhPobierzTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colkh_Symbol;
        private DevExpress.XtraGrid.Columns.GridColumn colnh_dataAnulowania;
    }
}
