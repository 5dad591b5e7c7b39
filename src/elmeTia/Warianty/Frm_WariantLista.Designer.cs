namespace elmeTia.Warianty
{
    partial class Frm_WariantLista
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_WariantLista));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnPowiel = new DevExpress.XtraEditors.SimpleButton();
            this.frmObrazekPrzycisk = new DevExpress.Utils.ImageCollection(this.components);
            this.btnUstawJakoBiezacy = new DevExpress.XtraEditors.SimpleButton();
            this.btnWariantEdytuj = new DevExpress.XtraEditors.SimpleButton();
            this.btnWariantUsun = new DevExpress.XtraEditors.SimpleButton();
            this.btnWariantDodaj = new DevExpress.XtraEditors.SimpleButton();
            this.grcWarianty = new DevExpress.XtraGrid.GridControl();
            this.grvWarianty = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnZamknij = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frmObrazekPrzycisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcWarianty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvWarianty)).BeginInit();
            this.SuspendLayout();
            // groupControl1
            this.groupControl1.Controls.Add(this.btnPowiel);
            this.groupControl1.Controls.Add(this.btnUstawJakoBiezacy);
            this.groupControl1.Controls.Add(this.btnWariantEdytuj);
            this.groupControl1.Controls.Add(this.btnWariantUsun);
            this.groupControl1.Controls.Add(this.btnWariantDodaj);
            this.groupControl1.Controls.Add(this.grcWarianty);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(708, 389);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Lista wariantów";
            // btnPowiel
            this.btnPowiel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPowiel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPowiel.ImageIndex = 3;
            this.btnPowiel.ImageList = this.frmObrazekPrzycisk;
            this.btnPowiel.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPowiel.Location = new System.Drawing.Point(662, 246);
            this.btnPowiel.Name = "btnPowiel";
            this.btnPowiel.Size = new System.Drawing.Size(38, 38);
            this.btnPowiel.TabIndex = 5;
            this.btnPowiel.ToolTip = "Powiel wariant";
            this.btnPowiel.Click += new System.EventHandler(this.btnPowiel_Click);
            // frmObrazekPrzycisk
            this.frmObrazekPrzycisk.ImageSize = new System.Drawing.Size(25, 25);
            this.frmObrazekPrzycisk.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("frmObrazekPrzycisk.ImageStream")));
            this.frmObrazekPrzycisk.Images.SetKeyName(0, "26_marker.ico");
            this.frmObrazekPrzycisk.Images.SetKeyName(1, "27_end.ico");
            this.frmObrazekPrzycisk.Images.SetKeyName(2, "Rename.png");
            this.frmObrazekPrzycisk.Images.SetKeyName(3, "copy.png");
            // btnUstawJakoBiezacy
            this.btnUstawJakoBiezacy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUstawJakoBiezacy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUstawJakoBiezacy.Image = ((System.Drawing.Image)(resources.GetObject("btnUstawJakoBiezacy.Image")));
            this.btnUstawJakoBiezacy.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnUstawJakoBiezacy.Location = new System.Drawing.Point(662, 202);
            this.btnUstawJakoBiezacy.Name = "btnUstawJakoBiezacy";
            this.btnUstawJakoBiezacy.Size = new System.Drawing.Size(38, 38);
            this.btnUstawJakoBiezacy.TabIndex = 4;
            this.btnUstawJakoBiezacy.ToolTip = "Ustaw jako bieżący";
            this.btnUstawJakoBiezacy.Click += new System.EventHandler(this.btnUstawJakoBiezacy_Click);
            // btnWariantEdytuj
            this.btnWariantEdytuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWariantEdytuj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWariantEdytuj.ImageIndex = 2;
            this.btnWariantEdytuj.ImageList = this.frmObrazekPrzycisk;
            this.btnWariantEdytuj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnWariantEdytuj.Location = new System.Drawing.Point(662, 80);
            this.btnWariantEdytuj.Name = "btnWariantEdytuj";
            this.btnWariantEdytuj.Size = new System.Drawing.Size(38, 38);
            this.btnWariantEdytuj.TabIndex = 2;
            this.btnWariantEdytuj.ToolTip = "Edytuj wariant";
            this.btnWariantEdytuj.Click += new System.EventHandler(this.btnWariantEdytuj_Click);
            // btnWariantUsun
            this.btnWariantUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWariantUsun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWariantUsun.Image = ((System.Drawing.Image)(resources.GetObject("btnWariantUsun.Image")));
            this.btnWariantUsun.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnWariantUsun.Location = new System.Drawing.Point(662, 124);
            this.btnWariantUsun.Name = "btnWariantUsun";
            this.btnWariantUsun.Size = new System.Drawing.Size(38, 38);
            this.btnWariantUsun.TabIndex = 3;
            this.btnWariantUsun.ToolTip = "Usuń wariant";
            this.btnWariantUsun.Click += new System.EventHandler(this.btnWariantUsun_Click);
            // btnWariantDodaj
            this.btnWariantDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWariantDodaj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWariantDodaj.Image = ((System.Drawing.Image)(resources.GetObject("btnWariantDodaj.Image")));
            this.btnWariantDodaj.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnWariantDodaj.Location = new System.Drawing.Point(662, 36);
            this.btnWariantDodaj.Name = "btnWariantDodaj";
            this.btnWariantDodaj.Size = new System.Drawing.Size(38, 38);
            this.btnWariantDodaj.TabIndex = 1;
            this.btnWariantDodaj.ToolTip = "Dodaj wariant";
            this.btnWariantDodaj.Click += new System.EventHandler(this.btnWariantDodaj_Click);
            // grcWarianty
            this.grcWarianty.Dock = System.Windows.Forms.DockStyle.Left;
            this.grcWarianty.Location = new System.Drawing.Point(2, 22);
            this.grcWarianty.MainView = this.grvWarianty;
            this.grcWarianty.Name = "grcWarianty";
            this.grcWarianty.Size = new System.Drawing.Size(654, 365);
            this.grcWarianty.TabIndex = 0;
            this.grcWarianty.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvWarianty});
            this.grcWarianty.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grcWarianty_MouseDoubleClick);
            // grvWarianty
            this.grvWarianty.GridControl = this.grcWarianty;
            this.grvWarianty.Name = "grvWarianty";
            this.grvWarianty.OptionsBehavior.Editable = false;
            this.grvWarianty.OptionsCustomization.AllowGroup = false;
            this.grvWarianty.OptionsCustomization.AllowQuickHideColumns = false;
            this.grvWarianty.OptionsMenu.EnableColumnMenu = false;
            this.grvWarianty.OptionsMenu.EnableFooterMenu = false;
            this.grvWarianty.OptionsMenu.EnableGroupPanelMenu = false;
            this.grvWarianty.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.grvWarianty.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grvWarianty.OptionsView.ShowGroupPanel = false;
            // btnZamknij
            this.btnZamknij.Location = new System.Drawing.Point(631, 399);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // Frm_WariantLista
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(716, 431);
            this.Controls.Add(this.btnZamknij);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_WariantLista";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warianty";
            this.Load += new System.EventHandler(this.Frm_WariantLista_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frmObrazekPrzycisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grcWarianty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvWarianty)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl grcWarianty;
        private DevExpress.XtraGrid.Views.Grid.GridView grvWarianty;
        private DevExpress.Utils.ImageCollection frmObrazekPrzycisk;
        private DevExpress.XtraEditors.SimpleButton btnWariantEdytuj;
        private DevExpress.XtraEditors.SimpleButton btnWariantUsun;
        private DevExpress.XtraEditors.SimpleButton btnWariantDodaj;
        private DevExpress.XtraEditors.SimpleButton btnZamknij;
        private DevExpress.XtraEditors.SimpleButton btnUstawJakoBiezacy;
        private DevExpress.XtraEditors.SimpleButton btnPowiel;
    }
}
