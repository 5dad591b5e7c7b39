namespace ProgramLojalnosciowy3.Administracja
{
    partial class Frm_Grupa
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
            this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
            this.btnZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.frintGrupa = new DevExpress.XtraEditors.LookUpEdit();
            this.zzslojGrupaPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_Administracja = new ProgramLojalnosciowy3.Administracja.DS_Administracja();
            this.frdecIlosc = new DevExpress.XtraEditors.CalcEdit();
            this.frdecWartosc = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.epvError = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.administracjaQueriesTableAdapter1 = new ProgramLojalnosciowy3.Administracja.DS_AdministracjaTableAdapters.AdministracjaQueriesTableAdapter();
            this.zzs_loj_GrupaPobierzTableAdapter = new ProgramLojalnosciowy3.Administracja.DS_AdministracjaTableAdapters.zzs_loj_GrupaPobierzTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintGrupa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojGrupaPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Administracja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecIlosc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecWartosc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.Location = new System.Drawing.Point(145, 137);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(86, 23);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnZapisz
            // 
            this.btnZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZapisz.Location = new System.Drawing.Point(53, 137);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(86, 23);
            this.btnZapisz.TabIndex = 3;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.frintGrupa);
            this.groupControl1.Controls.Add(this.frdecIlosc);
            this.groupControl1.Controls.Add(this.frdecWartosc);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(237, 127);
            this.groupControl1.TabIndex = 15;
            this.groupControl1.Text = "Grupa";
            // 
            // frintGrupa
            // 
            this.frintGrupa.Location = new System.Drawing.Point(88, 28);
            this.frintGrupa.Name = "frintGrupa";
            this.frintGrupa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frintGrupa.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("grt_Nazwa", "Nazwa", 62, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.frintGrupa.Properties.DataSource = this.zzslojGrupaPobierzBindingSource;
            this.frintGrupa.Properties.DisplayMember = "grt_Nazwa";
            this.frintGrupa.Properties.NullText = "Wybierz grupę";
            this.frintGrupa.Properties.ValueMember = "grt_Id";
            this.frintGrupa.Size = new System.Drawing.Size(124, 20);
            this.frintGrupa.TabIndex = 0;
            // 
            // zzslojGrupaPobierzBindingSource
            // 
            this.zzslojGrupaPobierzBindingSource.DataMember = "zzs_loj_GrupaPobierz";
            this.zzslojGrupaPobierzBindingSource.DataSource = this.dS_Administracja;
            // 
            // dS_Administracja
            // 
            this.dS_Administracja.DataSetName = "DS_Administracja";
            this.dS_Administracja.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frdecIlosc
            // 
            this.frdecIlosc.Location = new System.Drawing.Point(88, 80);
            this.frdecIlosc.Name = "frdecIlosc";
            this.frdecIlosc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecIlosc.Size = new System.Drawing.Size(124, 20);
            this.frdecIlosc.TabIndex = 2;
            // 
            // frdecWartosc
            // 
            this.frdecWartosc.Location = new System.Drawing.Point(88, 54);
            this.frdecWartosc.Name = "frdecWartosc";
            this.frdecWartosc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecWartosc.Size = new System.Drawing.Size(124, 20);
            this.frdecWartosc.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(25, 83);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 13);
            this.labelControl3.TabIndex = 31;
            this.labelControl3.Text = "Ilość pkt:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(25, 57);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(55, 13);
            this.labelControl2.TabIndex = 21;
            this.labelControl2.Text = "Wartość zł:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 13);
            this.labelControl1.TabIndex = 20;
            this.labelControl1.Text = "Grupa:";
            // 
            // epvError
            // 
            this.epvError.ContainerControl = this;
            // 
            // zzs_loj_GrupaPobierzTableAdapter
            // 
            this.zzs_loj_GrupaPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // Frm_Grupa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(243, 165);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnZapisz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Grupa";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Grupa towarów";
            this.Load += new System.EventHandler(this.Frm_Grupa_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintGrupa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojGrupaPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Administracja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecIlosc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecWartosc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
        private DevExpress.XtraEditors.SimpleButton btnZapisz;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CalcEdit frdecIlosc;
        private DevExpress.XtraEditors.CalcEdit frdecWartosc;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ProgramLojalnosciowy3.Administracja.DS_AdministracjaTableAdapters.AdministracjaQueriesTableAdapter administracjaQueriesTableAdapter1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider epvError;
        private DevExpress.XtraEditors.LookUpEdit frintGrupa;
        private DS_Administracja dS_Administracja;
        private System.Windows.Forms.BindingSource zzslojGrupaPobierzBindingSource;
        private ProgramLojalnosciowy3.Administracja.DS_AdministracjaTableAdapters.zzs_loj_GrupaPobierzTableAdapter zzs_loj_GrupaPobierzTableAdapter;
    }
}
