/*
 * Shows a dialog that searches counterparties by symbol, name, NIP and group, and either returns
 * one chosen id or saves every checked row through a stored procedure. The mode passed to the
 * constructor decides which. In Tryb.Zwykły the checkbox column and status bar are hidden, and
 * "Wybierz" or a double-click stores the current row's kh_Id in KontrahentID before closing with
 * OK. In any other mode the list is loaded on open, the status bar offers check-all and
 * uncheck-all, and "Dodaj" sends each checked row to zzs_loj_WniosekZapisz inside one transaction.
 * The group lookup is filled on Load, before any search, and the grid is refilled from the
 * criteria each time the search button is clicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ProgramLojalnosciowy3.Klienci
{
	public class Frm_KontrahentWybor : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Set only by btnWybierz_Click in Tryb.Zwykły mode, and exposed through KontrahentID; it
		/// stays 0 if no row is chosen.
		/// </summary>
		private int vrcKhId;
		/// <summary>
		/// Fixed by the constructor and read on Load and on every "Wybierz"/"Dodaj" click to pick
		/// single selection or bulk save.
		/// </summary>
		private Tryb vrcTryb;

		/// <summary>
		/// Disposing the container also releases the two binding sources and the bar manager,
		/// because InitializeComponent creates them with this.components.
		/// </summary>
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_KontrahentWybor));
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.btnWyczysc = new DevExpress.XtraEditors.SimpleButton();
			this.btnWyszukaj = new DevExpress.XtraEditors.SimpleButton();
			this.frintGrupa = new DevExpress.XtraEditors.LookUpEdit();
			this.zzslojGrupaKhPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dS_Klient = new ProgramLojalnosciowy3.Klienci.DS_Klient();
			this.frtxtNIP = new DevExpress.XtraEditors.TextEdit();
			this.frtxtNazwa = new DevExpress.XtraEditors.TextEdit();
			this.frtxtSymbol = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.grcKontrahenci = new DevExpress.XtraGrid.GridControl();
			this.zzslojKontrahentPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.grvKontrahenci = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colkh_Symbol = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colkh_Id = new DevExpress.XtraGrid.Columns.GridColumn();
			this.coladr_Nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colgrk_Nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
			this.coladr_NIP = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colkh_zaznaczony = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
			this.btnWybierz = new DevExpress.XtraEditors.SimpleButton();
			this.zzs_loj_KontrahentPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_KontrahentPobierzTableAdapter();
			this.zzs_loj_GrupaKhPobierzTableAdapter = new ProgramLojalnosciowy3.Klienci.DS_KlientTableAdapters.zzs_loj_GrupaKhPobierzTableAdapter();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.frmStatusBar = new DevExpress.XtraBars.Bar();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.stbZaznaczWszystko = new DevExpress.XtraBars.BarButtonItem();
			this.stbOdznaczWszystko = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.frintGrupa.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zzslojGrupaKhPobierzBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtNIP.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtNazwa.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtSymbol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grcKontrahenci)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zzslojKontrahentPobierzBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grvKontrahenci)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.btnWyczysc);
			this.groupControl1.Controls.Add(this.btnWyszukaj);
			this.groupControl1.Controls.Add(this.frintGrupa);
			this.groupControl1.Controls.Add(this.frtxtNIP);
			this.groupControl1.Controls.Add(this.frtxtNazwa);
			this.groupControl1.Controls.Add(this.frtxtSymbol);
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.labelControl3);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Location = new System.Drawing.Point(4, 3);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(502, 157);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Kryteria";
			// 
			// btnWyczysc
			// 
			this.btnWyczysc.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnWyczysc.Image = ((System.Drawing.Image)(resources.GetObject("btnWyczysc.Image")));
			this.btnWyczysc.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnWyczysc.Location = new System.Drawing.Point(413, 114);
			this.btnWyczysc.Name = "btnWyczysc";
			this.btnWyczysc.Size = new System.Drawing.Size(38, 38);
			this.btnWyczysc.TabIndex = 37;
			this.btnWyczysc.ToolTip = "Wyczyść kryteria";
			this.btnWyczysc.Click += new System.EventHandler(this.btnWyczysc_Click);
			// 
			// btnWyszukaj
			// 
			this.btnWyszukaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnWyszukaj.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnWyszukaj.Image = ((System.Drawing.Image)(resources.GetObject("btnWyszukaj.Image")));
			this.btnWyszukaj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnWyszukaj.Location = new System.Drawing.Point(457, 114);
			this.btnWyszukaj.Name = "btnWyszukaj";
			this.btnWyszukaj.Size = new System.Drawing.Size(38, 38);
			this.btnWyszukaj.TabIndex = 21;
			this.btnWyszukaj.ToolTip = "Wyszukaj kontrahentów";
			this.btnWyszukaj.Click += new System.EventHandler(this.btnWyszukaj_Click);
			// 
			// frintGrupa
			// 
			this.frintGrupa.Location = new System.Drawing.Point(81, 125);
			this.frintGrupa.Name = "frintGrupa";
			this.frintGrupa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.frintGrupa.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("grk_Nazwa", "Nazwa")});
			this.frintGrupa.Properties.DataSource = this.zzslojGrupaKhPobierzBindingSource;
			this.frintGrupa.Properties.DisplayMember = "grk_Nazwa";
			this.frintGrupa.Properties.NullText = "Wybierz grupę";
			this.frintGrupa.Properties.ValueMember = "grk_Id";
			this.frintGrupa.Size = new System.Drawing.Size(172, 20);
			this.frintGrupa.TabIndex = 7;
			// 
			// zzslojGrupaKhPobierzBindingSource
			// 
			this.zzslojGrupaKhPobierzBindingSource.DataMember = "zzs_loj_GrupaKhPobierz";
			this.zzslojGrupaKhPobierzBindingSource.DataSource = this.dS_Klient;
			// 
			// dS_Klient
			// 
			this.dS_Klient.DataSetName = "DS_Klient";
			this.dS_Klient.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// frtxtNIP
			// 
			this.frtxtNIP.Location = new System.Drawing.Point(81, 93);
			this.frtxtNIP.Name = "frtxtNIP";
			this.frtxtNIP.Size = new System.Drawing.Size(172, 20);
			this.frtxtNIP.TabIndex = 6;
			// 
			// frtxtNazwa
			// 
			this.frtxtNazwa.Location = new System.Drawing.Point(81, 62);
			this.frtxtNazwa.Name = "frtxtNazwa";
			this.frtxtNazwa.Size = new System.Drawing.Size(332, 20);
			this.frtxtNazwa.TabIndex = 5;
			// 
			// frtxtSymbol
			// 
			this.frtxtSymbol.Location = new System.Drawing.Point(81, 33);
			this.frtxtSymbol.Name = "frtxtSymbol";
			this.frtxtSymbol.Size = new System.Drawing.Size(172, 20);
			this.frtxtSymbol.TabIndex = 4;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(21, 128);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(33, 13);
			this.labelControl4.TabIndex = 3;
			this.labelControl4.Text = "Grupa:";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(21, 96);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(21, 13);
			this.labelControl3.TabIndex = 2;
			this.labelControl3.Text = "NIP:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(21, 65);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(36, 13);
			this.labelControl2.TabIndex = 1;
			this.labelControl2.Text = "Nazwa:";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(21, 36);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(38, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Symbol:";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.grcKontrahenci);
			this.groupControl2.Location = new System.Drawing.Point(4, 166);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(502, 337);
			this.groupControl2.TabIndex = 1;
			this.groupControl2.Text = "Lista";
			// 
			// grcKontrahenci
			// 
			this.grcKontrahenci.DataSource = this.zzslojKontrahentPobierzBindingSource;
			this.grcKontrahenci.Location = new System.Drawing.Point(6, 23);
			this.grcKontrahenci.MainView = this.grvKontrahenci;
			this.grcKontrahenci.Name = "grcKontrahenci";
			this.grcKontrahenci.Size = new System.Drawing.Size(490, 300);
			this.grcKontrahenci.TabIndex = 1;
			this.grcKontrahenci.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvKontrahenci});
			// 
			// zzslojKontrahentPobierzBindingSource
			// 
			this.zzslojKontrahentPobierzBindingSource.DataMember = "zzs_loj_KontrahentPobierz";
			this.zzslojKontrahentPobierzBindingSource.DataSource = this.dS_Klient;
			// 
			// grvKontrahenci
			// 
			this.grvKontrahenci.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colkh_Symbol,
            this.colkh_Id,
            this.coladr_Nazwa,
            this.colgrk_Nazwa,
            this.coladr_NIP,
            this.colkh_zaznaczony});
			this.grvKontrahenci.GridControl = this.grcKontrahenci;
			this.grvKontrahenci.Name = "grvKontrahenci";
			this.grvKontrahenci.OptionsCustomization.AllowQuickHideColumns = false;
			this.grvKontrahenci.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.grvKontrahenci.OptionsView.ShowAutoFilterRow = true;
			this.grvKontrahenci.OptionsView.ShowGroupPanel = false;
			this.grvKontrahenci.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colkh_Symbol, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.grvKontrahenci.DoubleClick += new System.EventHandler(this.btnWybierz_Click);
			// 
			// colkh_Symbol
			// 
			this.colkh_Symbol.Caption = "Symbol";
			this.colkh_Symbol.FieldName = "kh_Symbol";
			this.colkh_Symbol.Name = "colkh_Symbol";
			this.colkh_Symbol.OptionsColumn.AllowEdit = false;
			this.colkh_Symbol.OptionsColumn.AllowShowHide = false;
			this.colkh_Symbol.Visible = true;
			this.colkh_Symbol.VisibleIndex = 1;
			this.colkh_Symbol.Width = 108;
			// 
			// colkh_Id
			// 
			this.colkh_Id.FieldName = "kh_Id";
			this.colkh_Id.Name = "colkh_Id";
			// 
			// coladr_Nazwa
			// 
			this.coladr_Nazwa.Caption = "Nazwa";
			this.coladr_Nazwa.FieldName = "adr_Nazwa";
			this.coladr_Nazwa.Name = "coladr_Nazwa";
			this.coladr_Nazwa.OptionsColumn.AllowEdit = false;
			this.coladr_Nazwa.OptionsColumn.AllowShowHide = false;
			this.coladr_Nazwa.Visible = true;
			this.coladr_Nazwa.VisibleIndex = 2;
			this.coladr_Nazwa.Width = 108;
			// 
			// colgrk_Nazwa
			// 
			this.colgrk_Nazwa.Caption = "Grupa";
			this.colgrk_Nazwa.FieldName = "grk_Nazwa";
			this.colgrk_Nazwa.Name = "colgrk_Nazwa";
			this.colgrk_Nazwa.OptionsColumn.AllowEdit = false;
			this.colgrk_Nazwa.OptionsColumn.AllowShowHide = false;
			this.colgrk_Nazwa.Visible = true;
			this.colgrk_Nazwa.VisibleIndex = 3;
			this.colgrk_Nazwa.Width = 108;
			// 
			// coladr_NIP
			// 
			this.coladr_NIP.Caption = "NIP";
			this.coladr_NIP.FieldName = "adr_NIP";
			this.coladr_NIP.Name = "coladr_NIP";
			this.coladr_NIP.OptionsColumn.AllowEdit = false;
			this.coladr_NIP.OptionsColumn.AllowShowHide = false;
			this.coladr_NIP.Visible = true;
			this.coladr_NIP.VisibleIndex = 4;
			this.coladr_NIP.Width = 114;
			// 
			// colkh_zaznaczony
			// 
			this.colkh_zaznaczony.Caption = " ";
			this.colkh_zaznaczony.FieldName = "kh_zaznaczony";
			this.colkh_zaznaczony.Name = "colkh_zaznaczony";
			this.colkh_zaznaczony.Visible = true;
			this.colkh_zaznaczony.VisibleIndex = 0;
			this.colkh_zaznaczony.Width = 31;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Location = new System.Drawing.Point(423, 509);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 8;
			this.btnAnuluj.Text = "Anuluj";
			this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
			// 
			// btnWybierz
			// 
			this.btnWybierz.Location = new System.Drawing.Point(342, 509);
			this.btnWybierz.Name = "btnWybierz";
			this.btnWybierz.Size = new System.Drawing.Size(75, 23);
			this.btnWybierz.TabIndex = 7;
			this.btnWybierz.Text = "Wybierz";
			this.btnWybierz.Click += new System.EventHandler(this.btnWybierz_Click);
			// 
			// zzs_loj_KontrahentPobierzTableAdapter
			// 
			this.zzs_loj_KontrahentPobierzTableAdapter.ClearBeforeFill = true;
			// 
			// zzs_loj_GrupaKhPobierzTableAdapter
			// 
			this.zzs_loj_GrupaKhPobierzTableAdapter.ClearBeforeFill = true;
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.frmStatusBar});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.stbZaznaczWszystko,
            this.stbOdznaczWszystko});
			this.barManager1.MaxItemId = 3;
			this.barManager1.StatusBar = this.frmStatusBar;
			// 
			// frmStatusBar
			// 
			this.frmStatusBar.BarName = "Status bar";
			this.frmStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.frmStatusBar.DockCol = 0;
			this.frmStatusBar.DockRow = 0;
			this.frmStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.frmStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1)});
			this.frmStatusBar.OptionsBar.AllowQuickCustomization = false;
			this.frmStatusBar.OptionsBar.DrawDragBorder = false;
			this.frmStatusBar.OptionsBar.UseWholeRow = true;
			this.frmStatusBar.Text = "Status bar";
			// 
			// barSubItem1
			// 
			this.barSubItem1.Caption = "Zaznaczenie";
			this.barSubItem1.Id = 0;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.stbZaznaczWszystko),
            new DevExpress.XtraBars.LinkPersistInfo(this.stbOdznaczWszystko)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// stbZaznaczWszystko
			// 
			this.stbZaznaczWszystko.Caption = "Zaznacz wszystko";
			this.stbZaznaczWszystko.Id = 1;
			this.stbZaznaczWszystko.Name = "stbZaznaczWszystko";
			this.stbZaznaczWszystko.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.stbZaznaczWszystko_ItemClick);
			// 
			// stbOdznaczWszystko
			// 
			this.stbOdznaczWszystko.Caption = "Odznacz wszystko";
			this.stbOdznaczWszystko.Id = 2;
			this.stbOdznaczWszystko.Name = "stbOdznaczWszystko";
			this.stbOdznaczWszystko.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.stbOdznaczWszystko_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Size = new System.Drawing.Size(510, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 539);
			this.barDockControlBottom.Size = new System.Drawing.Size(510, 24);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 539);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(510, 0);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 539);
			// 
			// Frm_KontrahentWybor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(510, 563);
			this.Controls.Add(this.btnAnuluj);
			this.Controls.Add(this.btnWybierz);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Frm_KontrahentWybor";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Wybór kontrahenta";
			this.Load += new System.EventHandler(this.Frm_KontrahentWybor_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.frintGrupa.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zzslojGrupaKhPobierzBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dS_Klient)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtNIP.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtNazwa.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frtxtSymbol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grcKontrahenci)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zzslojKontrahentPobierzBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grvKontrahenci)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LookUpEdit frintGrupa;
        private DevExpress.XtraEditors.TextEdit frtxtNIP;
        private DevExpress.XtraEditors.TextEdit frtxtNazwa;
        private DevExpress.XtraEditors.TextEdit frtxtSymbol;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnWyszukaj;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
        private DevExpress.XtraEditors.SimpleButton btnWybierz;
        private DevExpress.XtraEditors.SimpleButton btnWyczysc;
        /// <summary>
        /// Bound to the zzs_loj_KontrahentPobierz table; its Position and Current give the row that
        /// btnWybierz_Click reads in single-selection mode.
        /// </summary>
        private BindingSource zzslojKontrahentPobierzBindingSource;
        private DS_Klient dS_Klient;
        private DS_KlientTableAdapters.zzs_loj_KontrahentPobierzTableAdapter zzs_loj_KontrahentPobierzTableAdapter;
        private BindingSource zzslojGrupaKhPobierzBindingSource;
        private DS_KlientTableAdapters.zzs_loj_GrupaKhPobierzTableAdapter zzs_loj_GrupaKhPobierzTableAdapter;
        private DevExpress.XtraGrid.GridControl grcKontrahenci;
        private DevExpress.XtraGrid.Views.Grid.GridView grvKontrahenci;
        private DevExpress.XtraGrid.Columns.GridColumn colkh_Symbol;
        private DevExpress.XtraGrid.Columns.GridColumn colkh_Id;
        private DevExpress.XtraGrid.Columns.GridColumn coladr_Nazwa;
        private DevExpress.XtraGrid.Columns.GridColumn colgrk_Nazwa;
        private DevExpress.XtraGrid.Columns.GridColumn coladr_NIP;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar frmStatusBar;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem stbZaznaczWszystko;
        private DevExpress.XtraBars.BarButtonItem stbOdznaczWszystko;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// The only grid column without AllowEdit = false, so users can tick kh_zaznaczony; Load
        /// hides it in Tryb.Zwykły mode.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colkh_zaznaczony;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores the mode; Load reads it later, once the controls exist.
        /// </summary>
        public Frm_KontrahentWybor(Tryb vrpTryb)
        {
            vrcTryb = vrpTryb;
            InitializeComponent();
        }

        /// <summary>
        /// Defaults to single-selection mode, where the caller reads KontrahentID after
        /// DialogResult.OK.
        /// </summary>
        public Frm_KontrahentWybor()
        {
            vrcTryb = Tryb.Zwykły;
            InitializeComponent();
        }

        private void Frm_KontrahentWybor_Load(object sender, EventArgs e)
        {
            // Groups are loaded first so the lookup has items before the counterparty list is
            // filtered by it.
            zzs_loj_GrupaKhPobierzTableAdapter.Fill(dS_Klient.zzs_loj_GrupaKhPobierz);

            if (vrcTryb == Tryb.Zwykły)
            {
                // The bottom dock control holding the status bar is 24 pixels high, so the form
                // shrinks by 25 to drop the empty strip.
                frmStatusBar.Visible = false;
                this.Height = this.Height - 25;
                colkh_zaznaczony.Visible = false;
            }
            else
            {
                // The list is filled at once here with the still-empty criteria, so the user can
                // start ticking rows without searching first.
                btnWybierz.Text = "Dodaj";
                WypelnijKontrahenta();
            }

            Zaladuj();
        }

        private void Zaladuj()
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                elmeTia.Cl_Wspolna.Blad(ex.Message);
            }
        }

        private void WypelnijKontrahenta()
        {
            try
            {
                // With no group chosen, EditValue is null and Convert.ToInt32 gives 0. Because
                // ClearBeforeFill is true, each search replaces the previous results rather than
                // adding to them.
                zzs_loj_KontrahentPobierzTableAdapter.Fill(dS_Klient.zzs_loj_KontrahentPobierz,
                                                            0,
                                                            Convert.ToInt32(frintGrupa.EditValue),
                                                            frtxtSymbol.Text,
                                                            frtxtNazwa.Text,
                                                            frtxtNIP.Text);

            }
            catch (Exception ex)
            {
                // A failed query is reported as a message only, and the form stays open.
                elmeTia.Cl_Wspolna.Blad(ex.Message);
            }
        }

        private void btnWyszukaj_Click(object sender, EventArgs e)
        {
            WypelnijKontrahenta();
        }

        private void grcKontrahenci_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Also wired to the grid's DoubleClick. Position is -1 when the list is empty, so nothing
        /// is returned then. Setting DialogResult closes the modal form.
        /// </summary>
        private void btnWybierz_Click(object sender, EventArgs e)
        {
            if (vrcTryb == Tryb.Zwykły)
            {
                if (zzslojKontrahentPobierzBindingSource.Position > -1)
                {
                    vrcKhId = ((DS_Klient.zzs_loj_KontrahentPobierzRow)((DataRowView)zzslojKontrahentPobierzBindingSource.Current).Row).kh_Id;

                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                Zapisz();
            }
        }

        private void Zapisz()
        {
            // Restored in the finally block, whether the save succeeds or fails.
            Cursor = Cursors.WaitCursor;

            System.Data.SqlClient.SqlConnection sqlConn = new System.Data.SqlClient.SqlConnection(elmeTia.Cl_Wspolna.vrsCiagPolaczenia);
            System.Data.SqlClient.SqlTransaction sqlTrans = null;

            try
            {
                sqlConn.Open();
                // All checked rows share one transaction, so either every insert is committed or
                // none is.
                sqlTrans = sqlConn.BeginTransaction();
                System.Data.SqlClient.SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.Transaction = sqlTrans;
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // The command waits as long as the connection's timeout, in seconds.
                sqlCmd.CommandTimeout = sqlConn.ConnectionTimeout;
                sqlCmd.CommandText = "zzs_loj_WniosekZapisz";

                // Parameters are declared once and their values are overwritten for each checked
                // row, so a row never inherits another's values except where a line leaves a value
                // unassigned.
                sqlCmd.Parameters.Add("@wn_symbol", SqlDbType.VarChar, 20);
                sqlCmd.Parameters.Add("@wn_nazwa", SqlDbType.VarChar, 255);
                sqlCmd.Parameters.Add("@wn_ulica", SqlDbType.VarChar, 60);
                sqlCmd.Parameters.Add("@wn_nrDomu", SqlDbType.VarChar, 10);
                sqlCmd.Parameters.Add("@wn_nrLokalu", SqlDbType.VarChar, 10);
                sqlCmd.Parameters.Add("@wn_kod", SqlDbType.VarChar, 8);
                sqlCmd.Parameters.Add("@wn_miejscowosc", SqlDbType.VarChar, 40);
                sqlCmd.Parameters.Add("@wn_woj_Id", SqlDbType.Int);
                sqlCmd.Parameters.Add("@wn_pa_Id", SqlDbType.Int);
                sqlCmd.Parameters.Add("@wn_nip", SqlDbType.VarChar, 20);
                sqlCmd.Parameters.Add("@wn_nrTelefonu", SqlDbType.VarChar, 35);
                sqlCmd.Parameters.Add("@wn_email", SqlDbType.VarChar, 255);
                sqlCmd.Parameters.Add("@wn_dataUr", SqlDbType.DateTime, 8);
                sqlCmd.Parameters.Add("@wartoscPoczatkowa", SqlDbType.Money);
                sqlCmd.Parameters.Add("@kh_Id", SqlDbType.Int);
                sqlCmd.Parameters.Add("@uz_id", SqlDbType.Int);
                sqlCmd.Parameters.Add("@uznazwa", SqlDbType.VarChar, 50);

                // Both flags are false for every row sent from here.
                sqlCmd.Parameters.Add("@edycja", SqlDbType.Bit);
                sqlCmd.Parameters.Add("@usun", SqlDbType.Bit);

                // Loops over the DataTable rather than the grid view, so checked rows that the
                // auto-filter row hides are still saved.
                foreach (DS_Klient.zzs_loj_KontrahentPobierzRow wiersz in dS_Klient.zzs_loj_KontrahentPobierz)
                {
                    if (wiersz.kh_zaznaczony)
                    {
                        sqlCmd.Parameters["@wn_symbol"].Value = wiersz.kh_Symbol;
                        // Line breaks in the name become spaces, so "A\r\nB" is sent as "A B".
                        sqlCmd.Parameters["@wn_nazwa"].Value = wiersz.adr_Nazwa.Replace("\r\n", " ");
                        sqlCmd.Parameters["@wn_ulica"].Value = wiersz.adr_Ulica;
                        sqlCmd.Parameters["@wn_nrDomu"].Value = wiersz.adr_NrDomu;
                        sqlCmd.Parameters["@wn_nrLokalu"].Value = wiersz.adr_NrLokalu;
                        sqlCmd.Parameters["@wn_kod"].Value = wiersz.adr_Kod;
                        sqlCmd.Parameters["@wn_miejscowosc"].Value = wiersz.adr_Miejscowosc;

                        // The voivodeship id is the only column checked for null here; a missing
                        // one is sent as DBNull.
                        if (!wiersz.Isadr_IdWojewodztwoNull())
                            sqlCmd.Parameters["@wn_woj_Id"].Value = wiersz.adr_IdWojewodztwo;
                        else
                            sqlCmd.Parameters["@wn_woj_Id"].Value = System.DBNull.Value;

                        sqlCmd.Parameters["@wn_pa_Id"].Value = wiersz.adr_IdPanstwo;
                        sqlCmd.Parameters["@wn_nip"].Value = wiersz.adr_NIP;
                        sqlCmd.Parameters["@wn_nrTelefonu"].Value = wiersz.adr_Telefon;
                        sqlCmd.Parameters["@wn_email"].Value = wiersz.kh_EMail;
                        // Every row is sent with no birth date and a starting value of 0.
                        sqlCmd.Parameters["@wn_dataUr"].Value = System.DBNull.Value;
                        sqlCmd.Parameters["@wartoscPoczatkowa"].Value = 0;
                        // kh_Id is sent as InputOutput and carries the row's own counterparty id.
                        sqlCmd.Parameters["@kh_Id"].Direction = ParameterDirection.InputOutput;
                        sqlCmd.Parameters["@kh_Id"].Value = wiersz.kh_Id;
                        // The current user's id and name come from the shared Cl_Wspolna settings.
                        sqlCmd.Parameters["@uz_id"].Value = elmeTia.Cl_Wspolna.vrsUzytkownikId;
                        sqlCmd.Parameters["@uznazwa"].Value = elmeTia.Cl_Wspolna.vrsUzytkownikNazwa;
                        sqlCmd.Parameters["@edycja"].Value = false;
                        sqlCmd.Parameters["@usun"].Value = false;

                        // One call per checked row. If nothing is checked, the transaction commits
                        // with no calls and the dialog still closes with OK.
                        sqlCmd.ExecuteNonQuery();                        
                    }
                }

                sqlTrans.Commit();
                sqlConn.Close();

                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Rollback runs before the connection is closed, because the transaction needs an
                // open connection. There is none when the connection could not be opened.
                if (sqlTrans != null)
                    sqlTrans.Rollback();

                // Closes only if Open succeeded, since a connection that failed to open is not
                // open.
                if (sqlConn.State == ConnectionState.Open)
                {
                    sqlConn.Close();
                }

                // The form stays open after an error, so the user can retry the save.
                elmeTia.Cl_Wspolna.Blad(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Closing a modal form without setting DialogResult gives Cancel, and KontrahentID keeps
        /// whatever it held.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears only the criteria; the grid keeps its rows until the next search.
        /// </summary>
        private void btnWyczysc_Click(object sender, EventArgs e)
        {
            frintGrupa.EditValue = null;
            frtxtNazwa.Text = "";
            frtxtNIP.Text = "";
            frtxtSymbol.Text = "";
        }

        /// <summary>
        /// Meaningful only after DialogResult.OK in Tryb.Zwykły mode; otherwise it is 0.
        /// </summary>
        public Int32 KontrahentID
        {
            get
            {
                return vrcKhId;
            }
        }

        /// <summary>
        /// Ticks every row in the table, including rows the auto-filter row hides, so all of them
        /// are saved by "Dodaj".
        /// </summary>
        private void stbZaznaczWszystko_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreach (DS_Klient.zzs_loj_KontrahentPobierzRow wiersz in dS_Klient.zzs_loj_KontrahentPobierz)
            {
                wiersz.kh_zaznaczony = true;
            }
        }

        /// <summary>
        /// Clears the flag on every row in the table, whether or not it is visible in the grid.
        /// </summary>
        private void stbOdznaczWszystko_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            foreach (DS_Klient.zzs_loj_KontrahentPobierzRow wiersz in dS_Klient.zzs_loj_KontrahentPobierz)
            {
                wiersz.kh_zaznaczony = false;
            }
        }

    }
}
