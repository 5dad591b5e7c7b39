namespace ProgramLojalnosciowy3.Klienci
{
    partial class Frm_WniosekDodaj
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_WniosekDodaj));
            this.frtxtNumerKarty = new DevExpress.XtraEditors.TextEdit();
            this.frtxtUlica = new DevExpress.XtraEditors.TextEdit();
            this.frtxtNazwaKh = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.frintPanstwo = new DevExpress.XtraEditors.LookUpEdit();
            this.zzslojPanstwoPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_Klient = new ProgramLojalnosciowy3.Klienci.DS_Klient();
            this.frintWojewodztwo = new DevExpress.XtraEditors.LookUpEdit();
            this.zzslojWojewodztwoPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.frtxtMiejscowosc = new DevExpress.XtraEditors.TextEdit();
            this.btnWyszukaj = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtNumerTelefonu = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtNIP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtAdresEmail = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtKodPocztowy = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtNumerMieszkania = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.frtxtNumerDomu = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.frdecIloscPunktow = new DevExpress.XtraEditors.CalcEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.frbitPrzeliczPunkty = new System.Windows.Forms.CheckBox();
            this.frdecWartoscPoczatkowa = new DevExpress.XtraEditors.CalcEdit();
            this.frdatDataUrodzin = new DevExpress.XtraEditors.DateEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.btnZapisz = new DevExpress.XtraEditors.SimpleButton();
            this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
            this.administracjaQueriesTableAdapter1 = new ProgramLojalnosciowy3.Administracja.DS_AdministracjaTableAdapters.AdministracjaQueriesTableAdapter();
            this.epvError = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.zzs_loj_WniosekPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_WniosekPobierzTableAdapter();
            this.zzs_loj_WojewodztwoPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_WojewodztwoPobierzTableAdapter();
            this.zzs_loj_KlientPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_KlientPobierzTableAdapter();
            this.klientQueriesTableAdapter1 = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.KlientQueriesTableAdapter();
            this.zzs_loj_PanstwoPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_PanstwoPobierzTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNumerKarty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtUlica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNazwaKh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintPanstwo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojPanstwoPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintWojewodztwo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojWojewodztwoPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtMiejscowosc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNumerTelefonu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtAdresEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtKodPocztowy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNumerMieszkania.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNumerDomu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdecIloscPunktow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecWartoscPoczatkowa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataUrodzin.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataUrodzin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).BeginInit();
            this.SuspendLayout();
            // 
            // frtxtNumerKarty
            // 
            this.frtxtNumerKarty.Location = new System.Drawing.Point(137, 9);
            this.frtxtNumerKarty.Name = "frtxtNumerKarty";
            this.frtxtNumerKarty.Properties.MaxLength = 20;
            this.frtxtNumerKarty.Size = new System.Drawing.Size(143, 20);
            this.frtxtNumerKarty.TabIndex = 1;
            // 
            // frtxtUlica
            // 
            this.frtxtUlica.Location = new System.Drawing.Point(132, 100);
            this.frtxtUlica.Name = "frtxtUlica";
            this.frtxtUlica.Properties.MaxLength = 50;
            this.frtxtUlica.Size = new System.Drawing.Size(143, 20);
            this.frtxtUlica.TabIndex = 4;
            // 
            // frtxtNazwaKh
            // 
            this.frtxtNazwaKh.Location = new System.Drawing.Point(132, 74);
            this.frtxtNazwaKh.Name = "frtxtNazwaKh";
            this.frtxtNazwaKh.Properties.MaxLength = 50;
            this.frtxtNazwaKh.Size = new System.Drawing.Size(254, 20);
            this.frtxtNazwaKh.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(63, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Numer karty:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.frintPanstwo);
            this.groupControl1.Controls.Add(this.frintWojewodztwo);
            this.groupControl1.Controls.Add(this.frtxtMiejscowosc);
            this.groupControl1.Controls.Add(this.btnWyszukaj);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.frtxtNumerTelefonu);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.frtxtNIP);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.frtxtAdresEmail);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.frtxtKodPocztowy);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.frtxtNumerMieszkania);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.frtxtNumerDomu);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.frtxtNazwaKh);
            this.groupControl1.Controls.Add(this.frtxtUlica);
            this.groupControl1.Location = new System.Drawing.Point(4, 41);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(410, 339);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "Dane kontrahenta";
            // 
            // frintPanstwo
            // 
            this.frintPanstwo.Location = new System.Drawing.Point(132, 230);
            this.frintPanstwo.Name = "frintPanstwo";
            this.frintPanstwo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frintPanstwo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("pa_Nazwa", "Nazwa", 60, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.frintPanstwo.Properties.DataSource = this.zzslojPanstwoPobierzBindingSource;
            this.frintPanstwo.Properties.DisplayMember = "pa_Nazwa";
            this.frintPanstwo.Properties.NullText = "(Państwo)";
            this.frintPanstwo.Properties.ValueMember = "pa_Id";
            this.frintPanstwo.Size = new System.Drawing.Size(143, 20);
            this.frintPanstwo.TabIndex = 16;
            // 
            // zzslojPanstwoPobierzBindingSource
            // 
            this.zzslojPanstwoPobierzBindingSource.DataMember = "zzs_loj_PanstwoPobierz";
            this.zzslojPanstwoPobierzBindingSource.DataSource = this.dS_Klient;
            // 
            // dS_Klient
            // 
            this.dS_Klient.DataSetName = "DS_Klient";
            this.dS_Klient.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frintWojewodztwo
            // 
            this.frintWojewodztwo.Location = new System.Drawing.Point(132, 204);
            this.frintWojewodztwo.Name = "frintWojewodztwo";
            this.frintWojewodztwo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frintWojewodztwo.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("woj_Nazwa", "Nazwa")});
            this.frintWojewodztwo.Properties.DataSource = this.zzslojWojewodztwoPobierzBindingSource;
            this.frintWojewodztwo.Properties.DisplayMember = "woj_Nazwa";
            this.frintWojewodztwo.Properties.NullText = "(Województwo)";
            this.frintWojewodztwo.Properties.ValueMember = "woj_Id";
            this.frintWojewodztwo.Size = new System.Drawing.Size(143, 20);
            this.frintWojewodztwo.TabIndex = 14;
            // 
            // zzslojWojewodztwoPobierzBindingSource
            // 
            this.zzslojWojewodztwoPobierzBindingSource.DataMember = "zzs_loj_WojewodztwoPobierz";
            this.zzslojWojewodztwoPobierzBindingSource.DataSource = this.dS_Klient;
            // 
            // frtxtMiejscowosc
            // 
            this.frtxtMiejscowosc.Location = new System.Drawing.Point(132, 178);
            this.frtxtMiejscowosc.Name = "frtxtMiejscowosc";
            this.frtxtMiejscowosc.Properties.MaxLength = 40;
            this.frtxtMiejscowosc.Size = new System.Drawing.Size(143, 20);
            this.frtxtMiejscowosc.TabIndex = 12;
            // 
            // btnWyszukaj
            // 
            this.btnWyszukaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWyszukaj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWyszukaj.Image = ((System.Drawing.Image)(resources.GetObject("btnWyszukaj.Image")));
            this.btnWyszukaj.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnWyszukaj.Location = new System.Drawing.Point(16, 25);
            this.btnWyszukaj.Name = "btnWyszukaj";
            this.btnWyszukaj.Size = new System.Drawing.Size(38, 38);
            this.btnWyszukaj.TabIndex = 0;
            this.btnWyszukaj.ToolTip = "Wyszukaj kontrahentów";
            this.btnWyszukaj.Click += new System.EventHandler(this.btnWyszukaj_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(17, 311);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(59, 13);
            this.labelControl12.TabIndex = 21;
            this.labelControl12.Text = "Adres email:";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(17, 285);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(78, 13);
            this.labelControl10.TabIndex = 19;
            this.labelControl10.Text = "Numer telefonu:";
            // 
            // frtxtNumerTelefonu
            // 
            this.frtxtNumerTelefonu.Location = new System.Drawing.Point(133, 282);
            this.frtxtNumerTelefonu.Name = "frtxtNumerTelefonu";
            this.frtxtNumerTelefonu.Properties.Mask.EditMask = "n0";
            this.frtxtNumerTelefonu.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.frtxtNumerTelefonu.Size = new System.Drawing.Size(143, 20);
            this.frtxtNumerTelefonu.TabIndex = 20;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(17, 259);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(21, 13);
            this.labelControl9.TabIndex = 17;
            this.labelControl9.Text = "NIP:";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(16, 233);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(45, 13);
            this.labelControl14.TabIndex = 15;
            this.labelControl14.Text = "Państwo:";
            // 
            // frtxtNIP
            // 
            this.frtxtNIP.Location = new System.Drawing.Point(133, 256);
            this.frtxtNIP.Name = "frtxtNIP";
            this.frtxtNIP.Properties.Mask.EditMask = "n0";
            this.frtxtNIP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.frtxtNIP.Size = new System.Drawing.Size(143, 20);
            this.frtxtNIP.TabIndex = 18;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(16, 207);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(72, 13);
            this.labelControl8.TabIndex = 13;
            this.labelControl8.Text = "Województwo:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(16, 181);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(63, 13);
            this.labelControl7.TabIndex = 11;
            this.labelControl7.Text = "Miejscowość:";
            // 
            // frtxtAdresEmail
            // 
            this.frtxtAdresEmail.Location = new System.Drawing.Point(133, 308);
            this.frtxtAdresEmail.Name = "frtxtAdresEmail";
            this.frtxtAdresEmail.Size = new System.Drawing.Size(143, 20);
            this.frtxtAdresEmail.TabIndex = 22;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(16, 155);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(71, 13);
            this.labelControl6.TabIndex = 9;
            this.labelControl6.Text = "Kod pocztowy:";
            // 
            // frtxtKodPocztowy
            // 
            this.frtxtKodPocztowy.Location = new System.Drawing.Point(132, 152);
            this.frtxtKodPocztowy.Name = "frtxtKodPocztowy";
            this.frtxtKodPocztowy.Properties.Mask.EditMask = "n0";
            this.frtxtKodPocztowy.Properties.MaxLength = 8;
            this.frtxtKodPocztowy.Size = new System.Drawing.Size(71, 20);
            this.frtxtKodPocztowy.TabIndex = 10;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(219, 129);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(89, 13);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "Numer mieszkania:";
            // 
            // frtxtNumerMieszkania
            // 
            this.frtxtNumerMieszkania.Location = new System.Drawing.Point(327, 126);
            this.frtxtNumerMieszkania.Name = "frtxtNumerMieszkania";
            this.frtxtNumerMieszkania.Properties.Mask.EditMask = "n0";
            this.frtxtNumerMieszkania.Properties.MaxLength = 5;
            this.frtxtNumerMieszkania.Size = new System.Drawing.Size(59, 20);
            this.frtxtNumerMieszkania.TabIndex = 8;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 129);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Numer domu:";
            // 
            // frtxtNumerDomu
            // 
            this.frtxtNumerDomu.Location = new System.Drawing.Point(132, 126);
            this.frtxtNumerDomu.Name = "frtxtNumerDomu";
            this.frtxtNumerDomu.Properties.Mask.EditMask = "n0";
            this.frtxtNumerDomu.Properties.MaxLength = 5;
            this.frtxtNumerDomu.Size = new System.Drawing.Size(71, 20);
            this.frtxtNumerDomu.TabIndex = 6;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(16, 103);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(26, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Ulica:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 77);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(98, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Nazwa kontrahenta:";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.frdecIloscPunktow);
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Controls.Add(this.frbitPrzeliczPunkty);
            this.groupControl2.Controls.Add(this.frdecWartoscPoczatkowa);
            this.groupControl2.Controls.Add(this.frdatDataUrodzin);
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.labelControl11);
            this.groupControl2.Location = new System.Drawing.Point(4, 386);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(410, 150);
            this.groupControl2.TabIndex = 3;
            this.groupControl2.Text = "Dodatkowe informacje";
            // 
            // frdecIloscPunktow
            // 
            this.frdecIloscPunktow.Location = new System.Drawing.Point(151, 86);
            this.frdecIloscPunktow.Name = "frdecIloscPunktow";
            this.frdecIloscPunktow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecIloscPunktow.Size = new System.Drawing.Size(100, 20);
            this.frdecIloscPunktow.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Początkowa ilość punktów:";
            // 
            // frbitPrzeliczPunkty
            // 
            this.frbitPrzeliczPunkty.AutoSize = true;
            this.frbitPrzeliczPunkty.Location = new System.Drawing.Point(16, 63);
            this.frbitPrzeliczPunkty.Name = "frbitPrzeliczPunkty";
            this.frbitPrzeliczPunkty.Size = new System.Drawing.Size(211, 17);
            this.frbitPrzeliczPunkty.TabIndex = 3;
            this.frbitPrzeliczPunkty.Text = "Przelicz punkty z wartości początkowej";
            this.frbitPrzeliczPunkty.UseVisualStyleBackColor = true;
            this.frbitPrzeliczPunkty.CheckedChanged += new System.EventHandler(this.frbitPrzeliczPunkty_CheckedChanged);
            // 
            // frdecWartoscPoczatkowa
            // 
            this.frdecWartoscPoczatkowa.Location = new System.Drawing.Point(151, 37);
            this.frdecWartoscPoczatkowa.Name = "frdecWartoscPoczatkowa";
            this.frdecWartoscPoczatkowa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdecWartoscPoczatkowa.Properties.DisplayFormat.FormatString = "n2";
            this.frdecWartoscPoczatkowa.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frdecWartoscPoczatkowa.Properties.EditFormat.FormatString = "n2";
            this.frdecWartoscPoczatkowa.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.frdecWartoscPoczatkowa.Size = new System.Drawing.Size(81, 20);
            this.frdecWartoscPoczatkowa.TabIndex = 1;
            this.frdecWartoscPoczatkowa.EditValueChanged += new System.EventHandler(this.frdecWartoscPoczatkowa_EditValueChanged);
            // 
            // frdatDataUrodzin
            // 
            this.frdatDataUrodzin.EditValue = null;
            this.frdatDataUrodzin.Location = new System.Drawing.Point(151, 112);
            this.frdatDataUrodzin.Name = "frdatDataUrodzin";
            this.frdatDataUrodzin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdatDataUrodzin.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.frdatDataUrodzin.Size = new System.Drawing.Size(100, 20);
            this.frdatDataUrodzin.TabIndex = 7;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(16, 115);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(65, 13);
            this.labelControl15.TabIndex = 6;
            this.labelControl15.Text = "Data urodzin:";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(238, 40);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(12, 13);
            this.labelControl13.TabIndex = 2;
            this.labelControl13.Text = "zł.";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(16, 40);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(104, 13);
            this.labelControl11.TabIndex = 0;
            this.labelControl11.Text = "Wartość początkowa:";
            // 
            // btnZapisz
            // 
            this.btnZapisz.Location = new System.Drawing.Point(243, 544);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 4;
            this.btnZapisz.Text = "Zapisz";
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(324, 544);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 5;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // epvError
            // 
            this.epvError.ContainerControl = this;
            // 
            // zzs_loj_WniosekPobierzTableAdapter
            // 
            this.zzs_loj_WniosekPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // zzs_loj_WojewodztwoPobierzTableAdapter
            // 
            this.zzs_loj_WojewodztwoPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // zzs_loj_KlientPobierzTableAdapter
            // 
            this.zzs_loj_KlientPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // zzs_loj_PanstwoPobierzTableAdapter
            // 
            this.zzs_loj_PanstwoPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // Frm_WniosekDodaj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 574);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnZapisz);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.frtxtNumerKarty);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_WniosekDodaj";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wniosek";
            this.Load += new System.EventHandler(this.Frm_WniosekDodaj_Load);
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNumerKarty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtUlica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNazwaKh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintPanstwo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojPanstwoPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frintWojewodztwo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojWojewodztwoPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtMiejscowosc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNumerTelefonu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtAdresEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtKodPocztowy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNumerMieszkania.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNumerDomu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frdecIloscPunktow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdecWartoscPoczatkowa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataUrodzin.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataUrodzin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epvError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit frtxtNumerKarty;
        private DevExpress.XtraEditors.TextEdit frtxtUlica;
        private DevExpress.XtraEditors.TextEdit frtxtNazwaKh;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit frtxtAdresEmail;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit frtxtKodPocztowy;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit frtxtNumerMieszkania;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit frtxtNumerDomu;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit frtxtNumerTelefonu;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit frtxtNIP;
        private DevExpress.XtraEditors.DateEdit frdatDataUrodzin;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.SimpleButton btnZapisz;
        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
        private DevExpress.XtraEditors.SimpleButton btnWyszukaj;
        private DevExpress.XtraEditors.TextEdit frtxtMiejscowosc;
        private ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_WniosekPobierzTableAdapter zzs_loj_WniosekPobierzTableAdapter;
        private DS_Klient dS_Klient;
        private DevExpress.XtraEditors.LookUpEdit frintWojewodztwo;
        private System.Windows.Forms.BindingSource zzslojWojewodztwoPobierzBindingSource;
        private ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_WojewodztwoPobierzTableAdapter zzs_loj_WojewodztwoPobierzTableAdapter;
        private DevExpress.XtraEditors.CalcEdit frdecWartoscPoczatkowa;
        private ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_KlientPobierzTableAdapter zzs_loj_KlientPobierzTableAdapter;
        private DevExpress.XtraEditors.CalcEdit frdecIloscPunktow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox frbitPrzeliczPunkty;
        private ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.KlientQueriesTableAdapter klientQueriesTableAdapter1;
        private ProgramLojalnosciowy3.Administracja.DS_AdministracjaTableAdapters.AdministracjaQueriesTableAdapter administracjaQueriesTableAdapter1;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider epvError;
        private DevExpress.XtraEditors.LookUpEdit frintPanstwo;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private System.Windows.Forms.BindingSource zzslojPanstwoPobierzBindingSource;
        private ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_PanstwoPobierzTableAdapter zzs_loj_PanstwoPobierzTableAdapter;
    }
}
