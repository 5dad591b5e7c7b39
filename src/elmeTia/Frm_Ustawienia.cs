/*
 * Settings dialog that shows the licensed company name and tax number, and lets the user reload
 * the license file, pick another database, or run a SQL script file. The constructor builds the
 * controls and one license helper, which the Load handler and the license button both use. Each
 * action button first asks a yes/no question and does nothing if the user declines.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using elmeTia.Administracja;
using ProgramLojalnosciowy3.Properties;

using InsERT;

namespace elmeTia
{
    /// <summary>
    /// Formularz ustawień programu.
    /// </summary>
    public class Frm_Ustawienia : XtraForm
    {
        private SimpleButton btnZamknij;
        private GroupControl groupControl4;
        private LabelControl labelControl1;
        private SimpleButton btnWczytajLicencje;
        private GroupControl groupControl1;
        private SimpleButton btnWybierzBaze;
        private LabelControl lblFirma;
        private LabelControl lblNIP;
        private LabelControl labelControl2;
        private SimpleButton btnPolecenieWykonaj;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Obsługa pliku licencji.
        /// </summary>
        private Cl_Licencja3 vrgLicencja;

        /// <summary>
        /// Disposes the designer-created components when disposing is true, then lets the base form
        /// release the rest.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Ustawienia));
            this.btnZamknij = new SimpleButton();
            this.groupControl4 = new GroupControl();
            this.lblNIP = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.lblFirma = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.btnWczytajLicencje = new SimpleButton();
            this.groupControl1 = new GroupControl();
            this.btnPolecenieWykonaj = new SimpleButton();
            this.btnWybierzBaze = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnZamknij.Location = new Point(260, 229);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new Size(86, 23);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.Click += new EventHandler(this.btnZamknij_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.lblNIP);
            this.groupControl4.Controls.Add(this.labelControl2);
            this.groupControl4.Controls.Add(this.lblFirma);
            this.groupControl4.Controls.Add(this.labelControl1);
            this.groupControl4.Controls.Add(this.btnWczytajLicencje);
            this.groupControl4.Location = new Point(4, 4);
            this.groupControl4.Margin = new Padding(0, 0, 0, 3);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new Size(345, 140);
            this.groupControl4.TabIndex = 0;
            this.groupControl4.Text = "Licencja";
            // 
            // lblNIP
            // 
            this.lblNIP.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblNIP.Appearance.Options.UseFont = true;
            this.lblNIP.Location = new Point(61, 70);
            this.lblNIP.Name = "lblNIP";
            this.lblNIP.Size = new Size(75, 13);
            this.lblNIP.TabIndex = 3;
            this.lblNIP.Text = "labelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(20, 70);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(21, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "NIP:";
            // 
            // lblFirma
            // 
            this.lblFirma.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblFirma.Appearance.Options.UseFont = true;
            this.lblFirma.Location = new Point(61, 30);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Size = new Size(75, 13);
            this.lblFirma.TabIndex = 1;
            this.lblFirma.Text = "labelControl1";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new Point(20, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(30, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Firma:";
            // 
            // btnWczytajLicencje
            // 
            this.btnWczytajLicencje.Appearance.Options.UseTextOptions = true;
            this.btnWczytajLicencje.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.btnWczytajLicencje.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.btnWczytajLicencje.ImageIndex = 2;
            this.btnWczytajLicencje.Location = new Point(98, 100);
            this.btnWczytajLicencje.Name = "btnWczytajLicencje";
            this.btnWczytajLicencje.RightToLeft = RightToLeft.No;
            this.btnWczytajLicencje.Size = new Size(150, 30);
            this.btnWczytajLicencje.TabIndex = 4;
            this.btnWczytajLicencje.Text = "Wczytaj plik licencji";
            this.btnWczytajLicencje.Click += new EventHandler(this.btnWczytajLicencje_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnPolecenieWykonaj);
            this.groupControl1.Controls.Add(this.btnWybierzBaze);
            this.groupControl1.Location = new Point(4, 150);
            this.groupControl1.Margin = new Padding(0, 3, 0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(345, 70);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "Baza danych";
            // 
            // btnPolecenieWykonaj
            // 
            this.btnPolecenieWykonaj.Appearance.Options.UseTextOptions = true;
            this.btnPolecenieWykonaj.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.btnPolecenieWykonaj.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.btnPolecenieWykonaj.Image = ((Image)(resources.GetObject("btnPolecenieWykonaj.Image")));
            this.btnPolecenieWykonaj.ImageIndex = 0;
            this.btnPolecenieWykonaj.Location = new Point(176, 27);
            this.btnPolecenieWykonaj.Name = "btnPolecenieWykonaj";
            this.btnPolecenieWykonaj.RightToLeft = RightToLeft.No;
            this.btnPolecenieWykonaj.Size = new Size(149, 30);
            this.btnPolecenieWykonaj.TabIndex = 2;
            this.btnPolecenieWykonaj.Text = "Wykonaj polecenie";
            this.btnPolecenieWykonaj.Click += new EventHandler(this.btnPolecenieWykonaj_Click);
            // 
            // btnWybierzBaze
            // 
            this.btnWybierzBaze.Appearance.Options.UseTextOptions = true;
            this.btnWybierzBaze.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.btnWybierzBaze.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.btnWybierzBaze.Image = ((Image)(resources.GetObject("btnWybierzBaze.Image")));
            this.btnWybierzBaze.ImageIndex = 0;
            this.btnWybierzBaze.Location = new Point(20, 27);
            this.btnWybierzBaze.Name = "btnWybierzBaze";
            this.btnWybierzBaze.RightToLeft = RightToLeft.No;
            this.btnWybierzBaze.Size = new Size(150, 30);
            this.btnWybierzBaze.TabIndex = 0;
            this.btnWybierzBaze.Text = "Wybierz bazę danych";
            this.btnWybierzBaze.Click += new EventHandler(this.btnWybierzBaze_Click);
            // 
            // Frm_Ustawienia
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(353, 259);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btnZamknij);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_Ustawienia";
            this.Padding = new Padding(4);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ustawienia";
            this.Load += new EventHandler(this.Frm_Ustawienia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Inicjalizuje nową instancję formularza ustawień. Inicjalizuje nowy formularz i klasę pomocniczą do obsługi licencji.
        /// </summary>
        public Frm_Ustawienia()
        {
            InitializeComponent();

            // The helper is created after InitializeComponent and before the form loads, so
            // Frm_Ustawienia_Load can rely on it.
            this.vrgLicencja = new Cl_Licencja3(Cl_Wspolna.vrsProgramNazwaLicencja);
        }

        private void Frm_Ustawienia_Load(object sender, EventArgs e)
        {
            // Only a result of 0 fills the two labels; any other result leaves the designer
            // placeholder texts on screen.
            if (this.vrgLicencja.Weryfikacja() == 0)
            {
                this.lblFirma.Text = this.vrgLicencja.NazwaFirmy;
                this.lblNIP.Text = this.vrgLicencja.NIP;
            }
        }

        /// <summary>
        /// Wczytuje nowy plik licencji.
        /// </summary>
        /// <seealso cref="Cl_Licencja3.ZmienPlikLicencji(bool, bool)"/>
        private void btnWczytajLicencje_Click(object sender, EventArgs e)
        {
            if (!Cl_Wspolna.Pytanie("Czy na pewno wczytać nowy plik licencji?")) return;

            // The labels are filled only on Load, so they keep their current text after this call.
            this.vrgLicencja.ZmienPlikLicencji(true, false);
        }

        /// <summary>
        /// Wybiera bazę danych dla programu.
        /// </summary>
        private void btnWybierzBaze_Click(object sender, EventArgs e)
        {
            if (!Cl_Wspolna.Pytanie("Czy na pewno przejść do zmiany bazy danych?")) return;

            WybierzBaze();
        }

        /// <summary>
        /// Wywołuje okno wybru bazy danych.
        /// </summary>
        /// <seealso cref="Cl_Wspolna.WybierzPodmiot"/>
        private void WybierzBaze()
        {
            // Passes the Start setting, true and the Subiekt system unchanged to the shared
            // selection routine.
            Cl_Wspolna.WybierzPodmiot(Settings.Default.Start, true, InsertSystem.Subiekt);
        }

        /// <summary>
        /// Zamyka formularz ustawień.
        /// </summary>
        private void btnZamknij_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it, and the caller always
            // receives OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wykonuje polecenie SQL w bazie danych.
        /// </summary>
        private void btnPolecenieWykonaj_Click(object sender, EventArgs e)
        {
            if (!Cl_Wspolna.Pytanie("Na pewno wykonać polecenie?")) return;

            OpenFileDialog Okno = new OpenFileDialog();
            Okno.Filter = "Plik SQL|*.sql";
            if (Okno.ShowDialog() == DialogResult.OK)
            {
                // The whole file is read into one string and sent as a single text command over
                // the elmeTia connection string; the reader is closed only after the command
                // returns.
                System.IO.StreamReader r = new System.IO.StreamReader(Okno.FileName);
                Cl_Polecenie Polecenie = new Cl_Polecenie(ProgramLojalnosciowy3.Properties.Settings.Default.elmeTiaConnectionString);
                Polecenie.Wykonaj(r.ReadToEnd(), System.Data.CommandType.Text, true);
                r.Close();
            }
            // The dialog is disposed whether or not a file was chosen.
            Okno.Dispose();

        }
    }
}
