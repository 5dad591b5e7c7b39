namespace ProgramLojalnosciowy3.Klienci
{
    partial class UC_Klient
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Klient));
            this.mmpMenu = new DevExpress.XtraBars.BarSubItem();
            this.frmToolBoxBottom = new DevExpress.XtraBars.Bar();
            this.tblRekordow = new DevExpress.XtraBars.BarStaticItem();
            this.frmMainManu = new DevExpress.XtraBars.Bar();
            this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            this.frmToolBoxTop = new DevExpress.XtraBars.Bar();
            this.ttbDziennik = new DevExpress.XtraBars.BarButtonItem();
            this.ttbWydajNagode = new DevExpress.XtraBars.BarButtonItem();
            this.ttbNagrodaHistoria = new DevExpress.XtraBars.BarButtonItem();
            this.ttbDodajWniosek = new DevExpress.XtraBars.BarButtonItem();
            this.ttbEdytujKlienta = new DevExpress.XtraBars.BarButtonItem();
            this.ttbDodajGrupowo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.ImagesButtons = new DevExpress.Utils.ImageCollection(this.components);
            this.mciPokazDziennik = new DevExpress.XtraBars.BarButtonItem();
            this.mciWydajNagrode = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.mciKorygujWartoscZakupow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.mciEdytujKlienta = new DevExpress.XtraBars.BarButtonItem();
            this.mciUsunKlienta = new DevExpress.XtraBars.BarButtonItem();
            this.mciKorygujIloscPunktow = new DevExpress.XtraBars.BarButtonItem();
            this.mciTransakcjaDodaj = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.dS_Klient = new ProgramLojalnosciowy3.Klienci.DS_Klient();
            this.zzslojKlientPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.zzs_loj_KlientPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_KlientPobierzTableAdapter();
            this.grcKlienci = new DevExpress.XtraGrid.GridControl();
            this.grvKlienci = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colkh_Symbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coladr_Nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coladr_Adres = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coladr_Miejscowosc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWartosc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIlosc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colkh_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colrt_Nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colgrk_Nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.frmMenuKontekstowe = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojKlientPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcKlienci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvKlienci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmMenuKontekstowe)).BeginInit();
            this.SuspendLayout();
            // 
            // mmpMenu
            // 
            this.mmpMenu.Caption = "Menu";
            this.mmpMenu.Id = 3;
            this.mmpMenu.Name = "mmpMenu";
            // 
            // frmToolBoxBottom
            // 
            this.frmToolBoxBottom.BarName = "NarzedziaDol";
            this.frmToolBoxBottom.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.frmToolBoxBottom.DockCol = 0;
            this.frmToolBoxBottom.DockRow = 0;
            this.frmToolBoxBottom.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.frmToolBoxBottom.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.tblRekordow, true)});
            this.frmToolBoxBottom.OptionsBar.AllowQuickCustomization = false;
            this.frmToolBoxBottom.OptionsBar.DrawDragBorder = false;
            this.frmToolBoxBottom.OptionsBar.UseWholeRow = true;
            this.frmToolBoxBottom.Text = "Status bar";
            // 
            // tblRekordow
            // 
            this.tblRekordow.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.tblRekordow.Caption = "Rekordów:";
            this.tblRekordow.Id = 19;
            this.tblRekordow.Name = "tblRekordow";
            this.tblRekordow.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // frmMainManu
            // 
            this.frmMainManu.BarName = "MenuGlowne";
            this.frmMainManu.DockCol = 0;
            this.frmMainManu.DockRow = 0;
            this.frmMainManu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.frmMainManu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mmpMenu)});
            this.frmMainManu.OptionsBar.AllowQuickCustomization = false;
            this.frmMainManu.OptionsBar.DisableClose = true;
            this.frmMainManu.OptionsBar.DisableCustomization = true;
            this.frmMainManu.OptionsBar.MultiLine = true;
            this.frmMainManu.OptionsBar.UseWholeRow = true;
            this.frmMainManu.Text = "Main menu";
            this.frmMainManu.Visible = false;
            // 
            // barDockControl7
            // 
            this.barDockControl7.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl7.Location = new System.Drawing.Point(0, 51);
            this.barDockControl7.Size = new System.Drawing.Size(0, 438);
            // 
            // barDockControl8
            // 
            this.barDockControl8.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl8.Location = new System.Drawing.Point(724, 51);
            this.barDockControl8.Size = new System.Drawing.Size(0, 438);
            // 
            // barDockControl5
            // 
            this.barDockControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl5.Location = new System.Drawing.Point(0, 0);
            this.barDockControl5.Size = new System.Drawing.Size(724, 51);
            // 
            // barDockControl6
            // 
            this.barDockControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl6.Location = new System.Drawing.Point(0, 489);
            this.barDockControl6.Size = new System.Drawing.Size(724, 28);
            // 
            // frmToolBoxTop
            // 
            this.frmToolBoxTop.BarName = "NarzedziaGora";
            this.frmToolBoxTop.DockCol = 0;
            this.frmToolBoxTop.DockRow = 1;
            this.frmToolBoxTop.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.frmToolBoxTop.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbDziennik),
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbWydajNagode, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbNagrodaHistoria),
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbDodajWniosek, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbEdytujKlienta),
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbDodajGrupowo, true)});
            this.frmToolBoxTop.OptionsBar.AllowQuickCustomization = false;
            this.frmToolBoxTop.OptionsBar.DisableClose = true;
            this.frmToolBoxTop.OptionsBar.DisableCustomization = true;
            this.frmToolBoxTop.OptionsBar.UseWholeRow = true;
            this.frmToolBoxTop.Text = "Tools";
            this.frmToolBoxTop.Visible = false;
            // 
            // ttbDziennik
            // 
            this.ttbDziennik.Caption = "Pokaż dziennik";
            this.ttbDziennik.Id = 22;
            this.ttbDziennik.ImageIndex = 4;
            this.ttbDziennik.Name = "ttbDziennik";
            this.ttbDziennik.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ttbDziennik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbDziennik_ItemClick);
            // 
            // ttbWydajNagode
            // 
            this.ttbWydajNagode.Caption = "Wydaj nagrodę";
            this.ttbWydajNagode.Id = 20;
            this.ttbWydajNagode.ImageIndex = 6;
            this.ttbWydajNagode.Name = "ttbWydajNagode";
            this.ttbWydajNagode.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ttbWydajNagode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbWydajNagode_ItemClick);
            this.ttbNagrodaHistoria.Caption = "Historia nagród";
            this.ttbNagrodaHistoria.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbNagrodaHistoria_ItemClick);
            // 
            // ttbDodajWniosek
            // 
            this.ttbDodajWniosek.Caption = "Dodaj wniosek";
            this.ttbDodajWniosek.Id = 31;
            this.ttbDodajWniosek.ImageIndex = 8;
            this.ttbDodajWniosek.Name = "ttbDodajWniosek";
            this.ttbDodajWniosek.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ttbDodajWniosek.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbDodajWniosek_ItemClick);
            // 
            // ttbEdytujKlienta
            // 
            this.ttbEdytujKlienta.Caption = "Edytuj wniosek";
            this.ttbEdytujKlienta.Id = 32;
            this.ttbEdytujKlienta.ImageIndex = 5;
            this.ttbEdytujKlienta.Name = "ttbEdytujKlienta";
            this.ttbEdytujKlienta.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ttbEdytujKlienta.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbEdytujKlienta_ItemClick);
            // 
            // ttbDodajGrupowo
            // 
            this.ttbDodajGrupowo.Caption = "Dodaj grupowo";
            this.ttbDodajGrupowo.Id = 35;
            this.ttbDodajGrupowo.ImageIndex = 11;
            this.ttbDodajGrupowo.Name = "ttbDodajGrupowo";
            this.ttbDodajGrupowo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ttbDodajGrupowo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbDodajGrupowo_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Edytuj klienta";
            this.barButtonItem1.Id = 21;
            this.barButtonItem1.ImageIndex = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 0);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.frmToolBoxTop,
            this.frmMainManu,
            this.frmToolBoxBottom});
            this.barManager1.DockControls.Add(this.barDockControl5);
            this.barManager1.DockControls.Add(this.barDockControl6);
            this.barManager1.DockControls.Add(this.barDockControl7);
            this.barManager1.DockControls.Add(this.barDockControl8);
            this.barManager1.Form = this;
            this.barManager1.Images = this.ImagesButtons;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mmpMenu,
            this.tblRekordow,
            this.ttbWydajNagode,
            this.ttbNagrodaHistoria,
            this.barButtonItem1,
            this.ttbDziennik,
            this.mciPokazDziennik,
            this.mciWydajNagrode,
            this.barButtonItem5,
            this.mciKorygujWartoscZakupow,
            this.barButtonItem7,
            this.mciEdytujKlienta,
            this.mciUsunKlienta,
            this.mciKorygujIloscPunktow,
            this.ttbDodajWniosek,
            this.ttbEdytujKlienta,
            this.mciTransakcjaDodaj,
            this.ttbDodajGrupowo});
            this.barManager1.MainMenu = this.frmMainManu;
            this.barManager1.MaxItemId = 36;
            this.barManager1.StatusBar = this.frmToolBoxBottom;
            // 
            // ImagesButtons
            // 
            this.ImagesButtons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesButtons.ImageStream")));
            this.ImagesButtons.Images.SetKeyName(0, "Csearch_00.gif");
            this.ImagesButtons.Images.SetKeyName(1, "AddTableHS.png");
            this.ImagesButtons.Images.SetKeyName(2, "Book_angleHS.png");
            this.ImagesButtons.Images.SetKeyName(3, "GoToNextHS.png");
            this.ImagesButtons.Images.SetKeyName(4, "OrganizerHS.png");
            this.ImagesButtons.Images.SetKeyName(5, "PropertiesHS.png");
            this.ImagesButtons.Images.SetKeyName(6, "SychronizeListHS.png");
            this.ImagesButtons.Images.SetKeyName(7, "112_Plus_Green.ico");
            this.ImagesButtons.Images.SetKeyName(8, "112_Plus_Blue_16x16_72.png");
            this.ImagesButtons.Images.SetKeyName(9, "112_Plus_Green_16x16_72.png");
            this.ImagesButtons.Images.SetKeyName(10, "112_Plus_Grey_16x16_72.png");
            this.ImagesButtons.Images.SetKeyName(11, "addmany.png");
            // 
            // mciPokazDziennik
            // 
            this.mciPokazDziennik.Caption = "Pokaż dziennik";
            this.mciPokazDziennik.Id = 23;
            this.mciPokazDziennik.Name = "mciPokazDziennik";
            this.mciPokazDziennik.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mciPokazDziennik_ItemClick);
            // 
            // mciWydajNagrode
            // 
            this.mciWydajNagrode.Caption = "Wydaj nagrodę";
            this.mciWydajNagrode.Id = 24;
            this.mciWydajNagrode.Name = "mciWydajNagrode";
            this.mciWydajNagrode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mciWydajNagrode_ItemClick);
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "barButtonItem5";
            this.barButtonItem5.Id = 25;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // mciKorygujWartoscZakupow
            // 
            this.mciKorygujWartoscZakupow.Caption = "Koryguj wartość zakupów o";
            this.mciKorygujWartoscZakupow.Id = 26;
            this.mciKorygujWartoscZakupow.Name = "mciKorygujWartoscZakupow";
            this.mciKorygujWartoscZakupow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mciKorygujWartoscZakupow_ItemClick);
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Koruguj ilość puntków";
            this.barButtonItem7.Id = 27;
            this.barButtonItem7.Name = "barButtonItem7";
            // 
            // mciEdytujKlienta
            // 
            this.mciEdytujKlienta.Caption = "Edytuj wniosek";
            this.mciEdytujKlienta.Id = 28;
            this.mciEdytujKlienta.Name = "mciEdytujKlienta";
            this.mciEdytujKlienta.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mciEdytujKlienta_ItemClick);
            // 
            // mciUsunKlienta
            // 
            this.mciUsunKlienta.Caption = "Usuń wniosek";
            this.mciUsunKlienta.Id = 29;
            this.mciUsunKlienta.Name = "mciUsunKlienta";
            this.mciUsunKlienta.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mciUsunKlienta_ItemClick);
            // 
            // mciKorygujIloscPunktow
            // 
            this.mciKorygujIloscPunktow.Caption = "Koryguj ilość punktów o";
            this.mciKorygujIloscPunktow.Id = 30;
            this.mciKorygujIloscPunktow.Name = "mciKorygujIloscPunktow";
            this.mciKorygujIloscPunktow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mciKorygujIloscPunktow_ItemClick);
            // 
            // mciTransakcjaDodaj
            // 
            this.mciTransakcjaDodaj.Caption = "Dodaj transakcję";
            this.mciTransakcjaDodaj.Id = 34;
            this.mciTransakcjaDodaj.Name = "mciTransakcjaDodaj";
            this.mciTransakcjaDodaj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mciTransakcjaDodaj_ItemClick);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Location = new System.Drawing.Point(0, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 0);
            this.barDockControlBottom.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(0, 0);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = -1;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barDockControl3
            // 
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControl4
            // 
            this.barDockControl4.Location = new System.Drawing.Point(0, 0);
            this.barDockControl4.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControl1
            // 
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(0, 0);
            // 
            // barButtonItem18
            // 
            this.barButtonItem18.Caption = "barButtonItem18";
            this.barButtonItem18.Id = 3;
            this.barButtonItem18.Name = "barButtonItem18";
            // 
            // barButtonItem17
            // 
            this.barButtonItem17.Caption = "barButtonItem17";
            this.barButtonItem17.Id = 3;
            this.barButtonItem17.Name = "barButtonItem17";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "\\";
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            this.barEditItem1.Id = 2;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // barDockControl2
            // 
            this.barDockControl2.Location = new System.Drawing.Point(0, 0);
            this.barDockControl2.Size = new System.Drawing.Size(0, 0);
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
            // grcKlienci
            // 
            this.grcKlienci.DataSource = this.zzslojKlientPobierzBindingSource;
            this.grcKlienci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcKlienci.Location = new System.Drawing.Point(0, 51);
            this.grcKlienci.MainView = this.grvKlienci;
            this.grcKlienci.Name = "grcKlienci";
            this.grcKlienci.Size = new System.Drawing.Size(724, 438);
            this.grcKlienci.TabIndex = 23;
            this.grcKlienci.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvKlienci});
            this.grcKlienci.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grcKlienci_MouseDoubleClick);
            this.grcKlienci.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grcKlienci_MouseUp);
            // 
            // grvKlienci
            // 
            this.grvKlienci.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colkh_Symbol,
            this.coladr_Nazwa,
            this.coladr_Adres,
            this.coladr_Miejscowosc,
            this.colWartosc,
            this.colIlosc,
            this.colkh_Id,
            this.colrt_Nazwa,
            this.colgrk_Nazwa});
            this.grvKlienci.GridControl = this.grcKlienci;
            this.grvKlienci.Name = "grvKlienci";
            this.grvKlienci.OptionsBehavior.Editable = false;
            this.grvKlienci.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvKlienci.OptionsDetail.ShowDetailTabs = false;
            this.grvKlienci.OptionsMenu.EnableColumnMenu = false;
            this.grvKlienci.OptionsPrint.ExpandAllDetails = true;
            this.grvKlienci.OptionsPrint.PrintDetails = true;
            this.grvKlienci.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvKlienci.OptionsView.ShowAutoFilterRow = true;
            this.grvKlienci.OptionsView.ShowIndicator = false;
            // 
            // colkh_Symbol
            // 
            this.colkh_Symbol.Caption = "Symbol kontrahenta";
            this.colkh_Symbol.FieldName = "kh_Symbol";
            this.colkh_Symbol.Name = "colkh_Symbol";
            this.colkh_Symbol.OptionsColumn.AllowEdit = false;
            this.colkh_Symbol.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colkh_Symbol.OptionsColumn.AllowShowHide = false;
            this.colkh_Symbol.Visible = true;
            this.colkh_Symbol.VisibleIndex = 0;
            // 
            // coladr_Nazwa
            // 
            this.coladr_Nazwa.Caption = "Nazwa kontrahenta";
            this.coladr_Nazwa.FieldName = "adr_Nazwa";
            this.coladr_Nazwa.Name = "coladr_Nazwa";
            this.coladr_Nazwa.OptionsColumn.AllowEdit = false;
            this.coladr_Nazwa.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.coladr_Nazwa.OptionsColumn.AllowShowHide = false;
            this.coladr_Nazwa.Visible = true;
            this.coladr_Nazwa.VisibleIndex = 1;
            // 
            // coladr_Adres
            // 
            this.coladr_Adres.Caption = "Adres";
            this.coladr_Adres.FieldName = "adr_Adres";
            this.coladr_Adres.Name = "coladr_Adres";
            this.coladr_Adres.OptionsColumn.AllowEdit = false;
            this.coladr_Adres.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.coladr_Adres.OptionsColumn.AllowShowHide = false;
            this.coladr_Adres.OptionsColumn.ReadOnly = true;
            this.coladr_Adres.Visible = true;
            this.coladr_Adres.VisibleIndex = 2;
            // 
            // coladr_Miejscowosc
            // 
            this.coladr_Miejscowosc.Caption = "Miejscowość";
            this.coladr_Miejscowosc.FieldName = "adr_Miejscowosc";
            this.coladr_Miejscowosc.Name = "coladr_Miejscowosc";
            this.coladr_Miejscowosc.OptionsColumn.AllowEdit = false;
            this.coladr_Miejscowosc.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.coladr_Miejscowosc.OptionsColumn.AllowShowHide = false;
            this.coladr_Miejscowosc.Visible = true;
            this.coladr_Miejscowosc.VisibleIndex = 5;
            // 
            // colWartosc
            // 
            this.colWartosc.Caption = "Wartość";
            this.colWartosc.DisplayFormat.FormatString = "n2";
            this.colWartosc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWartosc.FieldName = "Wartosc";
            this.colWartosc.Name = "colWartosc";
            this.colWartosc.OptionsColumn.AllowEdit = false;
            this.colWartosc.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colWartosc.OptionsColumn.AllowShowHide = false;
            this.colWartosc.OptionsColumn.ReadOnly = true;
            this.colWartosc.Visible = true;
            this.colWartosc.VisibleIndex = 3;
            // 
            // colIlosc
            // 
            this.colIlosc.Caption = "Ilość punktów";
            this.colIlosc.DisplayFormat.FormatString = "n0";
            this.colIlosc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colIlosc.FieldName = "Ilosc";
            this.colIlosc.Name = "colIlosc";
            this.colIlosc.OptionsColumn.AllowEdit = false;
            this.colIlosc.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colIlosc.OptionsColumn.AllowShowHide = false;
            this.colIlosc.OptionsColumn.ReadOnly = true;
            this.colIlosc.Visible = true;
            this.colIlosc.VisibleIndex = 4;
            // 
            // colkh_Id
            // 
            this.colkh_Id.FieldName = "kh_Id";
            this.colkh_Id.Name = "colkh_Id";
            this.colkh_Id.OptionsColumn.AllowEdit = false;
            // 
            // colrt_Nazwa
            // 
            this.colrt_Nazwa.Caption = "Rabat";
            this.colrt_Nazwa.FieldName = "rt_Nazwa";
            this.colrt_Nazwa.Name = "colrt_Nazwa";
            this.colrt_Nazwa.OptionsColumn.AllowEdit = false;
            this.colrt_Nazwa.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colrt_Nazwa.OptionsColumn.AllowShowHide = false;
            this.colrt_Nazwa.Visible = true;
            this.colrt_Nazwa.VisibleIndex = 6;
            // 
            // colgrk_Nazwa
            // 
            this.colgrk_Nazwa.Caption = "Grupa";
            this.colgrk_Nazwa.FieldName = "grk_Nazwa";
            this.colgrk_Nazwa.Name = "colgrk_Nazwa";
            this.colgrk_Nazwa.OptionsColumn.AllowEdit = false;
            this.colgrk_Nazwa.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colgrk_Nazwa.OptionsColumn.AllowShowHide = false;
            this.colgrk_Nazwa.Visible = true;
            this.colgrk_Nazwa.VisibleIndex = 7;
            // 
            // frmMenuKontekstowe
            // 
            this.frmMenuKontekstowe.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mciPokazDziennik),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciWydajNagrode),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciKorygujWartoscZakupow, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciKorygujIloscPunktow),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciTransakcjaDodaj),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciEdytujKlienta, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciUsunKlienta)});
            this.frmMenuKontekstowe.Manager = this.barManager1;
            this.frmMenuKontekstowe.Name = "frmMenuKontekstowe";
            // 
            // UC_Klient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grcKlienci);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl7);
            this.Controls.Add(this.barDockControl8);
            this.Controls.Add(this.barDockControl6);
            this.Controls.Add(this.barDockControl5);
            this.Name = "UC_Klient";
            this.Size = new System.Drawing.Size(724, 517);
            this.Load += new System.EventHandler(this.UC_Klient_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojKlientPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcKlienci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvKlienci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmMenuKontekstowe)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarSubItem mmpMenu;
        private DevExpress.XtraBars.Bar frmToolBoxBottom;
        private DevExpress.XtraBars.BarStaticItem tblRekordow;
        private DevExpress.XtraBars.Bar frmMainManu;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.Bar frmToolBoxTop;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarButtonItem ttbWydajNagode;
        private DevExpress.XtraBars.BarButtonItem ttbNagrodaHistoria;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.Utils.ImageCollection ImagesButtons;
        private DevExpress.XtraGrid.GridControl grcKlienci;
        private System.Windows.Forms.BindingSource zzslojKlientPobierzBindingSource;
        private DS_Klient dS_Klient;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKlienci;
        private ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_KlientPobierzTableAdapter zzs_loj_KlientPobierzTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn colkh_Symbol;
        private DevExpress.XtraGrid.Columns.GridColumn coladr_Nazwa;
        private DevExpress.XtraGrid.Columns.GridColumn coladr_Adres;
        private DevExpress.XtraGrid.Columns.GridColumn colWartosc;
        private DevExpress.XtraGrid.Columns.GridColumn colIlosc;
        private DevExpress.XtraGrid.Columns.GridColumn colkh_Id;
        private DevExpress.XtraGrid.Columns.GridColumn coladr_Miejscowosc;
        private DevExpress.XtraGrid.Columns.GridColumn colrt_Nazwa;
        private DevExpress.XtraGrid.Columns.GridColumn colgrk_Nazwa;
        private DevExpress.XtraBars.BarButtonItem ttbDziennik;
        private DevExpress.XtraBars.PopupMenu frmMenuKontekstowe;
        private DevExpress.XtraBars.BarButtonItem mciPokazDziennik;
        private DevExpress.XtraBars.BarButtonItem mciWydajNagrode;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem mciKorygujWartoscZakupow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarButtonItem mciEdytujKlienta;
        private DevExpress.XtraBars.BarButtonItem mciUsunKlienta;
        private DevExpress.XtraBars.BarButtonItem mciKorygujIloscPunktow;
        private DevExpress.XtraBars.BarButtonItem ttbDodajWniosek;
        private DevExpress.XtraBars.BarButtonItem ttbEdytujKlienta;
        private DevExpress.XtraBars.BarButtonItem mciTransakcjaDodaj;
        private DevExpress.XtraBars.BarButtonItem ttbDodajGrupowo;
    }
}
