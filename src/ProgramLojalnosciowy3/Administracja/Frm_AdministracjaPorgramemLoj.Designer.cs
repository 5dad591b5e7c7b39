namespace ProgramLojalnosciowy3.Administracja
{
    partial class Frm_AdministracjaPorgramemLoj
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
            this.grpParametry = new DevExpress.XtraEditors.GroupControl();
            this.lblWartoscDokumentu = new DevExpress.XtraEditors.LabelControl();
            this.frdecWartoscDokumentu = new DevExpress.XtraEditors.CalcEdit();
            this.lblIloscPunktow = new DevExpress.XtraEditors.LabelControl();
            this.frdecIloscPunktow = new DevExpress.XtraEditors.CalcEdit();
            this.frbitDomyslnePunkty = new DevExpress.XtraEditors.CheckEdit();
            this.lblPoleWlasne = new DevExpress.XtraEditors.LabelControl();
            this.frintPoleWlasne = new DevExpress.XtraEditors.CalcEdit();
            this.frbitGenerujRW = new DevExpress.XtraEditors.CheckEdit();
            this.lblPoziomCen = new DevExpress.XtraEditors.LabelControl();
            this.frintPoziomCen = new DevExpress.XtraEditors.CalcEdit();
            this.lblMagazyn = new DevExpress.XtraEditors.LabelControl();
            this.frintMagazyn = new DevExpress.XtraEditors.CalcEdit();
            this.btnParametryZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.grpGrupy = new DevExpress.XtraEditors.GroupControl();
            this.grcGrupy = new DevExpress.XtraGrid.GridControl();
            this.zzslojGrupaWyjatekPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grvGrupy = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colgrt_Nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgr_wartosc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgr_iloscPkt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnGrupaDodaj = new DevExpress.XtraEditors.SimpleButton();
            this.btnGrupaEdytuj = new DevExpress.XtraEditors.SimpleButton();
            this.btnGrupaUsun = new DevExpress.XtraEditors.SimpleButton();
            this.grpUzytkownicy = new DevExpress.XtraEditors.GroupControl();
            this.grcUzytkownicy = new DevExpress.XtraGrid.GridControl();
            this.zzslojUzytkownikPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grvUzytkownicy = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coluz_identyfikator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluz_imie = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coluz_nazwisko = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnUzytkownikDodaj = new DevExpress.XtraEditors.SimpleButton();
            this.btnUzytkownikEdytuj = new DevExpress.XtraEditors.SimpleButton();
            this.btnUzytkownikUsun = new DevExpress.XtraEditors.SimpleButton();
            this.btnZamknij = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpParametry)).BeginInit();
            this.grpParametry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdecWartoscDokumentu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecIloscPunktow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitDomyslnePunkty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintPoleWlasne.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitGenerujRW.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintPoziomCen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintMagazyn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGrupy)).BeginInit();
            this.grpGrupy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcGrupy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojGrupaWyjatekPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvGrupy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpUzytkownicy)).BeginInit();
            this.grpUzytkownicy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcUzytkownicy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojUzytkownikPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvUzytkownicy)).BeginInit();
            this.SuspendLayout();
            // grpParametry
            this.grpParametry.Controls.Add(this.lblWartoscDokumentu);
            this.grpParametry.Controls.Add(this.frdecWartoscDokumentu);
            this.grpParametry.Controls.Add(this.lblIloscPunktow);
            this.grpParametry.Controls.Add(this.frdecIloscPunktow);
            this.grpParametry.Controls.Add(this.frbitDomyslnePunkty);
            this.grpParametry.Controls.Add(this.lblPoleWlasne);
            this.grpParametry.Controls.Add(this.frintPoleWlasne);
            this.grpParametry.Controls.Add(this.frbitGenerujRW);
            this.grpParametry.Controls.Add(this.lblPoziomCen);
            this.grpParametry.Controls.Add(this.frintPoziomCen);
            this.grpParametry.Controls.Add(this.lblMagazyn);
            this.grpParametry.Controls.Add(this.frintMagazyn);
            this.grpParametry.Controls.Add(this.btnParametryZapisz);
            this.grpParametry.Location = new System.Drawing.Point(4, 4);
            this.grpParametry.Name = "grpParametry";
            this.grpParametry.Size = new System.Drawing.Size(350, 270);
            this.grpParametry.TabIndex = 0;
            this.grpParametry.Text = "Parametry programu";
            // lblWartoscDokumentu
            this.lblWartoscDokumentu.Location = new System.Drawing.Point(15, 31);
            this.lblWartoscDokumentu.Name = "lblWartoscDokumentu";
            this.lblWartoscDokumentu.Size = new System.Drawing.Size(180, 13);
            this.lblWartoscDokumentu.Text = "Wartość dokumentu (zł):";
            // frdecWartoscDokumentu
            this.frdecWartoscDokumentu.Location = new System.Drawing.Point(200, 28);
            this.frdecWartoscDokumentu.Name = "frdecWartoscDokumentu";
            this.frdecWartoscDokumentu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecWartoscDokumentu.Size = new System.Drawing.Size(130, 20);
            this.frdecWartoscDokumentu.TabIndex = 0;
            // lblIloscPunktow
            this.lblIloscPunktow.Location = new System.Drawing.Point(15, 57);
            this.lblIloscPunktow.Name = "lblIloscPunktow";
            this.lblIloscPunktow.Size = new System.Drawing.Size(180, 13);
            this.lblIloscPunktow.Text = "Ilość punktów za tę wartość:";
            // frdecIloscPunktow
            this.frdecIloscPunktow.Location = new System.Drawing.Point(200, 54);
            this.frdecIloscPunktow.Name = "frdecIloscPunktow";
            this.frdecIloscPunktow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecIloscPunktow.Size = new System.Drawing.Size(130, 20);
            this.frdecIloscPunktow.TabIndex = 1;
            // frbitDomyslnePunkty
            this.frbitDomyslnePunkty.Location = new System.Drawing.Point(13, 80);
            this.frbitDomyslnePunkty.Name = "frbitDomyslnePunkty";
            this.frbitDomyslnePunkty.Properties.Caption = "Domyślnie przeliczaj punkty startowe z wartości";
            this.frbitDomyslnePunkty.Size = new System.Drawing.Size(320, 19);
            this.frbitDomyslnePunkty.TabIndex = 2;
            // lblPoleWlasne
            this.lblPoleWlasne.Location = new System.Drawing.Point(15, 108);
            this.lblPoleWlasne.Name = "lblPoleWlasne";
            this.lblPoleWlasne.Size = new System.Drawing.Size(180, 13);
            this.lblPoleWlasne.Text = "Pole własne kontrahenta (0 - brak):";
            // frintPoleWlasne
            this.frintPoleWlasne.Location = new System.Drawing.Point(200, 105);
            this.frintPoleWlasne.Name = "frintPoleWlasne";
            this.frintPoleWlasne.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frintPoleWlasne.Properties.DisplayFormat.FormatString = "n0";
            this.frintPoleWlasne.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frintPoleWlasne.Size = new System.Drawing.Size(130, 20);
            this.frintPoleWlasne.TabIndex = 3;
            // frbitGenerujRW
            this.frbitGenerujRW.Location = new System.Drawing.Point(13, 131);
            this.frbitGenerujRW.Name = "frbitGenerujRW";
            this.frbitGenerujRW.Properties.Caption = "Proponuj dokument PW przy zwrocie nagrody";
            this.frbitGenerujRW.Size = new System.Drawing.Size(320, 19);
            this.frbitGenerujRW.TabIndex = 4;
            // lblPoziomCen
            this.lblPoziomCen.Location = new System.Drawing.Point(15, 159);
            this.lblPoziomCen.Name = "lblPoziomCen";
            this.lblPoziomCen.Size = new System.Drawing.Size(180, 13);
            this.lblPoziomCen.Text = "Poziom cen (dokument PW):";
            // frintPoziomCen
            this.frintPoziomCen.Location = new System.Drawing.Point(200, 156);
            this.frintPoziomCen.Name = "frintPoziomCen";
            this.frintPoziomCen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frintPoziomCen.Properties.DisplayFormat.FormatString = "n0";
            this.frintPoziomCen.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frintPoziomCen.Size = new System.Drawing.Size(130, 20);
            this.frintPoziomCen.TabIndex = 5;
            // lblMagazyn
            this.lblMagazyn.Location = new System.Drawing.Point(15, 185);
            this.lblMagazyn.Name = "lblMagazyn";
            this.lblMagazyn.Size = new System.Drawing.Size(180, 13);
            this.lblMagazyn.Text = "Magazyn (dokument PW):";
            // frintMagazyn
            this.frintMagazyn.Location = new System.Drawing.Point(200, 182);
            this.frintMagazyn.Name = "frintMagazyn";
            this.frintMagazyn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frintMagazyn.Properties.DisplayFormat.FormatString = "n0";
            this.frintMagazyn.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frintMagazyn.Size = new System.Drawing.Size(130, 20);
            this.frintMagazyn.TabIndex = 6;
            // btnParametryZapisz
            this.btnParametryZapisz.Location = new System.Drawing.Point(200, 235);
            this.btnParametryZapisz.Name = "btnParametryZapisz";
            this.btnParametryZapisz.Size = new System.Drawing.Size(130, 23);
            this.btnParametryZapisz.TabIndex = 7;
            this.btnParametryZapisz.Text = "Zapisz parametry";
            this.btnParametryZapisz.Click += new System.EventHandler(this.btnParametryZapisz_Click);
            // grpGrupy
            this.grpGrupy.Controls.Add(this.grcGrupy);
            this.grpGrupy.Controls.Add(this.btnGrupaDodaj);
            this.grpGrupy.Controls.Add(this.btnGrupaEdytuj);
            this.grpGrupy.Controls.Add(this.btnGrupaUsun);
            this.grpGrupy.Location = new System.Drawing.Point(360, 4);
            this.grpGrupy.Name = "grpGrupy";
            this.grpGrupy.Size = new System.Drawing.Size(356, 270);
            this.grpGrupy.TabIndex = 1;
            this.grpGrupy.Text = "Punkty dla grup towarów";
            // grcGrupy
            this.grcGrupy.DataSource = this.zzslojGrupaWyjatekPobierzBindingSource;
            this.grcGrupy.Location = new System.Drawing.Point(5, 25);
            this.grcGrupy.MainView = this.grvGrupy;
            this.grcGrupy.Name = "grcGrupy";
            this.grcGrupy.Size = new System.Drawing.Size(346, 205);
            this.grcGrupy.TabIndex = 0;
            this.grcGrupy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvGrupy});
            // grvGrupy
            this.grvGrupy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colgrt_Nazwa,
            this.colgr_wartosc,
            this.colgr_iloscPkt});
            this.grvGrupy.GridControl = this.grcGrupy;
            this.grvGrupy.Name = "grvGrupy";
            this.grvGrupy.OptionsBehavior.Editable = false;
            this.grvGrupy.OptionsView.ShowGroupPanel = false;
            this.grvGrupy.OptionsView.ShowIndicator = false;
            // colgrt_Nazwa
            this.colgrt_Nazwa.Caption = "Grupa towarów";
            this.colgrt_Nazwa.FieldName = "grt_Nazwa";
            this.colgrt_Nazwa.Name = "colgrt_Nazwa";
            this.colgrt_Nazwa.Visible = true;
            this.colgrt_Nazwa.VisibleIndex = 0;
            this.colgrt_Nazwa.Width = 160;
            // colgr_wartosc
            this.colgr_wartosc.Caption = "Wartość zł";
            this.colgr_wartosc.DisplayFormat.FormatString = "n2";
            this.colgr_wartosc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colgr_wartosc.FieldName = "gr_wartosc";
            this.colgr_wartosc.Name = "colgr_wartosc";
            this.colgr_wartosc.Visible = true;
            this.colgr_wartosc.VisibleIndex = 1;
            this.colgr_wartosc.Width = 90;
            // colgr_iloscPkt
            this.colgr_iloscPkt.Caption = "Ilość pkt";
            this.colgr_iloscPkt.DisplayFormat.FormatString = "n0";
            this.colgr_iloscPkt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colgr_iloscPkt.FieldName = "gr_iloscPkt";
            this.colgr_iloscPkt.Name = "colgr_iloscPkt";
            this.colgr_iloscPkt.Visible = true;
            this.colgr_iloscPkt.VisibleIndex = 2;
            this.colgr_iloscPkt.Width = 90;
            // btnGrupaDodaj
            this.btnGrupaDodaj.Location = new System.Drawing.Point(114, 237);
            this.btnGrupaDodaj.Name = "btnGrupaDodaj";
            this.btnGrupaDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnGrupaDodaj.TabIndex = 1;
            this.btnGrupaDodaj.Text = "Dodaj";
            this.btnGrupaDodaj.Click += new System.EventHandler(this.btnGrupaDodaj_Click);
            // btnGrupaEdytuj
            this.btnGrupaEdytuj.Location = new System.Drawing.Point(195, 237);
            this.btnGrupaEdytuj.Name = "btnGrupaEdytuj";
            this.btnGrupaEdytuj.Size = new System.Drawing.Size(75, 23);
            this.btnGrupaEdytuj.TabIndex = 2;
            this.btnGrupaEdytuj.Text = "Edytuj";
            this.btnGrupaEdytuj.Click += new System.EventHandler(this.btnGrupaEdytuj_Click);
            // btnGrupaUsun
            this.btnGrupaUsun.Location = new System.Drawing.Point(276, 237);
            this.btnGrupaUsun.Name = "btnGrupaUsun";
            this.btnGrupaUsun.Size = new System.Drawing.Size(75, 23);
            this.btnGrupaUsun.TabIndex = 3;
            this.btnGrupaUsun.Text = "Usuń";
            this.btnGrupaUsun.Click += new System.EventHandler(this.btnGrupaUsun_Click);
            // grpUzytkownicy
            this.grpUzytkownicy.Controls.Add(this.grcUzytkownicy);
            this.grpUzytkownicy.Controls.Add(this.btnUzytkownikDodaj);
            this.grpUzytkownicy.Controls.Add(this.btnUzytkownikEdytuj);
            this.grpUzytkownicy.Controls.Add(this.btnUzytkownikUsun);
            this.grpUzytkownicy.Location = new System.Drawing.Point(4, 280);
            this.grpUzytkownicy.Name = "grpUzytkownicy";
            this.grpUzytkownicy.Size = new System.Drawing.Size(712, 220);
            this.grpUzytkownicy.TabIndex = 2;
            this.grpUzytkownicy.Text = "Użytkownicy programu";
            // grcUzytkownicy
            this.grcUzytkownicy.DataSource = this.zzslojUzytkownikPobierzBindingSource;
            this.grcUzytkownicy.Location = new System.Drawing.Point(5, 25);
            this.grcUzytkownicy.MainView = this.grvUzytkownicy;
            this.grcUzytkownicy.Name = "grcUzytkownicy";
            this.grcUzytkownicy.Size = new System.Drawing.Size(702, 155);
            this.grcUzytkownicy.TabIndex = 0;
            this.grcUzytkownicy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvUzytkownicy});
            // grvUzytkownicy
            this.grvUzytkownicy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coluz_identyfikator,
            this.coluz_imie,
            this.coluz_nazwisko});
            this.grvUzytkownicy.GridControl = this.grcUzytkownicy;
            this.grvUzytkownicy.Name = "grvUzytkownicy";
            this.grvUzytkownicy.OptionsBehavior.Editable = false;
            this.grvUzytkownicy.OptionsView.ShowGroupPanel = false;
            this.grvUzytkownicy.OptionsView.ShowIndicator = false;
            // coluz_identyfikator
            this.coluz_identyfikator.Caption = "Identyfikator";
            this.coluz_identyfikator.FieldName = "uz_identyfikator";
            this.coluz_identyfikator.Name = "coluz_identyfikator";
            this.coluz_identyfikator.Visible = true;
            this.coluz_identyfikator.VisibleIndex = 0;
            // coluz_imie
            this.coluz_imie.Caption = "Imię";
            this.coluz_imie.FieldName = "uz_imie";
            this.coluz_imie.Name = "coluz_imie";
            this.coluz_imie.Visible = true;
            this.coluz_imie.VisibleIndex = 1;
            // coluz_nazwisko
            this.coluz_nazwisko.Caption = "Nazwisko";
            this.coluz_nazwisko.FieldName = "uz_nazwisko";
            this.coluz_nazwisko.Name = "coluz_nazwisko";
            this.coluz_nazwisko.Visible = true;
            this.coluz_nazwisko.VisibleIndex = 2;
            // btnUzytkownikDodaj
            this.btnUzytkownikDodaj.Location = new System.Drawing.Point(470, 187);
            this.btnUzytkownikDodaj.Name = "btnUzytkownikDodaj";
            this.btnUzytkownikDodaj.Size = new System.Drawing.Size(75, 23);
            this.btnUzytkownikDodaj.TabIndex = 1;
            this.btnUzytkownikDodaj.Text = "Dodaj";
            this.btnUzytkownikDodaj.Click += new System.EventHandler(this.btnUzytkownikDodaj_Click);
            // btnUzytkownikEdytuj
            this.btnUzytkownikEdytuj.Location = new System.Drawing.Point(551, 187);
            this.btnUzytkownikEdytuj.Name = "btnUzytkownikEdytuj";
            this.btnUzytkownikEdytuj.Size = new System.Drawing.Size(75, 23);
            this.btnUzytkownikEdytuj.TabIndex = 2;
            this.btnUzytkownikEdytuj.Text = "Edytuj";
            this.btnUzytkownikEdytuj.Click += new System.EventHandler(this.btnUzytkownikEdytuj_Click);
            // btnUzytkownikUsun
            this.btnUzytkownikUsun.Location = new System.Drawing.Point(632, 187);
            this.btnUzytkownikUsun.Name = "btnUzytkownikUsun";
            this.btnUzytkownikUsun.Size = new System.Drawing.Size(75, 23);
            this.btnUzytkownikUsun.TabIndex = 3;
            this.btnUzytkownikUsun.Text = "Usuń";
            this.btnUzytkownikUsun.Click += new System.EventHandler(this.btnUzytkownikUsun_Click);
            // btnZamknij
            this.btnZamknij.Location = new System.Drawing.Point(641, 506);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 3;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // Frm_AdministracjaPorgramemLoj
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 535);
            this.Controls.Add(this.btnZamknij);
            this.Controls.Add(this.grpUzytkownicy);
            this.Controls.Add(this.grpGrupy);
            this.Controls.Add(this.grpParametry);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_AdministracjaPorgramemLoj";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Administracja programem lojalnościowym";
            this.Load += new System.EventHandler(this.Frm_AdministracjaPorgramemLoj_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpParametry)).EndInit();
            this.grpParametry.ResumeLayout(false);
            this.grpParametry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdecWartoscDokumentu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecIloscPunktow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitDomyslnePunkty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintPoleWlasne.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frbitGenerujRW.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintPoziomCen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintMagazyn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpGrupy)).EndInit();
            this.grpGrupy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcGrupy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojGrupaWyjatekPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvGrupy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpUzytkownicy)).EndInit();
            this.grpUzytkownicy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcUzytkownicy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojUzytkownikPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvUzytkownicy)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpParametry;
        private DevExpress.XtraEditors.LabelControl lblWartoscDokumentu;
        private DevExpress.XtraEditors.CalcEdit frdecWartoscDokumentu;
        private DevExpress.XtraEditors.LabelControl lblIloscPunktow;
        private DevExpress.XtraEditors.CalcEdit frdecIloscPunktow;
        private DevExpress.XtraEditors.CheckEdit frbitDomyslnePunkty;
        private DevExpress.XtraEditors.LabelControl lblPoleWlasne;
        private DevExpress.XtraEditors.CalcEdit frintPoleWlasne;
        private DevExpress.XtraEditors.CheckEdit frbitGenerujRW;
        private DevExpress.XtraEditors.LabelControl lblPoziomCen;
        private DevExpress.XtraEditors.CalcEdit frintPoziomCen;
        private DevExpress.XtraEditors.LabelControl lblMagazyn;
        private DevExpress.XtraEditors.CalcEdit frintMagazyn;
        private DevExpress.XtraEditors.SimpleButton btnParametryZapisz;
        private DevExpress.XtraEditors.GroupControl grpGrupy;
        private DevExpress.XtraGrid.GridControl grcGrupy;
        private System.Windows.Forms.BindingSource zzslojGrupaWyjatekPobierzBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView grvGrupy;
        private DevExpress.XtraGrid.Columns.GridColumn colgrt_Nazwa;
        private DevExpress.XtraGrid.Columns.GridColumn colgr_wartosc;
        private DevExpress.XtraGrid.Columns.GridColumn colgr_iloscPkt;
        private DevExpress.XtraEditors.SimpleButton btnGrupaDodaj;
        private DevExpress.XtraEditors.SimpleButton btnGrupaEdytuj;
        private DevExpress.XtraEditors.SimpleButton btnGrupaUsun;
        private DevExpress.XtraEditors.GroupControl grpUzytkownicy;
        private DevExpress.XtraGrid.GridControl grcUzytkownicy;
        private System.Windows.Forms.BindingSource zzslojUzytkownikPobierzBindingSource;
        private DevExpress.XtraGrid.Views.Grid.GridView grvUzytkownicy;
        private DevExpress.XtraGrid.Columns.GridColumn coluz_identyfikator;
        private DevExpress.XtraGrid.Columns.GridColumn coluz_imie;
        private DevExpress.XtraGrid.Columns.GridColumn coluz_nazwisko;
        private DevExpress.XtraEditors.SimpleButton btnUzytkownikDodaj;
        private DevExpress.XtraEditors.SimpleButton btnUzytkownikEdytuj;
        private DevExpress.XtraEditors.SimpleButton btnUzytkownikUsun;
        private DevExpress.XtraEditors.SimpleButton btnZamknij;
    }
}
