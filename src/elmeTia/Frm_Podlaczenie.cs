/*
 * Provides a small settings dialog with two actions: choosing the database and loading a new
 * license file, plus a close button. A shared flag, vrcRestart, decides whether closing asks for
 * confirmation. Each action sets the flag to true, so once either action has run the form closes
 * without the question. Otherwise FormClosing asks the user and cancels the close on a negative
 * answer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;

using DevExpress.Utils.Menu;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace elmeTia
{
	public class Frm_Podlaczenie : DevExpress.XtraEditors.XtraForm
	{
        /// <summary>
        /// When true, FormClosing skips the confirmation question.
        /// </summary>
        private bool vrcRestart = false;
        private SimpleButton btnZamknij;
        private GroupControl groupControl1;
        private SimpleButton btnZmienBaze;
        private GroupControl groupControl4;
        private SimpleButton btnWczytajLicencje;
        private DevExpress.Utils.ImageCollection imageCollection1;


        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components = null;

        public Frm_Podlaczenie()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        
            // Replaces the designer title with the shared program name.
            this.Text = Cl_Wspolna.vrsProgramNazwa  ;
        }


		private void Frm_Podlaczenie_Load(object sender, System.EventArgs e)
		{	
		}



        /// <summary>
        /// Zmiana bazy danych
        /// </summary>
        void ZmienBaze()
        {
            // Set before the call, so the flag is already true while the selection runs.
            vrcRestart = true;
            Cl_Wspolna.WybierzPodmiot(true, true, InsertSystem.SubiektNavireo);
        }

        /// <summary>
        /// Wczytanie nowej licencji
        /// </summary>
        void WczytajLicencje()
        {
            vrcRestart = true;
            // The license object is built for the program's license name taken from Cl_Wspolna.
            Cl_Licencja3 Licencja = new Cl_Licencja3(Cl_Wspolna.vrsProgramNazwaLicencja);
            Licencja.ZmienPlikLicencji(true,true);
        }
        
        
		private void btnZmienBaze_Click(object sender, System.EventArgs e)
		{
            // Reset here, but ZmienBaze sets it back to true at once, so after this handler it is
            // always true.
            vrcRestart = false;
            ZmienBaze();
		}

        private void btnWczytajLicencje_Click(object sender, System.EventArgs e)
        {
            // As with the database button, WczytajLicencje immediately sets the flag back to true.
            vrcRestart = false;
            WczytajLicencje();
        }

        private void btnZamknij_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs for every close path, both btnZamknij and the window's own close. A false answer
        /// from Pytanie cancels the close.
        /// </summary>
        private void Frm_Podlaczenie_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (!vrcRestart)
            {
                if (!Cl_Wspolna.Pytanie("Na pewno zamknąć?"))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Podlaczenie));
            this.btnZamknij = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnZmienBaze = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.btnWczytajLicencje = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnZamknij
            // 
            this.btnZamknij.Location = new System.Drawing.Point(112, 168);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 6;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnZmienBaze);
            this.groupControl1.Location = new System.Drawing.Point(4, 4);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(190, 76);
            this.groupControl1.TabIndex = 7;
            this.groupControl1.Text = "Baza danych";
            // 
            // btnZmienBaze
            // 
            this.btnZmienBaze.Appearance.Options.UseTextOptions = true;
            this.btnZmienBaze.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnZmienBaze.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnZmienBaze.Image = ((System.Drawing.Image)(resources.GetObject("btnZmienBaze.Image")));
            this.btnZmienBaze.ImageIndex = 0;
            this.btnZmienBaze.Location = new System.Drawing.Point(20, 31);
            this.btnZmienBaze.Name = "btnZmienBaze";
            this.btnZmienBaze.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnZmienBaze.Size = new System.Drawing.Size(149, 30);
            this.btnZmienBaze.TabIndex = 0;
            this.btnZmienBaze.Text = "Wybierz bazę danych";
            this.btnZmienBaze.Click += new System.EventHandler(this.btnZmienBaze_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.btnWczytajLicencje);
            this.groupControl4.Location = new System.Drawing.Point(4, 86);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(190, 76);
            this.groupControl4.TabIndex = 8;
            this.groupControl4.Text = "Licencja";
            // 
            // btnWczytajLicencje
            // 
            this.btnWczytajLicencje.Appearance.Options.UseTextOptions = true;
            this.btnWczytajLicencje.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btnWczytajLicencje.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.btnWczytajLicencje.ImageIndex = 2;
            this.btnWczytajLicencje.ImageList = this.imageCollection1;
            this.btnWczytajLicencje.Location = new System.Drawing.Point(20, 32);
            this.btnWczytajLicencje.Name = "btnWczytajLicencje";
            this.btnWczytajLicencje.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnWczytajLicencje.Size = new System.Drawing.Size(149, 30);
            this.btnWczytajLicencje.TabIndex = 0;
            this.btnWczytajLicencje.Text = "Wczytaj plik licencji";
            this.btnWczytajLicencje.Click += new System.EventHandler(this.btnWczytajLicencje_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(20, 20);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // Frm_Podlaczenie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(199, 198);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnZamknij);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Podlaczenie";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frm_Podlaczenie";
            this.Load += new System.EventHandler(this.Frm_Podlaczenie_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Podlaczenie_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
	}
}
