namespace elmeTia.Warianty
{
    partial class Frm_Wariant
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

        private void InitializeComponent()
        {
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.frbitDomyslny = new DevExpress.XtraEditors.CheckEdit();
            this.frbitPubliczny = new DevExpress.XtraEditors.CheckEdit();
            this.frtxtOpis = new DevExpress.XtraEditors.MemoEdit();
            this.frtxtNazwa = new DevExpress.XtraEditors.TextEdit();
            this.frtxtSymbol = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitDomyslny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitPubliczny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtOpis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNazwa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtSymbol.Properties)).BeginInit();
            this.SuspendLayout();
            // groupControl1
            this.groupControl1.Controls.Add(this.frbitDomyslny);
            this.groupControl1.Controls.Add(this.frbitPubliczny);
            this.groupControl1.Controls.Add(this.frtxtOpis);
            this.groupControl1.Controls.Add(this.frtxtNazwa);
            this.groupControl1.Controls.Add(this.frtxtSymbol);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(340, 200);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Wariant";
            // frbitDomyslny
            this.frbitDomyslny.Location = new System.Drawing.Point(86, 170);
            this.frbitDomyslny.Name = "frbitDomyslny";
            this.frbitDomyslny.Properties.Caption = "Domyślny";
            this.frbitDomyslny.Size = new System.Drawing.Size(200, 19);
            this.frbitDomyslny.TabIndex = 4;
            // frbitPubliczny
            this.frbitPubliczny.Location = new System.Drawing.Point(86, 146);
            this.frbitPubliczny.Name = "frbitPubliczny";
            this.frbitPubliczny.Properties.Caption = "Publiczny (dla wszystkich użytkowników)";
            this.frbitPubliczny.Size = new System.Drawing.Size(240, 19);
            this.frbitPubliczny.TabIndex = 3;
            // frtxtOpis
            this.frtxtOpis.Location = new System.Drawing.Point(88, 80);
            this.frtxtOpis.Name = "frtxtOpis";
            this.frtxtOpis.Properties.MaxLength = 255;
            this.frtxtOpis.Size = new System.Drawing.Size(240, 60);
            this.frtxtOpis.TabIndex = 2;
            // frtxtNazwa
            this.frtxtNazwa.Location = new System.Drawing.Point(88, 54);
            this.frtxtNazwa.Name = "frtxtNazwa";
            this.frtxtNazwa.Properties.MaxLength = 50;
            this.frtxtNazwa.Size = new System.Drawing.Size(240, 20);
            this.frtxtNazwa.TabIndex = 1;
            // frtxtSymbol
            this.frtxtSymbol.Location = new System.Drawing.Point(88, 28);
            this.frtxtSymbol.Name = "frtxtSymbol";
            this.frtxtSymbol.Properties.MaxLength = 20;
            this.frtxtSymbol.Size = new System.Drawing.Size(120, 20);
            this.frtxtSymbol.TabIndex = 0;
            // labelControl3
            this.labelControl3.Location = new System.Drawing.Point(15, 83);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 13);
            this.labelControl3.Text = "Opis:";
            // labelControl2
            this.labelControl2.Location = new System.Drawing.Point(15, 57);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(36, 13);
            this.labelControl2.Text = "Nazwa:";
            // labelControl1
            this.labelControl1.Location = new System.Drawing.Point(15, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(38, 13);
            this.labelControl1.Text = "Symbol:";
            // btnZapisz
            this.btnZapisz.Location = new System.Drawing.Point(188, 210);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 1;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // btnAnuluj
            this.btnAnuluj.Location = new System.Drawing.Point(269, 210);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 2;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // Frm_Wariant
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(348, 240);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Wariant";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wariant";
            this.Load += new System.EventHandler(this.Frm_Wariant_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitDomyslny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitPubliczny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtOpis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNazwa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtSymbol.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit frtxtSymbol;
        private DevExpress.XtraEditors.TextEdit frtxtNazwa;
        private DevExpress.XtraEditors.MemoEdit frtxtOpis;
        private DevExpress.XtraEditors.CheckEdit frbitPubliczny;
        private DevExpress.XtraEditors.CheckEdit frbitDomyslny;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton btnZapisz;
        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
    }
}
