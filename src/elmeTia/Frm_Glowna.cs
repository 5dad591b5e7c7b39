/*
 * Main window of a loyalty program: a navigation bar on the left picks modules (UC_Obiekt user
 * controls), and frmPanel shows one of them at a time. On load, a "Start" instance only opens
 * database selection and exits. Otherwise the window checks the licence, asks for a login and then
 * opens the clients module. Buttons on the bottom toolbar (refresh, export, variant wizard) are
 * passed to whichever module sits at frmPanel.Controls[0]. A module's own bars are merged into
 * this form's bars when their BarName matches, and unmerged before the module leaves the panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;

namespace elmeTia
{
    /// <summary>
    /// The connection string is published in the constructor, so it is set before Load or any
    /// module reads Cl_Wspolna.vrsCiagPolaczenia.
    /// </summary>
    public class Frm_Glowna : DevExpress.XtraEditors.XtraForm
    {
        #region "Kontrolki"

        private DevExpress.XtraNavBar.NavBarControl frmNavigationBar;
        private DevExpress.XtraNavBar.NavBarGroup nbgKlienci;
        private DevExpress.XtraNavBar.NavBarItem nbiKlienci;
        private DevExpress.XtraNavBar.NavBarGroup nbgAdministracja;
        private DevExpress.XtraNavBar.NavBarItem nbiUstawienia;
        private DevExpress.Utils.ImageCollection ImagesNavBarItems;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.Utils.ImageCollection ImagesBarsItems;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarButtonItem tbbKreatorWariantow;
        private DevExpress.XtraBars.Bar frmMainMenu;
        private DevExpress.XtraBars.BarStaticItem ttlFirma;
        private DevExpress.XtraBars.Bar frmToolBoxTop;
        private DevExpress.XtraBars.BarManager frmBarManager;
        private DevExpress.XtraBars.Bar frmStatusBar;
        private DevExpress.XtraBars.BarStaticItem stlZalogowany;
        private DevExpress.XtraBars.Bar frmToolBoxBottom;
        private DevExpress.XtraBars.BarStaticItem ttlPusty;
        private DevExpress.XtraBars.BarButtonItem tbbOdswiez;
        private DevExpress.XtraBars.BarButtonItem tbbEksport;
        private DevExpress.XtraBars.BarSubItem frmWariantLista;
        private DevExpress.XtraEditors.PanelControl frmPanel;
        private DevExpress.XtraNavBar.NavBarItem nbiAdministracja;
        private DevExpress.XtraNavBar.NavBarItem nbiNagroda;
        private DevExpress.XtraBars.BarButtonItem ttbUrodziny;

        #endregion


        #region "Deklaracje zmiennych"

        /// <summary>
        /// Modules taken off the panel when PanelDodajObiekt runs with history on. The oldest entry
        /// is at index 0 and new entries are appended at the end. Entries are found again by
        /// control Name.
        /// </summary>
        private List<UC_Obiekt> vrgListaObiektow;
        /// <summary>
        /// Cap on the history list, set to 5 in the constructor; when the list is full, entry 0 is
        /// disposed before another is added.
        /// </summary>
        private Int32 vrgListaObiektowDlugosc;

        /// <summary>
        /// Read from application settings in the constructor and copied into
        /// Cl_Wspolna.vrsCiagPolaczenia.
        /// </summary>
        String vrcCiagPolaczenia;

        #endregion


        #region "Dispose 2009-12-12 14:43:28"

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only the components container (image collections, look-and-feel, bar manager) is
            // disposed here; child controls are handled by base.Dispose.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #endregion


        #region "InitializeComponent"

        /// <summary>
        /// The BarNames set here (MenuGlowne, NarzedziaGora, PasekStanu, NarzedziaDol) are the keys
        /// that PodepnijPozycjeMenu uses to match a module's bars, so renaming one stops the merge
        /// for that bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Glowna));
            this.frmNavigationBar = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgKlienci = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiKlienci = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiNagroda = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiAdministracja = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgAdministracja = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiUstawienia = new DevExpress.XtraNavBar.NavBarItem();
            this.ImagesNavBarItems = new DevExpress.Utils.ImageCollection(this.components);
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.ImagesBarsItems = new DevExpress.Utils.ImageCollection(this.components);
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.tbbKreatorWariantow = new DevExpress.XtraBars.BarButtonItem();
            this.frmMainMenu = new DevExpress.XtraBars.Bar();
            this.ttlFirma = new DevExpress.XtraBars.BarStaticItem();
            this.frmToolBoxTop = new DevExpress.XtraBars.Bar();
            this.frmBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.frmStatusBar = new DevExpress.XtraBars.Bar();
            this.stlZalogowany = new DevExpress.XtraBars.BarStaticItem();
            this.frmToolBoxBottom = new DevExpress.XtraBars.Bar();
            this.ttlPusty = new DevExpress.XtraBars.BarStaticItem();
            this.tbbOdswiez = new DevExpress.XtraBars.BarButtonItem();
            this.tbbEksport = new DevExpress.XtraBars.BarButtonItem();
            this.ttbUrodziny = new DevExpress.XtraBars.BarButtonItem();
            this.frmWariantLista = new DevExpress.XtraBars.BarSubItem();
            this.frmPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.frmNavigationBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesNavBarItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesBarsItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // frmNavigationBar
            // 
            this.frmNavigationBar.ActiveGroup = this.nbgKlienci;
            this.frmNavigationBar.ContentButtonHint = null;
            this.frmNavigationBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.frmNavigationBar.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
            this.frmNavigationBar.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.nbgKlienci,
            this.nbgAdministracja});
            this.frmNavigationBar.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbiKlienci,
            this.nbiUstawienia,
            this.nbiAdministracja,
            this.nbiNagroda});
            this.frmNavigationBar.LargeImages = this.ImagesNavBarItems;
            this.frmNavigationBar.Location = new System.Drawing.Point(0, 53);
            this.frmNavigationBar.Name = "frmNavigationBar";
            this.frmNavigationBar.OptionsNavPane.ExpandedWidth = 156;
            this.frmNavigationBar.OptionsNavPane.ShowOverflowPanel = false;
            this.frmNavigationBar.OptionsNavPane.ShowSplitter = false;
            this.frmNavigationBar.Size = new System.Drawing.Size(156, 422);
            this.frmNavigationBar.TabIndex = 4;
            this.frmNavigationBar.Text = "navBarControl1";
            this.frmNavigationBar.View = new DevExpress.XtraNavBar.ViewInfo.SkinNavigationPaneViewInfoRegistrator();
            // 
            // nbgKlienci
            // 
            this.nbgKlienci.Caption = "Program lojalnościowy";
            this.nbgKlienci.Expanded = true;
            this.nbgKlienci.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
            this.nbgKlienci.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.nbgKlienci.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiKlienci),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiNagroda),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiAdministracja)});
            this.nbgKlienci.Name = "nbgKlienci";
            // 
            // nbiKlienci
            // 
            this.nbiKlienci.Caption = "Klienci";
            this.nbiKlienci.LargeImageIndex = 1;
            this.nbiKlienci.Name = "nbiKlienci";
            this.nbiKlienci.SmallImageIndex = 0;
            this.nbiKlienci.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiKlienci_LinkClicked);
            // 
            // nbiNagroda
            // 
            this.nbiNagroda.Caption = "Nagrody";
            this.nbiNagroda.LargeImageIndex = 2;
            this.nbiNagroda.Name = "nbiNagroda";
            this.nbiNagroda.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiNagroda_LinkClicked);
            // 
            // nbiAdministracja
            // 
            this.nbiAdministracja.Caption = "Program lojalnościowy";
            this.nbiAdministracja.LargeImageIndex = 4;
            this.nbiAdministracja.Name = "nbiAdministracja";
            this.nbiAdministracja.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiAdministracja_LinkClicked);
            // 
            // nbgAdministracja
            // 
            this.nbgAdministracja.Caption = "Administracja";
            this.nbgAdministracja.GroupCaptionUseImage = DevExpress.XtraNavBar.NavBarImage.Large;
            this.nbgAdministracja.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsList;
            this.nbgAdministracja.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiUstawienia)});
            this.nbgAdministracja.Name = "nbgAdministracja";
            // 
            // nbiUstawienia
            // 
            this.nbiUstawienia.Caption = "Ustawienia";
            this.nbiUstawienia.LargeImageIndex = 0;
            this.nbiUstawienia.Name = "nbiUstawienia";
            this.nbiUstawienia.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiUstawienia_LinkClicked_1);
            // 
            // ImagesNavBarItems
            // 
            this.ImagesNavBarItems.ImageSize = new System.Drawing.Size(36, 36);
            this.ImagesNavBarItems.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesNavBarItems.ImageStream")));
            this.ImagesNavBarItems.Images.SetKeyName(1, "users.ico");
            this.ImagesNavBarItems.Images.SetKeyName(2, "Favorites.ico");
            this.ImagesNavBarItems.Images.SetKeyName(3, "keys.ico");
            this.ImagesNavBarItems.Images.SetKeyName(4, "calculator.ico");
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
            // 
            // ImagesBarsItems
            // 
            this.ImagesBarsItems.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImagesBarsItems.ImageStream")));
            this.ImagesBarsItems.Images.SetKeyName(3, "MonthlyViewHS.bmp");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 53);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 422);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(817, 53);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 422);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 475);
            this.barDockControlBottom.Size = new System.Drawing.Size(817, 57);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(817, 53);
            // 
            // tbbKreatorWariantow
            // 
            this.tbbKreatorWariantow.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.tbbKreatorWariantow.Caption = "Kreator wariantów";
            this.tbbKreatorWariantow.Hint = "Otwiera okienko kreatora wariantów";
            this.tbbKreatorWariantow.Id = 14;
            this.tbbKreatorWariantow.ImageIndex = 1;
            this.tbbKreatorWariantow.Name = "tbbKreatorWariantow";
            this.tbbKreatorWariantow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbbKreatorWariantow_ItemClick);
            // 
            // frmMainMenu
            // 
            this.frmMainMenu.BarName = "MenuGlowne";
            this.frmMainMenu.DockCol = 0;
            this.frmMainMenu.DockRow = 0;
            this.frmMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.frmMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.frmMainMenu.OptionsBar.DrawDragBorder = false;
            this.frmMainMenu.OptionsBar.MultiLine = true;
            this.frmMainMenu.OptionsBar.UseWholeRow = true;
            this.frmMainMenu.Text = "Main menu";
            this.frmMainMenu.Visible = false;
            // 
            // ttlFirma
            // 
            this.ttlFirma.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.ttlFirma.Caption = "elmeTia";
            this.ttlFirma.Id = 0;
            this.ttlFirma.Name = "ttlFirma";
            this.ttlFirma.TextAlignment = System.Drawing.StringAlignment.Center;
            this.ttlFirma.Width = 144;
            // 
            // frmToolBoxTop
            // 
            this.frmToolBoxTop.BarName = "NarzedziaGora";
            this.frmToolBoxTop.DockCol = 0;
            this.frmToolBoxTop.DockRow = 1;
            this.frmToolBoxTop.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.frmToolBoxTop.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ttlFirma)});
            this.frmToolBoxTop.OptionsBar.AllowQuickCustomization = false;
            this.frmToolBoxTop.OptionsBar.DrawDragBorder = false;
            this.frmToolBoxTop.OptionsBar.UseWholeRow = true;
            this.frmToolBoxTop.Text = "Tools";
            // 
            // frmBarManager
            // 
            this.frmBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.frmToolBoxTop,
            this.frmMainMenu,
            this.frmStatusBar,
            this.frmToolBoxBottom});
            this.frmBarManager.DockControls.Add(this.barDockControlTop);
            this.frmBarManager.DockControls.Add(this.barDockControlBottom);
            this.frmBarManager.DockControls.Add(this.barDockControlLeft);
            this.frmBarManager.DockControls.Add(this.barDockControlRight);
            this.frmBarManager.Form = this;
            this.frmBarManager.Images = this.ImagesBarsItems;
            this.frmBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ttlFirma,
            this.tbbOdswiez,
            this.tbbEksport,
            this.stlZalogowany,
            this.tbbKreatorWariantow,
            this.frmWariantLista,
            this.ttlPusty,
            this.ttbUrodziny});
            this.frmBarManager.MainMenu = this.frmMainMenu;
            this.frmBarManager.MaxItemId = 21;
            this.frmBarManager.StatusBar = this.frmStatusBar;
            // 
            // frmStatusBar
            // 
            this.frmStatusBar.BarName = "PasekStanu";
            this.frmStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.frmStatusBar.DockCol = 0;
            this.frmStatusBar.DockRow = 0;
            this.frmStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.frmStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.stlZalogowany)});
            this.frmStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.frmStatusBar.OptionsBar.DrawDragBorder = false;
            this.frmStatusBar.OptionsBar.UseWholeRow = true;
            this.frmStatusBar.Text = "Status bar";
            // 
            // stlZalogowany
            // 
            this.stlZalogowany.Caption = "Zalogowany:";
            this.stlZalogowany.Id = 12;
            this.stlZalogowany.Name = "stlZalogowany";
            this.stlZalogowany.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // frmToolBoxBottom
            // 
            this.frmToolBoxBottom.BarName = "NarzedziaDol";
            this.frmToolBoxBottom.DockCol = 0;
            this.frmToolBoxBottom.DockRow = 1;
            this.frmToolBoxBottom.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.frmToolBoxBottom.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ttlPusty),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbbOdswiez, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.tbbEksport, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.ttbUrodziny, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.frmWariantLista, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.KeyTip, this.tbbKreatorWariantow, "", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard, "", "")});
            this.frmToolBoxBottom.OptionsBar.AllowQuickCustomization = false;
            this.frmToolBoxBottom.OptionsBar.AllowRename = true;
            this.frmToolBoxBottom.OptionsBar.DrawDragBorder = false;
            this.frmToolBoxBottom.OptionsBar.UseWholeRow = true;
            this.frmToolBoxBottom.Text = "barNarzedziaDol";
            // 
            // ttlPusty
            // 
            this.ttlPusty.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
            this.ttlPusty.Id = 17;
            this.ttlPusty.Name = "ttlPusty";
            this.ttlPusty.TextAlignment = System.Drawing.StringAlignment.Near;
            this.ttlPusty.Width = 144;
            // 
            // tbbOdswiez
            // 
            this.tbbOdswiez.Caption = "Odśwież";
            this.tbbOdswiez.Id = 4;
            this.tbbOdswiez.ImageIndex = 2;
            this.tbbOdswiez.Name = "tbbOdswiez";
            this.tbbOdswiez.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbbOdswiez_ItemClick_1);
            // 
            // tbbEksport
            // 
            this.tbbEksport.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.tbbEksport.Caption = "Eksport";
            this.tbbEksport.Id = 5;
            this.tbbEksport.ImageIndex = 0;
            this.tbbEksport.Name = "tbbEksport";
            this.tbbEksport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbbEksport_ItemClick);
            // 
            // ttbUrodziny
            // 
            this.ttbUrodziny.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.ttbUrodziny.Caption = "Urodziny";
            this.ttbUrodziny.Id = 20;
            this.ttbUrodziny.ImageIndex = 3;
            this.ttbUrodziny.Name = "ttbUrodziny";
            this.ttbUrodziny.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbUrodziny_ItemClick);
            // 
            // frmWariantLista
            // 
            this.frmWariantLista.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.frmWariantLista.Caption = "Wariant ()";
            this.frmWariantLista.Id = 16;
            this.frmWariantLista.Name = "frmWariantLista";
            // 
            // frmPanel
            // 
            this.frmPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frmPanel.Location = new System.Drawing.Point(156, 53);
            this.frmPanel.Name = "frmPanel";
            this.frmPanel.Size = new System.Drawing.Size(661, 422);
            this.frmPanel.TabIndex = 5;
            this.frmPanel.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.frmPanel_ControlAdded);
            // 
            // Frm_Glowna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 532);
            this.Controls.Add(this.frmPanel);
            this.Controls.Add(this.frmNavigationBar);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Glowna";
            this.Text = "inDodatki - Program lojalnościowy";
            this.Load += new System.EventHandler(this.Frm_Glowna_Load);
            ((System.ComponentModel.ISupportInitialize)(this.frmNavigationBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesNavBarItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesBarsItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmPanel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


        #region "Inicjalizacja 2009-12-12 14:43:28"
        public Frm_Glowna()
        {
            // InitializeComponent must run first because the fields set below do not depend on
            // controls, but Load does.
            InitializeComponent();

            vrgListaObiektow = new List<UC_Obiekt>();
            vrgListaObiektowDlugosc = 5;

            vrcCiagPolaczenia = ProgramLojalnosciowy3.Properties.Settings.Default.elmeTiaConnectionString;
            Cl_Wspolna.vrsCiagPolaczenia = vrcCiagPolaczenia;

        }

        private void Frm_Glowna_Load(object sender, EventArgs e)
        {
            try
            {

                // sprawdź czy uruchomiono instancję typu "Start"
                if (ProgramLojalnosciowy3.Properties.Settings.Default.Start)
                {
                    // wybierz bazę danyc
                    WybierzBaze();
                }
                else // sprawdź licencję
                {
                    // The licence is checked under the program licence name; a result of 0 from
                    // Weryfikacja counts as valid, and any other value exits the application.
                    Cl_Licencja3 lSprawdzLicencje = new Cl_Licencja3(Cl_Wspolna.vrsProgramNazwaLicencja);

                    if (lSprawdzLicencje.Weryfikacja() == 0)
                    {
                        Frm_Logowanie wOknoLogowanie = new Frm_Logowanie(true);

                        // Only an OK result continues: the status bar gets the user name, a splash
                        // shows the licence holder and NIP, and the window is maximised; any other
                        // result exits.
                        if (wOknoLogowanie.ShowDialog() == DialogResult.OK)
                        {
                            stlZalogowany.Caption = "Zalogowany: " + Cl_Wspolna.vrsUzytkownikNazwa;

                            Frm_Splash wOknoSplash = new Frm_Splash(true, "Licencja dla:\n" + lSprawdzLicencje.NazwaFirmy + "\nNIP: " + lSprawdzLicencje.NIP);
                            wOknoSplash.ShowDialog();
                            wOknoSplash.Dispose();

                            this.WindowState = FormWindowState.Maximized;
                        }
                        else
                        {
                            Application.Exit();
                        }
                        wOknoLogowanie.Dispose();
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException lException)
            {
                // SQL errors are handled apart from other errors: a Start instance shows the
                // message and exits, while a normal instance offers to choose the entity again
                // with WybierzPodmiot and then exits as well.
                if (ProgramLojalnosciowy3.Properties.Settings.Default.Start)
                {
                    Cl_Wspolna.Blad(lException.Message);
                    Application.Exit();
                }
                else
                {
                    if (Cl_Wspolna.Pytanie("Nastąpił błąd połączenia z bazą danych.\nWybrać ponownie podmiot?"))
                    {
                        Cl_Wspolna.WybierzPodmiot(true, true);
                    }

                    Application.Exit();
                }
            }
            catch (Exception l)
            {
                Cl_Wspolna.Blad(l.Message);
                Application.Exit();
            }

            // Runs after the try/catch, so it follows every branch above.
            ZaladujKlientow();
        }

        #endregion


        #region "Wybór podmiotu i sesji 2009-12-12 16:03:15"
        private void WybierzBaze()
        {
            // The Start setting is passed on, and the application exits right after, so this
            // instance does only the database selection.
            Cl_Wspolna.WybierzPodmiot(ProgramLojalnosciowy3.Properties.Settings.Default.Start, true, InsertSystem.Subiekt);
            Application.Exit();
        }
        #endregion


        #region "Podpinanie i wczytywanie danych do obiektów na panelu 2010-03-16 15:29:27"
        # region PanelWyczysc 2010-03-16 15:30:31

        /// <summary>
        /// Bars are unmerged before the panel is cleared, because PodepnijPozycjeMenu finds the
        /// module through frmPanel.Controls[0]. Controls.Clear removes controls without disposing
        /// them, so removed modules can be kept in the history.
        /// </summary>
        private void PanelWyczysc()
        {
            if (frmPanel.Controls.Count > 0) 
            {
                PodepnijPozycjeMenu(false);
                frmPanel.Controls.Clear();
            }
        }

        #endregion

        # region PanelDodaj 2010-03-16 15:30:27

        /// <summary>
        /// Returns 1 when the panel changed and 0 when a control with the same Name is already
        /// shown. On 0, callers dispose the instance they built. The window title is set in both
        /// cases.
        /// </summary>
        private Int32 PanelDodajObiekt(UC_Obiekt vrpKontrolka, Boolean vrpPamietajHistorie)
        {
            Int32 lRet = 0;
            
            if (vrpPamietajHistorie)
            {
                #region "Pamiętaj historię"

                // When a module with the same Name is in the history, that stored instance is
                // shown instead of vrpKontrolka. Example: history [A,B] with C shown and B
                // requested: B is removed, giving [A], C is appended, giving [A,C], and B goes on
                // the panel.
                foreach (UC_Obiekt lKontrola in vrgListaObiektow)
                {
                    if (lKontrola.Name == vrpKontrolka.Name)
                    {
                        #region "Jest w historii przerzuć na miejsce pierwsze"

                        UC_Obiekt lObiektPoprzedni = lKontrola;
                        // The loop breaks right after this Remove, so the foreach does not go on
                        // over the changed list.
                        vrgListaObiektow.Remove(lKontrola);

                        UC_Obiekt lObiektAktywny = (UC_Obiekt)frmPanel.Controls[0];
                        vrgListaObiektow.Add(lObiektAktywny);
                        PanelWyczysc();

                        lObiektPoprzedni.Dock = DockStyle.Fill;
                        frmPanel.Controls.Add(lObiektPoprzedni);
                        PodepnijPozycjeMenu(true);
                        #endregion

                        lRet = 1;
                        break;
                    }
                }

                if (lRet == 0)
                {
                    if (!frmPanel.Controls.ContainsKey(vrpKontrolka.Name))
                    {
                        #region "Nie ma w historii - dodaj ją w miejsce pierwsze"

                        // With a full history and a new module: the list [A,B,C,D,E] with F shown
                        // and G requested disposes A, appends F to give [B,C,D,E,F], and shows G.
                        if (vrgListaObiektow.Count == vrgListaObiektowDlugosc)
                        {
                            UC_Obiekt lObiektUkryty = vrgListaObiektow[0];
                            lObiektUkryty.Dock = DockStyle.Fill;


                            vrgListaObiektow.RemoveAt(0);
                            lObiektUkryty.Dispose();

                        }

                        // The current module goes to history only if the panel holds one; on the
                        // first load nothing is appended.
                        if (frmPanel.Controls.Count > 0)
                        {
                            UC_Obiekt lObiektAktywny = (UC_Obiekt)frmPanel.Controls[0];

                            vrgListaObiektow.Add(lObiektAktywny);
                        }


                        PanelWyczysc();

                        vrpKontrolka.Dock = DockStyle.Fill;
                        frmPanel.Controls.Add(vrpKontrolka);

                        PodepnijPozycjeMenu(true);

                        #endregion

                        lRet = 1;
                    }
                    else
                    {
                        lRet = 0;
                    }
                }

                #endregion
            }
            else
            {
                #region "Nie pamiętaj historię"

                if (!frmPanel.Controls.ContainsKey(vrpKontrolka.Name))
                {
                    // Without history the removed module is not used again, so it is disposed.
                    Control lObiektUsuniety = frmPanel.Controls.Count > 0 ? frmPanel.Controls[0] : null;
                    PanelWyczysc();
                    if (lObiektUsuniety != null) lObiektUsuniety.Dispose();

                    vrpKontrolka.Dock = DockStyle.Fill;
                    frmPanel.Controls.Add(vrpKontrolka);

                    PodepnijPozycjeMenu(true);

                    lRet = 1;
                }
                else
                {
                    lRet = 0;
                }

                #endregion
            }


            // Uses the module's own ModulNazwa; ZaladujKlientow and ZaladujNagrody then overwrite
            // the title with a fixed name.
            this.Text = Cl_Wspolna.vrsProgramNazwa + " - " + vrpKontrolka.ModulNazwa;

            return lRet;
        }


        #endregion

        #region "Podepnij pozycje menu 2010-03-16 15:32:59"

        private void PodepnijPozycjeMenu(Boolean vrpPodepnij)
        {
            if (frmPanel.Controls.Count > 0)
            {
                // The active module supplies its BarManager; when it returns null, no merge or
                // unmerge is done.
                BarManager lMenager = ((UC_Obiekt)frmPanel.Controls[0]).ZwrocBarManagera();

                if(lMenager != null)
                {

                // Both managers are forced to initialise so their Bars collections are filled
                // before they are matched by BarName.
                frmBarManager.ForceInitialize();
                lMenager.ForceInitialize();

                foreach (Bar lBar in lMenager.Bars)
                {
                    // A module bar whose BarName has no match on this form is skipped.
                    Bar lPasek = frmBarManager.Bars[lBar.BarName];
                    if (lPasek != null)
                    {
                        if (vrpPodepnij)
                        {
                            // Unmerging before merging lets this run again for the same module,
                            // for example after the variant wizard, without stacking items twice.
                            lPasek.UnMerge();
                            lPasek.Merge(lBar);
                            // The module's own bar is hidden because its items now appear on the
                            // form's matching bar.
                            lBar.Visible = false;
                        }
                        else lPasek.UnMerge();


                    }

                }

                }
            }
        }
        #endregion


        #endregion


        #region "Klienci"
        private void ZaladujKlientow()
        {
            // History is off, so each click on Klienci builds a new UC_Klient, but it is shown
            // only if no control with that Name is already in the panel; else it is disposed.
            ProgramLojalnosciowy3.Klienci.UC_Klient lKlienci = new ProgramLojalnosciowy3.Klienci.UC_Klient();
            if (PanelDodajObiekt(lKlienci, false) == 0) lKlienci.Dispose();
            this.Text = Cl_Wspolna.vrsProgramNazwa + " - Klienci";
        }




        private void ZaladujNagrody()
        {
            // Built with the same arguments on every call; the panel keeps the first one shown
            // under its Name.
            ProgramLojalnosciowy3.Nagrody.UC_Nagroda lNagrody = new ProgramLojalnosciowy3.Nagrody.UC_Nagroda(false , 0, null);
            if (PanelDodajObiekt(lNagrody, false) == 0) lNagrody.Dispose();
            this.Text = Cl_Wspolna.vrsProgramNazwa + " - Nagrody";
        }

        #endregion

        private void tbbOdswiez_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Does nothing when the panel is empty; otherwise it passes refresh to the active
            // module.
            if (frmPanel.Controls.Count > 0)
            {
                UC_Obiekt l = (UC_Obiekt)frmPanel.Controls[0];
                l.Odswiez();
            }
        }

        private void tbbEksport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Export is handled by the active module; the click is ignored when no module is
            // shown.
            if (frmPanel.Controls.Count > 0)
            {
                UC_Obiekt l = (UC_Obiekt)frmPanel.Controls[0];
                l.Eksport();
            }
        }

        private void tbbKreatorWariantow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (frmPanel.Controls.Count > 0)
            {
                UC_Obiekt l = (UC_Obiekt)frmPanel.Controls[0];
                // After the wizard returns, the bars are merged again so the form's bars follow
                // the module's bars as they are now.
                l.PokazEdytorWariantow();
                PodepnijPozycjeMenu(true);
            }
        }

        private void frmPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            // Fires on each Controls.Add into frmPanel, so every module shown fills
            // frmWariantLista with its own variants.
            if (frmPanel.Controls.Count > 0)
            {
                UC_Obiekt l = (UC_Obiekt)frmPanel.Controls[0];
                l.PodepnijWarianty(frmWariantLista);
            }
        }

        private void nbiUstawienia_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            Frm_Ustawienia lOknoUstawienia = new Frm_Ustawienia();

            lOknoUstawienia.ShowDialog();
            lOknoUstawienia.Dispose();
        }

        private void nbiKlienci_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ZaladujKlientow();
        }

        private void nbiNagroda_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ZaladujNagrody();
        }


        /// <summary>
        /// The refresh handler wired to tbbOdswiez; it passes refresh to the module at
        /// frmPanel.Controls[0].
        /// </summary>
        private void tbbOdswiez_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            if (frmPanel.Controls.Count > 0)
            {
                UC_Obiekt l = (UC_Obiekt)frmPanel.Controls[0];
                l.Odswiez();
            }
        }

        private void nbiAdministracja_LinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ProgramLojalnosciowy3.Administracja.Frm_AdministracjaPorgramemLoj frm = new ProgramLojalnosciowy3.Administracja.Frm_AdministracjaPorgramemLoj();
            // The administration window opens modally on top of the main window.
            frm.ShowDialog();
        }

        private void nbiUstawienia_LinkClicked_1(object sender, NavBarLinkEventArgs e)
        {
            // The settings dialog is modal and is disposed once it closes; this is the handler
            // wired to nbiUstawienia.
            Frm_Ustawienia lOknoUstawienia = new Frm_Ustawienia();

            lOknoUstawienia.ShowDialog();
            lOknoUstawienia.Dispose();
        }

        private void ttbUrodziny_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The birthday list for clients opens as a modal dialog from the bottom toolbar.
            ProgramLojalnosciowy3.Klienci.Frm_UrodzinyLista frm = new ProgramLojalnosciowy3.Klienci.Frm_UrodzinyLista();
            frm.ShowDialog();
        }
    }
}
