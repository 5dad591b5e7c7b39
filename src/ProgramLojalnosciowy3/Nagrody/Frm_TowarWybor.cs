/*
 * A modal picker for one product. When the form loads it fills the group lookup. Wyszukaj fills
 * the product table from the symbol, name and group criteria, and the grid shows that table
 * through its binding source. Choosing a row with Wybierz or a left double-click copies the row's
 * tw_Id and tw_Nazwa into private fields and sets DialogResult to OK, after which the caller reads
 * TowarID and TowarNazwa. Anuluj leaves those fields as they were, which is 0 and null if no row
 * was ever chosen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using elmeTia;

namespace ProgramLojalnosciowy3.Nagrody
{
    /// <summary>
    /// Formularz do wybierania towaru
    /// </summary>
    public class Frm_TowarWybor : DevExpress.XtraEditors.XtraForm
    {
        #region Zmienne prywatne

        /// <summary>
        /// Written only by btnWybierz_Click and grcTowary_MouseDoubleClick, together with
        /// vrcTowarNazwa.
        /// </summary>
        private int vrcTowarId;
        private string vrcTowarNazwa;
        #endregion

        #region Kontrolki

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LookUpEdit frintGrupa;
        private DevExpress.XtraEditors.TextEdit frtxtNazwa;
        private DevExpress.XtraEditors.TextEdit frtxtSymbol;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnWyszukaj;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraGrid.GridControl grcTowary;
        private DevExpress.XtraGrid.Views.Grid.GridView grvTowary;
        private DevExpress.XtraEditors.SimpleButton btnAnuluj;
        private DevExpress.XtraEditors.SimpleButton btnWybierz;
        private DevExpress.XtraEditors.SimpleButton btnWyczysc;
        private System.Windows.Forms.BindingSource zzslojTowarPobierzBindingSource;
        private DS_Nagroda dS_Nagroda;
        private ProgramLojalnosciowy3.Nagrody.DS_NagrodaTableAdapters.zzs_loj_TowarPobierzTableAdapter zzs_loj_TowarPobierzTableAdapter;
        private DevExpress.XtraGrid.Columns.GridColumn coltw_Id;
        private DevExpress.XtraGrid.Columns.GridColumn coltw_Symbol;
        private DevExpress.XtraGrid.Columns.GridColumn coltw_Nazwa;
        private System.Windows.Forms.BindingSource zzslojGrupaPobierzBindingSource;
        private ProgramLojalnosciowy3.Nagrody.DS_NagrodaTableAdapters.zzs_loj_GrupaPobierzTableAdapter zzs_loj_GrupaPobierzTableAdapter;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public Frm_TowarWybor()
        {
            InitializeComponent();
        }

        private void Frm_TowarWybor_Load(object sender, EventArgs e)
        {
            // Only groups are loaded here, so the product grid stays empty until the first search.
            Zaladuj();
        }

        /// <summary>
        /// Załadowanie danych
        /// </summary>
        private void Zaladuj()
        {
            try
            {
                // ClearBeforeFill is true, so this fill replaces the rows already in the table. A
                // failure is passed as a message to Cl_Wspolna.Blad, the form stays open and the
                // lookup stays empty.
                this.zzs_loj_GrupaPobierzTableAdapter.Fill(this.dS_Nagroda.zzs_loj_GrupaPobierz);
            }

            catch (Exception exc)
            {
                Cl_Wspolna.Blad(exc.Message);
            }

        }

        /// <summary>
        /// Pobiera towary z bazy danych według kryteriów
        /// </summary>
        private void WypelnijTowar()
        {
            try
            {
                // Convert.ToInt32(null) returns 0, so when no group is chosen (EditValue null, for
                // example after Wyczyść) the group argument is 0. Each search replaces the earlier
                // results because ClearBeforeFill is true.
                this.zzs_loj_TowarPobierzTableAdapter.Fill(this.dS_Nagroda.zzs_loj_TowarPobierz, 0, frtxtSymbol.Text, frtxtNazwa.Text, Convert.ToInt32(frintGrupa.EditValue), false);
            }
            catch (Exception exc)
            {
                Cl_Wspolna.Blad(exc.Message);
            }
        }

        /// <summary>
        /// Wyszukiwanie
        /// </summary>
        private void btnWyszukaj_Click(object sender, EventArgs e)
        {
            WypelnijTowar();
        }

        /// <summary>
        /// Wybór towaru 
        /// </summary>
        private void btnWybierz_Click(object sender, EventArgs e)
        {
            // Position is -1 when the binding source has no rows, either before any search or
            // after an empty result, and then the click does nothing.
            if (zzslojTowarPobierzBindingSource.Position > -1)
            {
                vrcTowarId = ((DS_Nagroda.zzs_loj_TowarPobierzRow)((DataRowView)zzslojTowarPobierzBindingSource.Current).Row).tw_Id;
                vrcTowarNazwa = ((DS_Nagroda.zzs_loj_TowarPobierzRow)((DataRowView)zzslojTowarPobierzBindingSource.Current).Row).tw_Nazwa;

                // On a form shown with ShowDialog, setting DialogResult closes it and returns OK
                // to the caller.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Anulowanie wyboru
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // DialogResult is not set here, so ShowDialog returns Cancel.
            Close();
        }

        private void btnWyczysc_Click(object sender, EventArgs e)
        {
            // A null EditValue shows the lookup's NullText and becomes 0 in the next search. The
            // search is not rerun, so the grid keeps the old results.
            frintGrupa.EditValue = null;
            frtxtNazwa.Text = "";
            frtxtSymbol.Text = "";
        }

        /// <summary>
        /// Id wybranego towaru
        /// </summary>
        public int TowarID
        {
            get { return vrcTowarId; }
        }

        /// <summary>
        /// Nazwa wybranturego towaru
        /// </summary>
        public string TowarNazwa
        {
            get { return vrcTowarNazwa; }
        }

        /// <summary>
        /// Zdarzenie wywoły dwuklik na wierszu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Argumenty kliknięcia</param>
        private void grcTowary_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The handler is attached to the GridControl, so sender is the grid. The cursor
                // position is converted to the grid's client coordinates to find the row under the
                // pointer.
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hInfo = grvTowary.CalcHitInfo((sender as Control).PointToClient(Control.MousePosition));

                // Negative handles, such as the auto-filter row or a click outside the rows, are
                // ignored.
                if (hInfo.RowHandle >= 0)
                {
                    // Reads the row under the pointer rather than the binding source's current
                    // row.
                    vrcTowarId = ((DS_Nagroda.zzs_loj_TowarPobierzRow)grvTowary.GetDataRow(hInfo.RowHandle)).tw_Id;
                    vrcTowarNazwa = ((DS_Nagroda.zzs_loj_TowarPobierzRow)grvTowary.GetDataRow(hInfo.RowHandle)).tw_Nazwa;
                    DialogResult = DialogResult.OK;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the two binding sources created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod projektanta

        /// <summary>
        /// The group lookup shows grt_Nazwa and stores grt_Id as EditValue. The grid and the lookup
        /// bind through binding sources to tables of the same dS_Nagroda instance that the table
        /// adapters fill. The tw_Id column is not visible. Both adapters clear before filling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_TowarWybor));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnWyczysc = new DevExpress.XtraEditors.SimpleButton();
            this.btnWyszukaj = new DevExpress.XtraEditors.SimpleButton();
            this.frintGrupa = new DevExpress.XtraEditors.LookUpEdit();
            this.zzslojGrupaPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS_Nagroda = new DS_Nagroda();
            this.frtxtNazwa = new DevExpress.XtraEditors.TextEdit();
            this.frtxtSymbol = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.grcTowary = new DevExpress.XtraGrid.GridControl();
            this.zzslojTowarPobierzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grvTowary = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.coltw_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltw_Symbol = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coltw_Nazwa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAnuluj = new DevExpress.XtraEditors.SimpleButton();
            this.btnWybierz = new DevExpress.XtraEditors.SimpleButton();
            this.zzs_loj_TowarPobierzTableAdapter = new ProgramLojalnosciowy3.Nagrody.DS_NagrodaTableAdapters.zzs_loj_TowarPobierzTableAdapter();
            this.zzs_loj_GrupaPobierzTableAdapter = new ProgramLojalnosciowy3.Nagrody.DS_NagrodaTableAdapters.zzs_loj_GrupaPobierzTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintGrupa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojGrupaPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Nagroda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNazwa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grcTowary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojTowarPobierzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTowary)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnWyczysc);
            this.groupControl1.Controls.Add(this.btnWyszukaj);
            this.groupControl1.Controls.Add(this.frintGrupa);
            this.groupControl1.Controls.Add(this.frtxtNazwa);
            this.groupControl1.Controls.Add(this.frtxtSymbol);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(502, 124);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Kryteria";
            // 
            // btnWyczysc
            // 
            this.btnWyczysc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWyczysc.Image = ((System.Drawing.Image)(resources.GetObject("btnWyczysc.Image")));
            this.btnWyczysc.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnWyczysc.Location = new System.Drawing.Point(412, 74);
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
            this.btnWyszukaj.Location = new System.Drawing.Point(456, 74);
            this.btnWyszukaj.Name = "btnWyszukaj";
            this.btnWyszukaj.Size = new System.Drawing.Size(38, 38);
            this.btnWyszukaj.TabIndex = 21;
            this.btnWyszukaj.ToolTip = "Wyszukaj kontrahentów";
            this.btnWyszukaj.Click += new System.EventHandler(this.btnWyszukaj_Click);
            // 
            // frintGrupa
            // 
            this.frintGrupa.Location = new System.Drawing.Point(81, 88);
            this.frintGrupa.Name = "frintGrupa";
            this.frintGrupa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.frintGrupa.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("grt_Nazwa", "Nazwa")});
            this.frintGrupa.Properties.DataSource = this.zzslojGrupaPobierzBindingSource;
            this.frintGrupa.Properties.DisplayMember = "grt_Nazwa";
            this.frintGrupa.Properties.NullText = "Wybierz grupę";
            this.frintGrupa.Properties.ValueMember = "grt_Id";
            this.frintGrupa.Size = new System.Drawing.Size(172, 20);
            this.frintGrupa.TabIndex = 7;
            // 
            // zzslojGrupaPobierzBindingSource
            // 
            this.zzslojGrupaPobierzBindingSource.DataMember = "zzs_loj_GrupaPobierz";
            this.zzslojGrupaPobierzBindingSource.DataSource = this.dS_Nagroda;
            // 
            // dS_Nagroda
            // 
            this.dS_Nagroda.DataSetName = "DS_Nagroda";
            this.dS_Nagroda.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frtxtNazwa
            // 
            this.frtxtNazwa.Location = new System.Drawing.Point(81, 62);
            this.frtxtNazwa.Name = "frtxtNazwa";
            this.frtxtNazwa.Size = new System.Drawing.Size(293, 20);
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
            this.labelControl4.Location = new System.Drawing.Point(21, 91);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Grupa:";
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
            this.groupControl2.Controls.Add(this.grcTowary);
            this.groupControl2.Location = new System.Drawing.Point(4, 133);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(502, 337);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Lista";
            // 
            // grcTowary
            // 
            this.grcTowary.DataSource = this.zzslojTowarPobierzBindingSource;
            this.grcTowary.Location = new System.Drawing.Point(5, 23);
            this.grcTowary.MainView = this.grvTowary;
            this.grcTowary.Name = "grcTowary";
            this.grcTowary.Size = new System.Drawing.Size(490, 309);
            this.grcTowary.TabIndex = 0;
            this.grcTowary.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvTowary});
            this.grcTowary.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grcTowary_MouseDoubleClick);
            // 
            // zzslojTowarPobierzBindingSource
            // 
            this.zzslojTowarPobierzBindingSource.DataMember = "zzs_loj_TowarPobierz";
            this.zzslojTowarPobierzBindingSource.DataSource = this.dS_Nagroda;
            // 
            // grvTowary
            // 
            this.grvTowary.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.coltw_Id,
            this.coltw_Symbol,
            this.coltw_Nazwa});
            this.grvTowary.GridControl = this.grcTowary;
            this.grvTowary.Name = "grvTowary";
            this.grvTowary.OptionsBehavior.Editable = false;
            this.grvTowary.OptionsCustomization.AllowColumnMoving = false;
            this.grvTowary.OptionsCustomization.AllowGroup = false;
            this.grvTowary.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvTowary.OptionsMenu.EnableColumnMenu = false;
            this.grvTowary.OptionsMenu.EnableFooterMenu = false;
            this.grvTowary.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvTowary.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grvTowary.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvTowary.OptionsView.ShowAutoFilterRow = true;
            this.grvTowary.OptionsView.ShowGroupPanel = false;
            // 
            // coltw_Id
            // 
            this.coltw_Id.FieldName = "tw_Id";
            this.coltw_Id.Name = "coltw_Id";
            // 
            // coltw_Symbol
            // 
            this.coltw_Symbol.Caption = "Sybmol";
            this.coltw_Symbol.FieldName = "tw_Symbol";
            this.coltw_Symbol.Name = "coltw_Symbol";
            this.coltw_Symbol.Visible = true;
            this.coltw_Symbol.VisibleIndex = 0;
            this.coltw_Symbol.Width = 177;
            // 
            // coltw_Nazwa
            // 
            this.coltw_Nazwa.Caption = "Nazwa";
            this.coltw_Nazwa.FieldName = "tw_Nazwa";
            this.coltw_Nazwa.Name = "coltw_Nazwa";
            this.coltw_Nazwa.Visible = true;
            this.coltw_Nazwa.VisibleIndex = 1;
            this.coltw_Nazwa.Width = 292;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Location = new System.Drawing.Point(423, 476);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 8;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnWybierz
            // 
            this.btnWybierz.Location = new System.Drawing.Point(342, 476);
            this.btnWybierz.Name = "btnWybierz";
            this.btnWybierz.Size = new System.Drawing.Size(75, 23);
            this.btnWybierz.TabIndex = 7;
            this.btnWybierz.Text = "Wybierz";
            this.btnWybierz.Click += new System.EventHandler(this.btnWybierz_Click);
            // 
            // zzs_loj_TowarPobierzTableAdapter
            // 
            this.zzs_loj_TowarPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // zzs_loj_GrupaPobierzTableAdapter
            // 
            this.zzs_loj_GrupaPobierzTableAdapter.ClearBeforeFill = true;
            // 
            // Frm_TowarWybor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 506);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.btnWybierz);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_TowarWybor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybór towaru";
            this.Load += new System.EventHandler(this.Frm_TowarWybor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frintGrupa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojGrupaPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS_Nagroda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtNazwa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frtxtSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grcTowary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zzslojTowarPobierzBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvTowary)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
