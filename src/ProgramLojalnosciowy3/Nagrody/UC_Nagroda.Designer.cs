namespace ProgramLojalnosciowy3.Nagrody
{
    partial class UC_Nagroda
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Nagroda));
            this.mmpMenu = new DevExpress.XtraBars.BarSubItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem18 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem17 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.mciKorygujIloscPunktow = new DevExpress.XtraBars.BarButtonItem();
            this.mciUsunKlienta = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
            this.mciEdytujKlienta = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
            this.ttbPokazNagrode = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
            this.ttbDodajNagrode = new DevExpress.XtraBars.BarButtonItem();
            this.frmToolBoxTop = new DevExpress.XtraBars.Bar();
            this.ttbUsunNagrode = new DevExpress.XtraBars.BarButtonItem();
            this.ttbWydaj = new DevExpress.XtraBars.BarButtonItem();
            this.ttbHistoria = new DevExpress.XtraBars.BarButtonItem();
            this.frmToolBoxBottom = new DevExpress.XtraBars.Bar();
            this.tblRekordow = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.frmMainManu = new DevExpress.XtraBars.Bar();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.ImagesButtons = new DevExpress.Utils.ImageCollection(this.components);
            this.mciPokazDziennik = new DevExpress.XtraBars.BarButtonItem();
            this.mciPokazNagrode = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.mciKorygujWartoscZakupow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem7 = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.frmMenuKontekstowe = new DevExpress.XtraBars.PopupMenu(this.components);
            this.grvNagroda = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colna_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colna_nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colna_opis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltw_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltw_Symbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltw_Nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colna_iloscpkt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colna_ilebrakuje = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcNagroda = new DevExpress.XtraGrid.GridControl();
            this.zztlojNagrodaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_Nagroda = new ProgramLojalnosciowy3.Nagrody.DS_Nagroda();
            this.zzs_loj_NagrodaPobierzTableAdapter = new ProgramLojalnosciowy3.Nagrody.DS_NagrodaTableAdapters.zzs_loj_NagrodaPobierzTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmMenuKontekstowe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvNagroda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcNagroda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zztlojNagrodaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Nagroda)).BeginInit();
            this.SuspendLayout();
            // 
            // mmpMenu
            // 
            this.mmpMenu.Caption = "Menu";
            this.mmpMenu.Id = 3;
            this.mmpMenu.Name = "mmpMenu";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "\\";
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            this.barEditItem1.Id = 2;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = -1;
            this.barButtonItem2.Name = "barButtonItem2";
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
            // barDockControlRight
            // 
            this.barDockControlRight.Location = new System.Drawing.Point(0, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 0);
            // 
            // mciKorygujIloscPunktow
            // 
            this.mciKorygujIloscPunktow.Caption = "Koryguj ilość punktów";
            this.mciKorygujIloscPunktow.Id = 30;
            this.mciKorygujIloscPunktow.Name = "mciKorygujIloscPunktow";
            // 
            // mciUsunKlienta
            // 
            this.mciUsunKlienta.Caption = "Usuń klienta";
            this.mciUsunKlienta.Id = 29;
            this.mciUsunKlienta.Name = "mciUsunKlienta";
            // 
            // barDockControl8
            // 
            this.barDockControl8.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl8.Location = new System.Drawing.Point(710, 51);
            this.barDockControl8.Size = new System.Drawing.Size(0, 434);
            // 
            // mciEdytujKlienta
            // 
            this.mciEdytujKlienta.Caption = "Edytuj klienta";
            this.mciEdytujKlienta.Id = 28;
            this.mciEdytujKlienta.Name = "mciEdytujKlienta";
            // 
            // barDockControl7
            // 
            this.barDockControl7.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl7.Location = new System.Drawing.Point(0, 51);
            this.barDockControl7.Size = new System.Drawing.Size(0, 434);
            // 
            // ttbPokazNagrode
            // 
            this.ttbPokazNagrode.Caption = "Edytuj nagrodę";
            this.ttbPokazNagrode.Id = 20;
            this.ttbPokazNagrode.ImageIndex = 5;
            this.ttbPokazNagrode.Name = "ttbPokazNagrode";
            this.ttbPokazNagrode.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ttbPokazNagrode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbPokazNagrode_ItemClick);
            // 
            // barDockControl6
            // 
            this.barDockControl6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl6.Location = new System.Drawing.Point(0, 485);
            this.barDockControl6.Size = new System.Drawing.Size(710, 28);
            // 
            // ttbDodajNagrode
            // 
            this.ttbDodajNagrode.Caption = "Dodaj nagrodę";
            this.ttbDodajNagrode.Id = 31;
            this.ttbDodajNagrode.ImageIndex = 1;
            this.ttbDodajNagrode.Name = "ttbDodajNagrode";
            this.ttbDodajNagrode.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ttbDodajNagrode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbDodajNagrode_ItemClick);
            // 
            // frmToolBoxTop
            // 
            this.frmToolBoxTop.BarName = "NarzedziaGora";
            this.frmToolBoxTop.DockCol = 0;
            this.frmToolBoxTop.DockRow = 1;
            this.frmToolBoxTop.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.frmToolBoxTop.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbDodajNagrode),
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbPokazNagrode),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ttbUsunNagrode, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbWydaj, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ttbHistoria, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.frmToolBoxTop.OptionsBar.AllowQuickCustomization = false;
            this.frmToolBoxTop.OptionsBar.DisableCustomization = true;
            this.frmToolBoxTop.OptionsBar.DrawDragBorder = false;
            this.frmToolBoxTop.OptionsBar.UseWholeRow = true;
            this.frmToolBoxTop.Text = "Tools";
            // 
            // ttbUsunNagrode
            // 
            this.ttbUsunNagrode.Caption = "Usuń nagrodę";
            this.ttbUsunNagrode.Id = 37;
            this.ttbUsunNagrode.ImageIndex = 7;
            this.ttbUsunNagrode.Name = "ttbUsunNagrode";
            this.ttbUsunNagrode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbUsunNagrode_ItemClick);
            // 
            // ttbWydaj
            // 
            this.ttbWydaj.Caption = "Wydaj nagrodę";
            this.ttbWydaj.Id = 35;
            this.ttbWydaj.ImageIndex = 3;
            this.ttbWydaj.Name = "ttbWydaj";
            this.ttbWydaj.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ttbWydaj.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ttbWydaj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbWydajNagrode_ItemClick);
            // 
            // ttbHistoria
            // 
            this.ttbHistoria.Caption = "Historia wydań";
            this.ttbHistoria.Glyph = ((System.Drawing.Image)(resources.GetObject("ttbHistoria.Glyph")));
            this.ttbHistoria.Id = 36;
            this.ttbHistoria.Name = "ttbHistoria";
            this.ttbHistoria.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbHistoria_ItemClick);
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
            // barDockControl5
            // 
            this.barDockControl5.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl5.Location = new System.Drawing.Point(0, 0);
            this.barDockControl5.Size = new System.Drawing.Size(710, 51);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Edytuj klienta";
            this.barButtonItem1.Id = 21;
            this.barButtonItem1.ImageIndex = 0;
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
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
            this.frmMainManu.OptionsBar.DisableCustomization = true;
            this.frmMainManu.OptionsBar.MultiLine = true;
            this.frmMainManu.OptionsBar.UseWholeRow = true;
            this.frmMainManu.Text = "Main menu";
            this.frmMainManu.Visible = false;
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
            // barDockControl3
            // 
            this.barDockControl3.Location = new System.Drawing.Point(0, 0);
            this.barDockControl3.Size = new System.Drawing.Size(0, 0);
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
            this.ttbPokazNagrode,
            this.barButtonItem1,
            this.mciPokazDziennik,
            this.mciPokazNagrode,
            this.barButtonItem5,
            this.mciKorygujWartoscZakupow,
            this.barButtonItem7,
            this.mciEdytujKlienta,
            this.mciUsunKlienta,
            this.mciKorygujIloscPunktow,
            this.ttbDodajNagrode,
            this.ttbWydaj,
            this.ttbHistoria,
            this.ttbUsunNagrode});
            this.barManager1.MainMenu = this.frmMainManu;
            this.barManager1.MaxItemId = 38;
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
            this.ImagesButtons.Images.SetKeyName(7, "delete.ico");
            // 
            // mciPokazDziennik
            // 
            this.mciPokazDziennik.Caption = "Pokaż dziennik";
            this.mciPokazDziennik.Id = 23;
            this.mciPokazDziennik.Name = "mciPokazDziennik";
            // 
            // mciPokazNagrode
            // 
            this.mciPokazNagrode.Caption = "Wydaj nagrodę";
            this.mciPokazNagrode.Id = 24;
            this.mciPokazNagrode.Name = "mciPokazNagrode";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Caption = "barButtonItem5";
            this.barButtonItem5.Id = 25;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // mciKorygujWartoscZakupow
            // 
            this.mciKorygujWartoscZakupow.Caption = "Koryguj wartość zakupów";
            this.mciKorygujWartoscZakupow.Id = 26;
            this.mciKorygujWartoscZakupow.Name = "mciKorygujWartoscZakupow";
            // 
            // barButtonItem7
            // 
            this.barButtonItem7.Caption = "Koruguj ilość puntków";
            this.barButtonItem7.Id = 27;
            this.barButtonItem7.Name = "barButtonItem7";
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
            // barDockControl2
            // 
            this.barDockControl2.Location = new System.Drawing.Point(0, 0);
            this.barDockControl2.Size = new System.Drawing.Size(0, 0);
            // 
            // frmMenuKontekstowe
            // 
            this.frmMenuKontekstowe.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mciPokazDziennik),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciPokazNagrode),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciKorygujWartoscZakupow, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciKorygujIloscPunktow),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciEdytujKlienta, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mciUsunKlienta)});
            this.frmMenuKontekstowe.Manager = this.barManager1;
            this.frmMenuKontekstowe.Name = "frmMenuKontekstowe";
            // 
            // grvNagroda
            // 
            this.grvNagroda.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colna_id,
            this.colna_nazwa,
            this.colna_opis,
            this.coltw_Id,
            this.coltw_Symbol,
            this.coltw_Nazwa,
            this.colna_iloscpkt,
            this.colna_ilebrakuje});
            this.grvNagroda.GridControl = this.grcNagroda;
            this.grvNagroda.Name = "grvNagroda";
            this.grvNagroda.OptionsBehavior.Editable = false;
            this.grvNagroda.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvNagroda.OptionsDetail.ShowDetailTabs = false;
            this.grvNagroda.OptionsMenu.EnableColumnMenu = false;
            this.grvNagroda.OptionsPrint.ExpandAllDetails = true;
            this.grvNagroda.OptionsPrint.PrintDetails = true;
            this.grvNagroda.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvNagroda.OptionsView.ShowAutoFilterRow = true;
            // 
            // colna_id
            // 
            this.colna_id.FieldName = "na_id";
            this.colna_id.Name = "colna_id";
            this.colna_id.OptionsColumn.ReadOnly = true;
            // 
            // colna_nazwa
            // 
            this.colna_nazwa.Caption = "Nazwa nagrody";
            this.colna_nazwa.FieldName = "na_nazwa";
            this.colna_nazwa.Name = "colna_nazwa";
            this.colna_nazwa.OptionsColumn.AllowEdit = false;
            this.colna_nazwa.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colna_nazwa.OptionsColumn.AllowShowHide = false;
            this.colna_nazwa.Visible = true;
            this.colna_nazwa.VisibleIndex = 0;
            this.colna_nazwa.Width = 184;
            // 
            // colna_opis
            // 
            this.colna_opis.Caption = "Opis";
            this.colna_opis.FieldName = "na_opis";
            this.colna_opis.Name = "colna_opis";
            this.colna_opis.OptionsColumn.AllowEdit = false;
            this.colna_opis.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colna_opis.OptionsColumn.AllowShowHide = false;
            this.colna_opis.Visible = true;
            this.colna_opis.VisibleIndex = 1;
            this.colna_opis.Width = 278;
            // 
            // coltw_Id
            // 
            this.coltw_Id.FieldName = "tw_Id";
            this.coltw_Id.Name = "coltw_Id";
            this.coltw_Id.OptionsColumn.ReadOnly = true;
            // 
            // coltw_Symbol
            // 
            this.coltw_Symbol.Caption = "Symbol";
            this.coltw_Symbol.FieldName = "tw_Symbol";
            this.coltw_Symbol.Name = "coltw_Symbol";
            this.coltw_Symbol.OptionsColumn.ReadOnly = true;
            // 
            // coltw_Nazwa
            // 
            this.coltw_Nazwa.Caption = "Nazwa towaru";
            this.coltw_Nazwa.FieldName = "tw_Nazwa";
            this.coltw_Nazwa.Name = "coltw_Nazwa";
            this.coltw_Nazwa.OptionsColumn.ReadOnly = true;
            // 
            // colna_iloscpkt
            // 
            this.colna_iloscpkt.AppearanceCell.Options.UseTextOptions = true;
            this.colna_iloscpkt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colna_iloscpkt.Caption = "Ilość punktów";
            this.colna_iloscpkt.DisplayFormat.FormatString = "n0";
            this.colna_iloscpkt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colna_iloscpkt.FieldName = "na_iloscpkt";
            this.colna_iloscpkt.Name = "colna_iloscpkt";
            this.colna_iloscpkt.OptionsColumn.AllowEdit = false;
            this.colna_iloscpkt.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colna_iloscpkt.OptionsColumn.AllowShowHide = false;
            this.colna_iloscpkt.Visible = true;
            this.colna_iloscpkt.VisibleIndex = 2;
            this.colna_iloscpkt.Width = 117;
            // 
            // colna_ilebrakuje
            // 
            this.colna_ilebrakuje.AppearanceCell.Options.UseTextOptions = true;
            this.colna_ilebrakuje.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colna_ilebrakuje.Caption = "Brakuje punktów";
            this.colna_ilebrakuje.DisplayFormat.FormatString = "n0";
            this.colna_ilebrakuje.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colna_ilebrakuje.FieldName = "na_ilebrakuje";
            this.colna_ilebrakuje.Name = "colna_ilebrakuje";
            this.colna_ilebrakuje.Visible = true;
            this.colna_ilebrakuje.VisibleIndex = 3;
            this.colna_ilebrakuje.Width = 110;
            // 
            // grcNagroda
            // 
            this.grcNagroda.DataSource = this.zztlojNagrodaBindingSource;
            this.grcNagroda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcNagroda.Location = new System.Drawing.Point(0, 51);
            this.grcNagroda.MainView = this.grvNagroda;
            this.grcNagroda.Name = "grcNagroda";
            this.grcNagroda.Size = new System.Drawing.Size(710, 434);
            this.grcNagroda.TabIndex = 36;
            this.grcNagroda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvNagroda});
            this.grcNagroda.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grcNagroda_MouseDoubleClick);
            // 
            // zztlojNagrodaBindingSource
            // 
            this.zztlojNagrodaBindingSource.DataMember = "zzs_loj_NagrodaPobierz";
            this.zztlojNagrodaBindingSource.DataSource = this.dS_Nagroda;
            // 
            // dS_Nagroda
            // 
            this.dS_Nagroda.DataSetName = "DS_Nagroda";
            this.dS_Nagroda.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // zzs_loj_NagrodaPobierzTableAdapter
            // 
            this.zzs_loj_NagrodaPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // UC_Nagroda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grcNagroda);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlLeft);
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
            this.Name = "UC_Nagroda";
            this.Size = new System.Drawing.Size(710, 513);
            this.Load += new System.EventHandler(this.UC_Nagroda_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmMenuKontekstowe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvNagroda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcNagroda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zztlojNagrodaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Nagroda)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarSubItem mmpMenu;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem18;
        private DevExpress.XtraBars.BarButtonItem barButtonItem17;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarButtonItem mciKorygujIloscPunktow;
        private DevExpress.XtraBars.BarButtonItem mciUsunKlienta;
        private DevExpress.XtraBars.BarDockControl barDockControl8;
        private DevExpress.XtraBars.BarButtonItem mciEdytujKlienta;
        private DevExpress.XtraBars.BarDockControl barDockControl7;
        private DevExpress.XtraBars.BarButtonItem ttbPokazNagrode;
        private DevExpress.XtraBars.BarDockControl barDockControl6;
        private DevExpress.XtraBars.BarButtonItem ttbDodajNagrode;
        private DevExpress.XtraBars.Bar frmToolBoxTop;
        private DevExpress.XtraBars.Bar frmToolBoxBottom;
        private DevExpress.XtraBars.BarStaticItem tblRekordow;
        private DevExpress.XtraBars.BarDockControl barDockControl5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Bar frmMainManu;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.Utils.ImageCollection ImagesButtons;
        private DevExpress.XtraBars.BarButtonItem mciPokazDziennik;
        private DevExpress.XtraBars.BarButtonItem mciPokazNagrode;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem mciKorygujWartoscZakupow;
        private DevExpress.XtraBars.BarButtonItem barButtonItem7;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.PopupMenu frmMenuKontekstowe;
        private DevExpress.XtraGrid.GridControl grcNagroda;
        private DevExpress.XtraGrid.Views.Grid.GridView grvNagroda;
        private System.Windows.Forms.BindingSource zztlojNagrodaBindingSource;
        private DS_Nagroda dS_Nagroda;
        private DevExpress.XtraGrid.Columns.GridColumn colna_id;
        private DevExpress.XtraGrid.Columns.GridColumn colna_nazwa;
        private DevExpress.XtraGrid.Columns.GridColumn colna_opis;
        private DevExpress.XtraGrid.Columns.GridColumn coltw_Id;
        private DevExpress.XtraGrid.Columns.GridColumn coltw_Symbol;
        private DevExpress.XtraGrid.Columns.GridColumn coltw_Nazwa;
        private DevExpress.XtraGrid.Columns.GridColumn colna_iloscpkt;
        private DS_NagrodaTableAdapters.zzs_loj_NagrodaPobierzTableAdapter zzs_loj_NagrodaPobierzTableAdapter;
        private DevExpress.XtraBars.BarButtonItem ttbWydaj;
        private DevExpress.XtraBars.BarButtonItem ttbHistoria;
        private DevExpress.XtraGrid.Columns.GridColumn colna_ilebrakuje;
        private DevExpress.XtraBars.BarButtonItem ttbUsunNagrode;
    }
}
