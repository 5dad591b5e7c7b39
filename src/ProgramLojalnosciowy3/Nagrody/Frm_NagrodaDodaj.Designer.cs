namespace ProgramLojalnosciowy3.Nagrody
{
    partial class Frm_NagrodaDodaj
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_NagrodaDodaj));
            this.btnZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.frtxtNazwaNagrody = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnWyszukaj = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtOpis = new DevExpress.XtraEditors.MemoEdit();
            this.frdecIloscPunktow = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.zzs_loj_TowarPobierzTableAdapter = new ProgramLojalnosciowy3.Nagrody.DS_NagrodaTableAdapters.zzs_loj_TowarPobierzTableAdapter();
            this.dS_Nagroda = new ProgramLojalnosciowy3.Nagrody.DS_Nagroda();
            this.epvError = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.zzs_loj_NagrodaPobierzTableAdapter = new ProgramLojalnosciowy3.Nagrody.DS_NagrodaTableAdapters.zzs_loj_NagrodaPobierzTableAdapter();
            this.grpNagroda = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNazwaNagrody.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtOpis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecIloscPunktow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Nagroda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNagroda)).BeginInit();
            this.grpNagroda.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(179, 255);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 1;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // frtxtNazwaNagrody
            // 
            this.frtxtNazwaNagrody.Location = new System.Drawing.Point(120, 76);
            this.frtxtNazwaNagrody.Name = "frtxtNazwaNagrody";
            this.frtxtNazwaNagrody.Size = new System.Drawing.Size(203, 20);
            this.frtxtNazwaNagrody.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 79);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(79, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Nazwa nagrody:";
            // 
            // btnWyszukaj
            // 
            this.btnWyszukaj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnWyszukaj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWyszukaj.Image = ((System.Drawing.Image)(resources.GetObject("btnWyszukaj.Image")));
            this.btnWyszukaj.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnWyszukaj.Location = new System.Drawing.Point(11, 27);
            this.btnWyszukaj.Name = "btnWyszukaj";
            this.btnWyszukaj.Size = new System.Drawing.Size(38, 38);
            this.btnWyszukaj.TabIndex = 0;
            this.btnWyszukaj.ToolTip = "Wyszukaj towar";
            this.btnWyszukaj.Click += new System.EventHandler(this.btnWyszukaj_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(260, 255);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(11, 108);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(25, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Opis:";
            // 
            // frtxtOpis
            // 
            this.frtxtOpis.Location = new System.Drawing.Point(120, 106);
            this.frtxtOpis.Name = "frtxtOpis";
            this.frtxtOpis.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.frtxtOpis.Size = new System.Drawing.Size(203, 96);
            this.frtxtOpis.TabIndex = 4;
            // 
            // frdecIloscPunktow
            // 
            this.frdecIloscPunktow.Location = new System.Drawing.Point(120, 211);
            this.frdecIloscPunktow.Name = "frdecIloscPunktow";
            this.frdecIloscPunktow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecIloscPunktow.Properties.DisplayFormat.FormatString = "n0";
            this.frdecIloscPunktow.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frdecIloscPunktow.Properties.EditFormat.FormatString = "n0";
            this.frdecIloscPunktow.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frdecIloscPunktow.Properties.Mask.EditMask = "n0";
            this.frdecIloscPunktow.Size = new System.Drawing.Size(100, 20);
            this.frdecIloscPunktow.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(11, 214);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(70, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Ilość punktów:";
            // 
            // zzs_loj_TowarPobierzTableAdapter
            // 
            this.zzs_loj_TowarPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // dS_Nagroda
            // 
            this.dS_Nagroda.DataSetName = "DS_Nagroda";
            this.dS_Nagroda.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // epvError
            // 
            this.epvError.ContainerControl = this;
            // 
            // zzs_loj_NagrodaPobierzTableAdapter
            // 
            this.zzs_loj_NagrodaPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // grpNagroda
            // 
            this.grpNagroda.Controls.Add(this.btnWyszukaj);
            this.grpNagroda.Controls.Add(this.labelControl3);
            this.grpNagroda.Controls.Add(this.frtxtNazwaNagrody);
            this.grpNagroda.Controls.Add(this.frdecIloscPunktow);
            this.grpNagroda.Controls.Add(this.labelControl1);
            this.grpNagroda.Controls.Add(this.frtxtOpis);
            this.grpNagroda.Controls.Add(this.labelControl2);
            this.grpNagroda.Location = new System.Drawing.Point(4, 4);
            this.grpNagroda.Name = "grpNagroda";
            this.grpNagroda.Size = new System.Drawing.Size(339, 245);
            this.grpNagroda.TabIndex = 0;
            this.grpNagroda.Text = "Nagroda";
            // 
            // Frm_NagrodaDodaj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 284);
            this.Controls.Add(this.grpNagroda);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnZapisz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_NagrodaDodaj";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nagroda";
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNazwaNagrody.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtOpis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecIloscPunktow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Nagroda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpNagroda)).EndInit();
            this.grpNagroda.ResumeLayout(false);
            this.grpNagroda.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnZapisz;
        private DevExpress.XtraEditors.TextEdit frtxtNazwaNagrody;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnWyszukaj;
        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit frtxtOpis;
        private DevExpress.XtraEditors.CalcEdit frdecIloscPunktow;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DS_NagrodaTableAdapters.zzs_loj_TowarPobierzTableAdapter zzs_loj_TowarPobierzTableAdapter;
        private DS_Nagroda dS_Nagroda;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider epvError;
        private DS_NagrodaTableAdapters.zzs_loj_NagrodaPobierzTableAdapter zzs_loj_NagrodaPobierzTableAdapter;
        private DevExpress.XtraEditors.GroupControl grpNagroda;
    }
}
