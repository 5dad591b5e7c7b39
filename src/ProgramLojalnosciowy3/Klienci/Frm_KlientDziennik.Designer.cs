namespace ProgramLojalnosciowy3.Klienci 
{
    partial class Frm_KlientDziennik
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_KlientDziennik));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.frbitTylkoNagrody = new DevExpress.XtraEditors.CheckEdit();
            this.barManager3 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar4 = new DevExpress.XtraBars.Bar();
            this.ttbDrukuj = new DevExpress.XtraBars.BarButtonItem();
            this.ttbZwroc = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.ImagesButtons = new DevExpress.Utils.ImageCollection(this.components);
            this.btnFiltruj = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.frdatDataDo = new DevExpress.XtraEditors.DateEdit();
            this.frdatDataOd = new DevExpress.XtraEditors.DateEdit();
            this.grcDziennik = new DevExpress.XtraGrid.GridControl();
            this.cmnMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.anulujWydanieNagrodyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zztlojPunktPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_Klient = new ProgramLojalnosciowy3.Klienci.DS_Klient();
            this.grvDziennik = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colpu_data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colpu_dok_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltyp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colopis = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colilosc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clpu_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.defaultBarAndDockingController1 = new DevExpress.XtraBars.DefaultBarAndDockingController(this.components);
            this.frmToolBoxBottom = new DevExpress.XtraBars.Bar();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.zzs_loj_PunktPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_PunktPobierzTableAdapter();
            this.grpDziennik = new DevExpress.XtraEditors.GroupControl();
            this.btnZamknij = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitTylkoNagrody.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataDo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataDo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataOd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataOd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcDziennik)).BeginInit();
            this.cmnMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zztlojPunktPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDziennik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDziennik)).BeginInit();
            this.grpDziennik.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.frbitTylkoNagrody);
            this.groupControl1.Controls.Add(this.btnFiltruj);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.frdatDataDo);
            this.groupControl1.Controls.Add(this.frdatDataOd);
            this.groupControl1.Location = new System.Drawing.Point(4, 28);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(656, 80);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Filtr";
            // 
            // frbitTylkoNagrody
            // 
            this.frbitTylkoNagrody.Location = new System.Drawing.Point(344, 31);
            this.frbitTylkoNagrody.MenuManager = this.barManager3;
            this.frbitTylkoNagrody.Name = "frbitTylkoNagrody";
            this.frbitTylkoNagrody.Properties.Caption = "Pokazuj tylko wydania nagród";
            this.frbitTylkoNagrody.Size = new System.Drawing.Size(173, 19);
            this.frbitTylkoNagrody.TabIndex = 5;
            this.frbitTylkoNagrody.CheckedChanged += new System.EventHandler(this.frbitTylkoNagrody_CheckedChanged);
            // 
            // barManager3
            // 
            this.barManager3.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar4});
            this.barManager3.DockControls.Add(this.barDockControl1);
            this.barManager3.DockControls.Add(this.barDockControl2);
            this.barManager3.DockControls.Add(this.barDockControl3);
            this.barManager3.DockControls.Add(this.barDockControl4);
            this.barManager3.Form = this;
            this.barManager3.Images = this.ImagesButtons;
            this.barManager3.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ttbDrukuj,
            this.ttbZwroc});
            this.barManager3.MainMenu = this.bar4;
            this.barManager3.MaxItemId = 2;
            // 
            // bar4
            // 
            this.bar4.BarName = "Main menu";
            this.bar4.DockCol = 0;
            this.bar4.DockRow = 0;
            this.bar4.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar4.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbDrukuj),
            new DevExpress.XtraBars.LinkPersistInfo(this.ttbZwroc)});
            this.bar4.OptionsBar.AllowQuickCustomization = false;
            this.bar4.OptionsBar.DrawDragBorder = false;
            this.bar4.OptionsBar.MultiLine = true;
            this.bar4.OptionsBar.UseWholeRow = true;
            this.bar4.Text = "Main menu";
            // 
            // ttbDrukuj
            // 
            this.ttbDrukuj.Caption = "Drukuj historię nagród";
            this.ttbDrukuj.Id = 0;
            this.ttbDrukuj.ImageIndex = 4;
            this.ttbDrukuj.Name = "ttbDrukuj";
            this.ttbDrukuj.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ttbDrukuj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbDrukuj_ItemClick);
            // 
            // ttbZwroc
            // 
            this.ttbZwroc.Caption = "Zwróć/anuluj wydanie nagrody";
            this.ttbZwroc.Id = 1;
            this.ttbZwroc.ImageIndex = 7;
            this.ttbZwroc.Name = "ttbZwroc";
            this.ttbZwroc.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.ttbZwroc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ttbZwroc_ItemClick);
            // 
            // barDockControl1
            // 
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(664, 26);
            // 
            // barDockControl2
            // 
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 499);
            this.barDockControl2.Size = new System.Drawing.Size(664, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 26);
            this.barDockControl3.Size = new System.Drawing.Size(0, 473);
            // 
            // barDockControl4
            // 
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(664, 26);
            this.barDockControl4.Size = new System.Drawing.Size(0, 473);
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
            this.ImagesButtons.Images.SetKeyName(7, "112_ArrowReturnLeft_Blue.ico");
            // 
            // btnFiltruj
            // 
            this.btnFiltruj.Image = ((System.Drawing.Image)(resources.GetObject("btnFiltruj.Image")));
            this.btnFiltruj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnFiltruj.Location = new System.Drawing.Point(595, 29);
            this.btnFiltruj.Name = "btnFiltruj";
            this.btnFiltruj.Size = new System.Drawing.Size(40, 40);
            this.btnFiltruj.TabIndex = 4;
            this.btnFiltruj.Click += new System.EventHandler(this.btnFiltruj_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(182, 34);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(42, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Data do:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(42, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Data od:";
            // 
            // frdatDataDo
            // 
            this.frdatDataDo.EditValue = null;
            this.frdatDataDo.Location = new System.Drawing.Point(234, 30);
            this.frdatDataDo.Name = "frdatDataDo";
            this.frdatDataDo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdatDataDo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.frdatDataDo.Size = new System.Drawing.Size(100, 20);
            this.frdatDataDo.TabIndex = 1;
            // 
            // frdatDataOd
            // 
            this.frdatDataOd.EditValue = null;
            this.frdatDataOd.Location = new System.Drawing.Point(72, 30);
            this.frdatDataOd.Name = "frdatDataOd";
            this.frdatDataOd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frdatDataOd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.frdatDataOd.Size = new System.Drawing.Size(100, 20);
            this.frdatDataOd.TabIndex = 0;
            // 
            // grcDziennik
            // 
            this.grcDziennik.ContextMenuStrip = this.cmnMenu;
            this.grcDziennik.DataSource = this.zztlojPunktPobierzBindingSource;
            this.grcDziennik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grcDziennik.Location = new System.Drawing.Point(2, 22);
            this.grcDziennik.MainView = this.grvDziennik;
            this.grcDziennik.Name = "grcDziennik";
            this.grcDziennik.Size = new System.Drawing.Size(652, 323);
            this.grcDziennik.TabIndex = 1;
            this.grcDziennik.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvDziennik});
            // 
            // cmnMenu
            // 
            this.cmnMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anulujWydanieNagrodyToolStripMenuItem});
            this.cmnMenu.Name = "cmnMenu";
            this.cmnMenu.Size = new System.Drawing.Size(240, 26);
            this.cmnMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cmnMenu_Opening);
            // 
            // anulujWydanieNagrodyToolStripMenuItem
            // 
            this.anulujWydanieNagrodyToolStripMenuItem.DoubleClickEnabled = true;
            this.anulujWydanieNagrodyToolStripMenuItem.Name = "anulujWydanieNagrodyToolStripMenuItem";
            this.anulujWydanieNagrodyToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.anulujWydanieNagrodyToolStripMenuItem.Text = "Zwróć/anuluj wydanie nagrody";
            this.anulujWydanieNagrodyToolStripMenuItem.Click += new System.EventHandler(this.anulujWydanieNagrodyToolStripMenuItem_Click);
            // 
            // zztlojPunktPobierzBindingSource
            // 
            this.zztlojPunktPobierzBindingSource.DataMember = "zzs_loj_PunktPobierz";
            this.zztlojPunktPobierzBindingSource.DataSource = this.dS_Klient;
            // 
            // dS_Klient
            // 
            this.dS_Klient.DataSetName = "DS_Klient";
            this.dS_Klient.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grvDziennik
            // 
            this.grvDziennik.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colpu_data,
            this.colpu_dok_Id,
            this.coltyp,
            this.colopis,
            this.colilosc,
            this.clpu_id});
            this.grvDziennik.GridControl = this.grcDziennik;
            this.grvDziennik.Name = "grvDziennik";
            this.grvDziennik.OptionsCustomization.AllowColumnMoving = false;
            this.grvDziennik.OptionsCustomization.AllowGroup = false;
            this.grvDziennik.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvDziennik.OptionsDetail.ShowDetailTabs = false;
            this.grvDziennik.OptionsMenu.EnableColumnMenu = false;
            this.grvDziennik.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvDziennik.OptionsView.ShowGroupPanel = false;
            this.grvDziennik.OptionsView.ShowIndicator = false;
            this.grvDziennik.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.clpu_id, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colpu_data
            // 
            this.colpu_data.Caption = "Data";
            this.colpu_data.DisplayFormat.FormatString = "d";
            this.colpu_data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colpu_data.FieldName = "pu_data";
            this.colpu_data.Name = "colpu_data";
            this.colpu_data.OptionsColumn.AllowEdit = false;
            this.colpu_data.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colpu_data.OptionsColumn.AllowShowHide = false;
            this.colpu_data.OptionsColumn.ReadOnly = true;
            this.colpu_data.Visible = true;
            this.colpu_data.VisibleIndex = 0;
            this.colpu_data.Width = 74;
            // 
            // colpu_dok_Id
            // 
            this.colpu_dok_Id.FieldName = "pu_dok_Id";
            this.colpu_dok_Id.Name = "colpu_dok_Id";
            this.colpu_dok_Id.OptionsColumn.ReadOnly = true;
            // 
            // coltyp
            // 
            this.coltyp.FieldName = "typ";
            this.coltyp.Name = "coltyp";
            this.coltyp.OptionsColumn.ReadOnly = true;
            // 
            // colopis
            // 
            this.colopis.Caption = "Opis";
            this.colopis.FieldName = "opis";
            this.colopis.Name = "colopis";
            this.colopis.OptionsColumn.AllowEdit = false;
            this.colopis.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colopis.OptionsColumn.AllowShowHide = false;
            this.colopis.OptionsColumn.ReadOnly = true;
            this.colopis.Visible = true;
            this.colopis.VisibleIndex = 1;
            this.colopis.Width = 391;
            // 
            // colilosc
            // 
            this.colilosc.Caption = "Ilość";
            this.colilosc.DisplayFormat.FormatString = "n0";
            this.colilosc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colilosc.FieldName = "ilosc";
            this.colilosc.Name = "colilosc";
            this.colilosc.OptionsColumn.AllowEdit = false;
            this.colilosc.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.colilosc.OptionsColumn.AllowShowHide = false;
            this.colilosc.OptionsColumn.ReadOnly = true;
            this.colilosc.Visible = true;
            this.colilosc.VisibleIndex = 2;
            this.colilosc.Width = 183;
            // 
            // clpu_id
            // 
            this.clpu_id.Caption = "Id";
            this.clpu_id.FieldName = "pu_id";
            this.clpu_id.Name = "clpu_id";
            // 
            // frmToolBoxBottom
            // 
            this.frmToolBoxBottom.BarName = "NarzedziaDol";
            this.frmToolBoxBottom.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.frmToolBoxBottom.DockCol = 0;
            this.frmToolBoxBottom.DockRow = 0;
            this.frmToolBoxBottom.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.frmToolBoxBottom.OptionsBar.AllowQuickCustomization = false;
            this.frmToolBoxBottom.OptionsBar.DrawDragBorder = false;
            this.frmToolBoxBottom.OptionsBar.UseWholeRow = true;
            this.frmToolBoxBottom.Text = "Status bar";
            // 
            // bar1
            // 
            this.bar1.BarName = "NarzedziaDol";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Status bar";
            // 
            // bar2
            // 
            this.bar2.BarName = "NarzedziaDol";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Status bar";
            // 
            // zzs_loj_PunktPobierzTableAdapter
            // 
            this.zzs_loj_PunktPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // grpDziennik
            // 
            this.grpDziennik.Controls.Add(this.grcDziennik);
            this.grpDziennik.Location = new System.Drawing.Point(4, 114);
            this.grpDziennik.Name = "grpDziennik";
            this.grpDziennik.Size = new System.Drawing.Size(656, 347);
            this.grpDziennik.TabIndex = 4;
            this.grpDziennik.Text = "Dziennik";
            // 
            // btnZamknij
            // 
            this.btnZamknij.Location = new System.Drawing.Point(578, 6);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 5;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnZamknij);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 463);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(664, 36);
            this.panelControl1.TabIndex = 6;
            // 
            // Frm_KlientDziennik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 499);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.grpDziennik);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_KlientDziennik";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dziennik transakcji klienta";
            this.Load += new System.EventHandler(this.Frm_KlientDziennik_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frbitTylkoNagrody.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImagesButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataDo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataDo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataOd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frdatDataOd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcDziennik)).EndInit();
            this.cmnMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zztlojPunktPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvDziennik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDziennik)).EndInit();
            this.grpDziennik.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl grcDziennik;
        private DevExpress.XtraGrid.Views.Grid.GridView grvDziennik;
        private DevExpress.XtraBars.DefaultBarAndDockingController defaultBarAndDockingController1;
        private DevExpress.XtraBars.Bar frmToolBoxBottom;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraEditors.SimpleButton btnFiltruj;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit frdatDataDo;
        private DevExpress.XtraEditors.DateEdit frdatDataOd;
        private DS_Klient dS_Klient;
        private DevExpress.XtraGrid.Columns.GridColumn colopis;
        private DevExpress.XtraGrid.Columns.GridColumn colpu_data;
        private DevExpress.XtraGrid.Columns.GridColumn colpu_dok_Id;
        private DevExpress.XtraGrid.Columns.GridColumn coltyp;
        private DevExpress.XtraGrid.Columns.GridColumn colilosc;
        private System.Windows.Forms.BindingSource zztlojPunktPobierzBindingSource;
        private DS_KlientTableAdapters.zzs_loj_PunktPobierzTableAdapter zzs_loj_PunktPobierzTableAdapter;
        private DevExpress.XtraEditors.GroupControl grpDziennik;
        private DevExpress.XtraEditors.SimpleButton btnZamknij;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.ContextMenuStrip cmnMenu;
        private System.Windows.Forms.ToolStripMenuItem anulujWydanieNagrodyToolStripMenuItem;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarManager barManager3;
        private DevExpress.XtraBars.Bar bar4;
        private DevExpress.XtraBars.BarButtonItem ttbDrukuj;
        private DevExpress.XtraBars.BarButtonItem ttbZwroc;
        private DevExpress.Utils.ImageCollection ImagesButtons;
        private DevExpress.XtraEditors.CheckEdit frbitTylkoNagrody;
        private DevExpress.XtraGrid.Columns.GridColumn clpu_id;
    }
}
