namespace ProgramLojalnosciowy3.Klienci
{
    partial class Frm_KlientTransakcjaDodaj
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
            this.frdecPunkty = new DevExpress.XtraEditors.CalcEdit();
            this.frdecWartosc = new DevExpress.XtraEditors.CalcEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.grpKorekta = new DevExpress.XtraEditors.GroupControl();
            this.frbitPrzeliczPunkty = new System.Windows.Forms.CheckBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtOpis = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.frdatData = new DevExpress.XtraEditors.DateEdit();
            this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
            this.btnZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.epvError = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.frdecPunkty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecWartosc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpKorekta)).BeginInit();
            this.grpKorekta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtOpis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatData.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).BeginInit();
            this.SuspendLayout();
            // 
            // frdecPunkty
            // 
            this.frdecPunkty.Enabled = false;
            this.frdecPunkty.Location = new System.Drawing.Point(124, 77);
            this.frdecPunkty.Name = "frdecPunkty";
            this.frdecPunkty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecPunkty.Size = new System.Drawing.Size(122, 20);
            this.frdecPunkty.TabIndex = 0;
            // 
            // frdecWartosc
            // 
            this.frdecWartosc.Location = new System.Drawing.Point(124, 28);
            this.frdecWartosc.Name = "frdecWartosc";
            this.frdecWartosc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecWartosc.Size = new System.Drawing.Size(122, 20);
            this.frdecWartosc.TabIndex = 1;
            this.frdecWartosc.EditValueChanged += new System.EventHandler(this.frdecWartosc_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 31);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(44, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Wartość:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(25, 80);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(37, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Punkty:";
            // 
            // grpKorekta
            // 
            this.grpKorekta.Controls.Add(this.frbitPrzeliczPunkty);
            this.grpKorekta.Controls.Add(this.labelControl4);
            this.grpKorekta.Controls.Add(this.frtxtOpis);
            this.grpKorekta.Controls.Add(this.labelControl3);
            this.grpKorekta.Controls.Add(this.frdatData);
            this.grpKorekta.Controls.Add(this.labelControl1);
            this.grpKorekta.Controls.Add(this.labelControl2);
            this.grpKorekta.Controls.Add(this.frdecPunkty);
            this.grpKorekta.Controls.Add(this.frdecWartosc);
            this.grpKorekta.Location = new System.Drawing.Point(4, 4);
            this.grpKorekta.Name = "grpKorekta";
            this.grpKorekta.Size = new System.Drawing.Size(376, 191);
            this.grpKorekta.TabIndex = 4;
            // 
            // frbitPrzeliczPunkty
            // 
            this.frbitPrzeliczPunkty.AutoSize = true;
            this.frbitPrzeliczPunkty.Checked = true;
            this.frbitPrzeliczPunkty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.frbitPrzeliczPunkty.Location = new System.Drawing.Point(124, 54);
            this.frbitPrzeliczPunkty.Name = "frbitPrzeliczPunkty";
            this.frbitPrzeliczPunkty.Size = new System.Drawing.Size(151, 17);
            this.frbitPrzeliczPunkty.TabIndex = 10;
            this.frbitPrzeliczPunkty.Text = "Przelicz punkty z wartości ";
            this.frbitPrzeliczPunkty.UseVisualStyleBackColor = true;
            this.frbitPrzeliczPunkty.CheckedChanged += new System.EventHandler(this.frbitPrzeliczPunkty_CheckedChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(25, 132);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(25, 13);
            this.labelControl4.TabIndex = 8;
            this.labelControl4.Text = "Opis:";
            // 
            // frtxtOpis
            // 
            this.frtxtOpis.Location = new System.Drawing.Point(124, 129);
            this.frtxtOpis.Name = "frtxtOpis";
            this.frtxtOpis.Properties.MaxLength = 220;
            this.frtxtOpis.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.frtxtOpis.Size = new System.Drawing.Size(225, 46);
            this.frtxtOpis.TabIndex = 9;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(25, 106);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(27, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Data:";
            // 
            // frdatData
            // 
            this.frdatData.EditValue = null;
            this.frdatData.Location = new System.Drawing.Point(124, 103);
            this.frdatData.Name = "frdatData";
            this.frdatData.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdatData.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.frdatData.Size = new System.Drawing.Size(122, 20);
            this.frdatData.TabIndex = 4;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(296, 199);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 7;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(215, 199);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 6;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // epvError
            // 
            this.epvError.ContainerControl = this;
            // 
            // Frm_KlientTransakcjaDodaj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 227);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.grpKorekta);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_KlientTransakcjaDodaj";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodaj transakcje";
            ((System.ComponentModel.ISupportInitialize)(this.frdecPunkty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecWartosc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpKorekta)).EndInit();
            this.grpKorekta.ResumeLayout(false);
            this.grpKorekta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtOpis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatData.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CalcEdit frdecPunkty;
        private DevExpress.XtraEditors.CalcEdit frdecWartosc;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl grpKorekta;
        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
        private DevExpress.XtraEditors.SimpleButton btnZapisz;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider epvError;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.MemoEdit frtxtOpis;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit frdatData;
        private System.Windows.Forms.CheckBox frbitPrzeliczPunkty;
    }
}
